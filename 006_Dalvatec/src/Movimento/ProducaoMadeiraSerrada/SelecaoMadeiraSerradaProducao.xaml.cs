/*
 * A WPF dialog for entering a new sawn-timber production item, or editing one, and computing its
 * cubic volume from the typed quantity and dimensions. The constructor stores the context, the
 * production and the optional piece, then LimparTela binds the form. A new item is prefilled from
 * the production's last item. Moving focus between the quantity, length, width and thickness boxes
 * runs cubicarPeca, which parses the boxes, writes the volume into the bound item and range-checks
 * the field just left. Confirming checks the selections and the volume, asks before repeating an
 * existing dimension set, sets pecaConfirmada and invokes SelecaoSucesso; closing without that
 * flag reloads an edited piece from the store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Dalvatec.Cadastro.EspeciesMadeira;
using Dalvatec.Cadastro.TiposMadeiraSerrada;
using Dalvatec.Utilitarios;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.ProducaoMadeiraSerrada
{
    public partial class SelecaoMadeiraSerradaProducao : Window
    {
        /// <summary>
        /// Production whose item collection supplies the prefill values for a new item and the
        /// candidates for the duplicate check.
        /// </summary>
        private dalvatec_producao_madeira_serrada ProducaoAtual;
        /// <summary>
        /// Piece being edited; null means a new item is being created, and several methods branch
        /// on that.
        /// </summary>
        private dalvatec_producao_madeira_serrada_item PecaAtual;
        /// <summary>
        /// Context used to look up sawn-timber type defaults and to refresh an edited piece whose
        /// edits are abandoned.
        /// </summary>
        private DalvatecEntidades Contexto;
        /// <summary>
        /// Item the form's bindings write into: either a fresh instance or PecaAtual itself.
        /// </summary>
        public dalvatec_producao_madeira_serrada_item ItemProducaoMadeiraSerrada { get; set; }
        public event EventHandler SelecaoSucesso;
        public bool ItemValido = true;
        /// <summary>
        /// Set only once ConfirmarButton_Click passes every check; Window_Closing reads it to
        /// decide whether edits are discarded.
        /// </summary>
        private bool pecaConfirmada;

        public SelecaoMadeiraSerradaProducao(DalvatecEntidades contexto, dalvatec_producao_madeira_serrada producaoAtual, dalvatec_producao_madeira_serrada_item pecaAtual = null)
        {
            ProducaoAtual = producaoAtual;
            PecaAtual = pecaAtual;
            Contexto = contexto;
            
            // Must run before LimparTela, which uses the named controls, and after the fields
            // above, which LimparTela reads.
            InitializeComponent();
            LimparTela();
        }

        #region "Métodos Públicos"
        /// <summary>
        /// Rebuilds the form state: chooses the bound item, reloads both combo lists, prefills a
        /// new item and puts focus on the quantity box.
        /// </summary>
        public void LimparTela()
        {
            // When editing, the passed item itself becomes the DataContext, so bound fields change
            // it directly and no copy is made; Window_Closing restores it unless confirmed.
            ItemProducaoMadeiraSerrada = (PecaAtual == null ? new dalvatec_producao_madeira_serrada_item() : PecaAtual);
            DataContext = ItemProducaoMadeiraSerrada;

            //Pegando a Lista de Itens da Madeira Serrada e Espécies para a Tela !
            madeiraSerradaComboBox.ItemsSource = new MadeiraSerradaItem().ListaItens; 
            especieMadeiraComboBox.ItemsSource = new EspecieMadeiraItem("A").ListaItens; 

            // A new item starts with every dimension and the quantity at zero; the edit path keeps
            // the piece's own values.
            if (PecaAtual == null)
            {
                ItemProducaoMadeiraSerrada.larg_peca_cm = 0;
                ItemProducaoMadeiraSerrada.espe_peca_cm = 0;
                ItemProducaoMadeiraSerrada.comp_peca_metro = 0;
                ItemProducaoMadeiraSerrada.qtde_pecas_producao = 0;
                ItemProducaoMadeiraSerrada.reba_peca_cm = 0;
                ItemProducaoMadeiraSerrada.cabe_peca_metro = 0;

                // When the production already has items, species, sawn type, width and thickness
                // are copied from the last one. Length and quantity stay zero so that each new
                // piece must have them typed.
                if (ProducaoAtual.dalvatec_producao_madeira_serrada_item.Any())
                {
                    dalvatec_producao_madeira_serrada_item temp = ProducaoAtual.dalvatec_producao_madeira_serrada_item.Last();
                    ItemProducaoMadeiraSerrada.codi_especie_madeira = temp.codi_especie_madeira;
                    ItemProducaoMadeiraSerrada.codi_madeira_serrada = temp.codi_madeira_serrada;
                    ItemProducaoMadeiraSerrada.larg_peca_cm = temp.larg_peca_cm;
                    ItemProducaoMadeiraSerrada.espe_peca_cm = temp.espe_peca_cm;
                    ItemProducaoMadeiraSerrada.comp_peca_metro = 0;
                    ItemProducaoMadeiraSerrada.qtde_pecas_producao = 0;
                }
            }

            // Sets the combo selections from the item's codes. If no list entry matches a code,
            // nothing is selected and ConfirmarButton_Click rejects the form.
            madeiraSerradaComboBox.SelectedValue = ItemProducaoMadeiraSerrada.codi_madeira_serrada;
            especieMadeiraComboBox.SelectedValue = ItemProducaoMadeiraSerrada.codi_especie_madeira;
            qtdePecasTextBox.Focus();
        }
        #endregion

        #region "Eventos Diversos"
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Escape closes the dialog, so Window_Closing runs, and F9 acts as the confirm button.
        /// Handled keeps the key from reaching the focused control; the click handler ignores its
        /// null arguments.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                ConfirmarButton_Click(null, null);
            }
        }

        /// <summary>
        /// Checks run in order: species, then sawn type, then volume. The first failure shows an
        /// alert and focuses the relevant control. The volume comes from metr_cubico_total_peca,
        /// which only cubicarPeca writes.
        /// </summary>
        private void ConfirmarButton_Click(object sender, RoutedEventArgs e)
        {
            if (especieMadeiraComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa ! Espécie recusada.", CorFundo.Vermelho, 0);
                especieMadeiraComboBox.Focus();
            }
            else if (madeiraSerradaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa ! Tipo de Madeira Serrada recusado.", CorFundo.Vermelho, 0);
                madeiraSerradaComboBox.Focus();
            }
            else if (GerenciadorObjetos.EstaNuloOuZero(ItemProducaoMadeiraSerrada.metr_cubico_total_peca))
            {
                MensagemAlerta.Exibe("Opa ! Total de m³ recusado.", CorFundo.Amarelo, 0);
                qtdePecasTextBox.Focus();
            }
            else
            {
                // Looks for another item in the production with the same type, species, length,
                // thickness and width. Comparing item codes keeps an edited piece from matching
                // itself.
                if (ProducaoAtual.dalvatec_producao_madeira_serrada_item.Any(p => (p.codi_madeira_serrada == ItemProducaoMadeiraSerrada.codi_madeira_serrada
                    && p.codi_especie_madeira == ItemProducaoMadeiraSerrada.codi_especie_madeira
                    && p.comp_peca_metro == ItemProducaoMadeiraSerrada.comp_peca_metro
                    && p.espe_peca_cm == ItemProducaoMadeiraSerrada.espe_peca_cm
                    && p.larg_peca_cm == ItemProducaoMadeiraSerrada.larg_peca_cm
                    && p.codi_producao_madeira_serrada_item != ItemProducaoMadeiraSerrada.codi_producao_madeira_serrada_item)))
                {
                    // Totals the quantities of those matching items; for example, earlier items of
                    // 10 and 5 pieces make the prompt say 15.
                    int? pecasTotais = ProducaoAtual.dalvatec_producao_madeira_serrada_item.Where(p => p.codi_madeira_serrada == ItemProducaoMadeiraSerrada.codi_madeira_serrada
                        && p.codi_especie_madeira == ItemProducaoMadeiraSerrada.codi_especie_madeira
                        && p.comp_peca_metro == ItemProducaoMadeiraSerrada.comp_peca_metro
                        && p.espe_peca_cm == ItemProducaoMadeiraSerrada.espe_peca_cm
                        && p.larg_peca_cm == ItemProducaoMadeiraSerrada.larg_peca_cm
                        && p.codi_producao_madeira_serrada_item != ItemProducaoMadeiraSerrada.codi_producao_madeira_serrada_item).Sum(p => p.qtde_pecas_producao);

                    // Answering No returns to the quantity box without confirming; Yes falls
                    // through to confirmation.
                    if (MessageBoxResult.No == MessageBox.Show("Opa ! Já foram lançadas " + pecasTotais.ToString() + " peças dessa espécie e com essas medidas. Posso incluir mais " + qtdePecasTextBox.Text + " peças ?", "Confirmação", MessageBoxButton.YesNo))
                    {
                        qtdePecasTextBox.Focus();
                        return;
                    }
                }

                // The flag is set before the event, so that a later close keeps the edits instead
                // of refreshing them away.
                pecaConfirmada = true;
                SelecaoSucesso(null, null);
            }
        }

        /// <summary>
        /// Only an existing piece in the Modified state is refreshed, with StoreWins, which
        /// overwrites the values the bindings changed. A new item is left alone.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An edited piece closed without confirming gets its stored values back.
            if (PecaAtual != null && !pecaConfirmada && PecaAtual.EntityState == System.Data.EntityState.Modified)
                Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, PecaAtual);
        }

        private void CancelarButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// For a new item only (code 0), choosing a sawn type copies that type's rebaixo and
        /// cabeceira into the item and disables those two boxes. A failed parse leaves the code at
        /// 0 and skips the lookup.
        /// </summary>
        private void selecaoPeca_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (madeiraSerradaComboBox == null || madeiraSerradaComboBox.SelectedValue == null)
                return;

            short codigoMadeira = 0;
            short.TryParse(madeiraSerradaComboBox.SelectedValue.ToString(), out codigoMadeira);

            if (codigoMadeira > 0 && ItemProducaoMadeiraSerrada.codi_producao_madeira_serrada_item == 0)
            {
                dalvatec_madeira_serrada r = Contexto.dalvatec_madeira_serrada.FirstOrDefault(p => p.codi_madeira_serrada == codigoMadeira);
                if (r != null)
                {
                    ItemProducaoMadeiraSerrada.reba_peca_cm = r.reba_peca_cm.GetValueOrDefault();
                    ItemProducaoMadeiraSerrada.cabe_peca_metro = r.cabe_peca_metro.GetValueOrDefault();

                    rebaixoPecaTextBox.IsEnabled = false;
                    cabeceiraPecaTextBox.IsEnabled = false;

                    // Recomputes with an empty field name, so no range check fires and focus does
                    // not move. It runs only once a volume already exists.
                    if (!GerenciadorObjetos.EstaNuloOuZero(ItemProducaoMadeiraSerrada.metr_cubico_total_peca))
                        cubicarPeca("");
                }
            }
        }

        /// <summary>
        /// Opens the species list as a modal popup that returns its choice into the combo, then
        /// reloads the combo's list after the popup closes.
        /// </summary>
        private void especieMadeiraPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaEspeciesMadeira lista = new ListaEspeciesMadeira();
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = especieMadeiraComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(EspecieMadeiraItem);

            Popup p = new Popup(lista, Window.GetWindow(this));
            p.ShowDialog();

            especieMadeiraComboBox.ItemsSource = new EspecieMadeiraItem("A").ListaItens;
        }

        /// <summary>
        /// Same flow as the species search, for sawn-timber types.
        /// </summary>
        private void madeiraSerradaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaTiposMadeiraSerrada lista = new ListaTiposMadeiraSerrada();
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = madeiraSerradaComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(MadeiraSerradaItem);

            Popup p = new Popup(lista, Window.GetWindow(this));
            p.ShowDialog();

            madeiraSerradaComboBox.ItemsSource = new MadeiraSerradaItem().ListaItens;
        }

        /// <summary>
        /// Runs on every activation, including after a search popup closes. It restores opacity and
        /// position, then focuses quantity when a new item was prefilled from an earlier one, and
        /// species otherwise.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            Opacity = 1;
            Top = 50;

            if (PecaAtual == null && ProducaoAtual.dalvatec_producao_madeira_serrada_item.Any())
                qtdePecasTextBox.Focus();
            else
                especieMadeiraComboBox.Focus();
        }        

        #endregion

        #region "Métodos de Cálculo da Cubagem da Peça"
        /// <summary>
        /// Volume is recomputed only on forward moves: from a box to the next one in the order
        /// quantity, length, width, thickness, or to the confirm button. Leaving thickness
        /// recomputes on any move. Focus reaching the confirm button from any other control is sent
        /// back to quantity.
        /// </summary>
        private void validar_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.OldFocus == qtdePecasTextBox && (e.NewFocus == comprimentoPecaTextBox || e.NewFocus == confirmarButton))
                cubicarPeca("Quantidade");
            else if (e.OldFocus == comprimentoPecaTextBox && (e.NewFocus == larguraPecaTextBox || e.NewFocus == confirmarButton))
                cubicarPeca("Comprimento");
            else if (e.OldFocus == larguraPecaTextBox && (e.NewFocus == espessuraPecaTextBox || e.NewFocus == confirmarButton))
                cubicarPeca("Largura");
            else if (e.OldFocus == espessuraPecaTextBox)
            {
                cubicarPeca("Espessura");
            }

            else if (e.NewFocus == confirmarButton)
            {
                qtdePecasTextBox.Focus();
            }
        }

        /// <summary>
        /// Each box is read after '.' becomes ',' and '-' becomes a space, so a typed dot is read
        /// as a comma and a minus sign does not make the value negative. A failed parse leaves the
        /// value at 0.
        /// </summary>
        public void cubicarPeca(string campoAtual)
        {
            int qtdePecas;
            int.TryParse(qtdePecasTextBox.Text.Replace('.', ',').Replace('-', ' '), out qtdePecas);

            decimal cubica;
            decimal largura;
            decimal.TryParse(larguraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out largura);
            
            decimal espessura;
            decimal.TryParse(espessuraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out espessura);

            decimal comprimento;
            decimal.TryParse(comprimentoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out comprimento);
            
            decimal rebaixo;
            decimal.TryParse(rebaixoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out rebaixo);
            
            decimal cabeceira;
            decimal.TryParse(cabeceiraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out cabeceira);
            
            // Width and thickness go from cm to m, and length plus cabeceira is in metres. The
            // rebaixo term subtracts (rebaixo/100)·0.01 over the same length. Example: width 20,
            // thickness 5, length 3, cabeceira 0.05, rebaixo 2, quantity 10 gives 0.0305 − 0.00061
            // = 0.02989 per piece, and 0.2989 in total.
            cubica = (largura / 100) * (espessura / 100) * (comprimento + cabeceira);
            cubica -= ((rebaixo / 100) * (decimal)0.01 * (comprimento + cabeceira));
            cubica *= qtdePecas;

            // The boxes are rewritten with two decimals; cabeceira and the total use four.
            espessuraPecaTextBox.Text = string.Format("{0:n2}", espessura);
            larguraPecaTextBox.Text = string.Format("{0:n2}", largura);
            comprimentoPecaTextBox.Text = string.Format("{0:n2}", comprimento);
            rebaixoPecaTextBox.Text = string.Format("{0:n2}", rebaixo);
            cabeceiraPecaTextBox.Text = string.Format("{0:n4}", cabeceira);
            mCubTotalPecaTextBox.Text = string.Format("{0:n4}", cubica);
            // The volume is stored before the range checks below, so resetting a box to 1 does not
            // change it until cubicarPeca runs again.
            ItemProducaoMadeiraSerrada.metr_cubico_total_peca = cubica;

            // Quantity is valid from 1 to 20000.
            bool campoValido = qtdePecas > 0 && qtdePecas < 20001;
            // Only the field named by campoAtual is range-checked. For example, a thickness of 45
            // shows the alert, resets the box to 1 and refocuses it.
            if (campoAtual == "Espessura" && (espessura > 40 || espessura <= 0))
            {
                //valor discrepante
                MensagemAlerta.Exibe("Espessura da Peça fora do Padrão (0.01 até 40 cm).", CorFundo.Vermelho, 0);
                espessuraPecaTextBox.Text = "1";
                espessuraPecaTextBox.Focus();
            }
            else if (campoAtual == "Largura" && (largura > 120 || largura <= 0))
            {
                //valor discrepante
                MensagemAlerta.Exibe("Largura da Peça fora do padrão (0.01 até 120 cm).", CorFundo.Vermelho, 0);
                larguraPecaTextBox.Text = "1";
                larguraPecaTextBox.Focus();
            }
            else if (campoAtual == "Comprimento" && (comprimento > 18 || comprimento < (decimal)0.15))
            {
                //valor discrepante
                MensagemAlerta.Exibe("Comprimento da Peça fora do padrão (15 cm até 18 m).", CorFundo.Vermelho, 0);
                comprimentoPecaTextBox.Text = "1";
                comprimentoPecaTextBox.Focus();
            }
            else if (campoAtual == "Quantidade" && !campoValido)
            {
                //qtde valor discrepante                
                MensagemAlerta.Exibe("Quantidade de Peças fora do padrão (1 a 20.000 unidades).", CorFundo.Vermelho, 0);
                qtdePecasTextBox.Text = "1";
                qtdePecasTextBox.Focus();
            }

            else
            {
                // For a valid field, focus jumps to confirm when no enabled box follows it in the
                // order length, width, thickness, and always after thickness. For example, leaving
                // length while width and thickness are disabled lands on confirm.
                bool enterObrigatorio = false;
                enterObrigatorio = campoAtual == "Quantidade" && !comprimentoPecaTextBox.IsEnabled && !larguraPecaTextBox.IsEnabled && !espessuraPecaTextBox.IsEnabled;
                enterObrigatorio = enterObrigatorio || (campoAtual == "Comprimento" && !larguraPecaTextBox.IsEnabled && !espessuraPecaTextBox.IsEnabled);
                enterObrigatorio = enterObrigatorio || (campoAtual == "Largura" && !espessuraPecaTextBox.IsEnabled);
                enterObrigatorio = enterObrigatorio || (campoAtual == "Espessura");

                if (enterObrigatorio)
                    confirmarButton.Focus();

            }
        }


        /// <summary>
        /// The confirm button cannot hold focus while the volume is null or zero; focus goes back
        /// to quantity.
        /// </summary>
        private void ConfirmarButton_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            if(GerenciadorObjetos.EstaNuloOuZero(ItemProducaoMadeiraSerrada.metr_cubico_total_peca))
                qtdePecasTextBox.Focus();
        }
        #endregion
    }
}
