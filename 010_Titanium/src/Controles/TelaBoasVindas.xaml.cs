/*
 * Full-screen window that shows one of two images chosen by the aviso argument. It closes itself
 * after a countdown shown on its close button, or earlier through the button or a key.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace Titanium.Controles
{
    using System.Timers;
    using System.Windows;

    using System.Windows.Forms;

    using KeyEventArgs = System.Windows.Input.KeyEventArgs;

    /// <summary>
    /// Interaction logic for TelaBoasVindas.xaml
    /// </summary>
    public partial class TelaBoasVindas : Window
    {
        public System.Timers.Timer TimerShowTela;

        private int contador = 3;

        public TelaBoasVindas(string aviso)
        {
            this.InitializeComponent();

            this.Width = SystemInformation.VirtualScreen.Width;
            this.Height = SystemInformation.VirtualScreen.Height;

            // "NATAL" and "ANONOVO" each make one image visible and size it to the virtual screen,
            // 100 pixels shorter; any other value leaves both images as declared in XAML.
            if (aviso.Equals("NATAL"))
            {
                this.imagemNatal.Width = SystemInformation.VirtualScreen.Width;
                this.imagemNatal.Height = SystemInformation.VirtualScreen.Height - 100;

                this.imagemNatal.Visibility = Visibility.Visible;
                this.imagemAnoNovo.Visibility = Visibility.Hidden;
            }
            else if (aviso.Equals("ANONOVO"))
            {
                this.imagemAnoNovo.Width = SystemInformation.VirtualScreen.Width;
                this.imagemAnoNovo.Height = SystemInformation.VirtualScreen.Height - 100;

                this.imagemNatal.Visibility = Visibility.Hidden;
                this.imagemAnoNovo.Visibility = Visibility.Visible;
            }

            this.TimerShowTela = new System.Timers.Timer { Interval = 1000 };
            this.TimerShowTela.Elapsed += this.t_Elapsed;

            this.TimerShowTela.Start();
            this.fecharB_Button.Focus();
        }

        private void t_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Elapsed runs on a thread-pool thread, so the UI update goes through the window's
            // dispatcher. Starting from 3 the button reads Fechar(3), Fechar(2), Fechar(1), and
            // the fourth tick closes the window.
            this.Dispatcher.Invoke(
                () =>
                {
                    if (this.contador > 0)
                    {
                        this.fecharB_Button.Titulo = "Fechar(" + this.contador + ")";
                        this.contador--;
                    }
                    else
                    {
                        this.buttonFechar_Click(null, null);
                    }
                });
        }

        private void buttonFechar_Click(object sender, RoutedEventArgs e)
        {
            // The timer is closed first so that no further tick tries to update the closing
            // window.
            this.TimerShowTela.Close();
            this.Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape, Enter or X closes the window at once.
            if (e.Key == Key.Escape || e.Key == Key.Return ||
                e.Key == Key.X)
            {
                this.buttonFechar_Click(null, null);
            }
        }
    }
}
