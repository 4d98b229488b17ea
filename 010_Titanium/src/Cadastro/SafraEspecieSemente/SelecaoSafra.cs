/*
 * Dialog for choosing the current harvest. It opens with ListaSafras.SafraAtual preselected in the
 * combo box. Confirming loads the chosen harvest from a fresh context and saves its code as the
 * user's last selected harvest. It then publishes the harvest through SafraAtual and the
 * SelecaoSucesso event, closes, and sends an F5 key press. Escape and the cancel button close the
 * dialog without changing anything.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium.Controles;
using Titanium.Utilitarios;
using UserControl = System.Windows.Controls.UserControl;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;

namespace Titanium.Cadastro.SafraEspecieSemente
{
    public partial class SelecaoSafra
    {
        public farms_safra SafraSelecionada;

        public event EventHandler SelecaoSucesso;

        public SelecaoSafra()
        {
            InitializeComponent();
            SafraSelecionada = ListaSafras.SafraAtual;
            // The combo box is matched by codi_safra, so the previous harvest appears selected.
            if (SafraSelecionada != null) safraComboBox.SelectedValue = SafraSelecionada.codi_safra;
            safraComboBox.Focus();
        }

        private void ConfirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // With nothing chosen, the previous harvest, or null, is restored and focus stays on
            // the combo box, so the dialog stays open.
            if (safraComboBox.SelectedValue == null)
            {
                safraComboBox.SelectedValue = ListaSafras.SafraAtual != null ? ListaSafras.SafraAtual.codi_safra : null;
                safraComboBox.Focus();
            }
            else
            {
                // Convert.ToInt16 throws when the selected value is outside the short range.
                var codigoSafra = Convert.ToInt16(safraComboBox.SelectedValue);
                using (var cntx = new TitaniumEntidades(Login.ConexaoStringTitanium))
                {
                    // First throws if no harvest has this code, so the parameter is not saved.
                    SafraSelecionada = cntx.farms_safra.First(p => p.codi_safra == codigoSafra);
                    // Saves the code as this user's last selected harvest.
                    GerenciadorParametros.DefineParametro(Login.UsuarioRegistrado, Parametros.U_ULTIMA_SAFRA_SELECIONADA, codigoSafra.ToString());
                }
                                
                // Set before the event is raised, so handlers already see the new harvest in
                // SafraAtual.
                ListaSafras.SafraAtual = SafraSelecionada;
                SelecaoSucesso(null, null);
                Close(); 
                // The simulated F5 is sent after Close, so it goes to whatever window has focus
                // then.
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F5);
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Escape)
            {
                buttonCancelar_Click(null, null);
                // Marked handled so the Escape key goes no further once the dialog closes.
                e.Handled = true;
            }
        }

        private void buttonCancelar_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SafraPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var tela = new ListaSafras();
            tela.ListaBaseTela.AbertaComoPopup = true;
            tela.ListaBaseTela.ComboBoxRetornoPesquisa = safraComboBox;
            tela.ListaBaseTela.TipoComboBoxItem = typeof(SafraItem);
            // The harvest list opens as a modal popup. Its pick is written into safraComboBox as a
            // SafraItem.
            new Titanium.Controles.Popup(tela, Window.GetWindow(this)).ShowDialog();
        }

        private void SelecaoSafra_OnActivated(object sender, EventArgs e)
        {
            safraComboBox.Focus();
        }
    }
}
