/*
 * Asks the user to choose between two list entries. Index 0 maps to "A" and any other index to
 * "D". The result is stored in ModalidadeSelecionada and announced through SelecaoSucesso, after
 * either Enter or a double-click. Escape closes the window, and Up/Down move keyboard focus
 * between the item containers. Each load and each activation selects and focuses the first item
 * again. Confirming a choice does not close the window here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;

namespace Cash.Movimento.ContasReceber
{
    /// <summary>
    /// Interação lógica para SelecaoModalidadeAcrescimoDesconto.xaml
    /// </summary>
    public partial class SelecaoModalidadeAcrescimoDesconto
    {
        public event EventHandler SelecaoSucesso;
        /// <summary>
        /// This stays empty until a choice is confirmed. It is assigned before SelecaoSucesso is
        /// raised, so handlers can read it.
        /// </summary>
        public string ModalidadeSelecionada = "";

        public SelecaoModalidadeAcrescimoDesconto(Window owner)
        {
            // WPF throws if Owner is set to a window that has not been shown, so an invisible
            // owner is skipped.
            if(owner.IsVisible)
                Owner = owner;
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            totalizadorListBox.Focus();
            totalizadorListBox.SelectedIndex = 0;

            // The item container, not the ListBox, gets keyboard focus, so the Up/Down handling
            // below starts from the selected item.
            var selecionado = totalizadorListBox.ItemContainerGenerator.ContainerFromItem(totalizadorListBox.SelectedValue) as ListBoxItem;
            selecionado.Focus();
        }

        private void SelecaoModalidade_OnActivated(object sender, EventArgs e)
        {
            // This reruns the load logic on every activation, so coming back to the window resets
            // the choice to the first item.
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
                // The event is marked handled so the ListBox's own arrow navigation does not also
                // run. Focus moves from the selected index's container.
                var selecionado = (ListBoxItem)totalizadorListBox.ItemContainerGenerator.ContainerFromIndex(totalizadorListBox.SelectedIndex);
                selecionado.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            else if (e.Key == Key.Up)
            {
                e.Handled = true;
                var selecionado = (ListBoxItem)totalizadorListBox.ItemContainerGenerator.ContainerFromIndex(totalizadorListBox.SelectedIndex);
                selecionado.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
            }
            else if (e.Key == Key.Return)
            {
                e.Handled = true;
                // For example, SelectedIndex 0 gives "A", while 1 gives "D", and so does -1.
                ModalidadeSelecionada = totalizadorListBox.SelectedIndex == 0 ? "A" : "D";
                try
                {
                    // With no subscriber this call throws. That exception is swallowed here, along
                    // with any exception from a handler.
                    SelecaoSucesso(null, null);
                }
                catch
                {
                    // ignored
                }
            }
        }

        private void TotalizadorListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            // This uses the same index-to-letter mapping as the Enter key.
            ModalidadeSelecionada = totalizadorListBox.SelectedIndex == 0 ? "A" : "D";
            try
            {
                SelecaoSucesso(null, null);
            }
            catch
            {
                // ignored
            }
        }
    }
}
