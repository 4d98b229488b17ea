/*
 * Edits one apportionment line of an issued cheque, splitting its value across a cost center, an
 * operational account and, when the company parameter enables it, a vehicle or machine. The
 * constructor stores the line, sets up the combos and, for a new line, fills defaults from the
 * payee relationship or from the first combo item. Changing the cost center rebuilds the account
 * and vehicle lists so that only entries whose default cost center is zero or the chosen one
 * remain. Each search button opens a modal popup that writes its pick back into the matching
 * combo. The enclosing SelecaoRateio window decides whether the all-vehicles button is shown.
 */
using System.Linq;
using System.Windows;
using Titanium;
using Titanium.Cadastro.CentroDeCustos;
using Titanium.Cadastro.ContaOperacional;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ChequesEmitidos
{
    /// <summary>
    ///     Lógica interna para SelecaoRateioItem.xaml
    /// </summary>
    public partial class SelecaoRateioItem
    {
        private cash_cheque_proprio ChequeProprio;

        /// <summary>
        /// Rateio and ChequeProprio are assigned before InitializeComponent, so any code run while
        /// the markup loads that reads them finds them set.
        /// </summary>
        public SelecaoRateioItem(cash_cheque_proprio_rateio rateio, cash_cheque_proprio chequeProprio, bool somenteLeitura)
        {
            Rateio = rateio;
            ChequeProprio = chequeProprio;
            InitializeComponent();

            //Controla a exibição de Veículo Máquina com base na Parametrização
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.AtivarCustoVeiculoMaquina) != "S")
            {
                veiculoMaquinaComboBox.Visibility = Visibility.Collapsed;
                veiculoMaquinaPesquisaButton.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Vehicles with status "B" are left out of the list.
                veiculoMaquinaComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B").ListaItens;
            }

            if (somenteLeitura)
            {
                valorTextBox.defineEditavel(false);
                // Hidden rather than Collapsed keeps the buttons' layout space, so read-only rows
                // line up with editable ones.
                centroCustoPesquisaButton.Visibility = contaOperacionalPesquisaButton.Visibility = veiculoMaquinaPesquisaButton.Visibility = Visibility.Hidden;
                veiculoMaquinaComboBox.defineEditavel(false);
                excluirButton.Visibility = Visibility.Collapsed;
                contaOperacionalComboBox.defineEditavel(false);
                centroCustoComboBox.defineEditavel(false);
            }

            // Rateio is the same instance the caller passed in, so edits made through the controls
            // change the caller's object directly.
            DataContext = Rateio;

            centroCustoComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;
            contaOperacionalComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;
            veiculoMaquinaComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;

            // A zero key marks a line not yet saved; only such lines receive defaults.
            if (Rateio.codi_cheque_proprio_rateio == 0)
            {
                if (chequeProprio.tipo_favorecido == "R")
                {
                    // First throws if no relationship has the cheque's code, so an "R" payee must
                    // have a matching record.
                    var relacionamento = new CashEntidades(Login.ConexaoStringCash).geral_relacionamento.First(p => p.codi_relacionamento == chequeProprio.codi_relacionamento);

                    if (relacionamento.codi_centro_custo.HasValue)
                        Rateio.codi_centro_custo = relacionamento.codi_centro_custo.Value;

                    if (relacionamento.codi_conta_operacional.HasValue)
                        Rateio.codi_conta_operacional = relacionamento.codi_conta_operacional.Value;

                    if (relacionamento.codi_veiculo_maquina.HasValue)
                        Rateio.codi_veiculo_maquina = relacionamento.codi_veiculo_maquina.Value;
                }

                // Index -1 means the combo holds no matching selection; the first item's numeric
                // key is then used, and an empty combo leaves the value untouched.
                if (centroCustoComboBox.SelectedIndex == -1 && centroCustoComboBox.Items.Count > 0)
                    Rateio.codi_centro_custo = (centroCustoComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
                // Called directly so the account and vehicle lists are filtered by the cost center
                // just chosen before the account and vehicle defaults below read their combos.
                CentroDeCustosComboBox_OnSelectionChanged(null, null);

                if (contaOperacionalComboBox.SelectedIndex == -1 && contaOperacionalComboBox.Items.Count > 0)
                    Rateio.codi_conta_operacional = (contaOperacionalComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;

                // This runs even when the parameter collapsed the vehicle combo, because the cost
                // center refresh above has already filled its list.
                if (veiculoMaquinaComboBox.SelectedIndex == -1 && veiculoMaquinaComboBox.Items.Count > 0)
                    Rateio.codi_veiculo_maquina = (veiculoMaquinaComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
            }
        }

        public cash_cheque_proprio_rateio Rateio { get; set; }

        #region Métodos de Eventos
        /// <summary>
        /// Reached through the combos' SelectionChanged and from OnLoaded; GetWindow finds the
        /// owning window only once the control sits inside one.
        /// </summary>
        private void AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas(object sender, System.Windows.Controls.SelectionChangedEventArgs selectionChangedEventArgs)
        {
            if (!(System.Windows.Window.GetWindow(this) is SelecaoRateio itemRateio))
                return;

            if (itemRateio.SomenteLeitura)
                return;

            // The else belongs to the inner if, so with zero or several lines in the panel the
            // button keeps whatever visibility it had. With one line, it shows only when a cost
            // center and an account are selected and the vehicle value is "-1"; otherwise it is
            // hidden.
            if (itemRateio.lancamentosPanel.Children.Count == 1)
                if (centroCustoComboBox.SelectedIndex >= 0 && contaOperacionalComboBox.SelectedIndex >= 0 && veiculoMaquinaComboBox.SelectedValue != null && veiculoMaquinaComboBox.SelectedValue.ToString() == "-1")
                    itemRateio.todosVeiculoMaquinaButton.Visibility = Visibility.Visible;
                else
                    itemRateio.todosVeiculoMaquinaButton.Visibility = Visibility.Hidden;
        }

        private void ValorTextBox_OnLostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void SelecaoRateioItem_OnGotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // Shows the marker while this line has focus; the LostFocus handler below hides it
            // again.
            indicadorImage.Visibility = Visibility.Visible;
        }

        private void SelecaoRateioItem_OnLostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            indicadorImage.Visibility = Visibility.Hidden;
        }
        private void ContaOperacionalPesquisaButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The cost center is copied at click time, so both filters below use the value current
            // when the popup opened.
            var centroCustoAtual = Rateio.codi_centro_custo;

            var pesquisa = new ListaContaOperacional(p => ((cash_conta_operacional)p).tipo_natureza_conta == "D"
                                                       && (((cash_conta_operacional)p).codi_centro_custo_padrao == 0
                                                           || (((cash_conta_operacional)p).codi_centro_custo_padrao == centroCustoAtual)))
            {
                ListaBaseTela = {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = contaOperacionalComboBox,
                    TipoComboBoxItem = typeof(ContaOperacionalItem),
                    FiltroComboBoxItem = p => ((cash_conta_operacional)p).nume_nivel_quarto != 0
                                              && (((cash_conta_operacional)p).tipo_natureza_conta == "D"
                                                  && (((cash_conta_operacional)p).codi_centro_custo_padrao == 0
                                                      || (((cash_conta_operacional)p).codi_centro_custo_padrao == centroCustoAtual))),
                    //Valida se o item selecionado tem nível quatro (permite lançamentos)
                    ItemPesquisaValido = o =>
                    {
                        // The list may show group accounts, whose fourth level is zero; returning
                        // false with an alert rejects them as the result.
                        if (((cash_conta_operacional)o).nume_nivel_quarto == 0)
                        {
                            MensagemAlerta.Exibe("A conta selecionada corresponde a um grupo, e portanto não aceita lançamentos.", CorFundo.Amarelo);
                            return false;
                        }

                        return true;
                    }
                }
            };
            // ShowDialog is modal, so the handler returns only after the popup has written its
            // pick into contaOperacionalComboBox.
            new Popup(pesquisa, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        private void VeiculoMaquinaPesquisaButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The same status "B" exclusion applies both to the list shown and to the items placed
            // back in the combo.
            var pesquisa = new ListaVeiculosMaquinasImobilizado(p => ((geral_veiculo_maquina)p).stat_veiculo_maquina != "B")
            {
                ListaBaseTela = {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = veiculoMaquinaComboBox,
                    TipoComboBoxItem = typeof(VeiculoMaquinaItem),
                    FiltroComboBoxItem = p => ((geral_veiculo_maquina)p).stat_veiculo_maquina != "B"
                }
            };
            new Popup(pesquisa, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        private void CentroDeCustosPesquisaButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Unlike the other searches, no filter is given, so every cost center can be picked.
            var pesquisa = new ListaCentroDeCustos {
                ListaBaseTela = {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = centroCustoComboBox,
                    TipoComboBoxItem = typeof(CentroDeCustosItem)
                }
            };

            new Popup(pesquisa, System.Windows.Window.GetWindow(this)).ShowDialog();
        }
        private void ValorTextBox_OnGotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // Selecting all lets typing replace the whole value instead of adding to it.
            valorTextBox.SelectAll();
        }

        private void CentroDeCustosComboBox_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The cost center is read from Rateio, not from the combo, so the constructor can call
            // this with null arguments after setting the value directly.
            var codigoCentroDeCustos = Rateio.codi_centro_custo;

            var codigoContaOperacional = contaOperacionalComboBox.SelectedValue;

            contaOperacionalComboBox.ItemsSource = new ContaOperacionalItem(p => p.nume_nivel_quarto != 0
                                                                           && p.tipo_natureza_conta == "D"
                                                                           && (p.codi_centro_custo_padrao == 0 || p.codi_centro_custo_padrao == codigoCentroDeCustos)).ListaItens;
            // Restoring the previous value keeps the account if it is still in the new list.
            // Example: moving to cost center 5 drops an account whose default cost center is 7, so
            // the restored value matches nothing and the combo is left with no selection.
            contaOperacionalComboBox.SelectedValue = codigoContaOperacional;

            var codigo = veiculoMaquinaComboBox.SelectedValue;

            // Same rule as for accounts: a vehicle stays when its default cost center is 0 or
            // equals the selected one.
            veiculoMaquinaComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B"
                                                                             && (p.codi_centro_custo_padrao == 0
                                                                                 || p.codi_centro_custo_padrao == codigoCentroDeCustos), "Não Informado-------").ListaItens;

            veiculoMaquinaComboBox.SelectedValue = codigo;
        }

        private void SelecaoRateioItem_OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Run here because the window holding the panel is reachable only after load.
            AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas(null, null);

            var codigoContaOperacional = contaOperacionalComboBox.SelectedValue;
            // This list filters only by fourth level and nature "D", without the cost center rule,
            // so after load it can hold accounts that a later cost center change would remove.
            contaOperacionalComboBox.ItemsSource = new ContaOperacionalItem(p => p.nume_nivel_quarto != 0
                                                                           && p.tipo_natureza_conta == "D").ListaItens;

            contaOperacionalComboBox.SelectedValue = codigoContaOperacional;
        }
        #endregion Métodos de Eventos
    }
}
