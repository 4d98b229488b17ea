/*
 * Edits one allocation row (rateio) of an accounts-payable entry and binds every field to that row
 * through the DataContext. The constructor fills the combo boxes, hides the vehicle, safra and
 * accounting sections according to parameters and login, and fills defaults for a new row. It then
 * locks the cost center when the entry's billing wallet has an exclusive one. A cost-center change
 * rebuilds the account and vehicle lists filtered by that cost center. Search buttons open popups
 * that return their choice into the matching combo. Selection changes update a button on the
 * parent SelecaoRateio window, and they only act once the item sits inside that window.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Cadastro.SafraEspecieSemente;
using Titanium.Cadastro.CentroDeCustos;
using Titanium.Cadastro.ContaOperacional;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasPagar
{
    /// <summary>
    /// Item da tela de Seleção de Rateio, contendo os campos para digitação do mesmo.
    /// </summary>
    public partial class SelecaoRateioItem
    {
        /// <summary>
        /// Dados do rateio que compõe este item.
        /// </summary>
        public cash_conta_pagar_rateio Rateio { get; set; }

        /// <summary>
        /// Construtor padrão do item de seleção de rateio.
        /// </summary>
        /// <param name="rateio">Rateio componente do item.</param>
        /// <param name="contaPagar">Conta a pagar que é origem do rateio.</param>
        /// <param name="somenteLeitura">Se Verdadeiro, configura o item como somente leitura.</param>
        public SelecaoRateioItem(cash_conta_pagar_rateio rateio, cash_conta_pagar contaPagar, bool somenteLeitura)
        {
            // Rateio is set before InitializeComponent, but it only becomes the DataContext
            // further down, after the ItemsSource lists have been filled.
            Rateio = rateio;

            InitializeComponent();

            #region Veiculo maquina itens
            //  carrega lista de Veiculos/Mâquinas
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.VEICULOS_MAQUINAS_NO_FINANCEIRO) == "S")
            {
                // The vehicle section shows only when the parameter is exactly "S", and the list
                // leaves out items whose status is "B".
                veiculoMaquinaComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B", "Não informado--------").ListaItens;
            }
            else veiculoMaquinaStackPanel.Visibility = Visibility.Collapsed;
            #endregion

            #region Safra itens
            //  carrega lista de Safras
            if (Login.NomeSistema.Replace("-", "").ToUpper() != "FARMS") safraStackPanel.Visibility = Visibility.Collapsed;
            else
            {
                var safras = new SafraItem().ListaItens;
                // The entry with numeric key 0 lets a safra code of 0 show as "Não informado". A
                // new row whose combo has no selection falls back to this first item.
                safras.Insert(0, new ItemCaixaCombinacao(chaveCaractere: null, chaveNumerica: 0, texto: "Não informado--------"));
                safraComboBox.ItemsSource = safras;
            }
            #endregion

            // Any state other than Visible counts as hidden here. With both side panels gone, the
            // cost center and account combos are widened to 650 to fill the space.
            if (veiculoMaquinaStackPanel.Visibility != Visibility.Visible && safraStackPanel.Visibility != Visibility.Visible)
                centroCustoComboBox.Width = contaOperacionalComboBox.Width = 650;

            if (!Login.UtilizaContabilidade)
                contabilidadeStackPanel.Visibility = Visibility.Collapsed;

            // In read-only mode the fields stop being editable and the search and delete buttons
            // are Hidden rather than Collapsed, so the layout keeps its place.
            if (somenteLeitura)
            {
                valorTextBox.defineEditavel(false);
                centroCustoPesquisaButton.Visibility = contaOperacionalPesquisaButton.Visibility = veiculoMaquinaPesquisaButton.Visibility = Visibility.Hidden;
                veiculoMaquinaComboBox.defineEditavel(false);
                safraComboBox.defineEditavel(false);
                safraPesquisaButton.Visibility = Visibility.Hidden;
                excluirButton.Visibility = Visibility.Hidden;
                contaOperacionalComboBox.defineEditavel(false);
                centroCustoComboBox.defineEditavel(false);
            }
            // The DataContext is set only after every list is loaded, so the bound selected values
            // can find their items.
            DataContext = Rateio;
            // These three handlers only refresh the parent window's button. While the constructor
            // runs the item is not yet in a window, so the handler returns early; Loaded calls it
            // again.
            centroCustoComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;
            contaOperacionalComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;
            veiculoMaquinaComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;

            // A key of 0 marks a row not yet saved, and only such a row gets defaults. A saved row
            // keeps its stored values.
            if (Rateio.codi_conta_pagar_rateio == 0)
            {
                // For payee type "R" the cost center, account and vehicle are copied from the
                // payee relationship, each only when it is non-null. First throws if no
                // relationship matches.
                if (contaPagar.tipo_favorecido == "R")
                {
                    using (var cEnt = new CashEntidades(Login.ConexaoStringCash))
                    {
                        var relacionamento = cEnt.geral_relacionamento.First(p => p.codi_relacionamento == contaPagar.codi_relacionamento);
                        if (relacionamento.codi_centro_custo != null) Rateio.codi_centro_custo = relacionamento.codi_centro_custo.Value;
                        if (relacionamento.codi_conta_operacional != null) Rateio.codi_conta_operacional = relacionamento.codi_conta_operacional.Value;
                        if (relacionamento.codi_veiculo_maquina != null) Rateio.codi_veiculo_maquina = relacionamento.codi_veiculo_maquina.Value;
                    }
                }

                // Any combo still without a selection takes its first item's key. For example, if
                // the first cost center item has key 5, codi_centro_custo becomes 5.
                if (centroCustoComboBox.SelectedIndex == -1 && centroCustoComboBox.Items.Count > 0)
                    Rateio.codi_centro_custo = ((ItemCaixaCombinacao)centroCustoComboBox.Items[0]).chaveNumerica;

                // Called directly with null arguments to rebuild the account and vehicle lists for
                // the chosen cost center. It must run before the account default below, which
                // picks from the rebuilt list.
                CentroDeCustosComboBox_OnSelectionChanged(null, null);

                if (contaOperacionalComboBox.SelectedIndex == -1 && contaOperacionalComboBox.Items.Count > 0)
                    Rateio.codi_conta_operacional = ((ItemCaixaCombinacao)contaOperacionalComboBox.Items[0]).chaveNumerica;

                if (veiculoMaquinaComboBox.SelectedIndex == -1 && veiculoMaquinaComboBox.Items.Count > 0)
                    Rateio.codi_veiculo_maquina = ((ItemCaixaCombinacao)veiculoMaquinaComboBox.Items[0]).chaveNumerica;

                if (safraComboBox.SelectedIndex == -1 && safraComboBox.Items.Count > 0)
                    Rateio.codi_safra = ((ItemCaixaCombinacao)safraComboBox.Items[0]).chaveNumerica;
            }

            #region Checa se carteira de cobrança tem centro de custo exclusivo, e impede seleção de outro centro de custo no rateio
            // Runs for new and saved rows alike. An exclusive cost center on the wallet overwrites
            // any earlier choice and disables the combo and its search button. When no wallet
            // matches, nothing is locked.
            using (var cEnt = new CashEntidades(Login.ConexaoStringCash))
            {
                var carteiraCobranca = cEnt.cash_carteira_cobranca.FirstOrDefault(p => p.codi_carteira_cobranca == contaPagar.codi_carteira_cobranca);
                if (carteiraCobranca != null && !carteiraCobranca.codi_centro_custo_exclusivo.EstaNuloOuZero())
                {
                    Rateio.codi_centro_custo = carteiraCobranca.codi_centro_custo_exclusivo;
                    centroCustoComboBox.IsEnabled = centroCustoPesquisaButton.IsEnabled = false;
                    contaOperacionalComboBox.Focus();
                }
            }
            #endregion
        }

        /// <summary>
        /// Runs once the item is inside its window, so the button visibility can now be worked out
        /// against the parent. Focus goes to the first field that can still be edited.
        /// </summary>
        private void SelecaoRateioItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (!Login.UtilizaContabilidade)
                contabilidadeStackPanel.Visibility = Visibility.Collapsed;

            AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas(null, null);

            if (centroCustoComboBox.IsEnabled) centroCustoComboBox.Focus();
            else contaOperacionalComboBox.Focus();

            // The Return key press is sent to whichever control got focus just above, so the focus
            // step must come first. It only happens when the row's payable code is 0.
            if (Rateio.codi_conta_pagar == 0) MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
        }

        private void SelecaoRateioItem_OnGotFocus(object sender, RoutedEventArgs e)
        {
            // The focused item is marked with the indicator image and a green background; the
            // lost-focus handler below undoes both.
            indicadorImage.Visibility = Visibility.Visible;
            Background = Brushes.MediumSeaGreen;
        }

        /// <summary>
        /// The parent button appears only for a new row when the panel holds exactly one item, a
        /// cost center and an account are selected, and the vehicle value is "-1". The else belongs
        /// to the inner if, so when the panel holds any other number of items the button keeps its
        /// current state.
        /// </summary>
        private void AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            if (!(Window.GetWindow(this) is SelecaoRateio popup)) return;

            if (popup.lancamentosPanel.Children.Count == 1)    //  Esconde o botão para gerar todos os veículo/máquinas caso já tenham vários lançamentos
                if (Rateio.codi_conta_pagar_rateio == 0 &&
                    centroCustoComboBox.SelectedIndex >= 0 && contaOperacionalComboBox.SelectedIndex >= 0 &&
                    veiculoMaquinaComboBox.SelectedValue != null && veiculoMaquinaComboBox.SelectedValue.ToString() == "-1")
                    popup.todosVeiculoMaquinaButton.Visibility = Visibility.Visible;
                else popup.todosVeiculoMaquinaButton.Visibility = Visibility.Hidden;
        }

        private void SelecaoRateioItem_OnLostFocus(object sender, RoutedEventArgs e)
        {
            indicadorImage.Visibility = Visibility.Hidden;
            Background = Brushes.Transparent;
        }

        private void ContaOperacionalPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The cost center is read when the button is clicked, so both filters below use the
            // value current at that moment.
            var centroCustoAtual = Rateio.codi_centro_custo;

            var listaContaOperacional = new ListaContaOperacional(p => (p as cash_conta_operacional).tipo_natureza_conta == "D" &&
                (((p as cash_conta_operacional).codi_centro_custo_padrao == 0) || ((p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual)))
            {
                // The list shows accounts of nature "D" whose default cost center is 0 or the
                // current one. The combo filter also drops accounts whose fourth level is 0, and
                // picking such an account shows a message and returns false.
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = contaOperacionalComboBox, TipoComboBoxItem = typeof(ContaOperacionalItem), FiltroComboBoxItem = p => (p as cash_conta_operacional).nume_nivel_quarto != 0 && (p as cash_conta_operacional).tipo_natureza_conta == "D" && (((p as cash_conta_operacional).codi_centro_custo_padrao == 0) || ((p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual)), ItemPesquisaValido = o =>
                {
                    if ((o as cash_conta_operacional).nume_nivel_quarto == 0)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a conta selecionada corresponde a um grupo, e portanto não aceita lançamentos.", CorFundo.Informacao);
                        return false;
                    }

                    return true;
                } }
            };

            new Popup(listaContaOperacional, Window.GetWindow(this)).ShowDialog();
        }

        private void VeiculoMaquinaPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaVeiculosMaquinas = new ListaVeiculosMaquinasImobilizado(null)
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = veiculoMaquinaComboBox, TipoComboBoxItem = typeof(VeiculoMaquinaItem) }
            };

            // After the dialog the full list is reloaded, without the status or cost-center filter
            // used elsewhere. The key-0 entry is put back on top, and the earlier selected value
            // is restored.
            new Popup(listaVeiculosMaquinas, Window.GetWindow(this)).ShowDialog();

            //  Gambiarra no refresh do veículo/máquina porque no WPF o combobox perde a seleção toda que é feita 
            var veiculoMaquina = veiculoMaquinaComboBox.SelectedValue;
            var veiculosMaquinas = new VeiculoMaquinaItem().ListaItens;
            veiculosMaquinas.Insert(0, new ItemCaixaCombinacao(chaveCaractere: null, chaveNumerica: 0, texto: "Não informado--------"));
            veiculoMaquinaComboBox.ItemsSource = veiculosMaquinas;
            veiculoMaquinaComboBox.SelectedValue = veiculoMaquina;
        }

        private void CentroDeCustosPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaContaOperacional = new ListaCentroDeCustos()
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = centroCustoComboBox, TipoComboBoxItem = typeof(CentroDeCustosItem) }
            };

            // The popup writes its choice into centroCustoComboBox, which is the combo the
            // selection-changed handler below reacts to.
            new Popup(listaContaOperacional, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Reads the cost center from Rateio rather than from the combo, so it relies on the
        /// binding having already updated the row.
        /// </summary>
        private void CentroDeCustosComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            var codigoCentroDeCustos = Rateio.codi_centro_custo;
            // Each list saves its selected value, swaps its ItemsSource and restores the value. If
            // the value is not in the new list, the combo is left with no selection. For example,
            // an account whose default cost center is 7 disappears when the cost center changes to
            // 3.
            var contaOperacional = contaOperacionalComboBox.SelectedValue;
            contaOperacionalComboBox.ItemsSource = new ContaOperacionalItem(p => p.nume_nivel_quarto != 0 && p.tipo_natureza_conta == "D" && (p.codi_centro_custo_padrao == 0 || p.codi_centro_custo_padrao == codigoCentroDeCustos), "").ListaItens;
            contaOperacionalComboBox.SelectedValue = contaOperacional;

            //  Atualiza lista de veiculo-máquinas
            var veiculoMaquina = veiculoMaquinaComboBox.SelectedValue;
            veiculoMaquinaComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B" &&
                                    (p.codi_centro_custo_padrao == 0 || p.codi_centro_custo_padrao == codigoCentroDeCustos), "Não informado--------").ListaItens;
            veiculoMaquinaComboBox.SelectedValue = veiculoMaquina;
        }

        private void SafraPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaContaOperacional = new ListaSafras()
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = safraComboBox, TipoComboBoxItem = typeof(SafraItem) }
            };

            // The safra search works like the vehicle search: the popup returns into the combo,
            // then the list is reloaded with the key-0 entry and the selection is restored.
            new Popup(listaContaOperacional, Window.GetWindow(this)).ShowDialog();

            //  Gambiarra no refresh da safra porque no WPF o combobox perde a seleção toda que é feita 
            var safra = safraComboBox.SelectedValue;
            var safras = new SafraItem().ListaItens;
            safras.Insert(0, new ItemCaixaCombinacao(chaveCaractere: null, chaveNumerica: 0, texto: "Não informado--------"));
            safraComboBox.ItemsSource = safras;
            safraComboBox.SelectedValue = safra;
        }

        private void contaOperacionalComboBox_SourceUpdated(object sender, DataTransferEventArgs dataTransferEventArgs)
        {
            // Runs when the binding pushes the account into Rateio. A null or zero account is
            // skipped. Otherwise codi_conta_radar is copied from the matching account, and if none
            // matches the previous value stays.
            if (!Rateio.codi_conta_operacional.EstaNuloOuZero())
                using (var tEnt = new TitaniumEntidades(Login.ConexaoStringTitanium))
                {
                    var contaOperacional = tEnt.cash_conta_operacional.FirstOrDefault(p => p.codi_conta_operacional == Rateio.codi_conta_operacional);
                    if (contaOperacional != null) Rateio.codi_conta_radar = contaOperacional.codi_conta_radar;
                }
        }
    }
}
