/*
 * Shows a dialog bound to the given MDFe record for entering CIOT and insurance data. Records
 * whose status is TRANSMITIDO or CANCELADO open read-only. Confirming raises SelecaoSucesso and
 * closes the window. Esc cancels and F9 confirms. The owner window is dimmed while the dialog is
 * open.
 */
using System;
using System.Windows.Input;
using System.Windows;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.MDFe
{
    /// <summary>
    /// Lógica interna para SelecaoCiotSeguro.xaml
    /// </summary>
    public partial class SelecaoCiotSeguro
    {
        public RalritorEntidades Contexto;

        private fiscal_mdfe MDFeAtual;
        public event EventHandler SelecaoSucesso;

        public SelecaoCiotSeguro(RalritorEntidades contexto, fiscal_mdfe mdfeAtual)
        {
            MDFeAtual = mdfeAtual;
            Contexto = contexto;
            InitializeComponent();
            // The record is the data context, so edits to the bound fields go straight into
            // MDFeAtual.
            DataContext = MDFeAtual;
            if (MDFeAtual.situ_mdfe == "TRANSMITIDO" || MDFeAtual.situ_mdfe == "CANCELADO")
			{
                // Hiding the button also disables F9, because the key handler checks this
                // visibility.
                confirmarButton.Visibility = Visibility.Hidden;
                foreach (var item in TreeHelper.FindChildren<Titanium.Controles.TextBox>(this))
                {
                    item.defineEditavel(false);
                }
                foreach (var item in TreeHelper.FindChildren<Titanium.Controles.TextBoxMascarada>(this))
                {
                    item.defineEditavel(false);
                }
            }
            numeroCiotTextBox.Focus();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Raised with null sender and args; subscribers get no data and must read the MDFe
            // themselves.
            SelecaoSucesso(null, null);
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Selecao_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                if (confirmarButton.Visibility == Visibility.Visible) confirmarButton_OnClick(null, null);
            }
        }

        private void Selecao_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (Owner != null) Owner.Opacity = 0.8;
            var primaryWidth = SystemParameters.PrimaryScreenWidth;
            // Centers the window horizontally on the primary screen, e.g. a 1920 screen and a 600
            // window give Left = 660.
            this.Left = primaryWidth / 2 - this.Width / 2;
        }

        private void Selecao_Closed(object sender, EventArgs e)
        {
            // Restores the opacity lowered in Selecao_OnLoaded.
            if (Owner != null) Owner.Opacity = 1;
        }

        private void nomeSeguradoraTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Only when tipo_responsavel_seguro is "1" and the name is empty does it prefill the
            // insurer name and CNPJ from the emitter.
            if (MDFeAtual.tipo_responsavel_seguro != "1") return;
            if (string.IsNullOrEmpty(nomeSeguradoraTextBox.Text))
            {
                MDFeAtual.nome_seguradora = MDFeAtual.ide_emit_xNome;
                MDFeAtual.cnpj_seguradora = MDFeAtual.ide_emit_CNPJ;
            }
        }
    }
}
