/*
 * A right-to-left text box that selects all its text whenever it gains focus or receives a mouse
 * press, so typing replaces the whole value, and moves focus to the next control when Return is
 * pressed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Titanium.Controles
{
    class MoedaTextBox : TextBox, IControleValrazo
    {
        public MoedaTextBox()
        {
            AutoWordSelection = true;
            FlowDirection = FlowDirection.RightToLeft;
            GotFocus += MoedaTextBox_GotFocus;
            PreviewKeyDown += tabularComTeclaEnter;
            Loaded += verificaValidade;
            LostFocus += ModificaBordas;
            MouseDown += MoedaTextBox_MouseDown;        
        }

        private void MoedaTextBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.SelectAll();
        }

        public void MoedaTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            this.SelectAll();
        }
        private void tabularComTeclaEnter(object sender, KeyEventArgs e)
        {
            UIElement keyDownedElement = e.OriginalSource as UIElement;
            // Return is not marked as handled here, unlike the password box and search button
            // handlers, so the key event keeps routing after focus has moved.
            if (e.Key == Key.Return)
            {
                keyDownedElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
    }
}
