/*
 * Extends the WPF TextBox for data-entry screens. It upper-cases input and recolors the box on
 * focus, while typing and on leaving. It filters non-numeric characters according to Format, which
 * can come from Mascara or from the binding's StringFormat. It validates the text for required
 * values, values above zero and min/max limits, and marks the border red when the check fails. Key
 * handlers move focus with Up, Down and Return, add new lines in multi-line boxes, open
 * Calculadora on F12, and press a neighbouring PesquisaButton on F10. Several features rely on
 * sibling order in the parent Panel, such as a "-" Label followed by a ComboBox or a text box and
 * button.
 */
namespace Titanium.Controles {
    using System;using System.Linq;
    using System.Windows;using System.Windows.Data;
    using System.Windows.Automation.Peers;using Keys = System.Windows.Forms.Keys;using System.Windows.Media;
    using System.Windows.Input;using MouseKeyboardLibrary;using System.Windows.Controls;
    using System.ComponentModel;using System.Windows.Automation.Provider;using System.Windows.Controls.Primitives;using Utilitarios;
    
    /// <summary>
    /// The validity flag is written only by verificaValidade and DefineValido and is read through
    /// getValid. An invalid result turns the border red only when ModificaBordas runs.
    /// </summary>
    public class TextBox: System.Windows.Controls.TextBox, IControleValrazo {

        //Caracteristicas
        private bool isValid;
        private bool rejeitaNulo;
        private bool rejeitaNaoNumeros;
        private bool editavel;
        private string mensagemErro;
        private string nomeCampo;
        /// <summary>
        /// Holds the numeric format. Loaded upper-cases it, and the filters and checks below test
        /// it with Contains. For example, "N0" means no decimals, "C" means currency characters are
        /// allowed, and any "N" marks the box as numeric.
        /// </summary>
        private string formatCampo;

        //tabulações
        public UIElement TabulacaoManual;
        
        //Propriedades para personalização do campo
        public bool DesabilitarTextChanged { get; set; }
		/// <summary>
		/// When true, Loaded keeps the caller's size. Return, Up and Down then work as line
		/// navigation inside the text, and focus only moves at its edges.
		/// </summary>
		public bool TamanhoPersonalizado { get; set; }
        public bool RemoveEspacoAEsquerda { get; set; }
        public bool AlturaLarguraPersonalizada { get; set; }
        public bool AutoSelecaoRegistroUnico { get; set; }
        /// <summary>
        /// When true, Up, Down and Return never move focus. In a multi-line box, Return instead
        /// inserts a new line at the caret.
        /// </summary>
        public bool SobrescreveTabulacao { get; set; }
        public bool RejeitaNulo { get { return rejeitaNulo; } set { rejeitaNulo = value; } }
        public bool RejeitaNaoNumeros { get { return rejeitaNaoNumeros; } set { rejeitaNaoNumeros = value; } }
        public bool Editavel { get { return editavel; } set { editavel = value; } }
        public string MensagemErro { get { return mensagemErro; } set { mensagemErro = value; } }
        public string NomeCampo { get { return nomeCampo; } set { nomeCampo = value; } }
        public string Format { get { return formatCampo; } set { formatCampo = value; } }
        /// <summary>
        /// When true, the text, with any "R$" removed, must parse as a decimal greater than zero.
        /// Empty text therefore fails.
        /// </summary>
        public bool RejeitaNegativoOuZero { get ; set; }
        // The number the box takes, as XAML names it: "Inteiro" (digits only) or "DecimalPositivo" (with decimals).
        public string Mascara
        {
            set
            {
                RejeitaNaoNumeros = true;
                // Any value other than "Inteiro" gives N2. If the Text binding exists in Loaded,
                // its StringFormat replaces this Format.
                Format = value == "Inteiro" ? "N0" : "N2";
            }
        }
        // A text shown in a Label placed before the box in its panel, as the screens put one beside each field.
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(TextBox));
        public string Label { get { return (string)GetValue(LabelProperty); } set { SetValue(LabelProperty, value); } }
        // A text shown in a Label placed after the box, such as the unit "R$".
        public static readonly DependencyProperty SuffixTextProperty = DependencyProperty.Register("SuffixText", typeof(string), typeof(TextBox));
        public string SuffixText { get { return (string)GetValue(SuffixTextProperty); } set { SetValue(SuffixTextProperty, value); } }
        /// <summary>
        /// These limits are parsed after "." is replaced with ",". A limit that does not parse
        /// counts as 0.
        /// </summary>
        public string RejeitaMaiorQue { get; set; }
        public string RejeitaMenorQue { get; set; }
        /// <summary>
        /// When set, these colors replace the ones every handler below would otherwise choose.
        /// </summary>
        public Brush CorDeFundo { get; set; }
        public Brush CorDeFrente { get; set; }
        
        public TextBox() {                       
            editavel = true;
            RemoveEspacoAEsquerda = true;
            FlowDirection = FlowDirection.LeftToRight;
            VerticalContentAlignment = VerticalAlignment.Center;
            AutoWordSelection = true;
            AutoSelecaoRegistroUnico = true;
            CharacterCasing = CharacterCasing.Upper;
            GotFocus += new RoutedEventHandler(TextBox_GotFocus);
            // WPF runs the OnPreviewKeyDown override before this instance handler. A key the
            // override marks as handled never reaches efetuaTabulacao.
            PreviewKeyDown += new KeyEventHandler(efetuaTabulacao);
            KeyDown += new KeyEventHandler(TextBox_KeyDown);
            Loaded += new RoutedEventHandler(TextBox_Loaded);
            LostFocus += new RoutedEventHandler(ModificaBordas);
            TextChanged += TextBox_TextChanged;
            var style = new Style();
            // Read-only boxes become transparent and bold with a 1-pixel border.
            var trigger = new Trigger {Property = IsReadOnlyProperty, Value = true};
            trigger.Setters.Add(new Setter(BackgroundProperty, Brushes.Transparent));
            trigger.Setters.Add(new Setter(FontWeightProperty, FontWeights.Bold));
            trigger.Setters.Add(new Setter(BorderThicknessProperty, new Thickness(1)));
            style.Triggers.Add(trigger);
            Style = style;
            BorderBrush = Brushes.LightSlateGray;
        }

        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {                               
            ExibeRotulo(this, Label, false);
            // The prefix Label goes in first and shifts this box one place to the right.
            // ExibeRotulo reads the index again, so the suffix still lands directly after the box.
            ExibeRotulo(this, SuffixText, true);
            Foreground = CorDeFrente ?? Brushes.Blue;
	        Background = CorDeFundo ?? Background;
	        FontWeight = FontWeights.Bold;			
			if(!TamanhoPersonalizado && !AlturaLarguraPersonalizada) {
				Height = 30;
				FontSize = 16;
			}
			// A binding's StringFormat replaces any Format set before. Upper-casing lets "{0:n2}"
			// match the "N" checks.
			var binding = GetBindingExpression(TextProperty);
		    if (binding != null) Format = binding.ParentBinding.StringFormat ?? "";
		    Format = Format == null ? "" : Format.ToUpper();
			// For example, StringFormat "{0:C}" contains "0:C", so the box is right-aligned and
			// numeric. Any format containing the letter N also qualifies.
			if(Format.Contains("0:C") || Format.Contains("N") || Format.Contains("0.0")) {				
				HorizontalContentAlignment = HorizontalAlignment.Right;
				RejeitaNaoNumeros = true;
			}			
			// Validating at load fills an empty numeric box with a zero text such as "0.00",
			// unless RejeitaNulo rejects it first.
			verificaValidade(null, null);
			SelectAll();
        }

        /// <summary>
        /// Puts a Label with the text before (or after) the control in its panel, once; Label and SuffixText of the
        /// Titanium controls use it.
        /// </summary>
        internal static void ExibeRotulo(FrameworkElement controle, string texto, bool depois)
        {
            var painel = controle.Parent as Panel;
            // Does nothing when the text is empty or the control does not sit directly in a Panel.
            if (string.IsNullOrEmpty(texto) || painel == null) return;
            // A Label tagged with this control and carrying the same text means the Label is
            // already there. Loaded can fire again without adding a duplicate.
            if (painel.Children.OfType<System.Windows.Controls.Label>().Any(l => l.Tag == controle && Equals(l.Content, texto))) return;
            var indice = painel.Children.IndexOf(controle);
            // Inserting at the control's own index puts the Label before it. Inserting at index +
            // 1 puts it after.
            painel.Children.Insert(depois ? indice + 1 : indice, new System.Windows.Controls.Label { Content = texto, Tag = controle });
        }

		public void TextBox_GotFocus(object sender, RoutedEventArgs e) {
            // Only editable boxes get the chartreuse focus colors. Read-only ones keep theirs.
            if (!IsReadOnly)
            {
                Background = Brushes.Chartreuse;
                Foreground = Brushes.Black;
                FontWeight = FontWeights.Bold;
            }
		    SelectAll();
		}

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // While the user types in an editable box, the default is yellow text on black. A
            // custom foreground that is not yellow gets white instead.
            if (Focusable && !IsReadOnly && IsEnabled && CaretIndex > 0)
            {
                Foreground = CorDeFrente ?? Brushes.Yellow;
                Background = CorDeFundo ?? (Foreground != Brushes.Yellow ? Brushes.White : Brushes.Black);
            }
			// Contrast fixes: yellow on white or transparent becomes blue, same-on-same becomes
			// black, or yellow on black, and yellow on chartreuse or transparent becomes black.
			if(Foreground == Brushes.Yellow && (Background == Brushes.Transparent || Background == Brushes.White)) Foreground = Brushes.Blue;
			if(Foreground == Background) Foreground = Background == Brushes.Black ? Brushes.Yellow : Brushes.Black;
			if (Foreground == Brushes.Yellow && (Background == Brushes.Chartreuse || Background == Brushes.Transparent)) Foreground = Brushes.Black;

			var posicao = CaretIndex;
            Format = Format ?? "";            
            if (RejeitaNaoNumeros)
            {								
                int tp = 0;
                foreach (var item in Text.Trim())
                {
                    // A non-digit is kept only when the format is non-empty and not N0, or the
                    // character is ".". With a "C" format, it must also be one of "R$., ".
                    // Otherwise it must be "," or ".". Example: Format "N0" and text "12A" stops
                    // at 'A'.
                    if (!char.IsDigit(item) && !((!Format.Contains("N0") && !string.IsNullOrEmpty(Format) || !(item.ToString() != ".")) && (!Format.Contains("C") || "R$., ".Contains(item.ToString())) && (Format.Contains("C") || ",.".Contains(item.ToString()))))
                    {
						// Cuts the text at the first rejected character ("12A" becomes "12"). It
						// then puts back the caret saved before the change.
						Text = Text.Substring(0, tp);
						CaretIndex = posicao;
                        return;
                    }
                    tp = tp + 1;
                }								
				// A lone separator becomes "0,". Each rewrite in this block is paired with a
				// simulated Right-arrow key press.
				if(Text == "," || Text == ".") {
					KeyboardSimulator.KeyPress(Keys.Right);
					Text = "0,";
				}
				// A trailing "." is dropped under N0 or when a comma is already present. Otherwise
				// it becomes the decimal comma. With N0, "1." becomes "1"; with N2, "1." becomes
				// "1,".
				if(Text.Contains(".") && Text.Substring(Text.Length - 1, 1) == ".") {
				    if (Format.Contains("N0") || Text.Contains(",")) {
				        KeyboardSimulator.KeyPress(Keys.Right);
				        Text = Text.Replace(".", "");
				    } else {
                        KeyboardSimulator.KeyPress(Keys.Right);
				        Text = Text.Replace(".", ",");
				    }
				}
				if(Text.Contains(",")) {
				    var numeros = Text.Split(',');
				    // Only the first comma is kept, along with the parts on each side of it.
				    // "1,2,3" becomes "1,2".
				    if (numeros.Count() > 2)
				    {
				        KeyboardSimulator.KeyPress(Keys.Right);
				        Text = Text.Split(',')[0] + "," + Text.Split(',')[1];
				    }
				}				
            }			
            // With the caret at the start, the whole text is selected, so the next keystroke
            // replaces it.
            if (CaretIndex == 0) SelectAll();
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e) {
            // The shared Principal.TeclaUpPressionada flag is cleared on every key. It is set
            // again only when Up is handled here or in efetuaTabulacao.
            Principal.TeclaUpPressionada = false;
            int indice;
            // WPF reports F10 as Key.System with SystemKey F10. When the next sibling is a "-"
            // Label, the sibling two places on gets focus, and the one three places on is clicked
            // as a PesquisaButton through its automation peer. Any failure, such as no Panel, a
            // missing sibling or a wrong type, is swallowed.
            if(e.Key == Key.System && e.SystemKey == Key.F10) {
				try {
                    indice = (Parent as Panel).Children.IndexOf(this);
                    var controle = (Parent as Panel).Children[indice + 1];
                    if (controle is Label && (controle as Label).Content.ToString() == "-") {
                        var text = (Parent as Panel).Children[indice + 2];
                        text.Focus();
                        var button = (Parent as Panel).Children[indice + 3];
                        (new ButtonAutomationPeer(button as PesquisaButton).GetPattern(PatternInterface.Invoke) as IInvokeProvider).Invoke();
                        e.Handled = true;
                    }
				} catch {
				}
			}
            if (e.Key == Key.Up && Parent as Panel != null) {                
                try {
                    indice = (Parent as Panel).Children.IndexOf(this);
                    // Walks back to the nearest earlier ComboBox in the same panel. It stops that
                    // ComboBox from opening when focus returns to it.
                    for (int i = indice - 1; i >= 0; i--) {
						UIElement controle = (Parent as Panel).Children[i];
                        if (controle is ComboBox) {
                            ComboBox cmb = (Parent as Panel).Children[i] as ComboBox;
							cmb.AbreAoFocar = false;
                            break;
                        }
                    }
					Principal.TeclaUpPressionada = true;                    
                } catch {                    
                }
            }
            if (e.Key == Key.Return)
            {
                // Only multi-line boxes with text take this branch. Handling the key here keeps
                // efetuaTabulacao from moving focus.
                if (TamanhoPersonalizado && Text.Length > 0)
                {
                    if (IsReadOnly)
                    {
                        CaretIndex = Text.Length;
                        e.Handled = true;
                    }
                    else {
						if (SobrescreveTabulacao) {
							// Inserts the new line at the caret: "ABCD" with the caret at 2
							// becomes "AB\nCD", with the caret at 3.
							if(CaretIndex < Text.Length) {
								var textoAntesCursor = Text.Substring(0, CaretIndex);
								var textoAposCursor = Text.Substring(CaretIndex, Text.Length - CaretIndex);
								Text = textoAntesCursor + '\n' + textoAposCursor;
								CaretIndex = textoAntesCursor.Length + 1;
							} else {
								Text = Text + '\n';
								CaretIndex = Text.Length;
							}							
							e.Handled = true;
						}
						else if (!SobrescreveTabulacao) {
							// LastIndexOf is always below Length, so a new line is appended. The
							// caret jumps to the end when the text now ends in two new lines.
							var indexI = Text.LastIndexOf("\n");
							if (indexI < Text.Length) {
								Text = Text + '\n';
								indexI = Text.LastIndexOf("\n");
								var compare = Text.Substring(indexI - 1, 2);
								if (compare.Equals("\n\n")) CaretIndex = Text.Length;
							}
							if (CaretIndex < Text.Length) {
								CaretIndex = Text.Length;
								e.Handled = true;
							}
						}
					 }
                }                
            }                       			
            base.OnPreviewKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e) {
			// On releasing Return or Tab, a "-" Label next to this box followed by a ComboBox with
			// exactly one item gets that item selected. A Return press is then simulated.
			if((e.Key == Key.Return || e.Key == Key.Tab) && !IsReadOnly) {
				try {
                    if (Parent as Panel != null && (Parent as Panel).Children.Count > 0)
                    {
                        var panel = Parent as Panel;
                        int indice = panel.Children.IndexOf(this);
                        if (panel.Children.Count > indice + 1)
                        {
                            var controle = panel.Children[indice + 1];
                            if (controle is Label && (controle as Label).Content != null && (controle as Label).Content.ToString() == "-")
                            {
                                var comboBox = panel.Children[indice + 2];
                                if (AutoSelecaoRegistroUnico && comboBox is ComboBox && (comboBox as ComboBox).Items.Count == 1)
                                {
                                    (comboBox as ComboBox).SelectedIndex = 0;
                                    KeyboardSimulator.KeyPress(Keys.Return);
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }
                catch (Exception){
                }
			}
			base.OnKeyUp(e);
		}

		private void TextBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.F12) {
                // F12 opens Calculadora as a modal dialog owned by this box's window. Its closing
                // handler copies the result back.
                var calculadora = new Calculadora{Owner = Window.GetWindow(this)};
                calculadora.Closing += calculadora_Closing;
                calculadora.ShowDialog();
                e.Handled = true;
            }
        }

	    private void calculadora_Closing(object sender, CancelEventArgs e)
	    {
	        // A value of "0" counts as no result and leaves the text unchanged.
	        if ((sender as Calculadora).Value != "0")
	        {
	            Text = (sender as Calculadora).Value;
	            SelectAll();
	        }	        
	    }

	    public void ModificaBordas(object sender, RoutedEventArgs e) {
			// Runs on LostFocus. It trims the text, puts back the resting colors, and then
			// validates, so the border shows the result of the last edit.
			if(!string.IsNullOrEmpty(Text)) Text = Text.Trim();
			if (!IsReadOnly && IsEnabled) Background = CorDeFundo ?? Brushes.White;
			Foreground = CorDeFrente ?? (Background != Brushes.White ? Brushes.Black : Brushes.Blue);
			verificaValidade(null, null);
            if (isValid == true) {
                BorderBrush = Brushes.LightSlateGray;                
            } else {
                BorderBrush = Brushes.Red;
                // The tooltip shows the message from verificaValidade. That message is null when
                // validation failed only on the number checks.
                ToolTip = getMensagemErro();
            }
            
        }

        public void verificaValidade(object sender, RoutedEventArgs e)
        {
            // Read-only, disabled or hidden boxes always count as valid.
            if (IsReadOnly || !IsEnabled || !IsVisible)
            {
                DefineValido();
            }
            else
            {                
                isValid = true;
                // The checks run in this order: required, above zero, upper limit, lower limit.
                // The first failure returns at once and leaves the border alone.
                if (string.IsNullOrEmpty(Text))
                {
                    if (RejeitaNulo)
                    {
                        isValid = false;
                        MensagemErro = "O campo destacado " + (string.IsNullOrEmpty(NomeCampo) ? "" : "\"" + NomeCampo + "\" ") +
                                       "não foi preenchido.";
                        return;
                    }
                }
                decimal numero;
                if (RejeitaNegativoOuZero)
                {
                    numero = -1;
                    if (!decimal.TryParse(Text.Replace("R$", ""), out numero) || numero <= 0)
                    {
                        isValid = false;
                        return;
                    }
                }
                if (!string.IsNullOrEmpty(RejeitaMaiorQue))
                {
                    decimal valorLimite = 0;
                    numero = 0;
                    // decimal.TryParse uses the current culture, so "10.5" becomes "10,5" and
                    // reads as 10.5 under a comma-decimal culture. The text "R$ 12,50" loses "R$"
                    // and parses as 12.50, since leading spaces are allowed.
                    decimal.TryParse((RejeitaMaiorQue.Replace(".", ",")), out valorLimite);
                    if (!decimal.TryParse(Text.Replace("R$", ""), out numero) || numero > valorLimite)
                    {
                        isValid = false;
                        return;
                    }
                }
                if (!string.IsNullOrEmpty(RejeitaMenorQue))
                {
                    decimal valorLimite = 0;
                    numero = 0;
                    decimal.TryParse((RejeitaMenorQue.Replace(".", ",")), out valorLimite);
                    if (!decimal.TryParse(Text.Replace("R$", ""), out numero) || numero < valorLimite)
                    {
                        isValid = false;
                        return;
                    }
                }
                // Fills an empty numeric box with a zero of the right precision. Longer patterns
                // are tested first because "N" alone matches every N format; for example, "{0:N3}"
                // gives "0.000".
                if (string.IsNullOrEmpty(Text.Replace("R$", "")))
                {
                    Format = Format ?? "";
                    if (Format.Contains("0.0000") || Format.Contains("N4")) Text = "0.0000";
                    else if (Format.Contains("0.000") || Format.Contains("N3")) Text = "0.000";
                    else if (Format.Contains("0:C") || Format.Contains("0.00") || Format.Contains("N2")) Text = "0.00";
                    else if (Format.Contains("#0") || Format.Contains("N")) Text = "0";
                }
                // Reached only when every check passed. It clears any earlier message.
                DefineValido();
            }
		}
		
		public void DefineValido() {
            isValid = true;
            // Clearing the message and restoring the grey border undo what a failed check and
            // ModificaBordas left behind.
            MensagemErro = null;
            BorderBrush = Brushes.LightSlateGray;			
		}

        public bool getValid()
        {
            return isValid;
        }

        public string getMensagemErro()
        {
            return MensagemErro;
        }

        public void defineEditavel(bool isEditavel)
        {
            // Picks the foreground from the background as it was before the background is reset to
            // white.
            IsReadOnly = !isEditavel;
			Foreground = CorDeFrente ?? (Background != Brushes.White ? Brushes.Black : Brushes.Blue);
			Background = CorDeFundo ?? Brushes.White;			
		}

		public void defineEditavel(bool isEditavel, Brush foreground) {
			// Applies colors from the read-only state before the change. It then calls the
			// one-argument overload, which sets IsReadOnly and assigns both colors last.
			Foreground = !IsReadOnly ? CorDeFrente ?? (Background != Brushes.White ? Brushes.Black : Brushes.Blue) : foreground;
			Background = IsReadOnly ? Brushes.Transparent : Brushes.White;
			defineEditavel(isEditavel);
		}

        private void efetuaTabulacao(object sender, KeyEventArgs e) {
			var element = e.OriginalSource as UIElement;
            if (e.Key == Key.Up && !SobrescreveTabulacao) {                
                // Single-line boxes always move back on Up. Multi-line boxes move back only when
                // the caret is in its first 40 characters with no new line before it. For example,
                // caret 35 with no "\n" moves back, while caret 45 stays.
                if (!TamanhoPersonalizado || Math.Truncate((decimal)CaretIndex / 20) < 2 && !Text.Substring(0, CaretIndex).Contains("\n")) {
                    element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
					Principal.TeclaUpPressionada = true;                    
                    e.Handled = true;
                }
            }
            if ((e.Key == Key.Down || e.Key == Key.Return) && !SobrescreveTabulacao) {
			    // A caret at 0 counts as being at a line start, which also avoids reading the
			    // character before index 0.
			    var quebraDeLinha = CaretIndex <= 0 || Text.Substring(CaretIndex - 1, 1) == "\n";
                // TabulacaoManual, when set, receives focus within the window instead of the next
                // element in tab order.
                if (TabulacaoManual != null) {                    
                    FocusManager.SetFocusedElement(Window.GetWindow(this), TabulacaoManual);
                    e.Handled = true;
                } else {                    
                    // A multi-line box leaves only when the caret is at the end just after a new
                    // line. Typing "AB", pressing Return adds "\n", and a second Return moves on.
                    if (!(TamanhoPersonalizado && (CaretIndex != Text.Length || !quebraDeLinha))) {
                        element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                        e.Handled = true;
                    }
                }                
                if ((e.Key == Key.Return || e.Key == Key.F9) && (TamanhoPersonalizado && !SobrescreveTabulacao && CaretIndex == Text.Length) && !quebraDeLinha) {
                    Text += '\n';
                    CaretIndex = Text.Length;
                }
            }            
			if(e.Key == Key.System && e.SystemKey == Key.F10) {
				try {
                    // The key is marked handled before the lookup, so F10 is consumed even when no
                    // visible PesquisaButton follows this box.
                    e.Handled = true;                    
					var indice = (Parent as Panel).Children.IndexOf(this);
                    var controle = (Parent as Panel).Children[indice + 1];
                    if (controle.IsVisible && controle is PesquisaButton)
                        (new ButtonAutomationPeer(controle as PesquisaButton).GetPattern(PatternInterface.Invoke) as IInvokeProvider).Invoke();
				} catch {
				}			
			}
			// Any key handled here puts back the resting colors in place of the typing colors from
			// TextChanged.
			if (e.Handled) {
                if (!IsReadOnly) Background = CorDeFundo ?? Brushes.White;
			    Foreground = CorDeFrente ?? (Background != Brushes.White ? Brushes.Black : Brushes.Blue);
			}
		}

        public void SetBinding()
        {
            // Creates no binding. It only shows a grey alert through MensagemAlerta that includes
            // the logged-in user's name.
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", em desenvolvimento.", CorFundo.CINZA, 0);
        }
    }
}
