using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Cadastro.SafraEspecieSemente;
using Titanium.Cadastro.CentroDeCustos;
using Titanium.Cadastro.ContaOperacional;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContaCorrente
{
    public partial class SelecaoRateioItem
    {
        /// <summary>
        /// Backing field for Rateio, the apportionment row this control edits; it is also the
        /// DataContext, so the XAML bindings read and write its fields.
        /// </summary>
        cash_conta_corrente_rateio rateio;
        public cash_conta_corrente_rateio Rateio
        {
            get { return rateio; }
            set { rateio = value; }
        }

        /// <summary>
        /// The current-account entry that owns this row. Its tipo_movimento picks the account
        /// nature used in every operational-account filter, and its tipo_origem_favorecido and
        /// codi_relacionamento supply defaults for new rows.
        /// </summary>
        private cash_conta_corrente ContaCorrente { get; set; }


        /// <summary>
        /// Rateio and ContaCorrente are assigned before anything else because the rest of the
        /// constructor and CentroDeCustosComboBox_OnSelectionChanged read both of them.
        /// </summary>
        public SelecaoRateioItem(cash_conta_corrente_rateio rateio, cash_conta_corrente contaCorrente, bool somenteLeitura)
        {
            Rateio = rateio;
            ContaCorrente = contaCorrente;
            InitializeComponent();
            
            // The vehicle/machine combo is filled only when this company parameter equals "S",
            // excluding records whose stat_veiculo_maquina is "B". With any other value, the combo
            // and its search button are collapsed.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.GestaoVeiculoMaquinaHabilitado) == "S")
            {
                veiculoMaquinaComboBox.ItemsSource =
                    new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B", "Não informado--------").ListaItens;
            }
            else
            {
                veiculoMaquinaComboBox.Visibility = Visibility.Collapsed;
                veiculoMaquinaPesquisaButton.Visibility = Visibility.Collapsed;
            }

            // The crop combo appears only when the system name contains "FARM", compared in upper
            // case. A "Não informado" item with key 0 is inserted at index 0 so the user can leave
            // the crop empty.
            if (Login.NomeSistema.ToUpper().Contains("FARM"))
            {
                List<ItemCaixaCombinacao> lista = new SafraItem().ListaItens;
                lista.Insert(0, new ItemCaixaCombinacao(null, 0, "Não informado--------"));
                safraComboBox.ItemsSource = lista;
            }
            else
            {
                safraComboBox.Visibility = Visibility.Collapsed;
                safraPesquisaButton.Visibility = Visibility.Collapsed;
            }


            // In read-only mode, the combos and value box are locked and the search buttons are
            // hidden. The crop search button and the delete button are collapsed instead, so they
            // take no space.
            if (somenteLeitura)
            {
                valorTextBox.defineEditavel(false);
                centroCustoPesquisaButton.Visibility = contaOperacionalPesquisaButton.Visibility =
                    veiculoMaquinaPesquisaButton.Visibility = Visibility.Hidden;
                veiculoMaquinaComboBox.defineEditavel(false);
                safraComboBox.defineEditavel(false);
                safraPesquisaButton.Visibility = Visibility.Collapsed;
                excluirButton.Visibility = Visibility.Collapsed;
                contaOperacionalComboBox.defineEditavel(false);
                centroCustoComboBox.defineEditavel(false);
            }
            // Setting the DataContext here binds the controls to Rateio after the combo lists
            // above exist. The default-filling steps below rely on this binding, reading
            // SelectedIndex to see whether Rateio already selects something.
            DataContext = Rateio;

            // Each of the three combos re-evaluates whether the parent window offers the "all
            // vehicles" button whenever its selection changes.
            centroCustoComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;

            contaOperacionalComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;

            veiculoMaquinaComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;

            // A row with a nonzero key already exists, so its stored values are kept. Only new
            // rows (key 0) get the defaults below.
            if (Rateio.codi_conta_corrente_rateio != 0) return;

            // When the payee origin is "R", the cost center, operational account and vehicle
            // default to the values set on the linked relationship record. First throws if no
            // relationship has that code.
            if (this.ContaCorrente.tipo_origem_favorecido == "R")
            {
                geral_relacionamento relacionamento =
                    new CashEntidades(Login.ConexaoStringCash).geral_relacionamento.First(p =>
                        p.codi_relacionamento == this.ContaCorrente.codi_relacionamento);

                if (relacionamento.codi_centro_custo.HasValue)
                    Rateio.codi_centro_custo = relacionamento.codi_centro_custo.Value;

                if (relacionamento.codi_conta_operacional.HasValue)
                    Rateio.codi_conta_operacional = relacionamento.codi_conta_operacional.Value;

                if (relacionamento.codi_veiculo_maquina.HasValue)
                    Rateio.codi_veiculo_maquina = relacionamento.codi_veiculo_maquina.Value;
            }

            // If nothing matched after the relationship defaults, the first list item's key
            // becomes the default. For example, when the relationship has no cost center,
            // SelectedIndex stays -1, and the key of Items[0] is written into Rateio.
            if (this.centroCustoComboBox.SelectedIndex == -1)
                if (this.centroCustoComboBox.Items.Count > 0)
                    Rateio.codi_centro_custo =
                        (this.centroCustoComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;

            // Called directly with null arguments so that the operational-account and vehicle
            // lists are rebuilt for the cost center just chosen, before their own first-item
            // defaults are taken below.
            CentroDeCustosComboBox_OnSelectionChanged(null, null);

            if (contaOperacionalComboBox.SelectedIndex == -1)
                if (contaOperacionalComboBox.Items.Count > 0)
                    Rateio.codi_conta_operacional =
                        (contaOperacionalComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;

            if (veiculoMaquinaComboBox.SelectedIndex == -1)
                if (veiculoMaquinaComboBox.Items.Count > 0)
                    Rateio.codi_veiculo_maquina =
                        (veiculoMaquinaComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;

            if (safraComboBox.SelectedIndex == -1)
                if (safraComboBox.Items.Count > 0)
                    Rateio.codi_safra =
                        (safraComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;

        }

        /// <summary>
        /// On Loaded, the control is inside a window, so the button-visibility check can find the
        /// parent. The account list is then rebuilt for the current cost center, and the saved
        /// value is put back because replacing ItemsSource can drop the selection.
        /// </summary>
        private void SelecaoRateioItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas(null, null);
            
            // A movement of type "C" selects accounts of nature "R"; any other movement type
            // selects nature "D".
            string tipoReceitaDespesa = ContaCorrente.tipo_movimento == "C" ? "R" : "D";

            var temp = Rateio.codi_conta_operacional;
            short? codigoCentroDeCustos = Rateio.codi_centro_custo;
            contaOperacionalComboBox.ItemsSource =
                new ContaOperacionalItem(
                    p => p.nume_nivel_quarto != 0 && p.tipo_natureza_conta == tipoReceitaDespesa &&
                         (p.codi_centro_custo_padrao == 0 ||
                          p.codi_centro_custo_padrao == codigoCentroDeCustos), "")
                    .ListaItens;
            contaOperacionalComboBox.SelectedValue = temp;

        }

        private void AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas(object sender,
            SelectionChangedEventArgs selectionChangedEventArgs)
        {
            // GetWindow returns null while the control is not yet in a window, as during the
            // constructor's SelectionChanged events, so the method just returns.
            SelecaoRateio selecaoRateio = Window.GetWindow(this) as SelecaoRateio;

            if (selecaoRateio == null) return;

            if (selecaoRateio.lancamentosPanel.Children.Count == 1 &&
                ((selecaoRateio.lancamentosPanel.Children[0] as SelecaoRateioItem).centroCustoComboBox).IsReadOnly ==
                false)
                if (Rateio.codi_conta_corrente_rateio == 0 &&
                    this.centroCustoComboBox.SelectedIndex >= 0 &&
                    this.contaOperacionalComboBox.SelectedIndex >= 0 &&
                    this.veiculoMaquinaComboBox.SelectedValue != null &&
                    this.veiculoMaquinaComboBox.SelectedValue.ToString() == "-1")
                    selecaoRateio.todosVeiculoMaquinaButton.Visibility = Visibility.Visible;
                else
                    selecaoRateio.todosVeiculoMaquinaButton.Visibility = Visibility.Hidden;
        }

        private void ValorTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// The indicator image marks the row holding focus. On focus loss it is Hidden rather than
        /// Collapsed, so the row layout does not shift.
        /// </summary>
        private void SelecaoRateioItem_OnGotFocus(object sender, RoutedEventArgs e)
        {
            indicadorImage.Visibility = Visibility.Visible;
        }

        private void SelecaoRateioItem_OnLostFocus(object sender, RoutedEventArgs e)
        {
            indicadorImage.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// The search list filters only by nature and default cost center, so group accounts
        /// (nume_nivel_quarto 0) still appear in it. ItemPesquisaValido rejects them with an alert,
        /// and FiltroComboBoxItem repeats the combo filter used on Loaded.
        /// </summary>
        private void ContaOperacionalPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            string tipoEntradaSaida = ContaCorrente.tipo_movimento == "C" ? "R" : "D";
            short? centroCustoAtual = Rateio.codi_centro_custo;

            ListaContaOperacional pesquisaContaOperacional =
                new ListaContaOperacional(
                    p =>
                    (p as cash_conta_operacional).tipo_natureza_conta == tipoEntradaSaida &&
                    ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 ||
                     (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual))
                {
                    ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = contaOperacionalComboBox,
                        TipoComboBoxItem = typeof(ContaOperacionalItem),
                        FiltroComboBoxItem =
                            p =>
                            (p as cash_conta_operacional).nume_nivel_quarto != 0 &&
                            (p as cash_conta_operacional).tipo_natureza_conta == tipoEntradaSaida &&
                            ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 ||
                             (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual),
                        ItemPesquisaValido = o =>
                        {
                            if ((o as cash_conta_operacional).nume_nivel_quarto == 0)
                            {
                                MensagemAlerta.Exibe(
                                    "A conta selecionada corresponde a um grupo, e portanto não aceita lançamentos.",
                                    CorFundo.Alerta);
                                return false;
                            }
                            return true;
                        }
                    }
                };

            // ShowDialog blocks until the popup closes. The search is configured with
            // contaOperacionalComboBox as its return combo.
            Popup meuPopup = new Popup(pesquisaContaOperacional, Window.GetWindow(this));
            meuPopup.ShowDialog();
        }

        /// <summary>
        /// The vehicle search opens with no filter. After it closes, the combo is reloaded with all
        /// vehicles plus a key-0 placeholder, so this list no longer applies the status or
        /// cost-center filter used elsewhere.
        /// </summary>
        private void VeiculoMaquinaPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            ListaVeiculosMaquinasImobilizado pesquisaVeiculoMaquina =
                new ListaVeiculosMaquinasImobilizado(null)
                {
                    ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = veiculoMaquinaComboBox,
                        TipoComboBoxItem = typeof(VeiculoMaquinaItem)
                    }
                };

            Popup meuPopup = new Popup(pesquisaVeiculoMaquina, Window.GetWindow(this));
            meuPopup.ShowDialog();

            // The selection is captured before ItemsSource is replaced and restored afterwards;
            // otherwise the new list would leave the combo unselected.
            var temp = veiculoMaquinaComboBox.SelectedValue;

            List<ItemCaixaCombinacao> lista = new VeiculoMaquinaItem().ListaItens;
            lista.Insert(0, new ItemCaixaCombinacao(null, 0, "Não informado--------"));
            veiculoMaquinaComboBox.ItemsSource = lista;

            veiculoMaquinaComboBox.SelectedValue = temp;
        }

        private void CentroDeCustosPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            ListaCentroDeCustos pesquisaCentroDeCustos = new ListaCentroDeCustos
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true, ComboBoxRetornoPesquisa = centroCustoComboBox,
                    TipoComboBoxItem = typeof (CentroDeCustosItem)
                }
            };
            Popup meuPopup = new Popup(pesquisaCentroDeCustos, Window.GetWindow(this));
            meuPopup.ShowDialog();
        }

        private void ValorTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            valorTextBox.SelectAll();
        }

        /// <summary>
        /// Both dependent lists are filtered by Rateio.codi_centro_custo, the bound value, rather
        /// than by reading the combo. For example, with cost center 5, only accounts and vehicles
        /// whose default cost center is 0 or 5 remain. The previous selections are reassigned; a
        /// value missing from the new list leaves nothing selected.
        /// </summary>
        private void CentroDeCustosComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // As on Loaded, movement type "C" maps to nature "R" and anything else maps to "D".
            string tipoEntradaSaida = ContaCorrente.tipo_movimento == "C" ? "R" : "D";
            short? codigoCentroDeCustos = Rateio.codi_centro_custo;

            var temp = contaOperacionalComboBox.SelectedValue;
            contaOperacionalComboBox.ItemsSource =
                new ContaOperacionalItem(
                    p =>
                        p.nume_nivel_quarto != 0 && p.tipo_natureza_conta == tipoEntradaSaida &&
                        (p.codi_centro_custo_padrao == 0 ||
                         p.codi_centro_custo_padrao == codigoCentroDeCustos), "")
                    .ListaItens;
            contaOperacionalComboBox.SelectedValue = temp;

            var veiculoMaquinaAnterior = veiculoMaquinaComboBox.SelectedValue;

            veiculoMaquinaComboBox.ItemsSource =
                new VeiculoMaquinaItem(
                        p =>
                            p.stat_veiculo_maquina != "B" &&
                            (p.codi_centro_custo_padrao == 0 || p.codi_centro_custo_padrao ==
                             codigoCentroDeCustos), "Não informado--------")
                    .ListaItens;

            veiculoMaquinaComboBox.SelectedValue = veiculoMaquinaAnterior;
        }

        /// <summary>
        /// The crop search mirrors the vehicle search. After the popup closes, the full crop list
        /// is reloaded with the key-0 "Não informado" item at index 0, and the prior selection is
        /// restored.
        /// </summary>
        private void SafraPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            ListaSafras pesquisaSafras = new ListaSafras()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = safraComboBox,
                    TipoComboBoxItem = typeof(SafraItem)
                }
            };

            Popup meuPopup = new Popup(pesquisaSafras, Window.GetWindow(this));
            meuPopup.ShowDialog();

            var temp = safraComboBox.SelectedValue;

            List<ItemCaixaCombinacao> lista = new SafraItem().ListaItens;
            lista.Insert(0, new ItemCaixaCombinacao(null, 0, "Não informado--------"));
            safraComboBox.ItemsSource = lista;

            safraComboBox.SelectedValue = temp;
        }
    }
}
