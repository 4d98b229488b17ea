/*
 * A dialog for choosing how much of an order item to transfer. It starts with the item's full
 * quantity and unit price, and recalculates the total whenever either text box changes. On
 * confirmation by button or F9, it refuses quantities above the item's own; otherwise it raises
 * SelecaoSucesso and closes. The public fields hold the last parsed values when the event fires.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Gourmet;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Movimento.GourmetMesaComanda
{
    public partial class SelecaoQtdeTransferir : Window
    {
        /// <summary>
        /// Starts as the item's quantity, with null counted as zero, and is overwritten on each
        /// text change.
        /// </summary>
        public decimal QuantidadeTransferir;
        public decimal PrecoUnitarioVenda;
        gourmet_mesa_controle_item ItemTransferir;

        // Evento disparado quando a seleção é confirmada pelo usuário
        public event EventHandler SelecaoSucesso;
        public SelecaoQtdeTransferir(gourmet_mesa_controle_item itemTransferir)
        {
            InitializeComponent();

            ItemTransferir = itemTransferir;
            QuantidadeTransferir = ItemTransferir.qtde_produto ?? 0;
            quantidadeTextBox.Text = string.Format("{0:n4}", QuantidadeTransferir);
            precoUnitarioTextBox.Text = string.Format("{0:n4}", itemTransferir.prec_unitario);

            quantidadeTextBox.Focus();
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // For example, asking for 5 when the item has 3 is refused, and the box is reset to
            // 3,0000.
            if (QuantidadeTransferir > ItemTransferir.qtde_produto)
            {
                // Avisa que a quantidade da transferencia e maior que a quantidade na mesa
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", quantidade recusada.", CorFundo.Alerta);
                QuantidadeTransferir = ItemTransferir.qtde_produto ?? 0;
                quantidadeTextBox.Text = string.Format("{0:n4}", QuantidadeTransferir);
                return;
            }

            // Listeners receive null for both sender and arguments.
            SelecaoSucesso(null, null);
            this.Close();
        }


        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marking the key handled keeps it from reaching the focused control.
                e.Handled = true;
                this.Close();
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }

        }

        private void precoOuQtdeTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Dots are stripped as digit-group separators first, so under a comma-decimal culture
            // "1.234,5000" parses as 1234.5. A failed parse leaves the field at zero.
            decimal.TryParse(quantidadeTextBox.Text.Replace(".", ""), out QuantidadeTransferir);
            decimal.TryParse(precoUnitarioTextBox.Text.Replace(".", ""), out PrecoUnitarioVenda);
            var total = QuantidadeTransferir * PrecoUnitarioVenda;
            // For example, 2 × 10,50 shows 21,00 in the culture's currency format.
            totalTextBox.Text = string.Format("{0:c2}", total);
        }
    }
}
