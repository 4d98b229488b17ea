/*
 * A dialog for setting up and exercising the TEF provider of one sistema_ponto_de_acesso, which is
 * kept in PontoDeAcessoAtual and also set as DataContext for the bindings. Its prov_tef value
 * decides which panels are shown, and most PGWLib buttons act only when it is 2. The file-based
 * buttons write request text through GerenciadorArquivos and GerenciadorTef, then confirm through
 * the shared static handler. Confirming raises SelecaoSucesso and closes the window. Escape, F9
 * and owner dimming are handled at window level, and a separate button settles a pending
 * transaction recorded in a log file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using PayGoWebLib;
using PayGoWebLib.Enums;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium.Utilitarios.TefPayGo.PayGoWebLib;
using MessageBox = Titanium.Controles.MensagemAlerta;
using Random = System.Random;

namespace Titanium.Movimento.PontoDeAcesso
{
    /// <summary>
    /// Interação lógica para SelecaoGerenciadorTef.xaml
    /// </summary>
    public partial class SelecaoGerenciadorTef : Window
    {
        /// <summary>
        /// Raised by ConfirmarButton_OnClick, with a null sender and null args, just before the
        /// window closes.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public sistema_ponto_de_acesso PontoDeAcessoAtual;

        public SelecaoGerenciadorTef(sistema_ponto_de_acesso pontoDeAcessoAtual)
        {
            InitializeComponent();

            PontoDeAcessoAtual = pontoDeAcessoAtual;

            DataContext = PontoDeAcessoAtual;

            // Called directly to lay out the panels for the stored prov_tef. It reads
            // PontoDeAcessoAtual, so it must run after that field is set.
            ProvedorTefComboBox_OnSourceUpdated(null, null);

            //verifica se a empresa está em modo de homologação
            homologacaoStackPanel.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_AMBIENTE_DE_TESTE_SN) == "S" ? Visibility.Visible : Visibility.Collapsed;
        }

        private void ConfirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Only a missing provider selection blocks confirmation; otherwise subscribers are
            // notified and the window closes.
            if (ProvedorTefComboBox.SelectedValue == null)
            {
                MessageBox.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Provedor de TEF não foi informado corretamente.", CorFundo.AMARELO, 0);
                ProvedorTefComboBox.Focus();
                return;
            }

            SelecaoSucesso(null, null);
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
                // Marking the key handled stops Escape and F9 from reaching the focused control.
                // F9 confirms only while confirmarButton is visible, so hiding that button also
                // disables the shortcut.
                e.Handled = true;
                CancelarButton_OnClick(null, null);
                return;
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;

                if (confirmarButton.Visibility == Visibility.Visible)
                    ConfirmarButton_OnClick(null, null);

                return;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This dimming of the owner is undone in Window_Closed, so the two handlers must stay
            // paired.
            if (Owner != null)
                Owner.Opacity = 0.8;

            double screenWidth = SystemParameters.PrimaryScreenWidth;
            double screenHeight = SystemParameters.PrimaryScreenHeight;

            // Centres the window horizontally on the primary screen and places its top at 10% of
            // the screen height. For a 1920x1080 screen and a Width of 600, Left is 660 and Top is
            // 108.
            Left = (screenWidth / 2) - (Width / 2);
            Top = screenHeight * 0.1;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void ProvedorTefComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // The method first shows the server, payGo and capture-point panels and hides
            // elginStackPanel. A prov_tef of 9 or 2 keeps that layout with a fixed server address.
            // Any other value clears the address and swaps the panels.
            enderecoServidorTefStackPanel.Visibility = payGoStackPanel.Visibility = pontoDeCapturaStackPanel.Visibility = Visibility.Visible;
            elginStackPanel.Visibility = Visibility.Collapsed;

            if (PontoDeAcessoAtual.prov_tef == 9)
            {
                enderecoServidorTextBox.Text = "esba-hom01.tpgweb.io:17500";
            }
            else if (PontoDeAcessoAtual.prov_tef == 2)
            {
                enderecoServidorTextBox.Text = "prd.pgweb.io:31732";
            }
            else
            {
                enderecoServidorTextBox.Text = "";
                enderecoServidorTefStackPanel.Visibility = payGoStackPanel.Visibility = pontoDeCapturaStackPanel.Visibility = Visibility.Collapsed;
                elginStackPanel.Visibility = Visibility.Visible;
            }
        }

        private void InstalarTefButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The install, configure, admin and homologation buttons act only when prov_tef is 2.
            // Each one builds a new PGWLib and passes the operation's enum name with an amount of
            // 0.
            if (PontoDeAcessoAtual.prov_tef != 2) return;
            
            var pgwLib = new PGWLib();

            var result = pgwLib.ExecutaTransacao(E_PWOPER.PWOPER_INSTALL.ToString(), 0);
        }

        private void ConfigurarTefButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (PontoDeAcessoAtual.prov_tef != 2) return;

            var pgwLib = new PGWLib();

            var result = pgwLib.ExecutaTransacao(E_PWOPER.PWOPER_CONFIG.ToString(), 0);
        }

        private void AdminTefButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (PontoDeAcessoAtual.prov_tef != 2) return;

            var pgwLib = new PGWLib();

            var result = pgwLib.ExecutaTransacao(E_PWOPER.PWOPER_ADMIN.ToString(), 0);
        }

        private void homologacaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (PontoDeAcessoAtual.prov_tef != 2) return;

            var pgwLib = new PGWLib();

            var result = pgwLib.ExecutaTransacao(E_PWOPER.PWOPER_SALE.ToString(), 0);
        }

        private void desfazimentoQuedaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A pending transaction exists only while this log file is present; without the file,
            // nothing below runs.
            string caminhoArquivo = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "PGWebLib", "pendencia.log");
            if (!File.Exists(caminhoArquivo))
            {
                MensagemAlerta.Exibe("Não há pendência a resolver !", CorFundo.AMARELO, 0);
                return;
            }

            string pwInfoReqNum50 = "";
            string pwInfoAutLocRef68 = "";
            string pwInfoAutExtRef69 = "";
            string pwInfoVirtMerch54 = "";
            string pwInfoAuthSyst53 = "";
            string linha;

            // Each line is tested against the labels in order, and the first match gives its value
            // with the label removed and the rest trimmed. A label that appears twice keeps its
            // last value, and a missing label stays an empty string.
            using (StreamReader sr = new StreamReader(caminhoArquivo, Encoding.Default, true))
            {
                while ((linha = sr.ReadLine()) != null)
                {
                    if (linha.Contains("PWINFO_REQNUM(50):"))
                        pwInfoReqNum50 = linha.Replace("PWINFO_REQNUM(50):", "").Trim();
                    else if (linha.Contains("PWINFO_AUTLOCREF(68):"))
                        pwInfoAutLocRef68 = linha.Replace("PWINFO_AUTLOCREF(68):", "").Trim();
                    else if (linha.Contains("PWINFO_AUTEXTREF(69):"))
                        pwInfoAutExtRef69 = linha.Replace("PWINFO_AUTEXTREF(69):", "").Trim();
                    else if (linha.Contains("PWINFO_VIRTMERCH(54):"))
                        pwInfoVirtMerch54 = linha.Replace("PWINFO_VIRTMERCH(54):", "").Trim();
                    else if (linha.Contains("PWINFO_AUTHSYST(53):"))
                        pwInfoAuthSyst53 = linha.Replace("PWINFO_AUTHSYST(53):", "").Trim();
                }
            }

            // The dialog starts from PWCNF_REV_ABORT and can change it through the ref parameter.
            // The chosen value and the five fields read above are then passed to PW_iConfirmation.
            var confirmationWindow = new ConfirmationWindow();
            var pwCnf = E_PWCNF.PWCNF_REV_ABORT;
            confirmationWindow.ShowDialog(ref pwCnf);
            var result = Interop.PW_iConfirmation((uint)pwCnf, pwInfoReqNum50, pwInfoAutLocRef68, pwInfoAutExtRef69, pwInfoVirtMerch54, pwInfoAuthSyst53);

            // Only a zero result removes the log file. On any other result, or if the deletion
            // fails, the file stays and the pending transaction is offered again on the next
            // click.
            if (result == 0)
            {
                if (!GerenciadorArquivos.DeletarArquivo(caminhoArquivo))
                    MensagemAlerta.Exibe("Não foi possível excluir o arquivo\n" + caminhoArquivo + "\nAssim a pendência continuará registrada.", CorFundo.LARANJA, 0);
                else
                    MensagemAlerta.Exibe("Solução de pendência concluída !" + result, CorFundo.VERDE, 0);
            }
            else
            {
                MensagemAlerta.Exibe("NÃO foi possível solucionar a Pendência !" + result, CorFundo.LARANJA, 0);
            }
        }

        private void aproxima1020Button_OnClick(object sender, RoutedEventArgs e)
        {
            // Unlike the buttons above, this one runs without checking prov_tef and sends a sale
            // with a fixed non-zero amount.
            var pgwLib = new PGWLib();

            var result = pgwLib.ExecutaTransacao(E_PWOPER.PWOPER_SALE.ToString(), 99900m);
        }

        private void AdminTefElginButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Request lines take the form "code = value", separated by CRLF, and end with 999-999
            // = 0. Here an ADM request is written to a fixed file path.
            StringBuilder request = new StringBuilder();
            request.Append("000-000 = ADM\r\n");
            request.Append("001-000 = 1\r\n");
            request.Append("999-999 = 0\r\n");

            GerenciadorArquivos.GravarArquivoTxt(request.ToString(), "C:\\Cliente\\Req\\IntPos.001");
        }

        private void VendaCartaoElginButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Any earlier response file is deleted before the new request is written.
            GerenciadorArquivos.DeletarArquivo(GerenciadorTef.PathArqResposta);

            var id = GerenciadorTef.ObterProximaVenda();

            // Next(1999) returns a value from 0 to 1998, and the loop draws again until the value
            // is at least 1000. The document number therefore falls between 1000 and 1998.
            var documentoFiscal = new Random().Next(1999); ;
            while (documentoFiscal < 1000)
                documentoFiscal = new Random().Next(1999);

            StringBuilder request = new StringBuilder();
            request.Append("000-000 = CRT\r\n");
            request.Append("001-000 = " + id + "\r\n");
            request.Append("003-000 = " + documentoFiscal + "\r\n");
            request.Append("004-000 = 0\r\n");
            request.Append("999-999 = 0\r\n");

            // The request goes to PathArqRequisicao and the sale id to PathArqSeqVenda. The NSU
            // reported by GerenciadorTef is then shown, before the confirmation runs.
            GerenciadorArquivos.GravarArquivoTxt(request.ToString(), GerenciadorTef.PathArqRequisicao);

            GerenciadorArquivos.GravarArquivoTxt(id, GerenciadorTef.PathArqSeqVenda);

            MensagemAlerta.Exibe("NSU:" + GerenciadorTef.ObterNsuUltimaVenda(), CorFundo.CINZA, 0);

            ConfirmaVendaElginButton_OnClick(null, null);
        }

        private void VendaPixElginButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Same flow as the card sale, but with PIX as the operation and the NSU shown without
            // the "NSU:" prefix.
            GerenciadorArquivos.DeletarArquivo(GerenciadorTef.PathArqResposta);

            var id = GerenciadorTef.ObterProximaVenda();

            //Get Documento Fiscal
            var documentoFiscal = new Random().Next(1999); ;
            while (documentoFiscal < 1000)
                documentoFiscal = new Random().Next(1999);

            StringBuilder request = new StringBuilder();
            request.Append("000-000 = PIX\r\n");
            request.Append("001-000 = " + id + "\r\n");
            request.Append("003-000 = " + documentoFiscal + "\r\n");
            request.Append("004-000 = 0\r\n");
            request.Append("999-999 = 0\r\n");

            GerenciadorArquivos.GravarArquivoTxt(request.ToString(), GerenciadorTef.PathArqRequisicao);

            GerenciadorArquivos.GravarArquivoTxt(id, GerenciadorTef.PathArqSeqVenda);

            MensagemAlerta.Exibe(GerenciadorTef.ObterNsuUltimaVenda(), CorFundo.CINZA, 0);

            ConfirmaVendaElginButton_OnClick(null, null);
        }

        /// <summary>
        /// Static, so both sale handlers call it directly with null arguments. It only delegates to
        /// GerenciadorTef.ConfirmaTransacaoTefElgin.
        /// </summary>
        public static void ConfirmaVendaElginButton_OnClick(object sender, RoutedEventArgs e)
        {
            GerenciadorTef.ConfirmaTransacaoTefElgin();
        }
    }
}
