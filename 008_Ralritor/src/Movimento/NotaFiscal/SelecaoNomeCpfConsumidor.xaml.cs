/*
 * Dialog that asks for a consumer name and an optional CPF and exposes both in public fields.
 * Confirming by button, F9 or Enter in the CPF box validates a non-empty CPF with ValidaCPF, and
 * only then raises SelecaoSucesso and closes. Escape or Cancel close without raising the event.
 * While active, the dialog hides its owner by zeroing the owner's opacity and restores it on
 * deactivation.
 */
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class SelecaoNomeCpfConsumidor : Window
    {
        /// <summary>
        /// Both fields are overwritten on every confirm attempt, even one rejected for a bad CPF,
        /// so read them only after SelecaoSucesso fires.
        /// </summary>
        public string NomeConsumidor;
        public string CpfConsumidor;
        public event EventHandler SelecaoSucesso = delegate { };

        public SelecaoNomeCpfConsumidor()
        {
            InitializeComponent();
            nomeConsumidorTextBox.Focus();
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            NomeConsumidor = nomeConsumidorTextBox.Text;
            CpfConsumidor = cpfTextBox.Text;

            // An empty CPF skips validation, so the consumer may stay unidentified; the name is
            // never checked.
            if (!String.IsNullOrEmpty(CpfConsumidor))
                if (new ValidaCPF().Validate(CpfConsumidor, System.Globalization.CultureInfo.CurrentCulture) != ValidationResult.ValidResult)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", CPF inválido.", CorFundo.Azul);
                    cpfTextBox.Focus();
                    return;
                }

            SelecaoSucesso(null, null);
            Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
        }

        private void CpfTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoNomeCpfConsumidor_OnActivated(object sender, EventArgs e)
        {
            // Owner may be unset when the dialog is shown without one, hence the null check.
            if (Owner != null) Owner.Opacity = 0;
        }

        private void SelecaoNomeCpfConsumidor_OnDeactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }
    }
}
