/*
 * Prints a consumption-order ticket on the access point's ticket printer. The access point is
 * reloaded from the Titanium database, and its printer model and port codes are turned into a
 * printer name and a port string. For a Bematech printer on a local port, the code configures the
 * model, opens the port, prints the logo, company header, order data and footer, cuts the paper
 * and closes the port. A network port only sends a fixed test text to an installed printer. Each
 * step uses the MP2064 library on 64-bit builds and MP2032 otherwise.
 */
using Frota;
using Gourmet;
using MySql.Data.MySqlClient;
using System;
using System.Linq;
using System.Text;
using Titanium;

namespace Ralritor.Movimento.GourmetPedidoConsumo.Relatorios
{
    /// <summary>
    /// Holds one order and formats its ticket; ImprimePedidoConsumo drives the printing and calls
    /// ImprimeCabecalhoCupomSorteio between the logo and the order lines.
    /// </summary>
    public class GeradorCupomPedido
    {
        /// <summary>
        /// The order whose number, time, client name and notes are printed on the ticket.
        /// </summary>
        private gourmet_pedido_consumo pedidoConsumoAtual;
        private GourmetEntidades Contexto;
        private string _ResultadoGeracaoDanfce;
        public string ResultadoGeracaoDanfce
        {
            get { return (_ResultadoGeracaoDanfce); }
            set { _ResultadoGeracaoDanfce = value; }
        }
        /// <summary>
        /// Only stores the arguments; nothing is printed until ImprimePedidoConsumo is called.
        /// </summary>
        public GeradorCupomPedido(gourmet_pedido_consumo pedidoConsumo, GourmetEntidades contexto)
        {
            pedidoConsumoAtual = pedidoConsumo;
            Contexto = contexto;
        }

        /// <summary>
        /// Only model 1 is handled; any other value returns without printing. Each configuration or
        /// connection failure shows a red alert and returns early, so the port is never left open
        /// by those paths.
        /// </summary>
        public void ImprimePedidoConsumo(int modeloPedidoConsumo)
        {
            //Idioma - CultureInfo
            System.Globalization.CultureInfo idioma = new System.Globalization.CultureInfo("en-US");
            if (modeloPedidoConsumo == 1)
            {
                // A local Titanium context, separate from the Gourmet context field, used only to
                // reread the access point so its printer settings are current. If the record is
                // not found, the cached Login.PontoDeAcesso is kept.
                TitaniumEntidades Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
                Titanium.sistema_ponto_de_acesso pontoAcessoAtual = Contexto.sistema_ponto_de_acesso.FirstOrDefault(p => p.codi_ponto_de_acesso == Login.PontoDeAcesso.codi_ponto_de_acesso);
                if (pontoAcessoAtual != null)
                    Login.PontoDeAcesso = pontoAcessoAtual;
                int retorno = 0;
                // The default applies when mode_impressora_ticket matches none of the four enum
                // values below, so an unknown code prints as an MP-4200.
                string nomeImpressora = "BEMATECH MP-4200";
                if (Login.PontoDeAcesso.mode_impressora_ticket == (int)(Login.AcessoIF.ModeloImpressoraTicketIF.NENHUMAMODELO)) nomeImpressora = ""; 
                else if (Login.PontoDeAcesso.mode_impressora_ticket == (int)(Login.AcessoIF.ModeloImpressoraTicketIF.BEMATECHMP4200)) nomeImpressora = "BEMATECH MP-4200"; 
                else if (Login.PontoDeAcesso.mode_impressora_ticket == (int)(Login.AcessoIF.ModeloImpressoraTicketIF.BEMATECHMP2100)) nomeImpressora = "BEMATECH MP-2100"; 
                else if (Login.PontoDeAcesso.mode_impressora_ticket == (int)(Login.AcessoIF.ModeloImpressoraTicketIF.SWEDASI300)) nomeImpressora = "SWEDA    SI-300S";
                // Only the NENHUMAMODELO code produces an empty name.
                if (nomeImpressora == "")
                {
                    Titanium.Controles.MensagemAlerta.Exibe("Opa! Falta informar o modelo da Impressora de Ticket deste Ponto de Acesso/Pdv.", Titanium.Controles.CorFundo.Vermelho, 0);
                    return;
                }
                // As with the model, an unrecognised port code falls back to "USB", and only
                // NENHUMAPORTA empties it.
                string porta = "USB";
                if (Login.PontoDeAcesso.port_impressora_ticket == (int)(Login.AcessoIF.PortaIF.NENHUMAPORTA)) porta = "";
                else if (Login.PontoDeAcesso.port_impressora_ticket == (int)(Login.AcessoIF.PortaIF.USB)) porta = "USB";
                else if (Login.PontoDeAcesso.port_impressora_ticket == (int)(Login.AcessoIF.PortaIF.LPT)) porta = "LPT1";
                else if (Login.PontoDeAcesso.port_impressora_ticket == (int)(Login.AcessoIF.PortaIF.REDE)) porta = "REDE";
                if (porta == "")
                {
                    Titanium.Controles.MensagemAlerta.Exibe("Opa! Falta informar a PORTA da Impressora de Ticket deste Ponto de Acesso/Pdv.", Titanium.Controles.CorFundo.Vermelho, 0);
                    return;
                }
                // On a local port, nomeImpressora picks the model constant for
                // ConfiguraModeloImpressora. MP2064 needs its DLL loaded first on 64-bit builds,
                // and a return of 0 from configuration aborts before the port is opened.
                if ((nomeImpressora.Contains("BEMATECH")) && (porta != "REDE"))
                {
                    if (Login.Versao64Bits) Titanium.Utilitarios.Impressoras.MP2064DllLoader.LoadDll();
                    if (nomeImpressora == "MP 20 CI") retorno = (Login.Versao64Bits == true ? Titanium.Utilitarios.Impressoras.MP2064.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2064.MP20CI) : Titanium.Utilitarios.Impressoras.MP2032.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2032.MP20CI)); 
                    else if (nomeImpressora == "MP 20 TH") retorno = (Login.Versao64Bits == true ? Titanium.Utilitarios.Impressoras.MP2064.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2064.MP20TH) : Titanium.Utilitarios.Impressoras.MP2032.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2032.MP20TH)); 
                    else if (nomeImpressora == "MP 2000 CI") retorno = (Login.Versao64Bits == true ? Titanium.Utilitarios.Impressoras.MP2064.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2064.MP2000CI) : Titanium.Utilitarios.Impressoras.MP2032.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2032.MP2000CI)); 
                    else if (nomeImpressora == "MP 2000 TH") retorno = (Login.Versao64Bits == true ? Titanium.Utilitarios.Impressoras.MP2064.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2064.MP2000TH) : Titanium.Utilitarios.Impressoras.MP2032.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2032.MP2000TH)); 
                    else if (nomeImpressora == "BEMATECH MP-2100") retorno = (Login.Versao64Bits == true ? Titanium.Utilitarios.Impressoras.MP2064.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2064.MP2100TH) : Titanium.Utilitarios.Impressoras.MP2032.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2032.MP2100TH)); 
                    else if (nomeImpressora == "MP 2500 TH") retorno = (Login.Versao64Bits == true ? Titanium.Utilitarios.Impressoras.MP2064.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2064.MP2500TH) : Titanium.Utilitarios.Impressoras.MP2032.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2032.MP2500TH)); 
                    else if (nomeImpressora == "MP 4000") retorno = (Login.Versao64Bits == true ? Titanium.Utilitarios.Impressoras.MP2064.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2064.MP4000) : Titanium.Utilitarios.Impressoras.MP2032.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2032.MP4000)); 
                    else if (nomeImpressora == "BEMATECH MP-4200") retorno = (Login.Versao64Bits == true ? Titanium.Utilitarios.Impressoras.MP2064.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2064.MP4200TH) : Titanium.Utilitarios.Impressoras.MP2032.ConfiguraModeloImpressora((int)Titanium.Utilitarios.Impressoras.ModeloImpressoraMP2032.MP4200TH));
                    if (retorno == 0)
                    {
                        Titanium.Controles.MensagemAlerta.Exibe("Opa ! Conexão NÃO estabelecida com a impressora " + nomeImpressora + " na " + porta + ". Retorno:" + retorno, Titanium.Controles.CorFundo.Vermelho, 0);
                        return;
                    }
                }

                // The network path bypasses IniciaPorta and the Bematech print routine: it only
                // finds a printer queue and sends a fixed test text, then returns without printing
                // the order.
                if (porta == "REDE")
                {
                    // Obtem a  lista de impressoras instaladas na REDE
                    string impressoraEscolhida = "";
                    string listaFilas = "";

                    // Every installed queue is appended to listaFilas; the last queue whose name
                    // contains "MP-4200" becomes the target, and the name stays empty if none
                    // does.
                    foreach (String printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                    {
                        listaFilas += "   ----->  " + printer + "\n";
                        if (printer.Contains("MP-4200")) impressoraEscolhida = printer.Trim();
                    }
                    bool escolhido = (impressoraEscolhida != "" ? true : false);
                    StringBuilder testeImpressao = new StringBuilder();
                    testeImpressao.AppendLine("\x02TESTE DE IMPRESSÃO");
                    testeImpressao.AppendLine("DIRETO NA PORTA DA REDE");
                    testeImpressao.AppendLine("FIM DO TESTE");
                    // The whole test text goes out in one raw send to the chosen queue.
                    Titanium.Utilitarios.RawPrinterHelper.SendStringToPrinter(impressoraEscolhida, testeImpressao.ToString());
                    return;
                }
                else
                {
                    // Only Bematech printers open the port here. For the SWEDA name retorno stays
                    // at 0, so the check below stops with the connection alert.
                    if (nomeImpressora.Contains("BEMATECH")) retorno = (Login.Versao64Bits == true ? Titanium.Utilitarios.Impressoras.MP2064.IniciaPorta(porta) : Titanium.Utilitarios.Impressoras.MP2032.IniciaPorta(porta));
                    // IniciaPorta results below 1 are treated as failure; for example, a return of
                    // 0 on "USB" shows the alert with "Retorno:0".
                    if (retorno < 1)
                    {
                        Titanium.Controles.MensagemAlerta.Exibe("Opa ! Conexão NÃO estabelecida com a impressora " + nomeImpressora + " na porta " + porta + ". Retorno:" + retorno, Titanium.Controles.CorFundo.Vermelho, 0);
                        return;
                    }
                }
                
                // The logo path comes from the registered company's IMAGEMCUPOM parameter and is
                // printed as a bitmap before anything else.
                string caminhoImagem = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.IMAGEMCUPOM);
                // The port was opened above, so printing can start at once. FechaPorta must stay
                // the last call, after the guillotine cut. Each FormataTX result overwrites
                // retorno and is not checked.
                if (nomeImpressora.Contains("BEMATECH") && Login.Versao64Bits)
                {
                    // Ticket order: logo, company header, separator, order number, time, dashed
                    // line, client name, order notes, footer, cut. Reordering these calls changes
                    // the paper layout.
                    retorno = Titanium.Utilitarios.Impressoras.MP2064.ImprimeBmpEspecial(caminhoImagem, -1, 100, 0);
                    ImprimeCabecalhoCupomSorteio(nomeImpressora);
                    // The blank line after the separator is in the same string here, while the
                    // 32-bit branch sends it as a separate call.
                    retorno = Titanium.Utilitarios.Impressoras.MP2064.FormataTX("================================================================\n\n", 1, 0, 0, 0, 0);
                    retorno = Titanium.Utilitarios.Impressoras.MP2064.FormataTX("Pedido Nº " + pedidoConsumoAtual.nume_pedido, 3, 0, 0, 1, 1);
                    string horaPedido = "          Hora:" + pedidoConsumoAtual.hora_pedido;
                    retorno = Titanium.Utilitarios.Impressoras.MP2064.FormataTX(horaPedido + "\n\n", 2, 0, 0, 0, 0);
                    retorno = Titanium.Utilitarios.Impressoras.MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                    retorno = Titanium.Utilitarios.Impressoras.MP2064.FormataTX(pedidoConsumoAtual.nome_cliente + "\n\n", 3, 0, 0, 1, 0);
                    // Order notes are sent as plain text through BematechTX rather than FormataTX,
                    // followed by a separate line break.
                    retorno = Titanium.Utilitarios.Impressoras.MP2064.BematechTX(pedidoConsumoAtual.obse_pedido);
                    retorno = Titanium.Utilitarios.Impressoras.MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.GerenciadorImpressoras.ImprimeRodapeValrazo(nomeImpressora);
                    retorno = Titanium.Utilitarios.Impressoras.MP2064.AcionaGuilhotina(0);
                    retorno = Titanium.Utilitarios.Impressoras.MP2064.FechaPorta();
                }
                else if (nomeImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
                {
                    // Same layout as the 64-bit branch through the MP2032 library; only how the
                    // line breaks are split between calls differs.
                    retorno = Titanium.Utilitarios.Impressoras.MP2032.ImprimeBmpEspecial(caminhoImagem, -1, 100, 0);
                    ImprimeCabecalhoCupomSorteio(nomeImpressora);
                    retorno = Titanium.Utilitarios.Impressoras.MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                    retorno = Titanium.Utilitarios.Impressoras.MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                    retorno = Titanium.Utilitarios.Impressoras.MP2032.FormataTX("Pedido Nº " + pedidoConsumoAtual.nume_pedido, 3, 0, 0, 1, 1);
                    string horaPedido = "          Hora:" + pedidoConsumoAtual.hora_pedido;
                    retorno = Titanium.Utilitarios.Impressoras.MP2032.FormataTX(horaPedido + "\n\n", 2, 0, 0, 0, 0);
                    retorno = Titanium.Utilitarios.Impressoras.MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                    retorno = Titanium.Utilitarios.Impressoras.MP2032.FormataTX(pedidoConsumoAtual.nome_cliente + "\n\n", 3, 0, 0, 1, 0);
                    // The line break after the notes is appended to the text here instead of being
                    // sent on its own.
                    retorno = Titanium.Utilitarios.Impressoras.MP2032.BematechTX(pedidoConsumoAtual.obse_pedido + "\n");
                    Titanium.Utilitarios.GerenciadorImpressoras.ImprimeRodapeValrazo(nomeImpressora);
                    retorno = Titanium.Utilitarios.Impressoras.MP2032.AcionaGuilhotina(0);
                    retorno = Titanium.Utilitarios.Impressoras.MP2032.FechaPorta();
                }
            }
        }
        /// <summary>
        /// Prints the company name, phone and formatted address at the top of the ticket. It needs
        /// the printer port already opened by the caller and prints nothing unless the model name
        /// contains "BEMATECH".
        /// </summary>
        public void ImprimeCabecalhoCupomSorteio(string modeloImpressora)
        {
            // Builds a three-character command from the codes 27, 51 and 18, which is sent through
            // ComandoTX before the header lines.
            int sGS = 27, sCaracter = 51, sLinespacing = 18;
            char GS = System.Convert.ToChar(sGS), Caracter = System.Convert.ToChar(sCaracter), Linespacing = System.Convert.ToChar(sLinespacing);
            string comando = Convert.ToString(GS) + Convert.ToString(Caracter) + Convert.ToString(Linespacing);
            // Company data comes from the logged-in registered company, not from the order.
            Titanium.sistema_empresa empresaValrazo = Login.EmpresaRegistrada;
            string enderecoEmpresa = empresaValrazo.ende_logradouro;
            // Parts are compared with "" only. For example, street "Rua A", number "10" and
            // district "Centro" give "Rua A, 10, Centro" plus a line break. With an empty district
            // the city follows after " - " on the same line. A null number still adds ", " because
            // null is not equal to "".
            enderecoEmpresa += (empresaValrazo.ende_numero != "") ? ", " + empresaValrazo.ende_numero : "";
            enderecoEmpresa += (empresaValrazo.ende_bairro != "") ? ", " + empresaValrazo.ende_bairro + "\n" : " - ";
            // A company with no municipality prints an empty city.
            enderecoEmpresa += empresaValrazo.sistema_municipio?.nome_municipio.ToUpper() + "/" + empresaValrazo.sistema_municipio?.esta_municipio;
            // The CEP is split by position and needs at least eight characters. For example,
            // "12345678" becomes " - CEP 12.345-678", and a shorter non-blank value makes
            // Substring throw.
            enderecoEmpresa += (!string.IsNullOrWhiteSpace(empresaValrazo.ende_cep)) ? " - CEP " + empresaValrazo.ende_cep.Substring(0, 2) + "." + empresaValrazo.ende_cep.Substring(2, 3) + "-" + empresaValrazo.ende_cep.Substring(5, 3) : "";
            // Header text goes through the same library choice as the caller, so the two must
            // agree on the 64-bit flag.
            if (modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
            {
                // The command is sent before the name and address so it comes ahead of all header
                // text.
                Titanium.Utilitarios.Impressoras.MP2064.ComandoTX(comando, comando.Length);
                Titanium.Utilitarios.Impressoras.MP2064.FormataTX(empresaValrazo.nome_fantasia + " - Telefone: " + empresaValrazo.fone_primario + "\n", 1, 0, 0, 0, 0);
                Titanium.Utilitarios.Impressoras.MP2064.FormataTX(enderecoEmpresa + "\n", 1, 0, 0, 0, 0);
            }
            else if (modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
            {
                Titanium.Utilitarios.Impressoras.MP2032.ComandoTX(comando, comando.Length);
                Titanium.Utilitarios.Impressoras.MP2032.FormataTX(empresaValrazo.nome_fantasia + " - Telefone: " + empresaValrazo.fone_primario + "\n", 1, 0, 0, 0, 0);
                Titanium.Utilitarios.Impressoras.MP2032.FormataTX(enderecoEmpresa + "\n", 1, 0, 0, 0, 0);
            }
        }
    }
}
