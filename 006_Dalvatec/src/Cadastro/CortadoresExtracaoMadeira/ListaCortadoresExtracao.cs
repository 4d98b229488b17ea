/*
 * Lists the saved tree cutters, sorted by name, in a screen that supports deleting a row and
 * searching by name. The constructor first opens its own entity context. It then builds the
 * columns and passes the title, context, rows and columns to a ListaBase, which it hosts as its
 * content. DetalheCortadorExtracaoMadeira is set as the detail screen type. Deleting runs through
 * ListaBaseExcluiSelecionado, and AplicaPesquisa tests one row against the search box text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Cadastro.CortadoresExtracaoMadeira
{
    public class ListaCortadoresExtracao : UserControl, ILista
    {
        private const string Titulo = "Cortadores de Toras";

        /// <summary>
        /// Created in the constructor before Colecao is first read, because Colecao queries through
        /// it.
        /// </summary>
        public DalvatecEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Cadastro_CortadoresExtracaoMadeiraTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// With no Filtro, the sorted rows are loaded into a list at once. With a Filtro, Where
        /// receives a Func, so the sorted rows are fetched and filtered in memory each time the
        /// result is enumerated.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                var Query =
                    Contexto.dalvatec_cortador_tora.OrderBy(p => p.nome_cortador_tora);

                return null == Filtro ? Query.ToList() : Query.Where(Filtro);
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaCortadoresExtracao()
        {
            Contexto = new DalvatecEntidades(Titanium.Login.ConexaoStringDalvatec);

            var colunasLista = new List<DataGridColumn>
            {
                new ColunaTexto("Codigo", new Binding("codi_cortador_tora"),0, AlinhamentoColuna.Centro),
                new ColunaTexto("Nome Cortador" ,new Binding("nome_cortador_tora"),0.2,AlinhamentoColuna.Esquerda),
                new ColunaTexto(" Início / Admissão " ,new Binding("data_inicio_atividade"){Converter = new ConversorDataNulo()},0,AlinhamentoColuna.Meio),
                new ColunaTexto(" Final  / Saída    " ,new Binding("data_final_atividade"){Converter = new ConversorDataNulo()},0,AlinhamentoColuna.Meio),
                new ColunaTexto("Observação do Cortador" ,new Binding("obse_cortador_tora"),.3,AlinhamentoColuna.Esquerda),

            };

            // Colecao is read here while Filtro is still null, since object initializers run only
            // after the constructor. ListaBase therefore gets a list that is already loaded and
            // sorted.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunasLista)
            { TipoTelaDetalhe = typeof(DetalheCortadorExtracaoMadeira) };

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty string returned here is shown as the reason the row cannot be removed.
            // An empty string lets the deletion continue.
            var retornoGerExcl = Titanium.Utilitarios.GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            if (retornoGerExcl != "")
            {
                MensagemAlerta.Exibe(retornoGerExcl, CorFundo.Erro);
                return;
            }
            else
            {
                // Any answer other than Yes leaves the row in place.
                if (
                    MessageBox.Show("Confirma a exclusão do Cortador de Tora selecionado?", "Confirmação",
                        MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    return;
            }

            (ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_cortador_tora.DeleteObject(
                ListaBaseTela.ItemSelecionado as dalvatec_cortador_tora);

            // DeleteObject only marks the row as deleted. The row leaves the database when
            // SaveChanges runs, and the success message appears only after that.
            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe("Ok. Cortador excluído com sucesso", CorFundo.Sucesso);
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text and the name are both upper-cased, so Contains ignores case.
            // An empty or blank search matches
            // every row.
            var Pesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            // A row whose name is null is compared as an empty name.
            var campoNome = ((o as dalvatec_cortador_tora).nome_cortador_tora ?? "").ToUpper();

            // Trim removes outer spaces first, so the search " sil " becomes "SIL" and matches a
            // cutter named "Silva".
            return string.IsNullOrWhiteSpace(Pesquisa) || campoNome.Contains(Pesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
