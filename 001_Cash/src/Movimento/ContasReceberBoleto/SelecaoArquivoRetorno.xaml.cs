/*
 * Window that lets the user choose a collection return file and places it in a folder per issuer
 * and per account. The constructor derives the folder path, creates each missing level, and opens
 * the file dialog at once unless creation failed. Choosing a file moves it into the account folder
 * and records the destination in ArquivoRetorno. Confirming raises SelecaoSucesso only if that
 * file exists and then closes, so a caller reads ArquivoRetorno from the event handler.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using MessageBox = System.Windows.MessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;

namespace Cash.Movimento.ContasReceberBoleto
{
    /// <summary>
    /// Interação lógica para SelecaoArquivoRetorno.xaml
    /// </summary>
    public partial class SelecaoArquivoRetorno
    {
        public string PathPastaRetornoConta;
        public string PathPastaRetorno;
        public event EventHandler SelecaoSucesso;

        public string ArquivoRetorno { get; set; }

        public SelecaoArquivoRetorno(string cnpjCpfIeEmissor, string codigoReduzidoConta)
        {
            InitializeComponent();
            // For issuer 123 this gives <common folder>\Cobranca\123\Retorno, and for account 7
            // the next line adds \7 below it.
            PathPastaRetorno = Path.Combine(Path.Combine(Path.Combine(Login.PastaArquivosComunsValrazo, "Cobranca"), cnpjCpfIeEmissor), "Retorno");
            PathPastaRetornoConta = Path.Combine(PathPastaRetorno, codigoReduzidoConta);

            var caminho = Login.PastaArquivosComunsValrazo;
            var teveErro = false;
            //Gera o diretorio se não existir
            Exception errorException = new Exception();
            // Levels are created from the top down, and caminho is moved to each level before it
            // is checked, so if a call throws, the error message names the folder that failed.
            try
            {
                if (!Directory.Exists(caminho))
                    Directory.CreateDirectory(caminho);

                caminho = Path.Combine(Login.PastaArquivosComunsValrazo, "Cobranca");

                if (!Directory.Exists(caminho))
                    Directory.CreateDirectory(caminho);

                //cnpj cpf ie emissor
                caminho = Path.Combine(Path.Combine(Login.PastaArquivosComunsValrazo, "Cobranca"), cnpjCpfIeEmissor);

                if (!Directory.Exists(caminho))
                    Directory.CreateDirectory(caminho);

                caminho = PathPastaRetorno;

                if (!Directory.Exists(caminho))
                    Directory.CreateDirectory(caminho);

                caminho = PathPastaRetornoConta;

                if (!Directory.Exists(caminho))
                    Directory.CreateDirectory(caminho);
            }
            catch (Exception exception)
            {
                errorException = exception;
                teveErro = true;
            }

            if (teveErro)
            {
                ExcecaoValrazo.mostrarMensagem("Erro ao acessar a pasta:\n" + caminho, null, errorException, false);
            }
            else
                selecionaButton_OnClick(null, null); //selecionando direto;  
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(nomeArquivoTextBox.Text))
            {
                MensagemAlerta.Exibe("Selecione o arquivo para processar.", CorFundo.Erro);
                nomeArquivoTextBox.Focus();
                return;
            }

            // If the file is missing, the path is cleared and the window closes without raising
            // SelecaoSucesso.
            if (!File.Exists(ArquivoRetorno))
                ArquivoRetorno = "";
            else
                SelecaoSucesso(null, null);

            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Escape cancels and F9 confirms; both are marked handled so the key goes no further.
        /// </summary>
        private void SelecaoArquivoRetorno_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_OnClick(null, null);
            }
        }

        private void selecionaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var openDialog = new System.Windows.Forms.OpenFileDialog
            {
                Filter = @"Retorno da Cobrança | *.crt; *.r*",
                Title = @"Seleção de Arquivo Retorno de Cobrança para processar"
            };

            if (openDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            nomeArquivoTextBox.Text = Path.GetFileName(openDialog.FileName);
            // The destination keeps only the chosen file's name, placed in the account folder.
            ArquivoRetorno = Path.Combine(PathPastaRetornoConta, nomeArquivoTextBox.Text);

            // The comparison ignores case, so a file already in the account folder is not moved.
            // When a move fails, an alert is shown, yet ArquivoRetorno still points at the
            // destination, which confirming will then find missing.
            if ((openDialog.FileName.ToUpper() != ArquivoRetorno.ToUpper ()) && !GerenciadorArquivos.MoverArquivo(openDialog.FileName, ArquivoRetorno))
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Falha ao mover o arquivo " + "\n"
                                                                    + openDialog.FileName + " para " + "\n"
                                                                    + ArquivoRetorno, default(CorFundo));
            else
                confirmarButton.Focus();
        }
    }
}
