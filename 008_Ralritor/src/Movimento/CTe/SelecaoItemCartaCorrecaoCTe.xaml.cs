/*
 * Window for adding one fiscal_cte_carta_correcao_item to a given fiscal_cte_carta_correcao. The
 * constructor shows the CT-e and letter details in labels. Confirming checks the new content and
 * the group and field combos, then adds the item to the letter's collection and saves through the
 * shared context before closing. Escape and the cancel button close the window without saving.
 */
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.CTe
{
    public partial class SelecaoItemCartaCorrecaoCTe
    {
        /// <summary>
        /// Shared with the caller. The SaveChanges call here saves every pending change tracked by
        /// this context, not only the new item.
        /// </summary>
        public RalritorEntidades Contexto;
        private fiscal_cte_carta_correcao CartaCorrecaoAtual = null;
        private fiscal_cte_carta_correcao_item ItemAtual = null;
        private fiscal_cte CTeAtual;

        public event System.EventHandler SelecaoSucesso;

        public SelecaoItemCartaCorrecaoCTe(fiscal_cte cteAtual, fiscal_cte_carta_correcao cartaCorrecao, RalritorEntidades contexto)
        {
            Contexto = contexto;
            CTeAtual = cteAtual;
            CartaCorrecaoAtual = cartaCorrecao;
            InitializeComponent();

            // Labels are filled after InitializeComponent because the named controls exist only
            // once it has run.
            numeroCTeLabel.Content = CTeAtual.ide_nCT;
            numeroCceLabel.Content = CartaCorrecaoAtual.nume_carta_correcao;
            cartaCorrecaoLabel.Content = CartaCorrecaoAtual.titu_motivo_carta_correcao;
            dataLabel.Content = CTeAtual.protCTe_infProt_dhRecbto;
            protocoloLabel.Content = CTeAtual.protCTe_infProt_nProt;

            DataContext = ItemAtual;
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void SelecaoInformacoesAdicionais_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Handled stops Escape from being processed further. The cancel handler ignores
                // its arguments, so passing nulls is enough to close the window.
                cancelarButton_OnClick(null, null);
            }
        }

        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            double width = SystemParameters.PrimaryScreenWidth;
            double height = SystemParameters.PrimaryScreenHeight;
            // Centres the window horizontally and places its top at 10% of the primary screen
            // height. Example: on a 1920×1080 screen with an 800-wide window, Left is 560 and Top
            // is 108.
            Left = (width / 2) - (this.Width / 2);
            Top = height * (0.10);
        }

        /// <summary>
        /// The new content and the selection of both combos are checked before the item is built.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Empty text is rejected, but whitespace-only content passes this check.
            if (string.IsNullOrEmpty(novoConteudoTextBox.Text))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Conteúdo do camppo é obrigatório.", CorFundo.Vermelha);
                novoConteudoTextBox.Focus();
                return;
            }
            if (grupoComboBox.SelectedValue == null || campoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Grupo e o Campo são obrigatórios.", CorFundo.Vermelha);
                // Focus goes to the first missing combo, so a missing group is reported before a
                // missing field.
                if (grupoComboBox.SelectedValue == null) grupoComboBox.Focus(); else campoComboBox.Focus();
                return;
            }
            fiscal_cte_carta_correcao_item itemSucesso;
            itemSucesso = new fiscal_cte_carta_correcao_item()
            {
                grup_alterado = grupoComboBox.SelectedValue.ToString(),
                camp_alterado = campoComboBox.SelectedValue.ToString(),
                valo_alterado = novoConteudoTextBox.Text
            };
            // The item joins the collection of the letter passed to the constructor. SaveChanges
            // writes it immediately, and the window closes only if the save returns without an
            // exception.
            CartaCorrecaoAtual.fiscal_cte_carta_correcao_item.Add(itemSucesso);
            Contexto.SaveChanges();
            this.Close();
        }

        private void SelecaoItemCartaCorrecaoCTe_OnActivated(object sender, System.EventArgs e)
        {
            // Runs on every activation, so returning to the window always puts focus back on the
            // group combo.
            grupoComboBox.Focus();
        }
    }
}
