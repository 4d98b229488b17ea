/*
 * Small dialog for entering an assessed value. F9 or the confirm button raises SelecaoSucesso with
 * no arguments and then closes the window; Escape or cancel only closes it. The handler runs while
 * the window is still open. While the dialog is active its owner is made fully transparent, and it
 * is restored when the dialog loses activation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Data.Objects;
using System.Windows.Interop;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.Objects.DataClasses;
using System.Windows.Ink;
using System.Data.Common.CommandTrees.ExpressionBuilder;
using System.Drawing.Printing;
using System.Windows.Controls.Primitives;
using MouseKeyboardLibrary;
using KeyboardKey = MouseKeyboardLibrary.KeyboardKey;

namespace Ralritor.Movimento.SpedFiscal.InventarioFiscal
{
    /// <summary>
    /// Lógica interna para SelecaoValorApurado.xaml
    /// </summary>
    public partial class SelecaoValorApurado : Window
    {
        public event EventHandler SelecaoSucesso;

        public SelecaoValorApurado()
        {
            InitializeComponent();
            this.valorApuradoTextBox.Focus();
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Raised with no null check, so a handler must be attached before the user confirms.
            SelecaoSucesso(null, null);

            this.Close();
        }


        /// <summary>
        /// PreviewKeyDown sees F9 and Escape before the focused text box does, and marking them
        /// handled stops them reaching the box.
        /// </summary>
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

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void SelecaoNomeCpfConsumidor_OnActivated(object sender, EventArgs e)
        {
            // Opacity 0 hides the owner without closing or disabling it.
            if (Owner != null) Owner.Opacity = 0;
        }

        private void SelecaoNomeCpfConsumidor_OnDeactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }
    }
}
