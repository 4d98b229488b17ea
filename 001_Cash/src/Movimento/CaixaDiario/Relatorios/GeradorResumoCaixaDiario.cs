/*
 * Prints a daily cash summary, choosing the output from the name
 * GerenciadorImpressoras.AcionaImpressora returns for "CaixaDiario". An empty name or "INSTALADA
 * NO WINDOWS" fills a Crystal report: a BackgroundWorker loads the summary, and its completion
 * handler sets the report's tables and parameters. Any other name is checked against the access
 * point's port and, for some families, the Windows printer list. The summary then loads on the
 * calling thread and is written as raw 50-column text, or through MP2064 or MP2032 calls chosen by
 * Login.Versao64Bits. Both paths store the summary in the static resumoCaixaDiario property before
 * reading it. Because that property is static, every instance shares it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Titanium;
using Titanium.Utilitarios;

namespace Cash.Movimento.CaixaDiario.Relatorios
{
    public partial class GeradorResumoCaixaDiario
    {
        private com.epson.pos.driver.StatusAPI EpsonStatusApi;

        /// <summary>
        /// Caixa Diario Resumo (80mm)
        /// </summary>
        public static ResumoCaixaDiario resumoCaixaDiario { get; set; }

        /// <summary>
        /// Prints the daily cash summary (80mm) on the thermal printer or as a Crystal report.
        /// </summary>
        /// <param name="caixaDiarioControleSelecionado">Selected cash controller code</param>
        public void ImprimeResumo(int caixaDiarioControleSelecionado)
        {
            // Thermal printers
            string thermalPrinter = Titanium.Utilitarios.GerenciadorImpressoras.AcionaImpressora("CaixaDiario");

            // An empty name or the literal "INSTALADA NO WINDOWS" selects the Crystal report.
            // Every other value falls to the else branch, where the output path is picked by
            // substring matches on the same name. A null name also fails both comparisons, and the
            // first Contains call in the else branch then throws NullReferenceException.
            if (thermalPrinter == "" || thermalPrinter == "INSTALADA NO WINDOWS")
            {
                // report printed through Windows
                Titanium.Controles.MensagemStatus.ExibeStatus("Processando o Relatório... Aguarde.", Titanium.Controles.CorFundo.Inform);

                // The report object is created on the calling thread before the worker starts, so
                // the completion handler below captures and fills this same instance. Its
                // constructor receives the title "Resumo de Caixa", an empty second argument, a
                // new CaixaDiarioResumo80mm report class and false.
                Titanium.Controles.RelatorioBase relatorio = new Titanium.Controles.RelatorioBase(
                    "Resumo de Caixa", "", new CaixaDiarioResumo80mm(), false);
                // Set before the worker starts and set again inside the completion handler, in
                // both cases ahead of the SetDataSource calls that hand the report two in-memory
                // lists.
                relatorio.FonteDeDadosLocal = true;

                // The summary is loaded on a worker thread so the status message stays visible
                // while it loads. The report is built in RunWorkerCompleted, which runs after
                // DoWork has finished and, unless it failed, set resumoCaixaDiario.
                BackgroundWorker windowsWorker = new BackgroundWorker();
                // DoWork runs on a thread-pool thread, so this lambda only loads and stores the
                // summary. Every report and message-control call is left to the completion
                // handler.
                windowsWorker.DoWork += (sender, args) =>
                {
                    // ResumoCaixa receives the selected controller code, null and two
                    // DateTime.MinValue values; the thermal path below makes the identical call.
                    // If it throws, BackgroundWorker catches the exception and hands it over as
                    // args.Error instead of letting it reach the caller of ImprimeResumo. The
                    // static property then keeps whatever value it held before.
                    resumoCaixaDiario = ResumoCaixa(
                        caixaDiarioControleSelecionado, null, DateTime.MinValue, DateTime.MinValue);
                };
                // BackgroundWorker raises RunWorkerCompleted through the synchronization context
                // captured by RunWorkerAsync. When ImprimeResumo is called from a Windows Forms UI
                // thread, the report and message controls below are therefore used on that thread.
                windowsWorker.RunWorkerCompleted += (sender, args) =>
                {
                    // A failed load clears the processing status and shows the exception's message
                    // in an alert. It then returns before any field of resumoCaixaDiario is read,
                    // so a summary left over from an earlier call, or a null one, never reaches
                    // the report.
                    if (args.Error != null)
                    {
                        Titanium.Controles.MensagemStatus.LimpaMensagemStatus();
                        Titanium.Controles.MensagemAlerta.Exibe(
                            "Opa! Não foi possível carregar o Resumo de Caixa: " + args.Error.Message,
                            Titanium.Controles.CorFundo.Informacao, 0);
                        return;
                    }

                    relatorio.FonteDeDadosLocal = true;

                    // Tables[0] takes an enumerable source, so the single summary is wrapped in a
                    // one-element list. The header table therefore receives exactly one row.
                    List<ResumoCaixaDiario> listaResumo = new List<ResumoCaixaDiario>();
                    listaResumo.Add(resumoCaixaDiario);

                    // With no sold items the details table would be empty, so one placeholder item
                    // is added with quantity zero and the summary's NumeroMovimento, giving
                    // Tables[1] at least one row. The item goes into the summary's own
                    // TicketVendaItemLista, so it remains in resumoCaixaDiario after the report is
                    // built.
                    if (listaResumo[0].TicketVendaItemLista.Count == 0)
                        listaResumo[0].TicketVendaItemLista.Add(new TicketVendaItem
                        {
                            NomeProduto = "OBRIGATÓRIO PARA A SEÇÃO DETALHES",
                            QuantidadeItemVendido = 0m,
                            NumeroMovimento = listaResumo[0].NumeroMovimento
                        });

                    // Table indexes follow the report's design. Index 0 gets the one-row summary
                    // list, and index 1 gets the item list, which after the step above holds one
                    // or more rows.
                    relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(listaResumo);
                    relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(listaResumo[0].TicketVendaItemLista);

                    // Builds the text for the "filtroRelatorio" parameter. For NomeCaixa "CAIXA 1"
                    // and NumeroMovimento "12" it starts as "Caixa Diario CAIXA 1  Nº 12", with
                    // two spaces before Nº. The steps below append the single-day date and the
                    // opening and closing times.
                    string filtro = "Caixa Diario " + resumoCaixaDiario.NomeCaixa + "  Nº " + resumoCaixaDiario.NumeroMovimento;

                    // The movement date is added only when the company parameter
                    // E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN is exactly "S"; any other value,
                    // including lower-case "s", leaves it out.
                    if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(
                            Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN) == "S")
                    {
                        // An unset date is recognised by its text. That text matches
                        // DateTime.MinValue only where the current culture prints it as
                        // "01/01/0001 00:00:00", day first with 24-hour time, and in that case "
                        // de ?" is appended in place of a date.
                        if (resumoCaixaDiario.DataMovimentoCaixaUnico.ToString() == "01/01/0001 00:00:00")
                            filtro += " de ?";
                        else
                            filtro += " de " + resumoCaixaDiario.DataMovimentoCaixaUnico.ToShortDateString();
                    }

                    // Separates the number and date part from the opening and closing part.
                    // Without a single-day date, the example above continues as "Caixa Diario
                    // CAIXA 1  Nº 12  -   " before the opening text.
                    filtro += "  -   ";

                    // An unset opening time appends "Abertura PENDENTE ". Otherwise
                    // DataHoraAbertura is concatenated in its default culture format, date and
                    // time, followed by two spaces that separate it from any closing text.
                    if (resumoCaixaDiario.DataHoraAbertura.ToString() == "01/01/0001 00:00:00")
                        filtro += "Abertura PENDENTE ";
                    else
                        filtro += "Aberto em " + resumoCaixaDiario.DataHoraAbertura + "  ";

                    // The closing time is appended only when it is set, and an open movement ends
                    // the text after the opening part with no pending note. Here closing is judged
                    // by the date, while both ticket paths judge it by NomeUsuarioFechamento.
                    if (resumoCaixaDiario.DataHoraFechamento.ToString() != "01/01/0001 00:00:00")
                        filtro += "Fechado em " + resumoCaixaDiario.DataHoraFechamento;

                    // Each name must match a parameter field defined in CaixaDiarioResumo80mm. The
                    // values go in as the summary's raw property values, with no "###,###,##0.00"
                    // formatting as the ticket paths apply.
                    relatorio.DefineParametro("filtroRelatorio", filtro);
                    // SaldoInicial is passed even when MovimentoAnteriorAberto is true, and the
                    // flag travels as its own parameter on the next line. The ticket paths instead
                    // print a notice in place of the balance when the flag is set.
                    relatorio.DefineParametro("saldoInicial", resumoCaixaDiario.SaldoInicial);
                    relatorio.DefineParametro("movimentoAnteriorAberto", resumoCaixaDiario.MovimentoAnteriorAberto);
                    // "valorVendaDinheiro" takes VendasDinheiro, the cash-sales inflow.
                    // "dinheiro", further down, takes VendaDinheiro for the sales-by-payment
                    // section. These are two separate properties.
                    relatorio.DefineParametro("valorVendaDinheiro", resumoCaixaDiario.VendasDinheiro);
                    relatorio.DefineParametro("valorSuprimentoCaixa", resumoCaixaDiario.SuprimentosCaixa);
                    relatorio.DefineParametro("valorOutrasEntradasManual", resumoCaixaDiario.OutrasEntradasManual);
                    relatorio.DefineParametro("valorTrocoAbertura", resumoCaixaDiario.TrocoAberturaCaixa);
                    relatorio.DefineParametro("valorRecebimDiferencaTroca", resumoCaixaDiario.RecebimDiferencaTroca);
                    relatorio.DefineParametro("valorEntradaTransFin", resumoCaixaDiario.EntradaTransFinanceiras);
                    relatorio.DefineParametro("valorEntradaCreditoCliente", resumoCaixaDiario.EntradaCreditoCliente);
                    relatorio.DefineParametro("valorEstornoSaida", resumoCaixaDiario.EstornoSaidas);
                    // Totals are passed exactly as the summary holds them; nothing here adds up
                    // the individual inflow or outflow parameters, so the report shows whatever
                    // TotalEntradas, TotalSaidas and SaldoFinal contain.
                    relatorio.DefineParametro("valorTotalEntrada", resumoCaixaDiario.TotalEntradas);
                    relatorio.DefineParametro("valorSangriaRemessa", resumoCaixaDiario.SangriasRemessas);
                    relatorio.DefineParametro("valorPagtoContaNP", resumoCaixaDiario.PagamentoContasNP);
                    relatorio.DefineParametro("valorPagtoContaProv", resumoCaixaDiario.PagamentoContasProv);
                    relatorio.DefineParametro("valorPagtoDiferencaTroca", resumoCaixaDiario.PagamentoDiferencaTroca);
                    relatorio.DefineParametro("valorSaidaTransFin", resumoCaixaDiario.SaidaTransFinanceiras);
                    relatorio.DefineParametro("valorEstornoEntrada", resumoCaixaDiario.EstornoEntradas);
                    relatorio.DefineParametro("valorTotalSaida", resumoCaixaDiario.TotalSaidas);
                    relatorio.DefineParametro("saldoFinal", resumoCaixaDiario.SaldoFinal);
                    // The sales-by-payment parameters start here. Compared with the tickets, no
                    // PIX, bank credit, cheque or voucher amounts are passed to the report.
                    relatorio.DefineParametro("dinheiro", resumoCaixaDiario.VendaDinheiro);
                    relatorio.DefineParametro("cartaoDebitoMaq", resumoCaixaDiario.VendaCartaoDebitoMaq);
                    relatorio.DefineParametro("cartaoDebitoTef", resumoCaixaDiario.VendaCartaoDebitoTef);
                    relatorio.DefineParametro("cartaoCreditoMaq", resumoCaixaDiario.VendaCartaoCreditoMaq);
                    relatorio.DefineParametro("cartaoCreditoTef", resumoCaixaDiario.VendaCartaoCreditoTef);
                    relatorio.DefineParametro("AprazoCredLoja", resumoCaixaDiario.VendaAprazoCredLoja);
                    relatorio.DefineParametro("totalVenda", resumoCaixaDiario.TotalVendas);
                    relatorio.DefineParametro("trocaDevolucao", resumoCaixaDiario.VendaTrocaDevolucao);
                    relatorio.DefineParametro("creditoCliente", resumoCaixaDiario.VendaCreditoCliente);
                    // Passes false for the sold-items switch, while Tables[1] still receives its
                    // item rows above.
                    relatorio.DefineParametro("imprimeItensVendidos", false);

                    // The Report object is constructed and not stored. Whatever display it
                    // performs is started by its constructor, using the configured relatorio and
                    // the listed arguments.
                    new Titanium.Controles.Report(relatorio, true, false, "", false, "", 1);
                    // The status message shown at the start is cleared here after the Report
                    // constructor returns, or on the error path above. An exception from the
                    // constructor leaves it visible.
                    Titanium.Controles.MensagemStatus.LimpaMensagemStatus();
                };

                // RunWorkerAsync returns at once, so ImprimeResumo ends before the summary is
                // loaded. A caller cannot expect resumoCaixaDiario to hold the new summary when
                // this method returns on the report path.
                windowsWorker.RunWorkerAsync();
            }
            else
            {
                // Stays empty unless the name belongs to one of the three families tested below.
                // An empty value never equals "REDE", so for the other names the installed-printer
                // check further down depends only on the "EPSON TM" test.
                string converted = "";

                // Families are detected by case-sensitive substring, so for example a lower-case
                // "epson tm" name matches none of them and skips the port check.
                if (thermalPrinter.Contains("EPSON TM") || thermalPrinter.Contains("BEMATECH") || thermalPrinter.Contains("SWEDA"))
                {
                    // The access point's configured port goes through
                    // ConversorPortaImpressora.Convert, with null for its other three arguments,
                    // and the result is turned into a string. A "REDE" result later triggers the
                    // installed-printer check.
                    converted = new Titanium.Utilitarios.ConversorPortaImpressora().Convert(
                        Titanium.Login.PontoDeAcesso.port_impressora_caixa_diario, null, null, null).ToString();

                    // For these three families a missing port stops the print with an alert,
                    // before any summary is loaded or any printer is contacted.
                    if (string.IsNullOrEmpty(converted) && !string.IsNullOrEmpty(thermalPrinter))
                    {
                        Titanium.Controles.MensagemAlerta.Exibe(
                            "Opa! Falta informar a PORTA da Impressora de Caixa deste Ponto de Acesso/Pdv.",
                            Titanium.Controles.CorFundo.Informacao, 0);
                        return;
                    }
                }

                // printerName starts as the configured name and is replaced by the full Windows
                // printer name when the loop below finds one. The not-installed alert shows this
                // value.
                string printerName = thermalPrinter;

                // "EPSON TM" printers and any printer whose port converts to "REDE" must appear
                // among the Windows printers. Other Bematech and Sweda setups skip this check.
                if (thermalPrinter.Contains("EPSON TM") || converted == "REDE")
                {
                    bool productedOk = false;

                    // Each installed name is upper-cased and tested for containing the upper-cased
                    // printerName, so case is ignored. Because a match replaces printerName, later
                    // entries are compared against that full name. For example, with "EPSON TM"
                    // configured and "EPSON TM-T20" then "EPSON TM-T88" installed, the first match
                    // sets printerName to "EPSON TM-T20", the second entry does not contain it,
                    // and the name stays at the first.
                    foreach (string each in PrinterSettings.InstalledPrinters)
                    {
                        if (each.ToUpper().Contains(printerName.ToUpper()))
                        {
                            productedOk = true;
                            printerName = each;
                        }
                    }

                    // No match ends the print with an alert naming the printer; the summary is not
                    // loaded in that case.
                    if (!productedOk)
                    {
                        Titanium.Controles.MensagemAlerta.Exibe(
                            "Opa ! A Impressora " + printerName + " não está instalada NESSE PONTO DE ACESSO",
                            Titanium.Controles.CorFundo.Informacao, 0);
                        return;
                    }
                }

                // Unlike the report path, the summary loads synchronously on the calling thread,
                // and only after every printer check has passed. An exception from ResumoCaixa
                // propagates to the caller, and nothing is printed.
                resumoCaixaDiario = ResumoCaixa(
                    caixaDiarioControleSelecionado, null, DateTime.MinValue, DateTime.MinValue);

                // The logo parameter is read for every thermal name, but only the Bematech
                // ImprimeBmpEspecial calls below use it.
                string logoValrazo = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(
                    Titanium.Login.EmpresaRegistrada,
                    Titanium.Parametros.E_LOGOTIPO_IMPRESSORA_TERMICA); // logo for thermal printer

                // PadLeft(5, ' ') right-aligns the movement number in five characters, so "12"
                // becomes "   12". A number of five or more characters is left unchanged, because
                // PadLeft never truncates.
                string filtroRelatorio = "Caixa Diário: " + resumoCaixaDiario.NomeCaixa + "  Nº do Movimento: " +
                                          resumoCaixaDiario.NumeroMovimento.PadLeft(5, ' ');

                // On the tickets the single-day date is appended whenever the parameter is "S",
                // with no check for an unset value. DataMovimentoCaixaUnico is printed through
                // ToShortDateString whatever it holds.
                if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(
                        Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN) == "S")
                    filtroRelatorio += " de " + resumoCaixaDiario.DataMovimentoCaixaUnico.ToShortDateString();

                // Assigned and used only inside the "SOMENTE TEXTO" block.
                string connectionString;

                // A name containing "SOMENTE TEXTO" gets a plain text ticket. The Bematech tests
                // below are separate if statements, so a name containing both "SOMENTE TEXTO" and
                // "BEMATECH" produces both outputs.
                if (thermalPrinter.Contains("SOMENTE TEXTO"))
                {
                    // The Windows printer that receives the raw text comes from
                    // NomeImpressoraTextoInstalada, not from thermalPrinter. An empty result ends
                    // the method without an alert.
                    connectionString = Titanium.Utilitarios.GerenciadorImpressoras.NomeImpressoraTextoInstalada();

                    if (string.IsNullOrEmpty(connectionString))
                        return;

                    // The whole ticket is assembled in memory and sent in one call at the end. An
                    // exception while building it, such as from the CEP substrings, means nothing
                    // reaches the printer.
                    StringBuilder messageBuild = new StringBuilder();

                    // The ruler lines are 50 characters wide. Data rows below are built to 48
                    // characters, with the " R$" sign ending at column 35 and the amount filling
                    // the next 13 columns.
                    messageBuild.Append("==================================================\n");
                    // Company trade name without accents, then the phone formatted by
                    // FormataTelefone. This header line is not truncated, unlike the address, city
                    // and issue lines.
                    messageBuild.Append(Titanium.Utilitarios.TrataString.RemoveAcentos(
                        Titanium.Login.EmpresaRegistrada.nome_fantasia, null)
                                        + "  -  Fone:"
                                        + Titanium.Utilitarios.TrataString.FormataTelefone(
                                            Titanium.Login.EmpresaRegistrada.fone_primario)
                                        + "\n");

                    // Number and district are appended only when they are not empty strings.
                    // Logradouro "RUA A", numero "10" and bairro "CENTRO" give "RUA A, 10 -
                    // CENTRO", while an empty numero gives "RUA A - CENTRO".
                    string enderecoCompleto = Titanium.Utilitarios.TrataString.RemoveAcentos(
                                                    Titanium.Login.EmpresaRegistrada.ende_logradouro, null)
                                                + (Titanium.Login.EmpresaRegistrada.ende_numero != ""
                                                ? ", " + Titanium.Utilitarios.TrataString.RemoveAcentos(
                                                        Titanium.Login.EmpresaRegistrada.ende_numero, null)
                                                : "")
                                                + (Titanium.Login.EmpresaRegistrada.ende_bairro != ""
                                                ? " - " + Titanium.Utilitarios.TrataString.RemoveAcentos(
                                                        Titanium.Login.EmpresaRegistrada.ende_bairro, null)
                                                : "");

                    // Trunca limits the joined address to the 50-column width. RemoveAcentos runs
                    // once more on the already joined text.
                    messageBuild.Append(Titanium.Utilitarios.TrataString.Trunca(
                        Titanium.Utilitarios.TrataString.RemoveAcentos(enderecoCompleto, null), 50) + "\n");

                    // City name in upper case, then "/" and the state field of the same
                    // municipality record.
                    string statusEnd = Titanium.Login.EmpresaRegistrada.sistema_municipio.nome_municipio.ToUpper()
                                     + "/"
                                     + Titanium.Login.EmpresaRegistrada.sistema_municipio.esta_municipio;
                    string cep = "";

                    // The CEP is cut into 2, 3 and 3 characters, so it must hold at least 8:
                    // "12345678" gives " - CEP 12.345-678". A null, empty or whitespace CEP is
                    // left out. A shorter non-blank value makes Substring throw
                    // ArgumentOutOfRangeException.
                    if (!string.IsNullOrWhiteSpace(Titanium.Login.EmpresaRegistrada.ende_cep))
                    {
                        cep = " - CEP "
                            + Titanium.Login.EmpresaRegistrada.ende_cep.Substring(0, 2) + "."
                            + Titanium.Login.EmpresaRegistrada.ende_cep.Substring(2, 3) + "-"
                            + Titanium.Login.EmpresaRegistrada.ende_cep.Substring(5, 3);
                    }

                    messageBuild.Append(Titanium.Utilitarios.TrataString.Trunca(
                        Titanium.Utilitarios.TrataString.RemoveAcentos(statusEnd + cep, null), 50) + "\n");

                    // Issue line with DateTime.Now in the culture's default format and the
                    // logged-in user's name. It is cut to 50 characters, so a long name loses its
                    // end.
                    messageBuild.Append(Titanium.Utilitarios.TrataString.Trunca(
                                            "Emissao:" + DateTime.Now + " hrs - " + Titanium.Login.UsuarioRegistrado.nome_usuario,
                                            50) + "\n");

                    messageBuild.Append("==================================================\n");
                    // The title is centred by literal spaces on both sides of the 28-character
                    // "***RESUMO DE CAIXA DIARIO***".
                    messageBuild.Append("           ***RESUMO DE CAIXA DIARIO***           \n");
                    messageBuild.Append(filtroRelatorio + "\n");

                    // The opening line uses the same text test for an unset date as the report
                    // path. A set date prints as short date, " ás ", long time and the opening
                    // user.
                    if (resumoCaixaDiario.DataHoraAbertura.ToString() == "01/01/0001 00:00:00")
                        messageBuild.Append("Abertura: PENDENTE\n");
                    else
                        messageBuild.Append("Abertura: " + resumoCaixaDiario.DataHoraAbertura.ToShortDateString()
                                          + " ás " + resumoCaixaDiario.DataHoraAbertura.ToLongTimeString()
                                          + " por " + resumoCaixaDiario.NomeUsuarioAbertura + "\n");

                    // Closing is judged by the closing user's name, not the date. A non-empty
                    // NomeUsuarioFechamento prints date, time and user; otherwise "Fechamento:
                    // Pendente" appears.
                    if (!string.IsNullOrEmpty(resumoCaixaDiario.NomeUsuarioFechamento))
                        messageBuild.Append("Fechamento: " + resumoCaixaDiario.DataHoraFechamento.ToShortDateString()
                                          + " ás " + resumoCaixaDiario.DataHoraFechamento.ToLongTimeString()
                                          + " por " + resumoCaixaDiario.NomeUsuarioFechamento + "\n");
                    else
                        messageBuild.Append("Fechamento: Pendente\n");

                    messageBuild.Append("==================================================\n");

                    // While the previous movement is still open, a notice replaces the initial
                    // balance. Otherwise "Saldo Inicial", 13 characters, plus " R$" padded to 22
                    // places the sign at column 35 like every other amount row.
                    if (resumoCaixaDiario.MovimentoAnteriorAberto)
                        messageBuild.Append("Saldo Anterior: CAIXA ANTERIOR ESTA ABERTO\n");
                    else
                        messageBuild.Append("Saldo Inicial" + " R$".PadLeft(22, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.SaldoInicial).PadLeft(13, ' ')
                                          + "\n");

                    // A 20-dash rule right-aligned in 50 columns, covering columns 31 to 50
                    // beneath the amount column.
                    messageBuild.Append("--------------------".PadLeft(50, ' ') + "\n");

                    // Worked layout, using the next row: "(+)Suprimentos de Caixa" is 23
                    // characters, and " R$".PadLeft(12) adds 9 spaces, reaching column 35. 1234.5
                    // formatted with pt-BR separators is "1.234,50", and padding it to 13 adds
                    // five spaces, for a 48-character row. On every amount row, the label length
                    // plus its pad width comes to 35.
                    messageBuild.Append("(+)Troco/Abertura de Caixa" + " R$".PadLeft(9, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.TrocoAberturaCaixa).PadLeft(13, ' ') + "\n");
                    messageBuild.Append("(+)Suprimentos de Caixa" + " R$".PadLeft(12, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.SuprimentosCaixa).PadLeft(13, ' ') + "\n");
                    messageBuild.Append("(+)Vendas em Dinheiro" + " R$".PadLeft(14, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendasDinheiro).PadLeft(13, ' ') + "\n");
                    messageBuild.Append("(+)Recebim.Diferença Troca/Dev." + " R$".PadLeft(4, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebimDiferencaTroca).PadLeft(13, ' ') + "\n");
                    // Prints RecebimContasDinheiro, a different property from
                    // RecebtoContaDinheiro, which fills the cash row of the receivables section
                    // further down.
                    messageBuild.Append("(+)Recebim. de Contas(dinheiro)" + " R$".PadLeft(4, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebimContasDinheiro).PadLeft(13, ' ') + "\n");

                    // Optional inflow rows print only for amounts strictly above zero, so zero and
                    // negative values leave no row. " R$".PadLeft(1) returns " R$" unchanged,
                    // because the 32-character label plus the sign already reach column 35.
                    if (resumoCaixaDiario.OutrasEntradasManual > 0m)
                        messageBuild.Append("(+)Outras Entradas-Lancto.Manual" + " R$".PadLeft(1, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.OutrasEntradasManual).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.EntradaTransFinanceiras > 0m)
                        messageBuild.Append("(+)Entrada de Transf. Financeira" + " R$".PadLeft(1, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.EntradaTransFinanceiras).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.EstornoSaidas > 0m)
                        messageBuild.Append("(+)Entrada de Estorno de Saidas " + " R$".PadLeft(1, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.EstornoSaidas).PadLeft(13, ' ') + "\n");

                    // The outflow block, including the "Total de Entradas" line, prints only when
                    // TotalSaidas is above zero. With no outflows the ticket goes straight from
                    // the last inflow row to the final balance.
                    if (resumoCaixaDiario.TotalSaidas > 0m)
                    {
                        messageBuild.Append("--------------------".PadLeft(50, ' ') + "\n");
                        // "Total de Entradas".PadLeft(32) right-aligns the label to end at column
                        // 32, and " R$".PadLeft(3) adds nothing, so the sign again ends at 35. The
                        // extra "\n" leaves a blank line before the outflow rows.
                        messageBuild.Append("Total de Entradas".PadLeft(32, ' ') + " R$".PadLeft(3, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.TotalEntradas).PadLeft(13, ' ') + "\n\n");

                        // Each outflow row likewise needs an amount above zero. TotalSaidas is
                        // printed as the summary gives it, not summed from the rows shown.
                        if (resumoCaixaDiario.PagamentoContasNP > 0m)
                            messageBuild.Append("(-)Pagamento de Contas" + " R$".PadLeft(13, ' ')
                                              + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.PagamentoContasNP).PadLeft(13, ' ') + "\n");

                        if (resumoCaixaDiario.PagamentoDiferencaTroca > 0m)
                            messageBuild.Append("(-)Pagto. Diferença Troca/Devol." + " R$".PadLeft(4, ' ')
                                              + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.PagamentoDiferencaTroca).PadLeft(13, ' ') + "\n");

                        if (resumoCaixaDiario.SangriasRemessas > 0m)
                            messageBuild.Append("(-)Sangrias/Remessas" + " R$".PadLeft(15, ' ')
                                              + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.SangriasRemessas).PadLeft(13, ' ') + "\n");

                        if (resumoCaixaDiario.SaidaTransFinanceiras > 0m)
                            messageBuild.Append("(-)Saida p/ Transf. Financeiras" + " R$".PadLeft(4, ' ')
                                              + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.SaidaTransFinanceiras).PadLeft(13, ' ') + "\n");

                        if (resumoCaixaDiario.EstornoEntradas > 0m)
                            messageBuild.Append("(-)Saida de Estorno de Entradas" + " R$".PadLeft(4, ' ')
                                              + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.EstornoEntradas).PadLeft(13, ' ') + "\n");

                        messageBuild.Append("--------------------".PadLeft(50, ' ') + "\n");
                        messageBuild.Append("Total de Saidas".PadLeft(32, ' ') + " R$".PadLeft(3, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.TotalSaidas).PadLeft(13, ' ') + "\n");
                    }

                    messageBuild.Append("\n");
                    // The final balance prints in every case, aligned like the totals. A negative
                    // SaldoFinal gets a leading minus from the "###,###,##0.00" format.
                    messageBuild.Append("= SALDO FINAL".PadLeft(32, ' ') + " R$".PadLeft(3, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.SaldoFinal).PadLeft(13, ' ') + "\n\n");

                    messageBuild.Append("--------------------------------------------------\n");
                    // The 34-character heading padded to 41 starts after seven spaces, placing it
                    // near the middle of the 50 columns.
                    messageBuild.Append("VENDAS POR MODALIDADE DE PAGAMENTO".PadLeft(41, ' ') + "\n\n");

                    // Cash and the four card rows print even at zero, as "0" with two decimals in
                    // the culture's separator. The rows after them are optional.
                    messageBuild.Append("DINHEIRO" + " R$".PadLeft(27, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaDinheiro).PadLeft(13, ' ') + "\n");
                    messageBuild.Append("CARTAO DE DEBITO MAQ" + " R$".PadLeft(15, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCartaoDebitoMaq).PadLeft(13, ' ') + "\n");
                    messageBuild.Append("CARTAO DE DEBITO TEF" + " R$".PadLeft(15, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCartaoDebitoTef).PadLeft(13, ' ') + "\n");
                    messageBuild.Append("CARTAO DE CREDITO MAQ" + " R$".PadLeft(14, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCartaoCreditoMaq).PadLeft(13, ' ') + "\n");
                    messageBuild.Append("CARTAO DE CREDITO TEF" + " R$".PadLeft(14, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCartaoCreditoTef).PadLeft(13, ' ') + "\n");

                    // Cheque, store-credit, voucher and customer-credit rows print only above
                    // zero. This text ticket has no PIX or bank-credit rows.
                    if (resumoCaixaDiario.VendaChequeAVista > 0m)
                        messageBuild.Append("CHEQUE A VISTA" + " R$".PadLeft(21, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaChequeAVista).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.VendaChequePrazo > 0m)
                        messageBuild.Append("CHEQUE A PRAZO" + " R$".PadLeft(21, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaChequePrazo).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.VendaAprazoCredLoja > 0m)
                        messageBuild.Append("A PRAZO/CRED.LOJA" + " R$".PadLeft(18, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaAprazoCredLoja).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.VendaValeHaver > 0m)
                        messageBuild.Append("VALE HAVER" + " R$".PadLeft(25, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaValeHaver).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.VendaValeAlimentacao > 0m)
                        messageBuild.Append("VALE ALIMENTACAO" + " R$".PadLeft(19, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaValeAlimentacao).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.VendaValePresente > 0m)
                        messageBuild.Append("VALE PRESENTE" + " R$".PadLeft(22, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaValePresente).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.VendaValeCombustivel > 0m)
                        messageBuild.Append("VALE COMBUSTIVEL" + " R$".PadLeft(19, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaValeCombustivel).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.VendaCreditoCliente > 0m)
                        messageBuild.Append("CREDITO DE CLIENTE" + " R$".PadLeft(19, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCreditoCliente).PadLeft(13, ' ') + "\n");

                    messageBuild.Append("--------------------".PadLeft(50, ' ') + "\n");
                    // TotalVendas is printed as the summary computed it, independent of which
                    // optional rows appeared.
                    messageBuild.Append("TOTAL DAS VENDAS" + " R$".PadLeft(19, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.TotalVendas).PadLeft(13, ' ') + "\n");
                    messageBuild.Append("--------------------------------------------------\n");

                    // The exchange/return amount sits below the sales total and outside it,
                    // printing only when positive. The full rule after it prints either way.
                    if (resumoCaixaDiario.VendaTrocaDevolucao > 0m)
                        messageBuild.Append("TROCA/DEVOLUCAO" + " R$".PadLeft(20, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaTrocaDevolucao).PadLeft(13, ' ') + "\n");
                    messageBuild.Append("--------------------------------------------------\n");

                    // This section mirrors the sales section row for row, using the RecebtoConta
                    // properties. The cash and card rows are unconditional, and the rest appear
                    // only above zero.
                    messageBuild.Append("RECEBIMENTOS DE CONTAS POR MODALIDADE".PadLeft(41, ' ') + "\n\n");

                    messageBuild.Append("DINHEIRO" + " R$".PadLeft(27, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaDinheiro).PadLeft(13, ' ') + "\n");
                    messageBuild.Append("CARTAO DE DEBITO MAQ" + " R$".PadLeft(15, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaCartaoDebitoMaq).PadLeft(13, ' ') + "\n");
                    messageBuild.Append("CARTAO DE DEBITO TEF" + " R$".PadLeft(15, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaCartaoDebitoTef).PadLeft(13, ' ') + "\n");
                    messageBuild.Append("CARTÃO DE CREDITO MAQ" + " R$".PadLeft(14, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaCartaoCreditoMaq).PadLeft(13, ' ') + "\n");
                    messageBuild.Append("CARTÃO DE CREDITO TEF" + " R$".PadLeft(14, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaCartaoCreditoTef).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.RecebtoContaChequeAVista > 0m)
                        messageBuild.Append("CHEQUE A VISTA" + " R$".PadLeft(21, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaChequeAVista).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.RecebtoContaChequePrazo > 0m)
                        messageBuild.Append("CHEQUE A PRAZO" + " R$".PadLeft(21, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaChequePrazo).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.RecebtoContaAprazoCredLoja > 0m)
                        messageBuild.Append("A PRAZO/CRED.LOJA" + " R$".PadLeft(18, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaAprazoCredLoja).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.RecebtoContaValeHaver > 0m)
                        messageBuild.Append("VALE HAVER" + " R$".PadLeft(25, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaValeHaver).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.RecebtoContaValeAlimentacao > 0m)
                        messageBuild.Append("VALE ALIMENTACAO" + " R$".PadLeft(19, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaValeAlimentacao).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.RecebtoContaValePresente > 0m)
                        messageBuild.Append("VALE PRESENTE" + " R$".PadLeft(22, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaValePresente).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.RecebtoContaValeCombustivel > 0m)
                        messageBuild.Append("VALE COMBUSTIVEL" + " R$".PadLeft(19, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaValeCombustivel).PadLeft(13, ' ') + "\n");

                    if (resumoCaixaDiario.RecebtoContaCreditoCliente > 0m)
                        messageBuild.Append("CREDITO DE CLIENTE" + " R$".PadLeft(19, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaCreditoCliente).PadLeft(13, ' ') + "\n");

                    messageBuild.Append("--------------------".PadLeft(50, ' ') + "\n");
                    // The section total prints TotalRecebtoContas, the receivables total from the
                    // summary, under the same "TOTAL DAS VENDAS" label used in the sales section.
                    messageBuild.Append("TOTAL DAS VENDAS" + " R$".PadLeft(19, ' ')
                                      + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.TotalRecebtoContas).PadLeft(13, ' ') + "\n");
                    messageBuild.Append("--------------------------------------------------\n");

                    if (resumoCaixaDiario.RecebtoContaTrocaDevolucao > 0m)
                        messageBuild.Append("TROCA/DEVOLUÇÂO" + " R$".PadLeft(20, ' ')
                                          + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaTrocaDevolucao).PadLeft(13, ' ') + "\n");

                    messageBuild.Append("==================================================\n");

                    // The footer joins the system name, " Titanium " and the version text cut at
                    // its first lower-case 'd', with "Versão " turned into "v". "Versão 3.1 de
                    // teste" becomes "v3.1 ". A version without any 'd' is kept whole, because
                    // Split then returns the entire string.
                    string systemRodape = Titanium.Login.NomeSistema + " Titanium " + Titanium.Login.VersaoSistema
                                          .Split('d')[0].Replace("Versão ", "v");

                    // The footer is cut to 50 characters and carries no newline of its own; the
                    // feed below supplies it.
                    messageBuild.Append(Titanium.Utilitarios.TrataString.Trunca(
                        systemRodape + " www.fornecedor.example - (00)0000-0000", 50));
                    // Ten newlines and a final "." line advance the paper after the footer. This
                    // block sends no cut command, unlike the Bematech blocks.
                    messageBuild.Append("\n\n\n\n\n\n\n\n\n\n.\n");

                    // The finished ticket goes to the named Windows printer as one raw string, so
                    // the spaces and line breaks built above are exactly what the printer
                    // receives.
                    Titanium.Utilitarios.RawPrinterHelper.SendStringToPrinter(connectionString, messageBuild.ToString());
                }

                // Bematech output goes through MP2064 when Login.Versao64Bits is true, and through
                // MP2032 otherwise. Both blocks print the same sections in the same order, so a
                // change to one belongs in the other too. A name matching neither Bematech test
                // nor "SOMENTE TEXTO" reaches the end of the method after the checks and the load.
                if (thermalPrinter.Contains("BEMATECH") && Titanium.Login.Versao64Bits)
                {
                    // The logo from E_LOGOTIPO_IMPRESSORA_TERMICA prints first, followed by the
                    // shared ticket header for this printer name, before any summary text.
                    Titanium.Utilitarios.Impressoras.MP2064.ImprimeBmpEspecial(logoValrazo, -1, 100, 0);

                    Titanium.Utilitarios.GerenciadorImpressoras.ImprimeCabecalhoTicket(thermalPrinter);

                    // Bematech rules are 64 characters wide, against 50 on the text ticket. The
                    // data rows keep the same 48-character layout.
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "================================================================\n", 1, 0, 0, 0, 0);

                    // Every FormataTX call takes the text and five numbers. Here rules, filter and
                    // dates use 1,0,0,0,0; the title, balances and amount rows use 3,0,0,0,1; and
                    // the two section headings use 2,0,0,0,1.
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "           ***RESUMO DE CAIXA DIÁRIO***  \n\n", 3, 0, 0, 0, 1);

                    // The filter line built earlier, with the padded movement number and, when the
                    // parameter is "S", the single-day date.
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(filtroRelatorio + "\n", 1, 0, 0, 0, 0);

                    // Same opening and closing tests as the text ticket: the date text decides the
                    // opening line, and the closing user's name decides the closing line. Accented
                    // letters are kept in these labels.
                    if (resumoCaixaDiario.DataHoraAbertura.ToString() == "01/01/0001 00:00:00")
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "Abertura: PENDENTE\n", 1, 0, 0, 0, 0);
                    else
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "Abertura: " + resumoCaixaDiario.DataHoraAbertura.ToShortDateString()
                            + " ás " + resumoCaixaDiario.DataHoraAbertura.ToLongTimeString()
                            + " por " + resumoCaixaDiario.NomeUsuarioAbertura + "\n", 1, 0, 0, 0, 0);

                    if (!string.IsNullOrEmpty(resumoCaixaDiario.NomeUsuarioFechamento))
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "Fechamento: " + resumoCaixaDiario.DataHoraFechamento.ToShortDateString()
                            + " ás " + resumoCaixaDiario.DataHoraFechamento.ToLongTimeString()
                            + " por " + resumoCaixaDiario.NomeUsuarioFechamento + "\n", 1, 0, 0, 0, 0);
                    else
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "Fechamento: Pendente\n", 1, 0, 0, 0, 0);

                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "================================================================\n", 1, 0, 0, 0, 0);

                    // The same notice-or-balance choice as the text ticket, sent with the
                    // amount-row arguments.
                    if (resumoCaixaDiario.MovimentoAnteriorAberto)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "Saldo Anterior: CAIXA ANTERIOR ESTA ABERTO\n", 3, 0, 0, 0, 1);
                    else
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "Saldo Inicial" + " R$".PadLeft(22, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.SaldoInicial).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                    // The 20-dash rule is right-aligned to 64 columns here, matching this block's
                    // wider rules.
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);

                    // The first five inflow rows print unconditionally, and the three after them
                    // only above zero, exactly as on the text ticket.
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "(+)Troco/Abertura de Caixa" + " R$".PadLeft(9, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.TrocoAberturaCaixa).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "(+)Suprimentos de Caixa" + " R$".PadLeft(12, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.SuprimentosCaixa).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "(+)Vendas em Dinheiro" + " R$".PadLeft(14, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendasDinheiro).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "(+)Recebim.Diferença Troca/Dev." + " R$".PadLeft(4, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebimDiferencaTroca).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "(+)Recebim. de Contas(dinheiro)" + " R$".PadLeft(4, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebimContasDinheiro).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                    if (resumoCaixaDiario.OutrasEntradasManual > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "(+)Outras Entradas-Lancto.Manual" + " R$".PadLeft(1, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.OutrasEntradasManual).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.EntradaTransFinanceiras > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "(+)Entrada de Transf. Financeira" + " R$".PadLeft(1, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.EntradaTransFinanceiras).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.EstornoSaidas > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "(+)Entrada de Estorno de Saidas " + " R$".PadLeft(1, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.EstornoSaidas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                    // As on the text ticket, the entries total and all outflow rows depend on
                    // TotalSaidas being above zero.
                    if (resumoCaixaDiario.TotalSaidas > 0m)
                    {
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "Total de Entradas".PadLeft(32, ' ') + " R$".PadLeft(3, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.TotalEntradas).PadLeft(13, ' ') + "\n\n", 3, 0, 0, 0, 1);

                        if (resumoCaixaDiario.PagamentoContasNP > 0m)
                            Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                                "(-)Pagamento de Contas" + " R$".PadLeft(13, ' ')
                                + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.PagamentoContasNP).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        if (resumoCaixaDiario.PagamentoDiferencaTroca > 0m)
                            Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                                "(-)Pagto. Diferença Troca/Devol." + " R$".PadLeft(4, ' ')
                                + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.PagamentoDiferencaTroca).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        if (resumoCaixaDiario.SangriasRemessas > 0m)
                            Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                                "(-)Sangrias/Remessas" + " R$".PadLeft(15, ' ')
                                + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.SangriasRemessas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        if (resumoCaixaDiario.SaidaTransFinanceiras > 0m)
                            Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                                "(-)Saída p/ Transf. Financeiras" + " R$".PadLeft(4, ' ')
                                + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.SaidaTransFinanceiras).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        if (resumoCaixaDiario.EstornoEntradas > 0m)
                            Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                                "(-)Saída de Estorno de Entradas" + " R$".PadLeft(4, ' ')
                                + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.EstornoEntradas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "Total de Saídas".PadLeft(32, ' ') + " R$".PadLeft(3, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.TotalSaidas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    }

                    // A separate newline call leaves a blank line before the final balance, which
                    // always prints.
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "= SALDO FINAL".PadLeft(32, ' ') + " R$".PadLeft(3, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.SaldoFinal).PadLeft(13, ' ') + "\n\n", 3, 0, 0, 0, 1);

                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                    // The 34-character heading padded to 41, the same offset as on the 50-column
                    // text ticket.
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "VENDAS POR MODALIDADE DE PAGAMENTO".PadLeft(41, ' ') + "\n\n", 2, 0, 0, 0, 1);

                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "DINHEIRO" + " R$".PadLeft(27, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaDinheiro).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "CARTÃO DE DÉBITO MAQ" + " R$".PadLeft(15, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCartaoDebitoMaq).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "CARTÃO DE DÉBITO TEF" + " R$".PadLeft(15, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCartaoDebitoTef).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "CARTÃO DE CRÉDITO MAQ" + " R$".PadLeft(14, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCartaoCreditoMaq).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "CARTÃO DE CRÉDITO TEF" + " R$".PadLeft(14, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCartaoCreditoTef).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    // The PIX row prints in every case on Bematech tickets: "PIX" plus 14 spaces
                    // is 17 characters, and " R$" padded to 18 brings the sign to column 35. The
                    // bank-credit row after it prints only above zero.
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "PIX              " + " R$".PadLeft(18, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaPix).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaCredBancoCaixa > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "CRÉDITO BANCO/CTA." + " R$".PadLeft(19, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCredBancoCaixa).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaChequeAVista > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "CHEQUE A VISTA" + " R$".PadLeft(21, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaChequeAVista).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaChequePrazo > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "CHEQUE A PRAZO" + " R$".PadLeft(21, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaChequePrazo).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaAprazoCredLoja > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "A PRAZO/CRED.LOJA" + " R$".PadLeft(18, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaAprazoCredLoja).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaValeHaver > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "VALE HAVER" + " R$".PadLeft(25, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaValeHaver).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaValeAlimentacao > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "VALE ALIMENTAÇÃO" + " R$".PadLeft(19, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaValeAlimentacao).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaValePresente > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "VALE PRESENTE" + " R$".PadLeft(22, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaValePresente).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaValeCombustivel > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "VALE COMBUSTÍVEL" + " R$".PadLeft(19, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaValeCombustivel).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaCreditoCliente > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "CRÉDITO DE CLIENTE" + " R$".PadLeft(19, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCreditoCliente).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "TOTAL DAS VENDAS" + " R$".PadLeft(19, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.TotalVendas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                    // Exchange/return row only when positive; the next call starts with "\n",
                    // adding a blank line before the 64-column rule.
                    if (resumoCaixaDiario.VendaTrocaDevolucao > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "TROCA/DEVOLUÇÂO" + " R$".PadLeft(20, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaTrocaDevolucao).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "\n----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                    // Receivables by payment method, built row for row like the text ticket's
                    // section, plus the accented labels.
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "RECEBIMENTOS DE CONTAS POR MODALIDADE".PadLeft(41, ' ') + "\n\n", 2, 0, 0, 0, 1);

                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "DINHEIRO" + " R$".PadLeft(27, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaDinheiro).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "CARTÃO DE DÉBITO MAQ" + " R$".PadLeft(15, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaCartaoDebitoMaq).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "CARTÃO DE DÉBITO TEF" + " R$".PadLeft(15, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaCartaoDebitoTef).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "CARTÃO DE CRÉDITO MAQ" + " R$".PadLeft(14, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaCartaoCreditoMaq).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "CARTÃO DE CRÉDITO TEF" + " R$".PadLeft(14, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaCartaoCreditoTef).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaChequeAVista > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "CHEQUE A VISTA" + " R$".PadLeft(21, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaChequeAVista).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaChequePrazo > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "CHEQUE A PRAZO" + " R$".PadLeft(21, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaChequePrazo).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaAprazoCredLoja > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "A PRAZO/CRED.LOJA" + " R$".PadLeft(18, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaAprazoCredLoja).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaValeHaver > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "VALE HAVER" + " R$".PadLeft(25, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaValeHaver).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaValeAlimentacao > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "VALE ALIMENTAÇÃO" + " R$".PadLeft(19, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaValeAlimentacao).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaValePresente > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "VALE PRESENTE" + " R$".PadLeft(22, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaValePresente).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaValeCombustivel > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "VALE COMBUSTÍVEL" + " R$".PadLeft(19, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaValeCombustivel).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaCreditoCliente > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "CRÉDITO DE CLIENTE" + " R$".PadLeft(19, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaCreditoCliente).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);
                    // Receivables total from TotalRecebtoContas under the "TOTAL DAS VENDAS"
                    // label, as on the text ticket.
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "TOTAL DAS VENDAS" + " R$".PadLeft(19, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.TotalRecebtoContas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                        "----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                    if (resumoCaixaDiario.RecebtoContaTrocaDevolucao > 0m)
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX(
                            "TROCA/DEVOLUÇÂO" + " R$".PadLeft(20, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaTrocaDevolucao).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                    // After the last row come the shared footer for this printer name, the cut
                    // command with argument 0, and then FechaPorta. No further MP2064 call follows
                    // FechaPorta in this method.
                    Titanium.Utilitarios.GerenciadorImpressoras.ImprimeRodapeValrazo(thermalPrinter);
                    Titanium.Utilitarios.Impressoras.MP2064.AcionaGuilhotina(0);
                    Titanium.Utilitarios.Impressoras.MP2064.FechaPorta();
                }
                else if (thermalPrinter.Contains("BEMATECH") && !Titanium.Login.Versao64Bits)
                {
                    // The 32-bit block repeats the 64-bit ticket with MP2032 calls: logo and
                    // header first, then the same sections.
                    Titanium.Utilitarios.Impressoras.MP2032.ImprimeBmpEspecial(logoValrazo, -1, 100, 0);

                    Titanium.Utilitarios.GerenciadorImpressoras.ImprimeCabecalhoTicket(thermalPrinter);

                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "================================================================\n", 1, 0, 0, 0, 0);

                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "           ***RESUMO DE CAIXA DIÁRIO***  \n\n", 3, 0, 0, 0, 1);

                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(filtroRelatorio + "\n", 1, 0, 0, 0, 0);

                    // Opening and closing lines follow the same tests as the 64-bit block.
                    if (resumoCaixaDiario.DataHoraAbertura.ToString() == "01/01/0001 00:00:00")
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "Abertura: PENDENTE\n", 1, 0, 0, 0, 0);
                    else
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "Abertura: " + resumoCaixaDiario.DataHoraAbertura.ToShortDateString()
                            + " ás " + resumoCaixaDiario.DataHoraAbertura.ToLongTimeString()
                            + " por " + resumoCaixaDiario.NomeUsuarioAbertura + "\n", 1, 0, 0, 0, 0);

                    if (!string.IsNullOrEmpty(resumoCaixaDiario.NomeUsuarioFechamento))
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "Fechamento: " + resumoCaixaDiario.DataHoraFechamento.ToShortDateString()
                            + " ás " + resumoCaixaDiario.DataHoraFechamento.ToLongTimeString()
                            + " por " + resumoCaixaDiario.NomeUsuarioFechamento + "\n", 1, 0, 0, 0, 0);
                    else
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "Fechamento: Pendente\n", 1, 0, 0, 0, 0);

                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "================================================================\n", 1, 0, 0, 0, 0);

                    // The previous-movement notice replaces the initial balance, as in the other
                    // paths.
                    if (resumoCaixaDiario.MovimentoAnteriorAberto)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "Saldo Anterior: CAIXA ANTERIOR ESTA ABERTO\n", 3, 0, 0, 0, 1);
                    else
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "Saldo Inicial" + " R$".PadLeft(22, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.SaldoInicial).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);

                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "(+)Troco/Abertura de Caixa" + " R$".PadLeft(9, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.TrocoAberturaCaixa).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "(+)Suprimentos de Caixa" + " R$".PadLeft(12, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.SuprimentosCaixa).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "(+)Vendas em Dinheiro" + " R$".PadLeft(14, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendasDinheiro).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "(+)Recebim.Diferença Troca/Dev." + " R$".PadLeft(4, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebimDiferencaTroca).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "(+)Recebim. de Contas(dinheiro)" + " R$".PadLeft(4, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebimContasDinheiro).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                    if (resumoCaixaDiario.OutrasEntradasManual > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "(+)Outras Entradas-Lancto.Manual" + " R$".PadLeft(1, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.OutrasEntradasManual).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.EntradaTransFinanceiras > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "(+)Entrada de Transf. Financeira" + " R$".PadLeft(1, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.EntradaTransFinanceiras).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.EstornoSaidas > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "(+)Entrada de Estorno de Saidas " + " R$".PadLeft(1, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.EstornoSaidas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                    // The outflow block again depends on TotalSaidas above zero, with each row
                    // also requiring its own positive amount.
                    if (resumoCaixaDiario.TotalSaidas > 0m)
                    {
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "Total de Entradas".PadLeft(32, ' ') + " R$".PadLeft(3, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.TotalEntradas).PadLeft(13, ' ') + "\n\n", 3, 0, 0, 0, 1);

                        if (resumoCaixaDiario.PagamentoContasNP > 0m)
                            Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                                "(-)Pagamento de Contas" + " R$".PadLeft(13, ' ')
                                + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.PagamentoContasNP).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        if (resumoCaixaDiario.PagamentoDiferencaTroca > 0m)
                            Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                                "(-)Pagto. Diferença Troca/Devol." + " R$".PadLeft(4, ' ')
                                + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.PagamentoDiferencaTroca).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        if (resumoCaixaDiario.SangriasRemessas > 0m)
                            Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                                "(-)Sangrias/Remessas" + " R$".PadLeft(15, ' ')
                                + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.SangriasRemessas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        if (resumoCaixaDiario.SaidaTransFinanceiras > 0m)
                            Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                                "(-)Saída p/ Transf. Financeiras" + " R$".PadLeft(4, ' ')
                                + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.SaidaTransFinanceiras).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        if (resumoCaixaDiario.EstornoEntradas > 0m)
                            Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                                "(-)Saída de Estorno de Entradas" + " R$".PadLeft(4, ' ')
                                + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.EstornoEntradas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "Total de Saídas".PadLeft(32, ' ') + " R$".PadLeft(3, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.TotalSaidas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    }

                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "= SALDO FINAL".PadLeft(32, ' ') + " R$".PadLeft(3, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.SaldoFinal).PadLeft(13, ' ') + "\n\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "VENDAS POR MODALIDADE DE PAGAMENTO".PadLeft(41, ' ') + "\n\n", 2, 0, 0, 0, 1);

                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "DINHEIRO" + " R$".PadLeft(27, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaDinheiro).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "CARTÃO DE DÉBITO MAQ" + " R$".PadLeft(15, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCartaoDebitoMaq).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "CARTÃO DE DÉBITO TEF" + " R$".PadLeft(15, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCartaoDebitoTef).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "CARTÃO DE CRÉDITO MAQ" + " R$".PadLeft(14, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCartaoCreditoMaq).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "CARTÃO DE CRÉDITO TEF" + " R$".PadLeft(14, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCartaoCreditoTef).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    // This PIX row pads differently from the 64-bit one but lands at the same
                    // column: "PIX" plus five spaces is 8 characters, and " R$".PadLeft(27) brings
                    // the sign to 35.
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "PIX     " + " R$".PadLeft(27, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaPix).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    // The bank-credit row uses the label "TRANSF/CRÉD.CONTA", 17 characters plus a
                    // pad of 18, where the 64-bit block prints "CRÉDITO BANCO/CTA." for the same
                    // VendaCredBancoCaixa value.
                    if (resumoCaixaDiario.VendaCredBancoCaixa > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "TRANSF/CRÉD.CONTA" + " R$".PadLeft(18, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCredBancoCaixa).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaChequeAVista > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "CHEQUE A VISTA" + " R$".PadLeft(21, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaChequeAVista).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaChequePrazo > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "CHEQUE A PRAZO" + " R$".PadLeft(21, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaChequePrazo).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaAprazoCredLoja > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "A PRAZO/CRED.LOJA" + " R$".PadLeft(18, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaAprazoCredLoja).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaValeHaver > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "VALE HAVER" + " R$".PadLeft(25, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaValeHaver).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaValeAlimentacao > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "VALE ALIMENTAÇÃO" + " R$".PadLeft(19, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaValeAlimentacao).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaValePresente > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "VALE PRESENTE" + " R$".PadLeft(22, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaValePresente).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaValeCombustivel > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "VALE COMBUSTÍVEL" + " R$".PadLeft(19, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaValeCombustivel).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.VendaCreditoCliente > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "CRÉDITO DE CLIENTE" + " R$".PadLeft(19, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaCreditoCliente).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "TOTAL DAS VENDAS" + " R$".PadLeft(19, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.TotalVendas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                    if (resumoCaixaDiario.VendaTrocaDevolucao > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "TROCA/DEVOLUÇÂO" + " R$".PadLeft(20, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.VendaTrocaDevolucao).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "\n----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                    // Receivables section with the same conditional rows as the 64-bit block.
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "RECEBIMENTOS DE CONTAS POR MODALIDADE".PadLeft(41, ' ') + "\n\n", 2, 0, 0, 0, 1);

                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "DINHEIRO" + " R$".PadLeft(27, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaDinheiro).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "CARTÃO DE DÉBITO MAQ" + " R$".PadLeft(15, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaCartaoDebitoMaq).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "CARTÃO DE DÉBITO TEF" + " R$".PadLeft(15, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaCartaoDebitoTef).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "CARTÃO DE CRÉDITO MAQ" + " R$".PadLeft(14, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaCartaoCreditoMaq).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "CARTÃO DE CRÉDITO TEF" + " R$".PadLeft(14, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaCartaoCreditoTef).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaChequeAVista > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "CHEQUE A VISTA" + " R$".PadLeft(21, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaChequeAVista).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaChequePrazo > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "CHEQUE A PRAZO" + " R$".PadLeft(21, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaChequePrazo).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaAprazoCredLoja > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "A PRAZO/CRED.LOJA" + " R$".PadLeft(18, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaAprazoCredLoja).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaValeHaver > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "VALE HAVER" + " R$".PadLeft(25, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaValeHaver).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaValeAlimentacao > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "VALE ALIMENTAÇÃO" + " R$".PadLeft(19, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaValeAlimentacao).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaValePresente > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "VALE PRESENTE" + " R$".PadLeft(22, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaValePresente).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaValeCombustivel > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "VALE COMBUSTÍVEL" + " R$".PadLeft(19, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaValeCombustivel).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    if (resumoCaixaDiario.RecebtoContaCreditoCliente > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "CRÉDITO DE CLIENTE" + " R$".PadLeft(19, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaCreditoCliente).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "--------------------".PadLeft(64, ' ') + "\n", 1, 0, 0, 0, 0);
                    // Receivables total from TotalRecebtoContas, followed by a full rule and the
                    // optional exchange/return row.
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "TOTAL DAS VENDAS" + " R$".PadLeft(19, ' ')
                        + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.TotalRecebtoContas).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                        "----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                    if (resumoCaixaDiario.RecebtoContaTrocaDevolucao > 0m)
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX(
                            "TROCA/DEVOLUÇÂO" + " R$".PadLeft(20, ' ')
                            + string.Format("{0:###,###,##0.00}", resumoCaixaDiario.RecebtoContaTrocaDevolucao).PadLeft(13, ' ') + "\n", 3, 0, 0, 0, 1);

                    // Footer, cut with argument 0 and FechaPorta close the 32-bit ticket in the
                    // same order as the 64-bit one.
                    Titanium.Utilitarios.GerenciadorImpressoras.ImprimeRodapeValrazo(thermalPrinter);
                    Titanium.Utilitarios.Impressoras.MP2032.AcionaGuilhotina(0);
                    Titanium.Utilitarios.Impressoras.MP2032.FechaPorta();
                }
            }
        }
    }
}
