using System.Windows;

namespace Titanium.Controles.Helpers
{
    /// <summary>
    /// Focus behaviours set from XAML. UpdateSourceOnLostFocus writes the text box's Text binding back to its
    /// source when the box loses focus.
    /// </summary>
    public static class FocoBehavior
    {
        public static readonly DependencyProperty UpdateSourceOnLostFocusProperty = DependencyProperty.RegisterAttached(
            "UpdateSourceOnLostFocus", typeof(bool), typeof(FocoBehavior), new PropertyMetadata(false, UpdateSourceOnLostFocusAlterado));

        public static bool GetUpdateSourceOnLostFocus(DependencyObject elemento)
        {
            return (bool)elemento.GetValue(UpdateSourceOnLostFocusProperty);
        }

        public static void SetUpdateSourceOnLostFocus(DependencyObject elemento, bool valor)
        {
            elemento.SetValue(UpdateSourceOnLostFocusProperty, valor);
        }

        private static void UpdateSourceOnLostFocusAlterado(DependencyObject elemento, DependencyPropertyChangedEventArgs e)
        {
            var caixa = elemento as System.Windows.Controls.TextBox;
            if (caixa == null) return;
            caixa.LostFocus -= AtualizaOrigem;
            if ((bool)e.NewValue) caixa.LostFocus += AtualizaOrigem;
        }

        private static void AtualizaOrigem(object sender, RoutedEventArgs e)
        {
            var expressao = ((System.Windows.Controls.TextBox)sender).GetBindingExpression(System.Windows.Controls.TextBox.TextProperty);
            if (expressao != null) expressao.UpdateSource();
        }
    }
}
