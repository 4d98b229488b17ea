/*
 * Shows a wait window with a message, a ring of ellipses turned by one timer, and a dot added to
 * the message every two seconds by a second timer. The visibility handler starts both timers when
 * the window is shown and stops them when it is hidden; unloading also stops them. While they run,
 * the whole application shows the wait cursor. Close requests are always cancelled, so the window
 * is dismissed by hiding it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Input;
using System.Windows.Threading;
using System.ComponentModel;

namespace Titanium.Controles
{
    public partial class Aguarde : Window
    {
        private readonly DispatcherTimer animationTimer;
        private readonly DispatcherTimer textTimer;

        public Aguarde(String msg)
        {
            InitializeComponent();
            txtAguarde.Text = msg;

            // Both timers run at ContextIdle on this window's dispatcher, so their ticks wait
            // until higher-priority work such as input and rendering has run.
            animationTimer = new DispatcherTimer(
                DispatcherPriority.ContextIdle, this.Dispatcher);
            animationTimer.Interval = new TimeSpan(0, 0, 0, 0, 75);
            textTimer = new DispatcherTimer(
                DispatcherPriority.ContextIdle, this.Dispatcher);
            textTimer.Interval = new TimeSpan(0, 0, 0, 2, 0);
        }

        private void Start()
        {
            Mouse.OverrideCursor = Cursors.Wait;
            animationTimer.Tick += HandleAnimationTick;
            animationTimer.Start();
            textTimer.Tick += new EventHandler(TextAnimationTick);
            textTimer.Start();
        }

        private void Stop()
        {
            animationTimer.Stop();
            Mouse.OverrideCursor = Cursors.Arrow;
            animationTimer.Tick -= HandleAnimationTick;
            textTimer.Stop();
            // A new delegate for the same method and target compares equal, so this removes the
            // handler that Start added.
            textTimer.Tick -= new EventHandler(TextAnimationTick);
        }

        private void TextAnimationTick(object sender, EventArgs e)
        {
            txtAguarde.Text += ".";
        }

        private void HandleAnimationTick(object sender, EventArgs e)
        {
            // Turns the spinner 25 degrees per 75 ms tick. The modulo keeps the angle below 360:
            // 350 + 25 = 375 becomes 15.
            SpinnerRotate.Angle = (SpinnerRotate.Angle + 25) % 360;
        }

        private void HandleLoaded(object sender, RoutedEventArgs e)
        {
            const double offset = Math.PI;
            const double step = 0.47123889803846897;

            SetPosition(C0, offset, 0, step);
            SetPosition(C1, offset, 1, step);
            SetPosition(C2, offset, 2, step);
            SetPosition(C3, offset, 3, step);
            SetPosition(C4, offset, 4, step);
            SetPosition(C5, offset, 5, step);
            SetPosition(C6, offset, 6, step);
            SetPosition(C7, offset, 7, step);
            SetPosition(C8, offset, 8, step);
        }

        void SetPosition(Ellipse ellipse, double offset, double posOffSet, double step)
        {
            // Puts the ellipse on a circle of radius 25 around (25, 25). With offset π, index 0
            // gets Left 25 + sin(π)·25 = 25 and Top 25 + cos(π)·25 = 0, the top middle. Each later
            // index moves one step further round.
            ellipse.SetValue(Canvas.LeftProperty, 25.0 + Math.Sin(offset + posOffSet * step) * 25);
            ellipse.SetValue(Canvas.TopProperty, 25 + Math.Cos(offset + posOffSet * step) * 25);
        }

        private void HandleUnloaded(object sender, RoutedEventArgs e)
        {
            Stop();
        }

        private void HandleVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            bool value = (bool)e.NewValue;

            if (value) Start();
            else Stop();
        }

        private void WindowClosing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }
    }
}
