/*
 * A small search button showing an image that never takes keyboard focus. Clicking it gives focus
 * to the element placed just before it in its parent panel, which is the field it belongs to.
 * AlignPosition maps the name of a System.Drawing.ContentAlignment value onto the WPF alignments
 * of the content panel. Enter moves focus to the next control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Xceed.Wpf.Toolkit.Core.Converters;

namespace Titanium.Controles
{
    public class PesquisaButton : TitaniumButton
    {
        /// <summary>
        /// Defaults to MiddleCenter, which the setter maps to centred on both axes.
        /// </summary>
        private System.Drawing.ContentAlignment alignPosition = System.Drawing.ContentAlignment.MiddleCenter;

        // Where the search icon sits inside the button (XAML sets AlignPosition="BottomRight").
        public System.Drawing.ContentAlignment AlignPosition
        {
            get { return alignPosition; }
            set
            {
                alignPosition = value;
                // The name is split by its prefix and suffix. For example, "BottomRight" starts
                // with "Bottom" and ends with "Right", giving Bottom and Right, while
                // "MiddleCenter" matches neither test on either axis, giving Center and Center.
                var nome = value.ToString();
                // Content is the StackPanel built in the constructor, so the alignment applies to
                // the panel holding the image.
                var icone = (FrameworkElement)Content;
                icone.VerticalAlignment = nome.StartsWith("Top") ? VerticalAlignment.Top : nome.StartsWith("Bottom") ? VerticalAlignment.Bottom : VerticalAlignment.Center;
                icone.HorizontalAlignment = nome.EndsWith("Left") ? HorizontalAlignment.Left : nome.EndsWith("Right") ? HorizontalAlignment.Right : HorizontalAlignment.Center;
            }
        }

        public PesquisaButton() : base()
        {
            InitializeComponent();
            this.Content = new StackPanel() { Orientation = Orientation.Horizontal };
            this.Width = 30;
            this.Height = 28;
            BitmapImage bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.UriSource = new Uri(@"pack://application:,,,/Titanium;component/Images/findF10.png");
            bitmap.EndInit();
            (this.Content as StackPanel).Children.Add(new Image()
            {
                Source = bitmap
            });
            this.Background = Brushes.BlueViolet;
            this.IsTabStop = false;
            // IsTabStop and Focusable are turned off so that Tab and arrow keys pass over the
            // button and focus stays with the field.
            this.Focusable = false;
            this.Margin = new Thickness(0, 0, 0, 0);
            this.VerticalAlignment = VerticalAlignment.Center;
            this.Click += (o, args) =>
            {
                try
                {
                    // The element at IndexOf(this) is the button itself, so the null test passes
                    // whenever the button sits in a Panel. The element at one index lower is the
                    // one that receives focus.
                    var canidadePesquisa = (this.Parent as Panel).Children[(this.Parent as Panel).Children.IndexOf(this)];
                    if (canidadePesquisa != null) (this.Parent as Panel).Children[(this.Parent as Panel).Children.IndexOf(this) - 1].Focus();
                }
                catch (Exception)
                {
                    // If the button is the first child, index -1 throws; if the parent is not a
                    // Panel, the cast yields null and throws. Either way the click does nothing.
                    return;
                }
            };

            this.PreviewKeyDown += (sender, args) =>
            {
                if (args.Key == Key.Enter)
                {
                    args.Handled = true;
                    this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
            };
        }
    }
}
