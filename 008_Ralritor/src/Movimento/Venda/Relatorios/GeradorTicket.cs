/*
 * Prints a sale in several forms: a sale mirror or an 80mm ticket through report templates, or a
 * hand-built 76mm ticket sent line by line to thermal printer drivers; it also prints a
 * debt-confession receipt, a fixed promissory-note notice and a kitchen order. ImprimeTicket is
 * the entry point. It loads the footer message and savings flag, then picks a path from
 * modeloTicket, the model name, the converted ticket port and Login.Versao64Bits. The sale is kept
 * in a static field that the constructor and ImprimePedidoCozinha both overwrite, and the static
 * ImprimeConfissaoDividaTicket reads that field, so it prints whichever sale was assigned last. In
 * the 76mm path, items can be merged per product and price by changing the sale's own item
 * entities, and their values are written back once printing ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cash.Utilitarios;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium.Utilitarios.Impressoras;

namespace Ralritor.Movimento.Venda.Relatorios
{
    /// <summary>
    /// Each instance holds the data context, footer message, savings flag, item list and volume
    /// label for one ticket run, while the sale itself is static and shared by all instances.
    /// Create one per sale, then call ImprimeTicket; the other printing methods read the same
    /// static sale.
    /// </summary>
    public class GeradorTicket
    {
        #region PROPRIEDADES/VARIAVEIS

        /// <summary>
        /// Static, so it is shared by every instance and by the static methods. Constructing any
        /// GeradorTicket or calling ImprimePedidoCozinha replaces the sale that
        /// ImprimeConfissaoDividaTicket and ImprimeTicket of every existing instance will read from
        /// then on.
        /// </summary>
        private static ralritor_venda VendaAtual;

        /// <summary>
        /// Used only in the 76mm path: once to find the access point whose name goes into the
        /// cashier line, and once to test whether the sale's codi_venda already exists in the
        /// database.
        /// </summary>
        private RalritorEntidades Contexto;

        public string ResultadoGeracaoDanfce { get; set; }

        /// <summary>
        /// Set at the start of ImprimeTicket from the footer parameter, trimmed and with null
        /// turned into empty. The BEMATECH branches then overwrite it with a left-padded copy for
        /// centering, so after a call it may no longer hold the raw setting.
        /// </summary>
        private string msgRodape;

        /// <summary>
        /// True only when the savings parameter is exactly "S". It gates the "Nessa compra você
        /// economizou" line, which also needs a positive sale discount.
        /// </summary>
        private bool msgEconomizou;

        /// <summary>
        /// The items actually laid out on the 76mm ticket. This is either the sale's own item
        /// entities in collection order, or a shorter list in which repeated product/price pairs
        /// are folded into their first occurrence.
        /// </summary>
        private List<ralritor_venda_item> ListaItens;

        public string cadeiaImpressao { get; set; }

        /// <summary>
        /// Label appended to the volume count on the 76mm ticket. When it is empty or whitespace,
        /// every 76mm branch skips the volume line completely.
        /// </summary>
        private string DescricaoVolumeTicket { get; set; }

        #endregion PROPRIEDADES/VARIAVEIS

        #region CONSTRUTOR

        /// <summary>
        /// Stores the sale and context, then resolves the volume label once. When the logged-in
        /// company runs a fuel-station activity the label is forced to empty, so no volume line
        /// prints; otherwise it comes from the company parameter.
        /// </summary>
        public GeradorTicket(ralritor_venda vendaAtual, RalritorEntidades contexto)
        {
            // This writes the static field, so constructing a generator also changes the sale that
            // other generators and the static printing methods see.
            VendaAtual = vendaAtual;
            Contexto = contexto;
            //verifica se é atividade de posto de combustivel/gasolina
            if (Login.AtividadePostoCombustivel)
                DescricaoVolumeTicket = "";
            else
            {
                DescricaoVolumeTicket = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_DESCRICAO_VOLUMES_TICKET_NFE);
                // Only null or "" triggers the "Volumes" fallback. A whitespace-only parameter is
                // kept as is, and the IsNullOrWhiteSpace checks in the 76mm branches later treat
                // it like an empty label and hide the volume line.
                if (String.IsNullOrEmpty(DescricaoVolumeTicket)) DescricaoVolumeTicket = "Volumes";
            }
        }

        #endregion CONSTRUTOR

        #region PROCEDIMENTOS

        /// <summary>
        /// Chooses one of three outputs. If modeloTicket is 0, the sale mirror report is built
        /// whatever the printer. Otherwise a model of "INSTALADA NO WINDOWS", or a port that
        /// converts to "REDE", gets the 80mm report, but only for modeloTicket 1 or 2. Any
        /// remaining case prints the 76mm layout only when modeloTicket is 1. For example,
        /// modeloTicket 2 on a serial port prints nothing. agruparItens matters only in the 76mm
        /// path.
        /// </summary>
        public void ImprimeTicket(int modeloTicket, bool agruparItens = false, string modeloImpressora = "BEMATECH MP-4200")
        {
            // The converter turns the access point's configured ticket port into text. Only the
            // value "REDE" is tested below; any other result falls through to the 76mm checks.
            string codigoConversaoPorta = new ConversorPortaImpressora().Convert(Login.PontoDeAcesso.port_impressora_ticket, null, null, null).ToString();
            // Read before branching, so the 80mm report and all 76mm printers share the same
            // trimmed footer and savings flag. The mirror report reads its own fresh copies of
            // these settings instead.
            msgRodape = (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA) ?? "").Trim();
            //verifica se a mensagem de Economizou deve ser impressa
            msgEconomizou = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                Parametros.E_IMPRIMIR_MENSAGEM_QUANTO_ECONOMIZOU_SN) == "S";
            // The mirror's debt confession needs two things: at least one parcel paid with the
            // CarneLoja modality, and the mirror-specific confession parameter set to "S". A sale
            // paid only in cash never shows it, whatever the setting.
            if (modeloTicket == 0)
            {
                // gera espelho de venda, direto na impressora
                var imprimirConfissaoDivida = VendaAtual.ralritor_venda_parcela.Any(p => p.nume_modalidade == (short)TipoMeioDePagamento.CarneLoja) && GerenciadorParametros.ObterParametro(
                                                  Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONFISSAO_DIVIDA_ESPELHO_DE_VENDA_SN) == "S";
                // The template and title are fixed here. Report parameters come partly from
                // company settings and partly from GridDetalheVenda static flags, not from the
                // printer model or port.
                RelatorioBase relatorio = new RelatorioBase("Espelho de Venda", "", new EspelhoDeVenda(), false)
                {
                    FonteDeDadosLocal = true
                };

                List<TicketVenda> Lista;
                // The sale is wrapped in a single TicketVenda. Tables[0] receives a one-element
                // list with that header, and Tables[1] receives the same wrapper's item list, so
                // header and rows come from one snapshot. Table positions must match the
                // template's order.
                Lista = new List<TicketVenda>() { new TicketVenda(VendaAtual, false) };
                relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(Lista);
                relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(Lista[0].TicketVendaItemLista);
                // Unlike the 80mm path, this passes the raw footer parameter, not the trimmed
                // msgRodape field, and it reads the savings flag again instead of reusing
                // msgEconomizou.
                relatorio.DefineParametro("msgRodape", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));
                relatorio.DefineParametro("msgEconomizou",
                    GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                        Parametros.E_IMPRIMIR_MENSAGEM_QUANTO_ECONOMIZOU_SN) == "S");
                // Sent as "pecaUnidade" without the "Volumes" fallback or the fuel-station
                // blanking that the constructor applies to DescricaoVolumeTicket, so a missing
                // parameter reaches the report unchanged.
                var descricaoVolume = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_DESCRICAO_VOLUMES_TICKET_NFE);
                var atividadeEmplacamentoVeiculos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                                        Titanium.Parametros.E_ATIVIDADE_EMPLACAMENTO_VEICULOS) == "S";
                relatorio.DefineParametro("pecaUnidade", descricaoVolume);
                // Couvert, service fee and reference search come from GridDetalheVenda statics.
                // The 80mm path instead derives couvert and service fee from the sale's own
                // amounts.
                relatorio.DefineParametro("UtilizaCouvert", GridDetalheVenda.UtilizaCouvert);
                relatorio.DefineParametro("UtilizaTaxaServico", GridDetalheVenda.UtilizaTaxaServico);
                relatorio.DefineParametro("UtilizaReferencia", GridDetalheVenda.UtilizaBuscaPorReferencia);
                relatorio.DefineParametro("atividadeEmplacamentoVeiculos", atividadeEmplacamentoVeiculos);
                relatorio.DefineParametro("inserirLinhaEntreParcelaPrazo", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_INSERIR_LINHA_EM_BRANCO_ENTRE_PARCELAS_A_PRAZO_NO_ESPELHO_DE_VENDA_SN) == "S");
                relatorio.DefineParametro("ImprimirConfissaodeDivida", imprimirConfissaoDivida);
                relatorio.DefineParametro("OcultaMarcaFabricante", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_OCULTA_MARCA_FABRICANTE_NO_ESPELHO_DE_VENDA_E_PREVENDA_SN) == "S");

                // The Report object is not kept. Only its construction is needed here.
                new Report(relatorio, true);
            }
            else if (modeloImpressora == "INSTALADA NO WINDOWS" || codigoConversaoPorta == "REDE") // Rede
            {
                // Here modeloTicket 1 and 2 produce the same 80mm report. Any other value on a
                // Windows or network printer prints nothing at all.
                if (modeloTicket == 1 || modeloTicket == 2) // 80mm
                {
                    // All three flags require a CarneLoja parcel. The first also needs the
                    // ticket-confession parameter and controls the confession inside the ticket.
                    // The next needs the separate-file parameter and controls a second report. The
                    // signature flag needs nothing else.
                    var imprimirConfissaoDivida = VendaAtual.ralritor_venda_parcela.Any(p => p.nume_modalidade == (short)TipoMeioDePagamento.CarneLoja) && GerenciadorParametros.ObterParametro(
                                                      Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONFISSAO_DIVIDA_TICKET_SN) == "S";
                    var imprimirConfissaoDividaSeparada = VendaAtual.ralritor_venda_parcela.Any(p => p.nume_modalidade == (short)TipoMeioDePagamento.CarneLoja) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONFISSAO_DIVIDA_TICKET_SEPARADA_PARA_ARQUIVO_SN) == "S";
                    // The signature flag depends on the CarneLoja parcel alone, so it is set even
                    // when both confession parameters are off.
                    bool imprimirAssinatura = VendaAtual.ralritor_venda_parcela.Any(p => p.nume_modalidade == (short)TipoMeioDePagamento.CarneLoja);
                    // Uses the same two-table binding as the mirror, but with the 80mm template
                    // and the msgRodape and msgEconomizou values already loaded at the start of
                    // the method.
                    RelatorioBase relatorio = new RelatorioBase("Ticket de Venda", "", new TicketDeVenda80mm(), false)
                    {
                        FonteDeDadosLocal = true
                    };

                    List<TicketVenda> Lista;
                    Lista = new List<TicketVenda>() { new TicketVenda(VendaAtual, false) };
                    relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(Lista);
                    relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(Lista[0].TicketVendaItemLista);
                    // msgRodape is never null here and has no surrounding spaces, because ?? ""
                    // and Trim were applied before branching.
                    relatorio.DefineParametro("msgRodape", msgRodape);
                    relatorio.DefineParametro("msgEconomizou", msgEconomizou);
                    var atividadeEmplacamentoVeiculos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                                        Titanium.Parametros.E_ATIVIDADE_EMPLACAMENTO_VEICULOS) == "S";
                    // The couvert and service-fee rows appear only when the sale has a non-null,
                    // non-zero amount; for example, valo_taxa_servico of 0 hides the service-fee
                    // row.
                    relatorio.DefineParametro("UtilizaCouvert",
                        !GerenciadorObjetos.EstaNuloOuZero(VendaAtual.valo_total_couvert_artistico));
                    relatorio.DefineParametro("UtilizaTaxaServico", !GerenciadorObjetos.EstaNuloOuZero(VendaAtual.valo_taxa_servico));
                    relatorio.DefineParametro("atividadeEmplacamentoVeiculos", atividadeEmplacamentoVeiculos);
                    relatorio.DefineParametro("inserirLinhaEntreParcelaPrazo", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_INSERIR_LINHA_EM_BRANCO_ENTRE_PARCELAS_A_PRAZO_NO_ESPELHO_DE_VENDA_SN) == "S");
                    relatorio.DefineParametro("imprimeConfissaoDeDivida", imprimirConfissaoDivida);
                    relatorio.DefineParametro("imprimeAssinatura", imprimirAssinatura);
                    try
                    {
                        // This is true when the access point has no ticket printer path. The same
                        // path is also passed as the last argument, so the flag and path always
                        // describe one configuration.
                        var ticketImpressoraWindows = string.IsNullOrEmpty(Login.PontoDeAcesso.path_impressora_ticket);
                        // Any exception raised while building or sending this report ends in the
                        // empty catch below, so the caller gets no signal, and the separate
                        // confession still runs afterwards.
                        new Report(relatorio, ticketImpressoraWindows, false, Login.PontoDeAcesso.path_impressora_ticket);
                    }
                    catch (Exception)
                    {
                        //Fazer nada, apenas ignorar a exception para poder imprimir em elgin, pois antes a elgin estava imprimindo mesmo com erro de permissão de impressão em outra impressora
                    }
                    // The separate confession is built after the ticket's try block, so it prints
                    // even when the ticket report threw. It uses the ConfissaoDeDivida80mm
                    // template with the same two data tables but sets no parameters.
                    if (imprimirConfissaoDividaSeparada)
                    {
                        RelatorioBase espelhoDeVenda = new RelatorioBase("Espelho de Venda", "",
                            new ConfissaoDeDivida80mm(), false)
                        {
                            FonteDeDadosLocal = true
                        };

                        List<TicketVenda> listaEspelhoVenda;
                        // A new TicketVenda is created for this report instead of reusing Lista,
                        // so each report binds its own header and item list.
                        listaEspelhoVenda = new List<TicketVenda>() { new TicketVenda(VendaAtual, false) };
                        espelhoDeVenda.ClasseRelatorio.Database.Tables[0].SetDataSource(listaEspelhoVenda);
                        espelhoDeVenda.ClasseRelatorio.Database.Tables[1].SetDataSource(listaEspelhoVenda[0].TicketVendaItemLista);
                        try
                        {
                            var ticketImpressoraWindows = string.IsNullOrEmpty(Login.PontoDeAcesso.path_impressora_ticket);
                            new Report(espelhoDeVenda, ticketImpressoraWindows, false, Login.PontoDeAcesso.path_impressora_ticket);
                        }
                        catch (Exception)
                        {
                            //Fazer nada, apenas ignorar a exception para poder imprimir em elgin, pois antes a elgin estava imprimindo mesmo com erro de permissão de impressão em outra impressora
                        }
                       
                    }
                }
            }
            else if (modeloTicket == 1) // 76mm
            {
                #region TICKET 76MM

                int iRetorno = 0;

                // An empty model name only shows an error alert addressed to the logged-in user.
                // Nothing prints, no grouping happens, and the item entities are left untouched.
                if (modeloImpressora == "")
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Para imprimir Ticket em bobina 76mm/80mm é necessário " +
                                         "\nconfigurar este Ponto de Acesso com Impressora de Ticket Térmica.", CorFundo.Erro);
                else
                {
                    //Vai pegar o caminho da impressora
                    if (String.IsNullOrEmpty(GerenciadorImpressoras.AcionaImpressora("TICKET")))
                        return;

                    //Vai pegar o caminho da imagem do cabecalho
                    string caminhoImagem = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                        Titanium.Parametros.E_CAMINHO_DA_IMAGEM_CABECALHO_TICKET_VENDA);

                    //Preenche a lista de itens para impressao, dessa forma agrupa as que forem iguais e somando as quantidades
                    ListaItens = VendaAtual.ralritor_venda_item.ToList();
                    // Maps each first-occurrence entity that absorbed later lines to its original
                    // quantity, total, discount and percentage, stored in that array order.
                    // Entities that were never merged get no entry, so the restore loop at the end
                    // of the 76mm block touches only those.
                    var valoresOriginais = new Dictionary<ralritor_venda_item, decimal?[]>();
                    // Grouping merges items with the same product and unit price into the first
                    // occurrence. For example, 2 × 10.00 and 1 × 10.00 become one line of qty 3,
                    // total 30.00. The sums are written into the loaded sale item entities
                    // themselves, and their original values are restored after printing.
                    if (agruparItens)
                    {
                        //Esvazia a Lista de Item e começa a adicionar com itens agrupados
                        //Se encontrar um item na lista somente irá somar as quantidades
                        ListaItens = new List<ralritor_venda_item>();

                        // Iterates the sale's items in collection order. The first line of each
                        // product/price pair keeps its position on the ticket and receives the
                        // sums of the later lines.
                        foreach (ralritor_venda_item ralritorVendaItem in VendaAtual.ralritor_venda_item)
                        {
                            // The match key is product code plus unit price, so the same product
                            // sold at 10.00 and at 9.50 stays on two separate lines.
                            var item = ListaItens.FirstOrDefault(p => p.codi_produto == ralritorVendaItem.codi_produto &&
                                                                      p.valo_unitario == ralritorVendaItem.valo_unitario);
                            if (item == null)
                                ListaItens.Add(ralritorVendaItem);
                            else
                            {
                                // Originals are saved only once, before the first addition. With
                                // three lines of quantity 1, the second line saves {1, …} and
                                // raises the first to 2; the third finds the saved entry and
                                // raises it to 3; the restore later writes 1 back.
                                if (!valoresOriginais.ContainsKey(item)) valoresOriginais[item] = new[] { item.qtde_produto, item.valo_total, item.valo_desconto, item.perc_desconto };
                                item.qtde_produto += ralritorVendaItem.qtde_produto;
                                item.valo_total += ralritorVendaItem.valo_total;
                                item.valo_desconto += ralritorVendaItem.valo_desconto;
                                // The percentage is recomputed as a fraction of the merged total;
                                // for example, a discount of 3.00 on a total of 30.00 gives 0.1.
                                // When either sum is zero or below, the first line's previous
                                // percentage stays.
                                if (item.valo_desconto > 0 && item.valo_total > 0)
                                    item.perc_desconto = item.valo_desconto / item.valo_total;
                            }
                        }
                    }

                    // Counts quantities, not lines, so items of 1.5 and 2 give 3.5. .Value throws
                    // InvalidOperationException if any listed item has a null quantity.
                    decimal volume = ListaItens.Sum(p => p.qtde_produto.Value);
                    // Looks up the sale's own access point in the context. If no row matches, the
                    // cashier label falls back to "00".
                    sistema_ponto_de_acesso pdv =
                        Contexto.sistema_ponto_de_acesso.FirstOrDefault(p =>
                            p.codi_ponto_de_acesso == VendaAtual.codi_ponto_de_acesso);

                    // Footer line shared by all 76mm printers. A missing salesperson prints " ? ?
                    // ", the salesperson name goes through Trunca(12), and a sale whose codi_venda
                    // is still 0 shows "?" instead of its company sale number.
                    var ticketCaixa = "Caixa:" + (pdv == null ? "00" : pdv.nome_ponto_de_acesso) + " Vendedor: " +
                                      (VendaAtual.geral_funcionario == null
                                          ? " ? ? "
                                          : VendaAtual.geral_funcionario.nome_funcionario.Trunca(12)) +
                                      "  Nº Venda: " + (VendaAtual.codi_venda == 0 ? "?" : VendaAtual.nume_venda_empresa.ToString());
                    // Header line. A sale already stored in the database starts with "Ticket nº";
                    // an unsaved sale starts with "Data venda:". Both variants then carry the sale
                    // number, the date, and the salesperson or " ????".
                    var foraDoSistema = "";
                    //verifica se a venda esta registrada;
                    if (Contexto.ralritor_venda.Any(p => p.codi_venda == VendaAtual.codi_venda))
                        foraDoSistema = "Ticket nº: " + VendaAtual.nume_venda_empresa + " de " + VendaAtual.data_venda +
                                        " hrs. Vend:" +
                                        (VendaAtual.geral_funcionario != null ? VendaAtual.geral_funcionario.nome_funcionario : " ????");
                    else
                        foraDoSistema = "Data venda: " + VendaAtual.nume_venda_empresa
                                        + " de " + VendaAtual.data_venda + " hrs. Vend:" + (VendaAtual.geral_funcionario != null ? VendaAtual.geral_funcionario.nome_funcionario : " ????");

                    //adequa para não estourar o layout do ticket
                    foraDoSistema = foraDoSistema.Trunca(63);


                    #region ELGIN 76mm

                    // Models are matched by substring, so any name containing "ELGIN" takes this
                    // branch. It draws on the same prepared values as the BEMATECH blocks:
                    // ListaItens, volume, ticketCaixa, foraDoSistema and the loaded settings.
                    if (modeloImpressora.Contains("ELGIN"))
                    {
                        //Se a imagem existir dira para a impressora carregar na memoria
                        if (!string.IsNullOrEmpty(caminhoImagem) && System.IO.File.Exists(caminhoImagem))
                            iRetorno = Elgin.ImprimeImagem(caminhoImagem);

                        // The header image is sent only when the path is set and the file exists
                        // on disk. The shared header prints either way, after the image step.
                        GerenciadorImpressoras.ImprimeCabecalhoTicket(modeloImpressora);
                        // foraDoSistema has already gone through Trunca(63), and the newline is
                        // appended here.
                        Elgin.ImpressaoSemAcentos(foraDoSistema + "\n",
                            1, 1, 0);
                        Elgin.ImpressaoSemAcentos("*** NÃO VALE COMO DOCUMENTO FISCAL***\n",
                            1, 0, 0);
                        Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n",
                            1, 1, 0);

                        // Any situation other than "F" gets a banner with the converter's text for
                        // that code. A sale whose situ_venda is "F" prints no banner.
                        if (VendaAtual.situ_venda != "F")
                        {
                            var situacaoVenda = new ConversorSituacaoVenda().Convert(VendaAtual.situ_venda, null, null, null).ToString();
                            Elgin.ImpressaoSemAcentos("   *** VENDA " + situacaoVenda + "   ***  \n", 1, 8, 1);
                            Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n",
                                1, 1, 0);
                        }

                        //Começa a escrever os dados da impressora reduzindo a quantidade de impressões
                        Elgin.ImpressaoSemAcentos(
                            "Código Descrição                     Qtde Un    Vl Unit   Vl Tot\n",
                            1, 1, 0);

                        // Buffer rebuilt for each item row and again for every totals line below.
                        string impTemp = "";
                        // Each row is 64 columns: 30 for code and description, a space, 10 for
                        // quantity, a space, 3 for unit and 9 for unit price (54 so far), then a
                        // space and 9 for the total. A discounted item moves the total to a second
                        // line.
                        foreach (ralritor_venda_item vendaItem in ListaItens)
                        {
                            ralritor_venda_item item = vendaItem;
                            // Barcodes shorter than 6 characters are padded to 6 so descriptions
                            // line up. Longer ones are kept whole and push the description right
                            // within the 30-column cut.
                            string iCodigoBarras =
                                item.ralritor_produto.codi_barras.ToString().Length < 6
                                    ? item.ralritor_produto.codi_barras.ToString().PadRight(6, ' ')
                                    : item.ralritor_produto.codi_barras.ToString();
                            // The description, plus " X <length> m" when comp_peca_metro is set,
                            // is padded to 40. The combined text is therefore at least 47 long,
                            // which keeps Substring(0, 30) within bounds.
                            iCodigoBarras = iCodigoBarras + " " +
                                            (item.ralritor_produto.nome_produto +
                                             (GerenciadorObjetos.EstaNuloOuZero(item.comp_peca_metro) ? "" : " X " + item.comp_peca_metro + " m")).PadRight(40, ' ');
                            // For non-fractional units, only the text before the first comma is
                            // kept, so "3,000" prints as "3". If the text has no comma, Split
                            // returns it whole. Fractional units print the full quantity text.
                            string iQtde = !TrataBooleano.EhVerdadeiro(item.ralritor_produto.stat_unidade_fracionavel)
                                ? item.qtde_produto.ToString().Split(',')[0]
                                : item.qtde_produto.ToString();
                            impTemp = iCodigoBarras.Substring(0, 30) + " " +
                                      iQtde.PadLeft(10, ' ') + " " +
                                      item.geral_unidade_medida.unid_medida.PadRight(3, ' ') + string.Format("{0:###,###,##0.00}", item.valo_unitario).PadLeft(9, ' ');
                            // Only a discount equal to 0 keeps the total on the same row. Any
                            // other value, including null (null == 0 is false), adds a second line
                            // with the discount and the net total, each padded to 8.
                            if (item.valo_desconto == 0)
                                impTemp = impTemp + " " + string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(9, ' ');
                            else
                                impTemp = impTemp + "\n        (-)Desconto R$" +
                                          string.Format("{0:###,###,##0.00}", item.valo_desconto).PadLeft(8, ' ') +
                                          "     =     Valor Líquido  " +
                                          string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(8, ' ');
                            Elgin.ImpressaoSemAcentos(impTemp + "\n", 0, 1, 0);
                        }

                        // Items without a product record use their free-text description with no
                        // barcode, and they are never grouped. In this branch their quantities are
                        // added to volume; the BEMATECH branches print a volume that counts
                        // ListaItens only.
                        foreach (ralritor_venda_item_nao_cad vendaItem in VendaAtual.ralritor_venda_item_nao_cad.ToList())
                        {
                            ralritor_venda_item_nao_cad item = vendaItem;
                            volume += item.qtde_produto;
                            string iCodigoBarras = item.desc_produto_servico.PadRight(40, ' ');
                            string iQtde = TrataString.FormataDecimais(item.qtde_produto, 9, 0);
                            impTemp = iCodigoBarras.Substring(0, 30) + " " +
                                      iQtde.PadLeft(10, ' ') + " " +
                                      item.geral_unidade_medida.unid_medida.PadRight(3, ' ') + string.Format("{0:###,###,##0.00}", item.valo_unitario).PadLeft(9, ' ');
                            if (item.valo_desconto == 0)
                                impTemp = impTemp + " " + string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(9, ' ');
                            else impTemp = impTemp + "\n        (-)Desconto R$" +
                                           string.Format("{0:###,###,##0.00}", item.valo_desconto).PadLeft(8, ' ') +
                                           "     =     Valor Líquido  " +
                                           string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(8, ' ');

                            Elgin.ImpressaoSemAcentos(impTemp + "\n", 0, 1, 0);
                        }

                        Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n",
                            1, 1, 0);

                        impTemp = "";
                        // The volume prefix is the count with no decimals (N0), a space and the
                        // label padded to 14, then passed through Trunca(14). With the
                        // fuel-station blank label there is no prefix at all.
                        if (!string.IsNullOrWhiteSpace(DescricaoVolumeTicket))
                            impTemp =
                                (String.Format("{0:N0}", volume) + " " + DescricaoVolumeTicket.PadRight(14, ' ')).Trunca(14);
                        // When gross equals net, a single "Valor TOTAL LIQUIDO" line is printed,
                        // still using valo_bruto, which is the same number. Otherwise this is the
                        // gross line, and the net line follows after any fee, couvert and discount
                        // lines.
                        impTemp += VendaAtual.valo_bruto == VendaAtual.valo_liquido
                            ? "Valor TOTAL LIQUIDO"
                            : " Valor TOTAL BRUTO ";
                        // Right-aligns "R$" so that it ends at column 36, and adds the amount in
                        // 12 more. With no volume prefix, impTemp is 19 wide, so " R$".PadLeft(17)
                        // adds 14 spaces: 19 + 17 + 12 = 48. Once impTemp reaches 33, the padding
                        // shrinks to nothing and " R$" stays as is.
                        impTemp += " R$".PadLeft(36 - impTemp.Length, ' ') + string.Format("{0:###,###,##0.00}", VendaAtual.valo_bruto).PadLeft(12, ' ');
                        Elgin.ImpressaoTexto(impTemp + "\n", 0, 0, 0);
                        if (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.valo_taxa_servico))
                        {
                            // The 14-space indent plus the 15-character label gives 29 columns. "
                            // R$".PadLeft(7) then adds 4 spaces, so this amount starts at column
                            // 36, under the total above.
                            impTemp = "".PadLeft(14, ' ') + "(+)Taxa Servico";
                            Elgin.ImpressaoTexto(impTemp + " R$".PadLeft(36 - impTemp.Length, ' ') + string.Format("{0:###,###,##0.00}", VendaAtual.valo_taxa_servico).PadLeft(12, ' ') + "\n", 2, 0, 0);
                        }

                        if (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.valo_total_couvert_artistico))
                        {
                            impTemp = "".PadLeft(14, ' ') + "(+)Couvert Artist.";
                            Elgin.ImpressaoTexto(impTemp + " R$".PadLeft(36 - impTemp.Length, ' ') + string.Format("{0:###,###,##0.00}", VendaAtual.valo_total_couvert_artistico).PadLeft(12, ' ') +
                                                 "\n",
                                0, 0, 0);
                        }

                        // The discount line appears only for a positive sale discount. A null
                        // discount compares false and is skipped.
                        if (VendaAtual.valo_desconto > 0)
                        {
                            impTemp = "".PadLeft(14, ' ') + "(-)Desconto/Abatim.";
                            Elgin.ImpressaoTexto(impTemp + " R$".PadLeft(36 - impTemp.Length, ' ') + string.Format("{0:###,###,##0.00}", VendaAtual.valo_desconto).PadLeft(12, ' ') +
                                                 "\n",
                                0, 0, 0);
                        }

                        // Pairs with the label chosen above. The net line prints only when gross
                        // and net differ, so net never appears twice.
                        if (VendaAtual.valo_bruto != VendaAtual.valo_liquido)
                        {
                            impTemp = "".PadLeft(14, ' ') + "Valor TOTAL LIQUIDO";
                            Elgin.ImpressaoTexto(impTemp + " R$".PadLeft(36 - impTemp.Length, ' ') + string.Format("{0:###,###,##0.00}", VendaAtual.valo_liquido).PadLeft(12, ' ') +
                                                 "\n",
                                0, 0, 0);
                        }


                        //Verifica se foi informada mais de uma pessoa na venda
                        //caso tenha informado irá mostrar no ticket a quantidade de pessoas e
                        //o valor para cada uma
                        if (VendaAtual.qtde_pessoas > 1)
                        {
                            Elgin.ImpressaoSemAcentos(
                                "----------------------------------------------------------------\n",
                                1, 1, 0);
                            // Net is divided by the number of people: 90.00 over 3 gives 30.00,
                            // shown in the current culture's currency format. This only runs when
                            // there are more than 1 person, so the divisor is never 0 or 1.
                            decimal? valorPorPessoa = VendaAtual.valo_liquido / VendaAtual.qtde_pessoas;
                            Elgin.ImpressaoSemAcentos(
                                string.Format("{0:F0}", VendaAtual.qtde_pessoas) + " Pessoas <=> " +
                                string.Format("{0:C}", valorPorPessoa) + " p/ Pessoa\n", 2, 0, 0);
                        }

                        //IMPRIME OS MEIOS DE PAGAMENTO
                        Elgin.ImpressaoSemAcentos(
                            "Forma de Pagamento                                 Valor Pago R$\n",
                            1, 3, 0);

                        // Each parcel is listed with the converter's description of its modality,
                        // padded to 30, and its amount right-aligned in 18, giving 48 columns.
                        // Unlike the BEMATECH branches, the header prints even when there are no
                        // parcels.
                        foreach (ralritor_venda_parcela parcelaVenda in VendaAtual.ralritor_venda_parcela)
                        {
                            var descricaoModalidade =
                                new ConversorMeioDePagamentoDescricao().Convert(parcelaVenda.nume_modalidade, null, null, null).ToString();

                            Elgin.ImpressaoSemAcentos(
                                descricaoModalidade.PadRight(30, ' ') + string.Format("{0:###,###,##0.00}", parcelaVenda.valo_parcela).PadLeft(18, ' ') +
                                "\n",
                                0, 0, 0);
                        }

                        // The balance is net minus all parcels. Net 100.00 with 120.00 paid gives
                        // -20.00, printed as change of 20.00. With 80.00 paid it gives 20.00 still
                        // to receive. An exact match prints neither block.
                        decimal? valorTotalPago = VendaAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela);
                        decimal? valorAReceber = VendaAtual.valo_liquido - valorTotalPago;

                        // These are nullable comparisons. A null net makes the balance null, which
                        // counts as != 0, so the RECEIVED line prints, but neither the to-receive
                        // nor the change line does.
                        if (valorAReceber != 0)
                        {
                            Elgin.ImpressaoSemAcentos(
                                "----------------------------------------------------------------\n",
                                1, 1, 0);
                            Elgin.ImpressaoSemAcentos(
                                "Valor RECEBIDO      " + " R$".PadLeft(14, ' ') +
                                string.Format("{0:###,###,##0.00}", valorTotalPago).PadLeft(14, ' ') +
                                "\n", 0, 0, 0);

                            if (valorAReceber > 0)
                                Elgin.ImpressaoSemAcentos("Valor A RECEBER" + " R$".PadLeft(14, ' ') +
                                                          string.Format("{0:###,###,##0.00}", valorAReceber).PadLeft(14, ' ') +
                                                          "\n", 0, 0, 0);
                            if (valorAReceber < 0) //imprime o Troco!!!
                                Elgin.ImpressaoSemAcentos("T R O C O           " + " R$".PadLeft(14, ' ') +
                                                          string.Format("{0:###,###,##0.00}", valorAReceber * (-1)).PadLeft(14, ' ') + "\n", 0, 0, 0);
                        }

                        // The savings line uses the decimal's default text for valo_desconto, not
                        // the ###,###,##0.00 pattern used elsewhere, so the digits shown follow
                        // the stored scale.
                        if (VendaAtual.valo_desconto > 0 && msgEconomizou)
                        {
                            Elgin.ImpressaoSemAcentos(
                                "----------------------------------------------------------------\n",
                                1, 1, 0);
                            Elgin.ImpressaoSemAcentos(
                                "Nessa compra você economizou R$ " + VendaAtual.valo_desconto + "\n", 1, 8, 1);
                        }

                        Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n",
                            1, 1, 0);
                        var cliente = "Cliente:";
                        if (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.codi_relacionamento_cliente))
                        {
                            // If nome_consumidor is empty or null, no " / " suffix is added.
                            var nome = VendaAtual.geral_relacionamento.nome_razao_social;
                            // The consumer name is appended only if the registered name does not
                            // already contain it. With a registered name of "XYZ COMERCIO",
                            // consumer "XYZ" leaves it unchanged, while consumer "Q" gives "XYZ
                            // COMERCIO / Q".
                            if (VendaAtual.nome_consumidor != null && !VendaAtual.geral_relacionamento.nome_razao_social.Contains(VendaAtual.nome_consumidor))
                            {
                                nome += " / " + VendaAtual.nome_consumidor;
                            }
                            // Customers whose reduced code is above 10 get document, address and
                            // credit-limit lines. Codes up to 10 print the consumer name and the
                            // document typed on the sale instead.
                            if (VendaAtual.geral_relacionamento.nume_codigo_reduzido > 10)
                            {
                                // CNPJ is checked before CPF. The name goes through Trunca(29)
                                // before " CNPJ:" and Trunca(32) before " CPF:"; when neither
                                // document exists, the name alone goes through Trunca(64).
                                if (!string.IsNullOrWhiteSpace(VendaAtual.geral_relacionamento.nume_cnpj))
                                {
                                    cliente = cliente + (nome.Trunca(29) + " CNPJ:" + TrataString.FormataCnpj(VendaAtual.geral_relacionamento.nume_cnpj));
                                }
                                else if (!string.IsNullOrWhiteSpace(
                                             TrataString.FormataCpf(VendaAtual.geral_relacionamento.nume_cpf)))
                                {
                                    // FormataCpf is used only to test whether a CPF is present.
                                    // The printed value is the unformatted nume_cpf.
                                    cliente = cliente + (nome.Trunca(32) + " CPF:" + VendaAtual.geral_relacionamento.nume_cpf);
                                }
                                else cliente += nome.Trunca(64);
                                // The assembled customer line is printed once, after one of the
                                // three document variants has been chosen.
                                Elgin.ImpressaoSemAcentos(cliente + "\n", 0, 9, 1);
                                // Address lines appear only when a street is recorded. Bairro,
                                // city with state, and CEP are then each added only when present.
                                if (!string.IsNullOrWhiteSpace(VendaAtual.geral_relacionamento.ende_logradouro))
                                {
                                    Elgin.ImpressaoSemAcentos("Endereço: " +
                                                              VendaAtual.geral_relacionamento.ende_logradouro + ", " +
                                                              VendaAtual.geral_relacionamento.ende_nume + " " +
                                                              VendaAtual.geral_relacionamento.ende_complemento + "\n", 0, 0, 0);
                                    if(!string.IsNullOrEmpty(VendaAtual.geral_relacionamento.ende_bairro))
                                        Elgin.ImpressaoSemAcentos("Bairro: " + VendaAtual.geral_relacionamento.ende_bairro +  "\n", 0, 0, 0);
                                    if (VendaAtual.geral_relacionamento.sistema_municipio != null)
                                    {
                                        impTemp = "Cidade: " +
                                                  VendaAtual.geral_relacionamento.sistema_municipio.nome_municipio +
                                                  "-" + VendaAtual.geral_relacionamento.sistema_municipio.esta_municipio;
                                        if (!string.IsNullOrWhiteSpace(VendaAtual.geral_relacionamento.ende_cep))
                                        {
                                            impTemp = impTemp + " Cep:" + VendaAtual.geral_relacionamento.ende_cep;
                                        }
                                        Elgin.ImpressaoSemAcentos(impTemp + "\n", 0, 0, 0);
                                    }
                                }
                                // The available limit prints only when the customer has a
                                // non-null, non-zero total limit and the company parameter is "S".
                                // The amount shown is limi_disponivel, not the total limit.
                                if (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.geral_relacionamento.limi_total_cliente) && 
                                    GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,Parametros.E_IMPRIMIR_LIMITE_DISPONIVEL_NO_TICKET_E_NFCE_SN) =="S")
                                {
                                   
                                    Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
                                    Elgin.ImpressaoSemAcentos("Limite Disponivel   " + " R$".PadLeft(30, ' ') +
                                                              string.Format("{0:###,###,##0.00}", VendaAtual.geral_relacionamento.limi_disponivel).PadLeft(14, ' ') + "\n", 0, 0, 0);
                                   
                                }
                            }
                            else
                            {
                                // For codes up to 10, the printed name is nome_consumidor, not the
                                // registered name merged above.
                                nome = VendaAtual.nome_consumidor;
                                
                                // The document type is decided by digit count after non-digits are
                                // removed. 11 digits print as CPF, 14 as CNPJ, any other non-empty
                                // text prints as typed, and an empty value prints "Não Informado".
                                if (TrataString.RemoveNaoNumeros(VendaAtual.nume_cpf_cnpj).Length == 11)
                                {
                                    cliente = cliente + (nome.Trunca(32) + " CPF:" + TrataString.FormataCpf(VendaAtual.nume_cpf_cnpj));
                                }
                                else if (TrataString.RemoveNaoNumeros(VendaAtual.nume_cpf_cnpj).Length == 14)
                                {
                                    cliente = cliente + (nome.Trunca(29) + " CNPJ:" + TrataString.FormataCnpj(VendaAtual.nume_cpf_cnpj));
                                }
                                else if (!string.IsNullOrEmpty(VendaAtual.nume_cpf_cnpj))
                                {
                                    cliente = cliente + (nome.Trunca(29) + " CPF/CNPJ:" + VendaAtual.nume_cpf_cnpj);
                                }
                                else cliente = cliente + (nome + " CPF/CNPJ:Não Informado");

                                Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
                                Elgin.ImpressaoSemAcentos(cliente + "\n", 0, 9, 1);
                            }
                        }
                        else
                        {
                            //Consumidor não identificado na venda, imprimir avisando em vez de vazio
                            Elgin.ImpressaoSemAcentos("Cliente : NÃO INFORMADO\n", 0, 9, 1);
                        }

                        Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
                        if (!string.IsNullOrWhiteSpace(VendaAtual.obse_venda))
                        {
                            // Inside the non-blank check, only whether the text contains "Comanda:
                            // " (with colon and space) decides which style arguments are used. A
                            // separator follows either way.
                            if (!string.IsNullOrEmpty(VendaAtual.obse_venda) && VendaAtual.obse_venda.Contains("Comanda: "))
                                Elgin.ImpressaoSemAcentos(VendaAtual.obse_venda + "\n", 0, 9, 0);
                            else
                                Elgin.ImpressaoSemAcentos(VendaAtual.obse_venda + "\n", 0, 8, 0);
                            Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
                        }

                        // ticketCaixa ends the body in every 76mm branch. It comes after the
                        // observation and before the footer message and the attendance number.
                        Elgin.ImpressaoSemAcentos(ticketCaixa + "\n", 0, 1, 0);
                        if (!string.IsNullOrEmpty(msgRodape))
                        {
                            Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
                            // The footer is passed through Trunca(64) here, while the BEMATECH
                            // branches center it instead.
                            Elgin.ImpressaoSemAcentos(msgRodape.Trunca(64) + "\n", 1, 8, 0);
                        }

                        // The attendance number prints only when it is positive. Zero or null
                        // leaves out both the number and its separator.
                        if (VendaAtual.nume_senha_atendimento > 0)
                        {
                            Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
                            Elgin.ImpressaoSemAcentos("S E N H A : " + VendaAtual.nume_senha_atendimento + "\n", 1, 8, 17);
                        }

                        // The order at the end matters: shared footer, paper cut, optional debt
                        // confession, and only then FechaConexaoImpressora. This keeps the
                        // connection open while the confession prints.
                        GerenciadorImpressoras.ImprimeRodapeValrazo(modeloImpressora);

                        Elgin.Corte(1);
                        // Same condition as the 80mm ticket's confession flag: a CarneLoja parcel
                        // plus the ticket-confession parameter set to "S".
                        if (VendaAtual.ralritor_venda_parcela.Any(p => p.nume_modalidade == (short)TipoMeioDePagamento.CarneLoja) && GerenciadorParametros.ObterParametro(
                                Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONFISSAO_DIVIDA_TICKET_SN) ==  "S")
                        {
                            ImprimeConfissaoDividaTicket(modeloImpressora);
                        }
                        iRetorno = Elgin.FechaConexaoImpressora();
                    }

                    #endregion ELGIN 76mm

                    #region BEMATECH 76mm

                    // Which BEMATECH block runs depends only on Login.Versao64Bits. Both lay out
                    // the same content through the MP2064 or MP2032 calls, and their differences
                    // are noted where they occur.
                    if (modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
                    {
                        // Called with caminhoImagem exactly as read from the parameter. There is
                        // no existence check like the one in the ELGIN branch.
                        iRetorno = MP2064.ImprimeBmpEspecial(caminhoImagem, -1, 100, 0);

                        GerenciadorImpressoras.ImprimeCabecalhoTicket(modeloImpressora);
                        // The header is limited to 64 characters with Substring. A separate
                        // newline call follows because the text has none.
                        iRetorno = MP2064.FormataTX(foraDoSistema.Length < 64 ? foraDoSistema : foraDoSistema.Substring(0, 64),
                            1, 0, 0, 0, 0);
                        iRetorno = MP2064.FormataTX("\n",
                            1, 0, 0, 0, 0);
                        iRetorno = MP2064.FormataTX("             *** NÃO VALE COMO DOCUMENTO FISCAL***  \n", 1, 0, 0, 0, 0);
                        iRetorno = MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                        if (VendaAtual.situ_venda != "F")
                        {
                            var situacaoVenda = new ConversorSituacaoVenda().Convert(VendaAtual.situ_venda, null, null, null).ToString();
                            iRetorno = MP2064.FormataTX("" + "   *** VENDA " + situacaoVenda + "   ***  \n", 1, 0, 0, 0, 0);
                            iRetorno = MP2064.FormataTX("" + "----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        }

                        //Começa a escrever os dados da impressora reduzindo a quantidade de impressões
                        iRetorno = MP2064.FormataTX("Código Descrição                     Qtde Un    Vl Unit   Vl Tot\n", 1, 0, 0, 0, 1);

                        // Items come from ListaItens, so grouping applies here as in the ELGIN
                        // branch.
                        foreach (ralritor_venda_item vendaItem in ListaItens)
                        {
                            ralritor_venda_item item = vendaItem;
                            string iCodigoBarras =
                                item.ralritor_produto.codi_barras.ToString().Length < 6
                                    ? item.ralritor_produto.codi_barras.ToString().PadRight(6, ' ')
                                    : item.ralritor_produto.codi_barras.ToString();
                            iCodigoBarras = iCodigoBarras + " " +
                                            (item.ralritor_produto.nome_produto +
                                             (GerenciadorObjetos.EstaNuloOuZero(item.comp_peca_metro) ? "" : " X " + item.comp_peca_metro + " m")).PadRight(40, ' ');
                            string iQtde = !TrataBooleano.EhVerdadeiro(item.ralritor_produto.stat_unidade_fracionavel)
                                ? item.qtde_produto.ToString().Split(',')[0]
                                : item.qtde_produto.ToString();
                            // Each row takes two calls. The first sends the 54 columns of
                            // code/description, quantity, unit and unit price. The second sends
                            // either " " plus the 9-wide total and a newline, or a newline and the
                            // discount/net line.
                            iRetorno = MP2064.FormataTX(iCodigoBarras.Substring(0, 30) + " " +
                                                          iQtde.PadLeft(10, ' ') + " " +
                                                          item.geral_unidade_medida.unid_medida.PadRight(3, ' ') +
                                                          string.Format("{0:###,###,##0.00}", item.valo_unitario).PadLeft(9, ' '), 1, 0, 0, 0, 0);
                            if (item.valo_desconto == 0)
                                iRetorno = MP2064.FormataTX(
                                    " " + string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(9, ' ') + "\n", 1, 0, 0, 0, 0);
                            else iRetorno = MP2064.FormataTX("\n        (-)Desconto R$" +
                                                               string.Format("{0:###,###,##0.00}", item.valo_desconto).PadLeft(8, ' ') +
                                                               "     =     Valor Líquido  " +
                                                               string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(8, ' ') + "\n", 1, 0, 0,
                                0, 0);
                        }

                        // Unregistered items print here but do not change volume, which was summed
                        // from ListaItens before the branches.
                        foreach (ralritor_venda_item_nao_cad vendaItem in VendaAtual.ralritor_venda_item_nao_cad.ToList())
                        {
                            ralritor_venda_item_nao_cad item = vendaItem;
                            string iCodigoBarras = item.desc_produto_servico.PadRight(40, ' ');
                            string iQtde = TrataString.FormataDecimais(item.qtde_produto, 9, 0);
                            iRetorno = MP2064.FormataTX(iCodigoBarras.Substring(0, 30) + " " +
                                                          iQtde.PadLeft(10, ' ') + " " +
                                                          item.geral_unidade_medida.unid_medida.PadRight(3, ' ') + string.Format("{0:###,###,##0.00}", item.valo_unitario)
                                                              .PadLeft(9, ' '), 1, 0, 0, 0, 0);
                            if (item.valo_desconto == 0)
                                iRetorno = MP2064.FormataTX(" " + string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(9, ' ') + "\n", 1, 0, 0, 0, 0);
                            else
                                iRetorno = MP2064.FormataTX("\n        (-)Desconto R$" +
                                                              string.Format("{0:###,###,##0.00}", item.valo_desconto).PadLeft(8, ' ') +
                                                              "     =     Valor Líquido  " +
                                                              string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(8, ' ') + "\n", 1, 0, 0, 0,
                                    0);
                        }

                        iRetorno = MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        // Unlike the ELGIN prefix, the count and full label are right-aligned in
                        // 29 columns without a cut, followed by their own separator line.
                        if (!string.IsNullOrWhiteSpace(DescricaoVolumeTicket))
                        {
                            //IMPRIME NUMERO DE ITENS ALTA
                            iRetorno = MP2064.FormataTX((String.Format("{0:N0}", volume) + " " + DescricaoVolumeTicket).PadLeft(29, ' ') + "\n",
                                3, 0, 0, 0, 1);
                            iRetorno = MP2064.FormataTX(
                                "----------------------------------------------------------------\n",
                                1, 0, 0, 0, 0);
                        }

                        // The totals block always starts with gross and ends with net, even when
                        // they are equal. "Valor Total Bruto  " is 19 wide, and " R$".PadLeft(16)
                        // brings it to 35, so each 12-wide amount ends at column 47.
                        iRetorno = MP2064.FormataTX(
                            "Valor Total Bruto  " + " R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", VendaAtual.valo_bruto).PadLeft(12, ' ') +
                            "\n", 3, 0, 0, 0, 1);

                        if (VendaAtual.valo_desconto > 0)
                        {
                            iRetorno = MP2064.FormataTX("(-)Desconto/Abatim." + " R$".PadLeft(16, ' ') +
                                                          string.Format("{0:###,###,##0.00}", VendaAtual.valo_desconto).PadLeft(12, ' ') + "\n", 3, 0, 0,
                                0, 1);
                        }
                        if (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.valo_taxa_servico))
                        {
                            // "(+)Taxa Servico" is 15 wide, so it pads " R$" to 20 to reach the
                            // same 35 columns. The 22-wide couvert label uses 13.
                            iRetorno = MP2064.FormataTX("(+)Taxa Servico"  + " R$".PadLeft(20, ' ') + string.Format("{0:###,###,##0.00}", VendaAtual.valo_taxa_servico).PadLeft(12, ' ') +
                                                 "\n",
                                3, 0, 0, 0, 1);
                        }

                        if (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.valo_total_couvert_artistico))
                        {
                            iRetorno = MP2064.FormataTX("(+)Valor Total Couvert" + " R$".PadLeft(13, ' ') + string.Format("{0:###,###,##0.00}", VendaAtual.valo_total_couvert_artistico).PadLeft(12, ' ') +
                                                          "\n",
                                3, 0, 0, 0, 1);
                        }

                        // Net prints on every ticket here, unlike the ELGIN branch, where it
                        // appears only when gross and net differ.
                        iRetorno = MP2064.FormataTX("Valor TOTAL LÍQUIDO" + " R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", VendaAtual.valo_liquido).PadLeft(12, ' ') +
                                                      "\n",
                            3, 0, 0, 0, 1);

                        //Verifica se foi informada mais de uma pessoa na venda
                        //caso tenha informado irá mostrar no ticket a quantidade de pessoas e
                        //o valor para cada uma
                        if (VendaAtual.qtde_pessoas > 1)
                        {
                            iRetorno = MP2064
                                .FormataTX(
                                    "----------------------------------------------------------------\n",
                                    1, 0, 0, 0, 0);

                            // Same split as the ELGIN branch: 100.00 over 4 people gives 25.00 per
                            // person.
                            decimal? valorPorPessoa = VendaAtual.valo_liquido / VendaAtual.qtde_pessoas;
                            iRetorno = MP2064
                                .FormataTX(
                                    string.Format("{0:F0}", VendaAtual.qtde_pessoas) + " Pessoas <=> " +
                                    string.Format("{0:C}", valorPorPessoa) + " p/ Pessoa\n",
                                    3, 0, 0, 0, 1);
                        }

                        //IMPRIME OS MEIOS DE PAGAMENTO
                        if (VendaAtual.ralritor_venda_parcela.Any())
                        {
                            // The payment header and rows print only when the sale has at least
                            // one parcel.
                            iRetorno = MP2064.FormataTX("Forma de Pagamento                                 Valor Pago R$\n", 1, 0, 0, 0, 0);

                            foreach (ralritor_venda_parcela parcelaVenda in VendaAtual.ralritor_venda_parcela)
                            {
                                var descricaoModalidade = new ConversorMeioDePagamentoDescricao().Convert(parcelaVenda.nume_modalidade, null, null, null).ToString();

                                // Rows here are 64 columns: the description in 30 and the amount
                                // right-aligned in 34.
                                iRetorno = MP2064
                                    .FormataTX(
                                        descricaoModalidade.PadRight(30, ' ') +
                                        string.Format("{0:###,###,##0.00}", parcelaVenda.valo_parcela).PadLeft(34, ' ') +
                                        "\n", 1, 0, 0, 0, 0);
                            }

                            decimal? valorTotalPago = VendaAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela);
                            // Same balance rule as the ELGIN branch. The positive case is labeled
                            // "Valor Restante Pagar" instead, and lines are 64 wide (20 + 30 +
                            // 14).
                            decimal? valorAReceber = VendaAtual.valo_liquido - valorTotalPago;

                            if (valorAReceber != 0)
                            {
                                iRetorno = MP2064
                                    .FormataTX(
                                        "----------------------------------------------------------------\n",
                                        1, 0, 0, 0, 0);
                                iRetorno = MP2064
                                    .FormataTX(
                                        "Valor RECEBIDO      " + " R$".PadLeft(30, ' ') +
                                        string.Format("{0:###,###,##0.00}", valorTotalPago).PadLeft(14, ' ') +
                                        "\n", 1, 0, 0, 0, 0);

                                if (valorAReceber > 0)
                                    iRetorno = MP2064.FormataTX(
                                        "Valor Restante Pagar" + " R$".PadLeft(30, ' ') +
                                        string.Format("{0:###,###,##0.00}", valorAReceber).PadLeft(14, ' ') +
                                        "\n", 1, 0, 0, 0, 0);

                                if (valorAReceber < 0) //imprime o Troco!!!
                                    iRetorno = MP2064.FormataTX("T R O C O           " + " R$".PadLeft(30, ' ') +
                                                                  string.Format("{0:###,###,##0.00}",
                                                                      valorAReceber * (-1)).PadLeft(14, ' ') + "\n", 1, 0, 0, 0, 0);
                            }
                        }

                        if (VendaAtual.valo_desconto > 0 && msgEconomizou)
                        {
                            iRetorno = MP2064
                                .FormataTX(
                                    "----------------------------------------------------------------\n",
                                    1, 0, 0, 0, 0);
                            // Same savings text as in the ELGIN branch, with valo_desconto's
                            // default decimal text and a leading indent.
                            iRetorno = MP2064.FormataTX("        Nessa compra você economizou R$ " +
                                                          VendaAtual.valo_desconto + "\n",
                                3, 0, 0, 0, 1);
                        }

                        iRetorno = MP2064
                            .FormataTX(
                                "----------------------------------------------------------------\n",
                                1, 0, 0, 0, 0);
                        // As in the ELGIN branch, a null or zero code counts as no customer.
                        if (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.codi_relacionamento_cliente))
                        {
                            //IMPRIME DADOS DO CLIENTE
                            iRetorno = MP2064.FormataTX("Cliente:", 1, 0, 0, 0, 0);

                            // Name merging matches the ELGIN branch, but "Cliente:" and the name
                            // are sent as separate calls.
                            var nome = VendaAtual.geral_relacionamento.nome_razao_social;
                            if (VendaAtual.nome_consumidor != null && !VendaAtual.geral_relacionamento.nome_razao_social.Contains(VendaAtual.nome_consumidor))
                                nome += " / " + VendaAtual.nome_consumidor;

                            if (VendaAtual.geral_relacionamento.nume_codigo_reduzido > 10)
                            {
                                // For codes above 10, the name goes through Trunca(29) and is
                                // followed on the same line by CNPJ or, failing that, CPF. With
                                // neither document, nothing is added.
                                iRetorno = MP2064.FormataTX(nome.Trunca(29), 1, 0, 0, 1, 1);

                                if (!string.IsNullOrWhiteSpace(VendaAtual.geral_relacionamento.nume_cnpj))
                                    iRetorno = MP2064.FormataTX(
                                        " CNPJ: " +
                                        TrataString.FormataCnpj(VendaAtual.geral_relacionamento.nume_cnpj),
                                        1, 0, 0, 0, 0);
                                else if (!string.IsNullOrWhiteSpace(
                                             TrataString.FormataCpf(VendaAtual.geral_relacionamento.nume_cpf)))
                                    iRetorno = MP2064.FormataTX(" CPF: " +
                                                                  VendaAtual.geral_relacionamento.nume_cpf, 1, 0,
                                        0,
                                        0, 0);

                                if (!string.IsNullOrWhiteSpace(VendaAtual.geral_relacionamento.ende_logradouro))
                                {
                                    // Street, number, complement and a " Bairro:" line go out in
                                    // one call, with a null bairro printed as empty. City and CEP
                                    // are separate calls, and the CEP has no trailing newline.
                                    iRetorno = MP2064.FormataTX("\nEndereço: " +
                                                                  VendaAtual.geral_relacionamento.ende_logradouro +
                                                                  ", " +
                                                                  VendaAtual.geral_relacionamento.ende_nume + " " +
                                                                  VendaAtual.geral_relacionamento.ende_complemento +
                                                                  "\n Bairro: " + (VendaAtual.geral_relacionamento.ende_bairro ?? "") + "\n", 1, 0, 0,
                                        0, 0);
                                    if (VendaAtual.geral_relacionamento.sistema_municipio != null)
                                    {
                                        iRetorno = MP2064
                                            .FormataTX("Cidade: " +
                                                       VendaAtual.geral_relacionamento.sistema_municipio
                                                           .nome_municipio +
                                                       "-" +
                                                       VendaAtual.geral_relacionamento.sistema_municipio
                                                           .esta_municipio + "\n", 1, 0, 0,
                                                0, 0);
                                    }

                                    if (!string.IsNullOrWhiteSpace(VendaAtual.geral_relacionamento.ende_cep))
                                    {
                                        iRetorno = MP2064
                                            .FormataTX(" Cep:" + VendaAtual.geral_relacionamento.ende_cep, 1, 0, 0,
                                                0, 0);
                                    }
                                }

                                // Same limit rule as the ELGIN branch: a non-zero total limit and
                                // the company parameter set to "S".
                                if (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.geral_relacionamento.limi_total_cliente) &&
                                    GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_IMPRIMIR_LIMITE_DISPONIVEL_NO_TICKET_E_NFCE_SN) == "S")
                                {
                                    iRetorno = MP2064
                                        .FormataTX(
                                            "----------------------------------------------------------------\n",
                                            1, 0, 0, 0, 0);
                                    iRetorno = MP2064
                                        .FormataTX(
                                            "Limite Disponivel   " + " R$".PadLeft(30, ' ') +
                                            string.Format("{0:###,###,##0.00}", VendaAtual.geral_relacionamento.limi_disponivel)
                                                .PadLeft(14, ' ') +
                                            "\n", 1, 0, 0, 0, 0);

                                }
                            }
                            else
                            {
                                // For codes up to 10, the consumer name is printed. The document
                                // block, framed by separators, appears only when nume_cpf_cnpj is
                                // non-empty.
                                nome = VendaAtual.nome_consumidor;
                                iRetorno = MP2064.FormataTX(nome.Trunca(29), 1, 0, 0, 1, 1);
                                if (!string.IsNullOrEmpty(VendaAtual.nume_cpf_cnpj))
                                {
                                    iRetorno = MP2064.FormataTX(
                                        "\n----------------------------------------------------------------\n",
                                        1, 0, 0, 0, 0);

                                    // The digit count picks the label: 11 digits are formatted
                                    // with FormataCpf, 14 with FormataCnpj, and any other count
                                    // prints the raw text after "CPF/CNPJ:".
                                    if (TrataString.RemoveNaoNumeros(VendaAtual.nume_cpf_cnpj).Length == 11)
                                    {
                                        iRetorno = MP2064.FormataTX(
                                            "CPF:" + TrataString.FormataCpf(VendaAtual.nume_cpf_cnpj), 1, 0, 0, 0, 0);
                                    }
                                    else if (TrataString.RemoveNaoNumeros(VendaAtual.nume_cpf_cnpj).Length == 14)
                                    {
                                        iRetorno = MP2064.FormataTX(
                                            "CNPJ:" + TrataString.FormataCnpj(VendaAtual.nume_cpf_cnpj), 1, 0, 0, 0, 0);
                                    }
                                    else
                                    {
                                        iRetorno = MP2064.FormataTX(
                                            "CPF/CNPJ:" + VendaAtual.nume_cpf_cnpj, 1, 0, 0, 0, 0);
                                    }

                                    iRetorno = MP2064.FormataTX(
                                        "\n----------------------------------------------------------------\n",
                                        1, 0, 0, 0, 0);
                                }
                            }
                        }
                        else
                        {
                            //Consumidor não identificado na venda, imprimir avisando em vez de vazio
                            iRetorno = MP2064.FormataTX("Cliente : NÃO INFORMADO", 1, 0, 0, 0, 0);
                        }

                        iRetorno = MP2064
                            .FormataTX(
                                "\n----------------------------------------------------------------\n",
                                1, 0, 0, 0, 0);

                        if (!string.IsNullOrWhiteSpace(VendaAtual.obse_venda))
                        {
                            if (!string.IsNullOrEmpty(VendaAtual.obse_venda) && VendaAtual.obse_venda.Contains("Comanda: "))
                                iRetorno = MP2064.FormataTX(VendaAtual.obse_venda + "\n", 1, 0, 0, 1, 1);
                            else
                                iRetorno = MP2064.FormataTX(VendaAtual.obse_venda + "\n", 1, 0, 0, 0, 0);
                            iRetorno = MP2064
                                .FormataTX(
                                    "----------------------------------------------------------------\n",
                                    1, 0, 0, 0, 0);
                        }

                        // As in the ELGIN branch, ticketCaixa follows the observation and comes
                        // before the footer message.
                        iRetorno = MP2064.FormataTX(ticketCaixa + "\n", 1, 0, 0, 0, 0);
                        if (!string.IsNullOrEmpty(msgRodape))
                        {
                            iRetorno = MP2064.FormataTX(
                                "----------------------------------------------------------------\n",
                                1, 0, 0, 0, 0);
                            // Messages shorter than 64 characters are centered by left padding. A
                            // 21-character message gets (65 - 21) / 2 = 22 spaces and ends up 43
                            // wide. Because the result is assigned to msgRodape, the field keeps
                            // the padded text.
                            if (msgRodape.Length < 64)
                            {
                                int espacos = (65 - msgRodape.Length) / 2;
                                msgRodape = msgRodape.PadLeft(espacos + msgRodape.Length, ' ');
                            }
                            iRetorno = MP2064.FormataTX(msgRodape + "\n", 3, 0, 0, 0, 1);
                        }

                        if (VendaAtual.nume_senha_atendimento > 0)
                        {
                            iRetorno = MP2064.FormataTX(
                                "----------------------------------------------------------------\n",
                                1, 0, 0, 0, 0);
                            // The attendance number is wrapped in arrows and sent with its own
                            // style arguments, separate from the separator lines.
                            iRetorno = MP2064.FormataTX("--> S E N H A : " + VendaAtual.nume_senha_atendimento.ToString() + "  <--\n", 3, 0, 0, 1, 1);
                        }

                        GerenciadorImpressoras.ImprimeRodapeValrazo(modeloImpressora);

                        // The confession is printed before AcionaGuilhotina and FechaPorta.
                        // ImprimeConfissaoDividaTicket itself starts with AcionaGuilhotina, so in
                        // this path that call falls between the ticket body and the confession
                        // header.
                        if (VendaAtual.ralritor_venda_parcela.Any(p => p.nume_modalidade == (short)TipoMeioDePagamento.CarneLoja) && GerenciadorParametros.ObterParametro(
                                Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONFISSAO_DIVIDA_TICKET_SN) == "S")
                        {
                            ImprimeConfissaoDividaTicket(modeloImpressora);
                        }
                        
                        // These calls come after the optional confession, so the confession is
                        // sent before FechaPorta. Swapping the order would place it after the port
                        // call.
                        iRetorno = MP2064.AcionaGuilhotina(0);
                        iRetorno = MP2064.FechaPorta();
                    }
                        
                    // Runs when Login.Versao64Bits is false. It follows the block above, except
                    // for the header and customer handling noted below.
                    if (modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
                    {
                        iRetorno = MP2032.ImprimeBmpEspecial(caminhoImagem, -1, 100, 0);

                        GerenciadorImpressoras.ImprimeCabecalhoTicket(modeloImpressora);

                        // Only this block reacts to "Mesa/Comanda". The observation is centered in
                        // 48 columns: a 20-character text gets PadLeft(34), which adds 14 spaces,
                        // then PadRight(48). A date and salesperson line replaces foraDoSistema,
                        // and the observation prints again near the end.
                        if (!string.IsNullOrEmpty(VendaAtual.obse_venda) && VendaAtual.obse_venda.Contains("Mesa/Comanda"))
                        {
                            var temp = VendaAtual.obse_venda.PadLeft((48-VendaAtual.obse_venda.Length)/2+VendaAtual.obse_venda.Length, ' ').PadRight(48, ' ');
                            iRetorno = MP2032.FormataTX(temp + "\n", 3, 0, 0, 0, 1);
                            iRetorno = MP2032.FormataTX("----------------------------------------------------------------\n",
                            1, 0, 0, 0, 0);
                            iRetorno = MP2032.FormataTX("Data: " + VendaAtual.data_venda + " hrs. Vend: " +
                              (VendaAtual.geral_funcionario != null ? VendaAtual.geral_funcionario.nome_funcionario : " ????") + "\n", 1, 0, 0, 0, 0);
                        }
                        else
                        {
                            // Without "Mesa/Comanda", the header is foraDoSistema limited to 64
                            // characters, as in the MP2064 block.
                            iRetorno = MP2032.FormataTX(foraDoSistema.Length < 64 ? foraDoSistema : foraDoSistema.Substring(0, 64),
                                1, 0, 0, 0, 0);
                            iRetorno = MP2032.FormataTX("\n",
                                1, 0, 0, 0, 0);
                        }

                        iRetorno = MP2032.FormataTX("             *** NÃO VALE COMO DOCUMENTO FISCAL***  \n", 1, 0, 0, 0, 0);
                        iRetorno = MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                        if (VendaAtual.situ_venda != "F")
                        {
                            var situacaoVenda = new ConversorSituacaoVenda().Convert(VendaAtual.situ_venda, null, null, null).ToString();
                            iRetorno = MP2032.FormataTX("" + "   *** VENDA " + situacaoVenda + "   ***  \n", 1, 0, 0, 0, 0);
                            iRetorno = MP2032.FormataTX("" + "----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        }

                        //Começa a escrever os dados da impressora reduzindo a quantidade de impressões
                        iRetorno = MP2032.FormataTX("Código Descrição                     Qtde Un    Vl Unit   Vl Tot\n", 1, 0, 0, 0, 1);

                        foreach (ralritor_venda_item vendaItem in ListaItens)
                        {
                            ralritor_venda_item item = vendaItem;
                            string iCodigoBarras =
                                item.ralritor_produto.codi_barras.ToString().Length < 6
                                    ? item.ralritor_produto.codi_barras.ToString().PadRight(6, ' ')
                                    : item.ralritor_produto.codi_barras.ToString();
                            iCodigoBarras = iCodigoBarras + " " +
                                            (item.ralritor_produto.nome_produto +
                                             (GerenciadorObjetos.EstaNuloOuZero(item.comp_peca_metro) ? "" : " X " + item.comp_peca_metro + " m")).PadRight(40, ' ');
                            string iQtde = !TrataBooleano.EhVerdadeiro(item.ralritor_produto.stat_unidade_fracionavel)
                                ? item.qtde_produto.ToString().Split(',')[0]
                                : item.qtde_produto.ToString();
                            iRetorno = MP2032.FormataTX(iCodigoBarras.Substring(0, 30) + " " +
                                                          iQtde.PadLeft(10, ' ') + " " +
                                                          item.geral_unidade_medida.unid_medida.PadRight(3, ' ') +
                                                          string.Format("{0:###,###,##0.00}", item.valo_unitario).PadLeft(9, ' '), 1, 0, 0, 0, 0);
                            if (item.valo_desconto == 0)
                                iRetorno = MP2032.FormataTX(
                                    " " + string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(9, ' ') + "\n", 1, 0, 0, 0, 0);
                            else iRetorno = MP2032.FormataTX("\n        (-)Desconto R$" +
                                                               string.Format("{0:###,###,##0.00}", item.valo_desconto).PadLeft(8, ' ') +
                                                               "     =     Valor Líquido  " +
                                                               string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(8, ' ') + "\n", 1, 0, 0,
                                0, 0);
                        }

                        foreach (ralritor_venda_item_nao_cad vendaItem in VendaAtual.ralritor_venda_item_nao_cad.ToList())
                        {
                            ralritor_venda_item_nao_cad item = vendaItem;
                            string iCodigoBarras = item.desc_produto_servico.PadRight(40, ' ');
                            string iQtde = TrataString.FormataDecimais(item.qtde_produto, 9, 0);
                            iRetorno = MP2032.FormataTX(iCodigoBarras.Substring(0, 30) + " " +
                                                          iQtde.PadLeft(10, ' ') + " " +
                                                          item.geral_unidade_medida.unid_medida.PadRight(3, ' ') + string.Format("{0:###,###,##0.00}", item.valo_unitario)
                                                              .PadLeft(9, ' '), 1, 0, 0, 0, 0);
                            if (item.valo_desconto == 0)
                                iRetorno = MP2032.FormataTX(" " + string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(9, ' ') + "\n", 1, 0, 0, 0, 0);
                            else
                                iRetorno = MP2032.FormataTX("\n        (-)Desconto R$" +
                                                              string.Format("{0:###,###,##0.00}", item.valo_desconto).PadLeft(8, ' ') +
                                                              "     =     Valor Líquido  " +
                                                              string.Format("{0:###,###,##0.00}", item.valo_total).PadLeft(8, ' ') + "\n", 1, 0, 0, 0,
                                    0);
                        }

                        iRetorno = MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        if (!string.IsNullOrWhiteSpace(DescricaoVolumeTicket))
                        {
                            //IMPRIME NUMERO DE ITENS ALTA
                            iRetorno = MP2032.FormataTX((String.Format("{0:N0}", volume) + " " + DescricaoVolumeTicket).PadLeft(29, ' ') + "\n",
                                3, 0, 0, 0, 1);
                            iRetorno = MP2032.FormataTX(
                                "----------------------------------------------------------------\n",
                                1, 0, 0, 0, 0);
                        }

                        iRetorno = MP2032.FormataTX(
                            "Valor Total Bruto  " + " R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", VendaAtual.valo_bruto).PadLeft(12, ' ') +
                            "\n", 3, 0, 0, 0, 1);

                        if (VendaAtual.valo_desconto > 0)
                        {
                            iRetorno = MP2032.FormataTX("(-)Desconto/Abatim." + " R$".PadLeft(16, ' ') +
                                                          string.Format("{0:###,###,##0.00}", VendaAtual.valo_desconto).PadLeft(12, ' ') + "\n", 3, 0, 0,
                                0, 1);
                        }
                        if (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.valo_taxa_servico))
                        {
                            iRetorno = MP2032.FormataTX("(+)Taxa Servico"  + " R$".PadLeft(20, ' ') + string.Format("{0:###,###,##0.00}", VendaAtual.valo_taxa_servico).PadLeft(12, ' ') +
                                                 "\n",
                                3, 0, 0, 0, 1);
                        }

                        if (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.valo_total_couvert_artistico))
                        {
                            iRetorno = MP2032.FormataTX("(+)Valor Total Couvert" + " R$".PadLeft(13, ' ') + string.Format("{0:###,###,##0.00}", VendaAtual.valo_total_couvert_artistico).PadLeft(12, ' ') +
                                                          "\n",
                                3, 0, 0, 0, 1);
                        }

                        iRetorno = MP2032.FormataTX("Valor TOTAL LÍQUIDO" + " R$".PadLeft(16, ' ') + string.Format("{0:###,###,##0.00}", VendaAtual.valo_liquido).PadLeft(12, ' ') +
                                                      "\n",
                                     3, 0, 0, 0, 1);

                        //Verifica se foi informada mais de uma pessoa na venda
                        //caso tenha informado irá mostrar no ticket a quantidade de pessoas e
                        //o valor para cada uma
                        if (VendaAtual.qtde_pessoas > 1)
                        {
                            iRetorno = MP2032
                                .FormataTX(
                                    "----------------------------------------------------------------\n",
                                    1, 0, 0, 0, 0);

                            decimal? valorPorPessoa = VendaAtual.valo_liquido / VendaAtual.qtde_pessoas;
                            iRetorno = MP2032
                                .FormataTX(
                                    string.Format("{0:F0}", VendaAtual.qtde_pessoas) + " Pessoas <=> " +
                                    string.Format("{0:C}", valorPorPessoa) + " p/ Pessoa\n",
                                    3, 0, 0, 0, 1);
                        }

                        //IMPRIME OS MEIOS DE PAGAMENTO
                        if (VendaAtual.ralritor_venda_parcela.Any())
                        {
                            iRetorno = MP2032.FormataTX("Forma de Pagamento                                 Valor Pago R$\n", 1, 0, 0, 0, 0);

                            foreach (ralritor_venda_parcela parcelaVenda in VendaAtual.ralritor_venda_parcela)
                            {
                                var descricaoModalidade = new ConversorMeioDePagamentoDescricao().Convert(parcelaVenda.nume_modalidade, null, null, null).ToString();

                                iRetorno = MP2032
                                    .FormataTX(
                                        descricaoModalidade.PadRight(30, ' ') +
                                        string.Format("{0:###,###,##0.00}", parcelaVenda.valo_parcela).PadLeft(34, ' ') +
                                        "\n", 1, 0, 0, 0, 0);
                            }

                            decimal? valorTotalPago = VendaAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela);
                            decimal? valorAReceber = VendaAtual.valo_liquido - valorTotalPago;

                            if (valorAReceber != 0)
                            {
                                iRetorno = MP2032
                                    .FormataTX(
                                        "----------------------------------------------------------------\n",
                                        1, 0, 0, 0, 0);
                                iRetorno = MP2032
                                    .FormataTX(
                                        "Valor RECEBIDO      " + " R$".PadLeft(30, ' ') +
                                        string.Format("{0:###,###,##0.00}", valorTotalPago).PadLeft(14, ' ') +
                                        "\n", 1, 0, 0, 0, 0);

                                if (valorAReceber > 0)
                                    iRetorno = MP2032.FormataTX(
                                        "Valor Restante Pagar" + " R$".PadLeft(30, ' ') +
                                        string.Format("{0:###,###,##0.00}", valorAReceber).PadLeft(14, ' ') +
                                        "\n", 1, 0, 0, 0, 0);

                                if (valorAReceber < 0) //imprime o Troco!!!
                                    iRetorno = MP2032.FormataTX("T R O C O           " + " R$".PadLeft(30, ' ') +
                                                                  string.Format("{0:###,###,##0.00}",
                                                                      valorAReceber * (-1)).PadLeft(14, ' ') + "\n", 1, 0, 0, 0, 0);
                            }
                        }

                        if (VendaAtual.valo_desconto > 0 && msgEconomizou)
                        {
                            iRetorno = MP2032
                                .FormataTX(
                                    "----------------------------------------------------------------\n",
                                    1, 0, 0, 0, 0);
                            // Here the savings line is sent with the same style arguments as
                            // ordinary text lines.
                            iRetorno = MP2032.FormataTX("         Nessa compra você economizou R$ " +
                                                          VendaAtual.valo_desconto + "\n",
                                1, 0, 0, 0, 0);
                        }

                        iRetorno = MP2032
                            .FormataTX(
                                "----------------------------------------------------------------\n",
                                1, 0, 0, 0, 0);
                        // Here the merged name goes through Trunca(29) and prints for every linked
                        // customer before the code test. Codes up to 10 therefore show the
                        // registered name, not nome_consumidor as in the other branches.
                        if (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.codi_relacionamento_cliente))
                        {
                            //IMPRIME DADOS DO CLIENTE
                            var nome = VendaAtual.geral_relacionamento.nome_razao_social;
                            if (VendaAtual.nome_consumidor != null && !VendaAtual.geral_relacionamento.nome_razao_social.Contains(VendaAtual.nome_consumidor))
                                nome += " / " + VendaAtual.nome_consumidor;

                            nome = nome.Trunca(29);
                            iRetorno = MP2032.FormataTX("Cliente:", 1, 0, 0, 0, 0);
                            iRetorno = MP2032.FormataTX(nome, 1, 0, 0, 1, 1);

                            // Document, address and limit lines follow only for codes above 10,
                            // with CNPJ checked before CPF.
                            if (VendaAtual.geral_relacionamento.nume_codigo_reduzido > 10)
                            {
                                if (!string.IsNullOrWhiteSpace(VendaAtual.geral_relacionamento.nume_cnpj))
                                    iRetorno = MP2032.FormataTX(
                                        " CNPJ: " +
                                        TrataString.FormataCnpj(VendaAtual.geral_relacionamento.nume_cnpj),
                                        1, 0, 0, 0, 0);
                                else if (!string.IsNullOrWhiteSpace(
                                             TrataString.FormataCpf(VendaAtual.geral_relacionamento.nume_cpf)))
                                    iRetorno = MP2032.FormataTX(" CPF: " +
                                                                  VendaAtual.geral_relacionamento.nume_cpf, 1, 0,
                                        0,
                                        0, 0);

                                if (!string.IsNullOrWhiteSpace(VendaAtual.geral_relacionamento.ende_logradouro))
                                {
                                    iRetorno = MP2032.FormataTX("\nEndereço: " +
                                                                  VendaAtual.geral_relacionamento.ende_logradouro +
                                                                  ", " +
                                                                  VendaAtual.geral_relacionamento.ende_nume + " " +
                                                                  VendaAtual.geral_relacionamento.ende_complemento +
                                                                  "\n Bairro: " + (VendaAtual.geral_relacionamento.ende_bairro ?? "") + "\n", 1, 0, 0,
                                        0, 0);

                                    if (VendaAtual.geral_relacionamento.sistema_municipio != null)
                                    {
                                        iRetorno = MP2032
                                            .FormataTX("Cidade: " +
                                                       VendaAtual.geral_relacionamento.sistema_municipio
                                                           .nome_municipio +
                                                       "-" +
                                                       VendaAtual.geral_relacionamento.sistema_municipio
                                                           .esta_municipio + "\n", 1, 0, 0,
                                                0, 0);
                                    }

                                    if (!string.IsNullOrWhiteSpace(VendaAtual.geral_relacionamento.ende_cep))
                                    {
                                        iRetorno = MP2032
                                            .FormataTX(" Cep:" + VendaAtual.geral_relacionamento.ende_cep, 1, 0, 0,
                                                0, 0);
                                    }
                                }

                                if (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.geral_relacionamento.limi_total_cliente) &&
                                    GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_IMPRIMIR_LIMITE_DISPONIVEL_NO_TICKET_E_NFCE_SN) == "S")
                                {
                                    iRetorno = MP2032
                                        .FormataTX(
                                            "----------------------------------------------------------------\n",
                                            1, 0, 0, 0, 0);
                                    iRetorno = MP2032
                                        .FormataTX(
                                            "Limite Disponivel   " + " R$".PadLeft(30, ' ') +
                                            string.Format("{0:###,###,##0.00}", VendaAtual.geral_relacionamento.limi_disponivel)
                                                .PadLeft(14, ' ') +
                                            "\n", 1, 0, 0, 0, 0);

                                }
                            }
                            else
                            {
                                // For codes up to 10, the document block always prints. An empty
                                // nume_cpf_cnpj falls into the last case, leaving "CPF/CNPJ:"
                                // alone between the separators.
                                iRetorno = MP2032.FormataTX(
                                    "\n----------------------------------------------------------------\n",
                                    1, 0, 0, 0, 0);

                                // The same 11- and 14-digit rule as the other branches picks CPF
                                // or CNPJ formatting.
                                if (TrataString.RemoveNaoNumeros(VendaAtual.nume_cpf_cnpj).Length == 11)
                                {
                                    iRetorno = MP2032.FormataTX(
                                        "CPF:" + TrataString.FormataCpf(VendaAtual.nume_cpf_cnpj), 1, 0, 0, 0, 0);
                                }
                                else if (TrataString.RemoveNaoNumeros(VendaAtual.nume_cpf_cnpj).Length == 14)
                                {
                                    iRetorno = MP2032.FormataTX(
                                        "CNPJ:" + TrataString.FormataCnpj(VendaAtual.nume_cpf_cnpj), 1, 0, 0, 0, 0);
                                }
                                else
                                {
                                    iRetorno = MP2032.FormataTX(
                                        "CPF/CNPJ:" + VendaAtual.nume_cpf_cnpj, 1, 0, 0, 0, 0);
                                }

                                iRetorno = MP2032.FormataTX(
                                    "\n----------------------------------------------------------------\n",
                                    1, 0, 0, 0, 0);
                            }
                        }
                        else
                        {
                            //Consumidor não identificado na venda, imprimir avisando em vez de vazio
                            iRetorno = MP2032.FormataTX("Cliente : NÃO INFORMADO", 1, 0, 0, 0, 0);
                        }

                        iRetorno = MP2032
                            .FormataTX(
                                "\n----------------------------------------------------------------\n",
                                1, 0, 0, 0, 0);

                        // This block prints the observation with one style whether or not it
                        // contains "Comanda: ".
                        if (!string.IsNullOrWhiteSpace(VendaAtual.obse_venda))
                        {
                            iRetorno = MP2032.FormataTX(VendaAtual.obse_venda + "\n", 1, 0, 0, 0, 0);
                            iRetorno = MP2032
                                .FormataTX(
                                    "----------------------------------------------------------------\n",
                                    1, 0, 0, 0, 0);
                        }

                        iRetorno = MP2032.FormataTX(ticketCaixa + "\n", 1, 0, 0, 0, 0);
                        if (!string.IsNullOrEmpty(msgRodape))
                        {
                            iRetorno = MP2032.FormataTX(
                                "----------------------------------------------------------------\n",
                                1, 0, 0, 0, 0);
                            // Same centering as the MP2064 block. A message of 64 characters or
                            // more is sent unpadded.
                            if (msgRodape.Length < 64)
                            {
                                int espacos = (65 - msgRodape.Length) / 2;
                                msgRodape = msgRodape.PadLeft(espacos + msgRodape.Length, ' ');
                            }
                            iRetorno = MP2032.FormataTX(msgRodape + "\n", 3, 0, 0, 0, 1);
                        }

                        if (VendaAtual.nume_senha_atendimento > 0)
                        {
                            iRetorno = MP2032.FormataTX(
                                "----------------------------------------------------------------\n",
                                1, 0, 0, 0, 0);
                            iRetorno = MP2032.FormataTX("--> S E N H A : " + VendaAtual.nume_senha_atendimento.ToString() + "  <--\n", 3, 0, 0, 1, 1);
                        }

                        GerenciadorImpressoras.ImprimeRodapeValrazo(modeloImpressora);

                        if (VendaAtual.ralritor_venda_parcela.Any(p => p.nume_modalidade == (short)TipoMeioDePagamento.CarneLoja) && GerenciadorParametros.ObterParametro(
                                Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONFISSAO_DIVIDA_TICKET_SN) == "S")
                        {
                            ImprimeConfissaoDividaTicket(modeloImpressora);
                        }

                        iRetorno = MP2032.AcionaGuilhotina(0);
                        iRetorno = MP2032.FechaPorta();
                    }

                    #endregion

                    // Runs after whichever printer branch executed and puts the saved quantity,
                    // total, discount and percentage back on each merged entity. The sale's items
                    // therefore leave the method with their pre-grouping values, provided control
                    // reaches this loop.
                    foreach (var original in valoresOriginais)
                    {
                        // Array positions follow the capture order: 0 quantity, 1 total, 2
                        // discount, 3 percentage.
                        original.Key.qtde_produto = original.Value[0];
                        original.Key.valo_total = original.Value[1];
                        original.Key.valo_desconto = original.Value[2];
                        original.Key.perc_desconto = original.Value[3];
                    }
                }

                #endregion TICKET 76mm
            }
        }

        //Imprime a confissão da divida
        public static void ImprimeConfissaoDividaTicket(string modeloImpressora)
        {
            // Static, so it reads the static VendaAtual and prints the sale most recently set by a
            // constructor or by ImprimePedidoCozinha. geral_relacionamento must be non-null,
            // because its name and documents are printed.
            int iRetorno = 0;
            string temp = "";
            // The debt is the sum of CarneLoja parcels only. For example, 50.00 + 50.00 on store
            // credit plus 30.00 in cash gives 100.00.
            decimal? valorTotalPago = VendaAtual.ralritor_venda_parcela.Where(p => p.nume_modalidade == (short)TipoMeioDePagamento.CarneLoja).Sum(q => q.valo_parcela);
            // Holds the company's formatted CNPJ. It is printed right after the header, and only
            // in the BEMATECH branches.
            string linha = "CNPJ: " + TrataString.FormataCnpj(Login.EmpresaRegistrada.nume_cnpj);
            linha.PadLeft((65 - linha.Length)/2, ' ');
            #region ELGIN 76mm

            // Three mutually exclusive branches, chosen by model substring and Login.Versao64Bits.
            // A model containing neither "ELGIN" nor "BEMATECH" prints nothing.
            if (modeloImpressora.Contains("ELGIN"))
            {
                GerenciadorImpressoras.ImprimeCabecalhoTicket(modeloImpressora);
                iRetorno = Elgin.ImpressaoSemAcentos("COMPROVANTE DE VENDA A PRAZO\n", 1, 8, 0);
                iRetorno = Elgin.ImpressaoSemAcentos("================================================================\n", 1, 1, 0);
                iRetorno = Elgin.ImpressaoSemAcentos("Referente ao Ticket de Venda nº " + VendaAtual.nume_venda_empresa.ToString() + " de " + VendaAtual.data_venda + " hrs\n", 1, 1, 0);
                iRetorno = Elgin.ImpressaoSemAcentos("================================================================\n", 1, 1, 0);
                // The debt amount uses the ###,###,##0.00 pattern, and the emission date uses
                // dd/MM/yyyy.
                iRetorno = Elgin.ImpressaoSemAcentos("VALOR DO DÉBITO ==> R$ " + string.Format("{0:###,###,##0.00}", valorTotalPago)  + "\n\n", 1, 8, 1);
                // data_venda and each CarneLoja parcel's data_vencimento are read with .Value. A
                // null in either throws InvalidOperationException before the rest of the receipt
                // prints.
                iRetorno = Elgin.ImpressaoSemAcentos("Data da EMISSÃO...:" + VendaAtual.data_venda.Value.ToString("dd/MM/yyyy") + "\n\n", 1, 8, 1);
                int i = 1;
                DateTime vencimento = VendaAtual.data_venda.Value.AddDays(30);
                // Each store-credit parcel prints its own due date and amount. The first row
                // carries the 14-character "VENCIMENTO(S):" label, and later rows get 14 spaces,
                // so the dates line up.
                foreach (var parcela in VendaAtual.ralritor_venda_parcela.Where(p => p.nume_modalidade == (short)TipoMeioDePagamento.CarneLoja))
                {
                    vencimento = parcela.data_vencimento.Value;
                    temp = (i == 1 ? "VENCIMENTO(S):" : "              ") + vencimento.ToString("dd/MM/yyyy") + " ==> R$ " + string.Format("{0:###,###,##0.00}", parcela.valo_parcela);
                    iRetorno = Elgin.ImpressaoSemAcentos(temp + "\n", 1, 8, 1);
                    i++;
                }

                iRetorno = Elgin.ImpressaoSemAcentos("\n", 0, 0, 0);
                iRetorno = Elgin.ImpressaoSemAcentos("Reconheço que pagarei a dívida acima e, declaro que tenho\n", 2, 1, 0);
                iRetorno = Elgin.ImpressaoSemAcentos("plena ciência do teor do presente documento  e, que o mesmo tem\n", 0, 1, 0);
                iRetorno = Elgin.ImpressaoSemAcentos("validade  como  CONFISSÃO DE DÍVIDA, nos termos  do disposto no\n", 0, 1, 0);
                iRetorno = Elgin.ImpressaoSemAcentos("Artigo 585 do Código do Processo Civil.\n", 0, 1, 0);

                // The signature line comes after the paper advance, followed by the customer's
                // name and then CNPJ or, failing that, CPF.
                Elgin.AvancaPapel(2);
                iRetorno = Elgin.ImpressaoTexto("____________________________________________________\n", 1, 1, 0);
                iRetorno = Elgin.ImpressaoSemAcentos(VendaAtual.geral_relacionamento.nome_razao_social + "\n", 1, 1, 0);
                if (!string.IsNullOrEmpty(VendaAtual.geral_relacionamento.nume_cnpj))
                    iRetorno = Elgin.ImpressaoSemAcentos("CNPJ:" + TrataString.FormataCnpj(VendaAtual.geral_relacionamento.nume_cnpj) + "\n", 1, 1, 0);
                else if (!string.IsNullOrEmpty(VendaAtual.geral_relacionamento.nume_cpf))
                    iRetorno = Elgin.ImpressaoSemAcentos("CPF:" + TrataString.FormataCpf(VendaAtual.geral_relacionamento.nume_cpf) + "\n", 1, 1, 0);
                GerenciadorImpressoras.ImprimeRodapeValrazo(modeloImpressora);
                // Only this branch cuts at the end; the BEMATECH branches call AcionaGuilhotina at
                // the start instead. When called from ImprimeTicket, the connection is closed
                // there after this returns.
                Elgin.Corte(1);
            }
            #endregion ELGIN 76mm

            #region BEMATECH 76mm

            else if (modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
            {
                // Starts with AcionaGuilhotina, before the header. This method does not call
                // FechaPorta; ImprimeTicket does that after it returns.
                iRetorno = MP2064.AcionaGuilhotina(0);
                GerenciadorImpressoras.ImprimeCabecalhoTicket(modeloImpressora);
                iRetorno = MP2064.FormataTX(linha + "\n", 1, 0, 0, 0, 0);
                iRetorno = MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                iRetorno = MP2064.FormataTX("  C O M P R O V A N T E    D E    V E N D A    A    P R A Z O   \n", 1, 0, 0, 0, 0);
                iRetorno = MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                iRetorno = MP2064.FormataTX("Referente ao Ticket de Venda nº " + VendaAtual.nume_venda_empresa.ToString(), 1, 0, 0, 0, 0);
                iRetorno = MP2064.FormataTX(" de " + VendaAtual.data_venda + " hrs. \n", 1, 0, 0, 0, 0);
                iRetorno = MP2064.FormataTX("================================================================\n\n", 1, 0, 0, 0, 0);
                iRetorno = MP2064.FormataTX("       VALOR DO DÉBITO ==> R$ " + string.Format("{0:###,###,##0.00}", valorTotalPago) + "\n\n", 3, 0, 0, 0, 1);
                iRetorno = MP2064.FormataTX("       Data da EMISSÃO...:" + VendaAtual.data_venda.Value.ToString("dd/MM/yyyy") + "\n", 3, 0, 0, 0, 1);
                iRetorno = MP2064.FormataTX("       Data do VENCIMENTO:", 3, 0, 0, 0, 1);
                int i = 1;
                DateTime vencimento = VendaAtual.data_venda.Value.AddDays(30);
                foreach (var parcela in VendaAtual.ralritor_venda_parcela.Where(p => p.nume_modalidade == (short)TipoMeioDePagamento.CarneLoja))
                {
                    vencimento = parcela.data_vencimento.Value;
                    // The first due date continues the "Data do VENCIMENTO:" line, which was sent
                    // without a newline. Later dates get a fixed 35-space indent.
                    iRetorno = MP2064.FormataTX((i == 1 ? "" : "                                   ") + vencimento.ToString("dd/MM/yyyy") + " ==> R$ " + string.Format("{0:###,###,##0.00}", parcela.valo_parcela) + "\n", 1, 0, 0, 0, 0);
                    i++;
                }

                iRetorno = MP2064.FormataTX("\n     Reconheço que pagarei a dívida acima e, declaro que tenho\n", 1, 0, 0, 0, 0);
                iRetorno = MP2064.FormataTX("plena ciência do teor do presente documento  e, que o mesmo tem\n", 1, 0, 0, 0, 0);
                iRetorno = MP2064.FormataTX("validade  como  CONFISSÃO DE DÍVIDA, nos termos  do disposto no\n", 1, 0, 0, 0, 0);
                iRetorno = MP2064.FormataTX("Artigo 585 do Código do Processo Civil.\n\n\n\n", 1, 0, 0, 0, 0);
                iRetorno = MP2064.FormataTX("            ____________________________________________________\n", 1, 0, 0, 0, 0);

                // The signature block shows the customer's reduced code and a dash before the
                // name, unlike the ELGIN branch, which prints the name alone.
                iRetorno = MP2064.FormataTX("                " + VendaAtual.geral_relacionamento.nume_codigo_reduzido + "-" + VendaAtual.geral_relacionamento.nome_razao_social + "\n", 1, 0, 0, 0, 0);
                if (!string.IsNullOrEmpty(VendaAtual.geral_relacionamento.nume_cnpj))
                    iRetorno = MP2064.FormataTX("                  CNPJ:" + TrataString.FormataCnpj(VendaAtual.geral_relacionamento.nume_cnpj) + "\n", 1, 0, 0, 0, 0);
                else if (!string.IsNullOrEmpty(VendaAtual.geral_relacionamento.nume_cpf))
                    iRetorno = MP2064.FormataTX("                  CPF:" + TrataString.FormataCpf(VendaAtual.geral_relacionamento.nume_cpf) + "\n", 1, 0, 0, 0, 0);
                GerenciadorImpressoras.ImprimeRodapeValrazo(modeloImpressora);
            }

            else if (modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
            {
                iRetorno = MP2032.AcionaGuilhotina(0);
                GerenciadorImpressoras.ImprimeCabecalhoTicket(modeloImpressora);
                iRetorno = MP2032.FormataTX(linha + "\n", 1, 0, 0, 0, 0);
                iRetorno = MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                iRetorno = MP2032.FormataTX("  C O M P R O V A N T E    D E    V E N D A    A    P R A Z O     \n", 1, 0, 0, 0, 0);
                iRetorno = MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                // Same content as the MP2064 branch, apart from the shorter "Referente ao Ticket
                // nº" wording and the title spacing.
                iRetorno = MP2032.FormataTX("Referente ao Ticket nº " + VendaAtual.nume_venda_empresa.ToString(), 1, 0, 0, 0, 0);
                iRetorno = MP2032.FormataTX(" de " + VendaAtual.data_venda + " hrs. \n", 1, 0, 0, 0, 0);
                iRetorno = MP2032.FormataTX("================================================================\n\n", 1, 0, 0, 0, 0);
                iRetorno = MP2032.FormataTX("       VALOR DO DÉBITO ==> R$ " + string.Format("{0:###,###,##0.00}", valorTotalPago) + "\n\n", 3, 0, 0, 0, 1);
                iRetorno = MP2032.FormataTX("       Data da EMISSÃO...:" + VendaAtual.data_venda.Value.ToString("dd/MM/yyyy") + "\n", 3, 0, 0, 0, 1);
                iRetorno = MP2032.FormataTX("       Data do VENCIMENTO:", 3, 0, 0, 0, 1);
                int i = 1;
                DateTime vencimento = VendaAtual.data_venda.Value.AddDays(30);
                foreach (var parcela in VendaAtual.ralritor_venda_parcela.Where(p => p.nume_modalidade == (short)TipoMeioDePagamento.CarneLoja))
                {
                    vencimento = parcela.data_vencimento.Value;
                    iRetorno = MP2032.FormataTX((i == 1 ? "" : "                                   ") + vencimento.ToString("dd/MM/yyyy") + " ==> R$ " + string.Format("{0:###,###,##0.00}", parcela.valo_parcela) + "\n", 1, 0, 0, 0, 0);
                    i++;
                }

                iRetorno = MP2032.FormataTX("\n     Reconheço que pagarei a dívida acima e, declaro que tenho\n", 1, 0, 0, 0, 0);
                iRetorno = MP2032.FormataTX("plena ciência do teor do presente documento  e, que o mesmo tem\n", 1, 0, 0, 0, 0);
                iRetorno = MP2032.FormataTX("validade  como  CONFISSÃO DE DÍVIDA, nos termos  do disposto no\n", 1, 0, 0, 0, 0);
                iRetorno = MP2032.FormataTX("Artigo 585 do Código do Processo Civil.\n\n\n\n", 1, 0, 0, 0, 0);
                iRetorno = MP2032.FormataTX("            ____________________________________________________\n", 1, 0, 0, 0, 0);

                iRetorno = MP2032.FormataTX("                " + VendaAtual.geral_relacionamento.nume_codigo_reduzido + "-" + VendaAtual.geral_relacionamento.nome_razao_social + "\n", 1, 0, 0, 0, 0);
                if (!string.IsNullOrEmpty(VendaAtual.geral_relacionamento.nume_cnpj))
                    iRetorno = MP2032.FormataTX("                  CNPJ:" + TrataString.FormataCnpj(VendaAtual.geral_relacionamento.nume_cnpj) + "\n", 1, 0, 0, 0, 0);
                else if (!string.IsNullOrEmpty(VendaAtual.geral_relacionamento.nume_cpf))
                    iRetorno = MP2032.FormataTX("                  CPF:" + TrataString.FormataCpf(VendaAtual.geral_relacionamento.nume_cpf) + "\n", 1, 0, 0, 0, 0);
                GerenciadorImpressoras.ImprimeRodapeValrazo(modeloImpressora);
            }
            #endregion BEMATECH 76mm
        }

        /// <summary>
        /// Prints only for models containing "BEMATECH", using the MP2064 or MP2032 calls depending
        /// on Login.Versao64Bits. For any other model nothing is printed. The body is the fixed
        /// notice text.
        /// </summary>
        public void ImprimeNotaPromissoriaTicket(string modeloImpressora)
        {
            Titanium.sistema_empresa empresaVenda = Login.EmpresaRegistrada;
            int iRetorno = 0;

            #region BEMATECH 76mm
            if (modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
            {
                iRetorno = MP2064.AcionaGuilhotina(0);
                GerenciadorImpressoras.ImprimeCabecalhoTicket(modeloImpressora);
                iRetorno = MP2064.FormataTX("NOTA PROMISSÓRIA AINDA NÃO FOI IMPLEMENTADA P/ ESTA IMPRESSORA. \n", 1, 0, 0, 0, 0);
                GerenciadorImpressoras.ImprimeRodapeValrazo(modeloImpressora);
            }

            if (modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
            {
                iRetorno = MP2032.AcionaGuilhotina(0);
                GerenciadorImpressoras.ImprimeCabecalhoTicket(modeloImpressora);
                iRetorno = MP2032.FormataTX("NOTA PROMISSÓRIA AINDA NÃO FOI IMPLEMENTADA P/ ESTA IMPRESSORA. \n", 1, 0, 0, 0, 0);
                GerenciadorImpressoras.ImprimeRodapeValrazo(modeloImpressora);
            }

            #endregion BEMATECH 76mm
        }

        //Imprime Pedido para cozinha
        public static void ImprimePedidoCozinha(string modeloImpressora, ralritor_venda vendaAtual)
        {
            // A null sale returns before the static field is touched. Otherwise the static
            // VendaAtual is replaced, so a later ImprimeConfissaoDividaTicket, or ImprimeTicket on
            // an existing instance, will use this sale.
            if (vendaAtual == null) return;
            VendaAtual = vendaAtual;
            string linha = "CNPJ: " + TrataString.FormataCnpj(Login.EmpresaRegistrada.nume_cnpj);
            linha.PadLeft((65 - linha.Length) / 2, ' ');
            #region BEMATECH 76mm

            // Only BEMATECH models print a kitchen order. Items come straight from the sale,
            // ungrouped and without prices.
            if (modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
            {
                int iRetorno = MP2064.AcionaGuilhotina(0);
                GerenciadorImpressoras.ImprimeCabecalhoTicket(modeloImpressora);
                iRetorno = MP2064.FormataTX("             P E D I D O      P A R A     C O Z I N H A       \n", 1, 0, 0, 0, 0);
                iRetorno = MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                iRetorno = MP2064.FormataTX("Referente ao Ticket de Venda nº " + VendaAtual.nume_venda_empresa.ToString(), 1, 0, 0, 0, 0);
                iRetorno = MP2064.FormataTX(" de " + VendaAtual.data_venda + " hrs. \n", 1, 0, 0, 0, 0);
                iRetorno = MP2064.FormataTX("================================================================\n\n", 1, 0, 0, 0, 0);
                // Rows are 55 columns: code and description cut to 40, a space, quantity in 10, a
                // space and unit in 3.
                iRetorno = MP2064.FormataTX("Código Descrição                                Qtde Un         \n", 1, 0, 0, 0, 1);

                foreach (ralritor_venda_item vendaItem in VendaAtual.ralritor_venda_item)
                {
                    ralritor_venda_item item = vendaItem;
                    string iCodigoBarras =
                        item.ralritor_produto.codi_barras.ToString().Length < 6
                            ? item.ralritor_produto.codi_barras.ToString().PadRight(6, ' ')
                            : item.ralritor_produto.codi_barras.ToString();
                    // The description is padded to 60, so the text is at least 67 long and
                    // Substring(0, 40) stays within bounds.
                    iCodigoBarras = iCodigoBarras + " " +
                                    (item.ralritor_produto.nome_produto +
                                     (GerenciadorObjetos.EstaNuloOuZero(item.comp_peca_metro) ? "" : " X " + item.comp_peca_metro + " m")).PadRight(60, ' ');
                    // Same integer-part rule as on the ticket: for non-fractional units, "2,000"
                    // prints as "2".
                    string iQtde = !TrataBooleano.EhVerdadeiro(item.ralritor_produto.stat_unidade_fracionavel)
                        ? item.qtde_produto.ToString().Split(',')[0]
                        : item.qtde_produto.ToString();
                    iRetorno = MP2064.FormataTX(iCodigoBarras.Substring(0, 40) + " " + iQtde.PadLeft(10, ' ') + " " +
                                                  item.geral_unidade_medida.unid_medida.PadRight(3, ' ') + "\n",
                        1, 0, 0, 0, 0);
                }

                // The observation and the attendance number follow the items, each after its own
                // separator and each only when present.
                if (!string.IsNullOrWhiteSpace(VendaAtual.obse_venda))
                {
                    iRetorno = MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                    iRetorno = MP2064.FormataTX( VendaAtual.obse_venda + "\n", 1, 0, 0, 0, 0);
                }

                if (VendaAtual.nume_senha_atendimento > 0)
                {
                    iRetorno = MP2064.FormataTX(
                        "----------------------------------------------------------------\n",
                        1, 0, 0, 0, 0);
                    iRetorno = MP2064.FormataTX("--> S E N H A : " + VendaAtual.nume_senha_atendimento.ToString() + "  <--\n", 3, 0, 0, 1, 1);
                }

                GerenciadorImpressoras.ImprimeRodapeValrazo(modeloImpressora);
            }

            else if (modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
            {
                // Matches the MP2064 block, except for the shorter "Referente ao Ticket nº"
                // wording and the "=" separator before the observation.
                int iRetorno = MP2032.AcionaGuilhotina(0);
                GerenciadorImpressoras.ImprimeCabecalhoTicket(modeloImpressora);
                iRetorno = MP2032.FormataTX("             P E D I D O      P A R A     C O Z I N H A       \n", 1, 0, 0, 0, 0);
                iRetorno = MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                iRetorno = MP2032.FormataTX("Referente ao Ticket nº " + VendaAtual.nume_venda_empresa.ToString(), 1, 0, 0, 0, 0);
                iRetorno = MP2032.FormataTX(" de " + VendaAtual.data_venda + " hrs. \n", 1, 0, 0, 0, 0);
                iRetorno = MP2032.FormataTX("================================================================\n\n", 1, 0, 0, 0, 0);
                iRetorno = MP2032.FormataTX("Código Descrição                                Qtde Un         \n", 1, 0, 0, 0, 1);

                foreach (ralritor_venda_item vendaItem in VendaAtual.ralritor_venda_item)
                {
                    ralritor_venda_item item = vendaItem;
                    string iCodigoBarras =
                        item.ralritor_produto.codi_barras.ToString().Length < 6
                            ? item.ralritor_produto.codi_barras.ToString().PadRight(6, ' ')
                            : item.ralritor_produto.codi_barras.ToString();
                    iCodigoBarras = iCodigoBarras + " " +
                                    (item.ralritor_produto.nome_produto +
                                     (GerenciadorObjetos.EstaNuloOuZero(item.comp_peca_metro) ? "" : " X " + item.comp_peca_metro + " m")).PadRight(60, ' ');
                    string iQtde = !TrataBooleano.EhVerdadeiro(item.ralritor_produto.stat_unidade_fracionavel)
                        ? item.qtde_produto.ToString().Split(',')[0]
                        : item.qtde_produto.ToString();
                    iRetorno = MP2032.FormataTX(iCodigoBarras.Substring(0, 40) + " " + iQtde.PadLeft(10, ' ') + " " +
                                                  item.geral_unidade_medida.unid_medida.PadRight(3, ' ') + "\n",
                        1, 0, 0, 0, 0);
                }
                if (!string.IsNullOrWhiteSpace(VendaAtual.obse_venda))
                {
                    iRetorno = MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                    iRetorno = MP2032.FormataTX(VendaAtual.obse_venda + "\n", 1, 0, 0, 0, 0);
                }

                if (VendaAtual.nume_senha_atendimento > 0)
                {
                    iRetorno = MP2032.FormataTX(
                        "----------------------------------------------------------------\n",
                        1, 0, 0, 0, 0);
                    iRetorno = MP2032.FormataTX("--> S E N H A : " + VendaAtual.nume_senha_atendimento.ToString() + "  <--\n", 3, 0, 0, 1, 1);
                }

                GerenciadorImpressoras.ImprimeRodapeValrazo(modeloImpressora);
            }
            #endregion BEMATECH 76mm
        }

        #endregion PROCEDIMENTOS
    }
}
