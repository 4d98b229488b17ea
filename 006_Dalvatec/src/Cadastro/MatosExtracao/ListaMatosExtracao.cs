/*
 * Lists the extraction matos, sorted by name, with their location, freight per cubic metre,
 * distance, extraction dates and notes. The constructor opens its own entity context and builds
 * these columns. It then hands them to a ListaBase that becomes the control's content, with
 * DetalheMatoExtracao as the detail screen. ListaBaseExcluiSelecionado removes the selected mato
 * after the exclusion check and the user's confirmation. AplicaPesquisa filters rows by name.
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

namespace Dalvatec.Cadastro.MatosExtracao
{
    public class ListaMatosExtracao : UserControl, ILista
    {
        private const string Titulo = "Matos p/ Extração de Toras";

        public DalvatecEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Cadastro_MatosEtracaoTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Contexto is read here, so this getter works only after the constructor has set
                // it.
                var Query =
                    Contexto.dalvatec_mato_extracao.OrderBy(p => p.nome_mato_extracao);

                // A null Filtro returns a list loaded now. Otherwise the Func-based Where filters
                // in memory and runs again on each enumeration.
                return null == Filtro ? Query.ToList() : Query.Where(Filtro);
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaMatosExtracao ()
        {
            Contexto = new DalvatecEntidades(Titanium.Login.ConexaoStringDalvatec);

            // The freight column uses the "n" format, so a value of 1234.5 is shown with group
            // separators and two decimals. The date columns pass through ConversorDataNulo.
            var colunasLista = new List<DataGridColumn>
            {
                new ColunaTexto("Codigo", new Binding("codi_mato_extracao"),0, AlinhamentoColuna.Centro),
                new ColunaTexto("Nome/Identificação Mato" ,new Binding("nome_mato_extracao"),0.3,AlinhamentoColuna.Esquerda),
                new ColunaTexto("Local" ,new Binding("loca_mato_extracao"),.25,AlinhamentoColuna.Esquerda),
                new ColunaTexto(" Frete R$ x m³ " ,new Binding("valo_frete_metro_cubico") { StringFormat = "{0:n}"} ,0,AlinhamentoColuna.Centro),
                new ColunaTexto(" Distância(km) " ,new Binding("dist_km_mato_extracao"),0,AlinhamentoColuna.Centro),
                new ColunaTexto(" Início Extração " ,new Binding("data_inicio_extracao"){Converter = new ConversorDataNulo()},0,AlinhamentoColuna.Meio),
                new ColunaTexto(" Fim da Extração " ,new Binding("data_final_extracao"){Converter = new ConversorDataNulo()},0,AlinhamentoColuna.Meio),

                new ColunaTexto("Observação do Mato" ,new Binding("obse_mato_extracao"),.3,AlinhamentoColuna.Esquerda),

            };

            // Colecao is read while Filtro is still null, so ListaBase receives a loaded, sorted
            // list of matos.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunasLista)
            { TipoTelaDetalhe = typeof(DetalheMatoExtracao) };

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // An empty result lets the deletion go on. Any other text is shown as an error and
            // nothing is deleted.
            var retornoGerExcl = Titanium.Utilitarios.GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            if (retornoGerExcl != "")
            {
                MensagemAlerta.Exibe(retornoGerExcl, CorFundo.Erro);
                return;
            }
            else
            {
                // Only a Yes answer reaches the delete and save below.
                if (
                    MessageBox.Show("Confirma a exclusão do item selecionado?", "Confirmação",
                        MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    return;
            }

            (ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_mato_extracao.DeleteObject(
                ListaBaseTela.ItemSelecionado as dalvatec_mato_extracao);

            // The row is removed from the database by this SaveChanges call, and the success
            // message appears only after it.
            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe("Ok. Mato excluído com sucesso", CorFundo.Sucesso);
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text and the name are both upper-cased, so case does not matter. A blank
            // search shows every row.
            var Pesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            // A null name is compared as an empty name.
            var campoNome = ((o as dalvatec_mato_extracao).nome_mato_extracao ?? "").ToUpper();

            // Example: the search " rio " becomes "RIO" and matches a mato named "Mato do Rio".
            return string.IsNullOrWhiteSpace(Pesquisa) || campoNome.Contains(Pesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
