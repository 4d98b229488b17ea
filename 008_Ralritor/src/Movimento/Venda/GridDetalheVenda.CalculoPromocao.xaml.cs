/*
 * Handles two editing events on the sale detail screen and applies product promotions to the
 * current sale's items. When the sale-level discount box loses focus, the typed amount is checked
 * against the gross value, the discount percentage is derived from it, and item columns are locked
 * while a discount exists. CalculaPromocaoProduto first resets every item of a promoted product to
 * its base price. It then groups the promoted products by promotion, spreads the promotional price
 * over the quantity that fills whole promotion lots, and saves the context. Both paths end by
 * handing the sale to AtualizaTotais.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Ralritor.Movimento.VendaPdv;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda
{
    public partial class GridDetalheVenda
    {
        #region Eventos

        private void valorDescontoTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var venda = View.CurrentItem as ralritor_venda;

            var valor = 0m;
            // Text that does not parse falls to the else branch, which restores the stored
            // discount and keeps focus on the box.
            if (decimal.TryParse(valorDescontoVendaTextBox.Text, out valor))
            {
                // A discount larger than the gross value is rejected the same way: the previous
                // amount is shown again and the method exits before any totals are touched.
                if (valor > venda.valo_bruto)
                {
                    valorDescontoVendaTextBox.Text = string.Format("{0:n2}", venda.valo_desconto);
                    valorDescontoVendaTextBox.Focus();
                    return;
                }

                // Skipping a null or zero gross value avoids dividing by it below, and an
                // unchanged amount leaves the stored percentage alone. Example: gross 200 and
                // discount 30 give 30 / 200 * 100 = 15.00.
                if (!GerenciadorObjetos.EstaNuloOuZero(venda.valo_bruto) &&
                    (venda.valo_desconto != valor))
                {
                    venda.valo_desconto = valor;
                    venda.perc_desconto = Math.Round(((venda.valo_desconto / venda.valo_bruto) * 100).Value, 2);
                }

                // Grid columns 7 through 10 become read-only whenever the sale carries a discount
                // and editable again when it returns to zero.
                for (var i = 7; i <= 10; i++)
                    itensVendaDataGrid.Columns[i].IsReadOnly = venda.valo_desconto > 0;

                AtualizaTotais(venda);
            }
            else
            {
                valorDescontoVendaTextBox.Text = string.Format("{0:n2}", venda.valo_desconto);
                valorDescontoVendaTextBox.Focus();
            }
        }

        private void ParcelasDataGrid_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click reuses the button handler with null arguments, and only while the
            // button is enabled.
            if (detalharParcelasButton.IsEnabled)
                DetalharParcelasButton_OnClick(null, null);
        }

        #endregion
#region PROMOÇÃO

        private void CalculaPromocaoProduto()
        {
            var venda = View.CurrentItem as ralritor_venda;

            if (venda == null) return;
            var dataHoraAtual = System.DateTime.Now;

            // If any promotion of type "F" is in effect now, item prices are left as they are and
            // only the save and the totals refresh happen.
            var promoVigente = Contexto.ralritor_promocao_produto.Any(
                p => p.tipo_promocao == "F" && p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual);

            if (promoVigente)
            {
                Contexto.SaveChanges();
                AtualizaTotais(venda);
                return;
            }
            var listaItensProd = new List<VendaPdv.ItemPromocaoProduto>();
            #region ApuraQuantidadesProduto

            // Items are grouped by product so each product is matched against the promotion
            // associations only once, even when it appears on several lines.
            foreach (var item in venda.ralritor_venda_item.GroupBy(p => p.codi_produto))
            {
                Func<ralritor_venda_item, bool> consulta = null;
                var novoItem = new VendaPdv.ItemPromocaoProduto {codigoProduto = item.Key.Value};
                var promoVigenteAssociadaProd = Contexto.ralritor_promocao_produto_associacao.FirstOrDefault(
                    p =>
                        p.codi_produto == novoItem.codigoProduto &&
                        p.ralritor_promocao_produto.data_hora_inicio <= dataHoraAtual &&
                        p.ralritor_promocao_produto.data_hora_final >= dataHoraAtual);

                // Products without an association in effect are skipped and keep their current
                // prices.
                if (promoVigenteAssociadaProd == null) continue;
                novoItem.codigoPromocaoVigente = (short) promoVigenteAssociadaProd.codi_promocao.Value;
                novoItem.tipoPromocao = promoVigenteAssociadaProd.ralritor_promocao_produto.tipo_promocao;
                novoItem.qtdeInicial = promoVigenteAssociadaProd.ralritor_promocao_produto.qtde_inicial.Value;
                novoItem.qtdeFinal = promoVigenteAssociadaProd.ralritor_promocao_produto.qtde_final.Value;
                novoItem.precoUnitarioPromocao = promoVigenteAssociadaProd.ralritor_promocao_produto.prec_unitario_promocao.Value;

                listaItensProd.Add(novoItem);

                if (consulta == null)
                    consulta = p => p.codi_produto == novoItem.codigoProduto;

                // Every line of a promoted product is reset to the product's base price with no
                // discount, so the spreading step below starts from the full price.
                foreach (var itemmm in venda.ralritor_venda_item.Where(consulta))
                {
                    var valorPromocional = itemmm.ralritor_produto.prec_unitario1;
                    itemmm.valo_unitario = valorPromocional;
                    itemmm.perc_desconto = 0;
                    itemmm.valo_desconto = 0;
                    itemmm.valo_total = Math.Round((itemmm.qtde_produto * itemmm.valo_unitario).Value, 2);
                }
            }

            #endregion
            #region ApuraParaProdutos
            // Encontrando todos os itens que estão na promoção
            if (listaItensProd.Any())
            {
                // Sorting by promotion code puts the products of one promotion next to each other,
                // which the inner while loop depends on.
                var promocoes = listaItensProd.OrderBy(p => p.codigoPromocaoVigente).ToList();
                // The for loop has no increment; g advances inside the while loop, one step per
                // product in the current promotion group.
                for (var g = 0; g <= promocoes.Count - 1;)
                {
                    var itemit = promocoes[g];

                    var posAtual = g;
                    var qtdTotal = 0;

                    while (posAtual <= (promocoes.Count - 1) && itemit.codigoPromocaoVigente == promocoes[posAtual].codigoPromocaoVigente)
                    {
                        var codigoProduto = promocoes[posAtual].codigoProduto;
                        // The quantities of all products in the same promotion are added together.
                        // The int cast drops any fractional part.
                        qtdTotal += (int) venda.ralritor_venda_item.Where(p => p.codi_produto == codigoProduto).Sum(p => p.qtde_produto).Value;
                        posAtual++;
                        g++;
                    }
                    if (itemit.tipoPromocao == "A")
                    {
                        if (qtdTotal >= itemit.qtdeFinal)
                        {
                            int qtdTotalRateio;

                            // Only the remainder is kept. Subtracting it leaves the largest
                            // multiple of qtdeFinal: for a total of 7 with qtdeFinal 3, the
                            // remainder is 1, so 6 units get the promotional price.
                            Math.DivRem(qtdTotal, itemit.qtdeFinal, out qtdTotalRateio);

                            var qtdTotalRateioNova = qtdTotal - qtdTotalRateio;

                            var qtdTotalRateioMath = qtdTotalRateioNova;

                            var precoUnitPromo = itemit.precoUnitarioPromocao;

                            foreach (var itemAssocPromocao in listaItensProd)
                            {
                                if (itemAssocPromocao.codigoPromocaoVigente != itemit.codigoPromocaoVigente)
                                    continue;

                                var codigoProduto = itemAssocPromocao.codigoProduto;
                                foreach (
                                    var mmmd in
                                        venda.ralritor_venda_item.Where(p => p.codi_produto == codigoProduto))
                                {
                                    var prodRateio = mmmd;
                                    var valorAtualTotalProd = prodRateio.ralritor_produto.prec_unitario1*prodRateio.qtde_produto;

                                    // The promotional units are used up line by line. With base
                                    // price 10, promotional price 8 and 6 units to spread, a line
                                    // of 4 gets a discount of 40 - 32 = 8 and leaves 2 units.
                                    if (prodRateio.qtde_produto <= qtdTotalRateioMath)
                                    {
                                        prodRateio.valo_desconto = valorAtualTotalProd - (prodRateio.qtde_produto * precoUnitPromo);
                                        qtdTotalRateioMath -= (int) prodRateio.qtde_produto;
                                    }
                                    else
                                    {
                                        // The line that goes past the remaining units is
                                        // discounted only on those units. A line of 3 with 2 units
                                        // left gets 20 - 16 = 4. Any later lines hit a remaining
                                        // count of 0 and get a zero discount.
                                        if (prodRateio.qtde_produto > qtdTotalRateioMath)
                                        {
                                            valorAtualTotalProd = (prodRateio.ralritor_produto.prec_unitario1*qtdTotalRateioMath);
                                            prodRateio.valo_desconto = valorAtualTotalProd -
                                                                       (qtdTotalRateioMath*precoUnitPromo);
                                            qtdTotalRateioMath = 0;
                                        }                                       
                                    }
                                    // The percentage is not rounded. The example line gives 4 *
                                    // 100 / 30 = 13.33…
                                    prodRateio.perc_desconto = prodRateio.valo_desconto == 0
                                        ? 0
                                        : (prodRateio.valo_desconto*100)/(prodRateio.valo_unitario * prodRateio.qtde_produto);
                                    prodRateio.valo_total = Math.Round((prodRateio.qtde_produto * prodRateio.valo_unitario).Value, 2) - prodRateio.valo_desconto;
                                }
                            }
                        }
                    }
                    else if (itemit.tipoPromocao == "Q")
                    {
                        // Promotions of type "Q" only show an alert addressed to the logged-in
                        // user; the items keep their base prices.
                        Titanium.Controles.MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, aTENÇÃO ! Promoção por Quantidade foi desativada. Avise a Gerência URGENTE");
                    }
                }
            }
            #endregion
            // The item changes are saved before the totals are refreshed from them.
            Contexto.SaveChanges();
            AtualizaTotais(venda);
        }
        #endregion
    }
}
