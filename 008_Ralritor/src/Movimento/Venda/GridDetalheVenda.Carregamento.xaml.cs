/*
 * Fills the sale detail panel when it loads, using the view's current sale. For a sale that is not
 * being added, it shows the totals, warns when a finalized sale has received less than its net
 * value, and re-links items whose product is missing to reactivated inactive products. It then
 * sets up the carnê button, the seller and attendant lists, the user and cash-register labels, and
 * the visibility of two parcel grid columns. It reads the entity context and the stored parameters
 * along the way, and it writes to some related entities, including reactivating products.
 */
#region

using System;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

#endregion

#pragma warning disable 1591

namespace Ralritor.Movimento.Venda
{
    public partial class GridDetalheVenda : UserControl, IDetalheGrid
    {
        #region Eventos

        private void GridDetalheVenda_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Everything below the !IsAddingNew block still dereferences itemAtual, so this
            // handler assumes the view's current item is a ralritor_venda whenever it loads.
            var itemAtual = View.CurrentItem as ralritor_venda;

            if (!View.IsAddingNew)
            {
                // The format gives thousands grouping and two decimals in the current culture, so
                // 1234.5 shows as 1,234.50.
                valorBrutoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_bruto);

                valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_liquido);

                var totalParcela = itemAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela);

                valorRecebidoLabel.Content = string.Format("{0:###,###,##0.00}", totalParcela);


                // A total exactly equal to the net value counts as change ("Troco"), which is then
                // shown as 0.00.
                tipoPagarTrocoLabel.Content = totalParcela >= itemAtual.valo_liquido
                    ? "Troco"
                    : "Valor a Pagar";

                // For a net value of 100, parcels of 80 give "Valor a Pagar" 20.00, and parcels of
                // 120 give "Troco" 20.00. Math.Abs keeps the amount positive either way. When
                // PermiteTotalDasParcelasMaiorQueVenda is set, the amount is always 0.
                valorPagarTrocoLabel.Content = string.Format("{0:###,###,##0.00}",
                    PermiteTotalDasParcelasMaiorQueVenda
                        ? 0
                        : Math.Abs((decimal) ((View.CurrentItem as ralritor_venda).valo_liquido - totalParcela)));

                // A null quantity counts as zero, and N0 rounds the sum to a whole number for
                // display.
                totalItensLabel.Content = itemAtual.ralritor_venda_item.Sum(p => p.qtde_produto ?? 0).ToString("N0");

                // A sale in state "F" gets its date locked. It also raises an alert when the
                // parcels do not cover the net value.
                if (itemAtual.situ_venda == "F")
                {
                    dataVendaTextBox.IsEnabled = false;

                    if (totalParcela < itemAtual.valo_liquido)
                    {
                        MensagemAlerta.Exibe(
                            "INCONSISTÊNCIA DETECTADA: O VALOR RECEBIDO ESTÁ MENOR QUE O VALOR LÍQUIDO.");
                    }
                }

                #region Filtra produto inativo

                if (itemAtual.ralritor_venda_item.Any(p => p.ralritor_produto == null))
                {
                    // Iterates over a copy because assigning ralritor_produto can change the item
                    // collection while it is being enumerated.
                    var lista = itemAtual.ralritor_venda_item.ToList();

                    foreach (var itemAusente in lista.Where(p => p.ralritor_produto == null))
                    {
                        // The lookup matches by product code only, so the first inactive record
                        // with that code is used.
                        var codigoPosivel = Contexto.ralritor_produto_inativo.FirstOrDefault(q => q.codi_produto == itemAusente.codi_produto);

                        if (codigoPosivel != null)
                        {
                            Cadastro.Produto.GerenciadorProdutoInativo.ReativarProduto(Contexto, codigoPosivel);

                            // The product is read again after reactivation, and whatever this
                            // lookup returns is assigned, which can be null if nothing is found.
                            var produtoBase = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemAusente.codi_produto);
                            itemAusente.ralritor_produto = produtoBase;
                        }
                    }
                }

                #endregion
            }
            carneButton.Visibility = Visibility.Collapsed;
            int codi_impressor_parcela_carne = 0;
            // If the parameter is missing or not an integer, the value stays 0 and the carnê
            // button stays hidden.
            int.TryParse(
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_MODELO_CARNE_CREDIARIO), out codi_impressor_parcela_carne);

            // The button needs both a configured carnê model and at least one parcel paid by the
            // store carnê modality.
            if (codi_impressor_parcela_carne > 0 && itemAtual.ralritor_venda_parcela.Any(p => p.nume_modalidade == (short)Cash.Utilitarios.TipoMeioDePagamento.CarneLoja))
                carneButton.Visibility = Visibility.Visible;


            #region Vendedor

            // The selection is saved before ItemsSource is replaced and restored afterwards, so
            // the sale's seller stays selected.
            var vendedor = vendedorComboBox.SelectedValue;
            // The list holds active sellers plus the sale's own seller even if that seller is
            // inactive. The "Nenhum" entry is added unless the parameter is "S".
            vendedorComboBox.ItemsSource =
                new FuncionariosItem(
                        p => p.stat_vendedor == true &&
                                    (p.codi_funcionario == itemAtual.codi_funcionario_vendedor ||
                                     p.stat_funcionario == "A"),
                        primeiroItem: GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                            Titanium.Parametros.E_PASSA_FUNCIONARIOID_DO_CLASSE_STR_PARA_O_SISTEMA) != "S" ? "Nenhum" : null)
                    .ListaItens;
            vendedorComboBox.SelectedValue = vendedor;
            #endregion

            #region Frentista
            // The attendant and pump fields are shown only for fuel-station companies with the
            // ticket parameter set to "S".
            if (Login.AtividadePostoCombustivel && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_TICKET_FRENTISTA_E_LEITURA_DE_BOMBA_DE_COMBUSTIVEL_SN) == "S")
            {
                postoCombustivelStackPanel.Visibility = ticketFrentistaStackPanel.Visibility = Visibility.Visible;

                frentistaComboBox.ItemsSource =
                    new FuncionariosItem(
                            p => p.stat_vendedor == true &&
                                        (p.codi_funcionario == itemAtual.codi_frentista ||
                                         p.stat_funcionario == "A"),
                            primeiroItem: GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                Titanium.Parametros.E_PASSA_FUNCIONARIOID_DO_CLASSE_STR_PARA_O_SISTEMA) != "S" ? "Nenhum" : null)
                        .ListaItens;
            }
            else
            {
                postoCombustivelStackPanel.Visibility = ticketFrentistaStackPanel.Visibility = Visibility.Collapsed;
            }
            #endregion

            #region Usuario

            // A sale with a responsible user shows that user's name, or the raw code when no
            // matching user exists. The number and status colors follow the state: red for "C",
            // green otherwise.
            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_usuario_responsavel))
            {
                var usuario = Contexto.sistema_usuario.FirstOrDefault(
                    p => p.codi_usuario == itemAtual.codi_usuario_responsavel);
                usuarioLabel.Content = usuarioLabel == null || usuario == null
                    ? itemAtual.codi_usuario_responsavel.ToString()
                    : usuario.nome_usuario;

                numeroVendaLabel.Background = itemAtual.situ_venda == "C" ? Brushes.Red : Brushes.Green;
                statusVenda.Background = itemAtual.situ_venda == "C" ? Brushes.Red : Brushes.Green;

                numeroVendaLabel.Foreground = Brushes.Yellow;
                statusVenda.Foreground = Brushes.Yellow;
            }
            else
            {
                // A sale without a responsible user shows the logged-in user and access point
                // instead.
                usuarioLabel.Content = Login.UsuarioRegistrado.nome_usuario;
                pontoDeAcessoLabel.Content = Login.PontoDeAcesso.nome_ponto_de_acesso;
            }

            // The cash-register number and the bank's reduced code are joined with no separator,
            // so 12 and "3" show as "123".
            caixaDiarioLabel.Content = itemAtual.cash_caixa_diario_controle == null
                ? "0"
                : itemAtual.cash_caixa_diario_controle.nume_caixa_diario_controle.ToString() +
                  itemAtual.cash_caixa_diario_controle.cash_banco_caixa.nume_codigo_reduzido;
            #endregion

            // Column 5 is hidden only when no parcel has a receivable with a non-empty
            // nume_boleto. It is never set back to visible here.
            if (itemAtual.ralritor_venda_parcela.All(
                    p => p.cash_conta_receber == null || String.IsNullOrEmpty(p.cash_conta_receber.nume_boleto)))
                itensParcelasDataGrid.Columns[5].Visibility = Visibility.Collapsed;

            // Column 6 follows the access point: it is visible only when prov_tef is greater than
            // zero.
            itensParcelasDataGrid.Columns[6].Visibility = Login.PontoDeAcesso.prov_tef > 0
                ? Visibility.Visible
                : Visibility.Collapsed;

        }
        #endregion
    }
}
