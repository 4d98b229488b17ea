/*
 * A WPF radio button with a fixed look that highlights itself while focused and moves focus itself
 * on Enter, Up and Down instead of leaving those keys to the default handling. The constructor
 * sets the look and wires the focus and key handlers. The Loaded handler then rebuilds any
 * IsChecked binding so the control does not stay in the null (indeterminate) state. Validation
 * state is kept in plain fields and read back through the properties and the getValid and
 * getMensagemErro methods; nothing in the class sets IsValid itself.
 */
using MahApps.Metro.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Titanium.Controles
{
    public class RadioButton : System.Windows.Controls.RadioButton, IControleValrazo
    {
        private bool isValid;

        private string mensagemErro;

        private string nomeCampo;
        public bool IsValid
        {
            get
            {
                return isValid;
            }
            set
            {
                isValid = value;
            }
        }

        /// <summary>
        /// Fixed text whatever the state, unlike MensagemErro, which callers set and
        /// getMensagemErro returns.
        /// </summary>
        public string InvalidMessage
        {
            get
            {
                return "O valor digitado não é válido.";
            }
        }

        public string MensagemErro
        {
            get
            {
                return mensagemErro;
            }
            set
            {
                mensagemErro = value;
            }
        }

        public string NomeCampo
        {
            get
            {
                return nomeCampo;
            }
            set
            {
                nomeCampo = value;
            }
        }

        //Se for true informar o sistema da tabulação para o botão
        private bool acp = false;

        /// <summary>
        /// When true, Enter is left to the normal handling instead of moving focus; Up and Down are
        /// still taken over in efetuaTabulacao.
        /// </summary>
        public bool SobrescreveTabulacao
        {
            get { return acp; }
            set { acp = value; }
        }

        public RadioButton()
        {
            this.FlowDirection = System.Windows.FlowDirection.LeftToRight;
            this.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(efetuaTabulacao);
            this.Margin = new Thickness(3);
            this.GotFocus += RadioButton_GotFocus;
            this.LostFocus += RadioButton_LostFocus;
            this.VerticalAlignment = VerticalAlignment.Center;
            this.FontSize = 13;
            this.RenderSize = new System.Windows.Size(35, 35);
            this.BorderThickness = new Thickness(1);
            this.BorderBrush = System.Windows.Media.Brushes.DarkBlue;
            this.Foreground = System.Windows.Media.Brushes.Black;
            this.IsChecked = false;

            // Runs on each Loaded event, after bindings from markup are in place, so
            // GetBindingExpression can find a binding set in XAML.
            Loaded += (o, args) =>
            {
                {
                    // A null IsChecked is forced to false before any binding is rebuilt.
                    if (!this.IsChecked.HasValue)
                        SetValue(ToggleButton.IsCheckedProperty, false);
                    BindingExpression thisBinding = GetBindingExpression(ToggleButton.IsCheckedProperty);
                    // Without a binding on IsChecked there is nothing to rebuild, and the false
                    // value stays.
                    if (thisBinding == null) return;
                    // Copy of the existing binding with NotifyOnTargetUpdated on, so TargetUpdated
                    // fires each time the source pushes a value; only the path, mode and converter
                    // settings are carried over.
                    Binding newBinding = new Binding
                    {
                        NotifyOnSourceUpdated = true,
                        NotifyOnTargetUpdated = true,
                        Path = thisBinding.ParentBinding.Path,
                        Mode = thisBinding.ParentBinding.Mode,
                        Converter = thisBinding.ParentBinding.Converter,
                        ConverterParameter = thisBinding.ParentBinding.ConverterParameter,
                        ConverterCulture = thisBinding.ParentBinding.ConverterCulture
                    };
                    // At most one source kind is copied, checked in the order Source, ElementName,
                    // RelativeSource; with none of them set the new binding resolves against the
                    // DataContext.
                    if (thisBinding.ParentBinding.Source != null)
                        newBinding.Source = thisBinding.ParentBinding.Source;
                    else if (thisBinding.ParentBinding.ElementName != null)
                        newBinding.ElementName = thisBinding.ParentBinding.ElementName;
                    else if (thisBinding.ParentBinding.RelativeSource != null)
                        newBinding.RelativeSource = thisBinding.ParentBinding.RelativeSource;
                    // A null value from the source would leave the button indeterminate; this
                    // turns it back into false after every update from the source.
                    this.TargetUpdated += (sender, e) =>
                    {
                        if (!this.IsChecked.HasValue) SetValue(ToggleButton.IsCheckedProperty, false);
                    };
                    // Setting the new binding replaces the original one on IsChecked.
                    this.SetBinding(ToggleButton.IsCheckedProperty, newBinding);
                }
            };
        }

        /// <summary>
        /// Border goes back to 1 and gray on leaving focus; the background only resets when the
        /// button is enabled or checked, so a disabled, unchecked button keeps the transparent
        /// background from defineEditavel.
        /// </summary>
        void RadioButton_LostFocus(object sender, RoutedEventArgs e)
        {
            this.BorderThickness = new System.Windows.Thickness(1);
            this.BorderBrush = System.Windows.Media.Brushes.Gray;
            if (this.IsEnabled || this.IsChecked == true)
                Background = System.Windows.Media.Brushes.White;
        }

        /// <summary>
        /// Same condition as in LostFocus; the one focus brush is used for both border and
        /// background.
        /// </summary>
        void RadioButton_GotFocus(object sender, RoutedEventArgs e)
        {
            this.BorderThickness = new System.Windows.Thickness(3);
            this.BorderBrush = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFromString("#856BEF6B");
            if (this.IsEnabled || this.IsChecked == true)
                Background = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFromString("#856BEF6B");
        }

        /// <summary>
        /// Transparent marks a read-only button; LostFocus later keeps that background unless the
        /// button is checked.
        /// </summary>
        public void defineEditavel(bool isEditavel)
        {
            this.IsEnabled = isEditavel;

            if (!this.IsEnabled)
                this.Background = System.Windows.Media.Brushes.Transparent;
            else
                this.Background = System.Windows.Media.Brushes.White;
        }
        public bool getValid()
        {
            return isValid;
        }

        public void ModificaBordas(object sender, RoutedEventArgs e)
        {

        }

        public string getMensagemErro()
        {
            return this.MensagemErro;
        }

        /// <summary>
        /// Controla o efeito das teclas de direção e do enter
        /// dentro do Textbox, renicia o evento de tabulação
        /// automático do WPF, gerando este efeito manualmente
        /// </summary>
        private void efetuaTabulacao(Object sender, KeyEventArgs e)
        {
            // PreviewKeyDown tunnels, so this runs before the radio button's own key handling;
            // marking the event handled stops the default arrow-key movement inside the group.
            UIElement _element = e.OriginalSource as UIElement;
            // Enter acts like Tab and moves to the next control in tab order, unless
            // SobrescreveTabulacao is true.
            if (e.Key == System.Windows.Input.Key.Return && !this.SobrescreveTabulacao)
            {
                e.Handled = true;
                _element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            else if (e.Key == System.Windows.Input.Key.Up)
            {
                e.Handled = true;
                _element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                // Records on Principal that the last move was upward; Down and Enter leave this
                // flag as it is.
                Principal.TeclaUpPressionada = true;
                e.Handled = true;
            }
            else if (e.Key == System.Windows.Input.Key.Down)
            {
                e.Handled = true;
                _element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
            }
        }
    }
}
