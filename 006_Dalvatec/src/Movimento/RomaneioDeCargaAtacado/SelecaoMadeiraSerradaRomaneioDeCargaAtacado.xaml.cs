/*
 * A WPF dialog that collects one line of a wholesale load manifest (wood species, sawn timber
 * type, piece dimensions and quantity), computes the line's cubic volume and invokes
 * SelecaoSucesso when the user confirms. The constructor binds a new item as the DataContext.
 * Window_Loaded fills the combos and then either copies an edited piece into that item or prefills
 * it from the last manifest line. Picking a timber type rereads its stored dimensions from the
 * database and locks the fields they fix. Leaving the numeric fields in forward order runs
 * cubicarPeca, which recomputes the volume, checks the field just left and may move focus to
 * confirm, where a duplicate check can ask before going on.
 */
using System;
using System.Collections.Generic;
using System.Data;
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

namespace Dalvatec.Movimento.RomaneioDeCargaAtacado
{
    public partial class SelecaoMadeiraSerradaRomaneioDeCargaAtacado : Window
    {
        /// <summary>
        /// The object the form's bindings edit and the one the duplicate check compares with the
        /// manifest lines.
        /// </summary>
        public dalvatec_romaneio_carga_atacado_item ItemRomaneioDeCargaAtacado { get; set; }
        /// <summary>
        /// When not null, the dialog edits an existing line. Its values are copied into the bound
        /// item, and picking a timber type does not overwrite the dimensions.
        /// </summary>
        public dalvatec_romaneio_carga_atacado_item PecaAlterar { get; set; }

        /// <summary>
        /// Manifest lines passed in by the caller. They feed the totals, the prefill, the duplicate
        /// check and the window position. This class only reads the list.
        /// </summary>
        private List<dalvatec_romaneio_carga_atacado_item> ItensRomaneio;
        private dalvatec_romaneio_carga_atacado RomaneioAtual;
        /// <summary>
        /// Used here only to reread sawn timber types in selecaoPeca_SelectionChanged.
        /// </summary>
        private DalvatecEntidades Contexto;
        /// <summary>
        /// Invoked with null sender and args once confirmation passes. The window does not close
        /// itself at that point.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// Set to true in the constructor, and nothing else in this class changes it.
        /// </summary>
        public bool ItemValido;

        public SelecaoMadeiraSerradaRomaneioDeCargaAtacado(Window owner, List<dalvatec_romaneio_carga_atacado_item> itensRomaneio,
                                                        dalvatec_romaneio_carga_atacado romaneioAtual, DalvatecEntidades contexto,
                                                        dalvatec_romaneio_carga_atacado_item pecaAlterar = null)
        {
            Owner = owner;
            Owner.OpacityMask = Brushes.Black;
            PecaAlterar = pecaAlterar;
            ItensRomaneio = itensRomaneio;
            RomaneioAtual = romaneioAtual;
            Contexto = contexto;
            // DataContext is assigned before InitializeComponent, so the bindings find the new
            // item as soon as the XAML loads.
            ItemRomaneioDeCargaAtacado = new dalvatec_romaneio_carga_atacado_item();
            DataContext = ItemRomaneioDeCargaAtacado;

            ItemValido = true;

            InitializeComponent();
        }

        /// <summary>
        /// Enumerable.Sum over nullable values skips nulls and returns 0 for an empty list, so
        /// .Value has a value. For example, lines of 10 and 5 pieces show 15, and the volume is
        /// shown with 4 decimals.
        /// </summary>
        private void atualizaTotaisRomaneio()
        {
            int totalPecas = ItensRomaneio.Sum(p => p.qtde_pecas_carga).Value;
            decimal totalMCubico = ItensRomaneio.Sum(p => p.metr_cubico_total_peca).Value;

            totaPecaTextBox.Text = string.Format("{0:n0}", totalPecas);
            totalMCubicoTextBox.Text = string.Format("{0:n4}", totalMCubico);
        }

        #region EventosDaTela
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The colour index is static on the detail grid class. Values outside 0 to 3 leave the
            // panel background unchanged.
            switch (GridDetalheRomaneioDeCargaAtacado.OrdemCor)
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

            // The current selection is saved and put back after the list is replaced, so reloading
            // the items does not lose it.
            object madeiraSerradaSelecionada = madeiraSerradaComboBox.SelectedValue;

            madeiraSerradaComboBox.ItemsSource = new MadeiraSerradaItem().ListaItens;
            madeiraSerradaComboBox.SelectedValue = madeiraSerradaSelecionada;

            object especieMadeiraSelecionada = especieMadeiraComboBox.SelectedValue;

            especieMadeiraComboBox.ItemsSource = new EspecieMadeiraItem("A").ListaItens;
            especieMadeiraComboBox.SelectedValue = especieMadeiraSelecionada;
            especieMadeiraComboBox.Focus();

            // With an empty manifest there is nothing to prefill, and no totals are shown.
            if (!ItensRomaneio.Any()) return;

            // Fields are copied one by one, so edits go to the bound item and not to PecaAlterar.
            // The code is copied too, which lets the duplicate check skip the line being edited.
            if (PecaAlterar != null)
            {
                ItemRomaneioDeCargaAtacado.codi_romaneio_carga_atacado_item = PecaAlterar.codi_romaneio_carga_atacado_item;
                ItemRomaneioDeCargaAtacado.cabe_peca_metro = PecaAlterar.cabe_peca_metro;
                ItemRomaneioDeCargaAtacado.codi_especie_madeira = PecaAlterar.codi_especie_madeira;
                ItemRomaneioDeCargaAtacado.codi_madeira_serrada = PecaAlterar.codi_madeira_serrada;
                ItemRomaneioDeCargaAtacado.comp_peca_metro = PecaAlterar.comp_peca_metro;
                ItemRomaneioDeCargaAtacado.espe_peca_cm = PecaAlterar.espe_peca_cm;
                ItemRomaneioDeCargaAtacado.larg_peca_cm = PecaAlterar.larg_peca_cm;
                ItemRomaneioDeCargaAtacado.metr_cubico_total_peca = PecaAlterar.metr_cubico_total_peca;
                ItemRomaneioDeCargaAtacado.qtde_pecas_carga = PecaAlterar.qtde_pecas_carga;
                ItemRomaneioDeCargaAtacado.reba_peca_cm = PecaAlterar.reba_peca_cm;
            }
            else
            {
                // A new line starts with the species, type, width and thickness of the last
                // manifest line. Width and thickness are set after the type combo, so they
                // override any dimensions loaded by the type selection. Length is not prefilled.
                atualizaTotaisRomaneio();

                dalvatec_romaneio_carga_atacado_item ultimoItemRomaneio = ItensRomaneio.Last();

                especieMadeiraComboBox.SelectedValue = ultimoItemRomaneio.codi_especie_madeira;

                madeiraSerradaComboBox.SelectedValue = ultimoItemRomaneio.codi_madeira_serrada;
                larguraPecaTextBox.Text = ultimoItemRomaneio.larg_peca_cm.ToString();
                espessuraPecaTextBox.Text = ultimoItemRomaneio.espe_peca_cm.ToString();

                // Quantity gets focus because the other main fields are already filled.
                qtdePecasTextBox.Focus();
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Owner.Opacity = 1;
        }
        /// <summary>
        /// Escape closes the window without invoking SelecaoSucesso.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // A negative SelectedIndex means nothing is chosen in that combo.
            if (especieMadeiraComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa ! Espécie recusada.", CorFundo.Vermelha);
                especieMadeiraComboBox.Focus();
            }
            else if (madeiraSerradaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa ! Tipo de Madeira Serrada recusado.", CorFundo.Vermelha);
                madeiraSerradaComboBox.Focus();
            }
            else
            {
                // Lines count as duplicates when type, species, length, thickness and width match,
                // whatever their rebate or head values. A line with the same code as the bound
                // item is not counted, so an edited line does not match itself.
                if (ItensRomaneio.Any(p => p.codi_madeira_serrada == ItemRomaneioDeCargaAtacado.codi_madeira_serrada &&
                    p.codi_especie_madeira == ItemRomaneioDeCargaAtacado.codi_especie_madeira &&
                    p.comp_peca_metro == ItemRomaneioDeCargaAtacado.comp_peca_metro &&
                    p.espe_peca_cm == ItemRomaneioDeCargaAtacado.espe_peca_cm &&
                    p.larg_peca_cm == ItemRomaneioDeCargaAtacado.larg_peca_cm &&
                    p.codi_romaneio_carga_atacado_item != ItemRomaneioDeCargaAtacado.codi_romaneio_carga_atacado_item))
                {
                    // This total adds up every matching line, with no filter by code.
                    int? qtdePec = ItensRomaneio.Where(p => p.codi_madeira_serrada == ItemRomaneioDeCargaAtacado.codi_madeira_serrada &&
                    p.codi_especie_madeira == ItemRomaneioDeCargaAtacado.codi_especie_madeira &&
                    p.comp_peca_metro == ItemRomaneioDeCargaAtacado.comp_peca_metro &&
                    p.espe_peca_cm == ItemRomaneioDeCargaAtacado.espe_peca_cm &&
                    p.larg_peca_cm == ItemRomaneioDeCargaAtacado.larg_peca_cm).Sum(p => p.qtde_pecas_carga);

                    // No returns focus to quantity and stops. Yes falls through to the event.
                    if (MessageBoxResult.No == MessageBox.Show("Opa ! Já foram lançadas " + qtdePec + " peças dessa espécie e com essas medidas. Posso incluir mais " +
                                qtdePecasTextBox.Text + " peças ?", "Confirmação", MessageBoxButton.YesNo))
                    {
                        qtdePecasTextBox.Focus();
                        return;
                    }
                }

                SelecaoSucesso(null, null);
            }
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by the selection combos. The null check covers SelectionChanged firing during
        /// InitializeComponent, before the later named elements are assigned.
        /// </summary>
        private void selecaoPeca_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (madeiraSerradaComboBox == null || comprimentoPecaTextBox == null) return;

            short codigoMadeira = 0;

            // codigoMadeira stays 0 when the species combo raised the event or the value does not
            // parse as a short, so nothing is reloaded.
            if (sender == madeiraSerradaComboBox && madeiraSerradaComboBox.SelectedValue != null) short.TryParse(madeiraSerradaComboBox.SelectedValue.ToString(), out codigoMadeira);

            // Dimensions are taken from the timber type only for new lines and only when the type
            // is picked; an edited line keeps its stored values.
            if (codigoMadeira > 0 && PecaAlterar == null)
            {
                // StoreWins rereads the timber type rows from the database, so changes made
                // elsewhere, for example through the search popup, replace the cached values.
                Contexto.Refresh(RefreshMode.StoreWins, Contexto.dalvatec_madeira_serrada);

                dalvatec_madeira_serrada madeira = Contexto.dalvatec_madeira_serrada.FirstOrDefault(p => p.codi_madeira_serrada == codigoMadeira);

                // An unknown code leaves the current dimensions and field states unchanged.
                if (madeira == null) return;

                // Null stored dimensions become 0 in the bound item.
                ItemRomaneioDeCargaAtacado.comp_peca_metro = madeira.comp_peca_metro.GetValueOrDefault();
                ItemRomaneioDeCargaAtacado.larg_peca_cm = madeira.larg_peca_cm.GetValueOrDefault();
                ItemRomaneioDeCargaAtacado.espe_peca_cm = madeira.espe_peca_cm.GetValueOrDefault();
                ItemRomaneioDeCargaAtacado.reba_peca_cm = madeira.reba_peca_cm.GetValueOrDefault();
                ItemRomaneioDeCargaAtacado.cabe_peca_metro = madeira.cabe_peca_metro.GetValueOrDefault();

                // A field stays editable only when the timber type leaves that dimension at 0.
                // A null stored dimension is treated as 0, as in the lines above.
                comprimentoPecaTextBox.IsEnabled = madeira.comp_peca_metro.GetValueOrDefault() == 0;
                larguraPecaTextBox.IsEnabled = madeira.larg_peca_cm.GetValueOrDefault() == 0;
                espessuraPecaTextBox.IsEnabled = madeira.espe_peca_cm.GetValueOrDefault() == 0;
                // Rebate and head are always locked after a type is picked, whatever their stored
                // values.
                rebaixoPecaTextBox.IsEnabled = false;
                cabeceiraPecaTextBox.IsEnabled = false;
            }
        }

        /// <summary>
        /// Opens the species list as a modal popup that can write its choice back into the combo.
        /// The list is then reloaded so new or changed species show up, keeping the chosen value.
        /// </summary>
        private void especieMadeiraPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaEspeciesMadeira lista = new ListaEspeciesMadeira();
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = especieMadeiraComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(EspecieMadeiraItem);
            Popup popup = new Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();

            Object especieSelecionada = especieMadeiraComboBox.SelectedValue;

            especieMadeiraComboBox.ItemsSource = new EspecieMadeiraItem("A").ListaItens;
            especieMadeiraComboBox.SelectedValue = especieSelecionada;
        }

        /// <summary>
        /// Same flow as the species search, for sawn timber types.
        /// </summary>
        private void madeiraSerradaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaTiposMadeiraSerrada lista = new ListaTiposMadeiraSerrada();
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = madeiraSerradaComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(MadeiraSerradaItem);
            Popup popup = new Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();

            Object madeiraSerradaSelecionada = madeiraSerradaComboBox.SelectedValue;

            madeiraSerradaComboBox.ItemsSource = new MadeiraSerradaItem().ListaItens;
            madeiraSerradaComboBox.SelectedValue = madeiraSerradaSelecionada;
        }

        /// <summary>
        /// Runs on every activation, including after a popup closes. More than 5 lines puts the
        /// window at Top 70, otherwise at 400.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            Opacity = 1;

            Top = ItensRomaneio.Count() > 5 ? 70 : 400;
        }

        //--------------------para evitar erro de lançar numero negativo nos campos --------------------//
        private void validar_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Only forward moves recompute: each field to the next one or to the confirm button.
            // Thickness recomputes only when moving to confirm. Moving backwards or clicking
            // elsewhere does not recompute.
            if (e.OldFocus == qtdePecasTextBox && (e.NewFocus == comprimentoPecaTextBox || e.NewFocus == confirmarButton)) cubicarPeca("Quantidade");
            if (e.OldFocus == comprimentoPecaTextBox && (e.NewFocus == larguraPecaTextBox || e.NewFocus == confirmarButton)) cubicarPeca("Comprimento");
            if (e.OldFocus == larguraPecaTextBox && (e.NewFocus == espessuraPecaTextBox || e.NewFocus == confirmarButton)) cubicarPeca("Largura");
            if (e.OldFocus == espessuraPecaTextBox && e.NewFocus == confirmarButton) cubicarPeca("Espessura");
        }
        #endregion

        /// <summary>
        /// Rereads every field from its text rather than from the bound item. The argument only
        /// picks which field is checked and how focus moves afterwards.
        /// </summary>
        public void cubicarPeca(string campoAtual)
        {
            int qtde;
            // Dots are removed as thousand separators, so "1.200" gives 1200. Text that does not
            // parse gives 0.
            int.TryParse(qtdePecasTextBox.Text.Replace(".", ""), out qtde); // Inteiro

            decimal largura;
            // Dots become commas, so under a comma-decimal culture "2.5" and "2,5" both parse as
            // 2.5. A minus becomes a space, so "-3" parses as 3. Text that does not parse gives 0.
            decimal.TryParse(larguraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out largura); // Reais

            decimal espessura;
            decimal.TryParse(espessuraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out espessura); // Reais

            decimal comprimento;
            decimal.TryParse(comprimentoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out comprimento); // Reais

            decimal rebaixo;
            decimal.TryParse(rebaixoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out rebaixo); // Reais

            decimal cabeceira;
            decimal.TryParse(cabeceiraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out cabeceira); // Reais

            // Width and thickness are in centimetres and length and head in metres. For example,
            // 20 cm × 5 cm × (3 m + 0) gives 0.2 × 0.05 × 3 = 0.03 m³ per piece.
            decimal calculoMCubico = (largura / 100 * espessura / 100 * (comprimento + cabeceira));
            // The rebate is taken off as rebate/100 × 0.01 × (length + head). A rebate of 2 on a 3
            // m piece removes 0.02 × 0.01 × 3 = 0.0006 m³ per piece.
            calculoMCubico = calculoMCubico - (rebaixo / 100 * (decimal)0.01 * (comprimento + cabeceira));
            // Continuing the example, 10 pieces give 0.3 m³.
            calculoMCubico = calculoMCubico * qtde;

            // Fields are rewritten from the parsed values, so an entered minus disappears and
            // "2,5" is shown as "2,50".
            espessuraPecaTextBox.Text = string.Format("{0:n2}", espessura);
            larguraPecaTextBox.Text = string.Format("{0:n2}", largura);
            comprimentoPecaTextBox.Text = string.Format("{0:n2}", comprimento);
            rebaixoPecaTextBox.Text = string.Format("{0:n2}", rebaixo);
            cabeceiraPecaTextBox.Text = string.Format("{0:n4}", cabeceira);
            mCubTotalPecaTextBox.Text = string.Format("{0:n4}", calculoMCubico);

            // The volume is stored before validation, so it is kept even when the check below
            // rejects the field.
            ItemRomaneioDeCargaAtacado.metr_cubico_total_peca = calculoMCubico;

            // Despite the name, this accepts 1 to 20,000 pieces.
            bool qtdeMenorQueVinte = qtde > 0 && qtde < (20001);

            // Only the field just left is checked. A value out of range is reset to "0" and gets
            // focus again.
            if (campoAtual == "Espessura" && (espessura > 40 || espessura <= 0))
            {
                MensagemAlerta.Exibe("Espessura da Peça fora do Padrão (0.01 até 40 cm).", CorFundo.Vermelha);
                espessuraPecaTextBox.Text = "0";
                espessuraPecaTextBox.Focus();
            }
            else if (campoAtual == "Largura" && (largura > 120 || largura <= 0))
            {
                MensagemAlerta.Exibe("Largura da Peça fora do padrão (0.01 até 120 cm).", CorFundo.Vermelha);
                larguraPecaTextBox.Text = "0";
                larguraPecaTextBox.Focus();
            }
            else if (campoAtual == "Comprimento" && (comprimento > (decimal)18.0 || comprimento < (decimal)0.15))
            {
                MensagemAlerta.Exibe("Comprimento da Peça fora do padrão (15 cm até 18 m).", CorFundo.Vermelha);
                comprimentoPecaTextBox.Text = "0";
                comprimentoPecaTextBox.Focus();
            }
            else if (campoAtual == "Quantidade" && !qtdeMenorQueVinte)
            {
                MensagemAlerta.Exibe("Quantidade de Peças fora do padrão (1 a 20.000 unidades).", CorFundo.Vermelha);
                qtdePecasTextBox.Text = "0";
                qtdePecasTextBox.Focus();
            }
            else
            {
                // Focus jumps to confirm when every later field in the order is locked. For
                // example, if the type fixes length, width and thickness, leaving quantity goes
                // straight to confirm.
                bool cubarEdePassarFoco = false;

                if (campoAtual == "Quantidade" && !comprimentoPecaTextBox.IsEnabled && !larguraPecaTextBox.IsEnabled && !espessuraPecaTextBox.IsEnabled)
                    cubarEdePassarFoco = true;
                if (campoAtual == "Comprimento" && !larguraPecaTextBox.IsEnabled && !espessuraPecaTextBox.IsEnabled)
                    cubarEdePassarFoco = true;
                if (campoAtual == "Largura" && !espessuraPecaTextBox.IsEnabled)
                    cubarEdePassarFoco = true;
                if (campoAtual == "Espessura")
                    cubarEdePassarFoco = true;

                if (cubarEdePassarFoco) confirmarButton.Focus();
            }
        }
    }
}
