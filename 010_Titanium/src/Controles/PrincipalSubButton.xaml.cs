/*
 * A WPF menu sub-button whose visibility comes from access parameters looked up for the registered
 * company and the ClienteValrazo setting, and whose title shows the letter after '_' underlined as
 * its shortcut. Focus and mouse-enter handlers enlarge this button's "Chrome" border. They also
 * reset every other PrincipalSubButton in the sibling panels, so only one stays highlighted. The
 * Loaded handler collapses the button and sizes it from the screen and the access point's scale,
 * so visibility must be re-applied afterwards through Recarrega or a ParametroAcesso setter.
 */
using System;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Titanium.Utilitarios;
using Brushes = System.Windows.Media.Brushes;
using KeyConverter = System.Windows.Input.KeyConverter;
using MessageBox = System.Windows.MessageBox;

namespace Titanium.Controles
{
    /// <summary>
    /// Interaction logic for PrincipalSubButton.xaml
    /// </summary>
    public partial class PrincipalSubButton
    {
        string _parametroAcesso1;

        /// <summary>
        /// Closed whenever this button is reset by its lost-focus handler, including when another
        /// sub-button gains focus or the mouse.
        /// </summary>
        public Timer Temporizador;

        string _parametroAcesso2;
        string _parametroAcesso3;
        string _titulo;
        TitaniumCorFundo _fundo;

        public string ParametroAcesso1
        {
            get => _parametroAcesso1;
            set
            {
                _parametroAcesso1 = value;
                try
                {
                    // The button is shown when either the registered company or the ClienteValrazo
                    // setting holds "S" for this key; any exception leaves Visibility as it was.
                    if(GerenciadorParametros.ObterParametroString(Login.EmpresaRegistrada, value) == "S"
                       || GerenciadorParametros.ObterParametroString(Login.ClienteValrazo, value) == "S")
                        Visibility = Visibility.Visible;
                    else
                        Visibility = Visibility.Collapsed;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Each of the three setters recomputes Visibility from its own key alone, so whichever is
        /// assigned last decides whether the button shows.
        /// </summary>
        public string ParametroAcesso2
        {
            get => _parametroAcesso2;
            set
            {
                _parametroAcesso2 = value;
                try
                {
                    if (GerenciadorParametros.ObterParametroString(Login.EmpresaRegistrada, value) == "S"
                        || GerenciadorParametros.ObterParametroString(Login.ClienteValrazo, value) == "S")
                        Visibility = Visibility.Visible;
                    else
                        Visibility = Visibility.Collapsed;
                }
                catch
                {
                }
            }
        }

        public string ParametroAcesso3
        {
            get => _parametroAcesso3;
            set
            {
                _parametroAcesso3 = value;
                try
                {
                    if (GerenciadorParametros.ObterParametroString(Login.EmpresaRegistrada, value) == "S"
                         || GerenciadorParametros.ObterParametroString(Login.ClienteValrazo, value) == "S")
                        Visibility = Visibility.Visible;
                    else
                        Visibility = Visibility.Collapsed;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Re-runs the non-blank parameter setters in order 1, 2, 3, so the last non-blank key
        /// decides Visibility. It then rebuilds the title from current user settings. Titulo must
        /// already be set, because a null title throws in its setter.
        /// </summary>
        public void Recarrega()
        {
            if (!string.IsNullOrWhiteSpace(ParametroAcesso1))
                ParametroAcesso1 = ParametroAcesso1;

            if (!string.IsNullOrWhiteSpace(ParametroAcesso2))
                ParametroAcesso2 = ParametroAcesso2;

            if (!string.IsNullOrWhiteSpace(ParametroAcesso3))
                ParametroAcesso3 = ParametroAcesso3;

            Titulo = Titulo;
        }

        public string Titulo
        {
            get => _titulo;
            set
            {
                _titulo = value.ToString();

                // Only the first block is removed, so repeated assignments keep a single paragraph
                // as long as nothing else adds blocks.
                if (textoMenu.Blocks.Any())
                    textoMenu.Blocks.Remove(textoMenu.Blocks.First());

                var par = new Paragraph();

                // The title needs a '_' followed by at least one character; without '_' IndexOf
                // gives -1 and Substring(0, -1) throws. For "Ab_cd" this adds "Ab", the span gets
                // "c", and the text after it is "d".
                par.Inlines.Add(value.ToString().Substring(0, value.ToString().IndexOf('_')));
                var span = new Span();

                string cor = "";
                if (Login.UsuarioRegistrado != null && !string.IsNullOrEmpty(Login.UsuarioRegistrado.hexa_cor_botao))
                    cor = Login.UsuarioRegistrado.hexa_cor_botao;
                // Only when the user has no button colour is the shortcut letter forced to bold
                // LawnGreen; otherwise it inherits the surrounding foreground.
                if (string.IsNullOrEmpty(cor))
                {
                    span.Foreground = Brushes.LawnGreen;
                    span.FontWeight = FontWeights.Bold;
                }
                span.TextDecorations = TextDecorations.Underline;
                span.FontSize = 21;
                span.FontStretch = FontStretches.UltraExpanded;
                span.Inlines.Add(value.ToString().Substring(value.ToString().IndexOf('_') + 1, 1));
                par.Inlines.Add(span);
                par.Inlines.Add(value.ToString().Substring(value.ToString().IndexOf('_') + 2));

                textoMenu.Blocks.Add(par);
            }
        }

        /// <summary>
        /// Uppercased character right after the first '_', e.g. "Ab_cd" gives "C"; it throws under
        /// the same conditions as the Titulo setter.
        /// </summary>
        public string Atalho => Titulo.Substring(Titulo.IndexOf('_') + 1, 1).ToUpper();

        public Image Imagem
        {
            get => imagem;
            set => imagem = value;
        }

        public TitaniumCorFundo Fundo
        {
            get => _fundo;
            set
            {
                // The gradient axis runs from (0.5, 0.3) to (0.7, 1) in relative coordinates;
                // GerenciadorCores.AplicaCorButton builds the brush that becomes Background from
                // it and the chosen colour.
                var g = new LinearGradientBrush();
                g.StartPoint = new System.Windows.Point(0.5, 0.3);
                g.EndPoint = new System.Windows.Point(0.7, 1);
                Background =
                    GerenciadorCores.AplicaCorButton(g, value);
                _fundo = value;
            }
        }

        public PrincipalSubButton()
        {
            InitializeComponent();

            // Computed once from the Background present at construction; assigning Fundo later
            // does not update the title foreground here.
            tituloBotao.Foreground =
                GerenciadorCores.ForegroundInversa(Background);

            Click += (o, args) =>
            {
            };
        }

        private void Button_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var keyConv = new KeyConverter();
            Key ct = (Key)keyConv.ConvertFrom(Atalho);
            var atalho = ct.ToString();
        }

        private void PrincipalSubButton_OnGotFocus(object sender, RoutedEventArgs e)
        {
            // The border exists only once the template is applied, hence the null check.
            var border = (Border)Template.FindName("Chrome", this);
            if (border != null) border.BorderThickness = new Thickness(10);
            Padding = new Thickness(5, Padding.Top, Padding.Right, 5);
            if (Parent is null) return;
            // Walks the grandparent panel's child panels, which assumes this button sits in a
            // Panel nested in another Panel. Every other sub-button there is reset through its
            // lost-focus handler, which also closes its Temporizador.
            foreach (var panel in ((Parent as Panel)?.Parent as Panel).Children.OfType<Panel>())
            {
                var principalSubButtons = panel.Children.OfType<PrincipalSubButton>();
                var controls = principalSubButtons.Where(p =>
                    !Equals(p, this));
                // Passing null sender and args is acceptable because the handler reads neither.
                foreach (var button in controls) button.PrincipalSubButton_OnLostFocus(null, null);
            }
        }

        private void PrincipalSubButton_OnLostFocus(object sender, RoutedEventArgs e)
        {
            var border = (Border)Template.FindName("Chrome", this);
            if (border != null) border.BorderThickness = new Thickness(0);
            Padding = new Thickness(15, Padding.Top, Padding.Right, 15);
            // Timer.Close releases the timer, so a closed Temporizador will not fire again.
            if (Temporizador != null) Temporizador.Close();
        }

        private void PrincipalSubButton_OnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var border = (Border)Template.FindName("Chrome", this);
            if (border != null) border.BorderThickness = new Thickness(10);
            Padding = new Thickness(5, Padding.Top, Padding.Right, 5);
            // Moving keyboard focus here makes hover and focus share the same single-highlight
            // state.
            Focus();
            if (Parent is null) return;
            foreach (var panel in ((Parent as Panel)?.Parent as Panel).Children.OfType<Panel>())
            {
                var principalSubButtons = panel.Children.OfType<PrincipalSubButton>();
                var controls = principalSubButtons.Where(p =>
                    !Equals(p, this));
                foreach (var button in controls) button.PrincipalSubButton_OnLostFocus(null, null);
            }
        }

        private void PrincipalSubButton_OnMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var border = (Border)Template.FindName("Chrome", this);
            if (border != null) border.BorderThickness = new Thickness(0);
            // Only the visuals are reset; focus and Temporizador are left as they are.
            Padding = new Thickness(15, Padding.Top, Padding.Right, 15);
        }

        private void PrincipalSubButton_OnLoaded(object sender, RoutedEventArgs e)
        {
            Height = 115;
            // Loaded runs after properties set in XAML, so this hides the button even when a
            // ParametroAcesso setter had made it visible.
            Visibility = Visibility.Collapsed;

            if (Login.PontoDeAcesso == null)
                return;

            string tam = System.Windows.Forms.SystemInformation.VirtualScreen.Width + "x" +
                         System.Windows.Forms.SystemInformation.VirtualScreen.Height;

            // Matches any virtual-screen height starting with 7; for example, 1366x768 gives
            // "1366x768", which selects the smaller 100 base height.
            if (tam.Contains("x7"))
                Height = 100;

            // The access point's percentage is divided by 100 and scales whichever base height was
            // chosen.
            double percentualEscala = Login.PontoDeAcesso.perc_escala_botao_menu / 100;
            Height *= percentualEscala;
        }
    }
}
