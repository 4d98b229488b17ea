/*
 * Lists the extraction lots, sorted by name, in a screen that supports deleting a row and
 * searching by name. The constructor opens a fresh entity context, defines the columns and wraps
 * everything in a ListaBase. That ListaBase becomes the control's content, with
 * DetalheLoteExtracao as the detail screen. Deleting asks GerenciadorExclusao for a blocking
 * reason, then asks the user to confirm, and only then removes and saves the lot.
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

namespace Dalvatec.Cadastro.LotesExtracao
{
    public class ListaLotesExtracao : UserControl, ILista
    {
        private const string Titulo = "Lotes p/ Extração de Toras";

        /// <summary>
        /// Must be set before Colecao is read; the constructor assigns it on its first line.
        /// </summary>
        public DalvatecEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Cadastro_LotesExtracaoTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                var Query =
                    Contexto.dalvatec_lote_extracao.OrderBy(p => p.nome_lote_extracao);

                // With no Filtro, the ordered query is loaded into a list immediately. With a
                // Filtro, the Func-based Where filters in memory and runs again each time the
                // result is enumerated.
                return null == Filtro ? Query.ToList() : Query.Where(Filtro);
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaLotesExtracao()
        {
            Contexto = new DalvatecEntidades(Titanium.Login.ConexaoStringDalvatec);

            var colunasLista = new List<DataGridColumn>
            {
                new ColunaTexto("Codigo", new Binding("codi_lote_extracao"),0, AlinhamentoColuna.Centro),
                new ColunaTexto("Nome/Identificação do Lote" ,new Binding("nome_lote_extracao"),0.2,AlinhamentoColuna.Esquerda),
                new ColunaTexto("  Início Extração  " ,new Binding("data_inicio_extracao"){Converter = new ConversorDataNulo()},0,AlinhamentoColuna.Meio),
                new ColunaTexto("  Fim da Extração " ,new Binding("data_final_extracao"){Converter = new ConversorDataNulo()},0,AlinhamentoColuna.Meio),
                new ColunaTexto("Observação do Lote" ,new Binding("obse_lote_extracao"),.3,AlinhamentoColuna.Esquerda),

            };

            // Filtro is still null at this point, so ListaBase receives an already loaded list of
            // lots.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunasLista)
            { TipoTelaDetalhe = typeof(DetalheLoteExtracao) };

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var retornoGerExcl = Titanium.Utilitarios.GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            // An empty returned string means nothing blocks the deletion. Any other text is shown
            // as an error and stops the deletion.
            if (retornoGerExcl != "")
            {
                MensagemAlerta.Exibe(retornoGerExcl, CorFundo.Erro);
                return;
            }
            else
            {
                // Only Yes goes on to delete the lot.
                if (
                    MessageBox.Show("Confirma a exclusão do LOTE selecionado?", "Confirmação",
                        MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    return;
            }

            (ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_lote_extracao.DeleteObject(
                ListaBaseTela.ItemSelecionado as dalvatec_lote_extracao);

            // The lot is removed from the database only when SaveChanges runs. The earlier
            // DeleteObject call just marks it in the context.
            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe("Ok. Lote excluído com sucesso", CorFundo.Sucesso);
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text and the name are both upper-cased, so case does not matter. A blank
            // search shows all rows.
            var Pesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            // A lot with a null name is compared as an empty name.
            var campoNome = ((o as dalvatec_lote_extracao).nome_lote_extracao ?? "").ToUpper();

            // Example: the search " norte " is trimmed and upper-cased to "NORTE", which matches a
            // lot named "Lote Norte 2".
            return string.IsNullOrWhiteSpace(Pesquisa) || campoNome.Contains(Pesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
