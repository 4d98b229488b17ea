/*
 * Lists the logged-in company's other sawn-timber receipts in a grid hosted by ListaBase, and lets
 * the user filter, delete and print them. Colecao queries the context again on each read, newest
 * date first and then highest number first. When Filtro is set, that predicate runs in memory over
 * the ordered rows. The constructor builds the columns, search parameters, filter labels and print
 * button, and wires the event handlers. It then seeds the filter dialog's shared date range and
 * refreshes the list. Choosing a composite filter copies the dialog's predicate into Filtro, then
 * refreshes the labels and the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using Dalvatec.Movimento.OutrasEntradasMadeiraSerrada.Relatorios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Dalvatec.Movimento.OutrasEntradasMadeiraSerrada
{
    public class ListaOutrasEntradasMadeiraSerrada : UserControl, ILista
    {
        private const String Titulo = "Outras Entradas de Madeira Serrada";
        public DalvatecEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Dalvatec_Movimento_Outras_Entradas_Madeira_SerradaTL; } }
        public ListaBase ListaBaseTela { get; private set; }
        public IEnumerable<object> Colecao
        {
            // With no filter the query is materialized into a list. Otherwise Where takes a Func
            // rather than an expression, so the predicate is applied in memory and the result is
            // lazy, running again on each enumeration.
            get { return Filtro == null
                    ? Contexto.dalvatec_outra_entrada_madeira_serrada.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).OrderByDescending(p => p.data_outra_entrada).ThenByDescending(p => p.codi_outra_entrada_madeira_serrada).ToList()
                    : Contexto.dalvatec_outra_entrada_madeira_serrada.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).OrderByDescending(p => p.data_outra_entrada).ThenByDescending(p => p.codi_outra_entrada_madeira_serrada).Where(Filtro);
            }
        }
        /// <summary>
        /// Null means no composite filter is active, so Colecao returns every receipt of the
        /// company.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        public ListaOutrasEntradasMadeiraSerrada()
        {
            Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("NºLançto", new Binding("codi_outra_entrada_madeira_serrada"), 0.07, AlinhamentoColuna.CENTRO),
                new ColunaTexto("Data Entrada", new Binding("data_outra_entrada") { StringFormat = "{0:d}" }, 0.1, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Observação", new Binding("obse_outra_entrada"), 0.2, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Qtde Peças", new Binding("qtde_pecas_total"), 0.12, AlinhamentoColuna.CENTRO),
                new ColunaTexto("m³", new Binding("metr_cubico_total") { StringFormat = "{0:n4}" }, 0.12, AlinhamentoColuna.CENTRO)
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas) { TipoTelaDetalhe = typeof(DetalheOutrasEntradasMadeiraSerrada), JanelaPesquisaComposta = new SelecaoFiltroOutrasEntradasMadeiraSerrada() };
            // Filtro must be assigned before the refresh, or the grid would be rebuilt with the
            // previous predicate.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (e, o) => { Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro; exibeFiltrosAtivos(); ListaBaseTela.AtualizaLista(); atualizaTotaisFiltro(); };

            ListaBaseTela.AdicionaParametroPesquisa("NºLançamento", "codi_outra_entrada_madeira_serrada");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_outra_entrada");
            ListaBaseTela.AdicionaParametroPesquisa("PatioEstoque", "dalvatec_serraria_producao.nome_serraria_producao");
            // The four title labels are indexed 0 to 3. Indices 0 and 2 are captions, and
            // exibeFiltrosAtivos fills 1 (period) and 3 (pátio) with the current values.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("PatioEstoque:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.AdicionaNovoBotaoOperacao("Imprimir Romaneio", "Ctrl R", imprimirRomaneioButton_Click);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);

            // The default start is 30 days back. If receipts exist but none falls on or after that
            // date, the start moves to the latest receipt date so the first view is not empty. For
            // example, if the newest receipt is 90 days old, the range runs from that day to
            // today.
            var dataInicialAtual = DateTime.Today.AddDays(-30);
            if (Colecao.Any() && !Colecao.Cast<dalvatec_outra_entrada_madeira_serrada>().Any(p => p.data_outra_entrada >= dataInicialAtual))
                dataInicialAtual = Colecao.Cast<dalvatec_outra_entrada_madeira_serrada>().Max(p => p.data_outra_entrada).Value;
            // These are static properties of the filter dialog type, shared by every instance.
            // They must be set before the refresh and before exibeFiltrosAtivos, which reads them.
            SelecaoFiltroOutrasEntradasMadeiraSerrada.DataInicialAtual = dataInicialAtual;

            SelecaoFiltroOutrasEntradasMadeiraSerrada.DataFinalAtual = DateTime.Today;
            ListaBaseTela.AtualizaLista();

            exibeFiltrosAtivos();
        }

        /// <summary>
        /// Writes the active period and pátio into the value labels. Equal start and end dates show
        /// a single date; otherwise it shows "start a end". Pátio code 0 means no pátio restriction
        /// and shows "TODAS" in gray.
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            var nomeSerraria = "";
            if (SelecaoFiltroOutrasEntradasMadeiraSerrada.PatioEstoqueAtual == 0)
                nomeSerraria = "TODAS";
            else
                nomeSerraria = Contexto.dalvatec_patio_estoque_madeira_serrada.First(p => p.codi_patio_estoque_madeira_serrada == SelecaoFiltroOutrasEntradasMadeiraSerrada.PatioEstoqueAtual).nome_patio_estoque_madeira_serrada;

            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroOutrasEntradasMadeiraSerrada.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroOutrasEntradasMadeiraSerrada.DataInicialAtual == SelecaoFiltroOutrasEntradasMadeiraSerrada.DataFinalAtual ? "" : " a " + SelecaoFiltroOutrasEntradasMadeiraSerrada.DataFinalAtual.ToShortDateString());
            ListaBaseTela.ObterTituloFiltro(3).Content = nomeSerraria;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroOutrasEntradasMadeiraSerrada.PatioEstoqueAtual == 0 ? Brushes.DarkGray : Brushes.Green;
        }

        public void atualizaTotaisFiltro()
        {
        }

        /// <summary>
        /// Asks for confirmation, marks the selected receipt deleted and saves. If the save throws,
        /// the entity is refreshed with store values before the error message is shown.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var saidaAtual = (dalvatec_outra_entrada_madeira_serrada)ListaBaseTela.ItemSelecionado;
            if (MessageBox.Show("Confirma a exclusão da Entrada de Madeira Serrada Nº " + saidaAtual.codi_outra_entrada_madeira_serrada + " ?", "Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            (ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_outra_entrada_madeira_serrada.DeleteObject((dalvatec_outra_entrada_madeira_serrada)ListaBaseTela.ItemSelecionado);

            try
            {
                ListaBaseTela.Contexto.SaveChanges();
                atualizaTotaisFiltro();
                MensagemAlerta.Exibe("Ok. Entrada de Madeira Serrada excluído com sucesso");
            }
            catch (Exception ex)
            {
                // StoreWins overwrites the entity with database values, so the context does not
                // keep showing the delete that failed.
                ListaBaseTela.Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, saidaAtual);
                ExcecaoValrazo.mostrarMensagem("Falha ao Excluir Entrada de Madeira Serrada.", null, ex);
            }
        }

        /// <summary>
        /// Prints the receipt report for the grid row that is selected; with no row selected it
        /// only shows a notice.
        /// </summary>
        private void imprimirRomaneioButton_Click(object sender, EventArgs e)
        {
            var linhaSelecionada = (dalvatec_outra_entrada_madeira_serrada)ListaBaseTela.GridPesquisa.SelectedItem;
            if (linhaSelecionada == null)
            {
                MensagemAlerta.Exibe("Opa ! Selecione um lançamento para imprimir.", CorFundo.Azul);
            }
            else
            {
                var codigoOutraSaidaAtual = linhaSelecionada.codi_outra_entrada_madeira_serrada;
                // The receipt is read again from Contexto by its number, and that entity is what
                // feeds the report mirror.
                var entrada = Contexto.dalvatec_outra_entrada_madeira_serrada.First(p => p.codi_outra_entrada_madeira_serrada == codigoOutraSaidaAtual);

                var rp = new RelatorioBase("Romaneio de Outras Entradas Madeira Serrada", "", new RomaneioOutrasEntradasMadeiraSerrada()) { FonteDeDadosLocal = true };

                var espelhoInternamento = new List<EspelhoOutrasEntradasMadeiraSerrada> { new EspelhoOutrasEntradasMadeiraSerrada(Contexto, entrada) };
                // Report table 0 receives the one-element header list, and table 1 receives that
                // header's item list.
                rp.ClasseRelatorio.Database.Tables[0].SetDataSource(espelhoInternamento);
                rp.ClasseRelatorio.Database.Tables[1].SetDataSource(espelhoInternamento[0].EspelhoOutrasEntradasMadeiraSerradaItemLista);

                new Report(rp);
            }
        }

        /// <summary>
        /// Per-row text match for the quick search. Empty or blank search text accepts every row.
        /// Both sides have accents removed, and Contains compares case-sensitively.
        /// </summary>
        public bool AplicaPesquisa(Object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            var textoLimpo = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var itemEntradaMadeiraSerrada = (o as dalvatec_outra_entrada_madeira_serrada);

            // The default text joins the pátio name, the date and the pátio name again, so every
            // search option can match on these.
            var stringExibicao = itemEntradaMadeiraSerrada.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
            stringExibicao += itemEntradaMadeiraSerrada.data_outra_entrada.ToString();
            stringExibicao += itemEntradaMadeiraSerrada.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                // Index 0 (NºLançamento) also appends the receipt number. For example, searching
                // "12" matches receipt 125, but also any row whose date text contains "12".
                case 0:
                    stringExibicao += itemEntradaMadeiraSerrada.codi_outra_entrada_madeira_serrada.ToString();
                    break;
                case 1:
                    break;
                // Index 2 (PatioEstoque) replaces the text with the pátio name alone, so dates and
                // numbers no longer match.
                case 2:
                    stringExibicao = itemEntradaMadeiraSerrada.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
                    break;
            }
            return TrataString.RemoveAcentos(stringExibicao).Contains(textoLimpo);
        }
    }
}
