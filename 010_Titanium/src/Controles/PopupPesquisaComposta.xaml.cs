/*
 * Shows a composite search panel in a modal-style window and reports whether the user confirmed
 * it. F9 or the confirm button copies the panel's filter, raises PesquisaSucesso and hides the
 * window. Escape or cancel closes it with Sucesso false. A one-second timer closes the window if
 * no key has been pressed by about the seventh tick.
 */
#region using

using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using MouseKeyboardLibrary;

#endregion

namespace Titanium.Controles
{
    public partial class PopupPesquisaComposta
    {
        /// <summary>
        /// Set only on confirm, from the panel's IPesquisaComposta.Filtro.
        /// </summary>
        public Func<object, bool> Filtro;
        public UIElement PainelPesquisaComposta;
        /// <summary>
        /// True only when the window is built without an owner.
        /// </summary>
        public bool PrimeiroUso;
        public event EventHandler PesquisaSucesso;

        public bool Sucesso = false;

        public PopupPesquisaComposta(Window owner, UIElement painelPesquisaComposta)
        {
            Owner = owner;
            PainelPesquisaComposta = painelPesquisaComposta;

            if (Owner != null)
            {
                Owner.Opacity = 0.7;
                Owner.OpacityMask = Brushes.Black;
            }
            else
                PrimeiroUso = true;

            InitializeComponent();

            camposPesquisaPanel.Children.Add(painelPesquisaComposta);

            Loaded += delegate
            {
                // Sends a simulated Tab key after loading, so focus moves into the search panel.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            };


            // The window is closed after about seven seconds if no key is pressed: ticks one to
            // six raise i from 0 to 6, and the seventh tick sees i > 5. Any key press stops this
            // for the window's lifetime.
            var Cronometro = new DispatcherTimer
            {
                Interval = new TimeSpan(0, 0, 1)
            };

            Cronometro.Start();

            var i = 0;
            bool teclaPressionada = false;

            this.PreviewKeyDown += delegate(object sender, KeyEventArgs e)
            {
                teclaPressionada = true;
            };

            Cronometro.Tick += delegate
            {
                if (i > 5 && teclaPressionada == false)
                    Close();
                else
                    i++;
            };
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Sucesso = true;
            Filtro = (PainelPesquisaComposta as IPesquisaComposta).Filtro;
            // Subscribers are notified before the window hides, so they can read Sucesso and
            // Filtro while it is still on screen.
            PesquisaSucesso(null, null);

            try
            {
                Hide();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Escape is marked handled before cancelling. F9 is marked handled after confirming.
        /// </summary>
        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null,null);
            }
            if (e.Key == Key.F9)
            {
                confirmarButton_OnClick(null, null);
                e.Handled = true;
            }


        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Sucesso = false;

            Close();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }
    }
}
