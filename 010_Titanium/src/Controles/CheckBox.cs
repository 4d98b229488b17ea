/*
 * A two-state WPF check box with a fixed look, a thick green border while focused, keyboard
 * navigation where Enter and the arrow keys move focus, and a guard that turns a null IsChecked
 * into false. The constructor sets the appearance and wires the handlers, and its Loaded handler
 * rebuilds any IsChecked binding once the element is in the tree. Up and Left also set the shared
 * Principal.TeclaUpPressionada flag, which ComboBox reads when it gets focus. Editability is
 * switched by defineEditavel, and validity is read through getValid and getMensagemErro.
 */
using System.Windows.Input;

namespace Titanium.Controles
{
    public class CheckBox : System.Windows.Controls.CheckBox, IControleValrazo
    {
        private bool isValid;
        private string mensagemErro;

        public bool IsValid
        {
            get { return isValid; }
            set { isValid = value; }
        }
        /// <summary>
        /// A fixed text, separate from MensagemErro, which stays null until something assigns it.
        /// </summary>
        public string InvalidMessage => "O valor digitado não é válido.";
        public string MensagemErro
        {
            get { return mensagemErro; }
            set { mensagemErro = value; }
        }

        public CheckBox()
        {
            FlowDirection = System.Windows.FlowDirection.LeftToRight;
            PreviewKeyDown += efetuaTabulacao;
            GotFocus += CheckBox_GotFocus;
            LostFocus += CheckBox_LostFocus;

            VerticalAlignment = System.Windows.VerticalAlignment.Center;
            VerticalContentAlignment = System.Windows.VerticalAlignment.Center;

            Height = 30;
            BorderBrush = System.Windows.Media.Brushes.Black;
            IsChecked = false;

            // Lets a tooltip still show while the box is disabled, as it is after
            // defineEditavel(false).
            SetValue(System.Windows.Controls.ToolTipService.ShowOnDisabledProperty, true);

            // Drops the default dotted focus rectangle, so focus shows only through the border and
            // background that CheckBox_GotFocus sets.
            FocusVisualStyle = null;

            // With three-state off, a click never produces null, so a null can come only from code
            // or a binding, and the Loaded handler below covers that.
            IsThreeState = false;
            // On load a null IsChecked becomes false. If IsChecked is bound, the binding is
            // replaced by one on the same Path with target notifications, so a null pushed from
            // the source is turned back into false. Path, mode, converter and source are carried
            // into the new binding.
            this.Loaded += delegate
            {
                if (!IsChecked.HasValue)
                    SetValue(IsCheckedProperty, false);

                var exp = GetBindingExpression(IsCheckedProperty);

                if (exp == null)
                    return;

                var newBinding = new System.Windows.Data.Binding
                {
                    NotifyOnSourceUpdated = true,
                    NotifyOnTargetUpdated = true,
                    Path = exp.ParentBinding.Path,
                    Mode = exp.ParentBinding.Mode,
                    Converter = exp.ParentBinding.Converter,
                    ConverterParameter = exp.ParentBinding.ConverterParameter,
                    ConverterCulture = exp.ParentBinding.ConverterCulture
                };
                if (exp.ParentBinding.Source != null)
                    newBinding.Source = exp.ParentBinding.Source;
                else if (exp.ParentBinding.ElementName != null)
                    newBinding.ElementName = exp.ParentBinding.ElementName;
                else if (exp.ParentBinding.RelativeSource != null)
                    newBinding.RelativeSource = exp.ParentBinding.RelativeSource;

                TargetUpdated += (o, args) =>
                {
                    if (!IsChecked.HasValue)
                        SetValue(IsCheckedProperty, false);
                };

                SetBinding(IsCheckedProperty, newBinding);

                if (Content == null)
                    Width = 25;
            };
        }

        private void CheckBox_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            BorderThickness = new System.Windows.Thickness(1);
            BorderBrush = System.Windows.Media.Brushes.Black;

            // White is applied unless the box is both disabled and not checked. A disabled,
            // unchecked box keeps its current background, such as the transparent one from
            // defineEditavel(false).
            if (!(!IsEnabled && IsChecked != true))
                Background = System.Windows.Media.Brushes.White;
        }

        public void CheckBox_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            BorderThickness = new System.Windows.Thickness(3);
            BorderBrush = System.Windows.Media.Brushes.Green;

            // Same rule as on losing focus: a disabled, unchecked box keeps its background, and
            // any other box gets the highlight brush parsed from the hex string.
            if (!(!IsEnabled && IsChecked != true))
                Background = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFromString("#856BEF6B");
        }
        /// <summary>
        /// Couples hit testing and IsEnabled, so a non-editable box takes neither clicks nor focus
        /// and gets a transparent background, while true restores white.
        /// </summary>
        public void defineEditavel(bool isEditavel)
        {
            IsHitTestVisible = isEditavel;
            IsEnabled = isEditavel;

            if (!IsHitTestVisible)
                Background = System.Windows.Media.Brushes.Transparent;
            else
                Background = System.Windows.Media.Brushes.White;

            Background = IsHitTestVisible ? System.Windows.Media.Brushes.White : System.Windows.Media.Brushes.Transparent;
        }

        public bool getValid()
        {
            return isValid;
        }

        public void ModificaBordas(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        public string getMensagemErro()
        {
            return MensagemErro;
        }

        /// <summary>
        /// Sends Enter, Down and Right to the next focusable element and Up and Left to the
        /// previous one, marking each key handled. When the box is not hit-test visible, every key
        /// except Tab is also marked handled, so Space cannot toggle a box made read-only by
        /// defineEditavel.
        /// </summary>
        private void efetuaTabulacao(object sender, KeyEventArgs e)
        {
            var uiElement = e.OriginalSource as System.Windows.UIElement;

            if (e.Key == Key.Return)
            {
                e.Handled = true;
                uiElement.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
            }

            else if (e.Key == Key.Up || e.Key == Key.Left)
            {
                e.Handled = true;
                uiElement.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Previous));
                // Tells a ComboBox that receives focus next that it came by backward navigation,
                // so that ComboBox keeps its list closed.
                Principal.TeclaUpPressionada = true;

            }
            else if (e.Key == Key.Down || e.Key == Key.Right)
            {
                e.Handled = true;
                uiElement.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
            }

            if (e.Key != Key.Tab && !IsHitTestVisible)
            {
                e.Handled = true;
            }
        }
    }
}
