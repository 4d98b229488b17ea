/*
 * Collects the cargo type and predominant product of the MDFe, which is bound as DataContext so
 * edits land on the entity in the shared Contexto. A transmitted or cancelled MDFe opens
 * read-only, without the confirm button. The NCM can be typed, or picked from a modal ListaNcm
 * popup that writes the code back into numeroNcmTextBox. Each selection change looks up a matching
 * description, and confirming checks the code against fiscal_ncm before raising SelecaoSucesso and
 * closing.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Ralritor.Cadastro.TabelasFiscais.Ncm;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.MDFe
{
    public partial class SelecaoProdutoPredominante
    {
        public RalritorEntidades Contexto;

        private fiscal_mdfe MDFeAtual;

        public event EventHandler SelecaoSucesso;
        
        public SelecaoProdutoPredominante(RalritorEntidades contexto, fiscal_mdfe mdfeAtual)
        {
            MDFeAtual = mdfeAtual;
            Contexto = contexto;

            InitializeComponent();

            DataContext = MDFeAtual;

            if (MDFeAtual.situ_mdfe is "TRANSMITIDO" or "CANCELADO")
            {
                confirmarButton.Visibility = Visibility.Collapsed;
                foreach (var controle in TreeHelper.FindChildren<TextBox>(this)) controle.defineEditavel(false);
            }

            tipoCargaComboBox.Focus();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            var ncmDigitado = MDFeAtual.nume_ncm_produto;

            // An empty NCM is accepted without checks. A filled one must be at least 8 characters
            // long and must match a registered nume_codigo_ncm exactly, which is checked with a
            // query through Contexto on each confirm.
            if (!string.IsNullOrEmpty(ncmDigitado))
            {
                if (ncmDigitado.Length < 8)
                {
                    MensagemAlerta.Exibe("o NCM deve conter 8 dígitos numéricos.", CorFundo.Azul);
                    numeroNcmTextBox.Focus();
                    return;
                }

                // em tempos de MDFe, faz essa validação
                if (!Contexto.fiscal_ncm.Any(p => p.nume_codigo_ncm == ncmDigitado))
                {

                    MensagemAlerta.Exibe($"o NCM {ncmDigitado} não está cadastrado no sistema.", CorFundo.Azul);
                    numeroNcmTextBox.Focus();
                    return;
                }
            }
            
            // The null-conditional call lets the dialog confirm even with no subscriber.
            SelecaoSucesso?.Invoke(null, null);
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Cancel only closes the window; nothing in Contexto is detached or reverted.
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
                if (confirmarButton.Visibility == Visibility.Visible)
                    confirmarButton_OnClick(null, null);
            }
        }

        private void Selecao_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (Owner != null) Owner.Opacity = 0.8;

            var larg = SystemParameters.PrimaryScreenWidth;
            var alt = SystemParameters.PrimaryScreenHeight;

            Left = (larg / 2) - (this.Width / 2);
            // Top is 10% of the primary screen height, for example 108 on a 1080-pixel screen.
            // Left centers the window horizontally.
            Top = (alt) * .1;
        }

        private void Selecao_Closed(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        private void NcmPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            new Popup(new ListaNcm(Contexto)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    TextBoxRetornoPesquisa = numeroNcmTextBox,
                    NomeCampoRetornoPesquisa = nameof(fiscal_ncm.nume_codigo_ncm)
                }
            }, Window.GetWindow(this)).ShowDialog();
        }

        private void NumeroNcmTextBox_OnSelectionChanged(object sender, RoutedEventArgs e)
        {
            // The label is cleared first, so an old description never stays after the text is
            // emptied or stops matching.
            nomeNcmLabel.Content = "";

            if (string.IsNullOrEmpty(numeroNcmTextBox.Text)) return;

            var ncmDigitado = numeroNcmTextBox.Text;

            // This is a prefix match: typing 0101 shows the description of the first fiscal_ncm
            // row whose code starts with 0101, so a partial code already shows a name.
            var ncm = Contexto.fiscal_ncm.FirstOrDefault(p => p.nume_codigo_ncm.StartsWith(ncmDigitado));

            if (ncm != null) nomeNcmLabel.Content = ncm.desc_ncm;
        }
    }
}
