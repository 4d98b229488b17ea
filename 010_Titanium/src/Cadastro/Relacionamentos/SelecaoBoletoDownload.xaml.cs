/*
 * Lets the user pick one boleto, a BoletoInfo paired with a DateTime and listed by file name, and
 * a folder to save it in. Download sets BoletoSelecionado and ArquivoBoletoPdf (the folder plus
 * the boleto's arquivo name), raises SelecaoSucesso and closes. The caller reads both properties
 * in that handler and does the saving itself.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using System.Collections.Generic;
using static Titanium.Utilitarios.GerenciadorHttp;
using System.IO;

namespace Titanium.Cadastro.Relacionamentos
{
    public partial class SelecaoBoletoDownload : Window
    {
        public Tuple<BoletoInfo, DateTime> BoletoSelecionado { get; private set; }
        public string ArquivoBoletoPdf { get; set; }

        private readonly List<Tuple<BoletoInfo, DateTime>> _itens;

        public event EventHandler SelecaoSucesso;

        public SelecaoBoletoDownload(List<Tuple<BoletoInfo, DateTime>> listaBoletos)
        {
            InitializeComponent();

            // A null list is treated as empty. The first item is preselected when there is one.
            _itens = listaBoletos ?? new List<Tuple<BoletoInfo, DateTime>>();
            boletosDisponiveisComboBox.ItemsSource = _itens;
            boletosDisponiveisComboBox.DisplayMemberPath = "Item1.arquivo";
            boletosDisponiveisComboBox.SelectedIndex = _itens.Count > 0 ? 0 : -1;

            // With a single boleto, the simulated F9 reaches the preview key handler and starts
            // the download step without a manual choice.
            if (_itens.Count == 1)
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
        }

        private void downloadButton_OnClick(object sender, RoutedEventArgs e)
        {
            BoletoSelecionado = (Tuple<BoletoInfo, DateTime>)boletosDisponiveisComboBox.SelectedItem;
            // With nothing selected, F9 or the button does nothing.
            if (BoletoSelecionado == null)
                return;
            string pastaDownloads = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");

            using (var dlg = new System.Windows.Forms.FolderBrowserDialog())
            {
                dlg.Description = "Selecione a pasta para salvar o boleto";
                dlg.ShowNewFolderButton = true;
                // The dialog opens on the Downloads folder under the user profile.
                dlg.SelectedPath = pastaDownloads;
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    ArquivoBoletoPdf = Path.Combine(dlg.SelectedPath, BoletoSelecionado.Item1.arquivo);
                else
                    return;
            }

            // Cancelling the dialog returns before this point, so the event fires only with both
            // properties set. It fires before Close, with null sender and arguments.
            SelecaoSucesso?.Invoke(null, null);
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoNotaFiscalDownload_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                downloadButton_OnClick(null, null);
            }
        }

        private void SelecaoBoletoDownload_OnActivated(object sender, EventArgs e)
        {
            boletosDisponiveisComboBox.Focus();
        }
    }
}
