/*
 * Prints a non-fiscal pre-sale ticket on a thermal receipt printer by sending formatted text lines
 * through the MP2064 driver wrapper (64-bit process) or the MP2032 wrapper (32-bit process). The
 * constructor reads company parameters once, and ImprimeTicket does the rest: it reloads the
 * access point's printer settings, resolves model and port, configures and opens the port, then
 * writes a fixed sequence of blocks before cutting the paper and closing the port. Those blocks
 * are header, title, sale info, items, volumes, totals, payments, customer, note and footer. The
 * static header and footer helpers choose the wrapper by the same test on the model name and
 * Login.Versao64Bits, so they only print while ImprimeTicket holds the port open. The two wrapper
 * branches lay out the same ticket, except for one sale-info label and a received/remaining/change
 * block that only the 32-bit branch prints.
 */
using Cash.Utilitarios;
using Ralritor;
using Ralritor.Utilitarios;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium.Utilitarios.Impressoras;

namespace Ralritor.Movimento.PreVenda.Relatorios
{
    /// <summary>
    /// Holds one pre-sale and the data context it came from, and turns them into a printed ticket;
    /// all printing goes to the port chosen from Login.PontoDeAcesso at print time.
    /// </summary>
    public class GeradorTicketPreVenda
    {
        /// <summary>
        /// The pre-sale being printed; its items, parcels, employee and customer navigation
        /// properties are read during printing, so they must still be loadable when ImprimeTicket
        /// runs.
        /// </summary>
        private ralritor_prevenda PreVendaAtual;
        /// <summary>
        /// Used only to check whether a sale exists whose code equals the pre-sale's code, which
        /// picks the label of the sale-info line.
        /// </summary>
        private RalritorEntidades Contexto;
        public string ResultadoGeracaoDanfce { get; set; }
        private bool UtilizaCouvertArtistico { get; set; }
        /// <summary>
        /// When this parameter is non-blank it enables the volume-count line and supplies the text
        /// printed after the summed quantity.
        /// </summary>
        private string DescricaoVolumeTicket { get; set; }
        private bool UtilizaTaxaServico { get; set; }
        /// <summary>
        /// Company parameters are read once here, so a parameter changed after construction is not
        /// seen by this instance.
        /// </summary>
        public GeradorTicketPreVenda(ralritor_prevenda preVendaAtual, RalritorEntidades contexto)
        {
            PreVendaAtual = preVendaAtual;
            Contexto = contexto;
            // Only the exact value "S" enables the flag; any other value, including null, leaves
            // it false.
            UtilizaCouvertArtistico = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_COUVERT_ARTISTICO_SN) == "S";
            UtilizaTaxaServico = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_TAXA_SERVICO_SN) == "S";
            DescricaoVolumeTicket = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_VOLUMES_TICKET_NFE);
        }
        /// <summary>
        /// Acts only when modeloTicket is 1; any other value returns without printing or showing a
        /// message.
        /// </summary>
        public void ImprimeTicket(int modeloTicket)
        {
            CultureInfo enUs = new CultureInfo("en-US");
            if (modeloTicket == 1)
            {
                // Reloads the access point from a fresh TitaniumEntidades context so printer model
                // and port edited after login are used; if no row matches, the cached
                // Login.PontoDeAcesso is kept.
                var pdvRecarregado = new TitaniumEntidades(Login.ConexaoStringTitanium).sistema_ponto_de_acesso.FirstOrDefault(p => p.codi_ponto_de_acesso == Login.PontoDeAcesso.codi_ponto_de_acesso);
                if (pdvRecarregado != null)
                    Login.PontoDeAcesso = pdvRecarregado;
                int resultado = 0;
                // The converter turns the stored model code into a model name; an empty name means
                // no thermal ticket printer is configured, and the user is told so at the next
                // step.
                var nomeImpressora = new ConversorModeloImpressora().Convert(Login.PontoDeAcesso.mode_impressora_ticket, null, null, null).ToString();
                if (nomeImpressora == "")
                { MensagemAlerta.Exibe("Opa! Para imprimir Ticket Modelo 1 (bobina) é necessário \nconfigurar este Ponto de Acesso com Impressora de Ticket Térmica."); }
                else
                {
                    var nomePortaImpressora = new ConversorPortaImpressora().Convert(Login.PontoDeAcesso.port_impressora_ticket, null, null, null).ToString();
                    // A configured model with no port stops here with a message naming the
                    // logged-in user, before any driver call is made.
                    if (string.IsNullOrEmpty(nomePortaImpressora) && !string.IsNullOrEmpty(nomeImpressora))
                    { MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Falta informar a PORTA da Impressora de Ticket deste Ponto de Acesso/Pdv."); }
                    else
                    {
                        // Model configuration runs only for names containing "BEMATECH" on a
                        // non-network port; a network port skips straight to the "REDE" branch
                        // below.
                        if (nomeImpressora.Contains("BEMATECH") && nomePortaImpressora != "REDE")
                        {
                            // On 64-bit the MP2064 library is loaded first, because every MP2064
                            // call that follows depends on it.
                            if (Login.Versao64Bits) MP2064DllLoader.LoadDll();
                            // Each recognised model name is mapped to the number passed to
                            // ConfiguraModeloImpressora. An unlisted name containing "BEMATECH"
                            // makes no call, leaves resultado at 0 and is rejected by the check
                            // below.
                            if (nomeImpressora == "MP 20 CI")
                                resultado = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                            else if (nomeImpressora == "MP 20 TH")
                                resultado = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                            else if (nomeImpressora == "MP 2000 CI")
                                resultado = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                            else if (nomeImpressora == "MP 2000 TH")
                                resultado = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                            else if (nomeImpressora == "BEMATECH MP-2100")
                                resultado = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                            else if (nomeImpressora == "BEMATECH MP-2500")
                                resultado = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(8) : MP2032.ConfiguraModeloImpressora(8);
                            else if (nomeImpressora == "MP 4000")
                                resultado = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(5) : MP2032.ConfiguraModeloImpressora(5);
                            else if (nomeImpressora == "BEMATECH MP-4200")
                                resultado = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(7) : MP2032.ConfiguraModeloImpressora(7);
                            // A zero return is treated as failure: the user sees the model, port
                            // and return code, and the method returns before the port is opened.
                            if (resultado == 0)
                            {
                                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Conexão NÃO estabelecida com a impressora " + nomeImpressora + " na " + nomePortaImpressora + ". Retorno:" + resultado.ToString());
                                return;
                            }
                        }
                        // A "REDE" port goes through RawPrinterHelper to the installed text
                        // printer and sends a fixed string instead of the ticket layout below.
                        if (nomePortaImpressora == "REDE")
                        {
                            var nomeImpressoraTexto = GerenciadorImpressoras.NomeImpressoraTextoInstalada();
                            // With no installed text printer name the method returns without any
                            // message.
                            if (string.IsNullOrEmpty(nomeImpressoraTexto)) return;
                            StringBuilder pedidoFormatado = new StringBuilder();
                            pedidoFormatado.Append("Teste");
                            RawPrinterHelper.SendStringToPrinter(nomeImpressoraTexto, "TESTE");
                        }
                        else
                        {
                            // Only names containing "BEMATECH" open a port. For any other name
                            // resultado keeps its earlier value of 0, so the check below shows the
                            // connection message and returns.
                            if (nomeImpressora.Contains("BEMATECH"))
                                resultado = Login.Versao64Bits ? MP2064.IniciaPorta(nomePortaImpressora) : MP2032.IniciaPorta(nomePortaImpressora);
                            // IniciaPorta returning less than 1 is treated as a failed connection;
                            // nothing is printed and the port is not closed.
                            if (resultado < 1)
                            {
                                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Conexão NÃO estabelecida com a impressora " + nomeImpressora + " na porta " + nomePortaImpressora + ". Retorno:" + resultado.ToString());
                                return;
                            }
                            else
                            {
                                //-- Inicia impressão de Texto
                                var localImagemCabecalho = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_CAMINHO_DA_IMAGEM_CABECALHO_TICKET_VENDA);
                                // The wrapper is chosen again by the same test used in
                                // ImprimeCabecalhoTicket and ImprimeRodapeValrazo, so header, body
                                // and footer all go to the same driver.
                                if (nomeImpressora.Contains("BEMATECH") && Login.Versao64Bits)
                                {
                                    // The header image path comes from a company parameter and is
                                    // printed before the text header.
                                    MP2064.ImprimeBmpEspecial(localImagemCabecalho, -1, 100, 0);
                                    ImprimeCabecalhoTicket(nomeImpressora);
                                    // The title block is framed by 64-character rules, the same
                                    // width every separator line on this ticket uses.
                                    MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                                    MP2064.FormataTX("                   PRÉ-VENDA\n", 3, 0, 0, 0, 1);
                                    MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                                    // A note containing "Mesa/Comanda" gets a centred
                                    // table/comanda heading and a date line; any other note, or
                                    // none, gets the numbered sale-info line instead.
                                    if ((PreVendaAtual.obse_prevenda != null &&  PreVendaAtual.obse_prevenda.Contains("Mesa/Comanda")))
                                    {
                                        // For a pre-sale operation, everything after the first 16
                                        // characters of the note is used, and each "/" becomes the
                                        // comanda label. A note shorter than 16 characters gets
                                        // the plain label.
                                        string filtro = PreVendaAtual.obse_prevenda.Length >= 16 && PreVendaAtual.tipo_operacao == GerenciadorTipoOperacaoDTO.codigoTipoOperacaoId_PreVenda ? "MESA: " + PreVendaAtual.obse_prevenda.Substring(16, PreVendaAtual.obse_prevenda.Length - 16).Replace("/", "  COMANDA N° : ") : "PRÉ-VENDA";
                                        // Centres filtro in 48 columns. For "MESA: 5" (7 chars),
                                        // (48 - 7) / 2 = 20, PadLeft(27) adds 20 spaces and
                                        // PadRight(48) fills the rest. A filtro longer than 48
                                        // comes out unpadded, because PadLeft and PadRight never
                                        // shorten a string.
                                        string descricao = filtro.PadLeft(((48 - filtro.Length) / 2) + filtro.Length, ' ').PadRight(48, ' ');
                                        MP2064.FormataTX(descricao + "\n", 3, 0, 0, 0, 1);
                                        MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                        // data_prevenda.Value throws InvalidOperationException
                                        // when the date is null, so a pre-sale must have a date to
                                        // be printed.
                                        MP2064.FormataTX("Data: " + PreVendaAtual.data_prevenda.Value.ToShortDateString() +
                                                         " às " + PreVendaAtual.hora_prevenda +
                                                         " hrs. Vend: " + PreVendaAtual.geral_funcionario.nome_funcionario + "\n",
                                                        1, 0, 0, 0, 0);
                                    }
                                    else
                                    {
                                        // The label depends on whether a sale row shares the
                                        // pre-sale's code: "Ticket nº" if one exists, "Venda nº"
                                        // otherwise.
                                        if (Contexto.ralritor_venda.Any(p => p.codi_venda == PreVendaAtual.codi_prevenda))
                                        {
                                            var infoVenda2 = "Ticket nº: " + PreVendaAtual.codi_prevenda + " de " + PreVendaAtual.data_prevenda.Value.ToShortDateString() + " às " + PreVendaAtual.hora_prevenda + " hrs. Vend:" + PreVendaAtual.geral_funcionario.nome_funcionario;
                                            // Lines of 64 characters or more are cut to their
                                            // first 64, the printable width; shorter lines are
                                            // printed whole and followed by a separate newline.
                                            MP2064.FormataTX(infoVenda2.Length < 64 ? infoVenda2 : infoVenda2.Substring(0, 64), 1, 0, 0, 0, 0);
                                            MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                                        }
                                        else
                                        {
                                            var infoVenda1 = "Venda nº: " + PreVendaAtual.codi_prevenda + " de " + PreVendaAtual.data_prevenda.Value.ToShortDateString() + " às " + PreVendaAtual.hora_prevenda + " hrs. Vend:" + PreVendaAtual.geral_funcionario.nome_funcionario;
                                            MP2064.FormataTX(infoVenda1.Length < 64 ? infoVenda1 : infoVenda1.Substring(0, 64), 1, 0, 0, 0, 0);
                                            MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                                        }
                                    }
                                    // Every ticket printed by this method carries the non-fiscal
                                    // notice, whatever branch chose the heading above.
                                    MP2064.FormataTX("             *** NÃO VALE COMO DOCUMENTO FISCAL***  \n", 1, 0, 0, 0, 0);
                                    MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                    // Column headings for the item rows below; each row is built
                                    // to fit under them in 64 columns.
                                    MP2064.FormataTX("Código Descrição                   Qtde Un    Vl Unit     Vl Tot\n", 1, 0, 0, 0, 1);
                                    foreach (var prod in PreVendaAtual.ralritor_prevenda_item)
                                    {
                                        // The barcode is padded to at least 6 characters so the
                                        // description always starts after a full code column;
                                        // longer codes are kept whole.
                                        string CodigoProduto = prod.ralritor_produto.codi_barras.ToString();
                                        CodigoProduto = CodigoProduto.ToString().Length < 6 ? CodigoProduto.ToString().PadRight(6, ' ') : CodigoProduto;
                                        // A non-null, non-zero comp_peca_metro appends " X
                                        // <length> m" to the product name.
                                        string desProduto = prod.ralritor_produto.nome_produto + (GerenciadorObjetos.EstaNuloOuZero(prod.comp_peca_metro) ? "" : " X " + prod.comp_peca_metro + " m");
                                        // Padding the description to 40 makes the string at least
                                        // 6 + 1 + 40 = 47 characters, so Substring(0, 30) below
                                        // cannot run past its end. For code "123" the first 30
                                        // characters are "123   ", a space and 23 characters of
                                        // description.
                                        CodigoProduto = CodigoProduto + " " + desProduto.PadRight(40, ' ');
                                        // For a non-fractional unit only the text before the first
                                        // comma is kept: where the current culture writes decimals
                                        // with a comma, 3,000 prints as 3. Fractional units print
                                        // the full value.
                                        string quantidade = prod.ralritor_produto.stat_unidade_fracionavel != true ? prod.qtde_produto.ToString().Split(',')[0] : prod.qtde_produto.ToString();
                                        // This row has no trailing newline; the total, or a line
                                        // break followed by discount or couvert text, completes
                                        // it.
                                        MP2064.FormataTX(CodigoProduto.Substring(0, 30) + " " + quantidade.PadLeft(10, ' ') + " " + prod.geral_unidade_medida.unid_medida.PadRight(3, ' ') + string.Format("{0:###,###,##0.00}", prod.valo_unitario).PadLeft(9, ' '), 1, 0, 0, 0, 0);
                                        // With no item discount the total is appended to the same
                                        // row and the row ends; any other discount value prints an
                                        // extra line instead.
                                        if (prod.valo_desconto == 0)
                                            MP2064.FormataTX(" " + string.Format("{0:###,###,##0.00}", prod.valo_total).PadLeft(9, ' ') + "\n", 1, 0, 0, 0, 0);
                                        else
                                        {
                                            // A service product with couvert enabled shows its
                                            // total labelled as couvert rather than a discount and
                                            // net-value line.
                                            if(prod.ralritor_produto.stat_servico == true && UtilizaCouvertArtistico)
                                                MP2064.FormataTX("\n        Couvert  R$" + string.Format("{0:###,###,##0.00}", prod.valo_total).PadLeft(8, ' '), 1, 0, 0, 0, 0);
                                            else
                                                MP2064.FormataTX("\n        (-)Desconto R$" + string.Format("{0:###,###,##0.00}", prod.valo_desconto).PadLeft(8, ' ') +
                                                             "     =     Valor Líquido  " + string.Format("{0:###,###,##0.00}", prod.valo_total).PadLeft(8, ' ') + "\n", 1, 0, 0, 0, 0);
                                        }
                                    }
                                    MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                    // The volume line prints only when the parameter is non-blank.
                                    // Its number is the sum of qtde_produto over all items, with
                                    // nulls skipped, formatted with no decimals: quantities 2 and
                                    // 3 give "5 " followed by the parameter text, padded left to
                                    // 29 columns.
                                    if (!string.IsNullOrWhiteSpace(DescricaoVolumeTicket))
                                    {
                                        decimal? valorFutura = PreVendaAtual.ralritor_prevenda_item.Sum(p => p.qtde_produto);
                                        MP2064.FormataTX((string.Format("{0:N0}", valorFutura) + " " + DescricaoVolumeTicket).PadLeft(29, ' ') + "\n", 3, 0, 0, 0, 1);
                                        MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                    }                                    
                                    // Each total line pads " R$" to 16 columns and the value to 12
                                    // after a 19-character label, so the three totals line up.
                                    MP2064.FormataTX("Valor Total Bruto  " + " R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", PreVendaAtual.valo_bruto).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);
                                    // The discount line is skipped when valo_desconto is zero,
                                    // negative or null, because a comparison with null is false.
                                    if (PreVendaAtual.valo_desconto > 0)
                                    {
                                        MP2064.FormataTX("(-)Desconto/Abatim." + " R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", PreVendaAtual.valo_desconto).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);
                                    }
                                    MP2064.FormataTX("Valor TOTAL LÍQUIDO" + " R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", PreVendaAtual.valo_liquido).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);

                                    // The payment section is omitted when the pre-sale has no
                                    // parcels.
                                    if (PreVendaAtual.ralritor_prevenda_parcela.Any())
                                    {
                                        MP2064.FormataTX("Forma de Pagamento                                 Valor APago R$\n", 1, 0, 0, 0, 0);
                                        foreach (var prod in PreVendaAtual.ralritor_prevenda_parcela)
                                        {
                                            // Converts the numeric payment modality into its
                                            // printable description.
                                            string descricaoModalidade = new ConversorMeioDePagamentoDescricao().Convert(prod.nume_modalidade, null, null, null).ToString();
                                            // 30 columns for the description plus 34 for the
                                            // right-aligned value fill the 64-column line.
                                            MP2064.FormataTX(descricaoModalidade.PadRight(30, ' ') + string.Format("{0:###,###,##0.00}", prod.valo_parcela).PadLeft(34, ' ') + "\n", 1, 0, 0, 0, 0);
                                        }
                                    }
                                    MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                                    // A null or zero customer code prints "NÃO INFORMADO";
                                    // otherwise the customer's reduced code and name are printed.
                                    if (!GerenciadorObjetos.EstaNuloOuZero(PreVendaAtual.codi_relacionamento_cliente))
                                    {
                                        MP2064.FormataTX("Cliente:" + PreVendaAtual.geral_relacionamento.nume_codigo_reduzido + '-' + PreVendaAtual.geral_relacionamento.nome_razao_social, 1, 0, 0, 0, 0);
                                        // Document and address lines appear only for customers
                                        // whose reduced code is above 10; codes of 10 or less
                                        // print the name alone.
                                        if (PreVendaAtual.geral_relacionamento.nume_codigo_reduzido > 10)
                                        {
                                            // CNPJ takes precedence; CPF is printed only when CNPJ
                                            // is blank, and nothing when both are blank.
                                            if (!string.IsNullOrWhiteSpace(PreVendaAtual.geral_relacionamento.nume_cnpj))
                                                MP2064.FormataTX(" CNPJ: " + PreVendaAtual.geral_relacionamento.nume_cnpj + "\n", 1, 0, 0, 0, 0);
                                            else if (!string.IsNullOrWhiteSpace(PreVendaAtual.geral_relacionamento.nume_cpf))
                                                MP2064.FormataTX(" CPF: " + PreVendaAtual.geral_relacionamento.nume_cpf + "\n", 1, 0, 0, 0, 0);
                                            // The city and CEP lines depend on a street being set.
                                            // A customer with no municipality prints an empty city.
                                            if (!string.IsNullOrWhiteSpace(PreVendaAtual.geral_relacionamento.ende_logradouro))
                                            {
                                                MP2064.FormataTX("Endereço: " + PreVendaAtual.geral_relacionamento.ende_logradouro + " Bairro: " +
                                                                 PreVendaAtual.geral_relacionamento.ende_bairro + "\n", 1, 0, 0, 0, 0);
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
                                    MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                                    MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                    // The note is printed in full at the end, including notes
                                    // already used for the table heading above.
                                    if (!string.IsNullOrWhiteSpace(PreVendaAtual.obse_prevenda))
                                    {
                                        MP2064.FormataTX(PreVendaAtual.obse_prevenda + "\n", 1, 0, 0, 0, 0);
                                        MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                    }
                                    // The footer is printed while the port is still open; only
                                    // after that is the paper cut and the port opened by
                                    // IniciaPorta closed.
                                    ImprimeRodapeValrazo(nomeImpressora);
                                    MP2064.AcionaGuilhotina(0);
                                    MP2064.FechaPorta();
                                }
                                else if (nomeImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
                                {
                                    // Same layout as the 64-bit branch. It differs in the label of
                                    // the sale-info line when no matching sale exists, and in the
                                    // received/remaining/change lines after the payments.
                                    MP2032.ImprimeBmpEspecial(localImagemCabecalho, -1, 100, 0);
                                    ImprimeCabecalhoTicket(nomeImpressora);
                                    MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                                    MP2032.FormataTX("                   PRÉ-VENDA\n", 3, 0, 0, 0, 1);
                                    MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                                    if ((PreVendaAtual.obse_prevenda != null && PreVendaAtual.obse_prevenda.Contains("Mesa/Comanda")))
                                    {
                                        string filtro = PreVendaAtual.obse_prevenda.Length >= 16 && PreVendaAtual.tipo_operacao == GerenciadorTipoOperacaoDTO.codigoTipoOperacaoId_PreVenda ? "MESA: " + PreVendaAtual.obse_prevenda.Substring(16, PreVendaAtual.obse_prevenda.Length - 16).Replace("/", "  COMANDA N° : ") : "PRÉ-VENDA";
                                        string descricao = filtro.PadLeft(((48 - filtro.Length) / 2) + filtro.Length, ' ').PadRight(48, ' ');
                                        MP2032.FormataTX(descricao + "\n", 3, 0, 0, 0, 1);
                                        MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                        MP2032.FormataTX("Data: " + PreVendaAtual.data_prevenda.Value.ToShortDateString() +
                                                         " às " + PreVendaAtual.hora_prevenda +
                                                         " hrs. Vend: " + PreVendaAtual.geral_funcionario.nome_funcionario + "\n",
                                                         1, 0, 0, 0, 0);
                                    }
                                    else
                                    {
                                        if (Contexto.ralritor_venda.Any(p => p.codi_venda == PreVendaAtual.codi_prevenda))
                                        {
                                            var infoVenda2 = "Ticket nº: " + PreVendaAtual.codi_prevenda + " de " + PreVendaAtual.data_prevenda.Value.ToShortDateString() + " às " + PreVendaAtual.hora_prevenda + " hrs. Vend:" + PreVendaAtual.geral_funcionario.nome_funcionario;
                                            MP2032.FormataTX(infoVenda2.Length < 64 ? infoVenda2 : infoVenda2.Substring(0, 64), 1, 0, 0, 0, 0);
                                            MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                                        }
                                        else
                                        {
                                            // This label is used when no sale row shares the
                                            // pre-sale's code; the matching case above prints
                                            // "Ticket nº" as in the 64-bit branch.
                                            var infoVenda1 = "Data da Pré Venda: " + PreVendaAtual.codi_prevenda + " de " + PreVendaAtual.data_prevenda.Value.ToShortDateString() + " às " + PreVendaAtual.hora_prevenda + " hrs. Vend:" + PreVendaAtual.geral_funcionario.nome_funcionario;
                                            MP2032.FormataTX(infoVenda1.Length < 64 ? infoVenda1 : infoVenda1.Substring(0, 64), 1, 0, 0, 0, 0);
                                            MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                                        }
                                    }
                                    MP2032.FormataTX("             *** NÃO VALE COMO DOCUMENTO FISCAL***  \n", 1, 0, 0, 0, 0);
                                    MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                    MP2032.FormataTX("Código Descrição                   Qtde Un    Vl Unit     Vl Tot\n", 1, 0, 0, 0, 1);
                                    foreach (var prod in PreVendaAtual.ralritor_prevenda_item)
                                    {
                                        string CodigoProduto = prod.ralritor_produto.codi_barras.ToString();
                                        CodigoProduto = CodigoProduto.ToString().Length < 6 ? CodigoProduto.ToString().PadRight(6, ' ') : CodigoProduto;
                                        string desProduto = prod.ralritor_produto.nome_produto + (GerenciadorObjetos.EstaNuloOuZero(prod.comp_peca_metro) ? "" : " X " + prod.comp_peca_metro + " m");
                                        CodigoProduto = CodigoProduto + " " + desProduto.PadRight(40, ' ');
                                        string quantidade = prod.ralritor_produto.stat_unidade_fracionavel != true ? prod.qtde_produto.ToString().Split(',')[0] : prod.qtde_produto.ToString();
                                        MP2032.FormataTX(CodigoProduto.Substring(0, 30) + " " + quantidade.PadLeft(10, ' ') + " " + prod.geral_unidade_medida.unid_medida.PadRight(3, ' ') + string.Format("{0:###,###,##0.00}", prod.valo_unitario).PadLeft(9, ' '), 1, 0, 0, 0, 0);
                                        if (prod.valo_desconto == 0)
                                            MP2032.FormataTX(" " + string.Format("{0:###,###,##0.00}", prod.valo_total).PadLeft(9, ' ') + "\n", 1, 0, 0, 0, 0);
                                        else
                                        {
                                            if (prod.ralritor_produto.stat_servico == true && UtilizaCouvertArtistico)
                                                MP2032.FormataTX("\n        Couvert  R$" + string.Format("{0:###,###,##0.00}", prod.valo_total).PadLeft(8, ' '), 1, 0, 0, 0, 0);
                                            else
                                                MP2032.FormataTX("\n        (-)Desconto R$" + string.Format("{0:###,###,##0.00}", prod.valo_desconto).PadLeft(8, ' ') +
                                                             "     =     Valor Líquido  " + string.Format("{0:###,###,##0.00}", prod.valo_total).PadLeft(8, ' ') + "\n", 1, 0, 0, 0, 0);
                                        }
                                    }
                                    MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                    if (!string.IsNullOrWhiteSpace(DescricaoVolumeTicket))
                                    {
                                        decimal? valorFutura = PreVendaAtual.ralritor_prevenda_item.Sum(p => p.qtde_produto);
                                        MP2032.FormataTX((string.Format("{0:N0}", valorFutura) + " " + DescricaoVolumeTicket).PadLeft(29, ' ') + "\n", 3, 0, 0, 0, 1);
                                        MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                    }
                                    MP2032.FormataTX("Valor Total Bruto  " + " R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", PreVendaAtual.valo_bruto).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);
                                    if (PreVendaAtual.valo_desconto > 0)
                                    {
                                        MP2032.FormataTX("(-)Desconto/Abatim." + " R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", PreVendaAtual.valo_desconto).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);
                                    }
                                    MP2032.FormataTX("Valor TOTAL LÍQUIDO" + " R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", PreVendaAtual.valo_liquido).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);

                                    if (PreVendaAtual.ralritor_prevenda_parcela.Any())
                                    {
                                        MP2032.FormataTX("Forma de Pagamento                                 Valor APago R$\n", 1, 0, 0, 0, 0);
                                        foreach (var prod in PreVendaAtual.ralritor_prevenda_parcela)
                                        {
                                            string descricaoModalidade = new ConversorMeioDePagamentoDescricao().Convert(prod.nume_modalidade, null, null, null).ToString();
                                            MP2032.FormataTX(descricaoModalidade.PadRight(30, ' ') + string.Format("{0:###,###,##0.00}", prod.valo_parcela).PadLeft(34, ' ') + "\n", 1, 0, 0, 0, 0);
                                        }
                                        // Sums the parcel values, skipping nulls, to show what was
                                        // received; a total of zero or less prints no received
                                        // block.
                                        decimal? totalParcelas = PreVendaAtual.ralritor_prevenda_parcela.Sum(p => p.valo_parcela);
                                        if (totalParcelas > 0)
                                        {
                                            MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                            MP2032.FormataTX("Valor RECEBIDO      " + " R$".PadLeft(30, ' ') + string.Format("{0:###,###,##0.00}", totalParcelas).PadLeft(14, ' ') + "\n", 1, 0, 0, 0, 0);
                                            // Remaining equals net total minus received. Net 50,00
                                            // with parcels of 60,00 gives -10,00, printed as
                                            // change of 10,00. A positive value prints as amount
                                            // still due, and exactly zero prints neither line. A
                                            // null valo_liquido makes the result null, and both
                                            // comparisons are then false.
                                            decimal? valorRestante = PreVendaAtual.valo_liquido - totalParcelas;
                                            if (valorRestante > 0)
                                                MP2032.FormataTX("Valor Restante Pagar" + " R$".PadLeft(30, ' ') + string.Format("{0:###,###,##0.00}", valorRestante).PadLeft(14, ' ') + "\n", 1, 0, 0, 0, 0);
                                            if (valorRestante < 0)
                                                MP2032.FormataTX("T R O C O           " + " R$".PadLeft(30, ' ') + string.Format("{0:###,###,##0.00}", valorRestante * -1).PadLeft(14, ' ') + "\n", 1, 0, 0, 0, 0);
                                        }
                                    }
                                    MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                                    if (!GerenciadorObjetos.EstaNuloOuZero(PreVendaAtual.codi_relacionamento_cliente))
                                    {
                                        MP2032.FormataTX("Cliente:" + PreVendaAtual.geral_relacionamento.nume_codigo_reduzido + '-' + PreVendaAtual.geral_relacionamento.nome_razao_social, 1, 0, 0, 0, 0);
                                        // Same threshold as the 64-bit branch: document and
                                        // address only for reduced codes above 10.
                                        if(PreVendaAtual.geral_relacionamento.nume_codigo_reduzido > 10)
                                        {
                                            if (!string.IsNullOrWhiteSpace(PreVendaAtual.geral_relacionamento.nume_cnpj))
                                                MP2032.FormataTX(" CNPJ: " + PreVendaAtual.geral_relacionamento.nume_cnpj + "\n", 1, 0, 0, 0, 0);
                                            else if (!string.IsNullOrWhiteSpace(PreVendaAtual.geral_relacionamento.nume_cpf))
                                                MP2032.FormataTX(" CPF: " + PreVendaAtual.geral_relacionamento.nume_cpf + "\n", 1, 0, 0, 0, 0);
                                            if (!string.IsNullOrWhiteSpace(PreVendaAtual.geral_relacionamento.ende_logradouro))
                                            {
                                                MP2032.FormataTX("Endereço: " + PreVendaAtual.geral_relacionamento.ende_logradouro + " Bairro: " +
                                                                 PreVendaAtual.geral_relacionamento.ende_bairro + "\n", 1, 0, 0, 0, 0);
                                                MP2032.FormataTX("Cidade: " + PreVendaAtual.geral_relacionamento.sistema_municipio?.nome_municipio + "-" + PreVendaAtual.geral_relacionamento.sistema_municipio?.esta_municipio, 1, 0, 0, 0, 0);
                                                if (!string.IsNullOrWhiteSpace(PreVendaAtual.geral_relacionamento.ende_cep))
                                                    MP2032.FormataTX(" Cep:" + PreVendaAtual.geral_relacionamento.ende_cep, 1, 0, 0, 0, 0);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MP2032.FormataTX("Cliente : NÃO INFORMADO \n", 1, 0, 0, 0, 0);
                                    }
                                    MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                                    MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                    if (!string.IsNullOrWhiteSpace(PreVendaAtual.obse_prevenda))
                                    {
                                        MP2032.FormataTX(PreVendaAtual.obse_prevenda + "\n", 1, 0, 0, 0, 0);
                                        MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                                    }
                                    // Footer, paper cut and port close, in the same order as the
                                    // 64-bit branch.
                                    ImprimeRodapeValrazo(nomeImpressora);
                                    MP2032.AcionaGuilhotina(0);
                                    MP2032.FechaPorta();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints the company header through whichever wrapper matches the model name and process
        /// bitness. A model name without "BEMATECH" prints nothing, and it relies on the caller
        /// having opened the port.
        /// </summary>
        public static void ImprimeCabecalhoTicket(string modeloImpressora)
        {
            int a = 27;
            int b = 51;
            int c = 18;
            char d = Convert.ToChar(a);
            char f = Convert.ToChar(b);
            char g = Convert.ToChar(c);
            // The three character codes are sent to the printer as one raw command via ComandoTX
            // before the header text.
            string espaco = string.Concat(d, f, g);
            var empresa = Login.EmpresaRegistrada;
            string enderecoEmpresa = empresa.ende_logradouro;
            // The street number is appended after ", " whenever it is not the empty string.
            enderecoEmpresa += empresa.ende_numero != "" ? ", " + empresa.ende_numero : "";
            // With a district, the address ends the line after it and the city goes on the next
            // line; without one, " - " keeps the city on the same line.
            enderecoEmpresa += empresa.ende_bairro != "" ? ", " + empresa.ende_bairro + "\n" : " - ";
            // The ?. covers the whole chain, so a company with no municipality yields just "/"
            // here. A municipality whose name is null throws on ToUpper.
            enderecoEmpresa += empresa.sistema_municipio?.nome_municipio.ToUpper() + "/" + empresa.sistema_municipio?.esta_municipio;
            // A non-blank CEP is printed as 2.3-3 digits, so "12345678" becomes "12.345-678". A
            // CEP shorter than 8 characters makes Substring throw ArgumentOutOfRangeException.
            enderecoEmpresa += !string.IsNullOrWhiteSpace(empresa.ende_cep) ? " - CEP " + empresa.ende_cep.Substring(0, 2) + "." + empresa.ende_cep.Substring(2, 3) + "-" + empresa.ende_cep.Substring(5, 3) : "";
            if (modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
            {
                MP2064.ComandoTX(espaco, espaco.Length);
                MP2064.FormataTX(empresa.nome_fantasia + " - Telefone: " + empresa.fone_primario + "\n", 1, 0, 0, 0, 0);
                MP2064.FormataTX(enderecoEmpresa + "\n", 1, 0, 0, 0, 0);
            }
            else if (modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
            {
                MP2032.ComandoTX(espaco, espaco.Length);
                MP2032.FormataTX(empresa.nome_fantasia + " - Telefone: " + empresa.fone_primario + "\n", 1, 0, 0, 0, 0);
                MP2032.FormataTX(enderecoEmpresa + "\n", 1, 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Builds a one-line footer from the system name and centres it in 65 columns, then prints
        /// it through the wrapper matching the model name and bitness; other model names print
        /// nothing.
        /// </summary>
        public static void ImprimeRodapeValrazo(string modeloImpressora)
        {
            string website = Login.NomeSistema + " Titanium   -  (00)0000-0000  - www.ticket-pdv.example";
            // A first text over 65 characters, or a model name containing "SWEDA", switches to a
            // shorter variant; a still-too-long text then falls back to the shortest form below.
            if (website.Length > 65 || modeloImpressora.Contains("SWEDA")) website = Login.NomeSistema + " Titanium (00)0000-0000 www.ticket-pdv.example";
            if (website.Length > 65) website = Login.NomeSistema + " Titanium  www.ticket-pdv.example";
            // The division is between integers, so the padding is already whole: a 50-character
            // footer gets (65 - 50) / 2 = 7 leading spaces. A footer over 65 characters gives a
            // negative count, and PadLeft then leaves it unchanged.
            int t = Convert.ToInt32(Math.Round((double)((65 - website.Length) / 2), 0));
            website = website.PadLeft(t + website.Length, ' ');
            if (modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
                MP2064.FormataTX(website + "\n", 1, 0, 0, 0, 0);
            else if (modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
                MP2032.FormataTX(website + "\n", 1, 0, 0, 0, 0);
        }
    }
}
