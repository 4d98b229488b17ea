/*
 * Extends Xceed's `MaskedTextBox` with uppercase input, state-driven colors, field validation and
 * keyboard behavior. On `Loaded` it shows its label, applies colors and size, and replaces the
 * `Text` binding with one that uses `ConversorDesmascara`, keeping the path and validation rules.
 * It then validates. `verificaValidade` checks, in order, the date mask, the time mask and the
 * digits-only rule, and leaves its result in `isValid` and `MensagemErro`. `ModificaBordas` runs
 * on focus loss and reads those to paint the border red and set the tooltip. Enter, Up and Down
 * move focus, Insert is swallowed, and F12 opens a calculator.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Xceed.Wpf.Toolkit;
using System.Runtime.InteropServices;
using MouseKeyboardLibrary;
using Titanium.Utilitarios;
using System.Linq;
using System.Windows.Input;
using System.Windows.Data;
using System.Windows.Markup;
using System.ComponentModel;

namespace Titanium.Controles
{
   public class TextBoxMascarada : MaskedTextBox, IControleValrazo
    {
        /// <summary>
        /// Starts false and changes only when `verificaValidade` or `DefineValido` runs.
        /// </summary>
        private bool isValid;

        #region Propreidades Dependentes
        private bool rejeitaNulo = false;

        [DllImport("user32.dll", EntryPoint = "GetKeyState")]
        internal static extern short GetKeyState(int keyCode);

        /// <summary>
        /// Consulted only by the date check in `verificaValidade`.
        /// </summary>
        public bool RejeitaNulo
        {
            get { return rejeitaNulo; }
            set { rejeitaNulo = value; }
        }

        /// <summary>
        /// When false, `Loaded` forces a height of 30 and a font size of 16.
        /// </summary>
        private bool tamanhoPersonalizado;

        public bool TamanhoPersonalizado
        {
            get { return tamanhoPersonalizado; }
            set { tamanhoPersonalizado = value; }
        }

        /// <summary>
        /// Empty text still counts as valid. Mask placeholder characters are not digits, so they
        /// fail this check.
        /// </summary>
        private bool rejeitaNaoNumeros = false;

        public bool RejeitaNaoNumeros
        {
            get { return rejeitaNaoNumeros; }
            set { rejeitaNaoNumeros = value; }
        }

        /// <summary>
        /// When true, Enter is not turned into a move to the next field. Up and Down still move
        /// focus.
        /// </summary>
        private bool sobreescreveTab = false;

        public bool SobrescreveTabulacao
        {
            get { return sobreescreveTab; }
            set { sobreescreveTab = value; }
        }

        private string msgErro;

        public string MensagemErro
        {
            get { return msgErro; }
            set { msgErro = value; }
        }

        private string nome;

        public string NomeCampo
        {
            get { return nome; }
            set { nome = value; }
        }
        #endregion

        /// <summary>
        /// Write-only. `verificaValidade` compares `Mask` literally, so only the exact strings
        /// "##/##/####" and "##:##:##" get the date and time checks.
        /// </summary>
        public string Mascara
        {
            set { this.Mask = value; }
        }

        /// <summary>
        /// When null, callers fall back to blue or black for the foreground and to white or the
        /// current background for the background.
        /// </summary>
        public Brush CorDeFrente { get; set; }

        public Brush CorDeFundo { get; set; }

        // A text shown in a Label placed before the control in its panel (see TextBox.Label).
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(TextBoxMascarada));
        public string Label { get { return (string)GetValue(LabelProperty); } set { SetValue(LabelProperty, value); } }
        // Whether the box is the scope of the access keys pressed in it, so a Label's access key elsewhere doesn't take the focus away.
        public static readonly DependencyProperty IsAccessKeyScopeForLabelProperty = DependencyProperty.Register("IsAccessKeyScopeForLabel", typeof(bool), typeof(TextBoxMascarada));
        public bool IsAccessKeyScopeForLabel { get { return (bool)GetValue(IsAccessKeyScopeForLabelProperty); } set { SetValue(IsAccessKeyScopeForLabelProperty, value); } }

        public TextBoxMascarada()
        {
            this.CharacterCasing = CharacterCasing.Upper;

            this.GotFocus += TextBox_GotFocus;
            this.TextChanged += TextBox_TextChanged;
            // Both `PreviewKeyDown` handlers run in this order, and the second still runs after
            // the first marks the event handled.
            this.PreviewKeyDown += tabularComTeclaEnter;
            this.PreviewKeyDown += gerenciaCliqueBotaoInsert;
            this.KeyDown += TextBox_KeyDown;

            this.BorderBrush = Brushes.LightSlateGray;

            this.Loaded += TextBoxMascarada_Loaded;
            this.LostFocus += ModificaBordas;

            // When the box is read-only, the trigger gives it a transparent background, bold text
            // and a 1-pixel border. Replacing `Style` drops any style applied before.
            var estilo1 = new Style();

            var trigger1 = new Trigger { Property = IsReadOnlyProperty, Value = true };

            trigger1.Setters.Add(new Setter(BackgroundProperty, Brushes.Transparent));
            trigger1.Setters.Add(new Setter(FontWeightProperty, FontWeights.Bold));
            trigger1.Setters.Add(new Setter(BorderThicknessProperty, new Thickness(1)));

            estilo1.Triggers.Add(trigger1);

            this.Style = estilo1;
            this.VerticalContentAlignment = VerticalAlignment.Center;
            this.VerticalAlignment = VerticalAlignment.Center;
            // Insert is swallowed in both key handlers, so the user cannot switch this overwrite
            // mode off.
            this.InsertKeyMode = InsertKeyMode.Overwrite;
            AccessKeyManager.AddAccessKeyPressedHandler(this, (o, e) => { if (IsAccessKeyScopeForLabel && e.Scope == null) e.Scope = this; });

        }

        private void TextBoxMascarada_Loaded(object sender, RoutedEventArgs e)
        {
            TextBox.ExibeRotulo(this, Label, false);
            // The default foreground is blue when `CorDeFrente` is null.
            this.Foreground = this.CorDeFrente ?? Brushes.Blue;

            this.Background = this.CorDeFundo ?? this.Background;

            this.FontWeight = FontWeights.Bold;

            if (!TamanhoPersonalizado)
            {
                this.Height = 30;
                this.FontSize = 16;
            }
            
            try
            {
                // Only the path and validation rules are copied from the existing binding. The new
                // binding takes every other setting at its default and resolves against the
                // `DataContext`.
                Binding replacement = new Binding();

                replacement.Converter = new ConversorDesmascara();

                var exp = this.GetBindingExpression(TextBox.TextProperty);

                // With no binding there is nothing to rebind, so the box validates, selects its
                // text and stops.
                if (exp == null)
                {
                    this.verificaValidade(null, null);
                    this.SelectAll();
                    return;
                }

                replacement.Path = exp.ParentBinding.Path;

                replacement.NotifyOnSourceUpdated = true;
                replacement.NotifyOnValidationError = true;

                // The old rules are read before `SetBinding` replaces that binding.
                foreach (var coletar in this.GetBindingExpression(TextBox.TextProperty).ParentBinding.ValidationRules)
                    replacement.ValidationRules.Add(coletar);

                this.SetBinding(TextBox.TextProperty, replacement);
            }
            catch
            {
                // Ignora se não possui binding, também ignora converter já existentes
            }

            this.verificaValidade(null, null);

            this.SelectAll();
            

        }

        /// <summary>
        /// Read-only boxes only select their text. Editable ones get chartreuse and black, and then
        /// a simulated Home key press.
        /// </summary>
        public void TextBox_GotFocus(Object sender, RoutedEventArgs e)
        {
            this.SelectAll();

            if (this.IsReadOnly)
                return;

            this.Background = Brushes.Chartreuse;
            this.Foreground = Brushes.Black;
            this.FontWeight = FontWeights.Bold;

            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Home);
        }

        /// <summary>
        /// Repairs colors after each change. For example, a black foreground on a black background
        /// becomes yellow, while matching colors of any other kind become black. A yellow
        /// foreground on chartreuse or transparent turns black.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            /* Correção para que caixa de texto 
             * não fique com fundo amarelo no caso de estar vazia
             * ou não haja caractere escrito
             */

            if (this.Foreground == Brushes.Yellow && (this.Background == Brushes.Transparent || this.Background == Brushes.White))
                this.Foreground = Brushes.Blue;

            if (this.Foreground == this.Background)
                this.Foreground = this.Background == Brushes.Black ? Brushes.Yellow : Brushes.Black;

            if (this.Foreground == Brushes.Yellow && (this.Background == Brushes.Chartreuse || this.Background == Brushes.Transparent))
                this.Foreground = Brushes.Black;

            // Assigning text that is already uppercase leaves the property unchanged, so the
            // handler does not run again.
            this.Text = this.Text.ToUpper();
        }

        private void gerenciaCliqueBotaoInsert(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert)
                e.Handled = true;
        }


        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The calculator is modal and owned by this window. Its result is copied in from the
            // `Closing` handler.
            if (e.Key == Key.F12)
            {
                var calculadora = new Utilitarios.Calculadora();

                calculadora.Owner = Window.GetWindow(this);
                calculadora.Closing += calculadora_Closing;
                calculadora.ShowDialog();

                e.Handled = true;
            }

            if (e.Key == Key.Insert)
                e.Handled = true;
        }

        private void calculadora_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A result of "0" leaves the text as it was.
            if ((sender as Calculadora).Value != "0")
            {
                this.Text = (sender as Calculadora).Value;
                this.SelectAll();
            }
        }


        /// <summary>
        /// The sender and arguments are not read, so callers pass null. Read-only, disabled or
        /// hidden boxes always count as valid. Each failing check returns early without reaching
        /// `DefineValido`.
        /// </summary>
        public void verificaValidade(object sender, RoutedEventArgs e)
        {
            if (this.IsReadOnly || !this.IsEnabled || !this.IsVisible)
            {
                this.DefineValido();
                return;
            }

            // With the date mask, a full 10-character text whose day is typed gets its gaps
            // filled. For example, "15/__/____" becomes "15/" plus today's month as two digits
            // plus "/" plus this year. "15/03/20__" keeps "15/03/" and gets this year.
            if (this.Mask == "##/##/####") // Data
            {
                if (this.Text.Length == 10)
                {
                    /* Se o mês ou o ano estiverem incompletos, completa com o mês e o ano atuais,
                     * removendo possíveis erros ao tentar converter.
                     */
                    if (this.Text.Substring(0, 2) != "__")
                    {
                        if (this.Text.Substring(3, 2).Contains("_"))
                        {
                            var textoAcerto = this.Text = this.Text.Substring(0, 3) + DateTime.Today.Month.ToString("00") + '/' + DateTime.Today.Year.ToString();
                            base.SetCurrentValue(MaskedTextBox.TextProperty, textoAcerto);
                        }

                        if (this.Text.Substring(6, 4).Contains("_"))
                        {
                            var textoAcerto = this.Text = this.Text.Substring(0, 6) + DateTime.Today.Year.ToString();
                            base.SetCurrentValue(MaskedTextBox.TextProperty, textoAcerto);
                        }
                    }
                }

                var data = new DateTime();

                // Runs only when `RejeitaNulo` is set. A blank or unparsable date sets the message
                // and clears the text. Without `RejeitaNulo`, an unparsable date falls through to
                // the later checks.
                if (RejeitaNulo && (this.Text == "" || this.Text == "__/__/____" || !DateTime.TryParse(this.Text, out data)))
                {
                    this.isValid = false;
                    this.MensagemErro = "O campo " + (!string.IsNullOrEmpty(this.NomeCampo) ? "\"" + this.NomeCampo + "\" " : "") + " não foi preenchido corretamente.";
                    this.Text = "";
                    return;
                }
            }


            // A time mask left fully blank skips this check. Otherwise each part must parse and be
            // within range, so "25:00:00" fails because 25 is not below 24.
            if (this.Mask == "##:##:##" && this.Text != "__:__:__") // Hora
            {
                var texto = this.Text;
                var valid = false;

                if (texto.Length == 8)
                {
                    int hh, mm, ss;

                    valid = (int.TryParse(texto.Substring(0, 2), out hh) && int.TryParse(texto.Substring(3, 2), out mm) && int.TryParse(texto.Substring(6, 2), out ss)) &&
                        hh >= 0 && hh < 24 &&
                        mm >= 0 && mm < 60 &&
                        ss >= 0 && ss < 60;
                }

                if (!valid)
                {
                    this.isValid = false;
                    return;
                }
            }


            // For example, "12.5" fails at "." and gets the digits-only message.
            if (this.RejeitaNaoNumeros)
            {
                if (this.Text == "")
                {
                    this.DefineValido();
                    return;
                }

                var temp = this.Text;

                foreach (var c in temp)
                {
                    if (!char.IsDigit(c))
                    {
                        this.isValid = false;
                        this.MensagemErro = "O campo " + (!string.IsNullOrEmpty(this.NomeCampo) ? "\"" + this.NomeCampo + "\" " : "") + "deve conter apenas dígitos.";
                        return;
                    }
                }
            }

            this.DefineValido();
        }
          
        /// <summary>
        /// Resets the validation state and the border. The tooltip is not changed.
        /// </summary>
        public void DefineValido()
        {
            this.isValid = true;
            this.MensagemErro = null;
            this.BorderBrush = Brushes.LightSlateGray;
        }


        /// <summary>
        /// Runs on focus loss. Editable boxes get `CorDeFundo` or white back. The foreground is
        /// then chosen from that background: blue on white, black otherwise, unless `CorDeFrente`
        /// is set. After that the box validates and paints the border.
        /// </summary>
        public void ModificaBordas(object sender, RoutedEventArgs e)
        {
            if (!this.IsReadOnly && this.IsEnabled)
                this.Background = this.CorDeFundo ?? Brushes.White;

            
            this.Foreground = CorDeFrente ?? (this.Background != Brushes.White ? Brushes.Black : Brushes.Blue);

            this.verificaValidade(null, null);

            if (isValid)
            {
                this.BorderBrush = Brushes.LightSlateGray;
            }
            else
            {
                this.BorderBrush = Brushes.Red;
                this.ToolTip = this.getMensagemErro();
            }

        }

        public bool getValid()
        {
            return isValid;
        }

        public string getMensagemErro()
        {
            return this.MensagemErro;
        }

        /// <summary>
        /// The foreground is chosen from the background before the background is reset. For
        /// example, leaving edit mode while the box is chartreuse gives black text on white.
        /// </summary>
        public void defineEditavel(bool isEditavel)
        {
            this.IsReadOnly = !isEditavel;

            this.Foreground = CorDeFrente ?? (this.Background != Brushes.White ? Brushes.Black : Brushes.Blue);

            this.Background = CorDeFundo ?? Brushes.White;
        }

        /// <summary>
        /// Sets colors from the current `IsReadOnly`, then calls the one-argument overload, which
        /// sets `IsReadOnly` and assigns both colors again.
        /// </summary>
        public void defineEditavel(bool isEditavel, Brush foreground)
        {
            this.Foreground = !this.IsReadOnly ? CorDeFrente ?? (this.Background != Brushes.White ? Brushes.Black : Brushes.Blue) : foreground;

            this.Background = this.IsReadOnly ? Brushes.Transparent : Brushes.White;

            this.defineEditavel(isEditavel);
        }

        private void tabularComTeclaEnter(object sender, KeyEventArgs e)
        {
            // Se a tecla ENTER for clicada, avança para o próximo campo
            var elemento = e.OriginalSource as UIElement;

            // Enter is always marked handled here unless `SobrescreveTabulacao` is set.
            if (e.Key == Key.Return && !this.SobrescreveTabulacao)
            {
                e.Handled = true;

                // Applies only to an editable, enabled, visible date box inside a `DetalheBase`.
                // An unparsable text leaves `DateTime.MinValue` and asks nothing. A date more than
                // a month before now, or more than three months after today, asks for
                // confirmation. Answering no keeps the focus in place.
                if (!this.IsReadOnly && this.IsEnabled && this.IsVisible && this.Mask == "##/##/####" &&
                    this.TryFindParent<DetalheBase>() != null)
                {
                    DateTime data = new DateTime();

                    DateTime.TryParse(this.Text, out data);

                    if (data > DateTime.MinValue && (data < DateTime.Now.AddMonths(-1) || data > DateTime.Today.AddMonths(3)))
                        if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Confirma a Data digitada (" + data.ToShortDateString() + ") ?", CorFundo.CINZA, BotoesVisiveis.SIM_NAO) == BotaoSelecao.NAO)
                        {
                            return;
                        }
                }

                elemento.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }

            // Moves focus back and sets `Principal.TeclaUpPressionada`, which this class never
            // resets.
            if (e.Key == Key.Up)
            {
                elemento.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                Principal.TeclaUpPressionada = true;
                e.Handled = true;
            }

            if (e.Key == Key.Down)
            {
                elemento.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
            }

        }
    }
}
