/*
 * Prints a receipt for a sales return held in a ralritor_devolucao_venda. ImprimeTicket acts only
 * for ticket model 1. It reloads the current access point from the database into the static
 * Titanium.Login state and then reads that point's ticket printer model and port. With no model
 * configured, it shows a Crystal report preview. With a Bematech model, it configures the vendor
 * DLL (64- or 32-bit as Titanium.Login.Versao64Bits says), opens the port, writes the receipt line
 * by line with FormataTX and cuts the paper. It returns false after showing an alert when the port
 * is missing or the connection fails.
 */
using CrystalDecisions.ReportSource;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Frota;
using Titanium;
using Titanium.Utilitarios;
using Titanium.Utilitarios.Impressoras;

namespace Ralritor.Movimento.DevolucaoVenda.Relatorios
{
    public class GeradorCupomDevolucao
    {
        /// <summary>
        /// Only data source for the receipt; the printing code walks its navigation properties
        /// (items, products, units of measure, sale, users), so these must be loadable when
        /// ImprimeTicket runs.
        /// </summary>
        private readonly ralritor_devolucao_venda DevolucaoAtual;

        /// <summary>
        /// Stores the reference without checking it; a null devolution fails only later, at the
        /// first property read while printing.
        /// </summary>
        public GeradorCupomDevolucao(ralritor_devolucao_venda devolucao)
        {
            DevolucaoAtual = devolucao;
        }

        /// <summary>
        /// Returns true when the receipt was shown or printed, or when modeloTicket is not 1, and
        /// false on a missing port or a failed printer connection.
        /// </summary>
        public bool ImprimeTicket(int modeloTicket)
        {
            var culture = new CultureInfo("en-US");
            // Only model 1 is handled; any other value skips all printing and falls through to the
            // final return true.
            if (modeloTicket == 1)
            {
                #region TICKE DE DEVOLUCAO PADRÃO
                //Retorna ponto de acesso atualizado
                Titanium.sistema_ponto_de_acesso PontoAcessoAtual = new TitaniumEntidades(Titanium.Login.ConexaoStringTitanium).sistema_ponto_de_acesso.FirstOrDefault
                    (p => p.codi_ponto_de_acesso == Titanium.Login.PontoDeAcesso.codi_ponto_de_acesso);
                //Altera no login ponto acesso para que ele esteja atualizado
                if (PontoAcessoAtual != null)
                    Titanium.Login.PontoDeAcesso = PontoAcessoAtual;
                
                //Guarda retorno da impressora
                int retorno = 0;
                //Verifica se Ponto de Acesso possui uma impressora*
                string modelo = new ConversorModeloImpressora().Convert(Titanium.Login.PontoDeAcesso.mode_impressora_ticket, null, null, null).ToString();
                //Verifica se a variável MODELO é NULL
                if (modelo == "")
                {
                    //Exibir Relatório de recibo
                    Titanium.Controles.RelatorioBase rpt = new Titanium.Controles.RelatorioBase("Controle de Devolução",
                                                                        "",
                                                                        new EspelhoDevolucaoVenda(), false)
                    {
                        FonteDeDadosLocal = true,
                    };
                    // Reached when the access point has no ticket printer model: the same
                    // devolution is wrapped in a one-element list so the Crystal preview can bind
                    // it as its header table.
                    List<DevolucaoVendaRelatorio> ListagemDevolucao = new List<DevolucaoVendaRelatorio>();
                    DevolucaoVendaRelatorio ListagemAtualDevolucao = new DevolucaoVendaRelatorio(DevolucaoAtual);

                    ListagemDevolucao.Add(ListagemAtualDevolucao);

                    // Table order matters: table 0 gets the single header row and table 1 gets
                    // that row's item list, matching the report's table positions.
                    rpt.ClasseRelatorio.Database.Tables[0].SetDataSource(ListagemDevolucao);
                    rpt.ClasseRelatorio.Database.Tables[1].SetDataSource(ListagemDevolucao[0].DevolucaoVendaItems);

                    // Building the Report object opens the preview; nothing is sent to a ticket
                    // printer, and the method reports success at once.
                    new Titanium.Controles.Report(rpt, true, false, "", false, "");
                    //Sai do método;
                    return true;
                }

                //Guarda porta da impressora
                string Impressora = new ConversorPortaImpressora().Convert(Titanium.Login.PontoDeAcesso.port_impressora_ticket, null, null, null).ToString();
                //Verifica se Porta está null em relação ao Modelo
                if (string.IsNullOrEmpty(Impressora) && !string.IsNullOrEmpty(modelo))
                {
                    // A model is set but no port is, so no connection can be attempted.
                    Titanium.Controles.MensagemAlerta.Exibe("Opa! Falta informar a PORTA da Impressora de Ticket deste Ponto de Acesso/Pdv.");
                    //Sai do método
                    return false;
                }
                //Valida o modelo da Impressora e sua Porta
                if (modelo.Contains("BEMATECH") && Impressora != "REDE")
                {
                    //Se for módelo 64bits
                    if (Titanium.Login.Versao64Bits)
                        MP2064DllLoader.LoadDll();
                    //Chama método de acordo com modelo recuperado para Configurar o modelo na DLL da impressora
                    if (modelo == "MP 20 CI")
                        retorno = Titanium.Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    else if (modelo == "MP 20 TH")
                        retorno = Titanium.Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    else if (modelo == "MP 2000 CI")
                        retorno = Titanium.Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    else if (modelo == "MP 2000 TH")
                        retorno = Titanium.Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    else if (modelo == "BEMATECH MP-2100")
                        retorno = Titanium.Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    else if (modelo == "BEMATECH MP-2500")
                        retorno = Titanium.Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(8) : MP2032.ConfiguraModeloImpressora(8);
                    else if (modelo == "MP 4000")
                        retorno = Titanium.Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(5) : MP2032.ConfiguraModeloImpressora(5);
                    else if (modelo == "BEMATECH MP-4200")
                        retorno = Titanium.Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(7) : MP2032.ConfiguraModeloImpressora(7);

                    // A retorno still at 0 here means configuration failed. It also stays 0 when
                    // the model contains BEMATECH but matches none of the listed names, so such a
                    // model always ends with this alert and false. On 64-bit systems the MP2064
                    // DLL is loaded before any of these calls.
                    if (retorno == 0)
                    {
                        Titanium.Controles.MensagemAlerta.Exibe("Opa ! Conexão NÃO estabelecida com a impressora "
                                                                + modelo + " na " + Impressora + ". Retorno:"
                                                                + retorno);
                        return false;
                    }
                }
                if (Impressora == "REDE")
                {
                    string printHandle = GerenciadorImpressoras.NomeImpressoraTextoInstalada();
                    // The network branch needs an installed text printer name; without one it
                    // returns false silently.
                    if (string.IsNullOrEmpty(printHandle))
                    {
                        return false;
                    }

                    StringBuilder sb = new StringBuilder();
                    sb.Append("Teste");
                    RawPrinterHelper.SendStringToPrinter(printHandle, "TESTE");
                    return false;
                }
                else
                {
                    //Inicializa a porta
                    //Valida para informa a porta caso seja Bematech
                    if (modelo.Contains("BEMATECH"))
                        retorno = Titanium.Login.Versao64Bits ? MP2064.IniciaPorta(Impressora) : MP2032.IniciaPorta(Impressora);

                    // For Bematech models retorno now holds the IniciaPorta result. For any other
                    // model on a non-REDE port nothing touched retorno, so it is still 0, the
                    // alert fires and false is returned; only Bematech printers reach the receipt
                    // below.
                    if (retorno < 1)
                    {
                        Titanium.Controles.MensagemAlerta.Exibe("Opa ! Conexão NÃO estabelecida com a impressora "
                                                                + modelo + " na porta " + Impressora + ". Retorno:"
                                                                + retorno);
                        return false;
                    }
                    #endregion
                    #region CUPOM DE DEVOLUÇÂO
                    //Inicializa a impressão do ticket.
                    string CaminhoLogo = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.E_NOME_BMP_CUPOM);
                    // 64-bit Bematech path through MP2064; the 32-bit block below prints the same
                    // layout through MP2032, so a layout change must be made in both.
                    if (modelo.Contains("BEMATECH") && Titanium.Login.Versao64Bits)
                    {
                        //Imprimi logo caso tenha
                        MP2064.ImprimeBmpEspecial(CaminhoLogo, -1, 100, 0);
                        GerenciadorImpressoras.ImprimeCabecalhoTicket(modelo);
                        MP2064.FormataTX("================================================================" + "\n", 1, 0, 0, 0, 0);
                        string devolucao = "CONTROLE DE DEVOLUÇÂO N\u00BA " + DevolucaoAtual.codi_devolucao_venda;
                        // Centres the title in 33 columns. Example: code 123 gives a 28-character
                        // string; (33 - 28) / 2 = 2, so PadLeft(30) adds 2 spaces and PadRight(33)
                        // adds 3. A string longer than 33 is left unchanged, because both pads
                        // then ask for a width below its length.
                        string NumeroRecibo = devolucao.PadLeft(((33 - devolucao.Length) / 2) + devolucao.Length, ' ').PadRight(33, ' ');
                        DateTime dataImpressao = System.DateTime.Now;
                        MP2064.FormataTX(NumeroRecibo + "\n", 1, 0, 0, 1, 0);
                        MP2064.FormataTX("----------------------------------------------------------------" + "\n", 1, 0, 0, 0, 0);
                        MP2064.FormataTX("Impresso: " + dataImpressao.ToShortDateString() + " às " + dataImpressao.ToShortTimeString() + " hrs", 1, 0, 0, 0, 0);
                        // The printing user's line appears only when the devolution has a printing
                        // user and the logged-in login is not SUPORTE; otherwise only the newline
                        // below is printed.
                        string UsuarioImpressaoText = DevolucaoAtual.sistema_usuario_impressao != null
                                                              && Titanium.Login.UsuarioRegistrado.logi_usuario != "SUPORTE"
                                                           ? "\nPor:" + DevolucaoAtual.sistema_usuario_impressao.nome_usuario + " - " + Titanium.Login.PontoDeAcesso.nome_ponto_de_acesso
                                                           : "";
                        MP2064.FormataTX(UsuarioImpressaoText + "\n", 1, 0, 0, 0, 0);
                        MP2064.FormataTX("----------------------------------------------------------------" + "\n", 1, 0, 0, 0, 0);
                        MP2064.FormataTX("Cliente/Consumidor: " + DevolucaoAtual.nome_consumidor_devolucao, 1, 0, 0, 0, 0);
                        // Seller text falls back to a single space when the devolution has no user
                        // or that user's login is SUPORTE.
                        string UsuarioVendaText = DevolucaoAtual.sistema_usuario != null
                                                     && DevolucaoAtual.sistema_usuario.logi_usuario != "SUPORTE"
                                                   ? DevolucaoAtual.sistema_usuario.nome_usuario + "-" + Titanium.Login.PontoDeAcesso.nome_ponto_de_acesso
                                                   : " ";
                        // Names under 26 characters let CPF/CNPJ continue on the name's line, with
                        // date and user on one line below; longer names push CPF/CNPJ and the date
                        // to a new line and the user to another. data_devolucao.Value throws if
                        // the date is null.
                        if (DevolucaoAtual.nome_consumidor_devolucao.Length < 26)
                        {
                            MP2064.FormataTX("  CPF/CNPJ: " + DevolucaoAtual.nume_cpf_cnpj_consumidor_devolucao + "\n", 1, 0, 0, 0, 0);
                            MP2064.FormataTX("Devolução: " + DevolucaoAtual.data_devolucao.Value.ToShortDateString() + " às " + DevolucaoAtual.hora_devolucao + " hrs Usuario: " + UsuarioVendaText + "\n", 1, 0, 0, 0, 0);
                        }
                        else
                        {
                            MP2064.FormataTX("\nCPF/CNPJ: " + DevolucaoAtual.nume_cpf_cnpj_consumidor_devolucao + " Devoluão: " + DevolucaoAtual.data_devolucao.Value.ToShortDateString() + " às " + DevolucaoAtual.hora_devolucao + " hrs\nUsuário: " + UsuarioVendaText + "\n", 1, 0, 0, 0, 0);
                        }
                        MP2064.FormataTX("----------------------------------------------------------------" + "\n", 1, 0, 0, 0, 0);
                        //Só imprime os dados da venda se for de venda, ou seja, caso queira cadastrar uma devolução de avulso isso não aparece no cupom
                        if (DevolucaoAtual.ralritor_venda != null)
                        {
                            // ToString on the sale date prints both date and time in the current
                            // culture; the 32-bit block prints only the short date.
                            string stringNumVenda = "Venda nº: " + DevolucaoAtual.ralritor_venda.nume_venda_empresa + " de " + DevolucaoAtual.ralritor_venda.data_venda.Value.ToString() + " hrs Vend:" + DevolucaoAtual.ralritor_venda.geral_funcionario.nome_funcionario;
                            // Truncated to 64 characters, the width of the separator lines.
                            MP2064.FormataTX(stringNumVenda.Length < 64 ? stringNumVenda : stringNumVenda.Substring(0, 64), 1, 0, 0, 0, 0);
                            MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                            MP2064.FormataTX("----------------------------------------------------------------" + "\n", 1, 0, 0, 0, 0);
                        }
                        MP2064.FormataTX("Código  Descrição                    Qtde Un    Vl Unit   Vl Tot\n", 1, 0, 0, 0, 1);
                        // Iterates over a ToList snapshot of the item collection.
                        foreach (ralritor_devolucao_venda_item ListaItem in DevolucaoAtual.ralritor_devolucao_venda_item.ToList())
                        {
                            // Barcodes shorter than 6 characters are right-padded to 6; longer
                            // ones are kept whole.
                            string codigo = ListaItem.ralritor_produto.codi_barras.ToString().Length < 6 ? ListaItem.ralritor_produto.codi_barras.ToString().PadRight(6, ' ') : ListaItem.ralritor_produto.codi_barras.ToString();
                            // The name gets " X <length> m" only when comp_peca_metro is nonzero
                            // and is padded to 40, so codigo is at least 6 + 1 + 40 = 47
                            // characters and Substring(0, 30) below cannot run past its end.
                            codigo = codigo + " " + (ListaItem.ralritor_produto.nome_produto + (ListaItem.comp_peca_metro == 0 ? "" : " X " + ListaItem.comp_peca_metro + " m")).PadRight(40, ' ');
                            // For non-fractional units only the part before the first comma is
                            // kept, e.g. "2,000" becomes "2"; this depends on the current culture
                            // writing decimals with a comma, and with a period the whole string
                            // stays.
                            string qtde = !TrataBooleano.EhVerdadeiro(ListaItem.ralritor_produto.stat_unidade_fracionavel) ? ListaItem.qtde_devolucao_produto.ToString().Split(',')[0] : ListaItem.qtde_devolucao_produto.ToString();
                            // Fixed columns: 30 for code and name, a space, quantity right-aligned
                            // in 10, a space, unit in 3, unit price in 8, a space, total in 9.
                            // Longer values push later columns right. Number formatting uses the
                            // current culture.
                            MP2064.FormataTX(codigo.Substring(0, 30) + " " + qtde.PadLeft(10, ' ') + " " + ListaItem.geral_unidade_medida.unid_medida.PadRight(3, ' ')
                                            + string.Format("{0:###,###,##0.00}", ListaItem.valo_unitario).PadLeft(8, ' ')
                                            + " " + string.Format("{0:###,###,##0.00}", ListaItem.valo_total).PadLeft(9, ' ')
                                            + "\n", 1, 0, 0, 0, 0);
                        }
                        MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        // Sums returned quantities, not item rows: items of 2 and 1.5 give 3.5,
                        // which N0 prints without decimals.
                        decimal qtdeItem = DevolucaoAtual.ralritor_devolucao_venda_item.Sum(p => p.qtde_devolucao_produto);
                        string NumeroItens = "QUANTIDADE DE ITEN(S) DEVOLVIDO(S) " + String.Format("{0:N0}", qtdeItem);
                        // Same centring formula as the title, over 48 columns.
                        string ItemVenda = NumeroItens.PadLeft(((48 - NumeroItens.Length) / 2) + NumeroItens.Length, ' ').PadRight(48, ' ');
                        MP2064.FormataTX(ItemVenda + "\n", 3, 0, 0, 0, 1);
                        MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        // The devolution's stored total is printed, not a sum of the item totals
                        // listed above.
                        MP2064.FormataTX("VALOR TOTAL DEVOLVIDO " + " R$".PadLeft(16, ' ') + String.Format("{0:###,###,##0.00}", DevolucaoAtual.valo_total_devolucao).PadLeft(9, ' ') + "\n", 3, 0, 0, 0, 1);
                        GerenciadorImpressoras.ImprimeRodapeValrazo(modelo);
                        // Footer and paper cut come last; the 32-bit block ends the same way
                        // through MP2032.
                        MP2064.AcionaGuilhotina(0);
                    }
                    else if (modelo.Contains("BEMATECH") && !Titanium.Login.Versao64Bits)
                    {
                        //Imprimi logo caso tenha
                        MP2032.ImprimeBmpEspecial(CaminhoLogo, -1, 100, 0);

                        GerenciadorImpressoras.ImprimeCabecalhoTicket(modelo);
                        string devolucao = "CONTROLE DE DEVOLUÇÂO N\u00BA " + DevolucaoAtual.codi_devolucao_venda;
                        string NumeroRecibo = devolucao.PadLeft(((33 - devolucao.Length) / 2) + devolucao.Length, ' ').PadRight(33, ' ');
                        DateTime dataImpressao = System.DateTime.Now;
                        MP2032.FormataTX(NumeroRecibo + "\n", 1, 0, 0, 1, 0);
                        MP2032.FormataTX("----------------------------------------------------------------" + "\n", 1, 0, 0, 0, 0);
                        MP2032.FormataTX("Impresso: " + dataImpressao.ToShortDateString() + " às " + dataImpressao.ToShortTimeString() + " hrs", 1, 0, 0, 0, 0);
                        string UsuarioImpressaoText = DevolucaoAtual.sistema_usuario_impressao != null
                                                              && Titanium.Login.UsuarioRegistrado.logi_usuario != "SUPORTE"
                                                           ? "\nPor:" + DevolucaoAtual.sistema_usuario_impressao.nome_usuario + " - " + Titanium.Login.PontoDeAcesso.nome_ponto_de_acesso
                                                           : "";
                        MP2032.FormataTX(UsuarioImpressaoText + "\n", 1, 0, 0, 0, 0);
                        MP2032.FormataTX("----------------------------------------------------------------" + "\n", 1, 0, 0, 0, 0);
                        MP2032.FormataTX("Cliente/Consumidor: " + DevolucaoAtual.nome_consumidor_devolucao, 1, 0, 0, 0, 0);
                        string UsuarioVendaText = DevolucaoAtual.sistema_usuario != null
                                                     && DevolucaoAtual.sistema_usuario.logi_usuario != "SUPORTE"
                                                   ? DevolucaoAtual.sistema_usuario.nome_usuario + "-" + Titanium.Login.PontoDeAcesso.nome_ponto_de_acesso
                                                   : " ";
                        if (DevolucaoAtual.nome_consumidor_devolucao.Length < 26)
                        {
                            MP2032.FormataTX("  CPF/CNPJ: " + DevolucaoAtual.nume_cpf_cnpj_consumidor_devolucao + "\n", 1, 0, 0, 0, 0);
                            MP2032.FormataTX("Devolução: " + DevolucaoAtual.data_devolucao.Value.ToShortDateString() + " às " + DevolucaoAtual.hora_devolucao + " hrs Usuario: " + UsuarioVendaText + "\n", 1, 0, 0, 0, 0);
                        }
                        else
                        {
                            MP2032.FormataTX("\nCPF/CNPJ: " + DevolucaoAtual.nume_cpf_cnpj_consumidor_devolucao + " Devoluão: " + DevolucaoAtual.data_devolucao.Value.ToShortDateString() + " às " + DevolucaoAtual.hora_devolucao + " hrs\nUsuário: " + UsuarioVendaText + "\n", 1, 0, 0, 0, 0);
                        }
                        MP2032.FormataTX("----------------------------------------------------------------" + "\n", 1, 0, 0, 0, 0);
                        //Só imprime os dados da venda se for de venda, ou seja, caso queira cadastrar uma devolução de avulso isso não aparece no cupom
                        if (DevolucaoAtual.ralritor_venda != null)
                        {
                            // Unlike the 64-bit block, only the short sale date is printed here.
                            string stringNumVenda = "Venda nº: " + DevolucaoAtual.ralritor_venda.nume_venda_empresa + " de " + DevolucaoAtual.ralritor_venda.data_venda.Value.ToShortDateString() + " hrs Vend:" + DevolucaoAtual.ralritor_venda.geral_funcionario.nome_funcionario;
                            MP2032.FormataTX(stringNumVenda.Length < 64 ? stringNumVenda : stringNumVenda.Substring(0, 64), 1, 0, 0, 0, 0);
                            MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                            MP2032.FormataTX("----------------------------------------------------------------" + "\n", 1, 0, 0, 0, 0);
                        }
                        MP2032.FormataTX("Código  Descrição                    Qtde Un    Vl Unit   Vl Tot\n", 1, 0, 0, 0, 1);
                        foreach (ralritor_devolucao_venda_item ListaItem in DevolucaoAtual.ralritor_devolucao_venda_item.ToList())
                        {
                            // Same padding rule as the 64-bit block: barcodes under 6 characters
                            // are padded to 6.
                            string codigo = ListaItem.ralritor_produto.codi_barras.ToString().Length < 6 ? ListaItem.ralritor_produto.codi_barras.ToString().PadRight(6, ' ') : ListaItem.ralritor_produto.codi_barras.ToString();
                            codigo = codigo + " " + (ListaItem.ralritor_produto.nome_produto + (ListaItem.comp_peca_metro == 0 ? "" : " X " + ListaItem.comp_peca_metro + " m")).PadRight(40, ' ');
                            // Same comma split for non-fractional quantities as in the 64-bit
                            // block.
                            string qtde = !TrataBooleano.EhVerdadeiro(ListaItem.ralritor_produto.stat_unidade_fracionavel) ? ListaItem.qtde_devolucao_produto.ToString().Split(',')[0] : ListaItem.qtde_devolucao_produto.ToString();
                            MP2032.FormataTX(codigo.Substring(0, 30) + " " + qtde.PadLeft(10, ' ') + " " + ListaItem.geral_unidade_medida.unid_medida.PadRight(3, ' ')
                                            + string.Format("{0:###,###,##0.00}", ListaItem.valo_unitario).PadLeft(8, ' ')
                                            + " " + string.Format("{0:###,###,##0.00}", ListaItem.valo_total).PadLeft(9, ' ')
                                            + "\n", 1, 0, 0, 0, 0);
                        }
                        MP2032.FormataTX("----------------------------------------------------------------" + "\n", 1, 0, 0, 0, 0);
                        decimal qtdeItem = DevolucaoAtual.ralritor_devolucao_venda_item.Sum(p => p.qtde_devolucao_produto);
                        string NumeroItens = "QUANTIDADE DE ITEN(S) DEVOLVIDO(S) " + String.Format("{0:N0}", qtdeItem);
                        // 48-column centring, as in the 64-bit block.
                        string ItemVenda = NumeroItens.PadLeft(((48 - NumeroItens.Length) / 2) + NumeroItens.Length, ' ').PadRight(48, ' ');
                        MP2032.FormataTX(ItemVenda + "\n", 3, 0, 0, 0, 1);
                        MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                        MP2032.FormataTX("VALOR TOTAL DEVOLVIDO " + " R$".PadLeft(16, ' ') + String.Format("{0:###,###,##0.00}", DevolucaoAtual.valo_total_devolucao).PadLeft(9, ' ') + "\n", 3, 0, 0, 0, 1);
                        GerenciadorImpressoras.ImprimeRodapeValrazo(modelo);
                        MP2032.AcionaGuilhotina(0);
                    }
                    #endregion
                    // Reached only after a Bematech receipt, because the retorno check above stops
                    // every other model.
                    return true;
                }
            }

            // Reached only when modeloTicket is not 1; nothing was printed, yet success is
            // reported.
            return true;
        }
    }
}
