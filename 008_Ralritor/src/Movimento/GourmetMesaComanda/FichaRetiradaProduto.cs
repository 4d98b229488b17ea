/*
 * Prints one pickup ticket per unit of each item on the table or tab given to the constructor,
 * using the ticket printer set on the current access point. ImprimeTicket reloads that access
 * point and maps its model and port codes to names. It then configures and opens the port through
 * MP2064 on 64-bit builds or MP2032 otherwise. For each unit it prints the company bitmap, shared
 * header, opening date and sale number, product line, security code and shared footer, then cuts.
 * A network port instead resolves a Windows printer through NomeImpressoraRede and sends it a
 * fixed raw string.
 */
using Gourmet;
using System;
using System.Linq;
using System.Text;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium.Utilitarios.Impressoras;
using MySql.Data.MySqlClient;
using Unimake.Business.DFe.Servicos.NFCe;
using System.Windows;
using System.Windows.Forms;
using System.Security.Cryptography.Xml;
using BarcodeLib.Barcode.WinForms;
using BarcodeLib;
using Gma.QrCodeNet.Encoding.Windows.Render;
using Gma.QrCodeNet.Encoding;
using System.ServiceProcess;
using System.Globalization;

namespace Ralritor.Movimento.GourmetMesaComanda
{
    /// <summary>
    /// Works on one table record fixed at construction; ImprimeTicket reads its items, sale number
    /// and opening date and time, so these must be loaded before printing.
    /// </summary>
    public class FichaRetiradaProduto
    {
        public string ResultadoGeracaoDanfce { get; set; }
        Gourmet.gourmet_mesa_controle MesaAtual;
        GourmetEntidades Contexto;

        /// <summary>
        /// There is no null check here: a null table only fails later, when ImprimeTicket reads its
        /// fields.
        /// </summary>
        public FichaRetiradaProduto(gourmet_mesa_controle mesaAtual, GourmetEntidades contexto)
        {
            MesaAtual = mesaAtual;
            Contexto = contexto;
        }

        /// <summary>
        /// Only model 1 prints anything; any other value returns with no output and no message. The
        /// checked failures (missing model or port, failed model setup, failed port opening) show a
        /// red alert and return, so the caller gets no status back.
        /// </summary>
        public void ImprimeTicket(int modeloTicket)
        {

            CultureInfo culturaus = new CultureInfo("en-US");

            
                if (modeloTicket == 1)
                {
                // Reads the access point again through a new Titanium context, so printer settings
                // changed since login are used; if the row is not found, the cached
                // Login.PontoDeAcesso stays in use.
                var pontoAcesso = new TitaniumEntidades(Login.ConexaoStringTitanium).sistema_ponto_de_acesso.FirstOrDefault(p => p.codi_ponto_de_acesso == Login.PontoDeAcesso.codi_ponto_de_acesso);
                if (pontoAcesso != null) Login.PontoDeAcesso = pontoAcesso;

                // Starts at 0, so a model that no driver call below touches still counts as a
                // failed connection at the retorno < 1 check.
                int retorno = 0;
                string impressora = "BEMATECH MP-4200";
                // Codes not listed below (4 and any code above 5) keep the default model, as the
                // order ticket does; only 0 empties the name and shows the alert.
                if (Login.PontoDeAcesso.mode_impressora_ticket == 0) impressora = "";
                else if (Login.PontoDeAcesso.mode_impressora_ticket == 1) impressora = "BEMATECH MP-4200";
                else if (Login.PontoDeAcesso.mode_impressora_ticket == 2) impressora = "BEMATECH MP-2100";
                else if (Login.PontoDeAcesso.mode_impressora_ticket == 3) impressora = "SWEDA    SI-300S";
                else if (Login.PontoDeAcesso.mode_impressora_ticket == 5) impressora = "BEMATECH MP-2500";

                if (impressora == "")
                    {
                        MensagemAlerta.Exibe("Opa! Falta informar o modelo da Impressora de Ticket deste Ponto de Acesso/Pdv.", CorFundo.Vermelho);
                    }
                    else
                    {
                        string Porta = "USB";
                        // Port codes: 0 empties the port and shows the alert below, 1 gives USB, 2
                        // gives LPT1 and 3 gives REDE for a network printer; any other code keeps
                        // USB.
                        if (Login.PontoDeAcesso.port_impressora_ticket == 0) Porta = "";
                        else if (Login.PontoDeAcesso.port_impressora_ticket == 1) Porta = "USB";
                        else if (Login.PontoDeAcesso.port_impressora_ticket == 2) Porta = "LPT1";
                        else if (Login.PontoDeAcesso.port_impressora_ticket == 3) Porta = "REDE";

                        if (Porta == "")
                        {
                            MensagemAlerta.Exibe("Opa! Falta informar a PORTA da Impressora de Ticket deste Ponto de Acesso/Pdv.", CorFundo.Vermelho);
                        }
                        else
                        {

                        // Model setup runs only for driver models on a local port; with REDE the
                        // driver is skipped. On 64-bit builds MP2064DllLoader.LoadDll is called
                        // before any MP2064 call. The number passed to ConfiguraModeloImpressora
                        // is chosen by the exact model string.
                        if (impressora.Contains("BEMATECH") && Porta != "REDE")
                        {
                            if (Login.Versao64Bits) MP2064DllLoader.LoadDll();
                            if (impressora == "MP 20 CI")
                                retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                            else if (impressora == "MP 20 TH")
                                retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                            else if (impressora == "MP 2000 CI")
                                retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                            else if (impressora == "MP 2000 TH")
                                retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                            else if (impressora == "BEMATECH MP-2100")
                                retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                            else if (impressora == "BEMATECH MP-2500")
                                retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(8) : MP2032.ConfiguraModeloImpressora(8);
                            else if (impressora == "MP 4000")
                                retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(5) : MP2032.ConfiguraModeloImpressora(5);
                            else if (impressora == "BEMATECH MP-4200")
                                retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(7) : MP2032.ConfiguraModeloImpressora(7);
                            // A return of 0 from the model setup is treated as failure, and the
                            // method stops before opening the port.
                            if (retorno == 0)
                            {
                                MensagemAlerta.Exibe("Opa ! Conexão NÃO estabelecida com a impressora " + impressora + " na " + Porta + ". Retorno:" + retorno.ToString(), CorFundo.Vermelho);
                                return;
                            }
                        }
                        // Only a null or empty name stops the print. A configured name that is not
                        // installed is still used when the user declines or cancels the choice.
                        // Only the fixed string is sent, so no item data reaches a network
                        // printer.
                        if (Porta == "REDE")
                        {
                            string impressoraRede = NomeImpressoraRede();
                            if (String.IsNullOrEmpty(impressoraRede)) return;
                            var print = new StringBuilder();
                            print.Append("Teste");
                            RawPrinterHelper.SendStringToPrinter(impressoraRede, "TESTE");
                        }
                        else
                        {
                            // For model code 3 no port is opened and retorno stays 0, so the check
                            // below shows the connection alert and returns.
                            if (impressora.Contains("BEMATECH"))
                                retorno = Login.Versao64Bits ? MP2064.IniciaPorta(Porta) : MP2032.IniciaPorta(Porta);
                            // Here retorno holds the IniciaPorta result, and any value below 1 is
                            // taken as failure.
                            if (retorno < 1)
                                {
                                    MensagemAlerta.Exibe("Opa ! Conexão NÃO estabelecida com a impressora " + impressora + " na porta " + Porta + ". Retorno:" + retorno.ToString(), CorFundo.Vermelho);
                                    return;
                                }
                             else
                                {

                                    // The bitmap file name is read from the registered company's
                                    // parameters and printed at the top of every ticket.
                                    string iMGPACTO = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_NOME_BMP_CUPOM);

                                    if (impressora.Contains("BEMATECH") && Login.Versao64Bits)
                                    {
                                        // One ticket is printed per unit of qtde_produto. An item
                                        // with quantity 3 yields three cut tickets, and a quantity
                                        // of 0 or less yields none.
                                        foreach (var itemA in MesaAtual.gourmet_mesa_controle_item)
                                        {
                                            for (int qtdAtual = 0; qtdAtual < itemA.qtde_produto; qtdAtual++)
                                            {
                                            //Cabeçalho
                                            MP2064.ImprimeBmpEspecial(iMGPACTO, -1, 100, 0);


                                                GerenciadorImpressoras.ImprimeCabecalhoTicket(impressora);


                                                // data_abertura.Value throws
                                                // InvalidOperationException when the date is unset.
                                                // hora_abertura is concatenated directly, so an
                                                // unset time prints as empty text here, but the
                                                // .Value read in the security code still throws.
                                                MP2064.FormataTX("Data: " + MesaAtual.data_abertura.Value.ToShortDateString() + " às " + MesaAtual.hora_abertura + " hrs. Nº da Venda: " + MesaAtual.codi_venda + "\n",
                                                        1,
                                                        0,
                                                        0,
                                                        0,
                                                        0);


                                                MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                                                MP2064.FormataTX("\n", 1, 0, 0, 0, 0);

                                                // This path prints the name unpadded; PadRight(5)
                                                // only pads names shorter than five characters.
                                                string nomeProduto = itemA.ralritor_produto.nome_produto;


                                                // "VALE 01 " is eight characters, so PadLeft(15)
                                                // adds seven leading spaces; each ticket stands for
                                                // a single unit whatever the item's quantity.
                                                MP2064.FormataTX("VALE 01 ".PadLeft(15, ' ') + nomeProduto.PadRight(5, ' ') + "\n", 2, 0, 0, 0, 1);

                                                MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                                                MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                                                MP2064.FormataTX("\n", 1, 0, 0, 0, 0);

                                                // Two views of the sale number feed the code: its
                                                // first three digits after padding to six, and its
                                                // last three digits after padding to three.
                                                var codi_vendaAuxA = MesaAtual.codi_venda.ToString().PadLeft(6, '0');
                                                var codi_vendaZerosA = codi_vendaAuxA.Substring(0, 3);

                                                var codi_vendaAux = MesaAtual.codi_venda.ToString().PadLeft(3, '0');
                                                var codi_vendaZeros = codi_vendaAux.Substring(codi_vendaAux.Length - 3);

                                                // Example: sale 42 opened on 7 March at 9:05 gives
                                                // "042" + "9" + "07" + "05" + "03" + "000" =
                                                // 0429070503000. The hour is not padded, so hours 10
                                                // to 23 make the code one digit longer. Sale 12345
                                                // puts 345 at the front and 012 at the end.
                                                var codiSeguranca = codi_vendaZeros + MesaAtual.hora_abertura.Value.Hours + MesaAtual.data_abertura.Value.Day.ToString().PadLeft(2, '0') + MesaAtual.hora_abertura.Value.Minutes.ToString().PadLeft(2, '0') + MesaAtual.data_abertura.Value.Month.ToString().PadLeft(2, '0') + codi_vendaZerosA;

                                                MP2064.FormataTX("Código de Segurança".PadLeft(35, ' ') + " " + codiSeguranca + "\n", 1, 0, 0, 0, 0);
                                                MP2064.FormataTX("\n", 1, 0, 0, 0, 0);

                                                GerenciadorImpressoras.ImprimeRodapeValrazo(impressora);
                                                MP2064.AcionaGuilhotina(1);
                                            }

                                            // After all units of one item, the port is closed and
                                            // opened again on the same port name, and the return
                                            // value of the reopen is discarded.
                                            MP2064.FechaPorta();
                                            MP2064.IniciaPorta(Porta);
                                        }
                                    }
                                    else if (impressora.Contains("BEMATECH") && !Login.Versao64Bits)
                                    {
                                        foreach (var itemA in MesaAtual.gourmet_mesa_controle_item)
                                        {
                                            for (int qtdAtual = 0; qtdAtual < itemA.qtde_produto; qtdAtual++)
                                            {
                                                //Cabeçalho


                                                MP2032.ImprimeBmpEspecial(iMGPACTO, -1, 100, 0);


                                                GerenciadorImpressoras.ImprimeCabecalhoTicket(impressora);


                                                MP2032.FormataTX("Data: " + MesaAtual.data_abertura.Value.ToShortDateString() + " às " + MesaAtual.hora_abertura + " hrs. Nº da Venda: " + MesaAtual.codi_venda + "\n",
                                                        1,
                                                        0,
                                                        0,
                                                        0,
                                                        0);


                                                MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                                                MP2032.FormataTX("\n", 1, 0, 0, 0, 0);

                                                // This path pads the name to 40 characters first, so
                                                // the PadRight(5) below has no effect and the
                                                // printed line carries trailing spaces.
                                                string nomeProduto = itemA.ralritor_produto.nome_produto.PadRight(40, ' ');

                                                MP2032.FormataTX("VALE 01 ".PadLeft(15, ' ') + nomeProduto.PadRight(5, ' ') + "\n", 2, 0, 0, 0, 1);



                                                MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                                                MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                                                MP2032.FormataTX("\n", 1, 0, 0, 0, 0);

                                                // Unlike the 64-bit branch, the tail comes from the
                                                // first three characters of the sale number padded
                                                // to three, not to six.
                                                var codi_vendaAux = MesaAtual.codi_venda.ToString().PadLeft(3, '0');
                                                var codi_vendaZeros = codi_vendaAux.Substring(codi_vendaAux.Length - 3);
                                                var codi_vendaZerosB = MesaAtual.codi_venda.ToString().PadLeft(3, '0');
                                                var codi_vendaZerosBC = codi_vendaZerosB.Substring(0, 3);



                                                // Example: sale 42 opened on 7 March at 9:05 gives
                                                // 042, 9, 07, 05, 03 and 042, that is 0429070503042.
                                                // Sale 12345 ends in 123 rather than the 012 of the
                                                // 64-bit path, so the two builds print different
                                                // codes for the same sale.
                                                var codiSeguranca = codi_vendaZeros + MesaAtual.hora_abertura.Value.Hours + MesaAtual.data_abertura.Value.Day.ToString().PadLeft(2, '0') + MesaAtual.hora_abertura.Value.Minutes.ToString().PadLeft(2, '0') + MesaAtual.data_abertura.Value.Month.ToString().PadLeft(2, '0') + codi_vendaZerosBC;

                                                MP2032.FormataTX("Código de Segurança".PadLeft(35, ' ') + " " + codiSeguranca + "\n", 1, 0, 0, 0, 0);
                                                MP2032.FormataTX("\n", 1, 0, 0, 0, 0);


                                                GerenciadorImpressoras.ImprimeRodapeValrazo(impressora);
                                                MP2032.AcionaGuilhotina(1);
                                            }

                                            MP2032.FechaPorta();
                                            MP2032.IniciaPorta(Porta);
                                        }
                                    }
                                    else if (impressora.Contains("SWEDA"))
                                    {
                                    }
                                } 
                            }
                        }
                    }

                }
             
        }
        /// <summary>
        /// Returns the Windows printer name for network tickets. The configured path is kept when
        /// it matches an installed printer, with both sides trimmed; otherwise the user is asked
        /// and may pick a printer in a print dialog. The choice is only returned and never written
        /// back to the access point, so the question comes up again on the next print. Declining or
        /// cancelling returns the configured value unchanged, which may be empty or a name that is
        /// not installed.
        /// </summary>
        public static string NomeImpressoraRede()
        {
            string impressoraRede = Login.PontoDeAcesso.path_impressora_ticket;
            if (String.IsNullOrEmpty(impressoraRede) || !(System.Drawing.Printing.PrinterSettings.InstalledPrinters.Cast<object>().Any(p => p.ToString().Trim() == impressoraRede.Trim())))
            {
                // Botao1 is the answer that opens the dialog.
                if (MensagemAlerta.Pergunta("Nenhuma Impressora está Configurada Neste Ambiente." +
                    "Deseja Escolher Uma?",
                    CorFundo.Amarelo,
                    BotoesVisiveis.SimNao) == BotaoSelecao.Botao1)
                {
                    PrintDialog printDialog1 = new PrintDialog()
                    {
                        PrinterSettings = new System.Drawing.Printing.PrinterSettings()
                    };

                    if (DialogResult.OK == printDialog1.ShowDialog()) impressoraRede = printDialog1.PrinterSettings.PrinterName;
                }
                else
                {
                    // This message only informs; the method still returns the configured value.
                    MensagemAlerta.Exibe("Contate o Suporte da Valrazo Sistemas (00)0000-0000.", CorFundo.Azul);
                }
            }
            return impressoraRede;
        }
    }
}
