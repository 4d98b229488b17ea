/*
 * A modal window for entering one recurring item: a product, a recurrence type and a value.
 * Confirming raises SelecaoSucesso with null arguments and closes. While open, the window dims its
 * owner and sits horizontally centered near the top of the primary screen, and the Closed handler
 * restores the owner. The recurrence-type choice decides whether the month input is shown next to
 * the day input.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium.Controles;

namespace Titanium.Cadastro.Relacionamentos
{
    /// <summary>
    /// Interaction logic for SelecaoRecorrenciaItem.xaml
    /// </summary>
    public partial class SelecaoRecorrenciaItem : Window, INotifyPropertyChanged
    {
        public event EventHandler SelecaoSucesso;
        public event PropertyChangedEventHandler PropertyChanged;
        public TitaniumEntidades Contexto;
        public bool EstaIncluindoSoftware;

        public SelecaoRecorrenciaItem(TitaniumEntidades contexto)
        {
            InitializeComponent();
            // Runs on every activation, so focus returns to the product list each time the window
            // is reactivated.
            Activated += (sender, args) =>
            {
                produtoCombobox.Focus();
            };
            Contexto = contexto;
        }

        #region EVENTOS
        private void ConfirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelecaoSucesso?.Invoke(null, null);
            Close();
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                // F9 confirms only while the confirm button is visible. Escape always cancels.
                if (confirmarButton.Visibility == Visibility.Visible) ConfirmarButton_OnClick(null, null);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Dimming here is paired with resetting to 1.0 in Window_Closed. Removing either one
            // leaves the owner half-transparent.
            if (Owner != null) Owner.Opacity = 0.8;

            double left = SystemParameters.PrimaryScreenWidth;
            double top = SystemParameters.PrimaryScreenHeight;
            // Example: a 1920-pixel-wide screen and an 800-pixel window give Left = 960 − 400 =
            // 560. A 1080-pixel-high screen gives Top = 108.
            Left = left / 2 - Width / 2;
            Top = top * 0.1; 
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1.0;
        }

        private void ProdutoCombobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged can fire while the XAML is still loading, before the named controls
            // are assigned, hence the null checks.
            if (produtoCombobox == null || produtoCombobox.SelectedValue == null) return;

            // Every product change resets the value field to "0,00", discarding any value already
            // typed.
            valorRecorrenteTextBox.Text = "0,00";
        }

        private void tipoRecorrencia_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tipoRecorrenciaComboBox == null || tipoRecorrenciaComboBox.SelectedIndex < 0) return;
            
            // The month panel starts hidden and the day panel visible. Index 1 also reveals the
            // month panel. Index 0, or any other index, keeps the day input only.
            dataMesRecorrenciaStackPanel.Visibility = Visibility.Collapsed;
            dataDiaRecorrenciaStackPanel.Visibility = Visibility.Visible;

            switch (tipoRecorrenciaComboBox.SelectedIndex)
            {
                case 0: break;
                case 1: dataMesRecorrenciaStackPanel.Visibility = Visibility.Visible; break;
            }
        }
        #endregion
    }
}
