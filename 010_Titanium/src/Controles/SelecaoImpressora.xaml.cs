using System;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;

namespace Titanium.Controles
{
	/// <summary>
	/// Interaction logic for SelecaoImpressora.xaml
	/// </summary>
	public partial class SelecaoImpressora : Window
	{
		#region EVENTOS DA CLASSE
		public event EventHandler SelecaoSucesso;
		#endregion

		public List<string> ImpressorasInstaladas;
		public string ImpressoraSelecionada = "";
        public SelecaoImpressora()
		{
			InitializeComponent();

			ImpressorasInstaladas = new List<string>();
			// Lists printers as Windows reports them; an empty list leaves nothing selected.
			foreach (var impressora in System.Drawing.Printing.PrinterSettings.InstalledPrinters) ImpressorasInstaladas.Add(impressora.ToString());
			impressorasListBox.ItemsSource = ImpressorasInstaladas;
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			impressorasListBox.Focus();
			// Selects the first printer so Enter works right away. With no printers, SelectedItem
			// stays null and the double-click handler returns.
			impressorasListBox.SelectedIndex = 0;
			var item = impressorasListBox.ItemContainerGenerator.ContainerFromItem(impressorasListBox.SelectedValue) as System.Windows.Controls.ListBoxItem;
			item?.Focus(); //para selecionar como BOLD + ferroada no ENTER.
		}

		private void SelecaoImpressora_OnActivated(object sender, EventArgs e)
        {
			//o método abaixo faz o que o 'Loaded' não faz (ativar reload, quando já ativo) do item selecionado, como se fosse uma janela nova ao engatilhar F1...
			Window_Loaded(null, null);
        }

        private void SelecaoImpressora_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
	        if (e.Key == Key.Escape)
	        {
		        e.Handled = true;
		        Close();
	        }
	        else if (e.Key == Key.Return)
	        {
		        e.Handled = true;
		        // Enter is handled the same as a double-click on the selected printer.
		        impressorasListBox_OnMouseDoubleClick(null, null);
	        }
        }

        private void impressorasListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (impressorasListBox.SelectedItem == null) return;
			ImpressoraSelecionada = impressorasListBox.SelectedItem.ToString();
			// Throws if no one subscribed to SelecaoSucesso; ImpressoraSelecionada is set before
			// subscribers are notified.
			SelecaoSucesso.Invoke(null, null);
			Close();
		}

		private void sairButton_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}
	}
}
