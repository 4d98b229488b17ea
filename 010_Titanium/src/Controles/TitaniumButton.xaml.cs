/*
 * A WPF button whose XAML template shows a title split into labels around a highlighted access
 * letter, a shortcut label and an optional image. The background of botaoPanel is a gradient that
 * GerenciadorCores builds from the chosen TitaniumCorFundo. Keyboard focus and mouse hover share
 * one highlight look: a transparent background, black text and a dark red letter. Losing focus, or
 * the mouse leaving, restores the colour saved in CorDeFundo when the button loaded.
 * defineEditavel enables or disables the button, and as an IControleValrazo it always reports
 * itself valid.
 */
using System;
using Titanium.Utilitarios;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Titanium.Controles
{
    /// <summary>
    /// Lógica interna para TitaniumButton.xaml
    /// </summary>
    public partial class TitaniumButton : System.Windows.Controls.Button, IControleValrazo
    {
        private string _titulo;

        public string Atalho
        {
            get { return atalhoLabel.Content.ToString(); } 
            set
            {
                atalhoLabel.Content=value;
                // Padding is set only for a non-empty shortcut; assigning an empty value leaves
                // the current padding unchanged.
                if (!String.IsNullOrEmpty(value)) atalhoLabel.Padding = new Thickness(2, 0, 2, 0);
            }
        }

        private TitaniumCorFundo _fundo;
        /// <summary>
        /// Holds the resting colour to come back to after a highlight, while _fundo holds the
        /// current colour, which is Transparente during a highlight.
        /// </summary>
        private TitaniumCorFundo CorDeFundo;

        public string Titulo
        {
            get
            {
                return _titulo;
            }

            set
            {
                _titulo = value;
                // The first underscore marks the access letter. For "Sa_ir", the labels get "Sa",
                // "i" and "r", and Atalho also becomes "i". An underscore must be followed by at
                // least one character, or Substring throws.
                if (_titulo.Contains("_"))
                {
                    _titulo = value;
                    esquerdaLabel.Visibility = direitaLabel.Visibility = letraAtalhoLabel.Visibility = Visibility.Visible;
                    textoLabel.Visibility = atalhoLabel.Visibility = Visibility.Collapsed;
                    

                    esquerdaLabel.Content = value.Substring(0, value.IndexOf('_'));
                    letraAtalhoLabel.Content = Atalho = value.Substring(value.IndexOf('_') + 1, 1);
                    direitaLabel.Content = value.Substring(value.IndexOf('_') + 2);

                }
                else
                {
                    textoLabel.Content = _titulo;
                    atalhoLabel.Visibility = textoLabel.Visibility = Visibility.Visible;
                    esquerdaLabel.Visibility = direitaLabel.Visibility = letraAtalhoLabel.Visibility = Visibility.Collapsed;
                }

                // When nothing follows the access letter, the right label's padding is removed so
                // no gap is left after the letter.
                if (direitaLabel.Content.ToString().Length == 0) direitaLabel.Padding = new Thickness(0);
            }
        }
        public bool TamanhoPersonalizado { get; set; }
        public bool TamanhoFonte { get; set; }
        public bool VisivelAoAlterar { get; set; }
        public bool VisivelAoInserir { get; set; }
        public bool VisivelAoVisualizar { get; set; }
        public System.Windows.Media.Brush Frente { get; set; }

        private UIElement _imageContent;
        /// <summary>
        /// An image shown before the title, inside the button's panel.
        /// </summary>
        public UIElement ImageContent
        {
            get { return _imageContent; }
            set
            {
                // The previous image is removed first, so at most one image is in the panel; null
                // simply clears it.
                if (_imageContent != null) botaoPanel.Children.Remove(_imageContent);
                _imageContent = value;
                if (value == null) return;
                DockPanel.SetDock(value, Dock.Left);
                // Inserting at index 0 with a left dock places the image before the title.
                botaoPanel.Children.Insert(0, value);
            }
        }


        private string _imagemDoLado;
        /// <summary>
        /// Names the image shown before the title, Images/NAME.png of Titanium (in lower case), e.g. "Sair".
        /// </summary>
        public string ImagemDoLado
        {
            get { return _imagemDoLado; }
            set
            {
                _imagemDoLado = value;
                // An empty or null name removes the image. Any other name is lower-cased into the
                // resource path and shown 16 high with a 4-unit left margin.
                ImageContent = string.IsNullOrEmpty(value) ? null : new Image
                {
                    Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Titanium;component/Images/" + value.ToLower() + ".png")),
                    Height = 16, Margin = new Thickness(4, 0, 0, 0)
                };
            }
        }

        public TitaniumCorFundo Fundo
        {
            get { return _fundo; }
            set
            {
                var brush = new LinearGradientBrush();
                // A fresh gradient brush is filled by GerenciadorCores for the chosen colour on
                // every assignment.
                botaoPanel.Background = GerenciadorCores.AplicaCorButton(brush, value);
                _fundo = value;
            }
        }

        public TitaniumButton()
        {
            InitializeComponent();
            // This runs before any XAML attribute or object initializer can set
            // TamanhoPersonalizado, so the size is always set to 15 and 30 here. A custom size has
            // to be set afterwards.
            if (!TamanhoPersonalizado)
            {
                this.FontSize = 15;
                this.Height = 30;
            }

            // The label font sizes are copied once, so later changes to FontSize do not reach
            // them.
            atalhoLabel.FontSize = this.FontSize;
            textoLabel.FontSize = this.FontSize; 
            
            Fundo = TitaniumCorFundo.AzulNaval;
            // Frente is still null at this point, so the text starts white.
            textoLabel.Foreground = Frente ?? Brushes.White;
            VisivelAoVisualizar = true;
        }

        public TitaniumButton(string texto, string atalho = "", RoutedEventHandler e = null) : this()
        {
            Titulo = texto;
            // Atalho is assigned after Titulo, so this argument replaces the letter Titulo stored
            // there. new TitaniumButton("Sa_ir") ends with an empty Atalho.
            Atalho = atalho;
            if (e != null) this.Click += e;
        }

        public string getMensagemErro()
        {
            return "";
        }

        /// <summary>
        /// The button holds no input, so it always passes validation with an empty message.
        /// </summary>
        public bool getValid()
        {
            return true;
        }

        public void ModificaBordas(object sender, RoutedEventArgs e)
        {
            
        }

        public void defineEditavel(bool isEditavel)
        {
            // VisivelAoAlterar keeps the button enabled whatever isEditavel says. A disabled
            // button is drawn at half opacity.
            this.IsEnabled = VisivelAoAlterar ? true : isEditavel;
            this.Opacity = this.IsEnabled ? 1 : 0.5;
        }

        /// <summary>
        /// Up and Down move focus in tab order, and Left and Right move it spatially. Other keys,
        /// including Tab and Enter, are left to the default handling.
        /// </summary>
        private void TitaniumButton_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            UIElement keyDownedElement = e.OriginalSource as UIElement;
            if (e.Key == Key.Up)
            {
                keyDownedElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                e.Handled = true;
            }

            if (e.Key == Key.Left)
            {
                keyDownedElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Left));
                e.Handled = true;
            }

            if (e.Key == Key.Down)
            {
                keyDownedElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
            }

            if (e.Key == Key.Right)
            {
                keyDownedElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Right));
                e.Handled = true;
            }
        }

        private void TitaniumButton_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The resting colour is saved on load unless it is Transparente, the highlight colour,
            // so a restore never brings back the highlight. CorDeFundo is assigned only here.
            if (Fundo != TitaniumCorFundo.Transparente) CorDeFundo = Fundo;
            // Unless Frente is given, the text colour is derived by GerenciadorCores from the
            // button's Background.
            textoLabel.Foreground = Frente ?? GerenciadorCores.ForegroundInversa(this.Background);
        }

        private void TitaniumButton_OnGotFocus(object sender, RoutedEventArgs e)
        {
            superiorEsquerdaBorder.BorderBrush = Brushes.Black;
            inferiorDireitaBorder.BorderBrush = System.Windows.Media.Brushes.DarkGray;
            Fundo = TitaniumCorFundo.Transparente;
            esquerdaLabel.Foreground = direitaLabel.Foreground = textoLabel.Foreground = Brushes.Black;
            letraAtalhoLabel.Foreground = Brushes.DarkRed;
            bordaSelecaoBorder.BorderBrush = System.Windows.Media.Brushes.WhiteSmoke;
            bordaInterna.Margin = new Thickness(1);
            bordaSelecaoBorder.BorderThickness = new Thickness(2);
        }

        public void TitaniumButton_OnLostFocus(object sender, RoutedEventArgs e)
        {
            superiorEsquerdaBorder.BorderBrush = System.Windows.Media.Brushes.White;
            inferiorDireitaBorder.BorderBrush = Brushes.Black;
            // This uses the colour saved in TitaniumButton_OnLoaded.
            Fundo = CorDeFundo;
            esquerdaLabel.Foreground = direitaLabel.Foreground = Frente ?? Brushes.White; ;
            textoLabel.Foreground = Frente ?? GerenciadorCores.ForegroundInversa(this.Background);
            // The access letter's colour is derived from the button's Foreground, not from its
            // Background.
            letraAtalhoLabel.Foreground = GerenciadorCores.ForegroundInversa(this.Foreground);
            bordaSelecaoBorder.BorderBrush = System.Windows.Media.Brushes.Transparent;
            bordaSelecaoBorder.BorderThickness = new Thickness(1);
            bordaInterna.Margin = new Thickness(2, 0, 2, 0);
        }

        private void TitaniumButton_OnMouseEnter(object sender, MouseEventArgs e)
        {
            // Hover reuses the focus handlers with null arguments, which works because neither
            // handler reads its arguments.
            TitaniumButton_OnGotFocus(null, null);
        }

        private void TitaniumButton_OnMouseLeave(object sender, MouseEventArgs e)
        {
            TitaniumButton_OnLostFocus(null, null);
        }

        private void TitaniumButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The background stays transparent after a click until a lost focus or mouse leave
            // restores CorDeFundo.
            Fundo = TitaniumCorFundo.Transparente;
        }
    }
}
