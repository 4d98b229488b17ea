/*
 * Builds one editable allocation row for a daily cash movement, letting the user pick cost centre,
 * operational account, vehicle or machine, and crop, with search popups for each. The row's record
 * is set as DataContext, and new records (key 0) get default picks from the first item of each
 * combo. Changing the cost centre reloads the account and vehicle lists so they only offer entries
 * tied to that centre or to none. Selection changes also decide, through the parent SelecaoRateio
 * window, whether its button for the vehicle and machine allocation is shown. The movement's
 * tipo_movimento picks revenue ("R") or expense ("D") accounts throughout.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;
using Titanium;
using Titanium.Cadastro.SafraEspecieSemente;
using Titanium.Utilitarios;
using Titanium.Cadastro.CentroDeCustos;
using Titanium.Cadastro.ContaOperacional;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using StackPanel = System.Windows.Controls.StackPanel;

namespace Cash.Movimento.CaixaDiario
{
    public partial class SelecaoRateioItem : StackPanel
    {
        /// <summary>
        /// Parent cash movement: only its tipo_movimento is read here, to choose between revenue
        /// and expense accounts.
        /// </summary>
        private cash_caixa_diario CaixaDiario;
        /// <summary>
        /// Allocation record edited by this row: it is also the DataContext, and a
        /// codi_caixa_diario_rateio of 0 marks it as not yet saved.
        /// </summary>
        public cash_caixa_diario_rateio Rateio { get; set; }

        public SelecaoRateioItem(cash_caixa_diario_rateio rateio,cash_caixa_diario caixaDiario, bool somenteLeitura)
        {
            Rateio = rateio;
            CaixaDiario = caixaDiario;
            InitializeComponent();

            // The vehicle controls are shown only when the system name is "FROTA", compared
            // without regard to case.
            if (Login.NomeSistema.ToUpper() == "FROTA")
            {
                veiculoMaquinaComboBox.Visibility = Visibility.Visible;
                veiculoMaquinaPesquisaButton.Visibility = Visibility.Visible;
                veiculoMaquinaComboBox.ItemsSource = new VeiculoMaquinaItem(p => (p.stat_veiculo_maquina != "B"), "Não informado--------").ListaItens;
            }

            // Hyphens are removed before comparing, so "Farms" and "FAR-MS" both turn on the crop
            // controls.
            if (Login.NomeSistema.Replace("-", "").ToUpper() == "FARMS")
            {
                safraComboBox.Visibility = Visibility.Visible;
                safraPesquisaButton.Visibility = Visibility.Visible;
                var safraComboItens = new SafraItem().ListaItens;
                // A leading placeholder with key 0 lets the crop be left unset.
                safraComboItens.Insert(0, new ItemCaixaCombinacao(null, 0, "Não informado--------"));
                safraComboBox.ItemsSource = safraComboItens;
            }
            DataContext = Rateio;

            // These handlers are attached before the defaults below are written. While the row is
            // not yet in a window, the handler returns without doing anything.
            centroCustoComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;
            contaOperacionalComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;
            veiculoMaquinaComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;


            // Defaults apply only to unsaved records. Each field whose combo has no selection but
            // has items takes the first item's key. The account list is rebuilt for the default
            // cost centre before the account default is read.
            if (Rateio.codi_caixa_diario_rateio == 0)
            {
                if (centroCustoComboBox.SelectedIndex == -1 && centroCustoComboBox.Items.Count > 0)
                    Rateio.codi_centro_custo = (centroCustoComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
                // Called directly, with null arguments, so that the account and vehicle lists are
                // filtered by the cost centre just chosen.
                CentroDeCustosComboBox_OnSelectionChanged(null,null);
                if (contaOperacionalComboBox.SelectedIndex == -1 && contaOperacionalComboBox.Items.Count > 0)
                    Rateio.codi_conta_operacional = (contaOperacionalComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
                if (veiculoMaquinaComboBox.SelectedIndex == -1 && veiculoMaquinaComboBox.Items.Count > 0)
                    Rateio.codi_veiculo_maquina = (veiculoMaquinaComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
                if (safraComboBox.SelectedIndex == -1 && safraComboBox.Items.Count > 0)
                    Rateio.codi_safra = (safraComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
            }

        }

        /// <summary>
        /// Shows the parent's button only when this window's panel holds exactly one row, that
        /// row's cost centre combo is not read-only, the record is unsaved, a cost centre and an
        /// account are selected, and the vehicle's selected value prints as "-1". In every other
        /// case the button becomes Hidden, which keeps its layout space. Nothing changes if the row
        /// is not hosted in a SelecaoRateio.
        /// </summary>
        private void AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            var janelaRateio = Window.GetWindow(this) as SelecaoRateio;
            if (janelaRateio == null) return;
            if (janelaRateio.lancamentosPanel.Children.Count == 1 && 
                !((janelaRateio.lancamentosPanel.Children[0] as SelecaoRateioItem).centroCustoComboBox.IsReadOnly) &&
                    Rateio.codi_caixa_diario_rateio == 0 && 
                    centroCustoComboBox.SelectedIndex >= 0 && 
                    contaOperacionalComboBox.SelectedIndex >= 0 && 
                    veiculoMaquinaComboBox.SelectedValue != null && 
                    veiculoMaquinaComboBox.SelectedValue.ToString() == "-1")
                    janelaRateio.todosVeiculoMaquinaButton.Visibility = Visibility.Visible;
            else
                janelaRateio.todosVeiculoMaquinaButton.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// GotFocus and LostFocus are routed events, so the indicator also follows focus on any
        /// child control of the row.
        /// </summary>
        private void SelecaoRateioItem_OnGotFocus(object sender, RoutedEventArgs e)
        {
            indicadorImage.Visibility = Visibility.Visible;
        }

        private void SelecaoRateioItem_OnLostFocus(object sender, RoutedEventArgs e)
        {
            indicadorImage.Visibility = Visibility.Hidden;
        }

        private void CentroDeCustosPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The search list opens as a popup and writes the chosen entry back into
            // centroCustoComboBox.
            var lista = new ListaCentroDeCustos
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = centroCustoComboBox,
                    TipoComboBoxItem = typeof(CentroDeCustosItem),
                }
            };

            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        private void ContaOperacionalPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // "E" maps to revenue ("R"). Any other movement type maps to expense ("D").
            var tipoEntradaSaida = this.CaixaDiario.tipo_movimento == "E" ? "R" : "D";
            // The cost centre is read once, so the filters use the value current when the popup
            // opened.
            var centroCustoAtual = Rateio.codi_centro_custo;
            // The listing filter allows group accounts. The combo filter below also requires
            // nume_nivel_quarto != 0, and ItemPesquisaValido rejects a pick whose
            // nume_nivel_quarto is 0.
            var lista = new ListaContaOperacional(p => ((p as cash_conta_operacional).tipo_natureza_conta == tipoEntradaSaida) &&
                                                         ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 || ((p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual)))
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = contaOperacionalComboBox,
                    TipoComboBoxItem = typeof(ContaOperacionalItem),
                    FiltroComboBoxItem = p =>
                                         ((p as cash_conta_operacional).tipo_natureza_conta == tipoEntradaSaida
                                          && (p as cash_conta_operacional).nume_nivel_quarto != 0
                                          && ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 || ((p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual))),
                    ItemPesquisaValido = o =>
                    {
                        // Returning false shows the alert that group accounts accept no postings,
                        // and the pick is refused.
                        if ((o as cash_conta_operacional).nume_nivel_quarto == 0)
                        {
                            MensagemAlerta.Exibe("A conta selecionada corresponde a um grupo, e portanto não aceita lançamentos.");
                            return false;
                        }
                        return true;
                    }
                }
            };

            new Popup(lista, Window.GetWindow(this)).ShowDialog();

        }

        private void VeiculoMaquinaPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var lista = new ListaVeiculosMaquinasImobilizado
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = veiculoMaquinaComboBox,
                    TipoComboBoxItem = typeof(VeiculoMaquinaItem)
                }
            };

            // Replacing ItemsSource can drop the current selection. The value is captured first
            // and restored after the list is rebuilt.
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
            var valor = veiculoMaquinaComboBox.SelectedValue;
            // The reloaded list has no status or cost-centre filter. A placeholder with key 0 is
            // put at the top.
            var itensCombo = new VeiculoMaquinaItem().ListaItens;
            itensCombo.Insert(0, new ItemCaixaCombinacao(null, 0, "Não informado--------"));
            veiculoMaquinaComboBox.ItemsSource = itensCombo;
            veiculoMaquinaComboBox.SelectedValue = valor;
        }

        private void ValorTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            // Selecting all text on focus lets typing replace the whole amount.
            valorTextBox.SelectAll();
        }

        private void CentroDeCustosComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Both codes are read from the record before ItemsSource is replaced, because
            // replacing it can clear the selection. The account code is then restored; if it is
            // not in the filtered list, nothing is selected.
            var codigoCentroDeCustos = Rateio.codi_centro_custo;
            var codigoContaOperacional = Rateio.codi_conta_operacional;
            // This filter follows the movement type, "E" to "R" and anything else to "D". It keeps only postable
            // level-four accounts whose default cost centre is the chosen one or 0, meaning none.
            var tipoReceitaDespesa = this.CaixaDiario.tipo_movimento == "E" ? "R" : "D";
            contaOperacionalComboBox.ItemsSource = new ContaOperacionalItem(p => (p.nume_nivel_quarto != 0 &&
                                                                                     p.tipo_natureza_conta == tipoReceitaDespesa &&
                                                                                     ((p.codi_centro_custo_padrao == codigoCentroDeCustos) ||
                                                                                      (p.codi_centro_custo_padrao == 0))),
                                                                            "").ListaItens;
            contaOperacionalComboBox.SelectedValue = codigoContaOperacional;

            // The vehicle choice is kept across the reload in the same way. For example, a vehicle
            // whose default cost centre is 3 stays only while the chosen cost centre is 3.
            var veiculoMaquina = veiculoMaquinaComboBox.SelectedValue;
            // Vehicles marked "B" are left out. A vehicle is kept when its default cost centre is
            // 0 or equals the chosen one.
            veiculoMaquinaComboBox.ItemsSource = new VeiculoMaquinaItem(p => (p.stat_veiculo_maquina != "B") &&
                                                                                ((p.codi_centro_custo_padrao == 0) ||
                                                                                 (p.codi_centro_custo_padrao == codigoCentroDeCustos)),
                                                                        "Não informado--------").ListaItens;
            veiculoMaquinaComboBox.SelectedValue = veiculoMaquina;
        }

        /// <summary>
        /// On load, the button visibility is checked once the row has a window. The account list is
        /// then rebuilt with only the level and revenue/expense rules, without the cost-centre
        /// rule, until CentroDeCustosComboBox_OnSelectionChanged runs again.
        /// </summary>
        private void SelecaoRateioItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas(null,null);
            var tipoReceitaDespesa = this.CaixaDiario.tipo_movimento == "E" ? "R" : "D";
            var codigoContaOperacional = Rateio.codi_conta_operacional;
            contaOperacionalComboBox.ItemsSource = new ContaOperacionalItem(p => (p.nume_nivel_quarto != 0 &&
                                                                                     p.tipo_natureza_conta == tipoReceitaDespesa),
                                                                            "").ListaItens;
            contaOperacionalComboBox.SelectedValue = codigoContaOperacional;
        }

        private void SafraPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var lista = new ListaSafras
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = safraComboBox,
                    TipoComboBoxItem = typeof(SafraItem),
                }
            };

            // The crop search follows the vehicle search: after the dialog closes, the list is
            // reloaded with a key 0 placeholder, and the previous SelectedValue is restored.
            var janelaPopup = new Popup(lista, Window.GetWindow(this));
            janelaPopup.ShowDialog();
            var valor = safraComboBox.SelectedValue;
            var itensCombo = new SafraItem().ListaItens;
            itensCombo.Insert(0, new ItemCaixaCombinacao(null, 0, "Não informado--------"));
            safraComboBox.ItemsSource = itensCombo;
            safraComboBox.SelectedValue = valor;
        }
    }
}
