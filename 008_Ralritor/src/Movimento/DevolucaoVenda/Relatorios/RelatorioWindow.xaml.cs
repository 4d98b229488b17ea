/*
 * Hosts a list box of report choices bound to Relatorios and drives it from the keyboard. Escape
 * or the exit button hides the window, and F9 runs the generate handler. Enter inside the list
 * becomes a simulated Tab so that focus moves on.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Ralritor.Movimento.DevolucaoVenda.Relatorios
{
    public partial class RelatorioWindow: Window
    {
        
        public RelatorioWindow()
        {
            InitializeComponent();

            // Relatorios is a plain List, so items added after binding do not appear unless
            // ItemsSource is reassigned.
            Relatorios = new List<Titanium.Controles.RelatorioBase>();
            this.selecaoRelatorioListBox.ItemsSource = Relatorios;
            this.selecaoRelatorioListBox.SelectedIndex = 0;
            // Sends a simulated Tab key press to move keyboard focus; the same press is sent again
            // once the window has loaded.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }
        
        public List<Titanium.Controles.RelatorioBase> Relatorios { get; set; }
        
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int selecionado = this.selecaoRelatorioListBox.SelectedIndex;
            if (selecionado == 0){}
        }

        /// <summary>
        /// F9 calls this with a null sender and null args, so its body must not depend on them.
        /// </summary>
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hiding keeps this instance available for reuse, and Handled stops further
                // processing of the key.
                Hide();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
                this.gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }
        

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

       

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Handled keeps the list box from acting on Enter before focus is moved by the Tab
                // press.
                e.Handled = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
