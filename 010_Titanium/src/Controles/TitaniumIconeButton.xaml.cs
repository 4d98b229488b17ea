/*
 * Button-style control with a title label, a shortcut label and an icon over a gradient
 * background, restyled on hover, focus and click. The Fundo setter turns a TitaniumCorFundo into a
 * brush through GerenciadorCores, and the interaction handlers switch it to Transparente. The
 * colour in force at Loaded is kept in CorDeFundo and restored on lost focus or mouse leave.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Titanium.Utilitarios;

namespace Titanium.Controles
{
    public partial class TitaniumIconeButton : IControleValrazo
    {
        private string _titulo;

        /// <summary>
        /// Backing value for Fundo; while the button is hovered or focused this holds Transparente.
        /// </summary>
        private TitaniumCorFundo _fundo;

        /// <summary>
        /// Captured once in OnLoaded and not updated by the Fundo setter, so it is the colour
        /// restored when highlighting ends.
        /// </summary>
        private TitaniumCorFundo CorDeFundo;

        public string Atalho
        {
            get
            {
                return atalhoLabel.Content.ToString();
            }

            set
            {
                atalhoLabel.Content = value;
            }
        }

        public string Titulo
        {
            get
            {
                return this._titulo;
            }

            set
            {
                this._titulo = value;
                this.textoLabel.Content = value;
            }
        }

        public ImageSource Icone
        {
            get
            {
                return this.iconeImage.Source;
            }

            set
            {
                this.iconeImage.Source = value;
            }
        }

        public bool LarguraPersonalizada { get; set; }

        public bool VisivelAoAlterar { get; set; }

        public bool VisivelAoInserir { get; set; }

        public bool VisivelAoVisualizar { get; set; }

        public TitaniumCorFundo Fundo
        {
            get
            {
                return _fundo;
            }

            set
            {
                // A new LinearGradientBrush is built on every set and handed to
                // GerenciadorCores.AplicaCorButton, whose return value becomes the panel
                // background.
                var gradiente = new LinearGradientBrush();
                botaoPanel.Background = GerenciadorCores.AplicaCorButton(gradiente, value);

                this._fundo = value;
            }
        }

        public TitaniumIconeButton()
        {
            this.InitializeComponent();
            // VisivelAoVisualizar defaults to true, while the other two visibility flags stay
            // false.
            Fundo = TitaniumCorFundo.AzulNaval;
            this.VisivelAoVisualizar = true;
        }

        public TitaniumIconeButton(string titulo, string atalho = "", RoutedEventHandler e = null)
            : this()
        {
            this.Titulo = titulo;
            this.Atalho = atalho;
            // The optional handler is subscribed to Click only when one is given.
            if (e != null) this.Click += e;
        }

        public string getMensagemErro()
        {
            // No error message and always valid, so this control never blocks validation.
            return "";
        }

        public bool getValid()
        {
            return true;
        }

        public void ModificaBordas(object sender, RoutedEventArgs e)
        {
        }

        public void defineEditavel(bool isEditavel)
        {
            // With VisivelAoAlterar set the button stays enabled whatever isEditavel says; a
            // disabled button is drawn at half opacity.
            this.IsEnabled = this.VisivelAoAlterar ? true : isEditavel;
            this.Opacity = this.IsEnabled ? 1 : 0.5;
        }

        private void TitaniumIconeButton_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            UIElement elementWithFocus = e.OriginalSource as UIElement;
            // Up and Down move focus to the previous or next element and are consumed, so the
            // arrows navigate between controls instead of being handled by the button.
            if (e.Key == Key.Up)
            {
                elementWithFocus.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                e.Handled = true;
            }
            if (e.Key == Key.Down)
            {
                elementWithFocus.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
            }
        }

        private void TitaniumIconeButton_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded follows the XAML property setters, so a Fundo given in markup is the colour
            // restored later.
            CorDeFundo = Fundo;
        }

        private void TitaniumIconeButton_OnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            superiorEsquerdaBorder.BorderBrush = Brushes.Black;
            inferiorDireitaBorder.BorderBrush = Brushes.White;
            Fundo = TitaniumCorFundo.Transparente;
            textoLabel.Foreground = Brushes.Black;
            atalhoLabel.Foreground = Brushes.DarkRed;
            bordaSelecaoBorder.Visibility = Visibility.Visible;
        }

        private void TitaniumIconeButton_OnMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Leaving with the mouse restores the same idle look as losing focus, even while the
            // button keeps keyboard focus.
            TitaniumIconeButton_OnLostFocus(null, null);
        }

        private void TitaniumIconeButton_OnGotFocus(object sender, RoutedEventArgs e)
        {
            superiorEsquerdaBorder.BorderBrush = Brushes.Black;
            inferiorDireitaBorder.BorderBrush = Brushes.DarkGray;
            Fundo = TitaniumCorFundo.Transparente;
            textoLabel.Foreground = Brushes.Black;
            atalhoLabel.Foreground = Brushes.DarkRed;
            bordaSelecaoBorder.Visibility = Visibility.Visible;
        }

        private void TitaniumIconeButton_OnLostFocus(object sender, RoutedEventArgs e)
        {
            superiorEsquerdaBorder.BorderBrush = Brushes.Black;
            inferiorDireitaBorder.BorderBrush = Brushes.White;
            Fundo = CorDeFundo;
            textoLabel.Foreground = Brushes.White;
            atalhoLabel.Foreground = Brushes.LawnGreen;
            bordaSelecaoBorder.Visibility = Visibility.Hidden;
        }

        private void TitaniumIconeButton_OnClick(object sender, RoutedEventArgs e)
        {
            superiorEsquerdaBorder.BorderBrush = Brushes.Black;
            inferiorDireitaBorder.BorderBrush = Brushes.White;
            // Unlike hover and focus, a click leaves the visibility of bordaSelecaoBorder as it
            // was.
            Fundo = TitaniumCorFundo.Transparente;
            textoLabel.Foreground = Brushes.Black;
            atalhoLabel.Foreground = Brushes.DarkRed;
        }
    }
}
