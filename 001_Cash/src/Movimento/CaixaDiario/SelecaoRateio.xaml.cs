/*
 * Drives a window that splits one cash-book movement (CaixaDiario.valo_movimento) into
 * cost-allocation rows, keeping the Rateios collection and the SelecaoRateioItem controls in
 * lancamentosPanel in step. The constructor either loads the movement's existing allocations or
 * opens one new row. Every edit, deletion or new row goes through AtualizaTotais, which recomputes
 * ValorARatear as the movement value minus the sum of the rows. Confirming checks the required
 * fields and that the full amount is allocated, then raises SelecaoSucesso. Ctrl+T replaces all
 * rows with one row per vehicle or machine, splitting the amount evenly.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Cash.Movimento.CaixaDiario;
using Titanium;
using Titanium.Controles;

namespace Cash.Movimento.CaixaDiario
{
    /// <summary>
    /// Lógica interna para SelecaoRateio.xam
    /// </summary>
    //------------------------------------------------------------------------------------------------------------
    public partial class SelecaoRateio : Window
    {
        /// <summary>
        /// Raised with null sender and args once every validation in confirmarButton_Click passes;
        /// the window does not close itself on success.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public cash_caixa_diario CaixaDiario;
        public bool StatEstornoOutraConta;
        /// <summary>
        /// Amount still unallocated, movement value minus the sum of all rows, refreshed by
        /// AtualizaTotais; it goes negative when the rows exceed the movement.
        /// </summary>
        public decimal ValorARatear;

        /// <summary>
        /// Holds the same rateio objects the panel rows edit, so totals and validation read values
        /// typed into the rows.
        /// </summary>
        public ObservableCollection<cash_caixa_diario_rateio> Rateios { get; set; }
        //------------------------------------------------------------------------------------------------------------
        public SelecaoRateio(Window owner, cash_caixa_diario caixaDiario)
        {
            Owner = owner;
            CaixaDiario = caixaDiario;
            ValorARatear = 0;

            Rateios = new ObservableCollection<cash_caixa_diario_rateio>();
            

            InitializeComponent();
            // The vehicle/machine column is shown only when Login.NomeSistema is FROTA, or FARMS
            // once hyphens are removed; the confirm check for a vehicle depends on this label's
            // visibility.
            if (Login.NomeSistema.ToUpper() == "FROTA") labelVeiculoMaquina.Visibility = Visibility.Visible;
            if (Login.NomeSistema.Replace("-", "").ToUpper() == "FARMS") labelVeiculoMaquina.Visibility = Visibility.Visible;
            // Runs before any row exists, so the labels show the full movement value as still to
            // allocate.
            AtualizaTotais();

            //SE NÃO FOR UM NOVO RATEIO, CARREGA OS RATEIOS EXISTENTES
            if (CaixaDiario.cash_caixa_diario_rateio.Count > 0)
            {
                // Rows loaded here get the same handlers as CriaNovoRateio, except that an
                // over-allocation moves focus to the cost-center combo rather than the value box.
                foreach (var rateio in CaixaDiario.cash_caixa_diario_rateio)
                {
                    Rateios.Add(rateio);
            
                    var itemRateio = new SelecaoRateioItem(rateio, CaixaDiario, true);
            
                    itemRateio.excluirButton.Click += excluirButton_OnClick;
            
                    itemRateio.PreviewKeyDown += (o, args) =>
                    {
                        if (args.Key == Key.Delete && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
                        {
                            excluirButton_OnClick(null, null);
                            args.Handled = true;
                        }
                    };

                    lancamentosPanel.Children.Add(itemRateio);

                    // Example: movement 100, rows 60 and 50 give ValorARatear -10; this row is
                    // reset to 0 and the recount gives 40 left to allocate.
                    itemRateio.valorTextBox.LostFocus += (o, args) =>
                    {
                        AtualizaTotais();
                        if (ValorARatear < 0)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor do rateio não pode ser superior ao valor a ratear.", CorFundo.Vermelha);
                            itemRateio.Rateio.valo_rateio = 0;
                            AtualizaTotais();
                            itemRateio.centroCustoComboBox.Focus();
                        }
                    };

                    itemRateio.LostFocus += (o, args) => AtualizaTotais();

                    // A new row is added only when focus leaves the vehicle combo for a
                    // TitaniumButton, something is still left to allocate and this row has a value
                    // above zero.
                    itemRateio.veiculoMaquinaComboBox.LostKeyboardFocus += (o, args) =>
                    {
                        if (args.NewFocus as TitaniumButton != null)
                        {
                            AtualizaTotais();
                            if (ValorARatear > 0 && itemRateio.Rateio.valo_rateio > 0) novoRateioButton_Click(null, null);
                        }
                    };
                }

                // Recomputes the totals now that every loaded row is in Rateios.
                AtualizaTotais();
            }

            //SE FOR UM NOVO RATEIO, CRIA O PRIMEIRO LANÇAMENTO
            else
            {
                // With no saved allocations, one row is opened, prefilled with the whole movement
                // value.
                novoRateioButton_Click(null, null);
            }

            if (Owner.IsVisible)
            {
            }
        }

        //----------------------------------------------------------------------------------------------
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the window with nothing saved.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            else if (e.Key == Key.Insert && novoRateioButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                novoRateioButton_Click(sender, e);
            }
            else if (e.Key == Key.Delete && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;
                excluirButton_OnClick(sender, e);
            }
        }
        //----------------------------------------------------------------------------------------------
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in this order and stop at the first failure: cost center and operating
            // account, vehicle/machine when that column is shown, crop season when that column is
            // shown, then the total.
            if (Rateios.Any(Rateio => Rateio.codi_centro_custo == null || Rateio.codi_conta_operacional == null))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é possível prosseguir pois nem todas as contas operacionais ou " +
                    "centros de custos foram selecionados. Por favor, verifique.", CorFundo.Vermelha);
                confirmarButton.Focus();
                return;
            }

            if (labelVeiculoMaquina.Visibility == Visibility.Visible && Rateios.Any(Rateio => Rateio.codi_veiculo_maquina == null))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Falta informar o Rateio p/ Veículo/Máquina.", CorFundo.Vermelha);
                confirmarButton.Focus();
                return;
            }

            if (labelSafra.Visibility == Visibility.Visible && Rateios.Any(Rateio => Rateio.codi_safra == null))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Falta informar o Rateio p/ Safra.", CorFundo.Vermelha);
                confirmarButton.Focus();
                return;
            }

            var valoTotalRateio = Rateios.Sum(p => p.valo_rateio);
            var valoConta = CaixaDiario.valo_movimento;
            // Only a total below the movement is refused here; a total above it is reset on the
            // value box's lost focus. Example: movement 100 with rows 40 and 50 is refused.
            if (valoTotalRateio < valoConta)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é possível prosseguir enquanto o valor rateado for inferior ao valor do movimento. Por favor, verifique.", CorFundo.Vermelha);
                confirmarButton.Focus();
                return;
            }

            SelecaoSucesso.Invoke(null, null);
        }
        //----------------------------------------------------------------------------------------------
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
        //------------------------------------------------------------------------------------------------------------
        private void Window_Activated(object sender, EventArgs e)
        {
            // Restores full opacity when the window is activated.
            OpacityMask = null;
            Opacity = 1;
        }
        //------------------------------------------------------------------------------------------------------------
        private void AtualizaTotais()
        {
            valorContaLabel.Content = string.Format("{0:c}", CaixaDiario.valo_movimento);
            // The sum of the nullable values skips nulls and gives 0 for an empty collection, so
            // .Value is taken on a non-null result.
            valorRateadoLabel.Content = string.Format("{0:c}", Rateios.Sum(p => p.valo_rateio).Value);
            // Example: movement 250 with rows 100 and 80 leaves 70 to allocate.
            ValorARatear = (Rateios != null ? CaixaDiario.valo_movimento.Value - Rateios.Sum(p => p.valo_rateio).Value : 0);
            valorARatearLabel.Content = string.Format("{0:c}", ValorARatear);

            novoRateioButton.Visibility = Visibility.Visible;

            //SE O NOVO RATEIO BUTTON TIVER ESCONDIDO, OCULTA O TODOS VEICULO/MAQUINA BUTTON
            if (novoRateioButton.Visibility == Visibility.Hidden)
                todosVeiculoMaquinaButton.Visibility = Visibility.Hidden;
        }
        //------------------------------------------------------------------------------------------------------------
        private void excluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The row to delete is found by its visible indicator image, not by the sender, so the
            // button click and both Ctrl+Delete paths, which pass null, act the same way.
            SelecaoRateioItem item = null;
            foreach (var child in lancamentosPanel.Children)
            {
                var rateioItem = (SelecaoRateioItem)child;
                if (rateioItem.indicadorImage.Visibility == Visibility.Visible)
                {
                    Rateios.Remove(rateioItem.Rateio);
                    item = rateioItem;
                }
            }
            // Removing the control after the loop keeps the panel's Children unchanged while it is
            // being enumerated.
            if (item != null) lancamentosPanel.Children.Remove(item);
            AtualizaTotais();
        }

        //------------------------------------------------------------------------------------------------------------
        private void novoRateioButton_Click(object sender, RoutedEventArgs e)
        {
            CriaNovoRateio(null);
        }
        //------------------------------------------------------------------------------------------------------------
        private void CriaNovoRateio(cash_caixa_diario_rateio dadosRateio)
        {
            // Totals are refreshed first so a blank row is prefilled with the amount still
            // unallocated; example: movement 100 with one row of 60 gives a new row of 40.
            AtualizaTotais();

            // When the vehicle split passes prepared data, it is used unchanged instead of the
            // remaining amount.
            var novoRateio = dadosRateio ?? new cash_caixa_diario_rateio { valo_rateio = ValorARatear };
            Rateios.Add(novoRateio);
            var itemRateio = new SelecaoRateioItem(novoRateio, CaixaDiario, false);

            itemRateio.PreviewKeyDown += (o, args) =>
            {
                if (args.Key == Key.Delete && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
                {
                    excluirButton_OnClick(null, null);
                    args.Handled = true;
                }
            };
            itemRateio.excluirButton.Click += excluirButton_OnClick;
            lancamentosPanel.Children.Add(itemRateio);

            // Focus goes to the new row's cost-center combo so the user can fill it in at once.
            itemRateio.centroCustoComboBox.Focus();
            itemRateio.valorTextBox.LostFocus += (o, args) =>
            {
                AtualizaTotais();
                if (ValorARatear < 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor do rateio não pode ser superior ao valor a ratear.", CorFundo.Vermelha);
                    itemRateio.Rateio.valo_rateio = 0;
                    AtualizaTotais();
                    // Selecting the reset value lets the user type a new amount straight away.
                    itemRateio.valorTextBox.SelectAll();
                    itemRateio.valorTextBox.Focus();
                }
            };
            itemRateio.LostFocus += (o, args) => AtualizaTotais();
            itemRateio.veiculoMaquinaComboBox.LostKeyboardFocus += (o, args) =>
            {
                if (args.NewFocus as TitaniumButton != null)
                {
                    AtualizaTotais();
                    if (ValorARatear > 0 && itemRateio.Rateio.valo_rateio > 0) novoRateioButton_Click(null, null);
                }
            };
        }

        //------------------------------------------------------------------------------------------------------------
        private void SelecaoRateio_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Opens with the cursor on the first row's cost-center combo.
            if (Rateios.Count > 0) (lancamentosPanel.Children[0] as SelecaoRateioItem).centroCustoComboBox.Focus();
            else confirmarButton.Focus();
        }
        //------------------------------------------------------------------------------------------------------------
        private void SelecaoRateio_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F9 confirms from anywhere in the window, since the preview event runs before child
            // controls see the key.
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }

            // Ctrl+T runs the same spread as the all-vehicles button.
            if (e.Key == Key.T && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
            {
                TodosVeiculoMaquinaButton_OnClick(null, null);
                e.Handled = true;
            }
        }
        //------------------------------------------------------------------------------------------------------------
        private void TodosVeiculoMaquinaButton_OnClick(object sender, RoutedEventArgs e)
        {
            //SE O BOTÃO ESTIVER ESCONDIDO
            if (todosVeiculoMaquinaButton.Visibility == Visibility.Hidden) return;

            //SE NÃO TIVER NTERAÇÕES
            if (lancamentosPanel.Children.Count == 0) return;

            //PEGA O ITEMSOURCE]
            var itensSource = (System.Collections.Generic.List<ItemCaixaCombinacao>)(lancamentosPanel.Children[0] as SelecaoRateioItem).veiculoMaquinaComboBox.ItemsSource;

            //SE O ITEMSOURCE ESTIVER VAZIO
            if (itensSource.Count == 0) return;

            //REMOVE O ITEM ZERO, QUE É A OPÇÃO DE NENHUM SELECIONADO
            itensSource.RemoveAt(0);

            //PEGA OS DADOS A SEREM ATRIBUÍDOS CADA RATEIO: VALOR DO RATEIO, CENTRO DE CUSTO E CONTA OPERACIONAL
            var valoMovimento = CaixaDiario.valo_movimento;
            // Every generated row copies the cost center and operating account chosen on the first
            // row, so they must be picked before the spread.
            short? codiCentroCusto = (short?)(lancamentosPanel.Children[0] as SelecaoRateioItem).centroCustoComboBox.SelectedValue;
            short? codiContaOperacional = (short?)(lancamentosPanel.Children[0] as SelecaoRateioItem).contaOperacionalComboBox.SelectedValue;

            //LIMPA TODOS OS RATEIOS EXISTENTES
            Rateios.Clear();
            // Both the data and the controls are emptied so that the loop below rebuilds them as
            // matching pairs.
            lancamentosPanel.Children.Clear();

            //PERCORRE OS ITENS E CRIA REGISTROS
            foreach (var item in itensSource)
            {
                // Each share is the movement divided by the item count, rounded to cents with
                // midpoint away from zero; example: 100 over 3 items gives 33.33.
                var novoItem = new cash_caixa_diario_rateio()
                {
                    valo_rateio = Math.Round(valoMovimento.Value / itensSource.Count, 2, MidpointRounding.AwayFromZero),
                    codi_veiculo_maquina = item.chaveNumerica,
                    codi_centro_custo = codiCentroCusto,
                    codi_conta_operacional = codiContaOperacional
                };

                //VERIFICA SE É O ÚLTIMO ITEM E AJUSTA O VALOR PARA CHEGAR EXATAMENTE AO VALOR TOTAL DO MOVIMENTO
                if (item.Equals(itensSource.Last()) &&
                    Rateios.Sum(p => p.valo_rateio) + novoItem.valo_rateio != CaixaDiario.valo_movimento)
                {
                    // Earlier rows are already in Rateios through CriaNovoRateio, so the last
                    // share absorbs the rounding gap; example: 66.66 + 33.33 = 99.99, so the last
                    // share becomes 33.33 - (99.99 - 100) = 33.34.
                    novoItem.valo_rateio -= Rateios.Sum(p => p.valo_rateio).Value + novoItem.valo_rateio - CaixaDiario.valo_movimento;
                }
                
                //CRIA A TELA COM O NOVO RATEIO
                CriaNovoRateio(novoItem);
            }

            // AtualizaTotais does not touch this button, so it stays hidden after the spread.
            todosVeiculoMaquinaButton.Visibility = Visibility.Hidden;
        }
    }
}
