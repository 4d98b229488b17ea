/*
 * Adds the FormataPasswordBox extension, which gives a standard WPF PasswordBox a fixed height,
 * font size and border colour, a green bold look while it has focus, and arrow and Enter key
 * navigation between fields. The static class shares its name with the WPF type, so the WPF type
 * is always written fully qualified.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Titanium.Controles
{
    public static class PasswordBox
    {
        /// <summary>
        /// Call this once per box; each call attaches another set of focus and key handlers.
        /// </summary>
        public static void FormataPasswordBox(this System.Windows.Controls.PasswordBox passwordBox)
        {
            passwordBox.FlowDirection = FlowDirection.LeftToRight;
            passwordBox.VerticalContentAlignment = VerticalAlignment.Center;
            passwordBox.Height = 30;
            passwordBox.FontSize = 16;
            passwordBox.BorderBrush = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFromString("#FF7F9DB9");
            passwordBox.GotFocus += (o, args) =>
            {
                passwordBox.SelectAll();
                passwordBox.Background = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFromString("#FF8DFF8D");
                passwordBox.FontWeight = FontWeights.Bold;
            };

            // Up moves focus back, and Down or Enter moves it forward. Handled is set so that the
            // box itself does nothing further with these keys.
            passwordBox.PreviewKeyDown += (o, args) =>
            {
                UIElement keyDownedElement = args.OriginalSource as UIElement;
                if (args.Key == Key.Up)
                {
                    keyDownedElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                    args.Handled = true;
                }

                if (args.Key == Key.Down || args.Key == Key.Enter)
                {
                    keyDownedElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                    args.Handled = true;
                }
            };

            passwordBox.LostFocus += (o, args) =>
            {
                passwordBox.Background = System.Windows.Media.Brushes.White;
                // Resets the border to the same colour set at start, which undoes any border
                // change made while the box had focus.
                passwordBox.BorderBrush = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFromString("#FF7F9DB9");
                passwordBox.FontWeight = FontWeights.Normal;
            };
            
        }
    }
}
