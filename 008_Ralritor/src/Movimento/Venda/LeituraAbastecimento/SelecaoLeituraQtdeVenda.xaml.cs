/*
 * A dialog for choosing how many litres of a fuel reading to sell and at what unit price, with a
 * running total. It opens with the reading's unsold balance as the quantity. Editing either box
 * re-parses both values into the public fields and recomputes the total. Confirming, by button or
 * F9, either resets an over-balance quantity with an alert or raises SelecaoSucesso and closes.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;

namespace Ralritor.Movimento.Venda.LeituraAbastecimento
{
    /// <summary>
    /// Lógica interna para SelecaoLeituraQtdeVenda.xaml
    /// </summary>
    public partial class SelecaoLeituraQtdeVenda
    {
        private ralritor_leitura_abastecimento LeituraAtual;
        public decimal QuantidadeLitrosVenda;
        public decimal PrecoUnitarioVenda;

        public SelecaoLeituraQtdeVenda(ralritor_leitura_abastecimento leituraAtual)
        {
            InitializeComponent();
            this.LeituraAtual = leituraAtual;
            // The starting quantity is the unsold balance; for example, 100 litres read with 30
            // already sold gives 70.
            QuantidadeLitrosVenda = LeituraAtual.qtde_litros - LeituraAtual.qtde_litros_venda;
            quantidadeTextBox.Text = string.Format("{0:n4}", QuantidadeLitrosVenda);
            precoUnitarioTextBox.Text = string.Format("{0:n4}", leituraAtual.prec_unitario);
            quantidadeTextBox.Focus();
        }


        public event EventHandler SelecaoSucesso;

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // The check uses the balance recomputed from the reading, so any quantity typed above
            // it is rejected.
            if (QuantidadeLitrosVenda > this.LeituraAtual.qtde_litros - this.LeituraAtual.qtde_litros_venda)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Quantidade de Litros MAIOR que o Saldo da Leitura", CorFundo.Alerta);
                QuantidadeLitrosVenda = this.LeituraAtual.qtde_litros - this.LeituraAtual.qtde_litros_venda;
                quantidadeTextBox.Text = string.Format("{0:n4}", QuantidadeLitrosVenda);
            }
            else
            {
                SelecaoSucesso(null, null);
                Close();
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                // F9 runs the same check as the button; the handler ignores its arguments, so
                // nulls are passed.
                confirmarButton_Click(null, null);
            }
        }

        private void precoOuQtdeTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Dots are removed before parsing, so "1.234,5000" parses only under a culture with
            // comma decimals; a failed parse sets the field to 0.
            decimal.TryParse(quantidadeTextBox.Text.Replace(".",""),out QuantidadeLitrosVenda);
            decimal.TryParse(precoUnitarioTextBox.Text.Replace(".", ""), out PrecoUnitarioVenda);

            // For example, 70 × 5.5000 gives 385, shown in currency format.
            decimal total = QuantidadeLitrosVenda * PrecoUnitarioVenda;
            totalTextBox.Text = string.Format("{0:c2}",total);
        }
    }
}
