/*
 * Creates or shows a correction letter for a fiscal note, writing through the entity context it is
 * given. One constructor starts from a note and shows the next letter number with placeholder date
 * and protocol. The other starts from an existing letter, finds its note by codi_nfe and, when
 * that note is CANCELADA, hides the save button and locks the text boxes. Saving checks the text
 * length, appends a new letter to the note's collection and calls SaveChanges on the shared
 * context. Esc closes the window, and F9 saves only while the save button is visible.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Interaction logic for SelecaoCartaDeCorrecao.xaml
    /// </summary>
    public partial class SelecaoCartaDeCorrecao : Window
    {
        public RalritorEntidades Contexto;
        private fiscal_nfe_carta_correcao CartaCorrecao;
        private fiscal_nfe NotaFiscal;

        public event EventHandler SelecaoSucesso;
        
        public SelecaoCartaDeCorrecao(fiscal_nfe notaFiscal, RalritorEntidades contexto)
        {
            this.Contexto = contexto;
            this.NotaFiscal = notaFiscal;
            InitializeComponent();
            this.numeroNfeLabel.Content = this.NotaFiscal.ide_nNF;
            // Shows the number the letter will get on save, computed the same way as in
            // gravarButton_OnClick. For example, with two letters already on the note it shows 3.
            this.numeroCceLabel.Content = (short)this.NotaFiscal.fiscal_nfe_carta_correcao.Count + 1;
            this.dataLabel.Content = "NÃO TRANSMITIDA";
            this.protocoloLabel.Content = "NÃO POSSUI";
            this.DataContext = this.CartaCorrecao;
            this.correcaoTextBox.Focus();
        }

        public SelecaoCartaDeCorrecao(fiscal_nfe_carta_correcao cartaCorrecao, RalritorEntidades contexto)
        {
            this.CartaCorrecao = cartaCorrecao;
            this.Contexto = contexto;
            InitializeComponent();
            this.DataContext = this.CartaCorrecao;

            // NotaFiscal must be set here because saving adds the new letter to this note's
            // collection.
            var notaFiscal = this.Contexto.fiscal_nfe.FirstOrDefault(p => p.codi_nfe == this.CartaCorrecao.codi_nfe);
            this.NotaFiscal = notaFiscal;

            // Hiding the save button also turns off F9, because the key handler only saves when
            // the button is visible.
            if (notaFiscal.situ_nfe == "CANCELADA")
            { 
                this.gravarButton.Visibility = Visibility.Hidden;
                foreach (var textbox in this.FindChildren<Titanium.Controles.TextBox>())
                    textbox.defineEditavel(false);
            }
            this.cancelarButton.Focus();
        }

        private void gravarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The empty case is checked first so the user gets its own message. Any text of 1 to
            // 14 characters, spaces included, gets the 15-character message instead.
            if (this.correcaoTextBox.Text.Length == 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário preencher uma justificativa para a correção.", Titanium.Controles.CorFundo.Critical);
                this.correcaoTextBox.Focus();
                return;
            }
            
            if (this.correcaoTextBox.Text.Length < 15)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Justificativa deve possuir ao menos 15 caracteres.", Titanium.Controles.CorFundo.Critical);
                this.correcaoTextBox.Focus();
                return;
            }
            
            // A new record is created in both modes, including when the window was opened for an
            // existing letter.
            var novaCorrecao = new fiscal_nfe_carta_correcao();
            novaCorrecao.proc_eventoDhEvento = DateTime.Now;
            // With three letters already on the note, the new one gets number 4. This matches the
            // label shown for a new letter.
            novaCorrecao.nume_carta_correcao = (short)(this.NotaFiscal.fiscal_nfe_carta_correcao.Count() +1);
            
            novaCorrecao.proc_eventoXCorrecao = this.correcaoTextBox.Text;
            this.NotaFiscal.fiscal_nfe_carta_correcao.Add(novaCorrecao);
            // SaveChanges also persists any other pending changes tracked by the shared context.
            // If it throws, the window stays open.
            this.Contexto.SaveChanges();
            
            this.Close();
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
                // Both handlers ignore their arguments, so passing nulls is enough.
                this.cancelarButton_OnClick(null, null);
            }
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                if(this.gravarButton.Visibility == Visibility.Visible)
                    this.gravarButton_OnClick(null, null);
            }
        }

        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The window is centred horizontally on the primary screen and placed 10% down from
            // the top. For example, a 1920x1080 screen and an 800-wide window give Left 560 and
            // Top 108.
            var width = System.Windows.SystemParameters.PrimaryScreenWidth;
            var height = System.Windows.SystemParameters.PrimaryScreenHeight;

            this.Left = width / 2 - this.Width / 2;
            this.Top  = height * 0.1;
        }
    }
}
