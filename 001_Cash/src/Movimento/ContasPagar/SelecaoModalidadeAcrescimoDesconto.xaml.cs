/*
 * Shows a two-item list and reports the choice as ModalidadeSelecionada, then raises
 * SelecaoSucesso. The first item maps to "A" and any other to "D". The window closes itself when
 * it loses activation and hands focus back to its owner while closing. Return and double click
 * report a choice but do not close it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cash.Utilitarios;
using Titanium;
using Titanium.Utilitarios;
using Keyboard=MouseKeyboardLibrary.KeyboardSimulator;

namespace Cash.Movimento.ContasPagar
{
    /// <summary>
    /// Lógica interna para SelecaoModalidadeAcrescimoDesconto.xaml
    /// </summary>
    public partial class SelecaoModalidadeAcrescimoDesconto : Window
    {
        public string ModalidadeSelecionada;

        public event EventHandler SelecaoSucesso;

        public SelecaoModalidadeAcrescimoDesconto(Window owner)
        {
            ModalidadeSelecionada = "";

            // WPF throws when Owner is set to a window that has never been shown, so an owner that
            // is not visible is skipped.
            if (owner.IsVisible)
                Owner = owner;
            InitializeComponent();

            // Close can throw if the window is already closing when deactivation fires; the empty
            // catch ignores that.
            Deactivated += (o, args) =>
                {
                    try
                    {
                        Close();
                    }
                    catch
                    {
                    }
                };
            Closing += (o, args) => { if (Owner != null) Owner.Focus(); };
        }

        /// <summary>
        /// Selecting index 0 and focusing its container gives the arrow keys an item to start from.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            totalizadorListBox.Focus();
            totalizadorListBox.SelectedIndex = 0;
            
            var container = totalizadorListBox.ItemContainerGenerator.ContainerFromItem(totalizadorListBox.SelectedValue) as ListBoxItem;
            container.Focus();
        }

        /// <summary>
        /// Each activation reruns the load logic, so the selection goes back to the first item
        /// every time the window regains activation.
        /// </summary>
        private void SelecaoModalidade_OnActivated(object sender, EventArgs e)
        {
            Window_Loaded(null, null);
        }

        private void SelecaoModalidade_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
            else if (e.Key == Key.Down)
            {
                e.Handled = true;

                var container = (ListBoxItem)totalizadorListBox.ItemContainerGenerator.ContainerFromIndex(totalizadorListBox.SelectedIndex);
                container.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            else if (e.Key == Key.Up)
            {
                e.Handled = true;

                var container = (ListBoxItem)totalizadorListBox.ItemContainerGenerator.ContainerFromIndex(totalizadorListBox.SelectedIndex);
                container.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
            }
            else if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Index 0 maps to "A"; index 1 or any higher index maps to "D".
                ModalidadeSelecionada = totalizadorListBox.SelectedIndex == 0 ? "A" : "D";

                try
                {
                    // Invoking the event with no subscriber throws on the null delegate; the empty
                    // catch swallows that and any error from a handler.
                    SelecaoSucesso(null, null);
                }
                catch { }
            }
        }

        private void TotalizadorListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            ModalidadeSelecionada = totalizadorListBox.SelectedIndex == 0 ? "A" : "D";

            try
            {
                SelecaoSucesso(null, null);
            }
            catch { }
        }
    }
}
