/*
 * Code-behind for one row of a rateio editor for a received cheque, bound to a
 * cash_cheque_recebido_rateio that also serves as its DataContext. The constructor fills the combo
 * boxes according to the login's system and parameters, locks the row when read-only, and, for an
 * unsaved record, copies each empty combo's first item key into the record. Selection changes in
 * three combos re-evaluate a button on the hosting SelecaoRateio window. Search buttons open modal
 * popup lists that return into a combo; the vehicle and crop searches then rebuild that combo's
 * items and put the earlier selection back.
 */
using System;
using Titanium;
using Titanium.Cadastro.CentroDeCustos;
using Titanium.Cadastro.ContaOperacional;
using Titanium.Cadastro.SafraEspecieSemente;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ChequesRecebidos
{
    public partial class SelecaoRateioItem
    {
        /// <summary>
        /// Assigned before InitializeComponent and later used as the DataContext, so every binding
        /// on the row reads and writes this record.
        /// </summary>
        public cash_cheque_recebido_rateio Rateio { get; set; }

        public SelecaoRateioItem(cash_cheque_recebido_rateio rateio, cash_cheque_recebido contaPagar, Boolean somenteLeitura)
        {
            Rateio = rateio;

            InitializeComponent();

            // Veículo Máquina.
            if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.ManutencaoFrota) == "S" ||
                Titanium.Login.NomeSistema.ToUpper() == "FROTA")
                veiculoMaquinaComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B").ListaItens;
            else
            {
                // Vehicle controls are hidden here, but the cost-centre refresh later in the
                // constructor still fills this combo's items, so a new record still gets a vehicle
                // default.
                veiculoMaquinaComboBox.Visibility = System.Windows.Visibility.Collapsed;
                veiculoMaquinaPesquisaButton.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Hyphens are removed and the name is upper-cased before comparing, so "Farms" and
            // "FARMS" both show the crop controls.
            if (Titanium.Login.NomeSistema.Replace("-", "").ToUpper() != "FARMS")
            {
                safraComboBox.Visibility = System.Windows.Visibility.Collapsed;
                safraPesquisaButton.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                var safras = new SafraItem().ListaItens;
                // The "Não informado" placeholder goes at index 0, so it is the item a new record
                // falls back to.
                safras.Insert(0, new ItemCaixaCombinacao(null, 0, "Não informado--------"));

                safraComboBox.ItemsSource = safras;
            }

            // Read-only mode disables the value and the three combos and hides every search button
            // and the delete button.
            if (somenteLeitura)
            {
                valorTextBox.defineEditavel(false);
                centroCustoPesquisaButton.Visibility =
                    contaOperacionalPesquisaButton.Visibility =
                        veiculoMaquinaPesquisaButton.Visibility = System.Windows.Visibility.Collapsed;
                veiculoMaquinaComboBox.defineEditavel(false);
                safraComboBox.defineEditavel(false);
                safraPesquisaButton.Visibility = System.Windows.Visibility.Collapsed;
                excluirButton.Visibility = System.Windows.Visibility.Collapsed;
                contaOperacionalComboBox.defineEditavel(false);
                centroCustoComboBox.defineEditavel(false);
            }

            // Assigned only after the conditional combos have their item lists.
            DataContext = Rateio;

            // The same handler is attached to all three combos because the button condition
            // depends on all three selections.
            centroCustoComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;
            contaOperacionalComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;
            veiculoMaquinaComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;

            // Evita errar no combo quando é só um novo registro
            if (Rateio.codi_cheque_recebido_rateio == 0)
            {
                // Runs only for an unsaved record (key 0): a combo with no selection but with
                // items makes its first item's key the record's value.
                if (centroCustoComboBox.SelectedIndex == -1 && centroCustoComboBox.Items.Count > 0)
                    Rateio.codi_centro_custo = (centroCustoComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
                // Called directly with nulls because the handler ignores its arguments. It
                // refreshes the account and vehicle lists before their defaults are read below.
                CentroDeCustosComboBox_OnSelectionChanged(null, null);
                if (contaOperacionalComboBox.SelectedIndex == -1 && contaOperacionalComboBox.Items.Count > 0)
                    Rateio.codi_conta_operacional = (contaOperacionalComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
                if (veiculoMaquinaComboBox.SelectedIndex == -1 && veiculoMaquinaComboBox.Items.Count > 0)
                    Rateio.codi_veiculo_maquina = (veiculoMaquinaComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
                // Outside FARMS this combo never gets items, so no crop default is set.
                if (safraComboBox.SelectedIndex == -1 && safraComboBox.Items.Count > 0)
                    Rateio.codi_safra = (safraComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
            }
        }

        /// <summary>
        /// Runs once the row is in the visual tree, when GetWindow can find the host window that
        /// the constructor-time events could not.
        /// </summary>
        private void SelecaoRateioItem_OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas(null, null);

            if (!Titanium.Login.UtilizaContabilidade)
                contabilidadeStackPanel.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Leaves the button untouched unless the host is a SelecaoRateio with exactly one row. The
        /// button is shown only when that row is unsaved, has both a cost centre and an account
        /// selected, and its vehicle value's text is "-1". For example, a selected vehicle value of
        /// 5 hides it.
        /// </summary>
        private void AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas(object sender, System.Windows.Controls.SelectionChangedEventArgs selectionChangedEventArgs)
        {
            var janela = System.Windows.Window.GetWindow(this) as SelecaoRateio;

            if (janela == null)
                return;

            // Hidden rather than Collapsed keeps the button's layout space.
            if (janela.lancamentosPanel.Children.Count == 1)
                if (Rateio.codi_cheque_recebido_rateio == 0 &&
                    centroCustoComboBox.SelectedIndex >= 0 &&
                    contaOperacionalComboBox.SelectedIndex >= 0 &&
                    veiculoMaquinaComboBox.SelectedValue != null && veiculoMaquinaComboBox.SelectedValue.ToString() == "-1")
                    janela.todosVeiculoMaquinaButton.Visibility = System.Windows.Visibility.Visible;
                else
                    janela.todosVeiculoMaquinaButton.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ValorTextBox_OnLostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        /// <summary>
        /// The indicator marks the focused row; Hidden on losing focus keeps its space so the row
        /// does not shift.
        /// </summary>
        private void SelecaoRateioItem_OnGotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            indicadorImage.Visibility = System.Windows.Visibility.Visible;
        }

        private void SelecaoRateioItem_OnLostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            indicadorImage.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ContaOperacionalPesquisaButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            var codi_centro_custo = Rateio.codi_centro_custo;

            // The popup list only offers accounts of nature "R". The combo filter also drops group
            // accounts.
            var lista = new ListaContaOperacional(p => (p as cash_conta_operacional).tipo_natureza_conta == "R")
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = contaOperacionalComboBox,
                    TipoComboBoxItem = typeof(ContaOperacionalItem),
                    FiltroComboBoxItem = p => (p as cash_conta_operacional).nume_nivel_quarto != 0 && (p as cash_conta_operacional).tipo_natureza_conta == "R",
                    ItemPesquisaValido = o =>
                    {
                        // A fourth level of 0 marks a group account, so choosing one shows an
                        // alert and the selection is refused.
                        if ((o as cash_conta_operacional).nume_nivel_quarto == 0)
                        {
                            MensagemAlerta.Exibe("A conta selecionada corresponde a um grupo, e portanto não aceita lançamentos.",
                                CorFundo.Vermelha);
                            return false;
                        }

                        return true;
                    }
                }
            };

            // ShowDialog blocks until the popup closes, with this row's window as owner.
            new Popup(lista, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        private void VeiculoMaquinaPesquisaButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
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

            // After the popup closes, the item list is rebuilt with the placeholder so the combo
            // picks up the list's current contents. This rebuild does not apply the status filter
            // used elsewhere.
            new Popup(lista, System.Windows.Window.GetWindow(this)).ShowDialog();

            // Guarda o valor selecionado no combo.
            var item = veiculoMaquinaComboBox.SelectedValue;

            // Recria todos os itens do combo.
            var itens = new VeiculoMaquinaItem().ListaItens;
            itens.Insert(0, new ItemCaixaCombinacao(null, 0, "Não informado--------"));

            veiculoMaquinaComboBox.ItemsSource = itens;

            // Recoloca o item selecionado previamente.
            veiculoMaquinaComboBox.SelectedValue = item;
        }

        private void CentroDeCustosPesquisaButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            var lista = new ListaCentroDeCustos
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = centroCustoComboBox,
                    TipoComboBoxItem = typeof(CentroDeCustosItem)
                }
            };

            // The cost-centre combo is not rebuilt after this popup.
            new Popup(lista, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        private void ValorTextBox_OnGotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // Selecting all on focus lets typing replace the whole value.
            valorTextBox.SelectAll();
        }

        /// <summary>
        /// Reloads the account list (non-group, nature "R") and the vehicle list (status not "B"),
        /// restoring each combo's selected value afterwards. The local named centroCusto actually
        /// holds the account combo's value.
        /// </summary>
        private void CentroDeCustosComboBox_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var codi_centro_custo = Rateio.codi_centro_custo;

            var centroCusto = contaOperacionalComboBox.SelectedValue;

            contaOperacionalComboBox.ItemsSource =
                new ContaOperacionalItem(p => p.nume_nivel_quarto != 0 && p.tipo_natureza_conta == "R").ListaItens;

            contaOperacionalComboBox.SelectedValue = centroCusto;

            var veiculoMaquina = veiculoMaquinaComboBox.SelectedValue;
            veiculoMaquinaComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B").ListaItens;
            veiculoMaquinaComboBox.SelectedValue = veiculoMaquina;
        }

        private void SafraPesquisaButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            var lista = new ListaSafras
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = safraComboBox,
                    TipoComboBoxItem = typeof(SafraItem)
                }
            };

            // Same flow as the vehicle search: a modal popup, then a rebuilt crop list with the
            // placeholder at index 0, then the earlier selection restored.
            new Popup(lista, System.Windows.Window.GetWindow(this)).ShowDialog();

            // Guarda o valor selecionado no combo.
            var item = safraComboBox.SelectedValue;

            // Recria todos os itens do combo.
            var itens = new SafraItem().ListaItens;
            itens.Insert(0, new ItemCaixaCombinacao(null, 0, "Não informado--------"));

            safraComboBox.ItemsSource = itens;

            // Recoloca o item selecionado previamente.
            safraComboBox.SelectedValue = item;
        }
    }
}
