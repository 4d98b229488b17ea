using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Titanium.Controles
{
    /// <summary>
    /// Lógica interna para SelectionBox.xaml.
    /// </summary>
    public partial class SelectionBox : UserControl,IControleValrazo
    {
        /// <summary>
        /// Descreve se o campo passou ou não por alguma validação.
        /// </summary>
        private bool isValid;

        /// <summary>
        /// Se o campo passou em alguma validação, caso contrário, nenhuma mensagem de erro é exibida.
        /// </summary>
        private string mensagemErro;

        /// <summary>
        /// Raised with the sender of the click, or null when opened from the keyboard; Invoke
        /// throws if no handler is attached.
        /// </summary>
        public event EventHandler AbrirPopup;

        /// <summary>
        /// Inicializa os componentes do SelectionBox.xaml.
        /// </summary>
        public SelectionBox()
        {
            InitializeComponent();
            // Copies the flag once at construction, so a RejeitaNulo value set afterwards (for
            // example from XAML) does not reach the inner TextBox.
            itemTextBox.RejeitaNulo = RejeitaNulo;
        }

        /// <summary>
        /// Esta propriedade contém informação do que deve ser exibido ao usuário quando este tenta salvar o formulário com um valor inválido.
        /// </summary>
        public string MensagemErro { set => mensagemErro = value; get => mensagemErro; }

        /// <summary>
        /// Esta propriedade representa a inforamção informada na TextBox disposta em SelectionBox.xaml.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(SelectionBox));

        private bool rejeitaNulo;

        public string Text { set { SetValue(TextProperty, value); } get { return (string) GetValue(TextProperty); } }

        private bool PodeAbrirPopup;

        public string Titulo { get; set; }
            
        public double LarguraTextBox
        {
            get => itemTextBox.Width;
            set => itemTextBox.Width = value;
        }

        public bool Editavel { get; set; }

        public bool RejeitaNulo { get => rejeitaNulo;
            set => rejeitaNulo = value;
        }

        private void ItemTextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space and Right open the popup only when defineEditavel(true) has enabled it;
            // otherwise the keys reach the TextBox as usual.
            if ((e.Key == Key.Space || e.Key == Key.Right)&& PodeAbrirPopup) ItemButton_OnClick(null,null);
        }

        private void ItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            
            (ToolTip as ToolTip).IsOpen = false;
            // The tooltip is closed before the handler runs so it does not sit over the popup, and
            // reopened once the handler returns.
            AbrirPopup.Invoke(sender, e);
            (ToolTip as ToolTip).IsOpen = true;
        }
        
        private void SelectionBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            // Hands focus to the inner TextBox so that focusing the control lands the caret in the
            // text field.
            itemTextBox.Focus();
        }

        private void SelectionBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // The ToolTip may not be a ToolTip object yet, so the cast can yield null; the
            // exception is swallowed so the border update below still runs.
            try
            {
                (ToolTip as ToolTip).IsOpen = false;
            }catch{}

            ModificaBordas(sender,e);
        }

        /// <summary>
        /// Esta função diz se o campo está vazio ou não
        /// </summary>
        /// <param name="sender"> Parâmetro do modelo de evento do WPF</param>
        /// <param name="e"> Paêmetro do modelo de evento do WPF</param>
        public void verificaValidade(object sender, RoutedEventArgs e)
        {
            // Disabled or hidden fields always count as valid, so they never block a save.
            if (!IsEnabled || !IsVisible)
            {
                DefineValido();
            }
            else if (string.IsNullOrEmpty(Text)&&RejeitaNulo)
            {
                isValid = false;
                mensagemErro = "O campo não pode ser nulo.";
            }
            else DefineValido();
        }

        public void DefineValido()
        {
            isValid = true;
            MensagemErro = null;
        }

        private void ItemTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            // Only an empty Titulo skips the hint; a null Titulo still shows it, with the title
            // left blank.
            if (Titulo == "") return;
            if (!PodeAbrirPopup) return;
            ToolTip tt = new ToolTip { Content = "Pressione '→' ou a barra de espaços para mostrar o cadastro de " + Titulo + "." };
            tt.PlacementTarget = itemTextBox;
            tt.Placement = System.Windows.Controls.Primitives.PlacementMode.Top;
            ToolTip = tt;
            tt.IsOpen = true;
            // Colour is given as ARGB, so the highlight is semi-transparent over the background.
            itemTextBox.Background = (Brush)new BrushConverter().ConvertFromString("#856BEF6B");
            itemTextBox.FontWeight = FontWeights.Bold;
        }

        private void ItemTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // A failed cast aborts the whole block, leaving the highlight in place; the error is
            // ignored.
            try
            {
                (ToolTip as ToolTip).IsOpen = false;
                itemTextBox.Background = Brushes.Transparent;
                itemTextBox.FontWeight = FontWeights.Normal;
            }
            catch { }
        }

        public string getMensagemErro()
        {
            return mensagemErro;
        }

        /// <summary>
        /// Transforma as bordas da caixa conforme o campo seja válido ou inválido.
        /// </summary>
        /// <param name="sender"> Parâmetro do modelo de eventos do WPF</param>
        /// <param name="e"> Parâmetro do modelo de eventos do WPF</param>
        public void ModificaBordas(object sender, RoutedEventArgs e)
        {
            // Revalidates first, so the borders always reflect the current Text.
            this.verificaValidade(null, null);
            if (isValid)
            {
                BorderThickness = new Thickness(0);
                this.FontWeight = FontWeights.Normal;
                ToolTip tt = new ToolTip();
                // An empty ToolTip replaces the error one, so a field that became valid no longer
                // shows the old message.
                ToolTip = tt;
            }
            else
            {
                BorderThickness = new Thickness(2);
                ToolTip tt = new ToolTip { Content = getMensagemErro() };
                tt.PlacementTarget = this;
                ToolTip = tt;
            }
        }

        public bool getValid()
        {
            // Always reports valid regardless of isValid; callers must not rely on it for the
            // empty check.
            return true;
        }

        public void defineEditavel(bool b)
        {
            itemButton.IsEnabled = b;
            // Keyboard opening follows the button state, so a disabled button also blocks
            // Space/Right.
            PodeAbrirPopup = b;
        }

        private void SelectionBox_OnLoaded(object sender, RoutedEventArgs e)
        {
            itemTextBox.Editavel = Editavel;
            // Validates once on load without touching the borders; they only change on
            // ModificaBordas.
            verificaValidade(sender,e);
        }
    }
}
