/*
 * Shows a borderless, topmost, centred status window with a pulsing message, refreshed every
 * second with the time elapsed since a given start. ExibeStatus builds the label and, if no window
 * is open, the window. It then starts a System.Timers.Timer whose ticks move onto the UI thread,
 * rewrite the static SituacaoAtual and raise the static PropertyChanged event. A handler
 * subscribed in ExibeStatus copies SituacaoAtual into the label. Fechar must come after
 * ExibeStatus: it closes that timer and window and clears the window, so the next call builds a
 * new one.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Timers;

namespace Titanium.Controles
{
    public class Carregando
    {
        private static System.Timers.Timer Temporizador = null;
        private static Window JanelaStatusProcessamento = null;

        public static string SituacaoAtual { get; set; }

        static Label MensagemLabel = null;

        public string Situacao
        {
            get { return SituacaoAtual; }
            // Raises the static event with this instance as sender, so setting Situacao also
            // refreshes the label through the handler added in ExibeStatus.
            set { SituacaoAtual = value; var handler = PropertyChanged; if (handler != null) handler(this, new PropertyChangedEventArgs("Situacao")); }
        }

        public static void ExibeStatus(string mensagemStatus, DateTime horaInicioStatus)
        {
            PropertyChanged += delegate(object sender, PropertyChangedEventArgs args)
            {
                if (args.PropertyName == "Situacao")
                { MensagemLabel.Content = SituacaoAtual; }
            };

            SituacaoAtual = mensagemStatus;

            MensagemLabel = new Label
            {
                Margin = new Thickness(30),
                FontSize = 30,
                FontWeight = FontWeights.Bold,
                Foreground = Brushes.Lavender,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                Content = SituacaoAtual
            };

            // The window is created only when none is open. A later call while it is open just
            // swaps in the new label, and only the label created together with the window gets the
            // pulsing animation.
            if ( JanelaStatusProcessamento == null )
            {
                JanelaStatusProcessamento = new Window
                {
                    Background = Brushes.Gray,
                    ShowInTaskbar = false,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    WindowStyle = WindowStyle.None,
                    AllowsTransparency = true,
                    Topmost = true,
                    SizeToContent = SizeToContent.WidthAndHeight
                };

                JanelaStatusProcessamento.Show();

                // Opacity goes from 0 to 1 in one second and back again, forever, which gives a
                // two-second pulse.
                var animacao = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromSeconds(1)))
                            {
                                AutoReverse = true,
                                RepeatBehavior = RepeatBehavior.Forever
                            };
                
                MensagemLabel.BeginAnimation(UIElement.OpacityProperty, animacao);
                
            }

            JanelaStatusProcessamento.Content = MensagemLabel;

            // Ticks arrive on a pool thread, so Dispatcher.Invoke is needed before touching the
            // label. The first tick comes after 1000 ms, so for the first second the label shows
            // the bare message. After that it shows the message, a space and the elapsed-time text
            // from GerenciadorTempo.
            Temporizador = new System.Timers.Timer {Interval = 1000, Enabled = true};
            Temporizador.Elapsed += delegate
                                        {
                                            {
                                                Application.Current.Dispatcher.Invoke( new System.Action( () =>
                                                {
                                                    SituacaoAtual = mensagemStatus + " " + Titanium.Utilitarios.GerenciadorTempo.TempoDecorridoHhMmSs(horaInicioStatus, DateTime.Now);
                                                    var handler = PropertyChanged;
                                                    if (handler != null) handler(null, new PropertyChangedEventArgs("Situacao"));
                                                }));
                                            }
                                        };
            Temporizador.Start();

        }

        public static void Fechar()
        {
            // Throws if ExibeStatus was never called, because both fields are still null.
            Temporizador.Close();
            JanelaStatusProcessamento.Close();
            JanelaStatusProcessamento = null;
        }

        public static event PropertyChangedEventHandler PropertyChanged;
    }

}
