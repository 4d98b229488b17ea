using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Cadastro.SafraEspecieSemente;
using Titanium.Cadastro.ContaOperacional;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using Titanium.Controles;
using Titanium.Utilitarios;
using ListaContaOperacional = Titanium.Cadastro.ContaOperacional.ListaContaOperacional;
using ListaCentroDeCustos = Titanium.Cadastro.CentroDeCustos.ListaCentroDeCustos;
using ListaVeiculosMaquinasImobilizado = Titanium.Cadastro.VeiculosMaquinasImobilizado.ListaVeiculosMaquinasImobilizado;

namespace Cash.Movimento.ContasPagarProvisao
{
    /// <summary>
    ///     Interação lógica para SelecaoRateioItem.xam
    /// </summary>
    public partial class SelecaoRateioItem
    {
        #region Propriedades

        /// <summary>
        /// Row being edited; it is also the DataContext, so the bound combo boxes and value field
        /// write straight into it.
        /// </summary>
        public cash_conta_pagar_provisao_rateio Rateio { get; set; }

        #endregion
        public SelecaoRateioItem(cash_conta_pagar_provisao_rateio rateio, cash_conta_pagar_provisao contaPagarProvisao, bool somenteLeitura)
        {
            Rateio = rateio;
            InitializeComponent();

            // The vehicle panel appears only when the company parameter is "S". Its list leaves
            // out vehicles with status "B" and starts with a placeholder item.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.UTILIZA_PADRAO_VEICULOS) == "S")
                veiculoMaquinaComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B", "Não informado--------").ListaItens;
            else
                veiculoMaquinaStackPanel.Visibility = Visibility.Collapsed;

            // Hyphens are removed and the name is upper-cased before comparing, so "Farms" or
            // "FAR-MS" both count as "FARMS" and keep the harvest panel.
            if (Login.NomeSistema.Replace("-", "").ToUpper() != "FARMS")
                safraStackPanel.Visibility = Visibility.Collapsed;
            else
            {
                var safras = new SafraItem().ListaItens;
                // A key-0 placeholder goes first, so the new-row default below selects "not
                // informed" instead of a real harvest.
                safras.Insert(0, new ItemCaixaCombinacao(null, 0, "Não informado--------"));
                safraComboBox.ItemsSource = safras;
            }
            // Collapsed also counts as not Visible, so the two remaining combos are widened to 650
            // only when both optional panels are hidden.
            if (veiculoMaquinaStackPanel.Visibility != Visibility.Visible && safraStackPanel.Visibility != Visibility.Visible)
                centroCustoComboBox.Width = contaOperacionalComboBox.Width = 650;

            if (somenteLeitura)
            {
                // Hidden rather than Collapsed keeps the buttons' space, so the layout does not
                // shift in read-only mode.
                centroCustoPesquisaButton.Visibility = contaOperacionalPesquisaButton.Visibility = veiculoMaquinaPesquisaButton.Visibility = Visibility.Hidden;
                valorTextBox.defineEditavel(false);
                veiculoMaquinaComboBox.defineEditavel(false);
                safraComboBox.defineEditavel(false);
                safraPesquisaButton.Visibility = excluirButton.Visibility = Visibility.Hidden;
                contaOperacionalComboBox.defineEditavel(false);
                centroCustoComboBox.defineEditavel(false);
            }

            DataContext = Rateio;

            // Any of these three selections can change whether the host window's all-vehicles
            // button should show.
            centroCustoComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;
            contaOperacionalComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;
            veiculoMaquinaComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;

            // A key of 0 marks a new row; only then are default codes filled in. Existing rows
            // keep their stored codes.
            if (Rateio.codi_conta_pagar_provisao_rateio == 0)
            {
                if (contaPagarProvisao.tipo_favorecido == "R")
                {
                    // First throws if no relationship matches the provision's codi_relacionamento.
                    // Only non-null relationship codes overwrite the row.
                    var relacionamento = new CashEntidades(Login.ConexaoStringCash).geral_relacionamento.First(p => p.codi_relacionamento == contaPagarProvisao.codi_relacionamento);
                    if (relacionamento.codi_centro_custo != null) Rateio.codi_centro_custo = (short)relacionamento.codi_centro_custo;
                    if (relacionamento.codi_conta_operacional != null) Rateio.codi_conta_operacional = (short)relacionamento.codi_conta_operacional;
                    if (relacionamento.codi_veiculo_maquina != null) Rateio.codi_veiculo_maquina = (short)relacionamento.codi_veiculo_maquina;
                }

                // A code that matches no item leaves SelectedIndex at -1, and the row then takes
                // the first item's key. The cost center is settled first.
                if (centroCustoComboBox.SelectedIndex == -1 && centroCustoComboBox.Items.Count > 0)
                    Rateio.codi_centro_custo = (centroCustoComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
                // Called directly so the account and vehicle lists are re-filtered for the settled
                // center before their own SelectedIndex checks below. The handler ignores both
                // arguments.
                CentroDeCustosComboBox_OnSelectionChanged(null, null);
                if (contaOperacionalComboBox.SelectedIndex == -1 && contaOperacionalComboBox.Items.Count > 0)
                    Rateio.codi_conta_operacional = (contaOperacionalComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
                if (veiculoMaquinaComboBox.SelectedIndex == -1 && veiculoMaquinaComboBox.Items.Count > 0)
                        Rateio.codi_veiculo_maquina = (veiculoMaquinaComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
                if (safraComboBox.SelectedIndex == -1 && safraComboBox.Items.Count > 0)
                    Rateio.codi_safra = (safraComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
            }

            // Runs for new and existing rows after the defaults. A collection portfolio with a
            // non-zero exclusive cost center overrides the row's center and locks the center combo
            // and its search button.
            var carteira = new CashEntidades(Login.ConexaoStringCash).cash_carteira_cobranca.FirstOrDefault(p => p.codi_carteira_cobranca == contaPagarProvisao.codi_carteira_cobranca);
            if (carteira != null && !GerenciadorObjetos.EstaNuloOuZero(carteira.codi_centro_custo_exclusivo))
            {
                Rateio.codi_centro_custo = carteira.codi_centro_custo_exclusivo;
                centroCustoComboBox.IsEnabled = centroCustoPesquisaButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// The host window can be found here, which is why the button visibility is updated on load
        /// as well as on selection changes. A new row also gets a simulated Enter key press after
        /// focus is set.
        /// </summary>
        private void SelecaoRateioItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (!Login.UtilizaContabilidade) contabilidadeStackPanel.Visibility = Visibility.Collapsed;
            AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas(null, null);
            if (centroCustoComboBox.IsEnabled) centroCustoComboBox.Focus();
            else contaOperacionalComboBox.Focus();
            if (Rateio.codi_conta_pagar_provisao_rateio == 0) MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Enter);
        }

        /// <summary>
        /// Highlights the focused row with the indicator image and a green background. The
        /// lost-focus handler reverts both.
        /// </summary>
        private void SelecaoRateioItem_OnGotFocus(object sender, RoutedEventArgs e)
        {
            indicadorImage.Visibility = Visibility.Visible;
            Background = Brushes.MediumSeaGreen;
        }

        /// <summary>
        /// Acts only inside a SelecaoRateio window holding exactly one row. Because the else
        /// belongs to the inner if, with two or more rows the button keeps its current visibility.
        /// It shows only for a new row with a center and an account selected and a vehicle value of
        /// "-1".
        /// </summary>
        private void AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            var selecaoRateio = Window.GetWindow(this) as SelecaoRateio;
            if (selecaoRateio == null) return;

            if (selecaoRateio.lancamentosPanel.Children.Count == 1)
                if (Rateio.codi_conta_pagar_provisao_rateio == 0 && centroCustoComboBox.SelectedIndex >= 0 &&
                    contaOperacionalComboBox.SelectedIndex >= 0 && veiculoMaquinaComboBox.SelectedValue != null && veiculoMaquinaComboBox.SelectedValue.ToString() == "-1")
                    selecaoRateio.todosVeiculoMaquinaButton.Visibility = Visibility.Visible;
                else selecaoRateio.todosVeiculoMaquinaButton.Visibility = Visibility.Collapsed;
        }

        private void SelecaoRateioItem_OnLostFocus(object sender, RoutedEventArgs e)
        {
            indicadorImage.Visibility = Visibility.Hidden;
            Background = Brushes.Transparent;
        }

        /// <summary>
        /// The current center is captured once, so both filters use the center in effect when the
        /// popup opens. Example: an account with codi_centro_custo_padrao 0 is listed for any
        /// center; one with 5 only when the center is 5.
        /// </summary>
        private void ContaOperacionalPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var centroCustoAtual = Rateio.codi_centro_custo;
            var contaOperacionalStack = new ListaContaOperacional(p => (p as cash_conta_operacional).tipo_natureza_conta == "D" &&
                ((p as cash_conta_operacional).codi_centro_custo_padrao != 0 ? (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual : true))
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = contaOperacionalComboBox,
                    TipoComboBoxItem = typeof(ContaOperacionalItem),
                    FiltroComboBoxItem = p => (p as cash_conta_operacional).nume_nivel_quarto > 0 && (p as cash_conta_operacional).tipo_natureza_conta == "D" &&
                        ((p as cash_conta_operacional).codi_centro_custo_padrao != 0 ? (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual : true),
                    ItemPesquisaValido = o =>
                    {
                        // An account with nume_nivel_quarto 0 is a group. Picking it shows a
                        // warning and is refused, so the combo keeps its earlier value.
                        if ((o as cash_conta_operacional).nume_nivel_quarto == 0)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a conta selecionada corresponde a um grupo, e portanto não aceita lançamentos.", CorFundo.AzulClaro);
                            return false;
                        }
                        return true;
                    }
                }
            };
            var popup = new Popup(contaOperacionalStack, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// Replacing ItemsSource drops the selection, so after the popup closes the selected value
        /// is saved, the list is rebuilt from a new VeiculoMaquinaItem list with a key-0
        /// placeholder, and the value is restored.
        /// </summary>
        private void VeiculoMaquinaPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var veiculoMaquinaLista = new ListaVeiculosMaquinasImobilizado
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = veiculoMaquinaComboBox,
                    TipoComboBoxItem = typeof(VeiculoMaquinaItem)
                }
            };
            var popup = new Popup(veiculoMaquinaLista, Window.GetWindow(this));
            popup.ShowDialog();
            var veiculoMaquina = veiculoMaquinaComboBox.SelectedValue;
            var lista = new VeiculoMaquinaItem().ListaItens;
            lista.Insert(0, new ItemCaixaCombinacao(null, 0, "Não informado--------"));
            veiculoMaquinaComboBox.ItemsSource = lista;
            veiculoMaquinaComboBox.SelectedValue = veiculoMaquina;
        }

        private void CentroDeCustosPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var centroDeCustos = new ListaCentroDeCustos
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = centroCustoComboBox,
                    TipoComboBoxItem = typeof(CentroDeCustosItem)
                }
            };
            var popup = new Popup(centroDeCustos, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the account list (nature "D", nume_nivel_quarto &gt; 0) and the vehicle list
        /// (status not "B") for the center in Rateio. An item with default center 0 fits any
        /// center. Each previous selection is restored, and if that value is absent from the
        /// filtered list, nothing ends up selected.
        /// </summary>
        private void CentroDeCustosComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var codigoCentroDeCustos = Rateio.codi_centro_custo;
            var contaOperacional = contaOperacionalComboBox.SelectedValue;
            contaOperacionalComboBox.ItemsSource = new ContaOperacionalItem(p => p.tipo_natureza_conta == "D" && p.nume_nivel_quarto > 0 &&
                (p.codi_centro_custo_padrao != 0 ? p.codi_centro_custo_padrao == codigoCentroDeCustos : true)).ListaItens;
            contaOperacionalComboBox.SelectedValue = contaOperacional;

            var veiculoMaquinaSelecionado = veiculoMaquinaComboBox.SelectedValue;
            veiculoMaquinaComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B" && (p.codi_centro_custo_padrao == 0 || p.codi_centro_custo_padrao == codigoCentroDeCustos), "Não informado--------").ListaItens;
            veiculoMaquinaComboBox.SelectedValue = veiculoMaquinaSelecionado;
        }
        
        /// <summary>
        /// Same save, rebuild and restore pattern as the vehicle search, applied to the harvest
        /// list.
        /// </summary>
        private void SafraPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var Safras = new ListaSafras
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = safraComboBox,
                    TipoComboBoxItem = typeof(SafraItem)
                }
            };
            var popup = new Popup(Safras, Window.GetWindow(this));
            popup.ShowDialog();
            var safra = safraComboBox.SelectedValue;
            var lista = new SafraItem().ListaItens;
            lista.Insert(0, new ItemCaixaCombinacao(null, 0, "Não informado--------"));
            safraComboBox.ItemsSource = lista;
            safraComboBox.SelectedValue = safra;
        }

        /// <summary>
        /// Fires when the account combo's binding writes to the row. A null or zero code is
        /// skipped. Otherwise the account is looked up and its codi_conta_radar is copied into the
        /// row. If the account is not found, the row is left unchanged.
        /// </summary>
        private void contaOperacionalComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (GerenciadorObjetos.EstaNuloOuZero(Rateio.codi_conta_operacional)) { return; }
            using (var tituloEntities = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var contaContabil = tituloEntities.cash_conta_operacional.FirstOrDefault(p => p.codi_conta_operacional == Rateio.codi_conta_operacional);
                if (contaContabil != null) { Rateio.codi_conta_radar = contaContabil.codi_conta_radar; }
            }
        }
    }
}
