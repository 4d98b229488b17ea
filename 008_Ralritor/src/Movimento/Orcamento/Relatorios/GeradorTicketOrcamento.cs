/*
 * Builds the printouts of one quote (ralritor_orcamento): a PDF rendered with a Crystal Reports
 * layout, or a receipt ticket. Both the PDF path and the report-based ticket path load a
 * one-element EspelhoOrcamento list into table 0 and that element's item list into table 1. They
 * then set report parameters read from the registered company's settings. Ticket printing first
 * asks GerenciadorImpressoras which ticket printer is configured. A Windows-installed or network
 * printer gets an 80mm report, while printers whose description carries the marker text get raw
 * formatted lines sent through MP2064 on 64-bit processes and MP2032 otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using Cash.Utilitarios;
using CrystalDecisions.CrystalReports.Engine;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium.Utilitarios.Impressoras;
using Parametros = Titanium.Parametros;

namespace Ralritor.Movimento.Orcamento.Relatorios
{
    /// <summary>
    /// Holds the quote and entity context given at construction; neither method reassigns them, so
    /// one instance can produce a PDF and a ticket for the same quote.
    /// </summary>
    public class GeradorTicketOrcamento
    {
        // informações para gerar o cupom
        ralritor_orcamento OrcamentoAtual;
        /// <summary>
        /// Used only in the ticket header, to check whether a sale exists whose code equals the
        /// quote code.
        /// </summary>
        RalritorEntidades Contexto;

        public string ResultadoGeracaoDanfce { get; set; }
        /// <summary>
        /// Read once in the constructor; when it is null, empty or whitespace, both raw ticket
        /// branches leave out the total-pieces line.
        /// </summary>
        string DescricaoVolumeTicket { get; set; }

        public GeradorTicketOrcamento(ralritor_orcamento orcamentoAtual, RalritorEntidades contexto)
        {
            OrcamentoAtual = orcamentoAtual;
            Contexto = contexto;
            // Because the setting is read here, a change to it after the generator is created is
            // not seen by this instance.
            this.DescricaoVolumeTicket=GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,Parametros.E_DESCRICAO_VOLUMES_TICKET_NFE);
        }

        /// <summary>
        /// Renders the EspelhoDeOrcamento layout into the given PDF path; the method has no false
        /// return path, so any failure can only surface as an exception from the report classes.
        /// </summary>
        public bool GravaOrcamentoPdf(string nomeCompletoPdfSalvar)
        {
            RelatorioBase rel = new RelatorioBase("Espelho de Orçamento", "", new EspelhoDeOrcamento(), false){
                FonteDeDadosLocal = true
            };

            // The list has a single element because table 0 takes a collection, and table 1 is fed
            // from that same element's item list.
            List<EspelhoOrcamento> espLista = new List<EspelhoOrcamento>() { new EspelhoOrcamento(OrcamentoAtual) };

            // Both values stay 0 unless the service/labor setting is "S" and the quote has no
            // unregistered items, so the layout receives zeros in every other case.
            decimal valorPecas = 0;
            decimal valorServicos = 0;

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_SERVICO_MAO_DE_OBRA_SN) == "S"
            && !OrcamentoAtual.ralritor_orcamento_item_nao_cad.Any())
            {
                // Items whose product type is anything other than "S" count as parts, and null
                // item totals add 0. For example, items of 100 (type "P") and 50 (type "S") give
                // valorPecas 100 and valorServicos 50.
                valorPecas = OrcamentoAtual.ralritor_orcamento_item.Where(p => p.ralritor_produto.tipo_produto != "S").Sum(q => q.valo_total ?? 0);
                valorServicos = OrcamentoAtual.ralritor_orcamento_item.Where(p => p.ralritor_produto.tipo_produto == "S").Sum(q => q.valo_total ?? 0);
            }

            // The table indexes must follow the table order defined in the layout, with the quote
            // header first and its items second.
            rel.ClasseRelatorio.Database.Tables[0].SetDataSource(espLista);
            rel.ClasseRelatorio.Database.Tables[1].SetDataSource(espLista[0].EspelhoOrcamentoItemLista);
            var msg = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA);
            rel.DefineParametro("msgRodape", msg);

            bool ocultarPrecoUnitario = false;

            // The question is only asked when the setting is "S". Picking the second button sets
            // the flag to true, which hides unit prices. Otherwise the flag stays false and unit
            // prices are shown.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORCAMENTO_SEM_PRECO_UNITARIO_SN) == "S")
               ocultarPrecoUnitario= (MensagemAlerta.Pergunta("Deseja exibir o Preço Unitário dos Itens ?", CorFundo.Notificacao, BotoesVisiveis.DoisBotao)==BotaoSelecao.Botao2);
               

            rel.DefineParametro("ocultarPrecoUnitario", ocultarPrecoUnitario);

            rel.DefineParametro("valorPecas", valorPecas);
            rel.DefineParametro("valorServicos", valorServicos);
            // The Report object is built with the target file name and is not kept; creating it is
            // what produces the output, so the parameters above must all be set before this line.
            new Report(rel, false, false, "", true, nomeCompletoPdfSalvar, 1);
            return true;
        }

        /// <summary>
        /// Only model 1 is handled; the bobbin model needs a thermal ticket printer configured on
        /// the current access point.
        /// </summary>
        public void ImprimeTicket(int modeloTicket = 1)
        {
            switch (modeloTicket)
            {
                case 1:
                    // An empty answer means no ticket printer is configured for this access point,
                    // so the user is warned and nothing is printed.
                    var resultado = Titanium.Utilitarios.GerenciadorImpressoras.AcionaImpressora("Ticket");
                    if (resultado == "")
                    {
                        MensagemAlerta.Exibe($"Opa! Para imprimir Ticket Modelo 1 (bobina) é necessário \nconfigurar este Ponto de Acesso com Impressora de Ticket Térmica.");
                        return;
                    }

                    // Converts the access point's ticket port setting to text; the value "REDE"
                    // sends the ticket to the report path even when the printer description would
                    // match a raw branch.
                    var tr = new Titanium.Utilitarios.ConversorPortaImpressora().Convert(Login.PontoDeAcesso.port_impressora_ticket, null, null, null).ToString();

                    // verifica se é plugin ou imprimir direto
                    if (resultado.Contains("INSTALADA NO WINDOWS") || tr == "REDE")
                    {
                        //nova rotina de impressão de ticket via Report
                        Titanium.Controles.RelatorioBase rel = new Titanium.Controles.RelatorioBase("Espelho de Orçamento", "", new Ralritor.Movimento.Orcamento.Relatorios.EspelhoDeOrcamento80mm(),false) { FonteDeDadosLocal = true };
                        // This path uses the same data binding as the PDF but the 80mm layout, and
                        // sets only the footer message parameter.
                        List<EspelhoOrcamento> espLista = new List<EspelhoOrcamento>() { new EspelhoOrcamento(OrcamentoAtual)};
                        rel.ClasseRelatorio.Database.Tables[0].SetDataSource(espLista);
                        rel.ClasseRelatorio.Database.Tables[1].SetDataSource(espLista[0].EspelhoOrcamentoItemLista);
                        var msg = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA);
                        rel.DefineParametro("msgRodape", msg);
                        // The second argument is true only when the access point has no ticket
                        // printer path; that path is also passed on. Returning here keeps the raw
                        // branches below from printing a second copy.
                        new Titanium.Controles.Report(rel, string.IsNullOrEmpty(Login.PontoDeAcesso.path_impressora_ticket), false,Login.PontoDeAcesso.path_impressora_ticket, false);
                        return;
                    }

                    //para as rotinas de impressão de ticket diretas
                    var imgTicketTopo = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_CAMINHO_DA_IMAGEM_CABECALHO_TICKET_VENDA);
                   

                    // The process bitness selects the library: MP2064 for 64-bit, MP2032
                    // otherwise. A description that matches neither raw branch nor the report
                    // check above prints nothing and shows no message.
                    if (resultado.Contains("BEMATECH") && Titanium.Login.Versao64Bits)
                    {
                        // The header image path comes from the company setting and is printed
                        // before the shared ticket header.
                        MP2064.ImprimeBmpEspecial(imgTicketTopo, -1, 100, 0);
                        GerenciadorImpressoras.ImprimeCabecalhoTicket(resultado);
                        // Normal lines use flag 1 and are laid out to 64 characters, the width of
                        // this separator; the flag 3 lines below are kept to 48 characters or
                        // fewer.
                        MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                        MP2064.FormataTX("                   ORÇAMENTO \n", 3, 0, 0, 0, 1);
                        MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                        // An observation containing "Mesa/Comanda" becomes a large centred
                        // heading; in this case, and in the two branches below, data_orcamento
                        // must have a value and geral_funcionario must be loaded.
                        if (OrcamentoAtual.obse_orcamento!=null && OrcamentoAtual.obse_orcamento.Contains("Mesa/Comanda"))
                        {
                            var info = OrcamentoAtual.obse_orcamento;                           
                            // Centres the text in 48 columns. For a 20-character text,
                            // PadLeft((48-20)/2+20 = 34) adds 14 spaces and PadRight(48) adds 14
                            // more. Text longer than 48 characters is left unchanged by both pads.
                            var infoCentralizada = info.PadLeft((48 - info.Length) / 2 + info.Length, ' ').PadRight(48, ' ');
                            MP2064.FormataTX(infoCentralizada + "\n", 3, 0, 0, 0, 1);
                            MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                            MP2064.FormataTX("Data: " + OrcamentoAtual.data_orcamento.Value.ToShortDateString() + " às " + OrcamentoAtual.hora_orcamento + " hrs. Vend: "+ OrcamentoAtual.geral_funcionario.nome_funcionario+ "\n", 1, 0, 0, 0, 0);
                        }
                        else if (Contexto.ralritor_venda.Any(p => p.codi_venda == OrcamentoAtual.codi_orcamento))
                        {
                            // A quote whose code matches an existing sale is labelled as a ticket.
                            // The line is cut to 64 characters, so a 70-character line loses its
                            // last 6, usually part of the seller name.
                            var infoVenda = $"Ticket nº: {OrcamentoAtual.codi_orcamento} de {OrcamentoAtual.data_orcamento.Value.ToShortDateString()} às {OrcamentoAtual.hora_orcamento} hrs. Vend:{OrcamentoAtual.geral_funcionario.nome_funcionario}";
                            MP2064.FormataTX(infoVenda.Length < 64 ? infoVenda : infoVenda.Substring(0, 64), 1, 0, 0, 0, 0);
                            MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                        }
                        else
                        {
                            // When no sale matches, the same data is printed under the quote
                            // label, with the same 64-character cut.
                            var infoOrcamento = $"Data do Orçamento: {OrcamentoAtual.codi_orcamento} de {OrcamentoAtual.data_orcamento.Value.ToShortDateString()} às {OrcamentoAtual.hora_orcamento} hrs. Vend:{OrcamentoAtual.geral_funcionario.nome_funcionario}";
                            MP2064.FormataTX(infoOrcamento.Length < 64 ? infoOrcamento : infoOrcamento.Substring(0, 64), 1, 0, 0, 0, 0);
                            MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                        }
                        // This label is always printed, whichever of the three header variants was
                        // used.
                        MP2064.FormataTX("             *** NÃO VALE COMO DOCUMENTO FISCAL***  \n", 1, 0, 0, 0, 0);
                        MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        MP2064.FormataTX("Código Descrição                   Qtde Un    Vl Unit     Vl Tot\n", 1, 0, 0, 0, 1);
                        foreach (var item in OrcamentoAtual.ralritor_orcamento_item)
                        {
                            // Barcodes shorter than 6 characters are padded to 6, so "123" becomes
                            // "123   ". Longer codes are kept whole and push the description to
                            // the right.
                            var itemSimplificacao = item.ralritor_produto.codi_barras.ToString().Length < 6 ? item.ralritor_produto.codi_barras.ToString().PadRight(6, ' ') : item.ralritor_produto.codi_barras.ToString();
                            // A non-zero piece length is appended as " X {length} m". Padding to
                            // 40 makes the string at least 46 characters long, so Substring(0, 30)
                            // below cannot run past its end.
                            itemSimplificacao += $" {item.ralritor_produto.nome_produto}{(GerenciadorObjetos.EstaNuloOuZero(item.comp_peca_metro) ? "" : $" X {item.comp_peca_metro} m")}".PadRight(40, ' ');
                            // Non-fractional units keep only the text before the first comma, so
                            // "3,000" prints as "3". The split only removes decimals where the
                            // current culture formats them with a comma.
                            var indiceUnidade = item.ralritor_produto.stat_unidade_fracionavel.EhVerdadeiro() ? item.qtde_produto.ToString() : item.qtde_produto.ToString().Split(',')[0];
                            // Columns are 30 for code and name, 1 space, 10 for quantity, 1 space,
                            // 3 for unit and 9 for unit price, giving 54 characters. The total
                            // column on the next line adds 10 more, making 64.
                            MP2064.FormataTX(itemSimplificacao.Substring(0, 30) + " " + indiceUnidade.PadLeft(10, ' ') + " " + item.geral_unidade_medida.unid_medida.PadRight(3, ' ') + string.Format("{0:###,###,##0.00}", item.valo_unitario).PadLeft(9, ' '), 1, 0, 0, 0, 0);
                            // Without a discount the item total closes the same 64-character line.
                            // With a discount, a line break ends the item line and a second line
                            // shows the discount and the net value.
                            if (item.valo_desconto == 0)
                                MP2064.FormataTX(" " + string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(9, ' ') + "\n", 1, 0, 0, 0, 0);
                            else
                                MP2064.FormataTX("\n        (-)Desconto R$" + string.Format("{0:###,###,##0.00}", item.valo_desconto).PadLeft(8, ' ') + "     =     Valor Líquido  " + string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(8, ' ') + "\n", 1, 0, 0, 0, 0);
                        }
                        MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        // Prints the piece count followed by the configured description,
                        // right-aligned in 29 columns.
                        if (!string.IsNullOrWhiteSpace(DescricaoVolumeTicket))
                        {
                            // Sums raw quantities of every item, fractional or not; the N0 format
                            // prints the sum with no decimals, so 2 and 3 give "5".
                            var totalPecas = OrcamentoAtual.ralritor_orcamento_item.Sum(p => p.qtde_produto);
                            MP2064.FormataTX($"{string.Format("{0:N0}", totalPecas)} {DescricaoVolumeTicket}".PadLeft(29, ' ') + $"\n", 3, 0, 0, 0, 1);
                            MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                        }
                        // Each totals line is a 19-character label, "R$" padded to 16 and the
                        // value padded to 12, so 47 characters fit the 48-column large lines.
                        MP2064.FormataTX("Valor Total Bruto  " + "R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", OrcamentoAtual.valo_bruto).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);
                        // The quote-level discount line appears only when the discount is above
                        // zero.
                        if (OrcamentoAtual.valo_desconto > 0)
                        {
                            MP2064.FormataTX("(-)Desconto/Abatim." + "R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", OrcamentoAtual.valo_desconto).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);
                        }
                        MP2064.FormataTX("Valor TOTAL LÍQUIDO" + "R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", OrcamentoAtual.valo_liquido).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);
                        // Payment lines are printed only when the quote has parcels; each is 30
                        // columns for the method name plus 34 for the value, making 64.
                        if (OrcamentoAtual.ralritor_orcamento_parcela.Any())
                        {
                            MP2064.FormataTX("Forma de Pagamento                                 " + "Valor Pago R$\n", 1, 0, 0, 0, 0);
                            foreach (var item in OrcamentoAtual.ralritor_orcamento_parcela)
                            {
                                // Turns the stored modality number into its description text
                                // through the converter.
                                var modalidadeNome = new ConversorMeioDePagamentoDescricao().Convert(item.nume_modalidade, null, null, null).ToString();
                                MP2064.FormataTX(modalidadeNome.PadRight(30, ' ') + string.Format("{0:###,###,##0.00}", item.valo_parcela).PadLeft(34, ' ') + "\n", 1, 0, 0, 0, 0);
                            }
                        }
                        MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        // The client block needs a non-null, non-zero client code; otherwise a
                        // fixed "not informed" line is printed.
                        if (!GerenciadorObjetos.EstaNuloOuZero(OrcamentoAtual.codi_relacionamento_cliente))
                        {
                            // This line has no line break, so the CNPJ or CPF text that follows
                            // lands on the same printed line.
                            MP2064.FormataTX("Cliente:" + OrcamentoAtual.geral_relacionamento.nume_codigo_reduzido + '-' + OrcamentoAtual.geral_relacionamento.nome_razao_social, 1, 0, 0, 0, 0);
                            // Document and address are printed only for clients whose reduced code
                            // is above 10; codes of 10 or less show just the code and name.
                            if (OrcamentoAtual.geral_relacionamento.nume_codigo_reduzido > 10)
                            {
                                // CNPJ takes precedence; CPF is printed only when CNPJ is blank.
                                if (!string.IsNullOrWhiteSpace(OrcamentoAtual.geral_relacionamento.nume_cnpj))
                                    MP2064.FormataTX(" CNPJ: " + OrcamentoAtual.geral_relacionamento.nume_cnpj + "\n", 1, 0, 0, 0, 0);
                                else if (!string.IsNullOrWhiteSpace(OrcamentoAtual.geral_relacionamento.nume_cpf))
                                    MP2064.FormataTX(" CPF: " + OrcamentoAtual.geral_relacionamento.nume_cpf + "\n", 1, 0, 0, 0, 0);
                                if (!string.IsNullOrWhiteSpace(OrcamentoAtual.geral_relacionamento.ende_logradouro))
                                {
                                    // The address lines require a street. A missing municipality
                                    // leaves the city and state parts empty because of the
                                    // null-conditional access.
                                    MP2064.FormataTX("Endereço: " + OrcamentoAtual.geral_relacionamento.ende_logradouro + " Bairro: " + OrcamentoAtual.geral_relacionamento.ende_bairro + "\n", 1, 0, 0, 0, 0); MP2064.FormataTX("Cidade: " + OrcamentoAtual.geral_relacionamento.sistema_municipio?.nome_municipio + "-" + OrcamentoAtual.geral_relacionamento.sistema_municipio?.esta_municipio, 1, 0, 0, 0, 0);
                                    if (!string.IsNullOrWhiteSpace(OrcamentoAtual.geral_relacionamento.ende_cep))
                                        MP2064.FormataTX(" Cep:" + OrcamentoAtual.geral_relacionamento.ende_cep, 1, 0, 0, 0, 0);
                                }
                            }
                        }
                        else
                        {
                            MP2064.FormataTX("Cliente : NÃO INFORMADO \n", 1, 0, 0, 0, 0);
                        }
                        MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                        // The observation is printed in full here even when it was already used as
                        // the Mesa/Comanda heading.
                        if (!string.IsNullOrWhiteSpace(OrcamentoAtual.obse_orcamento))
                        {
                            MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                            MP2064.FormataTX(OrcamentoAtual.obse_orcamento + "\n", 1, 0, 0, 0, 0);
                        }
                        // Footer, paper cut and port close must follow each other in this order,
                        // since after FechaPorta no more text can be sent in this branch.
                        GerenciadorImpressoras.ImprimeRodapeValrazo(resultado);
                        MP2064.AcionaGuilhotina(0);
                        MP2064.FechaPorta();
                    }
                    else if (resultado.Contains("BEMATECH") && !Titanium.Login.Versao64Bits)
                    {
                        // Same layout as the 64-bit branch, sent through MP2032 instead; changes
                        // to one branch need the same change in the other.
                        MP2032.ImprimeBmpEspecial(imgTicketTopo, -1, 100, 0);
                        GerenciadorImpressoras.ImprimeCabecalhoTicket(resultado);
                        MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                        MP2032.FormataTX("                   ORÇAMENTO \n", 3, 0, 0, 0, 1);
                        MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                        if (OrcamentoAtual.obse_orcamento != null && OrcamentoAtual.obse_orcamento.Contains("Mesa/Comanda"))
                        {
                            var info = OrcamentoAtual.obse_orcamento;
                            // Same 48-column centring as above: for a 10-character text, PadLeft
                            // to 29 adds 19 spaces and PadRight adds 19.
                            var infoCentralizada = info.PadLeft((48 - info.Length) / 2 + info.Length, ' ').PadRight(48, ' ');
                            MP2032.FormataTX(infoCentralizada + "\n", 3, 0, 0, 0, 1);
                            MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                            MP2032.FormataTX("Data: " + OrcamentoAtual.data_orcamento.Value.ToShortDateString() + " às " + OrcamentoAtual.hora_orcamento + " hrs. Vend: " + OrcamentoAtual.geral_funcionario.nome_funcionario + "\n", 1, 0, 0, 0, 0);

                        }
                        else if (Contexto.ralritor_venda.Any(p => p.codi_venda == OrcamentoAtual.codi_orcamento))
                        {
                            var infoVenda = $"Ticket nº: {OrcamentoAtual.codi_orcamento} de {OrcamentoAtual.data_orcamento.Value.ToShortDateString()} às {OrcamentoAtual.hora_orcamento} hrs. Vend:{OrcamentoAtual.geral_funcionario.nome_funcionario}";
                            // Same 64-character cut as the 64-bit branch.
                            MP2032.FormataTX(infoVenda.Length < 64 ? infoVenda : infoVenda.Substring(0, 64), 1, 0, 0, 0, 0);
                            MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                        }
                        else
                        {
                            var infoOrcamento = $"Data do Orçamento: {OrcamentoAtual.codi_orcamento} de {OrcamentoAtual.data_orcamento.Value.ToShortDateString()} às {OrcamentoAtual.hora_orcamento} hrs. Vend:{OrcamentoAtual.geral_funcionario.nome_funcionario}";
                            MP2032.FormataTX(infoOrcamento.Length < 64 ? infoOrcamento : infoOrcamento.Substring(0, 64), 1, 0, 0, 0, 0);
                            MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                        }
                        MP2032.FormataTX("             *** NÃO VALE COMO DOCUMENTO FISCAL***  \n", 1, 0, 0, 0, 0);
                        MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        MP2032.FormataTX("Código Descrição                   Qtde Un    Vl Unit     Vl Tot\n", 1, 0, 0, 0, 1);
                        foreach (var item in OrcamentoAtual.ralritor_orcamento_item)
                        {
                            // Same 6-character minimum for the barcode column as in the 64-bit
                            // branch.
                            var itemSimplificacao = item.ralritor_produto.codi_barras.ToString().Length < 6 ? item.ralritor_produto.codi_barras.ToString().PadRight(6, ' ') : item.ralritor_produto.codi_barras.ToString();
                            itemSimplificacao += $" {item.ralritor_produto.nome_produto}{(GerenciadorObjetos.EstaNuloOuZero(item.comp_peca_metro) ? "" : $" X {item.comp_peca_metro} m")}".PadRight(40, ' ');
                            var indiceUnidade = item.ralritor_produto.stat_unidade_fracionavel.EhVerdadeiro() ? item.qtde_produto.ToString() : item.qtde_produto.ToString().Split(',')[0];
                            // Same 54-column layout, completed to 64 by the total or followed by
                            // the discount line.
                            MP2032.FormataTX(itemSimplificacao.Substring(0, 30) + " " + indiceUnidade.PadLeft(10, ' ') + " " + item.geral_unidade_medida.unid_medida.PadRight(3, ' ') + string.Format("{0:###,###,##0.00}", item.valo_unitario).PadLeft(9, ' '),1, 0, 0, 0, 0);
                            if (item.valo_desconto == 0)
                                MP2032.FormataTX(" " + string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(9, ' ') + "\n",1, 0, 0, 0, 0);
                            else
                                MP2032.FormataTX("\n        (-)Desconto R$" + string.Format("{0:###,###,##0.00}", item.valo_desconto).PadLeft(8, ' ') + "     =     Valor Líquido  " + string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(8, ' ') + "\n", 1, 0, 0, 0, 0);
                        }
                        MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        if (!string.IsNullOrWhiteSpace(DescricaoVolumeTicket))
                        {
                            var totalPecas = OrcamentoAtual.ralritor_orcamento_item.Sum(p => p.qtde_produto);
                            // Same piece-count line, printed only when the volume description is
                            // set.
                            MP2032.FormataTX($"{string.Format("{0:N0}", totalPecas)} {DescricaoVolumeTicket}".PadLeft(29, ' ') + $"\n", 3, 0, 0, 0, 1);
                            MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                        }
                        // Same 47-character totals lines as the 64-bit branch.
                        MP2032.FormataTX("Valor Total Bruto  " + "R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", OrcamentoAtual.valo_bruto).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);
                        if (OrcamentoAtual.valo_desconto > 0)
                        {
                            MP2032.FormataTX("(-)Desconto/Abatim." + "R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", OrcamentoAtual.valo_desconto).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);
                        }
                        MP2032.FormataTX("Valor TOTAL LÍQUIDO" + "R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", OrcamentoAtual.valo_liquido).PadLeft(12, ' ') + "\n", 3, 0, 0, 0, 1);
                        if (OrcamentoAtual.ralritor_orcamento_parcela.Any())
                        {
                            MP2032.FormataTX("Forma de Pagamento                                 " + "Valor Pago R$\n", 1, 0, 0, 0, 0);
                            foreach (var item in OrcamentoAtual.ralritor_orcamento_parcela)
                            {
                                var modalidadeNome = new ConversorMeioDePagamentoDescricao().Convert(item.nume_modalidade, null, null, null).ToString();
                                // Same 30 plus 34 column split for payment lines.
                                MP2032.FormataTX(modalidadeNome.PadRight(30, ' ') + string.Format("{0:###,###,##0.00}", item.valo_parcela).PadLeft(34, ' ') + "\n", 1, 0, 0, 0, 0);
                            }
                        }
                        MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        if (!GerenciadorObjetos.EstaNuloOuZero(OrcamentoAtual.codi_relacionamento_cliente))
                        {
                            // As in the 64-bit branch, no line break is added, so document text
                            // continues this line.
                            MP2032.FormataTX("Cliente:" + OrcamentoAtual.geral_relacionamento.nume_codigo_reduzido + '-' + OrcamentoAtual.geral_relacionamento.nome_razao_social, 1, 0, 0, 0, 0);
                            if (OrcamentoAtual.geral_relacionamento.nume_codigo_reduzido > 10)
                            {
                                if (!string.IsNullOrWhiteSpace(OrcamentoAtual.geral_relacionamento.nume_cnpj))
                                    MP2032.FormataTX(" CNPJ: " + OrcamentoAtual.geral_relacionamento.nume_cnpj + "\n", 1, 0, 0, 0, 0);
                                else if (!string.IsNullOrWhiteSpace(OrcamentoAtual.geral_relacionamento.nume_cpf))
                                    MP2032.FormataTX(" CPF: " + OrcamentoAtual.geral_relacionamento.nume_cpf + "\n", 1, 0, 0, 0, 0);
                                if (!string.IsNullOrWhiteSpace(OrcamentoAtual.geral_relacionamento.ende_logradouro))
                                {
                                    MP2032.FormataTX("Endereço: " + OrcamentoAtual.geral_relacionamento.ende_logradouro + " Bairro: " + OrcamentoAtual.geral_relacionamento.ende_bairro + "\n", 1, 0, 0, 0, 0);
                                    // Null-conditional access keeps a missing municipality from
                                    // stopping the print; the city and state print as empty text.
                                    MP2032.FormataTX(
                                        "Cidade: " + OrcamentoAtual.geral_relacionamento.sistema_municipio?.nome_municipio +
                                        "-" + OrcamentoAtual.geral_relacionamento.sistema_municipio?.esta_municipio, 1, 0,
                                        0, 0, 0);
                                    if (!string.IsNullOrWhiteSpace(OrcamentoAtual.geral_relacionamento.ende_cep))
                                        MP2032.FormataTX(" Cep:" + OrcamentoAtual.geral_relacionamento.ende_cep, 1, 0, 0,
                                            0, 0);
                                }
                            }

                        }
                        else
                        {
                           
                            MP2032.FormataTX("Cliente : NÃO INFORMADO \n", 1, 0, 0, 0, 0);
                        }
                        MP2032.FormataTX("\n", 1, 0, 0, 0, 0);

                        // This separator is printed in this branch only, so an observation here is
                        // preceded by two separator lines.
                        MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        if (!string.IsNullOrWhiteSpace(OrcamentoAtual.obse_orcamento))
                        {
                            MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                            MP2032.FormataTX(OrcamentoAtual.obse_orcamento + "\n", 1, 0, 0, 0, 0);
                        }
                        // Footer, cut and port close, in the same required order as the 64-bit
                        // branch.
                        GerenciadorImpressoras.ImprimeRodapeValrazo(resultado);
                        MP2032.AcionaGuilhotina(0);
                        MP2032.FechaPorta();
                    }
                    break;

                // Any model number other than 1 reaches this case and prints nothing.
                default:
                    break;
            }
        }
    }
}
