/*
 * Runs a window in which the user picks a wood species and a sawn-lumber type, enters a piece
 * count and dimensions, and gets the cubic volume of the entry, which is written into
 * ItemRomaneioDeCargaVarejo. The caller passes in the list of items already entered, and this
 * window only reads it: it feeds the running totals, prefills the form from the last item, flags a
 * repeat of the same species and measures, and sets the window's vertical position. Choosing a
 * lumber type reloads that type through the shared context, copies its fixed dimensions into the
 * item and locks those fields. Leaving a field in the forward direction recomputes the volume,
 * range-checks that field and may move focus to the confirm button, and confirming raises
 * SelecaoSucesso for the caller to handle.
 */
using System.Collections.Generic;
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
using Popup = Titanium.Controles.Popup;

namespace Dalvatec.Movimento.RomaneioDeCargaVarejo
{
    public partial class SelecaoMadeiraSerradaRomaneioDeCargaVarejo
    {
         /// <summary>
         /// Items already on the list, held by reference from the caller. Nothing here adds to it,
         /// so the totals and the duplicate check cover only what the caller has stored.
         /// </summary>
         List<dalvatec_romaneio_carga_varejo_item> ItensRomaneio;
        private dalvatec_romaneio_carga_varejo RomaneioAtual;
        private DalvatecEntidades Contexto;

        /// <summary>
        /// Item being filled in. The constructor creates it and makes it the DataContext, and the
        /// type selection and cubicarPeca also set its fields directly.
        /// </summary>
        public dalvatec_romaneio_carga_varejo_item ItemRomaneioDeCargaVarejo { get; set; }

        /// <summary>
        /// Raised by confirmarButton_Click once its checks pass, with null sender and args. The
        /// window does not close itself at that point.
        /// </summary>
        public event System.EventHandler SelecaoSucesso;

        public bool ItemValido = true;

        /// <summary>
        /// The owner is dimmed to 0.7 opacity here and set back to 1 in Window_Closing. DataContext
        /// is assigned before InitializeComponent, so the controls are created against the fresh,
        /// empty item.
        /// </summary>
        public SelecaoMadeiraSerradaRomaneioDeCargaVarejo(Window owner,
            List<dalvatec_romaneio_carga_varejo_item> itensRomaneio, dalvatec_romaneio_carga_varejo romaneioAtual, DalvatecEntidades contexto)
        {
            Owner = owner;
            Owner.Opacity = 0.7;
            Owner.OpacityMask = Brushes.Black;
            ItensRomaneio = itensRomaneio;
            RomaneioAtual = romaneioAtual;
            Contexto = contexto;
            ItemRomaneioDeCargaVarejo = new dalvatec_romaneio_carga_varejo_item();
            DataContext = ItemRomaneioDeCargaVarejo;

            InitializeComponent();
        }

        /// <summary>
        /// Sums pieces and volume over every listed item and shows pieces with no decimals and
        /// volume with four. For example, items of 10 and 5 pieces with 0.3 and 0.125 m³ show 15
        /// and 0.4250, with separators taken from the current culture.
        /// </summary>
        private void atualizaTotaisRomaneio()
        {
            int totalPeca = ItensRomaneio.Sum(p => p.qtde_pecas_carga) ?? 0;
            decimal totalVolume = ItensRomaneio.Sum(p => p.metr_cubico_total_peca) ?? 0;
            totaPecaTextBox.Text = string.Format("{0:n0}", totalPeca);
            totalMCubicoTextBox.Text = string.Format("{0:n4}", totalVolume);
        }

        #region Eventos

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // OrdemCor values 0 to 3 each choose a gradient resource. Any other value keeps the
            // background set in markup.
            switch (GridDetalheRomaneioDeCargaVarejo.OrdemCor)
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

            // With earlier items present, the species, type, width and thickness of the last one
            // are reused and focus goes straight to the piece count. The width and thickness texts
            // are set after both selections.
            if (ItensRomaneio.Any())
            {
                atualizaTotaisRomaneio();
                dalvatec_romaneio_carga_varejo_item ultimoItem = ItensRomaneio.Last();
                especieMadeiraComboBox.SelectedValue = ultimoItem.codi_especie_madeira;
                madeiraSerradaComboBox.SelectedValue = ultimoItem.codi_madeira_serrada;
                larguraPecaTextBox.Text = ultimoItem.larg_peca_cm.ToString();
                espessuraPecaTextBox.Text = ultimoItem.espe_peca_cm.ToString();
                qtdePecasTextBox.Focus();
            }
        }


        /// <summary>
        /// Undoes the dimming applied to the owner in the constructor.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Owner.Opacity = 1;
        }

        private void Window_Deactivated(object sender, System.EventArgs e)
        {
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Marking the key handled keeps Escape from reaching the focused control before the
            // window closes.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Only the two selections are checked here. Numeric ranges are enforced by cubicarPeca
            // as focus leaves each field.
            if (especieMadeiraComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa ! Espécie recusada.");
                especieMadeiraComboBox.Focus();
            }
            else if (madeiraSerradaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa ! Tipo de Madeira Serrada recusado.");
                madeiraSerradaComboBox.Focus();
            }
            else
            {
                // An entry counts as a repeat when species, type, length, thickness and width all
                // match an existing item. The user is then shown how many pieces of that kind are
                // already listed and must agree to add more.
                if (ItensRomaneio.Any(p => p.codi_madeira_serrada == ItemRomaneioDeCargaVarejo.codi_madeira_serrada &&
                                           p.codi_especie_madeira == ItemRomaneioDeCargaVarejo.codi_especie_madeira &&
                                           p.comp_peca_metro == ItemRomaneioDeCargaVarejo.comp_peca_metro &&
                                           p.espe_peca_cm == ItemRomaneioDeCargaVarejo.espe_peca_cm &&
                                           p.larg_peca_cm == ItemRomaneioDeCargaVarejo.larg_peca_cm))
                {
                    int pecas =
                        ItensRomaneio.Where(p => p.codi_madeira_serrada == ItemRomaneioDeCargaVarejo.codi_madeira_serrada &&
                                                 p.codi_especie_madeira == ItemRomaneioDeCargaVarejo.codi_especie_madeira &&
                                                 p.comp_peca_metro == ItemRomaneioDeCargaVarejo.comp_peca_metro &&
                                                 p.espe_peca_cm == ItemRomaneioDeCargaVarejo.espe_peca_cm &&
                                                 p.larg_peca_cm == ItemRomaneioDeCargaVarejo.larg_peca_cm)
                            .Sum(p => p.qtde_pecas_carga) ?? 0;
                    MessageBoxResult resultado = MessageBox.Show(
                        "Opa ! Já foram lançadas " + pecas + " peças dessa espécie e com essas medidas. Posso incluir mais " +
                        qtdePecasTextBox.Text + " peças ?", "Confirmação", MessageBoxButton.YesNo);
                    if (MessageBoxResult.No == resultado)
                    {
                        qtdePecasTextBox.Focus();
                        return;
                    }
                }

                // Reached when there is no repeat or the user answered Yes.
                SelecaoSucesso(null, null);
            }
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion Eventos

        private void selecaoPeca_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stays 0 for a species change, a cleared selection or a value that does not parse as
            // short, and in each of those cases nothing below runs.
            short codigoMadeira = 0;
            // Only the type selection fills the dimensions; a species change keeps those entered.
            if (sender == madeiraSerradaComboBox && madeiraSerradaComboBox.SelectedValue != null) short.TryParse(madeiraSerradaComboBox.SelectedValue.ToString(), out codigoMadeira);

            if (codigoMadeira > 0)
            {
                // StoreWins reloads the lumber-type rows from the database over any cached values,
                // so the dimensions copied below are current.
                Contexto.Refresh(RefreshMode.StoreWins, Contexto.dalvatec_madeira_serrada);
                var madeira = Contexto.dalvatec_madeira_serrada.FirstOrDefault(p => p.codi_madeira_serrada == codigoMadeira);
                if (madeira != null)
                {
                    ItemRomaneioDeCargaVarejo.comp_peca_metro = madeira.comp_peca_metro.GetValueOrDefault();
                    ItemRomaneioDeCargaVarejo.larg_peca_cm = madeira.larg_peca_cm.GetValueOrDefault();
                    ItemRomaneioDeCargaVarejo.espe_peca_cm = madeira.espe_peca_cm.GetValueOrDefault();
                    ItemRomaneioDeCargaVarejo.reba_peca_cm = madeira.reba_peca_cm.GetValueOrDefault();
                    ItemRomaneioDeCargaVarejo.cabe_peca_metro = madeira.cabe_peca_metro.GetValueOrDefault();

                     // A dimension stays editable only when the lumber type stores it as 0. As in
                     // the assignments above, a null stored value counts as 0.
                     comprimentoPecaTextBox.IsEnabled = madeira.comp_peca_metro.GetValueOrDefault() == 0;
                    larguraPecaTextBox.IsEnabled = madeira.larg_peca_cm.GetValueOrDefault() == 0;
                    espessuraPecaTextBox.IsEnabled = madeira.espe_peca_cm.GetValueOrDefault() == 0;
                    // Rebaixo and cabeceira are always locked once a type is chosen, so they keep
                    // the values copied from the type.
                    rebaixoPecaTextBox.IsEnabled = false;
                    cabeceiraPecaTextBox.IsEnabled = false;
                }
            }
        }

        private void especieMadeiraPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaEspeciesMadeira popupPesquisaTelaLista = new ListaEspeciesMadeira
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = especieMadeiraComboBox, TipoComboBoxItem = typeof(EspecieMadeiraItem) }
            };

            Popup popup = new Popup(popupPesquisaTelaLista, Window.GetWindow(this));
            popup.ShowDialog();

            // The selected value is saved before the list is rebuilt and set again afterwards, so
            // entries added in the search popup appear without losing the user's choice.
            object itemSelecionadoComboBox = especieMadeiraComboBox.SelectedValue;
            especieMadeiraComboBox.ItemsSource = new EspecieMadeiraItem("A").ListaItens;
            especieMadeiraComboBox.SelectedValue = itemSelecionadoComboBox;
        }

        private void madeiraSerradaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaTiposMadeiraSerrada popupPesquisaTelaLista = new ListaTiposMadeiraSerrada
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = madeiraSerradaComboBox, TipoComboBoxItem = typeof(MadeiraSerradaItem) }
            };

            Popup popup = new Popup(popupPesquisaTelaLista, Window.GetWindow(this));
            popup.ShowDialog();

            // Same refresh and restore as the species search, applied to the lumber-type list.
            object itemSelecionadoComboBox = madeiraSerradaComboBox.SelectedValue;
            madeiraSerradaComboBox.ItemsSource = new MadeiraSerradaItem().ListaItens;
            madeiraSerradaComboBox.SelectedValue = itemSelecionadoComboBox;
        }

        private void Window_Activated(object sender, System.EventArgs e)
        {
            Opacity = 1;
            // With more than five items the window is placed near the top of the screen, and
            // otherwise lower down at 400.
            Top = ItensRomaneio.Count() > 5 ? 70 : 400;
        }

        private void validar_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Cubing runs only when focus moves forward in the order quantity, length, width,
            // thickness, or from one of these fields to the confirm button. Moving focus backward
            // or elsewhere does not trigger it.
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
            int quantidade; decimal resultado;
            // Dots are changed to commas and minus signs to spaces before parsing, so a leading
            // minus is read as a positive value. Any entry that fails to parse counts as 0.
            int.TryParse(qtdePecasTextBox.Text.Replace('.', ',').Replace('-', ' '), out quantidade);
            decimal largura; decimal.TryParse(larguraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out largura);
            decimal espessura; decimal.TryParse(espessuraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out espessura);
            decimal comprimento; decimal.TryParse(comprimentoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out comprimento);
            decimal rebaixo; decimal.TryParse(rebaixoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out rebaixo);
            decimal cabeceira; decimal.TryParse(cabeceiraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out cabeceira);

            // Width and thickness are in cm and are turned into metres, while length and cabeceira
            // are already in metres. Example: 20 × 5 cm, 3 m long, no cabeceira gives 0.2 × 0.05 ×
            // 3 = 0.03 m³ per piece, and a 2 cm rebaixo takes off 0.02 × 0.02 × 3 = 0.0012.
            resultado = (largura / 100) * (espessura / 100) * (comprimento + cabeceira);
            resultado = resultado - ((rebaixo / 100) * 0.02M * (comprimento + cabeceira));
            // Ten pieces of the example above give 0.3 m³ with no rebaixo.
            resultado *= quantidade;

            // Writes the parsed values back in the current culture's number format, so the user
            // sees how each entry was read.
            espessuraPecaTextBox.Text = string.Format("{0:n2}", espessura);
            larguraPecaTextBox.Text = string.Format("{0:n2}", largura);
            comprimentoPecaTextBox.Text = string.Format("{0:n2}", comprimento);
            rebaixoPecaTextBox.Text = string.Format("{0:n2}", rebaixo);
            cabeceiraPecaTextBox.Text = string.Format("{0:n4}", cabeceira);


            mCubTotalPecaTextBox.Text = string.Format("{0:n4}", resultado);
            // Stored before the range checks below, so it is set even when the field just left is
            // then reset to 0.
            ItemRomaneioDeCargaVarejo.metr_cubico_total_peca = resultado;

            // Accepts 1 to 20,000 pieces, and 0 or an unparsable entry fails.
            bool validaQuantidade = (quantidade > 0 && quantidade < 20001);

            // Only the field named by campoAtual is range-checked. A rejected field is set to "0"
            // and takes focus back.
            if (campoAtual == "Espessura" && (espessura > 40 || espessura <= 0))
            {
                MensagemAlerta.Exibe("Espessura da Peça fora do Padrão (0.01 até 40 cm).");
                espessuraPecaTextBox.Text = "0";
                espessuraPecaTextBox.Focus();
            }
            else if (campoAtual == "Largura" && (largura > 120 || largura <= 0))
            {
                MensagemAlerta.Exibe("Largura da Peça fora do padrão (0.01 até 120 cm).");
                larguraPecaTextBox.Text = "0";
                larguraPecaTextBox.Focus();
            }
            else if (campoAtual == "Comprimento" && (comprimento > 18 || comprimento < (decimal)0.15))
            {
                MensagemAlerta.Exibe("Comprimento da Peça fora do padrão (15 cm até 18 m).");
                comprimentoPecaTextBox.Text = "0";
                comprimentoPecaTextBox.Focus();
            }
            else if (campoAtual == "Quantidade" && !validaQuantidade)
            {
                MensagemAlerta.Exibe("Quantidade de Peças fora do padrão (1 a 20.000 unidades).");
                qtdePecasTextBox.Text = "0";
                qtdePecasTextBox.Focus();
            }
            else
            {
                bool confirmar = false;

                // After a valid field, focus jumps to confirm when every dimension field still
                // ahead is locked by the chosen type. Leaving thickness, the last field, always
                // jumps there.
                if (campoAtual == "Quantidade" && !comprimentoPecaTextBox.IsEnabled && !larguraPecaTextBox.IsEnabled && !espessuraPecaTextBox.IsEnabled)
                    confirmar = true;

                if (campoAtual == "Comprimento" && !larguraPecaTextBox.IsEnabled && !espessuraPecaTextBox.IsEnabled)
                    confirmar = true;

                if (campoAtual == "Largura" && !espessuraPecaTextBox.IsEnabled)
                    confirmar = true;

                if (campoAtual == "Espessura")
                    confirmar = true;

                if (confirmar) confirmarButton.Focus();
            }
        }
    }
}
