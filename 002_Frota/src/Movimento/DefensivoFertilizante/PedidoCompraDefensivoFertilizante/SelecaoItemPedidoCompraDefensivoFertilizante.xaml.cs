/*
 * Handles the item-entry window's events. A product is found by the barcode typed in the text box;
 * the total is recomputed from the raw text of the quantity and price boxes. On confirm,
 * subscribers to SelecaoSucesso are notified, and the window then binds a blank item so several
 * items can be added in one session. Cancel and Escape close the window.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Frota.Cadastro.DefensivoFertilizante;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;

namespace Frota.Movimento.DefensivoFertilizante.PedidoCompraDefensivoFertilizante
{
    public partial class SelecaoItemPedidoCompraDefensivoFertilizante
    {
        public event EventHandler SelecaoSucesso;

        public frota_pedido_compra_defensivo_fertilizante_item ItemAtual { get; set; }
        public frota_defensivo_fertilizante DefensivoFertilizanteAtual { get; set; }

        private void confirmarButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            if (DefensivoFertilizanteAtual == null)
            {
                defensivoFertilizanteTextBox.Focus();
                return;
            }

            // A product registered after the entry date is not refused outright; the user may
            // confirm it or cancel back to the product field.
            if (DefensivoFertilizanteAtual.data_cadastro > DataEntrada)
            {
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", este Defensivo/Fertilizante foi Cadastrado em " + DefensivoFertilizanteAtual.data_cadastro.Value.ToShortDateString() + ". Quer mesmo movimentá-lo em " + DataEntrada.ToShortDateString() + ".") == BotaoSelecao.Cancelar)
                {
                    defensivoFertilizanteTextBox.Focus();
                    return;
                }
            }

            // The total is recomputed from the text boxes here so a value not yet pushed through
            // binding still counts before the zero check.
            calculaValorTotal_OnSourceUpdated(null, null);
            if (ItemAtual.valo_total == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O item não pode ter valor total igual a zero.", CorFundo.Vermelho);
                valorUnitarioTextBox.Focus();
                return;
            }

            // Subscribers get a null sender and must read ItemAtual from this window, so they are
            // notified before it is replaced by the blank item below.
            SelecaoSucesso?.Invoke(null, null);
            ItemAtual = new frota_pedido_compra_defensivo_fertilizante_item
            {
                qtde_pedido_compra = 1,
                valo_unitario = 0,
                valo_total = 0
            };
            DataContext = ItemAtual;
            defensivoFertilizanteTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoPecasItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape is marked handled and closes the window the same way as the cancel button.
            if (e.Key != Key.Escape) return;
            e.Handled = true;
            cancelarButton_OnClick(null, null);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void produtoButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The product list opens as a modal popup, with the combo box given as the target for
            // the chosen result.
            Popup popup = new Popup(new ListaDefensivoFertilizante
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = defensivoFertilizanteComboBox,
                    TipoComboBoxItem = typeof(DefensivoFertilizanteItem)
                }
            }, System.Windows.Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void calculaValorTotal_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            // A failed parse leaves zero. That zero total then blocks confirmation.
            decimal.TryParse(quantidadeTextBox.Text, out decimal quantidade);

            // The currency prefix is stripped so formatted text such as "R$ 4,50" can parse.
            decimal.TryParse(valorUnitarioTextBox.Text.Replace("R$", ""), out decimal valor);

            ItemAtual.valo_unitario = valor;

            ItemAtual.qtde_pedido_compra = quantidade;

            // For example, quantity 3 and unit price 4.50 give a total of 13.50.
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_pedido_compra;
        }

        private void defensivoFertilizanteComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Choosing from the combo box reruns the barcode lookup on the text box rather than
            // reading the combo selection itself.
            DefensivoFertilizanteTextBox_OnLostKeyboardFocus(null, null);
        }

        private void DefensivoFertilizanteTextBox_OnLostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            long codigoBarras = 0;
            long.TryParse(defensivoFertilizanteTextBox.Text, out codigoBarras);

            // Empty, non-numeric or zero text returns early and keeps the current product.
            if (codigoBarras == 0)
                return;

            // A barcode with no match sets the current product to null, so confirm will send focus
            // back to the product field.
            DefensivoFertilizanteAtual = Contexto.frota_defensivo_fertilizante.FirstOrDefault(p => p.codi_barras == codigoBarras);
            if (DefensivoFertilizanteAtual == null)
                return;

            defensivoFertilizanteComboBox.SelectedValue = DefensivoFertilizanteAtual.codi_defensivo_fertilizante;
            // The unit code and its description are shown together, separated by a space.
            unidadeMedidaTextBox.Text = DefensivoFertilizanteAtual.geral_unidade_medida.unid_medida;
            unidadeMedidaTextBox.Text += " " + DefensivoFertilizanteAtual.geral_unidade_medida.desc_unidade_medida;
        }
    }
}
