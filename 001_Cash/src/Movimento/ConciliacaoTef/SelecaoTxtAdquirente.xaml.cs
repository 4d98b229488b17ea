using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;

namespace Cash.Movimento.ConciliacaoTef
{
    /// <summary>
    /// Asks for the acquirer's text statement to reconcile; SelecaoSucesso tells the list that a
    /// file was chosen (its path in nomeArquivoTxt).
    /// </summary>
    public partial class SelecaoTxtAdquirente : Window
    {
        public event EventHandler SelecaoSucesso;

        public SelecaoTxtAdquirente()
        {
            InitializeComponent();
            Loaded += (sender, args) => nomeArquivoTxt.Focus();
        }

        private void ProcurarButton_OnClick(object sender, RoutedEventArgs e)
        {
            var dialogo = new OpenFileDialog { Filter = "Arquivos texto (*.txt)|*.txt|Todos os arquivos (*.*)|*.*" };
            if (dialogo.ShowDialog(this) == true)
                nomeArquivoTxt.Text = dialogo.FileName;
        }

        private void ConfirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!File.Exists(nomeArquivoTxt.Text))
            {
                nomeArquivoTxt.Focus();
                return;
            }
            SelecaoSucesso?.Invoke(this, EventArgs.Empty);
            Close();
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoTxtAdquirente_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                ConfirmarButton_OnClick(null, null);
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }
    }
}
