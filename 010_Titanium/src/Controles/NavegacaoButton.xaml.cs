/*
 * Navigation button whose icon, shortcut and title properties write straight into its XAML parts.
 * Its background comes either from a TitaniumCorFundo or from a fixed blue gradient. The
 * parameterless constructor hooks arrow-key focus movement. The two-argument constructor builds a
 * text-only 84 by 83 tile and does not hook the arrow keys. While the button has focus its
 * background is green, and the saved brush comes back when focus leaves.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Titanium.Utilitarios;

namespace Titanium.Controles
{
    /// <summary>
    /// Interaction logic for NavegacaoButton.xaml
    /// </summary>
    public partial class NavegacaoButton
    {
        private TitaniumCorFundo _fundo;
        private bool orientacaoHorizontal;

        public ImageSource Icone { get { return imagem.Source; } set { imagem.Source = value; } }

        public string Atalho { get { return atalhoLabel.Content.ToString(); } set { atalhoLabel.Content = value; } }

        public string Titulo { get { return tituloLabel.Text; } set { tituloLabel.Text = value; } }

        public TitaniumCorFundo Fundo
        {
            get { return _fundo; }
            // Builds a fresh gradient brush through GerenciadorCores on every set and keeps the
            // enum only for the getter.
            set { LinearGradientBrush brush = new LinearGradientBrush(); Background = GerenciadorCores.AplicaCorButton(brush, value); _fundo = value; }
        }

        public bool OrientacaoHorizontal
        {
            get { return orientacaoHorizontal; }
            // A horizontal layout gets width 120 and a vertical layout width 60.
            set { orientacaoHorizontal = value; if (value) { painelItensBotao.Orientation = Orientation.Horizontal; Width = 120; } else { painelItensBotao.Orientation = Orientation.Vertical; Width = 60; } }
        }

        public NavegacaoButton()
        {
            InitializeComponent();

            PreviewKeyDown += NavegacaoButton_PreviewKeyDown;
        }

        public NavegacaoButton(string titulo, string atalho)
        {
            InitializeComponent();
            Atalho = atalho;
            tituloLabel.FontWeight = FontWeights.Bold;
            atalhoLabel.FontWeight = FontWeights.ExtraBold;
            // A zero image height hides the icon, leaving the title and, at the bottom, the
            // shortcut label.
            imagem.Height = 0;
            Height = 83;
            Titulo = titulo;
            tituloLabel.Height = 50;

            tituloLabel.Width = atalhoLabel.Width = Width = 84;
            atalhoLabel.HorizontalAlignment = atalhoLabel.HorizontalContentAlignment = HorizontalAlignment.Center;
            atalhoLabel.VerticalAlignment = atalhoLabel.VerticalContentAlignment = VerticalAlignment.Bottom;

            // A left-to-right gradient between the two colours, from x 0 to x 1 at mid-height.
            var brush = new LinearGradientBrush { StartPoint = new Point(0, 0.5), EndPoint = new Point(1, 0.5) };
            brush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#FF024176"), 0));
            brush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#FF0D5CA7"), 1));

            Background = brush;
            atalhoLabel.Foreground = Brushes.Yellow;
            tituloLabel.Foreground = Brushes.White;
        }

        private void NavegacaoButton_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus to the next element after the one that received the key.
            if (e.Key == Key.Down)
            {
                e.Handled = true;
                UIElement element = e.OriginalSource as UIElement;
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }

            if (e.Key == Key.Up)
            {
                e.Handled = true;
                // Up first focuses this button, then moves focus backwards from the element that
                // received the key.
                Focus();
                UIElement element = e.OriginalSource as UIElement;
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
            }

            base.OnPreviewKeyDown(e);
        }

        private Brush cordefundo;

        private void Button_GotFocus(object sender, RoutedEventArgs e)
        {
            // Saves the current brush so that LostFocus can restore it after the green highlight.
            cordefundo = Background;
            Background = Brushes.Green;
        }

        private void Button_LostFocus(object sender, RoutedEventArgs e)
        {
            Background = cordefundo;
        }
    }
}
