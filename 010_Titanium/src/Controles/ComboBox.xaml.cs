/*
 * An editable WPF combo box for data-entry forms that validates a required selection,
 * auto-completes typed text against ItemCaixaCombinacao items, and moves focus between form fields
 * from the keyboard. The constructor wires the handlers, and OnLoaded applies the standard look
 * and turns editing and text search on. Gaining focus may open the list and pick the first item,
 * and losing focus validates and recolours the border. The key handlers move focus on Enter and
 * the arrows, open or close the list, and can simulate Tab after a "-" label. The static
 * Principal.TeclaUpPressionada flag is set on backward moves and cleared on the next key, and it
 * keeps the list closed when focus arrives from below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using FontFamily = System.Windows.Media.FontFamily;
using FontStyle = System.Windows.FontStyle;
using IInvokeProvider = System.Windows.Automation.Provider.IInvokeProvider;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;

using ComboBox = Titanium.Controles.ComboBox;

using Control = System.Windows.Controls.Control;

using Keyboard = System.Windows.Input.Keyboard;
using MessageBox = System.Windows.MessageBox;

namespace Titanium.Controles
{
    /// <summary>
    ///     Interação lógica para Combobox.xaml
    /// </summary>
    public partial class ComboBox : IControleValrazo
    {
        private bool isValid;
        /// <summary>
        /// When true, verificaValidade reports a null SelectedItem as invalid, but only while the
        /// box is enabled, visible and not read-only.
        /// </summary>
        public bool RejeitaNulo { get; set; }
        /// <summary>
        /// When true, gaining focus opens the list even when text is present, and releasing Enter
        /// or Tab on the box opens it as well.
        /// </summary>
        public bool AbreAoFocar { get; set; }
        public string MensagemErro { get; set; }
        public string NomeCampo { get; set; }
        /// <summary>
        /// When false, ModificaBordas replaces an empty or blank text by selecting the first item.
        /// </summary>
        public bool PermiteSelecaoVazia { get; set; }
        /// <summary>
        /// When true, OnLoaded leaves FontSize and Height as set in markup instead of forcing 16
        /// and 30.
        /// </summary>
        public bool TamanhoPersonalizado { get; set; }
        public System.Windows.Media.Brush CorDeFundo { get; set; }
        /// <summary>
        /// Applied as Foreground in OnLoaded, and null falls back to blue.
        /// </summary>
        public System.Windows.Media.Brush CorDeFrente { get; set; }
        // A text shown in a Label placed before the control in its panel (see TextBox.Label).
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(ComboBox));
        public string Label { get { return (string)GetValue(LabelProperty); } set { SetValue(LabelProperty, value); } }
        /// <summary>
        /// Only the handlers are wired here. Values that markup may set (Label, CorDeFrente,
        /// TamanhoPersonalizado) are read in OnLoaded, after the XAML has been applied.
        /// </summary>
        public ComboBox()
        {
            Loaded += OnLoaded;
            LostFocus += ModificaBordas;
            GotFocus += ComboBox_GotFocus;

            // A lone space typed into the box is cleared, so a blank entry never counts as text.
            TextInput += (sender, e) =>
            {
                if (Text == " ")
                    Text = "";
            };
            // After the list closes, the selection in the inner edit box collapses to a caret at
            // the start, so the next keystroke does not replace the text. If no TextBox is found,
            // the cast yields null, and the exception from setting its properties is swallowed
            // like any other.
            DropDownClosed += (sender, e) =>
            {
                try
                {
                    if (!IsEditable)
                        return;

                    var box = (System.Windows.Controls.TextBox)GetDescendantByType(this, typeof(System.Windows.Controls.TextBox));
                    box.SelectionStart = 0;
                    box.SelectionLength = 0;
                }
                catch
                {
                }
            };

            // One style serves both the box and its item containers, and its trigger paints the
            // foreground red when IsSelected is true, which marks the selected entry in the list.
            var style = new Style();
            var dataTrigger = new Trigger
            {
                Property = IsSelectedProperty,
                Value = true
            };
            dataTrigger.Setters.Add(new Setter(ForegroundProperty, System.Windows.Media.Brushes.Red));
            style.Triggers.Add(dataTrigger);
            Style = style;
            ItemContainerStyle = this.Style;
            // A VirtualizingStackPanel creates containers only for visible entries, which keeps
            // long lists quick to open.
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(VirtualizingStackPanel)));

            DropDownOpened += ComboBox_DropDownOpened;
            PreviewKeyDown += ComboBox_PreviewKeyDown;
            KeyUp += ComboBox_OnKeyUp;
        }

        /// <summary>
        ///     Rajada de configuração que permite a padronizaçao das ComboBoxes.
        ///     a configuração por Styles não é possível (pelo xaml), porque o texto da combo padrão não herda essas informações!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="routedEventArgs"></param>
        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            TextBox.ExibeRotulo(this, Label, false);
            Foreground = CorDeFrente ?? System.Windows.Media.Brushes.Blue;
            FontWeight = FontWeights.SemiBold;
            BorderBrush = System.Windows.Media.Brushes.LightSlateGray;

            var alinham = VerticalAlignment.Center;
            VerticalContentAlignment = alinham;
            VerticalAlignment = alinham;

            var horizontal = HorizontalAlignment.Left;
            HorizontalAlignment = horizontal;
            HorizontalContentAlignment = horizontal;

            FlowDirection = System.Windows.FlowDirection.LeftToRight;

            if (!TamanhoPersonalizado)
            {
                FontSize = 16;
                Height = 30;
            }

            // Editing and case-insensitive text search are forced on regardless of markup, and the
            // handlers look up the PART_EditableTextBox of the editable template.
            IsEditable = IsTextSearchEnabled = true;
            IsTextSearchCaseSensitive = false;
        }

        private void ComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!IsEnabled) return;

            if (!IsReadOnly)
            {
                FontWeight = FontWeights.Bold;
            }
            // Without a PART_EditableTextBox, none of the list or selection logic below runs.
            var box = (System.Windows.Controls.TextBox)Template.FindName("PART_EditableTextBox", this);
            if (box != null)
            {
                try
                {
                    // Without AbreAoFocar, the list opens only when the edit text is empty. In
                    // every case it stays closed when focus arrived through Up or Left, which set
                    // Principal.TeclaUpPressionada. Example: AbreAoFocar false and text "ABC"
                    // gives closed; empty text and the flag false gives open.
                    if (!AbreAoFocar)
                        IsDropDownOpen = false;

                    if (AbreAoFocar || string.IsNullOrEmpty(box.Text))
                        IsDropDownOpen = !Principal.TeclaUpPressionada;

                    // An editable box with no selection gets its first item, unless the sibling
                    // just before it in the parent Panel is a Label reading "-". If the parent is
                    // not a Panel, or any step throws, the catch selects the first item anyway.
                    if (!IsReadOnly && SelectedIndex < 0)
                    {
                        var colecao = (Parent as Panel).Children;
                        var index = colecao.IndexOf(this);

                        if (index > 0)
                        {
                            if (colecao[index - 1] is System.Windows.Controls.Label)
                            {
                                var lbl = colecao[index - 1] as System.Windows.Controls.Label;
                                if (lbl.Content.ToString() == "-")
                                {
                                    return;
                                }
                            }
                        }

                        SelectedIndex = 0;
                    }
                }
                catch (Exception)
                {
                    SelectedIndex = 0;
                }
            }
        }

        public void defineEditavel(bool isEditavel)
        {
            IsReadOnly = !isEditavel;
        }

        /// <summary>
        /// Marks the box valid, clears the message and restores the normal border colour;
        /// verificaValidade calls it for every case that is not a rejected null.
        /// </summary>
        public void DefineValido()
        {
            isValid = true;
            MensagemErro = null;
            BorderBrush = System.Windows.Media.Brushes.LightSlateGray;
        }

        /// <summary>
        /// Runs on LostFocus. For an ItemCaixaCombinacao without figura, the edit text is reset to
        /// the item's texto, which drops any partial typing left by auto-complete. Validation then
        /// decides between a red and a slate-grey border.
        /// </summary>
        public void ModificaBordas(object sender, RoutedEventArgs e)
        {
            if (!IsReadOnly)
            {
                if (SelectedItem is ItemCaixaCombinacao && (SelectedItem as ItemCaixaCombinacao).figura == null)
                    Text = (SelectedItem as ItemCaixaCombinacao).texto;
            }
            verificaValidade(null, null);

            BorderBrush = isValid ? System.Windows.Media.Brushes.LightSlateGray : System.Windows.Media.Brushes.Red;

            // Unless PermiteSelecaoVazia is set, an empty or blank text with items present is
            // replaced by the first item, and the tooltip set here stays on the control
            // afterwards.
            if (!PermiteSelecaoVazia && string.IsNullOrWhiteSpace(Text) && Items.Count > 0)
            {
                SelectedIndex = 0;
                ToolTip = "Esse campo dever ser preenchido.";
            }
        }

        /// <summary>
        /// Runs on key release, after the text has changed, so auto-complete sees the character
        /// just typed.
        /// </summary>
        private void ComboBox_OnKeyUp(object sender, KeyEventArgs keyEventArgs)
        {
            var box = (System.Windows.Controls.TextBox)Template.FindName("PART_EditableTextBox", this);

            // On Enter or Tab, this simulates a Tab press and returns at once when all of the
            // following hold: the box follows a "-" Label in its Panel, the element two places
            // back is a TextBox with text, and SelectedValue is non-zero. A box at index 0 returns
            // early, and a box without a Panel parent skips this check.
            if (keyEventArgs.Key == Key.Return || keyEventArgs.Key == Key.Tab)
            {
                var colecao = (Parent as Panel)?.Children;
                var index = colecao?.IndexOf(this) ?? -1;

                if (index == 0) return;

                if (colecao != null && colecao[index - 1] is System.Windows.Controls.Label && Equals((colecao[index - 1] as System.Windows.Controls.Label).Content, "-")
                    && !string.IsNullOrEmpty((colecao[index - 2] as TextBox).Text)
                    && SelectedValue != null
                    && Items.Count > 0
                    && SelectedValue.ToString() != "0")
                {
                    if (box != null)
                        box.CaretIndex = 0;

                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                    return;
                }

                if (this != null && AbreAoFocar)
                {
                    try
                    {
                        IsDropDownOpen = true;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // The type of the first item picks the mode: plain items get the typed text
            // upper-cased with the caret kept in place, and ItemCaixaCombinacao items get prefix
            // auto-complete.
            if (Items.Count > 0 && !(Items[0] is ItemCaixaCombinacao))
            {
                if (box != null)
                {
                    var currentCaretPos = box.CaretIndex;
                    Text = Text.ToUpper();
                    box.SelectionStart = currentCaretPos;
                }
            }
            else if (!string.IsNullOrWhiteSpace(Text))
            {
                // Selects the first item whose texto, passed through
                // Utilitarios.TrataString.RemoveAcentos and upper-cased, starts with the typed
                // text treated the same way. Typing "ri" selects "Rio" before a later "Rita", and
                // the caret index is restored so typing continues in place. Every entry is cast,
                // so this branch requires all items to be ItemCaixaCombinacao.
                foreach (ItemCaixaCombinacao item in Items)
                {
                    if (Utilitarios.TrataString.RemoveAcentos(item.texto).ToUpper().StartsWith(Utilitarios.TrataString.RemoveAcentos(Text).ToUpper()))
                    {
                        if (box == null) return;

                        var index = box.CaretIndex;
                        SelectedItem = item;
                        box.SelectionStart = index;
                        // ExtentWidth, the width of the text content, is read by reflection. When
                        // it exceeds Width, the edit box is widened to it; for example, text 180
                        // wide in a box 150 wide gives an edit box 180 wide. If Width is unset
                        // (NaN), the comparison is false and nothing changes.
                        var pInfo =
                            box.GetType().GetProperties().First(p => p.Name == "ExtentWidth");
                        var strValue = pInfo.GetValue(box, null).ToString();
                        double dValue;
                        double.TryParse(strValue, out dValue);
                        if (dValue > Width)
                            box.SetValue(WidthProperty, dValue);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Searches the visual tree depth-first for the first element whose runtime type equals
        /// type exactly, so subclasses do not match. ApplyTemplate runs on each FrameworkElement
        /// first, so its template children exist before they are counted. Returns null for a null
        /// element or when nothing matches.
        /// </summary>
        public static Visual GetDescendantByType(Visual element, Type type)
        {
            if (element == null)
                return null;

            if (element.GetType() == type)
                return element;

            Visual foundElement = null;
            if (element is FrameworkElement)
                (element as FrameworkElement)?.ApplyTemplate();

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                Visual visual = VisualTreeHelper.GetChild(element, i) as Visual;
                foundElement = GetDescendantByType(visual, type);
                if (foundElement != null)
                {
                    break;
                }
            }
            return foundElement;
        }

        /// <summary>
        /// WPF runs this class handler before the PreviewKeyDown handler added in the constructor,
        /// so a key marked handled here never reaches ComboBox_PreviewKeyDown.
        /// base.OnPreviewKeyDown is reached only at the end of the final branch.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            var box = (System.Windows.Controls.TextBox)Template.FindName("PART_EditableTextBox", this);

            // Down on a read-only box moves to the next element, and on an editable box with the
            // list closed it opens the list.
            if (e.Key == Key.Down && IsReadOnly)
            {
                e.Handled = true;
                var uiElement = e.OriginalSource as System.Windows.UIElement;
                uiElement.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
            }
            else if (e.Key == Key.Down && !IsDropDownOpen && !IsReadOnly)
            {
                IsDropDownOpen = true;
                e.Handled = true;
            }
            else
            {
                // With the list closed, Space opens the list when there is no edit box, the text
                // is empty or the whole text is selected. With the caret at the start, Space
                // clears the text instead of inserting a space.
                if (e.Key == Key.Space && !IsDropDownOpen)
                {
                    if (box == null || string.IsNullOrEmpty(Text) || box.SelectedText == box.Text)
                    {
                        e.Handled = true;
                        IsDropDownOpen = true;
                        return;
                    }

                    if (box != null && box.CaretIndex == 0)
                    {
                        e.Handled = true;
                        Text = "";
                    }
                }

                // Up with the list closed or nothing selected moves to the previous element and
                // sets the shared flag. With the first item selected and the list open, Up closes
                // the list and selects all the text.
                if (e.Key == Key.Up)
                {
                    e.Handled = true;

                    if (!IsDropDownOpen || SelectedIndex < 0)
                    {
                        if (box == null) return;

                        box.CaretIndex = 0;

                        Focus();
                        var uiElement = e.OriginalSource as System.Windows.UIElement;
                        uiElement.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Previous));
                        IsDropDownOpen = false;
                        Principal.TeclaUpPressionada = true;

                        return;
                    }

                    if (SelectedIndex == 0 && box != null)
                    {
                        IsDropDownOpen = false;
                        box.CaretIndex = 0;
                        box.SelectAll();
                    }
                }

                if (e.Key == Key.Left && box != null && box.CaretIndex == 0)
                {
                    e.Handled = true;

                    Focus();
                    var uiElement = e.OriginalSource as System.Windows.UIElement;
                    uiElement.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Previous));
                    Principal.TeclaUpPressionada = true;
                    IsDropDownOpen = false;
                }
                else
                {
                    if (e.Key == Key.Return)
                    {
                        IsDropDownOpen = false;
                        // Enter closes the list. The caret then goes to the start, unless
                        // ItemsSource is a List<ItemCaixaCombinacao> with no item whose trimmed
                        // texto equals the trimmed Text. If the caret must move but there is no
                        // edit box, the method returns without calling the base handler.
                        if (!(ItemsSource is List<ItemCaixaCombinacao>
                            && !(ItemsSource as List<ItemCaixaCombinacao>)
                                .Exists(p => p.texto != null && p.texto.Trim() == Text.Trim())))
                        {
                            if (box == null) return;

                            box.CaretIndex = 0;
                        }
                    }

                    if ((Text == null || Text.Length == 0 || Text.Substring(0, 1).Trim() == ""))
                    {
                        Text = Text.Trim();
                    }

                    // F10 arrives as Key.System with the real key in SystemKey. It invokes,
                    // through its automation peer, the PesquisaButton placed right after this box
                    // in the parent Panel when that button is visible; any exception, such as a
                    // missing next element, is ignored.
                    if (e.Key == Key.System && e.SystemKey == Key.F10) //F10 Clicado.
                    {
                        try
                        {
                            e.Handled = true;
                            var index = (Parent as Panel).Children.IndexOf(this);
                            var uiElement = (Parent as Panel).Children[index + 1];
                            if (uiElement.IsVisible)
                                (new ButtonAutomationPeer(uiElement as PesquisaButton).GetPattern(PatternInterface.Invoke) as IInvokeProvider).Invoke();
                        }
                        catch { }
                    }
                    base.OnPreviewKeyDown(e);
                }
            }
        }

        /// <summary>
        /// Clears Principal.TeclaUpPressionada first, so the flag lasts only until the next key
        /// that reaches this handler.
        /// </summary>
        private void ComboBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            Principal.TeclaUpPressionada = false;

            // A read-only box swallows every key except Tab, Enter and Escape.
            if (IsReadOnly)
                if (e.Key != Key.Tab && e.Key != Key.Return && e.Key != Key.Escape)
                {
                    e.Handled = true;
                    return;
                }

            var uiElement = e.OriginalSource as System.Windows.UIElement;

            if (e.Key == Key.Tab && IsDropDownOpen) IsDropDownOpen = false;

            // Enter or Down with the list closed moves to the next element; with the list open,
            // the key is left to the list.
            if (e.Key == Key.Return || e.Key == Key.Down)
            {
                try
                {
                    if (!IsDropDownOpen)
                    {
                        e.Handled = true;
                        uiElement.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
                    }

                    if (!IsEditable)
                    {
                        if (SelectedIndex > Items.Count - 1)
                            SelectedItem = Items[2];
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.Key == Key.Up)
            {
                if (!IsDropDownOpen)
                {
                    uiElement.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Previous));
                    e.Handled = true;
                    Principal.TeclaUpPressionada = true;
                }
            }

            // Alt combinations other than F10 are left unhandled so they pass on. Escape or F9
            // with the list still open closes the list and is consumed.
            if (e.Key == Key.System && e.SystemKey != Key.F10)
            {
                e.Handled = false;
            }
            else if ((e.Key == Key.Escape || e.Key == Key.Tab || e.Key == Key.F9) && IsDropDownOpen)
            {
                e.Handled = true;
                IsDropDownOpen = false;
            }
        }

        /// <summary>
        /// A read-only box closes its list as soon as the list opens, so no item can be picked from
        /// it.
        /// </summary>
        private void ComboBox_DropDownOpened(object sender, EventArgs e)
        {
            if (IsReadOnly)
                IsDropDownOpen = false;
        }

        public void verificaValidade(object sender, RoutedEventArgs e)
        {
            if (SelectedItem == null && RejeitaNulo && IsEnabled && IsVisible && !IsReadOnly)
            {
                isValid = false;
                MensagemErro = "O campo não pode ser nulo.";
            }
            else
                DefineValido();
        }

        public bool getValid()
        {
            return isValid;
        }

        public string getMensagemErro()
        {
            return MensagemErro;
        }
        /// <summary>
        /// A read-only box marks wheel events handled, so scrolling over it does not change the
        /// selection.
        /// </summary>
        protected override void OnPreviewMouseWheel(MouseWheelEventArgs mouseWheelEventArgs)
        {
            if (IsReadOnly)
                mouseWheelEventArgs.Handled = true;
        }
    }
}
