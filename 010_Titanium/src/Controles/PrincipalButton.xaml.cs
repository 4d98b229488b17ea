/*
 * Main-menu tile button that shows a title with one underlined shortcut letter, a gradient
 * background, and a list of sub-buttons that it expands or collapses on click. Three
 * access-parameter properties each decide the button's visibility from company or client settings.
 * Siblings are reached through the grandparent panel, so clicking, focusing or hovering one button
 * clears the highlight and expanded state of the others. While focused, the button runs a
 * one-minute timer that is closed again on lost focus.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Titanium.Utilitarios;
using Timer = System.Timers.Timer;

#endregion

namespace Titanium.Controles
{
    public partial class PrincipalButton
    {
        private string _parametroAcesso1;
        /// <summary>
        /// Created anew on each GotFocus and closed on LostFocus; null until the button first gets
        /// focus.
        /// </summary>
        public Timer Temporizador;
        private string _parametroAcesso2;
        private string _parametroAcesso3;
        private string _titulo;
        private TitaniumCorFundo _fundo;

        public List<PrincipalSubButton> SubMenu { get; set; }

        public event EventHandler ExpandidoOuRecolhido;

        /// <summary>
        /// A value starting with "E" is looked up in the registered company's parameters, and one
        /// starting with "C" in the client's. Only the result "S" makes the button visible; any
        /// other prefix or result collapses it. A null value throws in StartsWith, and the empty
        /// catch leaves Visibility unchanged.
        /// </summary>
        public string ParametroAcesso1
        {
            get { return _parametroAcesso1; }
            set
            {
                _parametroAcesso1 = value;
                try
                {
                    if ((value.StartsWith("E") && GerenciadorParametros.ObterParametroString(Login.EmpresaRegistrada, value) == "S") ||
                        (value.StartsWith("C") && GerenciadorParametros.ObterParametroString(Login.ClienteValrazo, value) == "S"))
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
        /// Same rule as ParametroAcesso1. Each setter overwrites Visibility, so the parameter set
        /// last decides it.
        /// </summary>
        public string ParametroAcesso2
        {
            get { return _parametroAcesso2; }
            set
            {
                _parametroAcesso2 = value;
                try
                {
                    if ((value.StartsWith("E") && GerenciadorParametros.ObterParametroString(Login.EmpresaRegistrada, value) == "S") ||
                         (value.StartsWith("C") && GerenciadorParametros.ObterParametroString(Login.ClienteValrazo, value) == "S"))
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
            get { return _parametroAcesso3; }
            set
            {
                _parametroAcesso3 = value;

                try
                {
                    if ((value.StartsWith("E") && GerenciadorParametros.ObterParametroString(Login.EmpresaRegistrada, value) == "S") ||
                        (value.StartsWith("C") && GerenciadorParametros.ObterParametroString(Login.ClienteValrazo, value) == "S"))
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
        /// The title must contain '_' with at least one character after it, or Substring throws.
        /// For "Ca_dastro", the plain text is "Ca", the underlined span is "d", and the rest is
        /// "astro". Each assignment appends a new paragraph to textoMenu and does not replace the
        /// earlier one.
        /// </summary>
        public string Titulo
        {
            get { return _titulo; }
            set
            {
                _titulo = value.ToString();

                var pTitulo = new Paragraph();
                pTitulo.Inlines.Add(value.ToString().Substring(0, value.ToString().IndexOf('_')));

                var spn = new Span();

                string corFonte = "";
                if (Login.UsuarioRegistrado != null && !string.IsNullOrEmpty(Login.UsuarioRegistrado.hexa_cor_botao))
                    corFonte = Login.UsuarioRegistrado.hexa_cor_botao;

                // The span is drawn bold and LawnGreen only when the user has no configured button
                // colour; otherwise it keeps the inherited foreground.
                if (string.IsNullOrEmpty(corFonte))
                {
                    spn.Foreground = Brushes.LawnGreen;
                    spn.FontWeight = FontWeights.Bold;
                }
                spn.TextDecorations = TextDecorations.Underline;
                spn.FontSize = 21;
                spn.FontStretch = FontStretches.UltraExpanded;
                spn.Inlines.Add(value.ToString().Substring(value.ToString().IndexOf('_') + 1, 1));
                pTitulo.Inlines.Add(spn);

                pTitulo.Inlines.Add(value.ToString().Substring(value.ToString().IndexOf('_') + 2));

                textoMenu.Blocks.Add(pTitulo);
            }
        }

        /// <summary>
        /// The upper-cased character after the first '_' in the raw title; "Ca_dastro" gives "D".
        /// </summary>
        public string Atalho
        {
            get { return Titulo.Substring(Titulo.IndexOf('_') + 1, 1).ToUpper(); }
        }

        public Image Imagem
        {
            get { return imagem; }
            set
            {
                imagem = value;
            }
        }

        /// <summary>
        /// GerenciadorCores.AplicaCorButton fills the diagonal gradient from the chosen colour, and
        /// the result becomes the button background.
        /// </summary>
        public TitaniumCorFundo Fundo
        {
            get { return _fundo; }
            set
            {
                var lgb = new LinearGradientBrush();
                lgb.StartPoint = new Point(0.5, 0.3);
                lgb.EndPoint = new Point(0.7, 1);

                Background = Titanium.Utilitarios.GerenciadorCores.AplicaCorButton(lgb, value);
                _fundo = value;
            }
        }

        public bool EstaExpandido = false;

        /// <summary>
        /// titulo1's foreground is computed once here from the background at construction time, so
        /// a later Fundo assignment does not update it.
        /// </summary>
        public PrincipalButton()
        {
            SubMenu = new List<PrincipalSubButton>();
            InitializeComponent();
            titulo1.Foreground = GerenciadorCores.ForegroundInversa(Background);
        }

        /// <summary>
        /// Height starts at 155, and with no access point it stays at 155. Otherwise a resolution
        /// string such as "1366x768" contains "x7", so the height becomes 130; it is then scaled by
        /// perc_escala_botao_menu, for example 130 × 80 / 100 = 104.
        /// </summary>
        private void PrincipalButton_Loaded(object sender, RoutedEventArgs e)
        {
            this.Height = 155;
            if (Login.PontoDeAcesso == null)
                return;

            string resolucao = System.Windows.Forms.SystemInformation.VirtualScreen.Width.ToString() + "x" + System.Windows.Forms.SystemInformation.VirtualScreen.Height.ToString();
            if (resolucao.Contains("x7"))
                this.Height = 130;

            double i = Convert.ToDouble(Login.PontoDeAcesso.perc_escala_botao_menu) / 100;
            this.Height = this.Height * i;
        }

        /// <summary>
        /// Reassigning each non-blank parameter to itself reruns its setter, so visibility reflects
        /// the current settings. They run in order 1, 2, 3, so the last non-blank one wins.
        /// </summary>
        public void Recarrega()
        {
            if (!string.IsNullOrWhiteSpace(ParametroAcesso1))
                ParametroAcesso1 = ParametroAcesso1;
            if (!string.IsNullOrWhiteSpace(ParametroAcesso2))
                ParametroAcesso2 = ParametroAcesso2;
            if (!string.IsNullOrWhiteSpace(ParametroAcesso3))
                ParametroAcesso3 = ParametroAcesso3;
        }

        /// <summary>
        /// Assumes the button sits in a Panel whose parent is also a Panel. Sibling buttons are all
        /// PrincipalButtons in the grandparent's child panels, except this one.
        /// </summary>
        public void PrincipalButton_OnClick(object sender, RoutedEventArgs e)
        {
            EstaExpandido = !EstaExpandido;
            Focus();

            var border = Template.FindName("Chrome", this) as Border;
            if (border != null)
                border.BorderThickness = new Thickness(10);

            // With sub-items, a sibling at full opacity loses its expanded flag and its border. A
            // dimmed sibling is restored to full opacity and gets a green-yellow border.
            if (SubMenu.Count > 0)
            {
                if (Parent != null)
                    foreach (var itemPanel in ((Parent as Panel).Parent as Panel).Children.OfType<Panel>())
                        foreach (var botao in itemPanel.Children.OfType<PrincipalButton>().Where(p => p != this))
                        {
                            if (botao.Opacity == 1)
                            {
                                botao.EstaExpandido = false;
                                botao.BorderBrush = Brushes.Transparent;
                            }
                            else
                            {
                                botao.Opacity = 1;
                                botao.BorderBrush = Brushes.GreenYellow;
                            }
                        }


            }
            else
            {
                foreach (var itemPanel in ((Parent as Panel).Parent as Panel).Children.OfType<Panel>())
                    foreach (var botao in itemPanel.Children.OfType<PrincipalButton>().Where(p => p != this))
                    {
                        botao.Opacity = 1;
                        botao.EstaExpandido = false;
                        botao.BorderBrush = Brushes.Transparent;
                    }
            }


            // Sub-buttons take this button's background and re-check their own visibility each
            // time they are shown.
            foreach (PrincipalSubButton subMenu in SubMenu)
            {
                if (EstaExpandido)
                {
                    subMenu.Fundo = Fundo;
                    subMenu.Visibility = Visibility.Visible;
                    subMenu.Recarrega();
                }
                else
                    subMenu.Visibility = Visibility.Collapsed;
            }

            if (SubMenu.Any())
                SubMenu.First().Focus();
        }

        /// <summary>
        /// Highlights this button and calls the lost-focus handler of every sibling, which also
        /// closes their timers, so only one button stays highlighted.
        /// </summary>
        private void PrincipalButton_OnGotFocus(object sender, RoutedEventArgs e)
        {
            var border = Template.FindName("Chrome", this) as Border;
            if (border != null)
                border.BorderThickness = new Thickness(10);

            Padding = new Thickness(5, Padding.Top, Padding.Right, 5);

            if (Parent != null)
                foreach (var itemPanel in ((Parent as Panel).Parent as Panel).Children.OfType<Panel>())
                    foreach (var botao in itemPanel.Children.OfType<PrincipalButton>().Where(p => !object.Equals(p, this)))
                        botao.PrincipalButton_OnLostFocus(null, null);

            // System.Timers.Timer fires on a worker thread, so the Elapsed work is marshalled to
            // the UI thread through Dispatcher.Invoke.
            this.Temporizador = new Timer();
            this.Temporizador.Interval = 60000;
            this.Temporizador.Enabled = true;

            this.Temporizador.Elapsed += delegate
            {
                if (this.Temporizador.Interval == 60000)
                {
                    this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(
                        delegate
                        {
                            if (Login.ContextoTitanium != null)
                                Login.ContextoTitanium.GetHashCode();
                        }));
                }
            };
            this.Temporizador.Start();
        }

        /// <summary>
        /// Removes the highlight, restores 15 padding on left and bottom, and closes the focus
        /// timer if one exists.
        /// </summary>
        private void PrincipalButton_OnLostFocus(object sender, RoutedEventArgs e)
        {
            var border = Template.FindName("Chrome", this) as Border;
            if (border != null)
                border.BorderThickness = new Thickness(0);

            Padding = new Thickness(15, Padding.Top, Padding.Right, 15);

            if (this.Temporizador != null)
                this.Temporizador.Close();
        }

        /// <summary>
        /// Hover gives the same highlight as focus, then takes focus and clears the highlight of
        /// every sibling.
        /// </summary>
        private void PrincipalButton_OnMouseEnter(object sender, MouseEventArgs e)
        {
            var border = Template.FindName("Chrome", this) as Border;
            if (border != null)
                border.BorderThickness = new Thickness(10);

            Padding = new Thickness(5, Padding.Top, Padding.Right, 5);

            Focus();


            if (Parent != null)
                foreach (var itemPanel in ((Parent as Panel).Parent as Panel).Children.OfType<Panel>())
                    foreach (var botao in itemPanel.Children.OfType<PrincipalButton>().Where(p => !object.Equals(p, this)))
                        botao.PrincipalButton_OnLostFocus(null, null);
        }

        /// <summary>
        /// Only the border and padding are restored here; the focus timer keeps running until focus
        /// is lost.
        /// </summary>
        private void PrincipalButton_OnMouseLeave(object sender, MouseEventArgs e)
        {
            var border = Template.FindName("Chrome", this) as Border;
            if (border != null)
                border.BorderThickness = new Thickness(0);

            Padding = new Thickness(15, Padding.Top, Padding.Right, 15);
        }
    }
}
