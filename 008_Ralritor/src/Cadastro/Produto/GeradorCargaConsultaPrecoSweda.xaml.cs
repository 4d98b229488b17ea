/*
 * Writes a fixed-width text file of products for a Sweda price-check load into a "Sweda" subfolder
 * of the configured common files folder. The constructor opens a data context and counts the
 * products with a positive first unit price, and that count is shown in the status label. The
 * confirm button runs ExecutaAcao. ExecutaAcao checks and creates the folder, then writes one line
 * per product with a positive price and a positive barcode, and closes the window on success.
 * While the window is active it dims its owner, and Escape closes it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Produto
{
    public partial class GeradorCargaConsultaPrecoSweda
    {
        public RalritorEntidades Contexto;

        public static int TotalItens;

        public GeradorCargaConsultaPrecoSweda()
        {
            Contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);
            InitializeComponent();
            // Same filter as the export, but the export also skips products whose barcode is not
            // positive, so this count can be higher than the number of lines written.
            TotalItens = Contexto.ralritor_produto.Count(p => p.prec_unitario1 > 0);
        }

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public void ExecutaAcao()
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            labelStatus.Content = "Aguarde a geração do arquivo...".PadRight(40, ' ');
            labelStatus.UpdateLayout();

            var caminhoArquivo = Path.Combine(Titanium.Login.PastaArquivosComunsValrazo ?? string.Empty, "Sweda");

            // Path.Combine already ran with an empty folder, but that path is never used because
            // the method returns here.
            if (string.IsNullOrEmpty(Titanium.Login.PastaArquivosComunsValrazo))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Pasta p/ Gravação de Arquivos Comuns Valrazo ainda não foi definida !");

                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                labelStatus.Content = (TotalItens + " Produtos Cadastrados Ativos").PadRight(40, ' ');
                return;
            }

            var nomeArquivo = "Produtos_sweda.TXT";
            var caminhoCompletoArquivo = Path.Combine(caminhoArquivo, nomeArquivo);
            StreamWriter arq = null;

            try
            {
                // Creates the folder when it is missing. A failure here is reported, the status
                // label is reset and nothing is written.
                if (!Directory.Exists(caminhoArquivo))
                    Directory.CreateDirectory(caminhoArquivo);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Falha na criação do Arquivo: \n" + nomeArquivo.ToUpper() + "\n\nPasta:" + caminhoArquivo + "\n\nMotivo:" + ex.Message, "Acompanhamento de Erros...");
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                labelStatus.Content = (TotalItens + " Produtos Cadastrados Ativos").PadRight(40, ' ');
                return;
            }
            try
            {
                using (var contexto = Contexto)
                {
                    var produtos = Contexto.ralritor_produto.Where(p => p.prec_unitario1 > 0);

                    arq = new StreamWriter(caminhoCompletoArquivo);

                    // Products are read through the query as the loop goes, so a database error
                    // partway through lands in the catch below with a partly written file.
                    foreach (var produto in produtos)
                    {
                        long codigoBarras = produto.codi_barras;

                        {
                            if (codigoBarras > 0)
                            {
                                // Each line is 45 characters plus CRLF: a 13-digit zero-padded
                                // barcode, a 20-character accent-free name, and the price in cents
                                // padded to 12 digits. For example, barcode 789123 gives
                                // "0000000789123", a name like "Café com Leite Integral" gives
                                // "Cafe com Leite Integ", and a price of 12.50 gives
                                // "000000001250". Barcodes longer than 13 digits are not cut.
                                var linha = produto.codi_barras.ToString().PadLeft(13, '0');
                                linha = linha + TrataString.RemoveAcentos(produto.nome_produto).PadRight(20, ' ').Substring(0, 20);
                                // Multiplying by 100 turns the price into cents, and "#0" prints
                                // it with no decimal places.
                                linha = linha + string.Format("{0:#0}", produto.prec_unitario1 * 100).PadLeft(12, '0');
                                linha = linha + "\r\n";
                                arq.Write(linha);
                            }
                        }
                    }
                }
                // Closing the writer flushes the file before the success message is shown.
                arq.Close();
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                labelStatus.Content = (TotalItens + " Produtos Cadastrados Ativos").PadRight(40, ' ');
                MensagemAlerta.Exibe(caminhoCompletoArquivo + "\nGravado com sucesso.");
                Close();
            }
            catch (Exception ex)
            {
                if (arq != null)
                    arq.Close();
                MessageBox.Show("Falha na criação do Arquivo: \n" + nomeArquivo.ToUpper() + "\n\nPasta:" + caminhoArquivo + "\n\nMotivo:" + ex.Message, "Acompanhamento de Erros...");
            }
        }

        /// <summary>
        /// Handled keeps Escape from being processed any further once the window closes.
        /// </summary>
        private void Window_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        /// <summary>
        /// Restores the owner's opacity, which Window_Activated lowers to 0.3.
        /// </summary>
        private void Window_OnDeactivated(object sender, EventArgs e)
        {
            Owner.Opacity = 1;
        }

        private void confirmaButton_OnClick(object sender, RoutedEventArgs e)
        {
            ExecutaAcao();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            Owner.Opacity = 0.3;
        }
    }
}
