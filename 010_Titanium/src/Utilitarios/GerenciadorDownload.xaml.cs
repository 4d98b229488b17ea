using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Downloads a file into the temporary folder (TMP) showing its progress, and closes itself
    /// when done. Resultado holds "Sucesso" or what went wrong.
    /// </summary>
    public partial class GerenciadorDownload : Window
    {
        private readonly string endereco;
        private readonly string arquivoLocal;
        private readonly WebClient cliente = new WebClient();

        public string Resultado { get; private set; }

        public GerenciadorDownload(string endereco, string nomeArquivo, string titulo)
        {
            InitializeComponent();
            this.endereco = endereco;
            arquivoLocal = Path.Combine(Environment.GetEnvironmentVariable("TMP") ?? Path.GetTempPath(), nomeArquivo);
            Title = titulo;
            arquivoLabel.Content = nomeArquivo;
            Resultado = "Download não concluído.";
        }

        private void GerenciadorDownload_OnLoaded(object sender, RoutedEventArgs e)
        {
            cliente.DownloadProgressChanged += (o, args) =>
            {
                progressoProgressBar.Value = args.ProgressPercentage;
                situacaoLabel.Content = string.Format("{0:#,##0} de {1:#,##0} bytes", args.BytesReceived, args.TotalBytesToReceive);
            };
            cliente.DownloadFileCompleted += (o, args) =>
            {
                if (args.Cancelled) Resultado = "Download cancelado.";
                else if (args.Error != null) Resultado = args.Error.Message;
                else Resultado = "Sucesso";
                Close();
            };
            try
            {
                cliente.DownloadFileAsync(new Uri(endereco), arquivoLocal);
            }
            catch (Exception ex)
            {
                Resultado = ex.Message;
                Close();
            }
        }

        private void GerenciadorDownload_OnClosing(object sender, CancelEventArgs e)
        {
            if (cliente.IsBusy) cliente.CancelAsync();
        }
    }
}
