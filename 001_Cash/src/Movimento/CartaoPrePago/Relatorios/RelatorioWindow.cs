/*
 * Shows a report-selection window for prepaid card entries, and builds that report from the
 * database when the user asks for it. The constructor registers the single report entry and fills
 * the relationship and date filters from the static values of SelecaoFiltroCartaoPrePago. The
 * button click, or F9, validates the dates, loads the entries in the range together with the net
 * of all earlier entries, and walks them in order to produce CartaoPrePago rows that each carry a
 * running balance. Those rows and the filter, opening and closing values are handed to the
 * selected RelatorioBase before the report is opened. ResumoCartaoPrePago is a separate
 * cash-session summary whose Calcula methods store derived totals and must be called in a set
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Movimento;
using Key = System.Windows.Input.Key;

namespace Cash.Movimento.CartaoPrePago.Relatorios
{
    /// <summary>
    /// Holds the figures of a cash session. Every total is a stored field, not computed on read, so
    /// it keeps its old value (zero at first) until the matching Calcula method runs after its
    /// inputs are set.
    /// </summary>
    public class ResumoCartaoPrePago
    {
        private string _codiCaixa;
        private string _nomeCaixa;
        private string _numeroMovimento;
        private DateTime _dataHoraAbertura;
        private DateTime _dataHoraFechamento;
        private string _nomeUsuarioAbertura;
        private string _nomeUsuarioFechamento;
        private DateTime _dataHoraResumo;
        private decimal _saldoInicial;
        private decimal _trocoAberturaCaixa;
        private decimal _suprimentosCaixa;
        private decimal _vendasDinheiro;
        private decimal _recebimContasDinheiro;
        private decimal _entradaTransFinanceiras;
        private decimal _totalEntradas;
        private decimal _totalTroco;
        private decimal _pagamentoContasNp;
        private decimal _pagamentoContasProv;
        private decimal _sangriasRemessas;
        private decimal _saidaTransFinanceiras;
        private decimal _totalSaidas;
        private decimal _saldoFinal;
        private decimal _dinheiro;
        private decimal _cartaoCredito;
        private decimal _cartaoDebito;
        private decimal _chequeVista;
        private decimal _chequePrazo;
        private decimal _aprazoCredLoja;
        private decimal _valeTroco;
        private decimal _trocaDevolucao;
        private decimal _valeAlimentacao;
        private decimal _valePresente;
        private decimal _valeCombustivel;
        private decimal _totalVendasMovimentos;

        public string CodiCaixa
        {
            get { return this._codiCaixa; }
            set { this._codiCaixa = value; }
        }

        public string NomeCaixa
        {
            get { return this._nomeCaixa; }
            set { this._nomeCaixa = value; }
        }

        public string NumeroMovimento
        {
            get { return this._numeroMovimento; }
            set { this._numeroMovimento = value; }
        }

        public DateTime DataHoraAbertura
        {
            get { return this._dataHoraAbertura; }
            set { this._dataHoraAbertura = value; }
        }

        public DateTime DataHoraFechamento
        {
            get { return this._dataHoraFechamento; }
            set { this._dataHoraFechamento = value; }
        }

        public string NomeUsuarioAbertura
        {
            get { return this._nomeUsuarioAbertura; }
            set { this._nomeUsuarioAbertura = value; }
        }

        public string NomeUsuarioFechamento
        {
            get { return this._nomeUsuarioFechamento; }
            set { this._nomeUsuarioFechamento = value; }
        }

        public DateTime DataHoraResumo
        {
            get { return this._dataHoraResumo; }
            set { this._dataHoraResumo = value; }
        }

        public decimal SaldoInicial
        {
            get { return this._saldoInicial; }
            set { this._saldoInicial = value; }
        }

        public decimal TrocoAberturaCaixa
        {
            get { return this._trocoAberturaCaixa; }
            set { this._trocoAberturaCaixa = value; }
        }

        public decimal SuprimentosCaixa
        {
            get { return this._suprimentosCaixa; }
            set { this._suprimentosCaixa = value; }
        }

        public decimal VendasDinheiro
        {
            get { return this._vendasDinheiro; }
            set { this._vendasDinheiro = value; }
        }

        public decimal RecebimContasDinheiro
        {
            get { return this._recebimContasDinheiro; }
            set { this._recebimContasDinheiro = value; }
        }

        public decimal EntradaTransFinanceiras
        {
            get { return this._entradaTransFinanceiras; }
            set { this._entradaTransFinanceiras = value; }
        }

        public decimal TotalEntradas
        {
            get { return this._totalEntradas; }
            set { this._totalEntradas = value; }
        }

        public decimal TotalTroco
        {
            get { return this._totalTroco; }
            set { this._totalTroco = value; }
        }

        public decimal PagamentoContasNP
        {
            get { return this._pagamentoContasNp; }
            set { this._pagamentoContasNp = value; }
        }

        public decimal PagamentoContasProv
        {
            get { return this._pagamentoContasProv; }
            set { this._pagamentoContasProv = value; }
        }

        public decimal SangriasRemessas
        {
            get { return this._sangriasRemessas; }
            set { this._sangriasRemessas = value; }
        }

        public decimal SaidaTransFinanceiras
        {
            get { return this._saidaTransFinanceiras; }
            set { this._saidaTransFinanceiras = value; }
        }

        public decimal TotalSaidas
        {
            get { return this._totalSaidas; }
            set { this._totalSaidas = value; }
        }

        public decimal SaldoFinal
        {
            get { return this._saldoFinal; }
            set { this._saldoFinal = value; }
        }

        public decimal Dinheiro
        {
            get { return this._dinheiro; }
            set { this._dinheiro = value; }
        }

        public decimal CartaoCredito
        {
            get { return this._cartaoCredito; }
            set { this._cartaoCredito = value; }
        }

        public decimal CartaoDebito
        {
            get { return this._cartaoDebito; }
            set { this._cartaoDebito = value; }
        }

        public decimal ChequeVista
        {
            get { return this._chequeVista; }
            set { this._chequeVista = value; }
        }

        public decimal ChequePrazo
        {
            get { return this._chequePrazo; }
            set { this._chequePrazo = value; }
        }

        public decimal AprazoCredLoja
        {
            get { return this._aprazoCredLoja; }
            set { this._aprazoCredLoja = value; }
        }

        public decimal ValeTroco
        {
            get { return this._valeTroco; }
            set { this._valeTroco = value; }
        }

        public decimal TrocaDevolucao
        {
            get { return this._trocaDevolucao; }
            set { this._trocaDevolucao = value; }
        }

        public decimal ValeAlimentacao
        {
            get { return this._valeAlimentacao; }
            set { this._valeAlimentacao = value; }
        }

        public decimal ValePresente
        {
            get { return this._valePresente; }
            set { this._valePresente = value; }
        }

        public decimal ValeCombustivel
        {
            get { return this._valeCombustivel; }
            set { this._valeCombustivel = value; }
        }

        public decimal TotalVendasMovimentos
        {
            get { return this._totalVendasMovimentos; }
            set { this._totalVendasMovimentos = value; }
        }

        /// <summary>
        /// Stores the sum of the six inflow figures in TotalEntradas, replacing any earlier value.
        /// For example, 100 + 50 + 0 + 200 + 30 + 20 gives 400.
        /// </summary>
        public void CalculaTotaEntradas()
        {
            this.TotalEntradas = this.SaldoInicial + this.TrocoAberturaCaixa + this.SuprimentosCaixa + this.VendasDinheiro +
                                 this.RecebimContasDinheiro + this.EntradaTransFinanceiras;
        }

        /// <summary>
        /// Stores the sum of the four outflow figures in TotalSaidas. For example, 60 + 40 + 50 + 0
        /// gives 150.
        /// </summary>
        public void CalculaTotalSaidas()
        {
            this.TotalSaidas = this.PagamentoContasNP + this.PagamentoContasProv + this.SangriasRemessas +
                               this.SaidaTransFinanceiras;
        }

        /// <summary>
        /// Reads the stored totals rather than recomputing them, so it must run after
        /// CalculaTotaEntradas and CalculaTotalSaidas. With the examples above, 400 - 150 leaves
        /// SaldoFinal at 250.
        /// </summary>
        public void CalculaSaldoFinal()
        {
            this.SaldoFinal = this.TotalEntradas - this.TotalSaidas;
        }

        /// <summary>
        /// Adds up ten payment-type amounts. TrocaDevolucao is set through its own property but is
        /// not part of this sum.
        /// </summary>
        public void CalculaTotalVendasMovimentos()
        {
            this.TotalVendasMovimentos = this.Dinheiro + this.CartaoDebito + this.CartaoCredito + this.ChequeVista +
                                         this.ChequePrazo + this.AprazoCredLoja + this.ValeTroco + this.ValeAlimentacao +
                                         this.ValePresente + this.ValeCombustivel;
        }
    }

    /// <summary>
    /// Lógica interna para RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Bound as the ListBox ItemsSource, so a position in this list is the SelectedIndex that
        /// the selection handler switches on.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }
        public ResumoCartaoPrePago resumoCartaoPrePago { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            //linha abaixo insere a grava os itens para formar a tela de relacionamento
            this.Relatorios = new List<RelatorioBase>();
            // This is the only entry in the list, and its CartaoPrePagoMovimento instance is the
            // only report type that the click handler loads with data.
            this.Relatorios.Add(new RelatorioBase("Movimento de Cartão Pré-Pago",
                                                  "Lista os LANÇAMENTOS do Cartão Pré-Pago.",
                                                  new CartaoPrePagoMovimento(), false));

            this.selecaoRelatorioListBox.ItemsSource = this.Relatorios;
            // The filters start from the static current values. The dates are written in the
            // current culture's short format, which is the same format DateTime.TryParse reads
            // back in the click handler.
            this.relacionamentoComboBox.SelectedValue = SelecaoFiltroCartaoPrePago.CodigoRelacionamentoAtual;
            this.dataInicialTextBox.Text = SelecaoFiltroCartaoPrePago.DataInicialAtual.ToShortDateString();
            this.dataFinalTextBox.Text = SelecaoFiltroCartaoPrePago.DataFinalAtual.ToShortDateString();

            // Simulates a Tab key press to move focus off the first control. The Loaded handler
            // sends another one.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Always collapses the period panel and shows the client panel. For index 0 or 1 it also
        /// shows naoFiltrosLabel, and nothing here hides that label again. With one registered
        /// report, only index 0 or -1 occurs.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.periodoStackPanel.Visibility = Visibility.Collapsed;
            this.clienteStackPanel.Visibility = Visibility.Visible;

            switch (this.selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                case 1:
                    this.naoFiltrosLabel.Visibility = Visibility.Visible;
                    break;
                
                default:
                    break;
            }
        }

        /// <summary>
        /// The loading image is shown first and hidden in the finally block. It is therefore hidden
        /// on every exit, including each early return after an alert and any exception thrown while
        /// querying or opening the report.
        /// </summary>
        public void relatorioButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            try
            {

            // With no selection the relationship code is 0. Otherwise SelectedValue is parsed as
            // an int, and a non-numeric value throws a FormatException that leaves through the
            // finally block.
            var relacionamentoSelecionado = this.relacionamentoComboBox.SelectedIndex < 0 ? 0 : int.Parse(this.relacionamentoComboBox.SelectedValue.ToString());
            DateTime dataInicial;
            // Both dates are parsed with the current culture. On failure the user sees a red
            // alert, focus goes back to the offending box, and no report is built.
            if (!DateTime.TryParse(this.dataInicialTextBox.Text, out dataInicial))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Data Inválida:" + this.dataInicialTextBox.Text + ".", CorFundo.Vermelha);

                this.dataInicialTextBox.Focus();
                return;
            }

            DateTime dataFinal;
            if (!DateTime.TryParse(this.dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Data Inválida:" + this.dataFinalTextBox.Text +
                                     ".", CorFundo.Vermelha);

                this.dataFinalTextBox.Focus();
                return;
            }

            // An end date equal to the start date is accepted. Only a strictly earlier end date is
            // rejected, with a yellow alert.
            if (dataFinal < dataInicial)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Data Final NÃO PODE SER ANTERIOR a Data Inicial.", CorFundo.Amarela);

                this.dataInicialTextBox.Focus();
                return;
            }

            //faz com que o objeto item selecionado da "Grid" seja igual ao do relatório
            var selecao = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            // Covers both an empty selection and an entry that has no report class, so selecao is
            // non-null from here on.
            var relatorioSelecionado = selecao == null ? null : selecao.ClasseRelatorio;
            if (relatorioSelecionado == null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.",
                                     CorFundo.Amarela);
                return;
            }

            // Clears the parameters left by a previous run before they are defined again for this
            // one.
            selecao.Parametros.Clear();

            // When both date boxes hold the same text, the period shows just the start date and no
            // trailing newline. Otherwise it reads "start a end" followed by a newline.
            var filtroRelatorio = "Cliente :" + this.relacionamentoComboBox.Text + "\n";
            filtroRelatorio += "Período:" + this.dataInicialTextBox.Text;
            filtroRelatorio += this.dataInicialTextBox.Text == this.dataFinalTextBox.Text ? "" : " a " + this.dataFinalTextBox.Text + "\n";

            // Only this report type is filled with data here. Any other type skips straight to
            // being opened with whatever data source it already has.
            if (relatorioSelecionado is CartaoPrePagoMovimento)
            {
                using (var consulta = new CashEntidades(Titanium.Login.ConexaoStringCash))
                {
                    // Rows are ordered by date and entry code, so the running balance follows
                    // that order. A row with a null data_movimento fails the range test and
                    // is not returned. The end date covers the whole of its day.
                    dataFinal = dataFinal.Date.AddDays(1).AddTicks(-1);
                    // Only entries of the chosen relationship code are read, and ToList runs the
                    // query before the rows are walked.
                    var pvendasDinheiroSessaoList = (from v in consulta.cash_cartao_prepago.AsNoTracking()
                                                    where v.codi_relacionamento == relacionamentoSelecionado
                                                    && v.data_movimento >= dataInicial
                                                    && v.data_movimento <= dataFinal
                                                    orderby v.data_movimento, v.codi_cartao_prepago
                                                    select v).ToList();

                    // The balance starts from the net of the entries before the start date.
                    var saldoInicial = (from v in consulta.cash_cartao_prepago.AsNoTracking()
                                        where v.codi_relacionamento == relacionamentoSelecionado
                                        && v.data_movimento < dataInicial
                                        select v.tipo_movimento == "C" ? v.valo_movimento : -v.valo_movimento).Sum() ?? 0m;

                    // These are the report rows, kept in the query's date-then-code order.
                    var mov = new List<CartaoPrePago>();

                    // The running balance starts from the net of earlier entries. For example,
                    // with an opening of 100 followed by C 50 and then D 30, the rows show 150 and
                    // 120, and saldoFinal ends at 120.
                    decimal saldoFinal = saldoInicial;

                    foreach (var pvendasDinheiroSessao in pvendasDinheiroSessaoList)
                    {
                        var item = new CartaoPrePago();

                        item.codiLancamento = pvendasDinheiroSessao.codi_cartao_prepago;
                        item.nomeCartaoPrePago = this.relacionamentoComboBox.Text;
                        // Every returned row passed the date range test, so data_movimento has a
                        // value here.
                        item.dataMovimento = pvendasDinheiroSessao.data_movimento.Value;
                        item.numeDocumento = pvendasDinheiroSessao.nume_documento;
                        // Any tipo_movimento other than "C" is labelled DÉBITO, placed in the
                        // debit column and subtracted from the balance.
                        item.tipoMovimento = pvendasDinheiroSessao.tipo_movimento == "C" ? "CRÉDITO" : "DÉBITO";
                        // The credit column gets the amount only for "C" rows and 0 for the rest;
                        // the debit column mirrors it. A row of the matching type whose
                        // valo_movimento is null makes .Value throw InvalidOperationException.
                        item.valorMovimentoCredito = (pvendasDinheiroSessao.tipo_movimento == "C"
                            ? pvendasDinheiroSessao.valo_movimento
                            : 0).Value;
                        item.valorMovimentoDebito = (pvendasDinheiroSessao.tipo_movimento != "C"
                            ? pvendasDinheiroSessao.valo_movimento
                            : 0).Value;
                        item.historioMovimento = pvendasDinheiroSessao.hist_movimento;

                        //controle de soma
                        if (item.tipoMovimento == "CRÉDITO")
                            saldoFinal += decimal.Parse(pvendasDinheiroSessao.valo_movimento.ToString());
                        else
                            saldoFinal -= decimal.Parse(pvendasDinheiroSessao.valo_movimento.ToString());

                        // Each row records the balance after its own entry has been applied.
                        item.valorSaldo = saldoFinal;

                        mov.Add(item);
                    }

                    // When the range holds no entries the user sees a yellow alert and the report
                    // is not opened. The finally block still hides the loading image.
                    if (!mov.Any())
                    {
                        Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.",
                                               Titanium.Controles.CorFundo.Amarela);
                        return;
                    }

                    // The rows are set as the data source before the parameters are defined, all
                    // on the same RelatorioBase that is passed to the report.
                    relatorioSelecionado.SetDataSource(mov);
                    selecao.DefineParametro("filtroRelatorio", filtroRelatorio);

                    // saldoInicial is passed as a decimal, and saldoFinal as the last running
                    // balance.
                    selecao.DefineParametro("saldoInicial", saldoInicial);
                    selecao.DefineParametro("saldoFinal", saldoFinal);
                }
            }
            
            // This flag is set for every report type, including when the CartaoPrePagoMovimento
            // branch was skipped.
            selecao.FonteDeDadosLocal = true;

            //abre a tela com o relatório selecionado
            new Titanium.Controles.Report(selecao, true);
            }
            finally
            {
                this.carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Escape hides the window rather than closing it, so the same instance can be shown again.
        /// F9 calls the click handler with null arguments, which works because the handler never
        /// reads sender or e.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //quando es c ta tela é fechada
            if (e.Key == Key.Escape) { this.Hide(); e.Handled = true; }
            //quando F9 dispara o botão esse evento é aciondado
            if (e.Key == Key.F9) { this.relatorioButton_OnClick(null, null); e.Handled = true; }
        }

        /// <summary>
        /// Hides the window, just like Escape, and leaves its filters and list as they are.
        /// </summary>
        private void sairButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Moves focus with a simulated Tab once the window has loaded.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Enter in the report list is consumed and replaced with a simulated Tab, so focus moves
        /// to the next control.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }

    /// <summary>
    /// One row of the report data source built in the click handler. Credit and debit are kept in
    /// separate columns, exactly one of which holds the amount, and valorSaldo is the running
    /// balance after the row.
    /// </summary>
    public class CartaoPrePago
    {
        private int _codiLancamento;
        private string _nomeCartaoPrePago;
        private DateTime _dataMovimento;
        private string _historioMovimento;
        private string _numeDocumento;
        private decimal _valorMovimentoCredito;
        private decimal _valorMovimentoDebito;
        private string _tipoMovimento;
        private decimal _valorSaldo;

        public int codiLancamento
        {
            get { return this._codiLancamento; }
            set { this._codiLancamento = value; }
        }

        public string nomeCartaoPrePago
        {
            get { return this._nomeCartaoPrePago; }
            set { this._nomeCartaoPrePago = value; }
        }

        public DateTime dataMovimento
        {
            get { return this._dataMovimento; }
            set { this._dataMovimento = value; }
        }

        public string historioMovimento
        {
            get { return this._historioMovimento; }
            set { this._historioMovimento = value; }
        }

        public string numeDocumento
        {
            get { return this._numeDocumento; }
            set { this._numeDocumento = value; }
        }

        public decimal valorMovimentoCredito
        {
            get { return this._valorMovimentoCredito; }
            set { this._valorMovimentoCredito = value; }
        }

        public decimal valorMovimentoDebito
        {
            get { return this._valorMovimentoDebito; }
            set { this._valorMovimentoDebito = value; }
        }

        public string tipoMovimento
        {
            get { return this._tipoMovimento; }
            set { this._tipoMovimento = value; }
        }

        public decimal valorSaldo
        {
            get { return this._valorSaldo; }
            set { this._valorSaldo = value; }
        }
    }
}
