/*
 * Builds the daily cash summary for one cash-control code and outputs it either as an on-screen
 * report or as a ticket on the access point's ticket printer. ResumoCaixa reads the control's cash
 * movements and finished sales and sums them by payment mode and movement type into a
 * ResumoCartaoPrePago. It stores that object in the static resumoCartaoPrePago and also returns
 * it. ImprimeResumo chooses the path from the configured printer model: with no model, it fills
 * report parameters on a background worker behind a modal wait window; otherwise it sets up and
 * opens the printer port, then writes the header, body and footer through ImprimeCabecalhoTicket
 * and ImprimeRodapeValrazo. The ticket takes its amounts from the static summary, but its header
 * text and its line-visibility tests from the instance summary given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Objects;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium.Utilitarios.Impressoras;
using static Titanium.Controles.CorFundo;

namespace Cash.Movimento.CartaoPrePago.Relatorios
{
    /// <summary>
    /// Classe que encapsula as definições do Relatório de Resumo do Caixa, 
    /// necessário para gerar o relatório.
    /// </summary>
    public class GeradorResumoCartaoPrePago
    {
        /// <summary>
        /// Summary supplied by the constructor. The ticket path reads its name, movement number,
        /// opening and closing data, and uses its values to decide which optional lines print.
        /// ResumoCaixa never replaces it.
        /// </summary>
        private ResumoCartaoPrePago Resumo;
        /// <summary>
        /// Shared by every instance and every thread. ResumoCaixa assigns a new object to it on
        /// each call, so the last call wins, including calls made from the background worker.
        /// </summary>
        private static ResumoCartaoPrePago resumoAtual;

        /// <summary>
        /// Public access to the shared summary. The ticket body reads its amounts through this
        /// property right after ResumoCaixa has refreshed it.
        /// </summary>
        public static ResumoCartaoPrePago resumoCartaoPrePago
        {
            get { return resumoAtual; }
            set { resumoAtual = value; }
        }

        /// <summary>
        /// Only keeps the caller's summary; no database or printer work happens until ImprimeResumo
        /// runs.
        /// </summary>
        public GeradorResumoCartaoPrePago(ResumoCartaoPrePago CartaoPrePagoResumo)
        {
            Resumo = CartaoPrePagoResumo;
        }
        /// <summary>
        /// Método para impressão do resumo do caixa.
        /// </summary>
        /// <param name="controleCartaoPrePagoSelecionado">Codigo do movimento de entrada no caixa do cartão prepago.</param>
        public void ImprimeResumo(int controleCartaoPrePagoSelecionado)
        {
            try
            {
                // Passed only to the two converters below. The amount strings on the ticket use
                // string.Format without a culture, so they follow the thread's current culture
                // instead.
                var culture = new CultureInfo("en-US");
                // Reloads the access point from the database so that model and port come from the
                // stored configuration and not from the copy held since login. When no row
                // matches, the cached Login.PontoDeAcesso stays in use.
                var pontoAcesso = new TitaniumEntidades(Login.ConexaoStringTitanium).sistema_ponto_de_acesso.FirstOrDefault(p => p.codi_ponto_de_acesso == Login.PontoDeAcesso.codi_ponto_de_acesso);
                if (pontoAcesso != null) Login.PontoDeAcesso = pontoAcesso;

                #region Setando configurações da impressora

                // Printer return code. It stays 0 when no configuration call runs, and both checks
                // below treat 0 as a failed connection.
                int status = 0;
                // The converted model text decides the whole flow: an empty string selects the
                // on-screen report, and any other text selects the ticket printer.
                var modeloImpressora = new Titanium.Utilitarios.ConversorModeloImpressora().Convert(
                    Login.PontoDeAcesso.mode_impressora_ticket, null, null, culture).ToString();
                if (modeloImpressora == "")
                {
                    #region GeraRelatorio

                    // Report object created on the UI thread. The worker only adds parameters to
                    // it, and it is shown later in RunWorkerCompleted.
                    var relatorio = new RelatorioBase("Resumo Cartao PrePago", "", new CartaoPrePagoResumo(), false) { FonteDeDadosLocal = true };

                    // Wait indicator: a label and an animated loader image stacked in a
                    // borderless, topmost window that stays up while the summary is computed.
                    var panelLoader = new Titanium.Controles.StackPanel
                    {
                        VerticalAlignment = VerticalAlignment.Center,
                        HorizontalAlignment = HorizontalAlignment.Center
                    };
                    var labelLoader = new Label
                    {
                        VerticalAlignment = VerticalAlignment.Center,
                        HorizontalAlignment = HorizontalAlignment.Center,
                        Content = "Processando Resumo Caixa Diario..."
                    };
                    // BeginInit and EndInit let the pack URI be set before the bitmap loads; the
                    // image comes from the Titanium assembly's resources.
                    var pictureGif = new BitmapImage();
                    pictureGif.BeginInit();
                    pictureGif.UriSource = new Uri("pack://application:,,,/Titanium;component/Images/loader.gif", UriKind.RelativeOrAbsolute);
                    pictureGif.EndInit();
                    var relatorioGif = new System.Windows.Controls.Image
                    {
                        Height = 11,
                        Width = 43,
                        Stretch = System.Windows.Media.Stretch.None,
                        VerticalAlignment = VerticalAlignment.Center,
                        Source = pictureGif
                    };
                    // A plain Image shows only the first frame; the WpfAnimatedGif attached
                    // behavior is what animates the GIF.
                    WpfAnimatedGif.ImageBehavior.SetAnimatedSource(relatorioGif, pictureGif);

                    panelLoader.Children.Add(labelLoader);
                    panelLoader.Children.Add(relatorioGif);

                    // Modal, borderless window with no taskbar entry. ShowDialog below blocks this
                    // method until RunWorkerCompleted closes the window.
                    var janelaAvisoRelatorio = new Window
                    {
                        Content = panelLoader,
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Height = 70,
                        Width = 400,
                        Topmost = true,
                        Background = System.Windows.Media.Brushes.DarkOrange,
                        Foreground = System.Windows.Media.Brushes.White,
                        WindowStyle = WindowStyle.None,
                        FontSize = 25,
                        ShowInTaskbar = false,
                        ResizeMode = ResizeMode.NoResize
                    };
                    // DoWork runs on a thread-pool thread, so it only queries the database and
                    // sets report parameters and touches no WPF element.
                    var backGround = new BackgroundWorker();
                    backGround.DoWork += delegate (object o, DoWorkEventArgs args)
                    {
                        // Any exception here, including the rethrow from ResumoCaixa, is captured
                        // by BackgroundWorker into RunWorkerCompletedEventArgs.Error and does not
                        // reach this method's catch block.
                        ResumoCartaoPrePago resumo = ResumoCaixa(controleCartaoPrePagoSelecionado);
                        // Each name pairs a report parameter with one summary field. The values
                        // come from the freshly computed summary, not from the constructor's
                        // Resumo.
                        relatorio.DefineParametro("saldoInicial", resumo.SaldoInicial);
                        relatorio.DefineParametro("valorVendaDinheiro", resumo.VendasDinheiro);
                        relatorio.DefineParametro("valorSuprimentoCaixa", resumo.SuprimentosCaixa);
                        relatorio.DefineParametro("valorTrocoAbertura", resumo.TrocoAberturaCaixa);
                        relatorio.DefineParametro("valorRecebimConta", resumo.RecebimContasDinheiro);
                        relatorio.DefineParametro("valorEntradaTransFin", resumo.EntradaTransFinanceiras);
                        relatorio.DefineParametro("valorSangriaRemessa", resumo.SangriasRemessas);
                        relatorio.DefineParametro("valorPagtoContaNP", resumo.PagamentoContasNP);
                        relatorio.DefineParametro("valorPagtoContaProv", resumo.PagamentoContasProv);
                        relatorio.DefineParametro("valorSaidaTransFin", resumo.SaidaTransFinanceiras);
                        relatorio.DefineParametro("saldoFinal", resumo.SaldoFinal);
                        relatorio.DefineParametro("dinheiro", resumo.Dinheiro);
                        relatorio.DefineParametro("cartaoDebito", resumo.CartaoDebito);
                        relatorio.DefineParametro("cartaoCredito", resumo.CartaoCredito);
                        relatorio.DefineParametro("AprazoCredLoja", resumo.AprazoCredLoja);
                        relatorio.DefineParametro("totalVenda", resumo.TotalVendasMovimentos);
                        relatorio.DefineParametro("trocaDevolucao", resumo.TrocaDevolucao);
                        // Builds the report caption: the cash name and movement number on the
                        // first line, then the opening time and, when known, the closing time.
                        // Example: for cash Loja 1 and movement 42, the first line reads "Caixa
                        // Diario Loja 1  Nº do Movimento 42".
                        string filtrosRelatorio = "Caixa Diario " + resumo.NomeCaixa + "  Nº do Movimento " +
                            resumo.NumeroMovimento + "\n";
                        filtrosRelatorio += "Aberto em " + resumo.DataHoraAbertura + "  ";
                        // DataHoraFechamento keeps its default value when ResumoCaixa found no
                        // closing user or time. Its text is compared with this literal so that the
                        // closing part is left out in that case.
                        if (resumo.DataHoraFechamento.ToString() != "01/01/0001 00:00:00")
                            filtrosRelatorio += "fechado em " + resumo.DataHoraFechamento;
                        relatorio.DefineParametro("filtroRelatorio", filtrosRelatorio);
                    };
                    // Raised on the UI thread, because the worker was created there. It opens the
                    // report viewer and then closes the wait window, which lets ShowDialog return.
                    backGround.RunWorkerCompleted += delegate (object o, RunWorkerCompletedEventArgs args)
                    {
                        // The viewer is built here, on the UI thread, from the report filled by
                        // DoWork.
                        new Titanium.Controles.Report(relatorio, true, false, "", false, "", (short)1);
                        janelaAvisoRelatorio.Close();
                    };
                    // Started before ShowDialog. Even a worker that finishes at once only posts
                    // RunWorkerCompleted to the dispatcher, which runs it inside the dialog's
                    // message loop, so Close runs after the window is shown.
                    backGround.RunWorkerAsync();
                    janelaAvisoRelatorio.ShowDialog();

                    #endregion
                }
                else
                {
                    #region ImprimeRelatorioBematech

                    // Refreshes the static summary used for the ticket amounts; the returned
                    // reference is the same object as resumoCartaoPrePago. An error here is shown
                    // by ResumoCaixa, rethrown, and then shown again by this method's catch block.
                    ResumoCartaoPrePago resumo = ResumoCaixa(controleCartaoPrePagoSelecionado);
                    // Port name taken from the access-point setting and converted with the same
                    // culture; the value REDE is handled separately below.
                    string porta = new Titanium.Utilitarios.ConversorPortaImpressora().Convert(
                        Login.PontoDeAcesso.port_impressora_ticket, null, null, culture).ToString();

                    // A model with no port cannot be opened, so the user is alerted and nothing
                    // prints.
                    if (String.IsNullOrEmpty(porta) && !String.IsNullOrEmpty(modeloImpressora))
                    {
                        MensagemAlerta.Exibe(
                            "Opa! Falta informar a PORTA da Impressora de Ticket deste Ponto de Acesso/Pdv.",
                            (CorFundo)CodigoCor.Alerta, 0);
                        return;
                    }
                    // Model setup runs only for brand-checked models on a port other than REDE. A
                    // model name that contains the brand text but matches none of the listed names
                    // leaves status at 0 and stops at the check below.
                    if (modeloImpressora.Contains("BEMATECH") && porta != "REDE")
                    {
                        // The 64-bit wrapper's native library is loaded before the first MP2064
                        // call.
                        if (Login.Versao64Bits) MP2064DllLoader.LoadDll();
                        // Each listed model passes its own configuration code to the driver; five
                        // of the names share the same code.
                        if (modeloImpressora == "MP 20 CI")
                            status = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                        else if (modeloImpressora == "MP 20 TH")
                            status = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                        else if (modeloImpressora == "MP 2000 CI")
                            status = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                        else if (modeloImpressora == "MP 2000 TH")
                            status = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                        else if (modeloImpressora == "BEMATECH MP-2100")
                            status = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                        else if (modeloImpressora == "BEMATECH MP-2500")
                            status = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(8) : MP2032.ConfiguraModeloImpressora(8);
                        else if (modeloImpressora == "MP 4000")
                            status = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(5) : MP2032.ConfiguraModeloImpressora(5);
                        else if (modeloImpressora == "BEMATECH MP-4200")
                            status = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(7) : MP2032.ConfiguraModeloImpressora(7);
                        // A return of 0 from the configuration call is treated as failure, and
                        // nothing prints.
                        if (status == 0)
                        {
                            MensagemAlerta.Exibe("Opa ! Conexão NÃO estabelecida com a impressora " + modeloImpressora + " na " + porta + ". Retorno:" + status,
                                (CorFundo)CodigoCor.Alerta, 0);
                            return;
                        }
                    }
                    // A network port ends the method here, and nothing further is printed on this
                    // path.
                    if (porta == "REDE")
                    {
                        return;
                    }
                    // Opens the port for brand-checked models. Any other non-empty model leaves
                    // status at 0, fails the next check and gets the alert, so only brand-checked
                    // models reach the printing code.
                    if (modeloImpressora.Contains("BEMATECH")) status = Login.Versao64Bits ? MP2064.IniciaPorta(porta) : MP2032.IniciaPorta(porta);
                    if (status < 1)
                    {
                        MensagemAlerta.Exibe("Opa ! Conexão NÃO estabelecida com a impressora " + modeloImpressora + " na porta " + porta + ". Retorno:" + status,
                            (CorFundo)CodigoCor.Alerta, 0);
                        return;
                    }
                    #endregion


                    // Path of the header image, read from the registered company's parameters and
                    // passed unchanged to the bitmap print call.
                    string EnderecoDaImagem =
                        GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.ImagemCabecalhoTicket);

                    #region Bematech

                    // 64-bit branch. The 32-bit branch below prints the same layout through
                    // MP2032, so any layout change must be made in both branches.
                    if (modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
                    {
                        // Order on the ticket: image, company header, title, movement data,
                        // entries, exits, final balance, sales by payment mode, footer, then the
                        // cut and the port close.
                        MP2064.ImprimeBmpEspecial(EnderecoDaImagem, -1, 100, 0);

                        ImprimeCabecalhoTicket(modeloImpressora);

                        MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                        MP2064.FormataTX("           ***RESUMO DE CAIXA DIÁRIO***  \n\n", 3, 0, 0, 0, 1);

                        // NumeroMovimento is right-aligned in 5 columns, so "42" becomes "   42";
                        // longer numbers are kept whole.
                        MP2064.FormataTX("Caixa Diário: " + Resumo.NomeCaixa + "  Nº do Movimento: " +
                                         Resumo.NumeroMovimento.PadLeft(5, ' ') + "\n", 1, 0, 0, 0, 0);
                        
                        MP2064.FormataTX("Abertura: " + Resumo.DataHoraAbertura.ToShortDateString() + " ás " +
                                         Resumo.DataHoraAbertura.ToLongTimeString() +
                                         " por " + Resumo.NomeUsuarioAbertura + "\n", 1, 0, 0, 0, 0);
                        // The constructor summary's closing user chooses the closing line: a null
                        // user prints Pendente, otherwise the date and time print with the
                        // closer's name.
                        if (Resumo.NomeUsuarioFechamento != null)
                        {
                            MP2064.FormataTX("Fechamento: " + Resumo.DataHoraFechamento.ToShortDateString() + " ás " +
                                             Resumo.DataHoraFechamento.ToLongTimeString() +
                                             " por " + Resumo.NomeUsuarioFechamento + "\n", 1, 0, 0, 0, 0);
                        }
                        else
                        {
                            MP2064.FormataTX("Fechamento: Pendente\n", 1, 0, 0, 0, 0);
                        }
                        MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                        // All amount lines share one layout: the label plus the padded " R$"
                        // always reach 35 columns, then the amount is right-aligned in 13, for 48
                        // columns in all. Example: "Saldo Inicial" has 13 characters, and " R$"
                        // padded to 22 brings the total to 35. Under en-US separators, 1234.5
                        // formats as 1,234.50 and is padded to 13. When changing a label, set its
                        // pad width to 35 minus the label length.
                        MP2064.FormataTX("Saldo Inicial" + " R$".PadLeft(22, ' ') +string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.SaldoInicial)
                                         .PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        MP2064.FormataTX("(+)Troco/Abertura de Caixa" + " R$".PadLeft(9, ' ') +string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.TrocoAberturaCaixa)
                                         .PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        MP2064.FormataTX("(+)Suprimentos de Caixa" + " R$".PadLeft(12, ' ') +string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.SuprimentosCaixa)
                                         .PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        MP2064.FormataTX("(+)Vendas em Dinheiro" + " R$".PadLeft(14, ' ') +string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.VendasDinheiro)
                                         .PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        MP2064.FormataTX("(+)Recebim. de Contas(dinheiro)" + " R$".PadLeft(4, ' ') +string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.RecebimContasDinheiro)
                                         .PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        // Transfers in print only when the constructor summary holds a positive
                        // value, but the printed amount comes from the static summary. PadLeft(1)
                        // leaves " R$" unchanged, because a width below the string's length does
                        // nothing, so this 32-character label still reaches 35 columns.
                        if (Resumo.EntradaTransFinanceiras > 0)
                            MP2064.FormataTX("(+)Entrada de Transf. Financeira" + " R$".PadLeft(1, ' ') +string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.EntradaTransFinanceiras)
                                             .PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        // The whole exits block, including the Total de Entradas subtotal and its
                        // rule, prints only when the constructor summary has exits above zero.
                        // With no exits, the entry lines go straight to the final balance.
                        if (Resumo.TotalSaidas > 0)
                        {
                            // Twenty dashes right-aligned in 64 columns, which means 44 spaces
                            // followed by the dashes.
                            MP2064.FormataTX("--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);
                            // Total labels are right-aligned with PadLeft(32). PadLeft(3) on " R$"
                            // changes nothing, so these lines also reach 35 columns before the
                            // amount.
                            MP2064.FormataTX("Total de Entradas".PadLeft(32, ' ') + " R$".PadLeft(3, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.TotalEntradas).PadLeft(13, ' ') + "\n\n", 3, 0, 0, 0, 1);

                            // Each exit line prints only when its value in the constructor summary
                            // is above zero. PagamentoContasProv never appears on the ticket,
                            // although the screen report receives it.
                            if (Resumo.PagamentoContasNP > 0)
                                MP2064.FormataTX("(-)Pagamento de Contas" + " R$".PadLeft(13, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.PagamentoContasNP).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                            if (Resumo.SangriasRemessas > 0)
                                MP2064.FormataTX("(-)Sangrias/Remessas" + " R$".PadLeft(15, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.SangriasRemessas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                            if (Resumo.SaidaTransFinanceiras > 0)
                                MP2064.FormataTX("(-)Saída p/ Transf. Financeiras" + " R$".PadLeft(4, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.SaidaTransFinanceiras).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                            MP2064.FormataTX("--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);
                            MP2064.FormataTX("Total de Saídas".PadLeft(32, ' ') + " R$".PadLeft(3, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.TotalSaidas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        }

                        MP2064.FormataTX("\n", 3, 0, 0, 0, 1);
                        // The final balance comes from CalculaSaldoFinal, which runs at the end of
                        // ResumoCaixa.
                        MP2064.FormataTX("= SALDO FINAL".PadLeft(32, ' ') + " R$".PadLeft(3, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.SaldoFinal).PadLeft(13, ' ') + "\n\n", 3, 0, 0, 0, 1);
                        MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        // PadLeft(41) gives this 34-character title 7 leading spaces.
                        MP2064.FormataTX("VENDAS POR MODALIDADE DE PAGAMENTO".PadLeft(41, ' ') + "\n\n", 2, 0, 0, 0, 1);
                        // Cash, debit and credit print every time, even at zero; the remaining
                        // modes below print only when positive. DINHEIRO is already net of change,
                        // because ResumoCaixa subtracts TotalTroco from it.
                        MP2064.FormataTX("DINHEIRO" + " R$".PadLeft(27, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.Dinheiro).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        MP2064.FormataTX("CARTÃO DE DÉBITO" + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.CartaoDebito).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        MP2064.FormataTX("CARTÃO DE CRÉDITO" + " R$".PadLeft(18, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.CartaoCredito).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        if (Resumo.ChequeVista > 0)
                            MP2064.FormataTX("CHEQUE A VISTA" + " R$".PadLeft(21, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.ChequeVista).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        if (Resumo.ChequePrazo > 0)
                            MP2064.FormataTX("CHEQUE A PRAZO" + " R$".PadLeft(21, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.ChequePrazo).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        if (Resumo.AprazoCredLoja > 0)
                            MP2064.FormataTX("A PRAZO/CRED.LOJA" + " R$".PadLeft(18, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.AprazoCredLoja).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        if (Resumo.ValeTroco > 0)
                            MP2064.FormataTX("VALE HAVER" + " R$".PadLeft(25, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.ValeTroco).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        if (Resumo.ValeAlimentacao > 0)
                            MP2064.FormataTX("VALE ALIMENTAÇÃO" + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.ValeAlimentacao).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        if (Resumo.ValePresente > 0)
                            MP2064.FormataTX("VALE PRESENTE" + " R$".PadLeft(22, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.ValePresente).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        if (Resumo.ValeCombustivel > 0)
                            MP2064.FormataTX("VALE COMBUSTÍVEL" + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.ValeCombustivel).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        MP2064.FormataTX("--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);
                        // The sales total comes from CalculaTotalVendasMovimentos in ResumoCaixa.
                        MP2064.FormataTX("TOTAL DAS VENDAS" + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.TotalVendasMovimentos).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        // Exchanges and returns come from payment mode 9 in ResumoCaixa and print
                        // outside the sales block, after its closing rule.
                        if (Resumo.TrocaDevolucao > 0)
                            MP2064.FormataTX("TROCA/DEVOLUÇÂO" + " R$".PadLeft(20, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.TrocaDevolucao).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        MP2064.FormataTX("\n----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        // The footer goes through the same wrapper that Login.Versao64Bits selects
                        // here.
                        ImprimeRodapeValrazo(modeloImpressora);

                        // The cut and the close come last; FechaPorta releases the port opened by
                        // IniciaPorta above.
                        MP2064.AcionaGuilhotina(0);

                        MP2064.FechaPorta();
                    }

                    else if (modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
                    {
                        // Same sequence as the 64-bit branch, but through the 32-bit wrapper, and
                        // no library load precedes it.
                        MP2032.ImprimeBmpEspecial(EnderecoDaImagem, -1, 100, 0);

                        ImprimeCabecalhoTicket(modeloImpressora);

                        MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                        MP2032.FormataTX("           ***RESUMO DE CAIXA DIÁRIO***  \n\n", 3, 0, 0, 0, 1);

                        MP2032.FormataTX("Caixa Diário: " + Resumo.NomeCaixa + "  Nº do Movimento: " +
                                         Resumo.NumeroMovimento.PadLeft(5, ' ') + "\n", 1, 0, 0, 0, 0);
                        
                        MP2032.FormataTX("Abertura: " + Resumo.DataHoraAbertura.ToShortDateString() + " ás " +
                                         Resumo.DataHoraAbertura.ToLongTimeString() +
                                         " por " + Resumo.NomeUsuarioAbertura + "\n", 1, 0, 0, 0, 0);
                        if (Resumo.NomeUsuarioFechamento != null)
                        {
                            MP2032.FormataTX("Fechamento: " + Resumo.DataHoraFechamento.ToShortDateString() + " ás " +
                                             Resumo.DataHoraFechamento.ToLongTimeString() +
                                             " por " + Resumo.NomeUsuarioFechamento + "\n", 1, 0, 0, 0, 0);
                        }
                        else
                        {
                            MP2032.FormataTX("Fechamento: Pendente\n", 1, 0, 0, 0, 0);
                        }
                        MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                        MP2032.FormataTX("Saldo Inicial" + " R$".PadLeft(22, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.SaldoInicial)
                                         .PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        MP2032.FormataTX("(+)Troco/Abertura de Caixa" + " R$".PadLeft(9, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.TrocoAberturaCaixa)
                                         .PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        MP2032.FormataTX("(+)Suprimentos de Caixa" + " R$".PadLeft(12, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.SuprimentosCaixa)
                                         .PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        MP2032.FormataTX("(+)Vendas em Dinheiro" + " R$".PadLeft(14, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.VendasDinheiro)
                                         .PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        MP2032.FormataTX("(+)Recebim. de Contas(dinheiro)" + " R$".PadLeft(4, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.RecebimContasDinheiro)
                                         .PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        if (Resumo.EntradaTransFinanceiras > 0)
                            MP2032.FormataTX("(+)Entrada de Transf. Financeira" + " R$".PadLeft(1, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.EntradaTransFinanceiras)
                                             .PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        // Same visibility rule as the 64-bit branch: with no exits above zero, the
                        // entries subtotal is hidden as well.
                        if (Resumo.TotalSaidas > 0)
                        {
                            MP2032.FormataTX("--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);
                            MP2032.FormataTX("Total de Entradas".PadLeft(32, ' ') + " R$".PadLeft(3, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.TotalEntradas).PadLeft(13, ' ') + "\n\n", 3, 0, 0, 0, 1);

                            if (Resumo.PagamentoContasNP > 0)
                                MP2032.FormataTX("(-)Pagamento de Contas" + " R$".PadLeft(13, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.PagamentoContasNP).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                            if (Resumo.SangriasRemessas > 0)
                                MP2032.FormataTX("(-)Sangrias/Remessas" + " R$".PadLeft(15, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.SangriasRemessas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                            if (Resumo.SaidaTransFinanceiras > 0)
                                MP2032.FormataTX("(-)Saída p/ Transf. Financeiras" + " R$".PadLeft(4, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.SaidaTransFinanceiras).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                            MP2032.FormataTX("--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);
                            MP2032.FormataTX("Total de Saídas".PadLeft(32, ' ') + " R$".PadLeft(3, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.TotalSaidas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        }

                        MP2032.FormataTX("\n", 3, 0, 0, 0, 1);

                        // The final balance and the totals that follow read the static summary
                        // just rebuilt by ResumoCaixa.
                        MP2032.FormataTX("= SALDO FINAL".PadLeft(32, ' ') + " R$".PadLeft(3, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.SaldoFinal).PadLeft(13, ' ') + "\n\n", 3, 0, 0, 0, 1);
                        MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        MP2032.FormataTX("VENDAS POR MODALIDADE DE PAGAMENTO".PadLeft(41, ' ') + "\n\n", 2, 0, 0, 0, 1);
                        MP2032.FormataTX("DINHEIRO" + " R$".PadLeft(27, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.Dinheiro).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        MP2032.FormataTX("CARTÃO DE DÉBITO" + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.CartaoDebito).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        MP2032.FormataTX("CARTÃO DE CRÉDITO" + " R$".PadLeft(18, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.CartaoCredito).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        if (Resumo.ChequeVista > 0)
                            MP2032.FormataTX("CHEQUE A VISTA" + " R$".PadLeft(21, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.ChequeVista).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        if (Resumo.ChequePrazo > 0)
                            MP2032.FormataTX("CHEQUE A PRAZO" + " R$".PadLeft(21, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.ChequePrazo).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        if (Resumo.AprazoCredLoja > 0)
                            MP2032.FormataTX("A PRAZO/CRED.LOJA" + " R$".PadLeft(18, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.AprazoCredLoja).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        if (Resumo.ValeTroco > 0)
                            MP2032.FormataTX("VALE HAVER" + " R$".PadLeft(25, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.ValeTroco).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        if (Resumo.ValeAlimentacao > 0)
                            MP2032.FormataTX("VALE ALIMENTAÇÃO" + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.ValeAlimentacao).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        if (Resumo.ValePresente > 0)
                            MP2032.FormataTX("VALE PRESENTE" + " R$".PadLeft(22, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.ValePresente).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        if (Resumo.ValeCombustivel > 0)
                            MP2032.FormataTX("VALE COMBUSTÍVEL" + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.ValeCombustivel).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        MP2032.FormataTX("--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);
                        MP2032.FormataTX("TOTAL DAS VENDAS" + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.TotalVendasMovimentos).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        if (Resumo.TrocaDevolucao > 0)
                            MP2032.FormataTX("TROCA/DEVOLUÇÂO" + " R$".PadLeft(20, ' ') + string.Format("{0:###,###,##0.00}", resumoCartaoPrePago.TrocaDevolucao).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                        MP2032.FormataTX("\n----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        // The footer is printed before the cut so that it ends up on this ticket.
                        ImprimeRodapeValrazo(modeloImpressora);

                        MP2032.AcionaGuilhotina(0);

                        MP2032.FechaPorta();
                    }

                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors from the access-point read, the printer setup, ResumoCaixa's rethrow or
                // the printing itself end here and are shown to the user; the caller receives
                // nothing.
                ExcecaoValrazo.mostrarMensagem(null, null, ex);
            }
        }

        /// <summary>
        /// Método para impressão do cabeçalho no ticket independente da ECF.
        /// </summary>
        public void ImprimeCabecalhoTicket(string modeloImpressora)
        {
            // Three character codes are joined into one raw command string and sent before the
            // header text; the driver receives them unchanged.
            int c1 = 27;
            int c2 = 51;
            int c3 = 18;

            char Caractere1 = Convert.ToChar(c1);
            char Caractere2 = Convert.ToChar(c2);
            char Caractere3 = Convert.ToChar(c3);

            string strCaractere = Caractere1.ToString() + Caractere2.ToString() + Caractere3.ToString();
            // Company data comes from Login.EmpresaRegistrada. The city line reads its
            // municipality navigation directly, so that navigation must be present.
            sistema_empresa dadosEmpresa = Login.EmpresaRegistrada;
            string cabecalho = dadosEmpresa.ende_logradouro;
            // Address assembly. Example: street Rua X, number 10, district Centro, city Natal,
            // state RN and CEP 12345678 give "Rua X, 10, Centro", then a line break, then
            // "NATAL/RN - CEP 12.345-678". With an empty district, the city follows on the same
            // line after " - ".
            cabecalho += dadosEmpresa.ende_numero != "" ? ", " + dadosEmpresa.ende_numero : "";
            cabecalho += dadosEmpresa.ende_bairro != "" ? ", " + dadosEmpresa.ende_bairro + "\n" : " - ";
            cabecalho += dadosEmpresa.sistema_municipio.nome_municipio.ToUpper() + "/" +
                        dadosEmpresa.sistema_municipio.esta_municipio;
            // The CEP is split into 2, 3 and 3 characters, so a non-blank CEP needs at least 8
            // characters or Substring throws.
            cabecalho += !string.IsNullOrWhiteSpace(dadosEmpresa.ende_cep)
                ? " - CEP " + dadosEmpresa.ende_cep.Substring(0, 2) + "." + dadosEmpresa.ende_cep.Substring(2, 3) + "-" +
                dadosEmpresa.ende_cep.Substring(5, 3)
                : "";

            #region Bematech

            // Sends the raw command first, then the trade name with the primary phone, then the
            // address. Models that are not brand-checked get no output from this method.
            if (modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
            {
                MP2064.ComandoTX(strCaractere, strCaractere.Length);
                MP2064.FormataTX(dadosEmpresa.nome_fantasia + " - Telefone: " + dadosEmpresa.fone_primario + "\n", 1, 0, 0, 0, 0);
                MP2064.FormataTX(cabecalho + "\n", 1, 0, 0, 0, 0);
            }

            else if (modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
            {
                MP2032.ComandoTX(strCaractere, strCaractere.Length);
                MP2032.FormataTX(dadosEmpresa.nome_fantasia + " - Telefone: " + dadosEmpresa.fone_primario + "\n", 1, 0, 0, 0, 0);
                MP2032.FormataTX(cabecalho + "\n", 1, 0, 0, 0, 0);
            }

            #endregion
        }

        public static void ImprimeRodapeValrazo(string modeloImpressora)
        {
            // Full footer form first; the length of Login.NomeSistema decides whether it fits
            // within 65 columns.
            string textoRodape = Login.NomeSistema + " Titanium   -  (00)0000-0000   - www.fornecedor.example";
            // Switches to a shorter form when the full one exceeds 65 characters, or when the
            // model name contains the other brand text checked here.
            if (textoRodape.Length > 65 || modeloImpressora.Contains("SWEDA")) textoRodape = Login.NomeSistema + " Titanium (00)0000-0000 www.fornecedor.example";
            // The last fallback keeps only the system name and the site, and it is used whatever
            // its length.
            if (textoRodape.Length > 65) textoRodape = Login.NomeSistema + " Titanium  www.fornecedor.example";
            // Centering: for a 41-character text, (65 - 41) / 2 is integer division and gives 12,
            // so PadLeft adds 12 spaces. For an odd gap such as 25, the division already yields 12
            // before Math.Round runs.
            int colIncial = (int)Math.Round((double)((65 - textoRodape.Length) / 2), 0);
            textoRodape = textoRodape.PadLeft(colIncial + textoRodape.Length, ' ');
            // Only brand-checked models print; for any other model the footer text is built and
            // then dropped.
            if (modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
                MP2064.FormataTX(textoRodape + "\n\n", 1, 0, 0, 0, 0);
            else if (modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
                MP2032.FormataTX(textoRodape + "\n\n", 1, 0, 0, 0, 0);
          
        }

        /// <summary>
        /// Builds the summary for one cash-control code, stores it in the static property and
        /// returns it. All database reads, including the navigation properties, happen while the
        /// context in this using block is still open.
        /// </summary>
        public static ResumoCartaoPrePago ResumoCaixa(int codigoControleSelecionado)
        {
            using (CashEntidades contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                try
                {
                    // All cash movements of the control. They are used both to reach the control
                    // row and for the movement-type sums below.
                    List<cash_caixa_diario> movimentosCaixa = contexto.cash_caixa_diario.Where(p => p.codi_caixa_diario_controle == codigoControleSelecionado).AsNoTracking().ToList();
                    // First() throws when the control code has no cash movements; the catch below
                    // reports the error and rethrows it to the caller.
                    cash_caixa_diario_controle controleDiario = movimentosCaixa.First().cash_caixa_diario_controle;

                    // Only sales with situation F for this control are counted.
                    var listaVendas = contexto.ralritor_venda.Where(p => p.codi_caixa_diario_controle == codigoControleSelecionado
                              && p.situ_venda == "F").AsNoTracking().ToList();
                    // A new object on every call; the previous shared summary is replaced, so
                    // other readers of the property see this one.
                    resumoCartaoPrePago = new ResumoCartaoPrePago();

                    // Dados de Controle das vendas
                    var caixaComErro = movimentosCaixa.First().cash_caixa_diario_controle.cash_banco_caixa;
                    // The cash account's code and name are reached through the first movement's
                    // control.
                    resumoCartaoPrePago.CodiCaixa = caixaComErro.codi_banco_caixa.ToString();
                    resumoCartaoPrePago.NomeCaixa = caixaComErro.nome_banco_caixa;
                    resumoCartaoPrePago.NumeroMovimento = codigoControleSelecionado.ToString();
                    resumoCartaoPrePago.NomeUsuarioAbertura = controleDiario.usua_abertura;
                    // The opening time is required: a null value makes .Value throw, and the error
                    // goes to the catch block.
                    resumoCartaoPrePago.DataHoraAbertura = controleDiario.data_hora_abertura.Value;
                    // Closing data is copied only when both the user and the time exist. Otherwise
                    // NomeUsuarioFechamento stays null and DataHoraFechamento keeps its default,
                    // which both output paths read as no closing.
                    if (controleDiario.usua_fechamento != null)
                    {
                        if (controleDiario.data_hora_fechamento != null)
                        {
                            resumoCartaoPrePago.NomeUsuarioFechamento = controleDiario.usua_fechamento;
                            resumoCartaoPrePago.DataHoraFechamento = controleDiario.data_hora_fechamento.Value;
                        }
                    }

                    // Soma por modalidade(Multiplas formas de pagamento)
                    foreach (var ralritorVenda in listaVendas)
                    {
                        // define as 2 variáveis abaixo para poder pegar o troco de cada uma
                        decimal? valorLiquidoDaVenda = ralritorVenda.valo_liquido;
                        // The change for a sale is the amount received beyond its net value.
                        // Example: a net value of 90 paid with two parcels of 50 gives 100
                        // received, so 10 is added to TotalTroco. A sale paid exactly or underpaid
                        // adds 0, and so does a sale with a null net value. Sum skips null parcel
                        // values.
                        decimal? TotalRecebido = ralritorVenda.ralritor_venda_parcela.Sum(p => p.valo_parcela);
                        resumoCartaoPrePago.TotalTroco += TotalRecebido > valorLiquidoDaVenda ? Convert.ToDecimal(TotalRecebido - valorLiquidoDaVenda) : 0;
                        foreach (var ralritorVendaParcela in ralritorVenda.ralritor_venda_parcela)
                        {
                            // Each parcel adds to the field of its payment mode, with null values
                            // counted as 0. Codes outside 1 to 11 fall to default and appear in no
                            // total.
                            switch (ralritorVendaParcela.nume_modalidade)
                            {
                                case 1:
                                    resumoCartaoPrePago.Dinheiro += ralritorVendaParcela.valo_parcela ?? 0;
                                    break;
                                case 2:
                                    resumoCartaoPrePago.CartaoDebito += ralritorVendaParcela.valo_parcela ?? 0;
                                    break;
                                case 3:
                                    resumoCartaoPrePago.CartaoCredito += ralritorVendaParcela.valo_parcela ?? 0;
                                    break;
                                case 4:
                                    resumoCartaoPrePago.ChequeVista += ralritorVendaParcela.valo_parcela ?? 0;
                                    break;
                                case 5:
                                    resumoCartaoPrePago.ChequePrazo += ralritorVendaParcela.valo_parcela ?? 0;
                                    break;
                                case 6:
                                    resumoCartaoPrePago.AprazoCredLoja += ralritorVendaParcela.valo_parcela ?? 0;
                                    break;
                                case 7:
                                    resumoCartaoPrePago.ValeTroco += ralritorVendaParcela.valo_parcela ?? 0;
                                    break;
                                case 8:
                                    resumoCartaoPrePago.ValeAlimentacao += ralritorVendaParcela.valo_parcela ?? 0;
                                    break;
                                case 9:
                                    // Mode 9 feeds TrocaDevolucao, which prints apart from the
                                    // sales-by-mode list.
                                    resumoCartaoPrePago.TrocaDevolucao += ralritorVendaParcela.valo_parcela ?? 0;
                                    break;
                                case 10:
                                    resumoCartaoPrePago.ValePresente += ralritorVendaParcela.valo_parcela ?? 0;
                                    break;
                                case 11:
                                    resumoCartaoPrePago.ValeCombustivel += ralritorVendaParcela.valo_parcela ?? 0;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    // The opening balance comes from the control row, or 0 when it is null.
                    resumoCartaoPrePago.SaldoInicial = movimentosCaixa.First().cash_caixa_diario_controle.saldo_inicial ?? 0;
                    // Movement sums are split by direction (C or D) and by origin type. LINQ's
                    // nullable Sum skips nulls and returns 0 when nothing matches, so .Value does
                    // not throw here.
                    resumoCartaoPrePago.TrocoAberturaCaixa = movimentosCaixa.Where(p => p.tipo_movimento == "C" && p.tipo_origem_movimento == (short)TipoLancamentoCaixa.TrocoAberturaDeCaixa).Sum(p => p.valo_movimento).Value;
                    resumoCartaoPrePago.SuprimentosCaixa = movimentosCaixa.Where(p => p.tipo_movimento == "C" && p.tipo_origem_movimento == (short)TipoLancamentoCaixa.SuprimentoDeCaixa).Sum(p => p.valo_movimento).Value;
                    // Two origin types are merged into one cash-receipt figure.
                    resumoCartaoPrePago.RecebimContasDinheiro = movimentosCaixa.Where(p => p.tipo_movimento == "C" &&
                               (p.tipo_origem_movimento == (short)TipoLancamentoCaixa.RecebimContasPagarDinheiroCheque
                               || p.tipo_origem_movimento == (short)TipoLancamentoCaixa.RecebimContasReceberBancoCaixa)).Sum(p => p.valo_movimento).Value;
                    resumoCartaoPrePago.SangriasRemessas = movimentosCaixa.Where(p => p.tipo_movimento == "D" && p.tipo_origem_movimento == (short)TipoLancamentoCaixa.SangriaDeCaixa).Sum(p => p.valo_movimento).Value;
                    resumoCartaoPrePago.PagamentoContasNP = movimentosCaixa.Where(p => p.tipo_movimento == "D" && p.tipo_origem_movimento == (short)TipoLancamentoCaixa.PagamentoContasPagarDinheiroCheque).Sum(p => p.valo_movimento).Value;
                    // Provisioning by lot transfer for payables and for receivables is summed
                    // together; only the screen report shows this figure.
                    resumoCartaoPrePago.PagamentoContasProv = movimentosCaixa.Where(p => p.tipo_movimento == "D" &&
                                       (p.tipo_origem_movimento == (short)TipoLancamentoCaixa.LancamentoProvisionamentoContasPagarPorTraspasseDeLote
                                       || p.tipo_origem_movimento == (short)TipoLancamentoCaixa.LancamentoProvisionamentoContasReceberPorTraspasseDeLote)).Sum(p => p.valo_movimento).Value;
                    // Change is deducted from cash only after every sale is summed, whatever mode
                    // the overpayment came in. Example: 500 received in mode 1 with 30 of change
                    // gives Dinheiro 470, which is then copied to VendasDinheiro.
                    resumoCartaoPrePago.Dinheiro -= resumoCartaoPrePago.TotalTroco;
                    resumoCartaoPrePago.VendasDinheiro = resumoCartaoPrePago.Dinheiro;
                    // The totals run after every field is set, in this order: entries, exits,
                    // final balance, sales total. Any of them that reads Dinheiro sees the value
                    // net of change.
                    resumoCartaoPrePago.CalculaTotaEntradas();
                    resumoCartaoPrePago.CalculaTotalSaidas();
                    resumoCartaoPrePago.CalculaSaldoFinal();
                    resumoCartaoPrePago.CalculaTotalVendasMovimentos();
                }
                catch (Exception ex)
                {
                    // Shows the error, passing the extra false argument, then rethrows it. The
                    // rethrown error reaches ImprimeResumo's catch block or the background
                    // worker's error slot.
                    ExcecaoValrazo.mostrarMensagem(null, null, ex, false);
                    throw;
                }

                // Returns the static field, not a local. It is reached only when the summary was
                // built without an error.
                return resumoCartaoPrePago;
            }
        }
    }
}
