/*
 * Dialog for writing the text of a CT-e correction letter. One constructor prepares a new letter
 * for a given CT-e and shows the CT-e number and the next letter number. The other opens an
 * existing letter, finds its CT-e in the shared context and locks the form when that CT-e is
 * CANCELADO. Confirming checks the text, adds a new letter record to the CT-e's collection and
 * saves the context that the caller passed in.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.CTe
{
    public partial class SelecaoCartaCorrecaoCTe

    {
        public event EventHandler SelecaoSucesso;

        public RalritorEntidades Contexto;

        private fiscal_cte_carta_correcao CartaCorrecao;

        private fiscal_cte CTe;

        /// <summary>
        /// Prepares a new letter for cteAtual. The letter number shown is the count of existing
        /// letters plus one, and the date and protocol labels show placeholder text.
        /// </summary>
        public SelecaoCartaCorrecaoCTe(fiscal_cte cteAtual, RalritorEntidades contexto)
        {
            Contexto = contexto;

            CTe = cteAtual;

            InitializeComponent();

            numeroCTeLabel.Content = CTe.ide_nCT;

            numeroCceLabel.Content = CTe.fiscal_cte_carta_correcao.Count + 1;

            dataLabel.Content = "NÃO TRANSMITIDO";

            protocoloLabel.Content = "NÃO POSSUI";

            DataContext = CartaCorrecao;

            correcaoTextBox.Focus();
        }

        /// <summary>
        /// Centers the window horizontally and puts its top at 10% of the primary screen height. A
        /// 1920x1080 screen with an 800-wide window gives Left 560 and Top 108.
        /// </summary>
        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            var telaLargura = SystemParameters.PrimaryScreenWidth;

            var telaAltura = SystemParameters.PrimaryScreenHeight;

            Left = telaLargura / 2 - Width / 2;

            Top = telaAltura * 0.1;
        }

        /// <summary>
        /// Opens an existing letter and finds its CT-e by codi_cte in the given context. For a
        /// CANCELADO CT-e the confirm button is hidden and every Titanium TextBox in the window is
        /// set to read-only.
        /// </summary>
        public SelecaoCartaCorrecaoCTe(fiscal_cte_carta_correcao cartaCorrecao, RalritorEntidades contexto)
        {
            CartaCorrecao = cartaCorrecao;

            Contexto = contexto;

            InitializeComponent();

            DataContext = CartaCorrecao;

            var cteAtual =
                Contexto.fiscal_cte.FirstOrDefault(p => p.codi_cte == CartaCorrecao.codi_cte);

            CTe = cteAtual;

            if (cteAtual.situ_cte == "CANCELADO")
            {
                confirmarButton.Visibility = Visibility.Collapsed;

                foreach (var textBox in TreeHelper.FindChildren<Titanium.Controles.TextBox>(this))

                    textBox.defineEditavel(false);
            }

            cancelarButton.Focus();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Text shorter than 10 characters is rejected and focus returns to the field, while 10
            // or more characters pass.
            if (correcaoTextBox.Text.Length < 10)
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario +
                    ", a Justificativa é obrigatória com pelo menos 10 caracteres.",
                    CorFundo.Vermelha);

                correcaoTextBox.Focus();

                return;
            }

            var carta = new fiscal_cte_carta_correcao();

            carta.proc_eventoDhEvento = DateTime.Now;

            // The number is the current letter count plus one, cast to short, so with two existing
            // letters it becomes 3.
            carta.nume_carta_correcao = (short) (CTe.fiscal_cte_carta_correcao.Count() + 1);

            carta.titu_motivo_carta_correcao = correcaoTextBox.Text;

            // Adding through the CT-e's collection links the letter to that CT-e before the
            // context is saved.
            CTe.fiscal_cte_carta_correcao.Add(carta);

            Contexto.SaveChanges();

            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #region Navegacao

        /// <summary>
        /// Escape closes the window. F9 confirms only while the confirm button is visible, so a
        /// cancelled CT-e cannot be confirmed from the keyboard either.
        /// </summary>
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

                if (confirmarButton.Visibility == Visibility.Visible) confirmarButton_OnClick(null, null);
            }
        }

        #endregion
    }
}
