/*
 * Provides a multi-line text field that stays read-only until edit mode is entered, either through
 * the edit button or by pressing Space or Right while focused. Entering edit mode saves the
 * current text in textoAnterior and swaps the edit button for a confirm/cancel panel. Return adds
 * lines up to MaxLines and then confirms, F9 confirms, and Escape cancels. Cancelling, or leaving
 * focus without confirming, writes textoAnterior back. The textoTextBox.IsReadOnly flag marks edit
 * mode for every handler, and the control's ToolTip is reused for key hints. The validation
 * members always report a valid field with no error message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Titanium.Controles
{
    /// <summary>
    /// Lógica interna para TextArea.xaml.
    /// </summary>
    public partial class TextArea : UserControl,IControleValrazo
    {
        /// <summary>
        /// Text captured when edit mode starts; it is the value that cancelling restores, and it
        /// starts empty.
        /// </summary>
        private string textoAnterior = "";

        /// <summary>
        /// Inicializa os componentes do TextArea.xaml.
        /// </summary>
        public TextArea()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty BindingProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextArea));

        public string Text { set { SetValue(BindingProperty, value); } get { return (string) GetValue(BindingProperty); } }

        /// <summary>
        /// One line is 20 units tall. Setting 3 gives the box, the edit button and the panel a
        /// height of 60 and sets MaxLines to 3; the getter turns 60 back into 3.
        /// </summary>
        public int Linhas { get => int.Parse((textoTextBox.Height/20).ToString()); 
            set
            {
                editarButton.Height = encerrarEdicaoPanel.Height = textoTextBox.Height = value * 20;
                textoTextBox.MaxLines = value;
            }
        }

        /// <summary>
        /// Read only by the LarguraTextBox setter, so it must be set before that property to affect
        /// the padding.
        /// </summary>
        public double Colunas { get; set; }

        public int MaxLength
        {
            get => textoTextBox.MaxLength;
            set => textoTextBox.MaxLength = value;
        }

        public double LarguraTextBox
        {
            get => textoTextBox.Width;
            set
            {
                textoTextBox.Width = value;
                // Right padding is the width left over after Colunas columns of 8.2 units each.
                // For example, width 300 with 30 columns gives 300 - 246 = 54.
                double padding = value - Colunas*8.2;
                textoTextBox.Padding = new Thickness(0,0,padding,0);
            }
        }

        public bool Editavel { get; set; }

        private void textoTextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key == Key.Space || e.Key == Key.Right) && textoTextBox.IsReadOnly && editarButton.IsEnabled)
            {
                // Handling the key stops it from reaching the box, which the next call makes
                // editable.
                e.Handled = true;
                EditarButton_OnClick(null,null);
            }
            else if (textoTextBox.IsReadOnly)
            {
                textoTextBox.SobrescreveTabulacao = false;
            }
            else if(e.Key == Key.Return && !textoTextBox.IsReadOnly)
            {
                e.Handled = true;
                // Lines are counted by splitting on '\n'. With MaxLines 3, "a\nb" has 2 parts, so
                // a newline is appended and the caret goes to the end where it was added;
                // "a\nb\nc" has 3 parts, so the edit is confirmed instead.
                if (textoTextBox.Text.Split('\n').Length < textoTextBox.MaxLines)
                {
                    textoTextBox.Text += "\n";
                    textoTextBox.CaretIndex = textoTextBox.Text.Length;
                }
                else
                {
                    confirmarButton_OnClick(null,null);
                }
            }
            else if(e.Key == Key.F9 && !textoTextBox.IsReadOnly)
            {
                e.Handled = true;
                confirmarButton_OnClick(null,null);
            }
            else if(e.Key == Key.Escape && !textoTextBox.IsReadOnly)
            {
                e.Handled = true;
                cancelarButton_OnClick(null,null);
            }
        }

        private void SelectionBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            textoTextBox.Focus();
        }

        private void SelectionBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            if (!textoTextBox.IsReadOnly)
            {
                // Leaving the control mid-edit asks before discarding, unless the confirm button is
                // being clicked; answering No keeps the edit mode open.
                if(!confirmarButton.IsMouseOver && MessageBoxResult.Yes==MessageBox.Show("Deseja abandonar a edição do registro?","Confirmação",MessageBoxButton.YesNo))
                    cancelarButton_OnClick(null,null);
            }
        }
        
        private void textoTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            // The key hint appears only when editing is allowed, but the highlight below is always
            // applied.
            if (editarButton.IsEnabled)
            {
                ToolTip tt = new ToolTip { Content = "Pressione '→' ou a barra de espaços para alterar o texto." };
                tt.PlacementTarget = textoTextBox;
                tt.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                ToolTip = tt;
                tt.IsOpen = true;
            }
            textoTextBox.Background = (Brush)new BrushConverter().ConvertFromString("#856BEF6B");
            textoTextBox.FontWeight = FontWeights.Bold;
        }

        private void textoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Losing focus from the inner box cancels any unconfirmed edit, restoring the previous
            // text, unless the confirm button is being clicked.
            if(!textoTextBox.IsReadOnly && !confirmarButton.IsMouseOver)
                cancelarButton_OnClick(null,null);
                
            // Undoes the focus highlight. This runs after any cancel above, so it closes the
            // tooltip that cancel reopened, and the catch keeps a missing tooltip from escaping
            // the handler.
            try
            {
                if (ToolTip != null)
                    (ToolTip as ToolTip).IsOpen = false;
                textoTextBox.Background = Brushes.White;
                textoTextBox.FontWeight = FontWeights.Normal;
            }
            catch { }
        }

        /// <summary>
        /// Validation members required by IControleValrazo: an empty message, no border change, and
        /// always valid.
        /// </summary>
        public string getMensagemErro()
        {
            return "";
        }
        
        public void ModificaBordas(object sender, RoutedEventArgs e)
        {
        }

        public bool getValid()
        {
            return true;
        }

        public void defineEditavel(bool b)
        {
            // Disabling the edit button also stops Space and Right from entering edit mode and
            // suppresses the hint on focus.
            editarButton.IsEnabled = confirmarButton.IsEnabled = cancelarButton.IsEnabled = b;
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Returns early outside edit mode, so the several focus handlers that call this do
            // nothing when there is no edit.
            if (textoTextBox.IsReadOnly) return;
            textoTextBox.IsReadOnly = true;
            editarButton.Visibility = Visibility.Visible;
            encerrarEdicaoPanel.Visibility = Visibility.Collapsed;
            textoTextBox.Text = textoAnterior;
            textoTextBox.SobrescreveTabulacao = false;
            (ToolTip as ToolTip).IsOpen = false;
            (ToolTip as ToolTip).Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            (ToolTip as ToolTip).Content = "Pressione '→' ou a barra de espaços para editar o texto.";
            (ToolTip as ToolTip).IsOpen = true;
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Keeps the edited text as it is. Read-only is set before moving focus so the
            // lost-focus handlers treat the control as not editing and do not cancel.
            textoTextBox.IsReadOnly = true;
            editarButton.Visibility = Visibility.Visible;
            encerrarEdicaoPanel.Visibility = Visibility.Collapsed;
            MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        private void EditarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A box focused while not yet editable got no tooltip, which this and cancel use.
            if (ToolTip == null) textoTextBox_OnGotFocus(null, null);
            (ToolTip as ToolTip).Content = "Pressione 'F9' para confirmar a edição do texto ou 'Esc' para cancelá-la.";
            (ToolTip as ToolTip).Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            textoTextBox.IsReadOnly = false;
            encerrarEdicaoPanel.Visibility = Visibility.Visible;
            editarButton.Visibility = Visibility.Collapsed;
            textoTextBox.Focus();
            textoTextBox.SobrescreveTabulacao = true;
            // Saved after the box becomes editable, so the same text is restored if the edit is
            // cancelled.
            textoAnterior = textoTextBox.Text;
        }

        private void TextArea_OnLoaded(object sender, RoutedEventArgs e)
        {
        }

        private void textoTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            
        }
    }
}
