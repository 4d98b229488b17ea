/*
 * Builds and prints a kitchen or bar order ticket for a table or tab on a Bematech thermal printer
 * driven through MP2064. The constructor picks the items: either the single item passed in, or the
 * table's not-yet-printed items whose product belongs to the requested category, with repeats of
 * the same product and note set aside for summing. ImprimePedido then checks that there is
 * something to print and that the access point's printer for that category is configured and
 * supported. It prints the header, item lines and footer, and flags the printed items.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using Gourmet;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium.Utilitarios.Impressoras;
using Convert = System.Convert;

namespace Ralritor.Movimento.GourmetMesaComanda.Relatorios
{
    public class GeradorPedido
    {
        private gourmet_mesa_controle ConsumoMesaAtual { get; set; }
        private gourmet_mesa_controle_item ConsumoMesaAtualItem { get; set; }
        private string CozinhaOuBebida { get; set; }
        public string NumeroPedido;
        /// <summary>
        /// Items that each get their own ticket line; only the first item seen for a given product
        /// code and note goes here.
        /// </summary>
        private List<gourmet_mesa_controle_item> ListaItensImprimir;
        /// <summary>
        /// Later items with the same product code and note as one already in ListaItensImprimir;
        /// their quantities are added to that line at print time, and they are flagged as printed
        /// along with it.
        /// </summary>
        private List<gourmet_mesa_controle_item> ListaItensSomados;

        // Variáveis de configuração
        private string cco;

        public string ResultadoGeracaoDanfce
        {
            get { return cco; }
            set { cco = value; }
        }

        private string ccp;

        public string cadeiaImpressao
        {
            get { return ccp; }
            set { ccp = value; }
        }

        /// <summary>
        /// cozinhaOuBebida is compared with the exact strings "COZINHA" and "BEBIDA"; when
        /// collecting from the table, any other value matches no item.
        /// </summary>
        public GeradorPedido(gourmet_mesa_controle consumoMesaAtual, gourmet_mesa_controle_item consumoMesaAtualItem, string cozinhaOuBebida, string numeroPedido)
        {
            ConsumoMesaAtual = consumoMesaAtual;
            ConsumoMesaAtualItem = consumoMesaAtualItem;
            CozinhaOuBebida = cozinhaOuBebida;
            NumeroPedido = numeroPedido;

            ListaItensImprimir = new List<gourmet_mesa_controle_item>();
            ListaItensSomados = new List<gourmet_mesa_controle_item>();

            // A single item, when given, is printed as is, without checking its printed flag or
            // its category; the whole table is scanned only when no item is passed.
            if (ConsumoMesaAtualItem != null)
                ListaItensImprimir.Add(ConsumoMesaAtualItem);
            else if (ConsumoMesaAtual != null)
            {

                // Example: two unprinted entries of the same drink with the same note, quantities
                // 1 and 2, put the first in ListaItensImprimir and the second in
                // ListaItensSomados, so the ticket shows one line with 3.
                foreach (var itemDoPedido in ConsumoMesaAtual.gourmet_mesa_controle_item.ToList())
                {
                    if (itemDoPedido.stat_pedido_impresso == true)
                        continue;
                    if (CozinhaOuBebida == "BEBIDA" && itemDoPedido.ralritor_produto.stat_produto_bebida.EhVerdadeiro()
                        || CozinhaOuBebida == "COZINHA" && itemDoPedido.ralritor_produto.stat_produto_cozinha.EhVerdadeiro())
                    {


                        // Matching uses == on info_adicionais, so two null notes match each other,
                        // but a null note and an empty note do not.
                        var itemSomarQuantidade = ListaItensImprimir.FirstOrDefault(p =>
                                                                                        p.codi_produto == itemDoPedido.codi_produto &&
                                                                                        p.info_adicionais == itemDoPedido.info_adicionais);

                        if (itemSomarQuantidade == null)
                            ListaItensImprimir.Add(itemDoPedido);
                        else
                            ListaItensSomados.Add(itemDoPedido);
                    }
                }
            }


        }

        /// <summary>
        /// Reads the current access point's printer setup for the category, refuses unsupported
        /// setups with an alert, and sends the ticket to the printer through MP2064.
        /// </summary>
        public void ImprimePedido()
        {
            // Uses EhVerdadeiro() as in the constructor, so a null flag counts as false.
            if (CozinhaOuBebida == "BEBIDA" && !ListaItensImprimir.Any(p => p.ralritor_produto.stat_produto_bebida.EhVerdadeiro()))
            {
                MensagemAlerta.Exibe(
                      Login.UsuarioRegistrado.nome_usuario + ", NÃO HÁ ITENS pendentes para PEDIDO DE BEBIDAS",
                      CorFundo.Vermelho);
                return;
            }

            if (CozinhaOuBebida == "COZINHA" && !ListaItensImprimir.Any(p => p.ralritor_produto.stat_produto_cozinha.EhVerdadeiro()))
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario + ", NÃO HÁ ITENS pendentes para PEDIDO NA COZINHA",
                    CorFundo.Vermelho);
                return;
            }

            // These stay empty when the category is neither COZINHA nor BEBIDA, which ends the
            // method at the model check below.
            var PathImpressoraRecibo = "";
            var ModeloImpressora = "";
            var PortaImpressoraRecibo = "";

            if (CozinhaOuBebida == "COZINHA")
            {

                ModeloImpressora = new ConversorModeloImpressora().Convert(Login.PontoDeAcesso.mode_impressora_cozinha, null, null, null).ToString();
                PathImpressoraRecibo = Login.PontoDeAcesso.path_impressora_cozinha ?? "";
                PortaImpressoraRecibo = new ConversorPortaImpressora().Convert(Login.PontoDeAcesso.port_impressora_cozinha, null, null, null).ToString();
            }
            else if (CozinhaOuBebida == "BEBIDA")
            {

                ModeloImpressora = new ConversorModeloImpressora().Convert(Login.PontoDeAcesso.mode_impressora_bebida, null, null, null).ToString();
                PathImpressoraRecibo = Login.PontoDeAcesso.path_impressora_bebida ?? "";
                PortaImpressoraRecibo = new ConversorPortaImpressora().Convert(Login.PontoDeAcesso.port_impressora_bebida, null, null, null).ToString();
            }



            if (ModeloImpressora == "")
            {
                MensagemAlerta.Exibe("" + Login.UsuarioRegistrado.nome_usuario + ", Para imprimir Pedidos para Cozinha ou Bebidas "
                                     + "é necessário configurar a Impressora de Pedidos neste Ponto de Acesso ", CorFundo.Vermelho);
                return;
            }

            // The branches are tried in order, and only the final else prints; every earlier
            // branch just shows an alert. In particular, anything other than a Bematech model on a
            // 64-bit build is refused here.
            if (ModeloImpressora.Equals("SOMENTE TEXTO"))

                MensagemAlerta.Exibe("PEDIDO NÃO DISPONÍVEL PARA IMPRESSORA SOMENTE TEXTO.", CorFundo.Vermelho);


            else if (!Login.Versao64Bits || !ModeloImpressora.Contains("BEMATECH"))

                MensagemAlerta.Exibe("PEDIDO DISPONÍVEL SOMENTE para  Bematech 64 Bits", CorFundo.Vermelho);


            else if (ModeloImpressora == "INSTALADA NO WINDOWS" || PortaImpressoraRecibo == "REDE")

                MensagemAlerta.Exibe("PEDIDO NÃO DISPONÍVEL PARA IMPRESSORA INSTALADA NO WINDOWS OU NA REDE",
                    CorFundo.Vermelho);

            else if (ModeloImpressora != "INSTALADA NO WINDOWS" && String.IsNullOrEmpty(PortaImpressoraRecibo)
                     && !String.IsNullOrEmpty(ModeloImpressora))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Falta informar a PORTA ou o " +
                                     "Nome da Impressora de Ticket deste Ponto de Acesso/Pdv.",
                                     CorFundo.Vermelho);
                return;
            }
            else
            {
                // The configured path is matched as a case-insensitive substring of the installed
                // printer names, and the last match replaces it with the full installed name.
                if (!String.IsNullOrEmpty(PathImpressoraRecibo))
                {
                    var teste = false;
                    foreach (string printerName in PrinterSettings.InstalledPrinters)
                        if ((printerName.ToUpper().Contains(PathImpressoraRecibo.ToUpper())))
                        {
                            teste = true;
                            PathImpressoraRecibo = printerName;

                        }
                    if (!teste)
                    {
                        MensagemAlerta.Exibe("Opa ! A Impressora " + PathImpressoraRecibo + " não está instalada NESSE PONTO DE ACESSO", CorFundo.Vermelho);
                        // When no installed printer matches, printing stops after the alert unless
                        // Login.VersaoSistema contains a dot.
                        if (!Login.VersaoSistema.Contains(".")) return;
                    }
                }

                // An empty result from AcionaImpressora ends the method without printing anything.
                if (string.IsNullOrEmpty(GerenciadorImpressoras.AcionaImpressora(CozinhaOuBebida)))
                    return;

                var caminhoLogoMarca =
                    GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_LOGOTIPO_IMPRESSORA_TERMICA);


                if (ModeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
                {
                    MP2064.ImprimeBmpEspecial(caminhoLogoMarca, -1, 100, 0);

                    GerenciadorImpressoras.ImprimeCabecalhoTicket(ModeloImpressora);
                    if (CozinhaOuBebida == "COZINHA")
                        MP2064.FormataTX("***  C O Z I N H A  ***\n", 3, 0, 0, 1, 1);
                    else if (CozinhaOuBebida == "BEBIDA")
                        MP2064.FormataTX("* B E B I D A - B A R *\n", 3, 0, 0, 1, 1);

                    MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                    String linha0;

                    linha0 = "PEDIDO:" + NumeroPedido;
                    // Centres the order line in 28 columns using integer division. For order 123,
                    // "PEDIDO:123" has 10 characters and (28 − 10) / 2 = 9, so the line is padded
                    // to 19. A line longer than 28 gives a width no larger than its length, and
                    // PadLeft then leaves it unchanged.
                    var idealPos = (int)Math.Round((double)((28 - linha0.Length) / 2), 0);
                    linha0 = linha0.PadLeft(idealPos + linha0.Length, ' ');

                    MP2064.FormataTX(linha0 + "\n", 2, 0, 0, 1, 1);

                    MP2064.FormataTX(
                        "----------------------------------------------------------------\n",
                        1, 0, 0, 0, 0);

                    MP2064.FormataTX("MESA/COMANDA:", 2, 0, 0, 0, 1);


                    // Needs ConsumoMesaAtual to be set; the identifier is cut to 18 characters.
                    MP2064.FormataTX(
                        (ConsumoMesaAtual.iden_mesa_controle.Trunca(18) + "\n"),
                        3, 0, 0, 1, 1);

                    MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

                    MP2064.FormataTX("Atend.:", 3, 0, 0, 0, 0);

                    // A table without an attendant prints "????" in place of a name.
                    MP2064.FormataTX(
                        (ConsumoMesaAtual.geral_funcionario != null
                            ? ConsumoMesaAtual.geral_funcionario.nome_funcionario.Trunca(13)
                            : "????"),

                        3, 0, 0, 0, 1);

                    MP2064.FormataTX(" Emissão", 3, 0, 0, 0, 0);
                    MP2064.FormataTX(":" + DateTime.Now, 3, 0, 0, 0, 1);
                    MP2064.FormataTX("\n----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
                    MP2064.FormataTX(" Descrição                           Qtde Un\n", 3, 0, 0, 0, 1);


                    // Lines are sorted by product name. Each name is padded to 47 characters and
                    // then cut to 22, the quantity is right-aligned in 6 columns, and the unit is
                    // padded to 3.
                    foreach (var item in ListaItensImprimir.OrderBy(p => p.ralritor_produto.nome_produto))
                    {
                        var nomeProdutoPedido = item.ralritor_produto.nome_produto.PadRight(47, ' ');
                        var quantidadeTotal = item.qtde_produto + ListaItensSomados.Where(p => p.codi_produto == item.codi_produto && p.info_adicionais == item.info_adicionais).Sum(p => p.qtde_produto);
                        // Non-fractional units keep only the text before the first comma, so under
                        // a comma-decimal culture 3,000 prints as 3; fractional units print the
                        // full value.
                        var quantidadePedido = item.ralritor_produto.stat_unidade_fracionavel.EhVerdadeiro() ? quantidadeTotal.ToString() : quantidadeTotal.ToString().Split(',')[0];


                        MP2064.FormataTX(
                            nomeProdutoPedido.Trunca(22) + " " + quantidadePedido.PadLeft(6, ' ') + " " +
                            (item.geral_unidade_medida.unid_medida.PadRight(3, ' ')) + "\n",
                            1, 0, 1, 1, 1);

                        if (!String.IsNullOrEmpty(item.info_adicionais))
                        {

                            MP2064.FormataTX("-> " + item.info_adicionais + "\n\n", 3, 0, 0, 1, 1);
                        }

                        // The flag is set only on the entity in memory; this method does not save
                        // it.
                        item.stat_pedido_impresso = true;

                    }

                    foreach (var itemSomado in ListaItensSomados)
                        itemSomado.stat_pedido_impresso = true;

                    MP2064.FormataTX(
                        "----------------------------------------------------------------\n\n",
                        1, 0, 0, 0, 0);

                    // Any type other than "B" prints DELIVERY.
                    MP2064.FormataTX("       " + (ConsumoMesaAtual.tipo_atend_balcao_delivery == "B" ? "BALCAO" : "DELIVERY") + "\n\n", 2, 0, 0, 1, 1);

                    GerenciadorImpressoras.ImprimeRodapeValrazo(ModeloImpressora);

                    MP2064.AcionaGuilhotina(0);
                    MP2064.FechaPorta();
                }
            }
        }

    }
}
