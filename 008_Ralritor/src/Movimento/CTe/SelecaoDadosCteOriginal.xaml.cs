using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using System.Windows.Input;
using System.Windows.Threading;
using Titanium.Movimento;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
#pragma warning disable 1591

namespace Ralritor.Movimento.CTe
{
    /// <summary>
    /// Lógica interna para SelecaoDadosCteOriginal.xaml
    /// </summary>
    public partial class SelecaoDadosCteOriginal 
    {
        /// <summary>
        /// The CTe object is also the DataContext, so bound fields are written straight into the
        /// caller's instance; cancelling does not undo them.
        /// </summary>
        fiscal_cte CTe;
        public event EventHandler SelecaoSucesso;

        public SelecaoDadosCteOriginal(fiscal_cte cte)
        {
            InitializeComponent();
            this.CTe = cte;
            this.DataContext = CTe;
            chaveCteOriginalTextBox.Focus();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
           
            // MaxLength is 44 in the XAML, so this check passes only at exactly 44 characters; no
            // digit check is made.
            if (chaveCteOriginalTextBox.Text.Length < 44)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", informe a Chave do o CT-e Original com 44 posições.");
                chaveCteOriginalTextBox.Focus();
                return;
            }
            if (string.IsNullOrEmpty(nomeEmitenteTextBox.Text))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", informe o Nome ou Razão Social do Emitente do CT-e original.");
                nomeEmitenteTextBox.Focus();
                return;
            }
            // The document type is set only after both checks pass, so a cancelled dialog leaves
            // it unchanged.
            CTe.outr_doc_cte_tpDoc = "99";
            // Throws NullReferenceException if no handler is subscribed; the caller must attach
            // one before showing the dialog.
            SelecaoSucesso(null, null);
            Close();
        }
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoDadosCteOriginal_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                // F9 confirms only while the button is visible, so hiding it disables the shortcut
                // as well.
                if (confirmarButton.Visibility == Visibility.Visible)
                    confirmarButton_OnClick(null, null);
            }
        }
        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Dims the owner while open; the Closed handler restores opacity to 1.
            if (Owner != null)
                Owner.Opacity = 0.8;
            double widthScreeen = System.Windows.SystemParameters.PrimaryScreenWidth;
            var pHeightScreeen = System.Windows.SystemParameters.PrimaryScreenHeight;
            Left = (widthScreeen / 2) - (Width / 2);
            // Centred horizontally on the primary screen, placed 10% down from the top.
            Top = pHeightScreeen * 0.10;
        }
                
        private void SelecaoDadosAdicionaisCTe_Closed(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
