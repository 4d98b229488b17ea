/*
 * Provides a dialog for entering sales order items one after another: product description,
 * quantity, unit price and unit of measure. The controls are bound to ItemAtual through
 * DataContext. The line total is recomputed from the quantity and price text boxes. On confirm,
 * the item is validated, given the selected unit and announced through SelecaoSucesso, and then a
 * blank item takes its place so the window stays open for the next entry. Focus handlers send the
 * user back to the product box, and then to the unit combo, before the later fields can be filled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.ComponentModel;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium.Cadastro.TabelasBase.UnidadeMedida;
namespace Dalvatec.Movimento.PedidoVenda
{
    /// <summary>
    /// Interação lógica para SelecaoPedidoVendaItem.xaml
    /// </summary>
    public partial class SelecaoPedidoVendaItem : Window, INotifyPropertyChanged
    {
        public DalvatecEntidades Contexto;
        public dalvatec_pedido_venda_atacado_item ItemAtual { get; set; }
        public event EventHandler SelecaoSucesso;
        public SelecaoPedidoVendaItem()
        {
            // The context is kept in the field and is disposed in the finally block when the
            // constructor ends, whether or not setup throws.
            var contexto = Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            try
            {
                var quantidadeDefault = 1;
                // New items start with quantity 1 and zero prices and discounts, so the bound
                // fields open with these defaults.
                var item = new dalvatec_pedido_venda_atacado_item()
                {
                    valo_desconto = 0,
                    perc_desconto = 0,
                    qtde_produto = quantidadeDefault,
                    valo_unitario = 0,
                    valo_total_liquido = 0
                };
                ItemAtual = item;
                InitializeComponent();
                produtoTextBox.Focus();
                DataContext = ItemAtual;
            }
            finally
            {
                contexto.Dispose();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            var quantidadeDefault = 1;
            // Recomputes the total from the raw text before validating, so numbers typed but not
            // yet pushed to the source still count.
            calculaTotal_OnSourceUpdated(null,null);
            if (string.IsNullOrEmpty(ItemAtual.desc_produto))
            {
                MensagemAlerta.Exibe("Opa ! Preencha o Nome/Descrição do Produto.", CorFundo.Vermelho);
                produtoTextBox.Focus();
            }
            else if (ItemAtual.valo_total_liquido == 0)
            {
                // The total is zero when the quantity or price is zero, blank or unparseable, so
                // such items stop here.
                MensagemAlerta.Exibe("Opa ! O item não pode ter valor total igual a zero.", CorFundo.Vermelho);
                produtoTextBox.Focus();
            }
            else if (unidadeMedidaComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe("Opa ! A unidade de Medida NÃO foi informada corretamente.", CorFundo.Vermelho);
                unidadeMedidaComboBox.Focus();
            }
            else
            {
                // SelectedValue must hold a boxed short for this unboxing cast to succeed.
                ItemAtual.codi_unidade_medida = (short)unidadeMedidaComboBox.SelectedValue;
                // Handlers see the confirmed ItemAtual during this call, before it is replaced
                // below.
                SelecaoSucesso(null,null);
                // Assigning a new object, not clearing the old one, leaves the announced item
                // unchanged. The unit code is reset to 0 as well.
                ItemAtual = new dalvatec_pedido_venda_atacado_item()
                {
                    valo_desconto = 0,
                    perc_desconto = 0,
                    qtde_produto = quantidadeDefault,
                    valo_unitario = 0,
                    valo_total_liquido = 0,
                    codi_unidade_medida = 0
                };
                DataContext = ItemAtual;
                produtoTextBox.Focus();
            }

        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoParcelas_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marking the key handled stops Escape from going further, and the window closes
                // through the cancel path.
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// If parsing fails, TryParse leaves 0. For example, quantity 3 and price 2.345 give 7.035,
        /// which Math.Round's default midpoint-to-even rule turns into 7.04.
        /// </summary>
        private void calculaTotal_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            decimal quantidadeDecimal;
            decimal.TryParse(quantidadeTextBox.Text, out quantidadeDecimal);
            decimal precoUnitarioDecimal;
            decimal.TryParse(precoUnitarioTextBox.Text, out precoUnitarioDecimal);
            ItemAtual.qtde_produto = quantidadeDecimal;
            ItemAtual.valo_unitario = precoUnitarioDecimal;
            ItemAtual.valo_total_liquido = Math.Round ((decimal) (ItemAtual.valo_unitario * ItemAtual.qtde_produto),2);
        }

        private void UnidadeMedidaComboBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            // The unit combo can't keep focus until a product description is typed.
            if (string.IsNullOrWhiteSpace(produtoTextBox.Text))
                produtoTextBox.Focus();
        }

        private void QuantidadeTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            // The quantity box has the same guard: the product comes first.
            if (string.IsNullOrWhiteSpace(produtoTextBox.Text))
                produtoTextBox.Focus();
        }

        private void confirmarButton_OnGotFocus(object sender, RoutedEventArgs e)
        {

        }

        private void UnidadeMedidaUnitariaButton_Click(object sender, RoutedEventArgs e)
        {
            // The unit list opens as a modal popup owned by this window, with the unit combo box
            // and item type set as its return settings.
            var janela = new Popup(new ListaUnidadeMedida()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = unidadeMedidaComboBox,
                    TipoComboBoxItem = typeof (UnidadeMedidaItem)
                }

            }, Window.GetWindow(this));
            janela.ShowDialog();
            // After the dialog closes, the combo's items are rebuilt from a new
            // UnidadeMedidaItem's ListaItens.
            unidadeMedidaComboBox.ItemsSource = new UnidadeMedidaItem().ListaItens;
        }

        private void precoUnitarioTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // The price can't be entered until a unit is selected, giving the order product, unit,
            // price.
            if (unidadeMedidaComboBox.SelectedValue == null)
                unidadeMedidaComboBox.Focus();
        }
    }
}
