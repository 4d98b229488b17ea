using System;
using System.Windows;
using System.Windows.Input;
using Cash.Movimento.ContaCorrente;

namespace Cash.Movimento.ContasReceber
{
    /// <summary>
    /// Asks which bank account collects a boleto when the company has more than one; leaves
    /// CodigoBancoCaixaSelecionado at 0 when cancelled.
    /// </summary>
    public partial class SelecaoContaCobrancaBoleto : Window
    {
        public short CodigoBancoCaixaSelecionado { get; private set; }

        public SelecaoContaCobrancaBoleto()
        {
            InitializeComponent();
            contaCobrancaComboBox.ItemsSource = GerenciadorContaCorrente.BancosCaixasPermitidos("B");
            contaCobrancaComboBox.SelectedIndex = 0;
            Loaded += (sender, args) => contaCobrancaComboBox.Focus();
        }

        private void ConfirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (contaCobrancaComboBox.SelectedValue == null)
                return;
            CodigoBancoCaixaSelecionado = Convert.ToInt16(contaCobrancaComboBox.SelectedValue);
            Close();
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            CodigoBancoCaixaSelecionado = 0;
            Close();
        }

        private void SelecaoContaCobrancaBoleto_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                ConfirmarButton_OnClick(null, null);
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }
    }
}
