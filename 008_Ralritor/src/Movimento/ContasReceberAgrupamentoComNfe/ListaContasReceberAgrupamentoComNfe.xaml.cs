/*
 * Shows receivable groupings in a grid, lets the user filter, search and delete them, and displays
 * the active filter in coloured labels. The constructor builds the columns and the ListaBase host,
 * then wires the filter window's success event so that it stores the new filter expression,
 * reloads the list and redraws the labels. Colecao runs a default query until a filter expression
 * arrives, and in doing so writes default dates into the filter window's static state, which
 * exibeFiltrosAtivos reads. Deleting a group detaches its receivables, recomputes their totals and
 * splits, and writes everything with a single SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows.Controls.Primitives;
using Cash;
using Cash.Utilitarios;
using Cash.Movimento.ContasReceberAgrupamento;

namespace Ralritor.Movimento.ContasReceberAgrupamentoComNfe
{
    public class ListaContasReceberAgrupamentoComNfe : UserControl, ILista
    {
        #region Declarações
        private const string Titulo = "Agrupamentos de Contas a Receber";
        public CashEntidades Contexto;
        private ListaBase listaBaseTela;
        private Func<Object, Boolean> filtro;
        private Expression<Func<cash_agrupamento_conta_receber, Boolean>> filtroExpress;
        public static DateTime dataInicialAtual, dataFinalAtual;
        #endregion
        #region Construtor

        public ListaContasReceberAgrupamentoComNfe()
        {
            // One context for the whole screen: it is handed to ListaBase and used by Colecao, the
            // filter labels and the delete handler, so their tracked changes share one
            // SaveChanges.
            Contexto = new CashEntidades(Login.ConexaoStringCash);
            // Widths are fractions of the grid. The due-date column gets its text colour from a
            // converter fed both the due date and the open amount.
            List<DataGridColumn> colunas = new List<DataGridColumn>()
            {
                new ColunaTexto("NºLançto", new Binding("codi_agrupamento_conta_receber"), 0.10, AlinhamentoColuna.DIREITA),
                new ColunaTexto("  Emissão  ", new Binding ( "data_agrupamento" ) { StringFormat = "{0:d}" }, 0.15, AlinhamentoColuna.CENTRO),
                new ColunaTexto("Cliente", new Binding ( "geral_relacionamento.nome_razao_social" ), 0.35, AlinhamentoColuna.ESQUERDA),
                new ColunaComposta("Vencimento", "data_vencimento", 0.15, AlinhamentoColuna.CENTRO)
                {
                    BindingTexto = new Binding("data_vencimento") { StringFormat = "{0:d}" },
                    BindingFrente = new MultiBinding()
                    {
                        Bindings = { new Binding("data_vencimento"), new Binding("valo_aberto") },
                        Converter = new ContasStatusForegroundConverter()
                    }
                },
                new ColunaTexto("Valor Líquido", new Binding ( "valo_liquido" ) { StringFormat = "{0:n}" }, 0.10, AlinhamentoColuna.DIREITA),
                new ColunaTexto("Valor Recebido", new Binding ( "valo_liquidado" ) { StringFormat = "{0:n}" }, 0.12, AlinhamentoColuna.DIREITA),
                new ColunaTexto("Vlr.A RECEBER", new Binding ( "valo_aberto" ) { StringFormat = "{0:n}" }, 0.12, AlinhamentoColuna.DIREITA),
                new ColunaTexto("Baixa", new Binding ( "data_recebimento" ) { Converter = new ConversorDataNulo() }, 0.15, AlinhamentoColuna.CENTRO),               
                new ColunaTexto("Nº NF-e", new Binding("nume_nfe"), 0.10, AlinhamentoColuna.DIREITA ),
                new ColunaTexto("Nº NFC-e", new Binding("nume_nfce"), 0.10, AlinhamentoColuna.DIREITA ),
                new ColunaTexto("Status", new Binding ( "situ_conta" ), 0.17, AlinhamentoColuna.CENTRO)
            };
            
            // Passing Colecao runs its getter here, while FiltroExpress is still null, so the
            // first load uses the default query and sets the default date range.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof (DetalheContasReceberAgrupamentoComNfe),
                JanelaPesquisaComposta = new SelecaoFiltroContasReceberAgrupamento()
            };
            // Both filters are stored before the reload, and the labels are redrawn last from the
            // selection window's static current values.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (sender, args) =>
            {
                FiltroExpress = SelecaoFiltroContasReceberAgrupamento.FiltroExpress;
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };
            ListaBaseTela.incluirButton.Click += (sender, args) =>
            {
                ListaBaseTela.AtualizaLista(false);
            };
            // Adds search options for the grouping code and the due date, both tagged "D".
            ListaBaseTela.AdicionaParametroPesquisa("Nº Agrupamento", "codi_agrupamento_conta_receber", "D");
            ListaBaseTela.AdicionaParametroPesquisa("Vencimento", "data_vencimento", "D");
            // Titles are added in caption/value pairs, so the value labels sit at indices 1, 3 and
            // 5, which are the only ones exibeFiltrosAtivos writes.
            ListaBaseTela.AdicionaNovoTituloFiltro("SITUAÇÃO:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Vencimento:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Cliente:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Blue);
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
            // Runs after the Colecao getter has set the default dates, so the labels show that
            // range at startup.
            exibeFiltrosAtivos();
        }

        private void exibeFiltrosAtivos()
        {
            string clientes = "TODOS";
            if (SelecaoFiltroContasReceberAgrupamento.ClienteAtual != 0)
            {
                // First requires a row with that code; the client's name is shown instead of its
                // code.
                clientes = Contexto.geral_relacionamento.First(p =>
                    p.codi_relacionamento == SelecaoFiltroContasReceberAgrupamento.ClienteAtual).nome_razao_social;
            }

            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroContasReceberAgrupamento.SituacaoAtual;
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroContasReceberAgrupamento.DataInicialAtual.ToShortDateString();
            // Shows a single date when both ends of the range are equal, otherwise the start date,
            // " a ", and the end date.
            ListaBaseTela.ObterTituloFiltro(3).Content += (SelecaoFiltroContasReceberAgrupamento.DataInicialAtual == SelecaoFiltroContasReceberAgrupamento.DataFinalAtual) ?
                "" : " a " + SelecaoFiltroContasReceberAgrupamento.DataFinalAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(5).Content =clientes;
        }
        /// <summary>
        /// Checks that a group is selected and has nothing received, asks for confirmation,
        /// restores each linked receivable as a standalone account, then deletes the group.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var itemSelecionado = ListaBaseTela.ItemSelecionado as cash_agrupamento_conta_receber;
            if (itemSelecionado == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                            ", selecione o Agrupamento que deseja Excluir.", CorFundo.Vermelho, 0);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            // Any received amount on the group blocks deletion before anything is changed.
            if (itemSelecionado.valo_liquidado > 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                    ", esse Agrupamento já possui RECEBIMENTOS portanto, NÃO PODE SER EXCLUÍDO.",
                     CorFundo.Vermelho, 0);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o Agrupamento selecionado"))
            {
                return;
            }
            MensagemStatus.ExibeStatus("Aguarde...desvinculando as Contas a Receber.");

            // Loops over a list copy of the group's items, then reloads each receivable from the
            // context by its code; a code with no row is skipped.
            foreach (var contaReceber in
                itemSelecionado.cash_agrupamento_conta_receber_item.ToList())
            {
                contaReceber.cash_conta_receber.codi_agrupamento = 0;
                var cashContaReceber = Contexto.cash_conta_receber.FirstOrDefault(p => 
                    p.codi_conta_receber == contaReceber.codi_conta_receber);
               

                if (cashContaReceber == null) continue;

                // Adjustment rows typed S and U are marked for deletion; the remaining types feed
                // the recalculation below.
                var cashContaReceberDeduzido =
                    cashContaReceber.cash_conta_receber_dedu_acres.FirstOrDefault(p => p.tipo_dedu_acres == "S");
                if (cashContaReceberDeduzido != null)
                    Contexto.cash_conta_receber_dedu_acres.DeleteObject(cashContaReceberDeduzido);
                var cashContaReceberAcrescido =
                    cashContaReceber.cash_conta_receber_dedu_acres.FirstOrDefault(p => p.tipo_dedu_acres == "U");
                if (cashContaReceberAcrescido != null)
                    Contexto.cash_conta_receber_dedu_acres.DeleteObject(cashContaReceberAcrescido);

                // Types A and S add to the amount, D and U subtract, and M and J are added
                // separately, all summed from the same adjustment collection.
                var valoAcrescido =
                    cashContaReceber.cash_conta_receber_dedu_acres.Where(p =>
                        p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "S").Sum(p => p.valo_dedu_acres);
                var valoDeduzido =
                    cashContaReceber.cash_conta_receber_dedu_acres.Where(p =>
                        p.tipo_dedu_acres == "D" || p.tipo_dedu_acres == "U").Sum(p => p.valo_dedu_acres);
                var valorMulta =
                    cashContaReceber.cash_conta_receber_dedu_acres.Where(p =>
                        p.tipo_dedu_acres == "M").Sum(p => p.valo_dedu_acres);
                var valoJuros =
                    cashContaReceber.cash_conta_receber_dedu_acres.Where(p =>
                        p.tipo_dedu_acres == "J").Sum(p => p.valo_dedu_acres);
                // Example: document 100, fine 2, interest 1, additions 5, deductions 10 gives a
                // net of 98.
                cashContaReceber.valo_liquido = cashContaReceber.valo_documento + valorMulta + valoJuros + valoAcrescido - valoDeduzido;

                // The received amount is rebuilt from the receipt rows, and the open amount is the
                // net minus that.
                cashContaReceber.valo_liquidado =
                    cashContaReceber.cash_conta_receber_recebimento.Sum(p => p.valo_recebimento);

                cashContaReceber.valo_aberto = cashContaReceber.valo_liquido - cashContaReceber.valo_liquidado;
                var cashContaReceberRateio = cashContaReceber.cash_conta_receber_rateio;
                var valoRateios =
                    cashContaReceberRateio.Sum(p => p.valo_rateio);
                // Splits are left alone when they already sum to the net, or when there are none.
                if (cashContaReceber.valo_liquido == valoRateios) continue;
                if (cashContaReceberRateio.Count() == 0) continue;
                // The difference is shared in proportion to each split, using the original total.
                // Example: net 100, splits 30 and 50 (total 80), difference 20: they become 37.5
                // and 62.5.
                var valorAux = cashContaReceber.valo_liquido - valoRateios;
                foreach (var i in cashContaReceberRateio)
                {
                    // With a total of zero or less nothing is scaled, so the whole difference
                    // later falls on the last split.
                    if (valoRateios <= 0)
                    {
                        continue;
                    }
                    i.valo_rateio += ((valorAux * i.valo_rateio) / valoRateios);
                }
                valoRateios = cashContaReceberRateio.Sum(p => p.valo_rateio);
                valorAux = cashContaReceber.valo_liquido - valoRateios;
                // Any remainder left by the proportional division goes to the last split, so the
                // splits add up exactly to the net.
                if (valorAux != 0)
                {
                    var ultimoRateio = cashContaReceberRateio.ElementAt(cashContaReceberRateio.Count() - 1);
                    ultimoRateio.valo_rateio += valorAux;
                }
            }
            //Exclui o Agrupamento atual.
            Contexto.cash_agrupamento_conta_receber.DeleteObject(itemSelecionado);
            // Nothing reaches the database until here, after every item has been processed and the
            // group marked for deletion.
            Contexto.SaveChanges();
            
            ListaBaseTela.AtualizaLista(false);
            
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                   ", agrupamento excluído com sucesso", CorFundo.Verde, 0);
        }
        #endregion
        #region Propriedades

        /// <summary>
        /// Permission key that ListaBase can check for this screen.
        /// </summary>
        public Enum PermissaoTela => Cash.Permissoes.Cash_Movimento_AgrupamentoDeContasAReceberTL;

        public ListaBase ListaBaseTela
        {
            get => listaBaseTela;
            private set => listaBaseTela = value;
        }

        /// <summary>
        /// Runs a query against the context and returns a materialised list, newest grouping code
        /// first.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                if (FiltroExpress == null)
                {
                    // The default range starts 30 days back. Its end is replaced below by the
                    // latest due date among open groups.
                    SelecaoFiltroContasReceberAgrupamento.DataInicialAtual = DateTime.Today.AddDays(-30);
                    SelecaoFiltroContasReceberAgrupamento.DataFinalAtual = DateTime.Today;
                    //*************Criei essa Rotina para buscar a vencimento final para carregar a tela******************
                    var gruposEmAberto =
                        Contexto.cash_agrupamento_conta_receber.Where(p => p.valo_aberto > 0);
                    // The range ends at the latest due date among groups still open, or today if
                    // there are none: Max over the nullable date returns null when no row matches.
                    var vecto = gruposEmAberto.Max(p => (DateTime?)p.data_vencimento);
                    if (vecto != null) SelecaoFiltroContasReceberAgrupamento.DataFinalAtual = vecto.Value;
                    //*********************************************************************
                    SelecaoFiltroContasReceberAgrupamento.SituacaoAtual = "TODAS";
                    // The default view keeps every group with an open amount, whatever its date,
                    // plus closed groups due inside the default range.
                    var query = Contexto.cash_agrupamento_conta_receber.Where(p => p.valo_aberto > 0 ||
                                                                                (p.data_vencimento >=
                                                                                 SelecaoFiltroContasReceberAgrupamento
                                                                                     .DataInicialAtual &&
                                                                                 p.data_vencimento <=
                                                                                 SelecaoFiltroContasReceberAgrupamento
                                                                                     .DataFinalAtual))
                        .OrderByDescending(p => p.codi_agrupamento_conta_receber);
                    return query.ToList();
                }
                // Once the filter window has supplied an expression, it alone selects the rows.
                return Contexto.cash_agrupamento_conta_receber.Where(FiltroExpress)
                    .OrderByDescending(p => p.codi_agrupamento_conta_receber).ToList();
            }
        }

        /// <summary>
        /// Row predicate copied from the filter window when a selection succeeds.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get => filtro;
            set => filtro = value;
        }

        public Expression<Func<cash_agrupamento_conta_receber, bool>> FiltroExpress
        {
            get => filtroExpress;
            set => filtroExpress = value;
        }

        /// <summary>
        /// Text search over one row. An empty search text accepts every row.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;
            {
                var textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
                var agrupamento = o as cash_agrupamento_conta_receber;

                var textoConvertido = agrupamento.codi_agrupamento_conta_receber.ToString();

                // A search that parses to a non-zero integer matches only the exact grouping code,
                // so "12" finds group 12 but not group 120. A search of "0" parses to 0 and is
                // handled as text.
                int.TryParse(textoPesquisa, out var id);
                if (id == 0)
                {
                    // For text searches the candidate is "code_clientname", with accents removed
                    // from the name, e.g. "15_JOAO SILVA" for group 15.
                    if (agrupamento.geral_relacionamento != null)
                        textoConvertido = textoConvertido + "_" + TrataString.RemoveAcentos(agrupamento
                                              .geral_relacionamento.nome_razao_social);
                }
                else
                {
                    return id == agrupamento.codi_agrupamento_conta_receber;
                }

                // A comma or dot in the search appends the net amount in its default string form,
                // so amounts can also be searched.
                if (textoPesquisa.Contains(",") || textoPesquisa.Contains("."))
                    textoConvertido = textoConvertido + "_" + agrupamento.valo_liquido;

                // The text is upper-cased as the search box is. Accents are stripped from the search
                // text and the client name, but not from the net amount.
                return textoConvertido.ToUpper().Contains(textoPesquisa);
            }
        }
        #endregion

    }
}
