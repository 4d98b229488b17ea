/*
 * Holds a current-task string whose setter raises TarefaAtualModificada on every assignment, plus
 * a static ExibeStatus that builds a borderless, topmost, dark-orange window with the message
 * label and an animated loader GIF, keeping the window and label in static fields. ExibeStatus
 * then starts a BackgroundWorker. Its DoWork hooks the task-change event to ReportProgress, and
 * ProgressChanged assigns the message as the current task. On completion the message is written to
 * StatusAtual of the static Owner, cast to Principal.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Titanium.Controles;

namespace Titanium
{
    public class StatusProcessamento
    {
        /// <summary>
        /// Static and overwritten by each ExibeStatus call; the completion handler reads it only
        /// when the worker finishes, so a later call made before then changes which window receives
        /// the status.
        /// </summary>
        public static Window Owner;

        /// <summary>
        /// Shared by all calls; each ExibeStatus replaces both the window and the label.
        /// </summary>
        private static Window AlertaWindow;
        private static Label AlertaLabel;

        private string tarefaAtual;

        public string TarefaAtual
        {
            get
            {
                return tarefaAtual;
            }
            set
            {
                tarefaAtual = value;
                // Copying the delegate to a local before the null check keeps a handler removed on
                // another thread between the check and the call from being invoked as null.
                var handler = TarefaAtualModificada;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler TarefaAtualModificada;

        public static void ExibeStatus(Window owner, string mensagem)
        {
            var stackPanel = new Titanium.Controles.StackPanel
            {
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center
            };

            // The "Aguarde..." text is replaced by the caller's message before the worker starts.
            AlertaLabel = new Label
            {
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                Content = "Aguarde..."
            };

            // BeginInit/EndInit bracket the UriSource assignment so the bitmap loads with that
            // source; the pack URI addresses the loader.gif resource compiled into the Titanium
            // assembly.
            var imagem = new System.Windows.Media.Imaging.BitmapImage();
            imagem.BeginInit();
            imagem.UriSource = new Uri("pack://application:,,,/Titanium;component/Images/loader.gif", UriKind.RelativeOrAbsolute);
            imagem.EndInit();
            Image statusImage = new System.Windows.Controls.Image
            {
                Height = 11,
                Width = 43,
                Stretch = Stretch.None,
                VerticalAlignment = VerticalAlignment.Center,
                Source = imagem
            };
            // WpfAnimatedGif plays the GIF frames; a plain Source shows only the first frame.
            WpfAnimatedGif.ImageBehavior.SetAnimatedSource(statusImage, imagem);

            stackPanel.Children.Add(AlertaLabel);
            stackPanel.Children.Add(statusImage);

            // With Manual startup location the fixed Left 300 and Top 100 are used as given, in
            // device-independent units.
            AlertaWindow = new Window
            {
                Content = stackPanel,
                WindowStartupLocation = WindowStartupLocation.Manual,
                Left = 300,
                Top = 100,
                Height = 140,
                Width = 600,
                Topmost = true,
                Background = Brushes.DarkOrange,
                Foreground = Brushes.White,
                WindowStyle = WindowStyle.None,
                FontSize = 14,
                ShowInTaskbar = false,
                ResizeMode = ResizeMode.CanResizeWithGrip,
            };
            Owner = owner;

            // Each call gets its own instance, captured by the worker lambdas below.
            var gerenciadorStatus = new StatusProcessamento();
            AlertaLabel.Content = mensagem;

            var msgWorker = new BackgroundWorker {WorkerReportsProgress = true};
            msgWorker.DoWork += (o, args) =>
                                    {
                                        // DoWork runs on a pool thread and only subscribes, so
                                        // each later assignment to TarefaAtual reports progress
                                        // carrying the new value.
                                        gerenciadorStatus.TarefaAtualModificada += (sender, e) => msgWorker.ReportProgress(0, gerenciadorStatus.TarefaAtual);
                                    };
            msgWorker.ProgressChanged += (o, args) =>
                                             {
                                                 gerenciadorStatus.TarefaAtual = mensagem;
                                             };
            msgWorker.RunWorkerCompleted += (o, args) =>
                                                {
                                                    (Owner as Principal).StatusAtual = mensagem;
                                                };
            // Returns at once; ExibeStatus does not wait for the worker to complete.
            msgWorker.RunWorkerAsync();
        }
    }
}
