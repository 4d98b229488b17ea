/*
 * A dialog that collects sale items one at a time. The bound item starts with quantity 1 and zero
 * money values, and its total is recomputed from the quantity and unit-price text boxes. Confirm
 * checks the description, a nonzero total and a chosen unit, then raises SelecaoSucesso. After
 * that it binds a fresh item, so several items can be entered in a row until the dialog is closed.
 * Focus handlers send the user back to the product box or the unit combo while earlier fields are
 * empty.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Titanium;

namespace Frota.Movimento.PedidoVendaMadeira
{
    public partial class SelecaoPedidoVendaMadeiraItem
    {
        public FrotaEntidades Contexto;
        public frota_pedido_venda_madeira_item ItemAtual { get; set; }

        /// <summary>
        /// Raised with null sender and args, so handlers must read ItemAtual during the call,
        /// before Confirm replaces it.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public SelecaoPedidoVendaMadeiraItem()
        {
            using (Contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                ItemAtual = new frota_pedido_venda_madeira_item()
                {
                    valo_desconto = 0, perc_desconto = 0, qtde_produto = 1, valo_unitario = 0, valo_total_liquido = 0
                };
                InitializeComponent();


                produtoTextBox.Focus();
                // Set after InitializeComponent so the bindings attach to the default item.
                DataContext = ItemAtual;
            }
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            
            // Recomputes from the current box text first, so the zero-total check below sees the
            // latest values even if no binding update fired.
            calculaTotal_OnSourceUpdated(null, null);

            if (string.IsNullOrEmpty(ItemAtual.desc_produto))
            {
                Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Preencha o Nome/Descrição do Produto.",Titanium.Controles.CorFundo.Vermelho);
                produtoTextBox.Focus();
                return;
            }

            // A zero total comes from a zero quantity or price, or from a box that failed to
            // parse, since TryParse yields 0.
            if (ItemAtual.valo_total_liquido == 0)
            {
                Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", O item não pode ter valor total igual a zero.",Titanium.Controles.CorFundo.Vermelho);
                produtoTextBox.Focus();
                return;
            }
            if (unidadeMedidaComboBox.SelectedValue == null)
            {
                Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a unidade de Medida NÃO foi informada corretamente.",Titanium.Controles.CorFundo.Vermelho);
                unidadeMedidaComboBox.Focus();
                return;
            }
            // The chosen unit is written onto the item only here, just before subscribers are
            // notified.
            ItemAtual.codi_unidade_medida = (System.Int16?)unidadeMedidaComboBox.SelectedValue;
            SelecaoSucesso?.Invoke(null, null);

            // The fresh item also resets the unit code to 0, so each new entry starts without a
            // unit.
            ItemAtual = new frota_pedido_venda_madeira_item()
            {
                valo_desconto = 0, perc_desconto = 0, qtde_produto = 1, valo_unitario = 0, valo_total_liquido = 0,
                codi_unidade_medida = 0
            };
            DataContext = ItemAtual;
            produtoTextBox.Focus();
        }




        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoParcelas_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Marking Escape handled keeps it from reaching other handlers; it then closes the
            // dialog like Cancel.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
        }

        private void calculaTotal_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            // Parsing uses the current culture; empty or invalid text leaves 0 instead of
            // throwing.
            decimal.TryParse(quantidadeTextBox.Text, out var quantidade);
            decimal.TryParse(precoUnitarioTextBox.Text, out var precoUnitario);
      
            ItemAtual.qtde_produto = quantidade;
            ItemAtual.valo_unitario = precoUnitario;
            // Example: quantity 2.5 and price 10.333 give 25.8325, rounded to 25.83. Math.Round's
            // default midpoint-to-even rule turns 0.125 into 0.12.
            ItemAtual.valo_total_liquido = Math.Round((decimal)(ItemAtual.valo_unitario * ItemAtual.qtde_produto), 2);
        }

        private void UnidadeMedidaComboBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(produtoTextBox.Text))
                produtoTextBox.Focus();

        }

        private void QuantidadeTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(produtoTextBox.Text))
                produtoTextBox.Focus();
        }

        private void confirmarButton_OnGotFocus(object sender, RoutedEventArgs e)
        {
        }

        private void UnidadeMedidaUnitariaButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the unit list as a modal popup that returns its selection into the unit combo.
            var lista = new Titanium.Cadastro.TabelasBase.UnidadeMedida.ListaUnidadeMedida();
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = this.unidadeMedidaComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(Titanium.Utilitarios.UnidadeMedidaItem);
            new Titanium.Controles.Popup(lista, GetWindow(this)).ShowDialog();
            // The combo's items are reloaded after the popup closes.
            unidadeMedidaComboBox.ItemsSource = new Titanium.Utilitarios.UnidadeMedidaItem().ListaItens;
        }

        private void precoUnitarioTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Price entry is refused until a unit has been chosen, which extends the product-first
            // order enforced by the other focus handlers.
            if (unidadeMedidaComboBox.SelectedValue == null)
                unidadeMedidaComboBox.Focus();
        }
    }
}
