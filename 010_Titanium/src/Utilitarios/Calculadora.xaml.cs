using System;
using System.Data;
using System.Globalization;
using System.Windows;
using System.Windows.Input;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// A calculator window (F12 in the fields and lists, and the menus). The user types a sum
    /// such as "12,5*3+4"; Enter shows the result and Value keeps it for the field that opened the
    /// window ("0" when nothing was calculated).
    /// </summary>
    public partial class Calculadora : Window
    {
        public string Value { get; private set; }

        public Calculadora()
        {
            InitializeComponent();
            Value = "0";
        }

        private void Calculadora_OnLoaded(object sender, RoutedEventArgs e)
        {
            expressaoTextBox.Focus();
        }

        private void Calculadora_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
            else if (e.Key == Key.Return)
            {
                e.Handled = true;
                Calcula();
            }
        }

        /// <summary>
        /// Decimal commas are read as points; the result is written back with the user's
        /// culture, so a second Enter goes on from it.
        /// </summary>
        private void Calcula()
        {
            try
            {
                var expressao = expressaoTextBox.Text.Replace(" ", "").Replace(".", "").Replace(",", ".");
                if (string.IsNullOrEmpty(expressao)) return;
                var valor = Convert.ToDecimal(new DataTable().Compute(expressao, null), CultureInfo.InvariantCulture);
                Value = Math.Round(valor, 4).ToString(CultureInfo.CurrentCulture);
                resultadoLabel.Content = Value;
                expressaoTextBox.Text = Value;
                expressaoTextBox.SelectAll();
            }
            catch (Exception)
            {
                resultadoLabel.Content = "Conta inválida";
            }
        }
    }
}
