/*
 * Dialog for editing the transit guide attached to a fiscal_nfe entity, working inside a context
 * the caller passes in. The constructor binds the form to the invoice's first guide, or to a new
 * one, and makes every field read-only when the invoice status is final. Confirm does not save; it
 * raises SelecaoSucesso and closes, so pending edits stay in the shared context for the
 * subscriber. Cancel and delete both refresh the guide set from the store, and delete also saves
 * the removal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class SelecaoGuiaDeTransito
    {
        public event EventHandler SelecaoSucesso;
        public RalritorEntidades Contexto;
        private fiscal_nfe NotaFiscal;
        public fiscal_nfe_guia_transito ItemAtual;

        public SelecaoGuiaDeTransito(fiscal_nfe notaFiscal, RalritorEntidades contexto)
        {
            this.NotaFiscal = notaFiscal;
            Contexto = contexto;
            InitializeComponent();
            // Only the first guide is edited. A newly created guide is not added to the invoice's
            // collection here.
            ItemAtual = this.NotaFiscal.fiscal_nfe_guia_transito.Any() ? this.NotaFiscal.fiscal_nfe_guia_transito.First() : new fiscal_nfe_guia_transito();
            // Defaults the UF to the registered company's state when the guide has no UF yet.
            if (ItemAtual.esta_uf_guia == null) ItemAtual.esta_uf_guia = EmpresaRegistrada.sistema_municipio?.esta_municipio;
            // Every field on the form binds to ItemAtual, so typed values go straight into the
            // tracked entity.
            DataContext = ItemAtual;
            // This is a substring test on one combined string, so a status such as "DENEGADA"
            // matches and locks the form.
            if ("TRANSMITIDA_DENEGADA_CANCELADA".Contains(notaFiscal.situ_nfe))
            {
                confirmarButton.Visibility = Visibility.Collapsed;
                foreach (TextBox t in TreeHelper.FindChildren<TextBox>(this)) t.defineEditavel(false);
                foreach (TextBoxMascarada t in TreeHelper.FindChildren<TextBoxMascarada>(this)) t.defineEditavel(false);
            }
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Nothing is saved here. Edits stay pending in Contexto for whoever handles
            // SelecaoSucesso.
            SelecaoSucesso(null, null);
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // StoreWins overwrites tracked guide values with database values, which throws away
            // any edits made through the bindings.
            this.Contexto.Refresh(RefreshMode.StoreWins, this.Contexto.fiscal_nfe_guia_transito);
            Close();
        }

        private void SelecaoGuiaDeTransito_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Escape runs the same path as the cancel button, so unsaved edits are discarded.
                cancelarButton_OnClick(null, null);
            }
            // Delete reaches the delete prompt only while the confirm button is shown and focus is
            // not in a text field.
            if (e.Key == Key.Delete && confirmarButton.Visibility == Visibility.Visible
                && !(Keyboard.FocusedElement is System.Windows.Controls.Primitives.TextBoxBase
                     || Keyboard.FocusedElement is TextBox
                     || Keyboard.FocusedElement is TextBoxMascarada))
            {
                e.Handled = true;
                excluirEntregaButton_OnClick(null, null);
            }
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                // F9 confirms only while the form is editable, which mirrors the hidden button.
                if (confirmarButton.Visibility == Visibility.Visible) confirmarButton_OnClick(null, null);
            }
        }

        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            Double screenWidth = SystemParameters.PrimaryScreenWidth;
            Double screenHeight = SystemParameters.PrimaryScreenHeight;
            // Centers the window horizontally and places it 10% down the primary screen. For a
            // 1920x1080 screen and a 600-wide window, Left is 660 and Top is 108.
            this.Left = (screenWidth / 2) - (this.Width / 2);
            this.Top = screenHeight * 0.1;
        }

        private void SelecaoGuiaDeTransito_OnActivated(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                // Dims the owner on every activation. OnClosing restores full opacity.
                Owner.Opacity = 0.8;
            }
            tipoGuiaComboBox.Focus();
        }

        private void SelecaoGuiaDeTransito_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
            {
                Owner.Opacity = 1;
            }
        }

        private void excluirEntregaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Answering No leaves the dialog open. Answering Yes always closes it, even when the
            // invoice has no guide to remove.
            if (MensagemAlerta.Pergunta("Deseja realmente excluir a Guia de Trânsito ? ", CorFundo.Advertencia, BotoesVisiveis.SimNao, 0) == BotaoSelecao.Sim)
            {
                var guiaParaExcluir = this.NotaFiscal.fiscal_nfe_guia_transito.FirstOrDefault();
                if (guiaParaExcluir != null)
                {
                    this.NotaFiscal.fiscal_nfe_guia_transito.Remove(guiaParaExcluir);
                    // The removal is saved right away, separately from the confirm path, and then
                    // the refresh resyncs the remaining tracked guides.
                    this.Contexto.SaveChanges();
                    this.Contexto.Refresh(RefreshMode.StoreWins, this.Contexto.fiscal_nfe_guia_transito);
                }
                Close();
            }
        }
    }
}
