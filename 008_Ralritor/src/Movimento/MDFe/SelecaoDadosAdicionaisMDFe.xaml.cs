/*
 * Edits the additional information of a manifest bound as DataContext and reports confirmation to
 * the caller through SelecaoSucesso, without saving anything itself. Manifests in the TRANSMITIDO
 * or CANCELADO state open read-only. The owner window is dimmed on load and restored on close.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.Entity;

namespace Ralritor.Movimento.MDFe
{
    public partial class SelecaoDadosAdicionaisMDFe : Window
    {
        public RalritorEntidades Contexto;
        private fiscal_mdfe MDFe;
        public event EventHandler SelecaoSucesso;
        public event PropertyChangedEventHandler PropertyChanged;

        public SelecaoDadosAdicionaisMDFe(fiscal_mdfe mdfe)
        {
            this.MDFe = mdfe;
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            
            this.InitializeComponent();
            this.DataContext = this.MDFe;
            // Read-only manifests keep the confirm button hidden, and F9 checks that visibility,
            // so no edit can be pushed back to the manifest.
            if (mdfe.situ_mdfe == "TRANSMITIDO" || mdfe.situ_mdfe == "CANCELADO")
            {
                this.confirmarButton.Visibility = Visibility.Hidden;
                foreach (var caixaTexto in TreeHelper.FindChildren<Titanium.Controles.TextBox>(this))
                    caixaTexto.defineEditavel(false);
            }
            infAdicCplTextBox.Focus();
        }

		private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
		{
			// Writes each text box's current text into its bound property on the manifest, so the
			// caller sees the edits when SelecaoSucesso fires; only boxes under the root panel are
			// visited.
			foreach (System.Windows.Controls.TextBox box in TreeHelper.FindChildren<System.Windows.Controls.TextBox>(this.Content as Panel))
				box.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).UpdateSource();
			try {
				// With no subscriber the event is null and the call throws; the empty catch
				// absorbs that, and any exception from a handler, so the window still closes.
				this.SelecaoSucesso(null, null);
			} catch { }
			this.Close();
		}

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #region Eventos 

        private void SelecaoInformacoesAdicionais_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                if (this.confirmarButton.Visibility == Visibility.Visible)
                    confirmarButton_OnClick(null, null);
            }
        }

		private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
		{
            // Dims the owner while this window is open; the Closed handler sets the opacity back
            // to 1.
            if (this.Owner != null)
                this.Owner.Opacity = 0.8;

			double x = SystemParameters.PrimaryScreenWidth;
			double y = SystemParameters.PrimaryScreenHeight;

			this.Left = (x / 2.0) - (this.Width / 2.0);
			this.Top = (y / 100.0) * 10.0;
		}

        #endregion

        private void SelecaoDadosAdicionaisMDFe_Closed(object sender, EventArgs e)
        {
            if (this.Owner != null)
                this.Owner.Opacity = 1;
        }
    }
}
