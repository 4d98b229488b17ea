/*
 * A modal dialog for choosing the species, sawn-wood type, quantity and size of one item for a
 * refilamento output record, which computes the item's cubic metres and then raises
 * SelecaoSucesso. The constructor dims the owner window and binds the form to a new item.
 * Window_Loaded fills the combo boxes and, when items already exist, shows their totals and copies
 * the last item's choices into the form. Picking a sawn-wood type reloads that type from the
 * database, copies its fixed sizes into the item and locks the boxes that received a nonzero size.
 * Moving focus forward out of the quantity or size boxes runs cubicarPeca, which recomputes the
 * volume and range-checks the field just left.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Dalvatec.Utilitarios;
using Titanium.Controles;

#endregion

namespace Dalvatec.Movimento.SaidasRefilamentoMadeiraSerrada
{
    public partial class SelecaoMadeiraSerradaSaidasRefilamentoMadeiraSerrada
    {
        /// <summary>
        /// Items already entered in the record. They are read for the totals, for the prefill, for
        /// the duplicate check and for window placement, and nothing is added to them here.
        /// </summary>
        private readonly List<dalvatec_saida_madeira_serrada_refilamento_item> ItensSaidaRefilamento;
        private readonly dalvatec_saida_madeira_serrada_refilamento RomaneioAtual;
        /// <summary>
        /// Entity context used to refresh and look up the sawn-wood types when the type selection
        /// changes.
        /// </summary>
        private readonly DalvatecEntidades Contexto;

        /// <summary>
        /// Owner is assigned first because its opacity is dimmed here and restored in
        /// Window_Closing. DataContext is set before InitializeComponent, so the form's bindings
        /// start against the new item.
        /// </summary>
        public SelecaoMadeiraSerradaSaidasRefilamentoMadeiraSerrada(Window owner, List<dalvatec_saida_madeira_serrada_refilamento_item> itensSaidaRefilamento, 
            dalvatec_saida_madeira_serrada_refilamento romaneioAtual, DalvatecEntidades contexto)
        {
            this.Owner = owner;
            this.Owner.Opacity = 0.7;
            this.Owner.OpacityMask = System.Windows.Media.Brushes.Black;
            this.ItensSaidaRefilamento = itensSaidaRefilamento;
            this.RomaneioAtual = romaneioAtual;
            this.Contexto = contexto;
            ItemSaidasRefilamentoMadeiraSerrada = new dalvatec_saida_madeira_serrada_refilamento_item();
            DataContext = this.ItemSaidasRefilamentoMadeiraSerrada;
            this.InitializeComponent();
        }

        /// <summary>
        /// The item being edited and the window's DataContext. selecaoPeca_SelectionChanged and
        /// cubicarPeca write sizes and volume into it, and confirmarButton_Click compares it with
        /// the existing items.
        /// </summary>
        public dalvatec_saida_madeira_serrada_refilamento_item ItemSaidasRefilamentoMadeiraSerrada { get; set; }

        private void atualizaTotaisRomaneio()
        {
            int totalPeca;
            decimal totalMetroCubico;

            // Enumerable.Sum over nullable values skips nulls and returns a non-null result, so
            // .Value does not throw. For items of 10 and 5 pieces, the box shows 15, formatted
            // with the current culture's group separator.
            totalPeca = this.ItensSaidaRefilamento.Sum(p => p.qtde_pecas).Value;
            totalMetroCubico = this.ItensSaidaRefilamento.Sum(p => p.metr_cubico_total_peca).Value;

            totaPecaTextBox.Text = string.Format("{0:n0}", totalPeca);
            totalMCubicoTextBox.Text = string.Format("{0:n4}", totalMetroCubico);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Values of OrdemCor other than 0 to 3 leave the panel's background unchanged.
            switch (GridDetalheSaidasRefilamentoMadeiraSerrada.OrdemCor)
            {
                case 0:
                    painelGeral.Background = this.Resources["FundoAzul"] as System.Windows.Media.LinearGradientBrush;
                    break;
                case 1:
                    painelGeral.Background = this.Resources["FundoVerde"] as System.Windows.Media.LinearGradientBrush;
                    break;
                case 2:
                    painelGeral.Background = this.Resources["FundoVermelho"] as System.Windows.Media.LinearGradientBrush;
                    break;
                case 3:
                    painelGeral.Background = this.Resources["FundoLaranja"] as System.Windows.Media.LinearGradientBrush;
                    break;
            }

            madeiraSerradaComboBox.ItemsSource = new MadeiraSerradaItem().ListaItens;
            especieMadeiraComboBox.ItemsSource = new EspecieMadeiraItem("A").ListaItens;

            especieMadeiraComboBox.Focus();

            // Only species, type, width and thickness are copied from the last item; length is
            // not. Focus then goes to the quantity box, since the rest is already filled in.
            if (ItensSaidaRefilamento.Any())
            {
                atualizaTotaisRomaneio();

                dalvatec_saida_madeira_serrada_refilamento_item peca = ItensSaidaRefilamento.Last();

                especieMadeiraComboBox.SelectedValue = peca.codi_especie_madeira;
                madeiraSerradaComboBox.SelectedValue = peca.codi_madeira_serrada;
                larguraPecaTextBox.Text = peca.larg_peca_cm.ToString();
                espessuraPecaTextBox.Text = peca.espe_peca_cm.ToString();
                qtdePecasTextBox.Focus();
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Owner.Opacity = 1;
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handled stops Escape from being processed further before the window closes.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // A SelectedIndex below zero means nothing is selected in the combo box, so the item
            // is refused.
            if (especieMadeiraComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa ! Espécie recusada.", CorFundo.Vermelho);
                especieMadeiraComboBox.Focus();
                return;
            }

            if (madeiraSerradaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa ! Tipo de Madeira Serrada recusado.", CorFundo.Vermelho);
                madeiraSerradaComboBox.Focus();
                return;
            }

            // Two items count as the same piece when type, species, length, thickness and width
            // all match. Quantity, rebaixo and cabeceira are not compared.
            Func<dalvatec_saida_madeira_serrada_refilamento_item, bool> mesmaPeca = p =>
                p.codi_madeira_serrada == ItemSaidasRefilamentoMadeiraSerrada.codi_madeira_serrada &&
                p.codi_especie_madeira == ItemSaidasRefilamentoMadeiraSerrada.codi_especie_madeira &&
                p.comp_peca_metro == ItemSaidasRefilamentoMadeiraSerrada.comp_peca_metro &&
                p.espe_peca_cm == ItemSaidasRefilamentoMadeiraSerrada.espe_peca_cm &&
                p.larg_peca_cm == ItemSaidasRefilamentoMadeiraSerrada.larg_peca_cm;

            if (this.ItensSaidaRefilamento.Any(mesmaPeca))
            {
                // The message shows the piece total already entered for matching items and the
                // quantity typed now. No returns focus to the quantity box without raising the
                // event, and Yes falls through.
                if (System.Windows.MessageBox.Show("Opa ! Já foram lançadas " + this.ItensSaidaRefilamento.Where(mesmaPeca)
                    .Sum(p2 => p2.qtde_pecas).ToString() + " peças dessa espécie e com essas medidas. Posso incluir mais " + qtdePecasTextBox.Text + " peças ?", "Confirmação",
                System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
                {
                    qtdePecasTextBox.Focus();
                    return;
                }
            }

            // Raises the event with null sender and arguments, so a handler must be attached
            // before Confirmar is pressed or the call throws NullReferenceException.
            SelecaoSucesso(null, null);
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void selecaoPeca_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            short codigoMadeira = 0;
            // A species change, or a value that is missing or does not parse, leaves the code at 0,
            // and in that case the fields are left untouched.
            if (sender == this.madeiraSerradaComboBox && this.madeiraSerradaComboBox.SelectedValue != null) short.TryParse(this.madeiraSerradaComboBox.SelectedValue.ToString(), out codigoMadeira);
            if (codigoMadeira > 0)
            {
                // StoreWins reloads the cached sawn-wood types from the database, so changes made
                // elsewhere, for example through the search popup, are seen before the lookup.
                this.Contexto.Refresh(RefreshMode.StoreWins, this.Contexto.dalvatec_madeira_serrada);
                dalvatec_madeira_serrada madeiraSerrada = this.Contexto.dalvatec_madeira_serrada.FirstOrDefault(p => p.codi_madeira_serrada == codigoMadeira);
                if (madeiraSerrada != null)
                {
                    // Null sizes on the type become 0 in the item.
                    this.ItemSaidasRefilamentoMadeiraSerrada.comp_peca_metro = madeiraSerrada.comp_peca_metro ?? 0;
                    this.ItemSaidasRefilamentoMadeiraSerrada.larg_peca_cm = madeiraSerrada.larg_peca_cm ?? 0;
                    this.ItemSaidasRefilamentoMadeiraSerrada.espe_peca_cm = madeiraSerrada.espe_peca_cm ?? 0;
                    this.ItemSaidasRefilamentoMadeiraSerrada.reba_peca_cm = madeiraSerrada.reba_peca_cm ?? 0;
                    this.ItemSaidasRefilamentoMadeiraSerrada.cabe_peca_metro = madeiraSerrada.cabe_peca_metro ?? 0;
                    // A box stays editable only when the type has no fixed size for it. For
                    // example, a type with length 3 and no width locks length and leaves width
                    // open. Rebaixo and cabeceira are always locked.
                    this.comprimentoPecaTextBox.IsEnabled = ((madeiraSerrada.comp_peca_metro ?? 0) == 0);
                    this.larguraPecaTextBox.IsEnabled = ((madeiraSerrada.larg_peca_cm ?? 0) == 0);
                    this.espessuraPecaTextBox.IsEnabled = ((madeiraSerrada.espe_peca_cm ?? 0) == 0);
                    this.rebaixoPecaTextBox.IsEnabled = false;
                    this.cabeceiraPecaTextBox.IsEnabled = false;
                }
            }
        }

        public event EventHandler SelecaoSucesso;
        public bool ItemValido = true;

        /// <summary>
        /// Opens the species list as a popup that returns its choice into the combo box. Afterwards
        /// the list is reloaded so newly added species appear, and the previous selection is put
        /// back.
        /// </summary>
        private void especieMadeiraPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var tela = new Cadastro.EspeciesMadeira.ListaEspeciesMadeira();
            tela.ListaBaseTela.AbertaComoPopup = true;
            tela.ListaBaseTela.ComboBoxRetornoPesquisa = especieMadeiraComboBox;
            tela.ListaBaseTela.TipoComboBoxItem = typeof (EspecieMadeiraItem);

            new Popup(tela, GetWindow(this)).ShowDialog();

            var valorSelecionado = especieMadeiraComboBox.SelectedValue;
            especieMadeiraComboBox.ItemsSource = new EspecieMadeiraItem("A").ListaItens;
            especieMadeiraComboBox.SelectedValue = valorSelecionado;
        }

        /// <summary>
        /// Same flow as the species search, for sawn-wood types.
        /// </summary>
        private void madeiraSerradaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var tela = new Cadastro.TiposMadeiraSerrada.ListaTiposMadeiraSerrada();
            tela.ListaBaseTela.AbertaComoPopup = true;
            tela.ListaBaseTela.ComboBoxRetornoPesquisa = madeiraSerradaComboBox;
            tela.ListaBaseTela.TipoComboBoxItem = typeof (MadeiraSerradaItem);

            new Popup(tela, GetWindow(this)).ShowDialog();

            var valorSelecionado = madeiraSerradaComboBox.SelectedValue;
            madeiraSerradaComboBox.ItemsSource = new MadeiraSerradaItem().ListaItens;
            madeiraSerradaComboBox.SelectedValue = valorSelecionado;
        }

        /// <summary>
        /// The window sits higher on screen when the record has more than five items, at Top 70,
        /// and otherwise at 400.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            this.Opacity = 1;
            this.Top = (this.ItensSaidaRefilamento.Count() > 5 ? 70 : 400);
        }

        /// <summary>
        /// Validation runs only when focus moves forward along the chain of boxes or jumps to
        /// Confirmar. Moving backward or to any other control skips cubicarPeca.
        /// </summary>
        private void validar_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // Quantidade para Comprimento:
            if ( (e.OldFocus == qtdePecasTextBox) && ((e.NewFocus == comprimentoPecaTextBox) || (e.NewFocus == confirmarButton)) )
                cubicarPeca("Quantidade");

            // Comprimento para Largura:
            if ( (e.OldFocus == comprimentoPecaTextBox) && ((e.NewFocus == larguraPecaTextBox) || (e.NewFocus == confirmarButton)) )
                cubicarPeca("Comprimento");

            // Largura para Espessura:
            if ((e.OldFocus == larguraPecaTextBox) && ((e.NewFocus == espessuraPecaTextBox) || (e.NewFocus == confirmarButton)))
                cubicarPeca("Largura");

            // Espessura para Confirmar:
            if ((e.OldFocus == espessuraPecaTextBox) && (e.NewFocus == confirmarButton))
                cubicarPeca("Espessura");
        }

        public void cubicarPeca(string campoAtual)
        {
            int quantidadePecas;
            decimal larguraPeca;
            decimal espessuraPeca;
            decimal comprimentoPeca;
            decimal rebaixoPeca;
            decimal cabeceiraPeca;
            decimal metricoCubicoPeca;

            // Each '.' becomes ',' and each '-' becomes a space, so "-5" parses as 5 and the sign
            // is dropped. Text that still fails to parse in the current culture leaves the value
            // at 0.
            int.TryParse(this.qtdePecasTextBox.Text.Replace('.', ',').Replace('-', ' '), out quantidadePecas);
            decimal.TryParse(this.larguraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out larguraPeca);
            decimal.TryParse(this.espessuraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out espessuraPeca);
            decimal.TryParse(this.comprimentoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out comprimentoPeca);
            decimal.TryParse(this.rebaixoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out rebaixoPeca);
            decimal.TryParse(this.cabeceiraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out cabeceiraPeca);

            // Width and thickness are in cm and are divided by 100. Length plus cabeceira is in
            // metres. For example, width 20, thickness 5 and length 3 give 0.2 × 0.05 × 3 = 0.03
            // m³ per piece.
            metricoCubicoPeca = ((larguraPeca / 100) * (espessuraPeca / 100) * (comprimentoPeca + cabeceiraPeca));
            // Subtracts the rebaixo in cm/100 times 0.01 times the same length. With rebaixo 0
            // nothing is removed. Ten such pieces give 0.3 m³.
            metricoCubicoPeca = metricoCubicoPeca - ((rebaixoPeca / 100) * (((decimal)1) / ((decimal)100)) * (comprimentoPeca + cabeceiraPeca));
            metricoCubicoPeca = metricoCubicoPeca * quantidadePecas;

            // The boxes are rewritten in n2 format, or n4 for cabeceira and the total.
            espessuraPecaTextBox.Text = string.Format("{0:n2}", espessuraPeca);
            larguraPecaTextBox.Text = string.Format("{0:n2}", larguraPeca);
            comprimentoPecaTextBox.Text = string.Format("{0:n2}", comprimentoPeca);
            rebaixoPecaTextBox.Text = string.Format("{0:n2}", rebaixoPeca);
            cabeceiraPecaTextBox.Text = string.Format("{0:n4}", cabeceiraPeca);
            mCubTotalPecaTextBox.Text = string.Format("{0:n4}", metricoCubicoPeca);
            // The volume is stored on the item before the range check, so it is kept even when the
            // check below resets a box to 0.
            this.ItemSaidasRefilamentoMadeiraSerrada.metr_cubico_total_peca = metricoCubicoPeca;

            // Valid quantity is 1 to 20000 inclusive.
            bool quantidadePecasValida = ((quantidadePecas > 0) && (quantidadePecas < 20001));

            // Only the field named by campoAtual is checked. The allowed ranges are thickness
            // above 0 up to 40 cm, width above 0 up to 120 cm, and length from 0.15 to 18 m. A
            // value out of range is shown as an alert, its box is reset to "0" and it gets focus
            // again.
            if ((campoAtual == "Espessura") && ((espessuraPeca > 40) || (espessuraPeca <= 0)))
            {
                MensagemAlerta.Exibe("Espessura da Peça fora do Padrão (0.01 até 40 cm).", CorFundo.Vermelho);
                espessuraPecaTextBox.Text = "0";
                espessuraPecaTextBox.Focus();
            }
            else if ((campoAtual == "Largura") && ((larguraPeca > 120) || (larguraPeca <= 0)))
            {
                MensagemAlerta.Exibe("Largura da Peça fora do padrão (0.01 até 120 cm).", CorFundo.Vermelho);
                larguraPecaTextBox.Text = "0";
                larguraPecaTextBox.Focus();
            }
            else if ((campoAtual == "Comprimento") && ((comprimentoPeca > 18) || (comprimentoPeca < .15m)))
            {
                MensagemAlerta.Exibe("Comprimento da Peça fora do padrão (15 cm até 18 m).", CorFundo.Vermelho);
                comprimentoPecaTextBox.Text = "0";
                comprimentoPecaTextBox.Focus();
            }
            else if ((campoAtual == "Quantidade") && (! quantidadePecasValida))
            {
                MensagemAlerta.Exibe("Quantidade de Peças fora do padrão (1 a 20.000 unidades).", CorFundo.Vermelho);
                qtdePecasTextBox.Text = "0";
                qtdePecasTextBox.Focus();
            }
            else
            {
                // Focus jumps to Confirmar when every box after the current one is locked. For
                // example, a type with fixed length, width and thickness goes straight to
                // Confirmar after the quantity is entered.
                bool confirmar = false;
                confirmar = (campoAtual == "Quantidade") && (!this.comprimentoPecaTextBox.IsEnabled) && (!this.larguraPecaTextBox.IsEnabled) && (!this.espessuraPecaTextBox.IsEnabled);
                confirmar = confirmar || ( (campoAtual == "Comprimento") && (!this.larguraPecaTextBox.IsEnabled) && (!this.espessuraPecaTextBox.IsEnabled) );
                confirmar = confirmar || ((campoAtual == "Largura") && (!this.espessuraPecaTextBox.IsEnabled));
                confirmar = confirmar || (campoAtual == "Espessura");

                if (confirmar)
                    this.confirmarButton.Focus();
            }
        }
    }
}
