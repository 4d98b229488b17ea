/*
 * A WPF dialog that collects one sawn-timber piece entry (species, timber type, quantity and
 * dimensions), works out its cubic volume and hands it to the opening window. The caller supplies
 * the items already entered and the shared data context. While the dialog is open the owner window
 * is dimmed. Choosing a timber type loads its fixed dimensions from the database and locks those
 * fields. When focus moves forward out of a numeric field, cubicarPeca recomputes the volume and
 * checks ranges, and confirming checks the selections and duplicates before raising
 * SelecaoSucesso.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using Dalvatec.Cadastro.EspeciesMadeira;
using Dalvatec.Cadastro.TiposMadeiraSerrada;
using Dalvatec.Utilitarios;
using Titanium.Controles;
using System.Data.Objects;

namespace Dalvatec.Movimento.ProducaoRefilamentoMadeiraSerrada
{
    public partial class SelecaoMadeiraSerradaProducaoRefilamentoMadeiraSerrada
    {
        /// <summary>
        /// The item being edited and the window's DataContext. The selection handler fills its
        /// dimensions, cubicarPeca sets its volume, and the caller reads it once SelecaoSucesso
        /// fires.
        /// </summary>
        public dalvatec_producao_madeira_serrada_refilamento_item ItemProducaoRefilamentoMadeiraSerrada { get; set; }
        /// <summary>
        /// Items already entered, only read here: for totals, duplicate checks, pre-filling from
        /// the last item and choosing the window position.
        /// </summary>
        List<dalvatec_producao_madeira_serrada_refilamento_item> ItensProducaoRefilamento;
        dalvatec_producao_madeira_serrada_refilamento RomaneioAtual;
        /// <summary>
        /// Used only to refresh and query the timber types table.
        /// </summary>
        DalvatecEntidades Contexto;

        /// <summary>
        /// Raised with null sender and args when the user confirms. The dialog does not close
        /// itself, so the subscriber decides what happens next.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public bool ItemValido = true;

        public SelecaoMadeiraSerradaProducaoRefilamentoMadeiraSerrada(Window owner,
            List<dalvatec_producao_madeira_serrada_refilamento_item> itensProducaoRefilamento,
            dalvatec_producao_madeira_serrada_refilamento romaneioAtual, DalvatecEntidades contexto)
        {
            // Dims the owner while this dialog is open. Window_Closing restores its opacity.
            Owner = owner;
            Owner.Opacity = 0.7;
            Owner.OpacityMask = System.Windows.Media.Brushes.Black;

            ItensProducaoRefilamento = itensProducaoRefilamento;
            RomaneioAtual = romaneioAtual;
            Contexto = contexto;

            // The new item is set as DataContext before InitializeComponent, so bindings resolve
            // against it from the start.
            ItemProducaoRefilamentoMadeiraSerrada = new dalvatec_producao_madeira_serrada_refilamento_item();
            DataContext = ItemProducaoRefilamentoMadeiraSerrada;
            InitializeComponent();
        }

     
        void atualizaTotaisRomaneio()
        {
            // Sum over nullable ints skips nulls and gives 0 rather than null, so .Value does not
            // fail here.
            var totalPecas = ItensProducaoRefilamento.Sum(p => p.qtde_pecas).Value;
            var totalMetroCubico = ItensProducaoRefilamento.Sum(p => p.metr_cubico_total_peca).Value;

			// n0 shows whole pieces with group separators, and n4 shows volume to four decimals,
			// e.g. 0.29400.
			totaPecaTextBox.Text = $"{totalPecas:n0}";
			totalMCubicoTextBox.Text = $"{totalMetroCubico:n4}";
        }

        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // A static colour index taken from the detail grid picks the background. Values
            // outside 0–3 keep the XAML background.
            switch (GridDetalheProducaoRefilamentoMadeiraSerrada.OrdemCor)
            {
                case 0: painelGeral.Background = Resources["FundoAzul"] as System.Windows.Media.LinearGradientBrush; break;
                case 1: painelGeral.Background = Resources["FundoVerde"] as System.Windows.Media.LinearGradientBrush; break;
                case 2: painelGeral.Background = Resources["FundoVermelho"] as System.Windows.Media.LinearGradientBrush; break;
                case 3: painelGeral.Background = Resources["FundoLaranja"] as System.Windows.Media.LinearGradientBrush; break;
            }

            madeiraSerradaComboBox.ItemsSource = new MadeiraSerradaItem().ListaItens;
            especieMadeiraComboBox.ItemsSource = new EspecieMadeiraItem("A").ListaItens;
            especieMadeiraComboBox.Focus();
                
            // With earlier items present, species, type, width and thickness are copied from the
            // last one, so a repeat entry only needs a quantity. Width and thickness are written
            // after the type, so they replace any dimensions its selection handler loads.
            if (ItensProducaoRefilamento.Any())
            {
                atualizaTotaisRomaneio();
                var lastItem = ItensProducaoRefilamento.Last();
                especieMadeiraComboBox.SelectedValue = lastItem.codi_especie_madeira;
                madeiraSerradaComboBox.SelectedValue = lastItem.codi_madeira_serrada;
                larguraPecaTextBox.Text = lastItem.larg_peca_cm.ToString();
                espessuraPecaTextBox.Text = lastItem.espe_peca_cm.ToString();
                qtdePecasTextBox.Focus();
            }
        }

        void Window_Closing(object sender, CancelEventArgs e)
        {
            Owner.Opacity = 1;
        }

        void Window_Deactivated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Preview catches Escape before child controls do. Setting Handled stops further
        /// processing, then the dialog closes.
        /// </summary>
        void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex below zero means nothing was picked. The focus goes back to the combo
            // that failed.
            if (especieMadeiraComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa ! Espécie recusada.", CorFundo.Vermelho);
                especieMadeiraComboBox.Focus();
                return;
            }

            if (madeiraSerradaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa ! Tipo de Madeira Serrada recusado.",CorFundo.Vermelho);
                madeiraSerradaComboBox.Focus();
                return;
            }
			
			// A duplicate is an item with the same type, species, length, thickness and width.
			// Rebaixo and cabeceira are not compared, so items differing only in those count as
			// duplicates.
			var existeItem = ItensProducaoRefilamento.Any(p =>
		            p.codi_madeira_serrada == ItemProducaoRefilamentoMadeiraSerrada.codi_madeira_serrada && 
		            p.codi_especie_madeira == ItemProducaoRefilamentoMadeiraSerrada.codi_especie_madeira &&
		            p.comp_peca_metro == ItemProducaoRefilamentoMadeiraSerrada.comp_peca_metro &&
		            p.espe_peca_cm == ItemProducaoRefilamentoMadeiraSerrada.espe_peca_cm &&
		            p.larg_peca_cm == ItemProducaoRefilamentoMadeiraSerrada.larg_peca_cm);
			
			if (existeItem)
			{
				// Adds up the pieces across every matching item, e.g. two matches of 10 and 15
				// give 25 in the message.
				var totalPecas = ItensProducaoRefilamento.Where(p =>
		            p.codi_madeira_serrada == ItemProducaoRefilamentoMadeiraSerrada.codi_madeira_serrada && 
		            p.codi_especie_madeira == ItemProducaoRefilamentoMadeiraSerrada.codi_especie_madeira &&
		            p.comp_peca_metro == ItemProducaoRefilamentoMadeiraSerrada.comp_peca_metro &&
		            p.espe_peca_cm == ItemProducaoRefilamentoMadeiraSerrada.espe_peca_cm &&
		            p.larg_peca_cm == ItemProducaoRefilamentoMadeiraSerrada.larg_peca_cm).Sum(p => p.qtde_pecas);

				// The quantity is quoted as typed, not as parsed.
				var mensagemExiste = "Opa ! Já foram lançadas " + totalPecas + " peças dessa espécie e com essas medidas. " +
                             	    "Posso incluir mais " + qtdePecasTextBox.Text + " peças ?";

				// The @ prefix only escapes the identifier and has no effect on the value.
				var perguntaExiste = MessageBox.Show(@mensagemExiste, "Confirmação", MessageBoxButton.YesNo);

		        if (perguntaExiste == MessageBoxResult.No)
		        {
    			    qtdePecasTextBox.Focus();
    			    return;
                }
			}

			// The caller must subscribe before the user confirms, since the event is invoked
			// without a null check. Dimension ranges are checked only by cubicarPeca, not here.
			SelecaoSucesso(null,null);
        }

        void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Both combos share this handler, but only the timber type combo yields a code. For
        /// species the code stays 0 and nothing happens.
        /// </summary>
        void selecaoPeca_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            short codigoMadeira = 0;

            if (sender == madeiraSerradaComboBox && madeiraSerradaComboBox.SelectedValue != null) 
                short.TryParse(madeiraSerradaComboBox.SelectedValue.ToString(), out codigoMadeira);
            
            if (codigoMadeira > 0)
            {
                // StoreWins reloads the table from the database, so types edited elsewhere, such
                // as through the search popup, are read with current values.
                Contexto.Refresh(RefreshMode.StoreWins, Contexto.dalvatec_madeira_serrada);

                var madeira = Contexto.dalvatec_madeira_serrada.FirstOrDefault(p => p.codi_madeira_serrada == codigoMadeira);

                if (madeira != null)
                {
                    // Dimensions missing in the database become 0.
                    ItemProducaoRefilamentoMadeiraSerrada.comp_peca_metro = madeira.comp_peca_metro.GetValueOrDefault();
                    ItemProducaoRefilamentoMadeiraSerrada.larg_peca_cm = madeira.larg_peca_cm.GetValueOrDefault();
                    ItemProducaoRefilamentoMadeiraSerrada.espe_peca_cm = madeira.espe_peca_cm.GetValueOrDefault();
                    ItemProducaoRefilamentoMadeiraSerrada.reba_peca_cm = madeira.reba_peca_cm.GetValueOrDefault();
                    ItemProducaoRefilamentoMadeiraSerrada.cabe_peca_metro = madeira.cabe_peca_metro.GetValueOrDefault();

                    // A non-zero fixed dimension locks its field, while zero leaves it open. For
                    // example, a type with length 3 and width 0 locks length and lets width be
                    // typed. Rebaixo and cabeceira are always locked once a type is chosen.
                    comprimentoPecaTextBox.IsEnabled = madeira.comp_peca_metro.GetValueOrDefault() == decimal.Zero;
                    larguraPecaTextBox.IsEnabled = madeira.larg_peca_cm.GetValueOrDefault() == decimal.Zero;
                    espessuraPecaTextBox.IsEnabled = madeira.espe_peca_cm.GetValueOrDefault() == decimal.Zero;
                    rebaixoPecaTextBox.IsEnabled = false;
                    cabeceiraPecaTextBox.IsEnabled = false;
                }
            }
        }

        void especieMadeiraPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // After the search popup closes, the list is rebuilt so entries added there appear,
            // and the selection made in the popup is kept.
            var popUpLista = new ListaEspeciesMadeira { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = especieMadeiraComboBox, TipoComboBoxItem = typeof(EspecieMadeiraItem) } };
            new Popup(popUpLista, Window.GetWindow(this)).ShowDialog();
            var valorSelecionado = especieMadeiraComboBox.SelectedValue;
            especieMadeiraComboBox.ItemsSource = new EspecieMadeiraItem("A").ListaItens;
            especieMadeiraComboBox.SelectedValue = valorSelecionado;
        }

        void madeiraSerradaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var popUpLista = new ListaTiposMadeiraSerrada { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = madeiraSerradaComboBox, TipoComboBoxItem = typeof(MadeiraSerradaItem) } };
            new Popup(popUpLista, Window.GetWindow(this)).ShowDialog();
            var valorSelecionado = madeiraSerradaComboBox.SelectedValue;
            madeiraSerradaComboBox.ItemsSource = new MadeiraSerradaItem().ListaItens;
            madeiraSerradaComboBox.SelectedValue = valorSelecionado;
        }
        
        void Window_Activated(object sender, EventArgs e)
        {
            Opacity = 1;

            // With more than five items the dialog sits near the top, otherwise lower down.
            Top = ItensProducaoRefilamento.Count() > 5 ? 70 : 400;
        }

        void validar_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {

            // Validation runs only when focus moves forward to the next field or to the confirm
            // button. Moving backward, or clicking elsewhere, skips the check.
            if (e.OldFocus == qtdePecasTextBox &&
                (e.NewFocus == comprimentoPecaTextBox || e.NewFocus == confirmarButton)) 
                cubicarPeca("Quantidade");

            if (e.OldFocus == comprimentoPecaTextBox &&
                (e.NewFocus == larguraPecaTextBox || e.NewFocus == confirmarButton)) 
                cubicarPeca("Comprimento");

            if (e.OldFocus == larguraPecaTextBox &&
                (e.NewFocus == espessuraPecaTextBox || e.NewFocus == confirmarButton)) 
                cubicarPeca("Largura");

            if (e.OldFocus == espessuraPecaTextBox && e.NewFocus == confirmarButton) 
                cubicarPeca("Espessura");
        }

        public void cubicarPeca(string campoAtual)
        {
            int quantidade;
            // A dot is swapped for a comma to match a culture that uses a comma as its decimal
            // separator. A minus becomes a space, so a leading minus is dropped. When parsing
            // fails the value is 0.
            int.TryParse(qtdePecasTextBox.Text.Replace('.', ',').Replace('-', ' '), out quantidade);

            decimal espessura;
            decimal.TryParse(espessuraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out espessura);
            
            decimal largura;
            decimal.TryParse(larguraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out largura);
            
            decimal comprimento;
            decimal.TryParse(comprimentoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out comprimento);

            decimal rebaixo;
            decimal.TryParse(rebaixoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out rebaixo);

            decimal cabeceira;
            decimal.TryParse(cabeceiraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out cabeceira);

            decimal cubagem;

            // Width and thickness are in cm, and length plus cabeceira is in metres. For example,
            // 20 cm × 5 cm × 3 m gives 0.03. With rebaixo 1 cm, 0.01 × 0.02 × 3 = 0.0006 is
            // subtracted, giving 0.0294. Times 10 pieces this is 0.294 m³.
            cubagem = (largura / 100 * espessura / 100 * (comprimento + cabeceira));
            cubagem -= rebaixo / 100 * (decimal)0.02 * (comprimento + cabeceira);
            cubagem *= quantidade; 

            // Fields are reformatted for display only. The volume above was computed from the
            // unrounded parsed values.
            espessuraPecaTextBox.Text = $"{espessura:n2}";
            larguraPecaTextBox.Text = $"{largura:n2}";
            comprimentoPecaTextBox.Text = $"{comprimento:n2}";
            rebaixoPecaTextBox.Text = $"{rebaixo:n2}";
            cabeceiraPecaTextBox.Text = $"{cabeceira:n4}";
            mCubTotalPecaTextBox.Text = $"{cubagem:n4}";

            // The volume is stored before any range check, so an out-of-range entry still updates
            // the item until it is corrected.
            ItemProducaoRefilamentoMadeiraSerrada.metr_cubico_total_peca = cubagem;

            // Valid quantities run from 1 to 20000 inclusive.
            var isOkQtd = quantidade > 0 && quantidade <= 20000;

            // Each case checks the field just left. On failure it shows an alert, resets the field
            // to "0" and refocuses it. On success it jumps to confirm when every later dimension
            // field is locked.
            switch(campoAtual)
            {
                case "Espessura":
                    // Thickness must be above 0 and at most 40 cm. It is the last field, so a
                    // valid value always moves focus to confirm.
                    if (espessura > (decimal)40.00 || espessura <= decimal.Zero)
                    {
                        MensagemAlerta.Exibe("Espessura da Peça fora do Padrão (0.01 até 40 cm).", CorFundo.Vermelho);
                        espessuraPecaTextBox.Text = "0";
                        espessuraPecaTextBox.Focus();
                    }
                    else confirmarButton.Focus();
                    break;

                case "Largura":
                    if (largura > (decimal)120.00 || largura <= decimal.Zero)
                    {
                        MensagemAlerta.Exibe("Largura da Peça fora do padrão (0.01 até 120 cm).", CorFundo.Vermelho);
                        larguraPecaTextBox.Text = "0";
                        larguraPecaTextBox.Focus();
                    }
                    else if (!espessuraPecaTextBox.IsEnabled) confirmarButton.Focus();
                    break;

                case "Comprimento":
                    // Length is in metres: 0.15 to 18 inclusive.
                    if (comprimento > 18 || comprimento < (decimal)0.15)
                    {
                        MensagemAlerta.Exibe("Comprimento da Peça fora do padrão (15 cm até 18 m).", CorFundo.Vermelho);
                        comprimentoPecaTextBox.Text = "0";
                        comprimentoPecaTextBox.Focus();
                    }
                    else if (!larguraPecaTextBox.IsEnabled && !espessuraPecaTextBox.IsEnabled) confirmarButton.Focus();
                    break;

                case "Quantidade":
                    if (!isOkQtd)
                    {
                        MensagemAlerta.Exibe("Quantidade de Peças fora do padrão (1 a 20.000 unidades).", CorFundo.Vermelho);
                        qtdePecasTextBox.Text = "0";
                        qtdePecasTextBox.Focus();
                    }
                    else if (!comprimentoPecaTextBox.IsEnabled && !larguraPecaTextBox.IsEnabled && !espessuraPecaTextBox.IsEnabled) confirmarButton.Focus();
                    break;
            }
        }       
    }
}
