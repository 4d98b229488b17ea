/*
 * Prints a non-fiscal pre-sale ticket for a workshop service order on a thermal roll printer,
 * through the native MP2064 (64-bit process) or MP2032 (32-bit) printer library. The constructor
 * keeps the order and the data context, and reads company parameters once. ImprimeTicket then
 * refreshes the access point, checks that the printer model and port are configured, sets up and
 * opens the port, and writes the ticket in a fixed section order. The static header and footer
 * helpers write into the same open port, so they must run between IniciaPorta and FechaPorta. The
 * 64-bit and 32-bit branches are near copies; only the 32-bit one adds a received/remaining/change
 * block.
 */
using System;
using System.Linq;
using System.Text;
using Titanium;
using Titanium.Utilitarios.Impressoras;
using Titanium.Controles;
using System.Windows;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.OrdemServicoOficina.Relatorios
{
    /// <summary>
    /// Holds one order and its context for printing. All output goes straight to the printer
    /// through the library's static calls, so nothing is built up in memory apart from single
    /// lines.
    /// </summary>
    public class GeradorTicketOrdemServicoOficina
    {
        /// <summary>
        /// The order being printed. Its items, installments, customer and observation text fill
        /// every section of the ticket.
        /// </summary>
        private ralritor_o_s_oficina PreVendaAtual;
        /// <summary>
        /// Entity context used to look up the seller and to check whether a sale row shares this
        /// order's code.
        /// </summary>
        private RalritorEntidades Contexto;
        public string ResultadoGeracaoDanfce { get; set; }
        private bool UtilizaCouvertArtistico { get; set; }
        private bool UtilizaTaxaServico { get; set; }
        private string DescricaoVolumeTicket { get; set; }

        /// <summary>
        /// Reads the company parameters only here, so a parameter changed after this instance is
        /// built is not seen by ImprimeTicket.
        /// </summary>
        public GeradorTicketOrdemServicoOficina(ralritor_o_s_oficina preVendaAtual, RalritorEntidades contexto)
        {
            PreVendaAtual = preVendaAtual;
            Contexto = contexto;
            // A flag is true only when the stored parameter is exactly "S". Any other value,
            // including an empty one, counts as false.
            UtilizaCouvertArtistico = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_COUVERT_ARTISTICO_SN) == "S";
            UtilizaTaxaServico = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_TAXA_SERVICO_SN) == "S";
            // Wording printed after the summed item quantities. A blank value turns the volume
            // line off in both printing branches.
            DescricaoVolumeTicket = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_VOLUMES_TICKET_NFE);
        }

        /// <summary>
        /// Only model 1 (roll ticket) is handled; any other modeloTicket returns without output or
        /// message. Every failed check shows an alert and returns before anything is printed.
        /// </summary>
        public void ImprimeTicket(int modeloTicket)
        {
            var cultura = new System.Globalization.CultureInfo("en-US");
            if (modeloTicket == 1)
            {
                // Opens a fresh Titanium context so the access point's printer model and port are
                // reloaded from the database. If the row is not found, the cached
                // Login.PontoDeAcesso stays in use.
                var TitaniumContexto = new TitaniumEntidades(Login.ConexaoStringTitanium);

                var pontoDeAcessoAtual = TitaniumContexto.sistema_ponto_de_acesso.FirstOrDefault(p => p.codi_ponto_de_acesso == Login.PontoDeAcesso.codi_ponto_de_acesso);
                if (pontoDeAcessoAtual != null)
                    Login.PontoDeAcesso = pontoDeAcessoAtual;

                int retorno = 0;
                // The converter turns the stored model code into a model name. An empty name means
                // no thermal ticket printer is set for this access point.
                string modeloImpressoraTicket = new ConversorModeloImpressora().Convert(Login.PontoDeAcesso.mode_impressora_ticket, null, null, null).ToString();
                if (modeloImpressoraTicket == "")
                {
                    MensagemAlerta.Exibe("Opa! Para imprimir Ticket Modelo 1 (bobina) é necessário \nconfigurar este Ponto de Acesso com Impressora de Ticket Térmica.");
                    return;
                }
                // The port name is converted the same way. "REDE" selects the installed-printer
                // path below, and any other value is handed to IniciaPorta.
                string porta = new ConversorPortaImpressora().Convert(Login.PontoDeAcesso.port_impressora_ticket, null, null, null).ToString();
                if (String.IsNullOrEmpty(porta) && !string.IsNullOrEmpty(modeloImpressoraTicket))
                {
                    MensagemAlerta.Exibe(
                        String.Concat(Login.UsuarioRegistrado.nome_usuario, ", Falta informar a PORTA da Impressora de Ticket deste Ponto de Acesso/Pdv."));
                    return;
                }
                // Model setup is done only for BEMATECH names on a non-REDE port. On 64-bit, the
                // DLL is loaded before the first MP2064 call. Each listed name passes its own
                // argument to ConfiguraModeloImpressora. A BEMATECH name not in the list leaves
                // retorno at 0, which ends in the alert below.
                if (modeloImpressoraTicket.Contains("BEMATECH") && porta != "REDE")
                {
                    if (Login.Versao64Bits)
                        MP2064DllLoader.LoadDll();

                    // Configura Modelo
                    if (modeloImpressoraTicket == "MP 20 CI")
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    else if (modeloImpressoraTicket == "MP 20 TH")
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    else if (modeloImpressoraTicket == "MP 2000 CI")
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    else if (modeloImpressoraTicket == "MP 2000 TH")
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    else if (modeloImpressoraTicket == "BEMATECH MP-2100")
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    else if (modeloImpressoraTicket == "BEMATECH MP-2500")
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(8) : MP2032.ConfiguraModeloImpressora(8);
                    else if (modeloImpressoraTicket == "MP 4000")
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(5) : MP2032.ConfiguraModeloImpressora(5);
                    else if (modeloImpressoraTicket == "BEMATECH MP-4200")
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(7) : MP2032.ConfiguraModeloImpressora(7);
                    // A return of 0 from the model setup is treated as a failed connection. The
                    // alert shows the model, the port and the raw return value.
                    if (retorno == 0)
                    {
                        MensagemAlerta.Exibe(
                            String.Concat(Login.UsuarioRegistrado.nome_usuario, ", Conexão NÃO estabelecida com a impressora "
                            , modeloImpressoraTicket, " na ", porta, ". Retorno:", retorno));
                        return;
                    }
                }

                // On a REDE port the driver library is skipped. The name of an installed text
                // printer is looked up, and the method returns silently if there is none. Only the
                // literal string "TESTE" is sent raw; none of the ticket sections below are
                // written on this path.
                if (porta == "REDE")
                {

                    var xp = GerenciadorImpressoras.NomeImpressoraTextoInstalada();
                    if (String.IsNullOrEmpty(xp))
                        return;
                    StringBuilder software = new StringBuilder();
                    software.Append("Teste");

                    RawPrinterHelper.SendStringToPrinter(xp, "TESTE");

                }
                else
                {
                    // Only BEMATECH models open a port. For any other model, retorno stays 0 and
                    // falls into the connection alert, so the printing code below always runs with
                    // a BEMATECH model.
                    if (modeloImpressoraTicket.Contains("BEMATECH"))
                        retorno = Login.Versao64Bits ? MP2064.IniciaPorta(porta) : MP2032.IniciaPorta(porta);
                    // IniciaPorta results below 1 are treated as failure, and then nothing is
                    // printed or closed.
                    if (retorno < 1)
                    {
                        MensagemAlerta.Exibe(
                            String.Concat(Login.UsuarioRegistrado.nome_usuario, ", Conexão NÃO estabelecida com a impressora "
                            , modeloImpressoraTicket, " na porta ", porta, ". Retorno:", retorno));
                    }
                    else
                    {
                        // Company parameter naming the logo bitmap, which is printed first in both
                        // branches.
                        var nomeBmpCupom = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_NOME_BMP_CUPOM);

                        // The seller is optional: a missing funcionario row prints an empty seller
                        // name.
                        var vendedor = Contexto.geral_funcionario.FirstOrDefault(p => p.codi_funcionario == PreVendaAtual.codi_funcionario_vendedor);
                        var nomeVendedor = vendedor == null ? "" : vendedor.nome_funcionario;

                        // Both branches write the same sections in the same order: logo, header,
                        // title, order line, items, volumes, totals, payments, customer,
                        // observation, footer, cut, close. Keep them in step when changing the
                        // layout.
                        if (modeloImpressoraTicket.Contains("BEMATECH") && Login.Versao64Bits)
                        {

                            // Imprime Logo Marca da empresa antes de tudo.
                            MP2064.ImprimeBmpEspecial(nomeBmpCupom, -1, 100, 0);
                            // Writes the company name, phone and address through the already open
                            // MP2064 port.
                            ImprimeCabecalhoTicket(modeloImpressoraTicket);
                            MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);

                            // The title uses different formatting arguments from the 64-column
                            // body lines, as do the Mesa/Comanda line and the totals below.
                            MP2064.FormataTX("                   PRÉ-VENDA\n", 3, 0, 0, 0, 1);
                            MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);

                            // GERA PRE VENDA OU CONSIGNADO
                            if (PreVendaAtual.obse_ordem_servico_oficina != null && PreVendaAtual.obse_ordem_servico_oficina.Contains("Mesa/Comanda"))
                            {
                                // Centres the observation in 48 columns. Example: a 15-character
                                // text gives (48-15)/2+15 = 31, so it is padded left to 31 and
                                // right to 48. A text of 48 or more characters comes out
                                // unchanged.
                                var temp = PreVendaAtual.obse_ordem_servico_oficina.PadLeft((48 - PreVendaAtual.obse_ordem_servico_oficina.Length) / 2 + PreVendaAtual.obse_ordem_servico_oficina.Length, ' ').PadRight(48, ' ');
                                MP2064.FormataTX(temp + "\n", 3, 0, 0, 0, 1);
                                MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                // The date uses Value, so this line expects
                                // data_ordem_servico_oficina to be set. The same holds for the
                                // Ticket and Pré Venda lines.
                                MP2064.FormataTX("Data: " + PreVendaAtual.data_ordem_servico_oficina.Value.ToShortDateString() + " às " + PreVendaAtual.hora_ordem_servico_oficina + " hrs. Vend: " + nomeVendedor+"\n", 1, 0, 0, 0, 0);
                            }
                            else {

                                // The "Ticket nº" wording is used only when a ralritor_venda row has
                                // the same code as this order. Otherwise the line is labelled as a
                                // pre-sale date.
                                if (Contexto.ralritor_venda.Any(p => p.codi_venda == PreVendaAtual.codi_ordem_servico_oficina))
                                {
                                    // The text is cut to 64 characters, the width of the separator
                                    // lines, so a long seller name is cut off. The newline goes
                                    // out as a separate call after it.
                                    string strCupom = "Ticket nº: " + PreVendaAtual.codi_ordem_servico_oficina + " de " + PreVendaAtual.data_ordem_servico_oficina.Value.ToShortDateString() + " às " + PreVendaAtual.hora_ordem_servico_oficina + " hrs. Vend:" + nomeVendedor;
                                    MP2064.FormataTX(strCupom.Length < 64 ? strCupom : strCupom.Substring(0, 64), 1, 0, 0, 0, 0);
                                    MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                                }
                                else
                                {
                                    string strCupom = "Data Pré Venda: " + PreVendaAtual.codi_ordem_servico_oficina + " de " + PreVendaAtual.data_ordem_servico_oficina.Value.ToShortDateString() + " às " + PreVendaAtual.hora_ordem_servico_oficina + " hrs. Vend:" + nomeVendedor;
                                    MP2064.FormataTX(strCupom.Length < 64 ? strCupom : strCupom.Substring(0, 64), 1, 0, 0, 0, 0);
                                    MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                                }

                            }

                            // From here the lines are laid out for 64 columns, matching the "="
                            // and "-" separators.
                            MP2064.FormataTX("             *** NÃO VALE COMO DOCUMENTO FISCAL***  \n", 1, 0, 0, 0, 0);
                            MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                            // Column header for the item rows. Each row below prints only the
                            // barcode in the 30-column code/description field.
                            MP2064.FormataTX("Código Descrição                   Qtde Un    Vl Unit     Vl Tot\n", 1, 0, 0, 0, 1);
                            foreach (var item in PreVendaAtual.ralritor_o_s_oficina_item)
                            {
                                var ralritorOsItem = item;

                                // Pads barcodes shorter than 6 characters to 6. The later
                                // PadRight(30).Substring(0,30) fixes the field at 30 either way.
                                var codigoBarras = ralritorOsItem.ralritor_produto.codi_barras.ToString().Length < 6
                                        ? ralritorOsItem.ralritor_produto.codi_barras.ToString().PadRight(6, ' ')
                                        : ralritorOsItem.ralritor_produto.codi_barras.ToString();

                                // For non-fractional units, the part after the first comma is
                                // dropped. Example: "3,000" prints "3". Under a culture whose
                                // decimal separator is not a comma, nothing is split off.
                                var quantidade = !TrataBooleano.EhVerdadeiro(ralritorOsItem.ralritor_produto.stat_unidade_fracionavel)
                                    ? ralritorOsItem.qtde_produto.ToString().Split(',')[0]
                                    : ralritorOsItem.qtde_produto.ToString();

                                // Row layout: 30 code + 1 + 10 quantity + 1 + 3 unit + 9 unit
                                // price = 54 columns, with no newline yet. The next call finishes
                                // the row.
                                MP2064.FormataTX(codigoBarras.PadRight(30, ' ').Substring(0, 30)
                                    + " "
                                    + quantidade.PadLeft(10, ' ') + " "
                                    + ralritorOsItem.geral_unidade_medida.unid_medida.PadRight(3, ' ')
                                    + string.Format("{0:###,###,##0.00}", ralritorOsItem.valo_unitario).PadLeft(9, ' '), 1, 0, 0, 0, 0);

                                // With no item discount, " " plus a 9-wide total completes the row
                                // at 64 columns. Otherwise the row is closed and a separate
                                // discount/net line follows, with 8-wide values.
                                if (ralritorOsItem.valo_desconto == 0)
                                    MP2064.FormataTX(" "
                                        + string.Format("{0:###,###,##0.00}", ralritorOsItem.valo_total).PadLeft(9, ' ') + "\n", 1, 0, 0, 0, 0);
                                else
                                    MP2064.FormataTX("\n        (-)Desconto R$"
                                        + string.Format("{0:###,###,##0.00}", ralritorOsItem.valo_desconto).PadLeft(8, ' ')
                                        + "     =     Valor Líquido  "
                                        + string.Format("{0:###,###,##0.00}", ralritorOsItem.valo_total).PadLeft(8, ' ') + "\n", 1, 0, 0, 0, 0);

                            }

                            MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                            // Prints the summed quantities of all items as a volume count, in N0
                            // format (rounded, with group separators) and right-aligned in 29
                            // columns. Example: quantities 2 and 3,5 give "6" followed by the
                            // configured wording.
                            if (!string.IsNullOrWhiteSpace(DescricaoVolumeTicket))
                            {
                                var qtdeTotalVolumes = PreVendaAtual.ralritor_o_s_oficina_item.Sum(p => p.qtde_produto);
                                MP2064.FormataTX((string.Format("{0:N0}", qtdeTotalVolumes) + " " + DescricaoVolumeTicket)
                                    .PadLeft(29, ' ') + "\n", 3, 0, 0, 0, 1);
                                MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                            }


                            // Label (19) + " R$" padded to 16 + value padded to 12 = 47
                            // characters. The bruto, desconto and líquido lines share this layout
                            // so their values line up.
                            MP2064.FormataTX("Valor Total Bruto  " + " R$".PadLeft(16, ' ')
                                + string.Format("{0:###,###,##0.00}", PreVendaAtual.valo_bruto).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);
                            // The order-level discount line is printed only when the discount is
                            // positive. The bruto and líquido lines are always printed.
                            if (PreVendaAtual.valo_desconto > 0)
                            {
                                MP2064.FormataTX("(-)Desconto/Abatim." + " R$".PadLeft(16, ' ')
                                    + string.Format("{0:###,###,##0.00}", PreVendaAtual.valo_desconto).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);
                            }
                            MP2064.FormataTX("Valor TOTAL LÍQUIDO" + " R$".PadLeft(16, ' ')
                                    + string.Format("{0:###,###,##0.00}", PreVendaAtual.valo_liquido).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);

                            // -------------------------------------
                            // TIPOS DE PAGAMENTO
                            // -------------------------------------
                            if (PreVendaAtual.ralritor_o_s_oficina_parcela.Any())
                            {
                                // The payment block appears only when the order has installments.
                                // Each line holds a 30-column description and a 34-wide value,
                                // which is 64 columns.
                                MP2064.FormataTX("Forma de Pagamento                                 Valor APago R$\n", 1, 0, 0, 0, 0);
                                foreach (var parcela in PreVendaAtual.ralritor_o_s_oficina_parcela)
                                {
                                    var ralritorOsOficinaParcela = parcela;

                                    // Maps the installment's modality number to a payment
                                    // description for printing.
                                    string meioDePagamento = new Cash.Utilitarios.ConversorMeioDePagamentoDescricao()
                                        .Convert(ralritorOsOficinaParcela.nume_modalidade, null, null, null).ToString();
                                    MP2064.FormataTX(meioDePagamento.PadRight(30, ' ')
                                        + string.Format("{0:###,###,##0.00}", ralritorOsOficinaParcela.valo_parcela).PadLeft(34, ' ') + "\n", 1, 0, 0, 0, 0);
                                }
                            }


                            // -------------------------------------
                            // CLIENTE
                            // -------------------------------------
                            MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                            // A null or zero customer code prints "NÃO INFORMADO". Otherwise the
                            // linked geral_relacionamento is read, so that navigation must be
                            // loaded.
                            if (!GerenciadorObjetos.EstaNuloOuZero(PreVendaAtual.codi_relacionamento_cliente))
                            {
                                // No newline here. The CNPJ or CPF, when printed, continues on the
                                // same line, and the "\n" after the block closes it in every case.
                                MP2064.FormataTX("Cliente:" + PreVendaAtual.geral_relacionamento.nume_codigo_reduzido + '-' + PreVendaAtual.geral_relacionamento.nome_razao_social, 1, 0, 0, 0, 0);
                                // Document and address are printed only for customers whose
                                // reduced code is above 10. Lower codes print just the code and
                                // name.
                                if (PreVendaAtual.geral_relacionamento.nume_codigo_reduzido > 10)
                                {
                                    // CNPJ takes precedence; CPF is used only when the CNPJ is
                                    // blank.
                                    if (!string.IsNullOrWhiteSpace(PreVendaAtual.geral_relacionamento.nume_cnpj))
                                        MP2064.FormataTX(" CNPJ: " + PreVendaAtual.geral_relacionamento.nume_cnpj + "\n", 1, 0, 0, 0, 0);
                                    else if (!string.IsNullOrWhiteSpace(PreVendaAtual.geral_relacionamento.nume_cpf))
                                        MP2064.FormataTX(" CPF: " + PreVendaAtual.geral_relacionamento.nume_cpf + "\n", 1, 0, 0, 0, 0);
                                    // The address lines are written only when a street is filled
                                    // in. The neighbourhood is printed even if it is empty.
                                    if (!string.IsNullOrWhiteSpace(PreVendaAtual.geral_relacionamento.ende_logradouro))
                                    {
                                        MP2064.FormataTX("Endereço: " + PreVendaAtual.geral_relacionamento.ende_logradouro + " Bairro: " + PreVendaAtual.geral_relacionamento.ende_bairro + "\n", 1, 0, 0, 0, 0);
                                        // A customer with no municipality prints an empty city.
                                        // The CEP is appended to the same line without a
                                        // newline.
                                        MP2064.FormataTX("Cidade: " + PreVendaAtual.geral_relacionamento.sistema_municipio?.nome_municipio + "-" + PreVendaAtual.geral_relacionamento.sistema_municipio?.esta_municipio, 1, 0, 0, 0, 0);
                                        if (!string.IsNullOrWhiteSpace(PreVendaAtual.geral_relacionamento.ende_cep))
                                            MP2064.FormataTX(" Cep:" + PreVendaAtual.geral_relacionamento.ende_cep, 1, 0, 0, 0, 0);

                                    }
                                }

                            }
                            else
                            {
                                MP2064.FormataTX("Cliente : NÃO INFORMADO \n", 1, 0, 0, 0, 0);
                            }

                            // Ends whatever line the customer block left open (name, city or CEP)
                            // before the separator.
                            MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                            MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                            // -------------------------------------


                            if (!string.IsNullOrWhiteSpace(PreVendaAtual.obse_ordem_servico_oficina))
                            {
                                // The observation is printed in full here too, even when it
                                // already served as the Mesa/Comanda title above.
                                MP2064.FormataTX(PreVendaAtual.obse_ordem_servico_oficina + "\n", 1, 0, 0, 0, 0);
                                MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                            }


                            // The footer writes to the same open port, so it must come before the
                            // cut and FechaPorta.
                            ImprimeRodapeValrazo(modeloImpressoraTicket);

                            // Aciona Guilhotina
                            MP2064.AcionaGuilhotina(0); // param = 0 (total) e 1 (parcial)
                            // Closes the port opened by IniciaPorta. The header and footer helpers
                            // do not open or close it themselves.
                            MP2064.FechaPorta();
                        }
                        else if (modeloImpressoraTicket.Contains("BEMATECH") && !Login.Versao64Bits)
                        {
                            // Imprime Logo Marca da empresa antes de tudo.
                            MP2032.ImprimeBmpEspecial(nomeBmpCupom, -1, 100, 0);
                            // Writes the header through MP2032, since the header picks the library
                            // with the same 64-bit flag.
                            ImprimeCabecalhoTicket(modeloImpressoraTicket);
                            MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);

                            MP2032.FormataTX("                   PRÉ-VENDA\n", 3, 0, 0, 0, 1);
                            MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);

                            // GERA PRE VENDA OU CONSIGNADO
                            if (PreVendaAtual.obse_ordem_servico_oficina != null && PreVendaAtual.obse_ordem_servico_oficina.Contains("Mesa/Comanda"))
                            {
                                // Same 48-column centring as the 64-bit branch. Example: a
                                // 20-character text is padded left to (28/2)+20 = 34, then right
                                // to 48.
                                var temp = PreVendaAtual.obse_ordem_servico_oficina.PadLeft((48 - PreVendaAtual.obse_ordem_servico_oficina.Length) / 2 + PreVendaAtual.obse_ordem_servico_oficina.Length, ' ').PadRight(48, ' ');
                                MP2032.FormataTX(temp + "\n", 3, 0, 0, 0, 1);
                                MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                MP2032.FormataTX("Data: " + PreVendaAtual.data_ordem_servico_oficina.Value.ToShortDateString() + " às " + PreVendaAtual.hora_ordem_servico_oficina + " hrs. Vend: " + nomeVendedor + "\n", 1, 0, 0, 0, 0);
                            }
                            else {

                                // Same sale-code check as the 64-bit branch. This branch labels
                                // the other case "Data da Pré Venda", which is slightly longer and
                                // so reaches the 64-character cut sooner.
                                if (Contexto.ralritor_venda.Any(p => p.codi_venda == PreVendaAtual.codi_ordem_servico_oficina))
                                {
                                    string strCupom = "Ticket nº: " + PreVendaAtual.codi_ordem_servico_oficina + " de " + PreVendaAtual.data_ordem_servico_oficina.Value.ToShortDateString() + " às " + PreVendaAtual.hora_ordem_servico_oficina + " hrs. Vend:" + nomeVendedor;
                                    MP2032.FormataTX(strCupom.Length < 64 ? strCupom : strCupom.Substring(0, 64), 1, 0, 0, 0, 0);
                                    MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                                }
                                else
                                {
                                    // Cut to 64 characters like the Ticket line above; the newline
                                    // is a separate call.
                                    string strCupom = "Data da Pré Venda: " + PreVendaAtual.codi_ordem_servico_oficina + " de " + PreVendaAtual.data_ordem_servico_oficina.Value.ToShortDateString() + " às " + PreVendaAtual.hora_ordem_servico_oficina + " hrs. Vend:" + nomeVendedor;
                                    MP2032.FormataTX(strCupom.Length < 64 ? strCupom : strCupom.Substring(0, 64), 1, 0, 0, 0, 0);
                                    MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                                }

                            }

                            MP2032.FormataTX("             *** NÃO VALE COMO DOCUMENTO FISCAL***  \n", 1, 0, 0, 0, 0);
                            MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                            MP2032.FormataTX("Código Descrição                   Qtde Un    Vl Unit     Vl Tot\n", 1, 0, 0, 0, 1);
                            foreach (var item in PreVendaAtual.ralritor_o_s_oficina_item)
                            {
                                var ralritorOsItem = item;

                                // Barcode padding and the 54-column row layout below match the
                                // 64-bit branch exactly.
                                var codigoBarras = ralritorOsItem.ralritor_produto.codi_barras.ToString().Length < 6
                                        ? ralritorOsItem.ralritor_produto.codi_barras.ToString().PadRight(6, ' ')
                                        : ralritorOsItem.ralritor_produto.codi_barras.ToString();

                                // Whole-unit products lose everything after the first comma of
                                // their quantity text, as in the 64-bit branch.
                                var quantidade = !TrataBooleano.EhVerdadeiro(ralritorOsItem.ralritor_produto.stat_unidade_fracionavel)
                                    ? ralritorOsItem.qtde_produto.ToString().Split(',')[0]
                                    : ralritorOsItem.qtde_produto.ToString();

                                MP2032.FormataTX(codigoBarras.PadRight(30, ' ').Substring(0, 30)
                                    + " "
                                    + quantidade.PadLeft(10, ' ') + " "
                                    + ralritorOsItem.geral_unidade_medida.unid_medida.PadRight(3, ' ')
                                    + string.Format("{0:###,###,##0.00}", ralritorOsItem.valo_unitario).PadLeft(9, ' '), 1, 0, 0, 0, 0);

                                // A zero item discount keeps the total on the same 64-column row.
                                // A non-zero one moves the discount and net value to a new line.
                                if (ralritorOsItem.valo_desconto == 0)
                                    MP2032.FormataTX(" "
                                        + string.Format("{0:###,###,##0.00}", ralritorOsItem.valo_total).PadLeft(9, ' ') + "\n", 1, 0, 0, 0, 0);
                                else
                                    MP2032.FormataTX("\n        (-)Desconto R$"
                                        + string.Format("{0:###,###,##0.00}", ralritorOsItem.valo_desconto).PadLeft(8, ' ')
                                        + "     =     Valor Líquido  "
                                        + string.Format("{0:###,###,##0.00}", ralritorOsItem.valo_total).PadLeft(8, ' ') + "\n", 1, 0, 0, 0, 0);

                            }

                            MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                            if (!string.IsNullOrWhiteSpace(DescricaoVolumeTicket))
                            {
                                // Sums all item quantities into the volume count. Its formatting
                                // matches the 64-bit branch.
                                var qtdeTotalVolumes = PreVendaAtual.ralritor_o_s_oficina_item.Sum(p => p.qtde_produto);
                                MP2032.FormataTX((string.Format("{0:N0}", qtdeTotalVolumes) + " " + DescricaoVolumeTicket)
                                    .PadLeft(29, ' ') + "\n", 3, 0, 0, 0, 1);
                                MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                            }


                            // Totals use the same 47-character layout as in the 64-bit branch.
                            MP2032.FormataTX("Valor Total Bruto  " + " R$".PadLeft(16, ' ')
                                + string.Format("{0:###,###,##0.00}", PreVendaAtual.valo_bruto).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);
                            if (PreVendaAtual.valo_desconto > 0)
                            {
                                MP2032.FormataTX("(-)Desconto/Abatim." + " R$".PadLeft(16, ' ')
                                    + string.Format("{0:###,###,##0.00}", PreVendaAtual.valo_desconto).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);
                            }
                            MP2032.FormataTX("Valor TOTAL LÍQUIDO" + " R$".PadLeft(16, ' ')
                                + string.Format("{0:###,###,##0.00}", PreVendaAtual.valo_liquido).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);

                            // -------------------------------------
                            // TIPOS DE PAGAMENTO
                            // -------------------------------------
                            if (PreVendaAtual.ralritor_o_s_oficina_parcela.Any())
                            {
                                // Payment lines: 30-column description + 34-wide value.
                                MP2032.FormataTX("Forma de Pagamento                                 Valor APago R$\n", 1, 0, 0, 0, 0);
                                foreach (var parcela in PreVendaAtual.ralritor_o_s_oficina_parcela)
                                {
                                    var ralritorOsOficinaParcela = parcela;

                                    string meioDePagamento = new Cash.Utilitarios.ConversorMeioDePagamentoDescricao()
                                        .Convert(ralritorOsOficinaParcela.nume_modalidade, null, null, null).ToString();
                                    MP2032.FormataTX(meioDePagamento.PadRight(30, ' ')
                                        + string.Format("{0:###,###,##0.00}", ralritorOsOficinaParcela.valo_parcela).PadLeft(34, ' ') + "\n", 1, 0, 0, 0, 0);
                                }
                                // Only this branch totals the installments. A zero or negative sum
                                // skips the received/remaining/change lines.
                                var valoPago = PreVendaAtual.ralritor_o_s_oficina_parcela.Sum(p => p.valo_parcela);
                                if (valoPago > 0)
                                {
                                    MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                    MP2032.FormataTX("Valor RECEBIDO      " + " R$".PadLeft(30, ' ')
                                              + string.Format("{0:###,###,##0.00}", valoPago).PadLeft(14, ' ') + "\n", 1, 0, 0, 0, 0);
                                    // Net total minus paid. Example: líquido 100,00 and paid
                                    // 120,00 give -20,00, printed as change 20,00. Paid 80,00
                                    // gives 20,00 still to pay. An exact match prints neither
                                    // line.
                                    var valorTroco = PreVendaAtual.valo_liquido - valoPago;
                                    if (valorTroco > 0)
                                        MP2032.FormataTX("Valor Restante Pagar" + " R$".PadLeft(30, ' ')
                                                  + string.Format("{0:###,###,##0.00}", valorTroco).PadLeft(14, ' ') + "\n", 1, 0, 0, 0, 0);
                                    if (valorTroco < 0)
                                    {
                                        // The change is negated so it prints as a positive value.
                                        // Like the lines above, it is 20 + 30 + 14 = 64 columns
                                        // wide.
                                        MP2032.FormataTX("T R O C O           " + " R$".PadLeft(30, ' ')
                                                  + string.Format("{0:###,###,##0.00}", valorTroco * -1).PadLeft(14, ' ') + "\n", 1, 0, 0, 0, 0);
                                    }
                                }

                            }


                            // -------------------------------------
                            // CLIENTE
                            // -------------------------------------
                            MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                            // Same customer rules as the 64-bit branch: code null or zero means
                            // "NÃO INFORMADO", and details are shown only above reduced code 10.
                            if (!GerenciadorObjetos.EstaNuloOuZero(PreVendaAtual.codi_relacionamento_cliente))
                            {
                                MP2032.FormataTX("Cliente:" + PreVendaAtual.geral_relacionamento.nume_codigo_reduzido + '-' + PreVendaAtual.geral_relacionamento.nome_razao_social, 1, 0, 0, 0, 0);
                                if (PreVendaAtual.geral_relacionamento.nume_codigo_reduzido > 10)
                                {
                                    if (!string.IsNullOrWhiteSpace(PreVendaAtual.geral_relacionamento.nume_cnpj))
                                        MP2032.FormataTX(" CNPJ: " + PreVendaAtual.geral_relacionamento.nume_cnpj + "\n", 1, 0, 0, 0, 0);
                                    else if (!string.IsNullOrWhiteSpace(PreVendaAtual.geral_relacionamento.nume_cpf))
                                        MP2032.FormataTX(" CPF: " + PreVendaAtual.geral_relacionamento.nume_cpf + "\n", 1, 0, 0, 0, 0);
                                    if (!string.IsNullOrWhiteSpace(PreVendaAtual.geral_relacionamento.ende_logradouro))
                                    {
                                        MP2032.FormataTX("Endereço: " + PreVendaAtual.geral_relacionamento.ende_logradouro + " Bairro: " + PreVendaAtual.geral_relacionamento.ende_bairro + "\n", 1, 0, 0, 0, 0);
                                        // A missing municipality prints "Cidade: -". The CEP
                                        // continues on this line, and the "\n" after the block
                                        // ends it.
                                        MP2032.FormataTX("Cidade: " + PreVendaAtual.geral_relacionamento.sistema_municipio?.nome_municipio + "-" + PreVendaAtual.geral_relacionamento.sistema_municipio?.esta_municipio, 1, 0, 0, 0, 0);
                                        if (!string.IsNullOrWhiteSpace(PreVendaAtual.geral_relacionamento.ende_cep))
                                            MP2032.FormataTX(" Cep:" + PreVendaAtual.geral_relacionamento.ende_cep, 1, 0, 0, 0, 0);

                                    }
                                }

                            }
                            else
                            {
                                // The only customer output that ends its own line; the extra "\n"
                                // after it leaves a blank line.
                                MP2032.FormataTX("Cliente : NÃO INFORMADO \n", 1, 0, 0, 0, 0);
                            }

                            MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                            MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                            // -------------------------------------


                            if (!string.IsNullOrWhiteSpace(PreVendaAtual.obse_ordem_servico_oficina))
                            {
                                // Prints the full observation before the footer, as in the 64-bit
                                // branch.
                                MP2032.FormataTX(PreVendaAtual.obse_ordem_servico_oficina + "\n", 1, 0, 0, 0, 0);
                                MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                            }


                            // The footer runs while the MP2032 port is still open.
                            ImprimeRodapeValrazo(modeloImpressoraTicket);

                            // Aciona Guilhotina
                            MP2032.AcionaGuilhotina(0); // param = 0 (total) e 1 (parcial)
                            // Closes the MP2032 port opened by IniciaPorta in ImprimeTicket.
                            MP2032.FechaPorta();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DADOS DO CABEÇALHO DE TODOS OS CUPONS
        /// </summary>
        /// <param name="modeloImpressora"></param>
        public static void ImprimeCabecalhoTicket(string modeloImpressora)
        {
            // Reads the logged-in company, not the order, so every ticket carries the same header.
            // The caller must already have opened the library port.
            var empresa = Login.EmpresaRegistrada;
            #region Endereço

            // Builds the address piece by piece. Example: street "Rua A", number "10",
            // neighbourhood "Centro" gives "Rua A, 10, Centro\n" and then "CIDADE/UF". An empty
            // neighbourhood puts " - " in place of the newline, so the city stays on the first
            // line.
            var endereco = empresa.ende_logradouro;
            endereco += empresa.ende_numero != "" ? ", " + empresa.ende_numero : "";
            endereco += empresa.ende_bairro != "" ? ", " + empresa.ende_bairro + "\n" : " - ";
            // The municipality name is upper-cased. A missing municipality leaves just "/" between
            // the empty parts.
            endereco += empresa.sistema_municipio?.nome_municipio.ToUpper() + "/" + empresa.sistema_municipio?.esta_municipio;
            // The CEP is reformatted as 2.3-3 digits. Example: "12345678" gives " - CEP
            // 12.345-678". The Substring calls need at least eight characters, and a shorter
            // non-blank CEP throws.
            endereco += !string.IsNullOrWhiteSpace(empresa.ende_cep) ? " - CEP "
                + empresa.ende_cep.Substring(0, 2) + "."
                + empresa.ende_cep.Substring(2, 3) + "-"
                + empresa.ende_cep.Substring(5, 3) : "";

            #endregion

            // The three numeric codes become a three-character raw sequence, sent with ComandoTX
            // before the header text.
            int espaco = 27;
            int x = 51;
            int dois = 18;
            char Espa = Convert.ToChar(espaco);
            char X = Convert.ToChar(x);
            char Dois = Convert.ToChar(dois);
            string InitParams = string.Concat(Espa, X, Dois);

            #region Comando
            // Picks MP2064 or MP2032 with the same BEMATECH/64-bit test as ImprimeTicket. Any
            // other model name writes nothing.
            if (modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
            {
                // Cabecalho
                MP2064.ComandoTX(InitParams, InitParams.Length);
                // Company name and primary phone share one line. The address built above follows,
                // and its own embedded newline can split it over two lines.
                MP2064.FormataTX(empresa.nome_fantasia + " - Telefone: " + empresa.fone_primario + "\n", 1, 0, 0, 0, 0);
                MP2064.FormataTX(endereco + "\n", 1, 0, 0, 0, 0);
            }
            else if (modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
            {
                // Cabecalho
                MP2032.ComandoTX(InitParams, InitParams.Length);
                MP2032.FormataTX(empresa.nome_fantasia + " - Telefone: " + empresa.fone_primario + "\n", 1, 0, 0, 0, 0);
                MP2032.FormataTX(endereco + "\n", 1, 0, 0, 0, 0);
            }
            #endregion
        }

        /// <summary>
        /// MENSAGENS DO RODAPÉ DO SISTEMA
        /// </summary>
        /// <param name="modeloImpressora"></param>
        public static void ImprimeRodapeValrazo(string modeloImpressora)
        {
            // Tries up to three footer texts, each shorter than the last, until one fits in 65
            // columns. A SWEDA model goes straight to the second form, whatever its length.
            string msgNome = Login.NomeSistema + " Titanium   -  (00)0000-0000  - www.rodape-software.example";
            if (msgNome.Length > 65 || modeloImpressora.Contains("SWEDA"))
                msgNome = Login.NomeSistema + " Titanium (00)0000-0000 www.rodape-software.example";
            // The shortest form drops the phone. A system name long enough to exceed 65 even here
            // is printed anyway.
            if (msgNome.Length > 65)
                msgNome = Login.NomeSistema + " Titanium  www.rodape-software.example";


            // Centres the footer in 65 columns. The division is between integers, so an odd gap
            // loses its half column. Example: a 52-character text gives (65-52)/2 = 6, padded left
            // to 58.
            int centro = (int)Math.Round((double)((65 - msgNome.Length) / 2), 0);
            msgNome = msgNome.PadLeft(centro + msgNome.Length, ' ');

            // Only BEMATECH models print the footer. A SWEDA or other model shortens the text but
            // sends nothing.
            if (modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
                MP2064.FormataTX(msgNome + "\n", 1, 0, 0, 0, 0);
            else if (modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
                MP2032.FormataTX(msgNome + "\n", 1, 0, 0, 0, 0);
        }
    }

}
