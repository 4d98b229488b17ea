/*
 * A WPF dialog that builds one sawn-timber item for an outgoing-timber list. The user picks a
 * species and a timber type, then types a quantity and dimensions. Choosing a type loads that
 * type's stored dimensions from the database into the bound item and locks the boxes the type
 * already fixes. cubicarPeca turns the text boxes into a cubic volume, writes it to the item and
 * range-checks the field just left; focus changes and the confirm button drive it. Confirm checks
 * the selections, the volume and any repeat of the same measures, then raises SelecaoSucesso for
 * the caller, which reads ItemOutrasSaidasMadeiraSerrada.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Dalvatec.Cadastro.EspeciesMadeira;
using Dalvatec.Cadastro.TiposMadeiraSerrada;
using Dalvatec.Utilitarios;
using Titanium.Controles;


namespace Dalvatec.Movimento.OutrasSaidasMadeiraSerrada
{
    /// <summary>
    /// Interaction logic for SelecaoMadeiraSerradaOutrasSaidasMadeiraSerrada.xaml
    /// </summary>
    public partial class SelecaoMadeiraSerradaOutrasSaidasMadeiraSerrada
    {
        /// <summary>
        /// Items already entered, held by reference from the caller; read for the totals, the
        /// prefill, the repeat check and the window position.
        /// </summary>
        private readonly List<dalvatec_outra_saida_madeira_serrada_item> ItensOutraSaida;
        private readonly dalvatec_outra_saida_madeira_serrada RomaneioAtual;
        /// <summary>
        /// Context the caller passes in; here it is used only to refresh and look up timber types.
        /// </summary>
        private readonly DalvatecEntidades Contexto;
        /// <summary>
        /// Item being filled by this dialog, created fresh for each instance; cubicarPeca writes
        /// metr_cubico_total_peca and the type selection writes the dimensions.
        /// </summary>
        public dalvatec_outra_saida_madeira_serrada_item ItemOutrasSaidasMadeiraSerrada { get; set; }
        /// <summary>
        /// Raised with a null sender and null arguments, so handlers must take the result from
        /// ItemOutrasSaidasMadeiraSerrada.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        public bool ItemValido = true;
        
        /// <summary>
        /// The owner is dimmed to 0.7 opacity here and set back to 1 in Window_Closing. DataContext
        /// is assigned before InitializeComponent, so the XAML loads against the new item from the
        /// start.
        /// </summary>
        public SelecaoMadeiraSerradaOutrasSaidasMadeiraSerrada(Window owner, List<dalvatec_outra_saida_madeira_serrada_item> itensOutraSaida, dalvatec_outra_saida_madeira_serrada romaneioAtual, DalvatecEntidades contexto)
        {
            Owner = owner;
            Owner.Opacity = 0.7;
            Owner.OpacityMask = Brushes.Black;
            ItensOutraSaida = itensOutraSaida;
            RomaneioAtual = romaneioAtual;
            Contexto = contexto;
            ItemOutrasSaidasMadeiraSerrada = new dalvatec_outra_saida_madeira_serrada_item();

            DataContext = ItemOutrasSaidasMadeiraSerrada;
            InitializeComponent();
        }

        private void atualizaTotaisRomaneio()
        {
            // Summing nullable values skips nulls and gives 0 rather than null, so .Value does not
            // throw; n0 adds group separators and no decimals.
            var pecas = ItensOutraSaida.Sum(p => p.qtde_pecas).Value;
            var volumeTotal = ItensOutraSaida.Sum(p => p.metr_cubico_total_peca).Value;
            totaPecaTextBox.Text = $"{pecas:n0}";
            totalMCubicoTextBox.Text = $"{volumeTotal:n4}";
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The background follows a static colour index on the detail grid; any value outside
            // 0–3 keeps the background set in XAML.
            switch (GridDetalheOutrasSaidasMadeiraSerrada.OrdemCor)
            {
                case 0:
                    painelGeral.Background = Resources["FundoAzul"] as LinearGradientBrush;
                    break;
                case 1:
                    painelGeral.Background = Resources["FundoVerde"] as LinearGradientBrush;
                    break;
                case 2:
                    painelGeral.Background = Resources["FundoVermelho"] as LinearGradientBrush;
                    break;
                case 3:
                    painelGeral.Background = Resources["FundoLaranja"] as LinearGradientBrush;
                    break;
            }

            madeiraSerradaComboBox.ItemsSource = new MadeiraSerradaItem().ListaItens;
            especieMadeiraComboBox.ItemsSource = new EspecieMadeiraItem("A").ListaItens;
            especieMadeiraComboBox.Focus();
            // When items exist, the species, type, width and thickness come from the last item and
            // focus moves to the quantity, so a run of similar pieces needs only a new quantity
            // each time.
            if (ItensOutraSaida.Any())
            {
                atualizaTotaisRomaneio();
                var ult = ItensOutraSaida.Last();
                especieMadeiraComboBox.SelectedValue = ult.codi_especie_madeira;
                madeiraSerradaComboBox.SelectedValue = ult.codi_madeira_serrada;
                larguraPecaTextBox.Text = ult.larg_peca_cm.ToString();
                espessuraPecaTextBox.Text = ult.espe_peca_cm.ToString();
                qtdePecasTextBox.Focus();
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            Owner.Opacity = 1;
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marking the key handled stops Escape from reaching other handlers before the
                // window closes.
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // An empty field name recomputes the volume from the current text without any range
            // check or focus move, so the volume check below sees up-to-date numbers.
            cubicarPeca(string.Empty);
            if (especieMadeiraComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa ! Espécie recusada.", CorFundo.Vermelho);
                especieMadeiraComboBox.Focus();
            }
            else if (madeiraSerradaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa ! Tipo de Madeira Serrada recusado.", CorFundo.Vermelho);
                madeiraSerradaComboBox.Focus();
            }
            else if (ItemOutrasSaidasMadeiraSerrada.metr_cubico_total_peca.GetValueOrDefault() <= 0)
            {
                MensagemAlerta.Exibe("Opa ! Quantidade ou medidas da peça recusadas.", CorFundo.Vermelho);
                qtdePecasTextBox.Focus();
            }
            else if (ItensOutraSaida.Any(p => p.codi_madeira_serrada == ItemOutrasSaidasMadeiraSerrada.codi_madeira_serrada &&
                                              p.codi_especie_madeira == ItemOutrasSaidasMadeiraSerrada.codi_especie_madeira &&
                                              p.comp_peca_metro == ItemOutrasSaidasMadeiraSerrada.comp_peca_metro &&
                                              p.espe_peca_cm == ItemOutrasSaidasMadeiraSerrada.espe_peca_cm &&
                                              p.larg_peca_cm == ItemOutrasSaidasMadeiraSerrada.larg_peca_cm))
            {
                // Quantities of every matching item are added up. For example, two earlier items
                // of 10 and 5 pieces make the message report 15.
                int? quantidadePeças = ItensOutraSaida.Where(p => p.codi_madeira_serrada == ItemOutrasSaidasMadeiraSerrada.codi_madeira_serrada &&
                                                                 p.codi_especie_madeira == ItemOutrasSaidasMadeiraSerrada.codi_especie_madeira &&
                                                                 p.comp_peca_metro == ItemOutrasSaidasMadeiraSerrada.comp_peca_metro &&
                                                                 p.espe_peca_cm == ItemOutrasSaidasMadeiraSerrada.espe_peca_cm &&
                                                                 p.larg_peca_cm == ItemOutrasSaidasMadeiraSerrada.larg_peca_cm).Sum(p => p.qtde_pecas);
                // Answering No returns before the event is raised; Yes falls through to it.
                if (MessageBoxResult.No  == MessageBox.Show("Opa ! Já foram lançadas " + quantidadePeças.ToString() + " peças dessa espécie e com essas medidas. Posso incluir mais " + qtdePecasTextBox.Text + " peças ?", "Confirmação", MessageBoxButton.YesNo))
                {
                    qtdePecasTextBox.Focus();
                    return;
                }
            }
            SelecaoSucesso?.Invoke(null, null);
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// One handler serves both combo boxes; only a change on the timber-type box can produce a
        /// code above 0.
        /// </summary>
        private void selecaoPeca_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            short codigoMadeira = 0;
            if (sender == madeiraSerradaComboBox && madeiraSerradaComboBox.SelectedValue != null)
                short.TryParse(madeiraSerradaComboBox.SelectedValue.ToString(), out codigoMadeira);
            // A code of 0 stands for no selection, a value that did not parse or a species change,
            // so the item fields keep their previous values.
            if (codigoMadeira > 0)
            {
                // StoreWins reloads the timber types from the database, so dimensions changed
                // there since the context loaded them are used.
                Contexto.Refresh(RefreshMode.StoreWins, Contexto.dalvatec_madeira_serrada);
                var tipoMadeiraSerrada = Contexto.dalvatec_madeira_serrada.FirstOrDefault(p => p.codi_madeira_serrada == codigoMadeira);
                if (tipoMadeiraSerrada != null)
                {
                    // Null dimensions become 0 on the item. In the lines below, a 0 on the type
                    // means the dimension is left open, so its box is enabled for typing; any
                    // other value locks it.
                    ItemOutrasSaidasMadeiraSerrada.comp_peca_metro = tipoMadeiraSerrada.comp_peca_metro.GetValueOrDefault();
                    ItemOutrasSaidasMadeiraSerrada.larg_peca_cm = tipoMadeiraSerrada.larg_peca_cm.GetValueOrDefault();
                    ItemOutrasSaidasMadeiraSerrada.espe_peca_cm = tipoMadeiraSerrada.espe_peca_cm.GetValueOrDefault();
                    ItemOutrasSaidasMadeiraSerrada.reba_peca_cm = tipoMadeiraSerrada.reba_peca_cm.GetValueOrDefault();
                    ItemOutrasSaidasMadeiraSerrada.cabe_peca_metro = tipoMadeiraSerrada.cabe_peca_metro.GetValueOrDefault();

                    comprimentoPecaTextBox.IsEnabled = (tipoMadeiraSerrada.comp_peca_metro.GetValueOrDefault() == 0);
                    larguraPecaTextBox.IsEnabled = (tipoMadeiraSerrada.larg_peca_cm.GetValueOrDefault() == 0);
                    espessuraPecaTextBox.IsEnabled = (tipoMadeiraSerrada.espe_peca_cm.GetValueOrDefault() == 0);
                    // Recess and head are never typed here; they only take the type's stored
                    // values.
                    rebaixoPecaTextBox.IsEnabled = false;
                    cabeceiraPecaTextBox.IsEnabled = false;
                }
            }
        }

        private void especieMadeiraPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // The species list opens as a modal popup that writes its choice back into the combo
            // box.
            var form = new Popup(new ListaEspeciesMadeira
                {
                    ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = especieMadeiraComboBox,
                        TipoComboBoxItem = typeof (EspecieMadeiraItem)
                    }
                }, Window.GetWindow(this));
            form.ShowDialog();
            // Replacing ItemsSource clears the selection, so the value is saved first and set
            // again once the list is rebuilt to include entries added in the popup.
            var valorSelecionado = especieMadeiraComboBox.SelectedValue;
            
            especieMadeiraComboBox.ItemsSource = new EspecieMadeiraItem("A").ListaItens;

            especieMadeiraComboBox.SelectedValue = valorSelecionado;
        }

        private void madeiraSerradaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var form = new Popup(new ListaTiposMadeiraSerrada
                {
                    ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = madeiraSerradaComboBox,
                        TipoComboBoxItem = typeof (MadeiraSerradaItem)
                    }
                }, Window.GetWindow(this));
            form.ShowDialog();
            // Same rebuild-and-reselect step as for species, here for timber types.
            var valorSelecionado = madeiraSerradaComboBox.SelectedValue;

            madeiraSerradaComboBox.ItemsSource = new MadeiraSerradaItem().ListaItens;

            madeiraSerradaComboBox.SelectedValue = valorSelecionado;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            Opacity = 1;
            // With more than five items the dialog sits near the top (70); otherwise it sits lower
            // (400).
            Top = (ItensOutraSaida.Count() > 5) ? 70 : 400;
        }

        /// <summary>
        /// A field is recalculated only when focus moves forward to the next field or to the
        /// confirm button; moving back or elsewhere skips the check. The order is quantity, length,
        /// width, thickness.
        /// </summary>
        private void validar_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.OldFocus == qtdePecasTextBox && (e.NewFocus == comprimentoPecaTextBox || e.NewFocus == confirmarButton))
                cubicarPeca("Quantidade");

            if (e.OldFocus == comprimentoPecaTextBox && (e.NewFocus == larguraPecaTextBox || e.NewFocus == confirmarButton))
                cubicarPeca("Comprimento");

            if (e.OldFocus == larguraPecaTextBox && (e.NewFocus == espessuraPecaTextBox || e.NewFocus == confirmarButton))
                cubicarPeca("Largura");

            if (e.OldFocus == espessuraPecaTextBox && e.NewFocus == confirmarButton)
                cubicarPeca("Espessura");
        }

        public void cubicarPeca(string campoAtual)
        {
            //Conversão de Dados
            int.TryParse(qtdePecasTextBox.Text.Replace('.', ',').Replace('-', ' '), out int pcs);
            // Every dot becomes a comma before parsing. A minus sign becomes a space, which the
            // default number style drops as leading white space, so "-5" reads as 5. Text that
            // still fails to parse leaves the value at 0.
            decimal.TryParse(larguraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal lar);
            decimal.TryParse(espessuraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal esp);
            decimal.TryParse(comprimentoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal comp);
            decimal.TryParse(rebaixoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal reb);
            decimal.TryParse(cabeceiraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal cab);

            //Cubicagem da Peça
            decimal mCubPeca = lar / 100 * esp / 100 * (comp + cab);

            //Subtrai Rebaixo da Peça
            mCubPeca -= reb / 100 * 0.01m * (comp + cab);

            //Multiplica Qtde Peças
            mCubPeca *= pcs;

            //Formata os textbox
            espessuraPecaTextBox.Text = $"{esp:n2}";
            // Writing the parsed values back replaces what was typed; text that failed to parse
            // shows as a formatted zero.
            larguraPecaTextBox.Text = $"{lar:n2}";
            comprimentoPecaTextBox.Text = $"{comp:n2}";
            rebaixoPecaTextBox.Text = $"{reb:n2}";
            cabeceiraPecaTextBox.Text = $"{cab:n4}";
            // Example: width 20 cm, thickness 5 cm, length 3 m, head 0 gives 0.2 × 0.05 × 3 = 0.03
            // m³ per piece. A recess of 2 removes 0.02 × 0.01 × 3 = 0.0006, leaving 0.0294. With
            // 10 pieces the total is 0.294.
            mCubTotalPecaTextBox.Text = $"{mCubPeca:n4}";
            // The volume is stored before the range checks below, so it is set even when one of
            // them fails.
            ItemOutrasSaidasMadeiraSerrada.metr_cubico_total_peca = mCubPeca;

            //Valida TextBox
            bool qtdeValida = pcs > 0 && pcs < 20001;
            // Only the field named by campoAtual is range-checked, so an empty name skips every
            // check and the focus step. Thickness and width are in centimetres; length is in
            // metres, 0.15 to 18.
            if (campoAtual == "Espessura" && (esp > 40 || esp <= 0))
            {
                MensagemAlerta.Exibe("Espessura da Peça fora do Padrão (0.01 até 40 cm).", CorFundo.Vermelho);
                espessuraPecaTextBox.Text = "0";
                espessuraPecaTextBox.Focus();
            }
            else if (campoAtual == "Largura" && (lar > 120 || lar <= 0))
            {
                MensagemAlerta.Exibe("Largura da Peça fora do padrão (0.01 até 120 cm).", CorFundo.Vermelho);
                larguraPecaTextBox.Text = "0";
                larguraPecaTextBox.Focus();
            }
            else if (campoAtual == "Comprimento" && (comp > 18 || comp < 0.15m))
            {
                MensagemAlerta.Exibe("Comprimento da Peça fora do padrão (15 cm até 18 m).", CorFundo.Vermelho);
                comprimentoPecaTextBox.Text = "0";
                comprimentoPecaTextBox.Focus();
            }
            else if (campoAtual == "Quantidade" && !qtdeValida)
            {
                MensagemAlerta.Exibe("Quantidade de Peças fora do padrão (1 a 20.000 unidades).", CorFundo.Vermelho);
                qtdePecasTextBox.Text = "0";
                qtdePecasTextBox.Focus();
            }
            else
            {
                // After a valid field, focus jumps to confirm when every later dimension box is
                // locked by the type. For example, a type that fixes length, width and thickness
                // goes from quantity straight to confirm.
                bool podeConfirmar = false;
                if (campoAtual == "Quantidade" && (!comprimentoPecaTextBox.IsEnabled && !larguraPecaTextBox.IsEnabled && !espessuraPecaTextBox.IsEnabled)) podeConfirmar = true;
                if (campoAtual == "Comprimento" && (!larguraPecaTextBox.IsEnabled && !espessuraPecaTextBox.IsEnabled)) podeConfirmar = true;
                if (campoAtual == "Largura" && (!espessuraPecaTextBox.IsEnabled)) podeConfirmar = true;
                if (campoAtual == "Espessura") podeConfirmar = true;
                if (podeConfirmar)
                    confirmarButton.Focus();
            }
        }
    }
}
