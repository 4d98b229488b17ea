/*
 * Runs a WPF dialog that splits a cheque's amount (valo_cheque_proprio) across rows, each holding
 * an amount plus codi_centro_custo, codi_conta_operacional and codi_veiculo_maquina. Each row
 * record lives in Rateios and is shown by one SelecaoRateioItem in lancamentosPanel; records and
 * items are added together and cleared together. AtualizaTotais recomputes the remainder after
 * each edit, add or delete and hides the new-row button once nothing is left to split. The
 * constructor either loads the cheque's saved rows or opens one row holding the whole amount.
 * Confirming checks that every row has its three codes, then raises SelecaoSucesso without closing
 * the window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;


namespace Cash.Movimento.ChequesEmitidos
{
    /// <summary>
    /// Interaction logic for SelecaoRateio.xaml
    /// </summary>
    public partial class SelecaoRateio : Window
    {
        /// <summary>
        /// Raised only by confirmarButton_Click after validation passes, with null sender and null
        /// args.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        public cash_cheque_proprio ChequeProprio;
        /// <summary>
        /// Cheque value minus the sum of row amounts, kept current by AtualizaTotais; a negative
        /// value means the rows exceed the cheque.
        /// </summary>
        public decimal ValorARatear = 0;
        public bool SomenteLeitura;

        /// <summary>
        /// Row records in the same order as the items in lancamentosPanel.
        /// </summary>
        ObservableCollection<cash_cheque_proprio_rateio> _rateios;
        public ObservableCollection<cash_cheque_proprio_rateio> Rateios
        {
            get { return _rateios; }
            set { _rateios = value; }
        }

        public SelecaoRateio(Window owner, cash_cheque_proprio chequeProprio)
        {
            Owner = owner;

            ChequeProprio = chequeProprio;
            ValorARatear = 0;
            // Must exist before AtualizaTotais runs, because that method sums it.
            Rateios = new ObservableCollection<cash_cheque_proprio_rateio>();

            InitializeComponent();
            // Runs after InitializeComponent because it writes to the labels that call creates;
            // with no rows yet it shows the full cheque value as still to split.
            AtualizaTotais();

            // Read-only when the cheque has a clearing date, has payments, is cancelled or is
            // printed; only the split-all button is hidden here, and rows get the flag through
            // their constructor.
            SomenteLeitura = !GerenciadorObjetos.EstaNullOuMinValue(ChequeProprio.data_compensacao) || ChequeProprio.cash_conta_pagar_pagamento.Any() ||
                             TrataBooleano.EhVerdadeiro(ChequeProprio.stat_cancelado) || TrataBooleano.EhVerdadeiro(ChequeProprio.stat_impresso);

            if (SomenteLeitura)
                todosVeiculoMaquinaButton.Visibility = Visibility.Collapsed;

            // Only the label is hidden here; confirming still requires codi_veiculo_maquina on
            // every row.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.MaquinasConta) != "S")
            {
                veiculoMaquinaLabel.Visibility = Visibility.Collapsed;
            }

            // Saved rows get the same handlers that CriaNovoRateio attaches, except that the
            // read-only flag is passed on and a rejected amount moves focus to the centroCusto
            // combo.
            if (ChequeProprio.cash_cheque_proprio_rateio.Count > 0)
            {
                foreach (var rateio in ChequeProprio.cash_cheque_proprio_rateio)
                {
                    Rateios.Add(rateio);

                    var itemRateio = new SelecaoRateioItem(rateio, ChequeProprio, SomenteLeitura);
                    itemRateio.excluirButton.Click += excluirButton_OnClick;
                    itemRateio.PreviewKeyDown += (o, args) =>
                    {
                        if (args.Key == Key.Delete && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                        {
                            // Deletes whichever row has its indicator showing, because
                            // excluirButton_OnClick scans the panel instead of using this item.
                            excluirButton_OnClick(null, null);
                            args.Handled = true;
                        }
                    };

                    lancamentosPanel.Children.Add(itemRateio);
                    itemRateio.valorTextBox.LostFocus += (o, args) =>
                    {
                        AtualizaTotais();

                        // Example: cheque 100, one row at 60 and this row edited to 50 gives -10,
                        // so this row is reset to 0 and the remainder returns to 40.
                        if (ValorARatear < 0)
                        {
                            MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, O valor do rateio não pode ser superior ao valor a ratear.",
                                CorFundo.Vermelho, 0);
                            itemRateio.Rateio.valo_rateio = 0;
                            AtualizaTotais();
                            itemRateio.centroCustoComboBox.Focus();
                        }
                    };
                    itemRateio.LostFocus += (o, args) =>
                    {
                        AtualizaTotais();
                    };
                    itemRateio.veiculoMaquinaComboBox.LostKeyboardFocus += (o, args) =>
                    {
                        // Leaving the vehicle combo for a button opens a new row with the
                        // remainder, but only if something is left and this row has an amount.
                        if (args.NewFocus is TitaniumButton)
                        {
                            AtualizaTotais();
                            if (ValorARatear > 0 && itemRateio.Rateio.valo_rateio > 0)
                                novoRateioButton_Click(null, null);
                        }
                    };
                }

                AtualizaTotais();
            }
            else
            {
                // With no saved rows, the dialog starts with one row that carries the whole cheque
                // value.
                novoRateioButton_Click(null, null);
            }
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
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

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Only the three codes are checked; amounts and the remainder are not, so confirming
            // with money still left to split is allowed.
            if (Rateios.Any(Rateio => !Rateio.codi_centro_custo.HasValue || !Rateio.codi_conta_operacional.HasValue || !Rateio.codi_veiculo_maquina.HasValue))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é possível prosseguir pois nem todas as contas operacionais, máquinas ou centros de custos foram selecionados. Por favor, verifique.",
                    CorFundo.Vermelho, 0);
                return;
            }

            SelecaoSucesso?.Invoke(null, null);
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            OpacityMask = null;
            Opacity = 1;
        }

        /// <summary>
        /// Amounts are formatted with the current culture's currency format. Example: cheque 500
        /// with rows of 200 and 300 gives a remainder of 0, so the new-row button is hidden. Hidden
        /// keeps its layout space, unlike Collapsed.
        /// </summary>
        private void AtualizaTotais()
        {
            valorContaLabel.Content = $"{ChequeProprio.valo_cheque_proprio:c}";
            valorRateadoLabel.Content = $"{Rateios.Sum(p => p.valo_rateio).Value:c}";
            ValorARatear = Rateios != null ? ChequeProprio.valo_cheque_proprio.Value - Rateios.Sum(p => p.valo_rateio).Value : 0;
            valorARatearLabel.Content = $"{ValorARatear:c}";

            novoRateioButton.Visibility = ValorARatear == 0 ? Visibility.Hidden : Visibility.Visible;
        }

        private void excluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The target row is found by its visible indicadorImage instead of by sender, so the
            // row button and Ctrl+Delete take the same path.
            SelecaoRateioItem itemRemover = null;
            foreach (SelecaoRateioItem item in lancamentosPanel.Children)
            {
                if (item.indicadorImage.Visibility == Visibility.Visible)
                {
                    Rateios.Remove(item.Rateio);
                    itemRemover = item;
                }
            }

            // Only the last matching item is removed from the panel.
            if (itemRemover != null)
                lancamentosPanel.Children.Remove(itemRemover);

            AtualizaTotais();
        }

        private void novoRateioButton_Click(object sender, RoutedEventArgs e)
        {
            CriaNovoRateio(null);
        }

        /// <summary>
        /// With null, builds a row whose amount is the current remainder; otherwise uses the given
        /// row as is. Rows made here are always editable, since false is passed for read-only.
        /// </summary>
        private void CriaNovoRateio(cash_cheque_proprio_rateio dadosRateio)
        {
            // Refreshes totals first so the default amount reflects the latest edits.
            AtualizaTotais();

            var novoRateio = dadosRateio ?? new cash_cheque_proprio_rateio { valo_rateio = ValorARatear };

            Rateios.Add(novoRateio);

            var itemRateio = new SelecaoRateioItem(novoRateio, ChequeProprio, false);
            itemRateio.PreviewKeyDown += (o, args) =>
            {
                if (args.Key == Key.Delete && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                {
                    excluirButton_OnClick(null, null);
                    args.Handled = true;
                }
            };

            itemRateio.excluirButton.Click += excluirButton_OnClick;
            lancamentosPanel.Children.Add(itemRateio);
            // Moves focus to the new row's first field so typing can continue at once.
            itemRateio.centroCustoComboBox.Focus();
            itemRateio.valorTextBox.LostFocus += (o, args) =>
            {
                AtualizaTotais();

                if (ValorARatear < 0)
                {
                    MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, O valor do rateio não pode ser superior ao valor a ratear.",
                        CorFundo.Vermelho, 0);
                    itemRateio.Rateio.valo_rateio = 0;
                    AtualizaTotais();
                    // Unlike saved rows, a rejected amount sends focus back to this value box with
                    // its text selected.
                    itemRateio.valorTextBox.SelectAll();
                    itemRateio.valorTextBox.Focus();
                }
            };
            itemRateio.LostFocus += (o, args) =>
            {
                AtualizaTotais();
            };
            itemRateio.veiculoMaquinaComboBox.LostKeyboardFocus += (o, args) =>
            {
                if (args.NewFocus is TitaniumButton)
                {
                    AtualizaTotais();
                    if (ValorARatear > 0 && itemRateio.Rateio.valo_rateio > 0)
                        novoRateioButton_Click(null, null);
                }
            };
        }

        private void SelecaoRateio_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Focuses the first row's centroCusto combo when rows exist, and otherwise the confirm
            // button.
            if (Rateios.Count > 0)
                ((lancamentosPanel.Children[0] as SelecaoRateioItem).centroCustoComboBox).Focus();
            else
                confirmarButton.Focus();
        }

        private void SelecaoRateio_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F9 confirms from anywhere in the window; Ctrl+T runs the split over all vehicles
            // only while its button is visible.
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }
            else if (e.Key == Key.T && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                if (todosVeiculoMaquinaButton.Visibility == Visibility.Visible)
                {
                    TodosVeiculoMaquinaButton_OnClick(null, null);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Replaces every row with one row per entry in the first row's vehicle combo list. Each
        /// new row copies that row's centroCusto and contaOperacional and gets an equal share of
        /// the cheque value.
        /// </summary>
        private void TodosVeiculoMaquinaButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (todosVeiculoMaquinaButton.Visibility == Visibility.Hidden)
                return;

            if (lancamentosPanel.Children.Count == 0)
                return;

            var listaVeiculoMaquinas = (List<ItemCaixaCombinacao>)(lancamentosPanel.Children[0] as SelecaoRateioItem).veiculoMaquinaComboBox.ItemsSource;

            if (listaVeiculoMaquinas.Count == 0)
                return;

            // The first entry is dropped and gets no row; this changes the same list object that
            // the combo uses.
            listaVeiculoMaquinas.RemoveAt(0);

            var valorTotal = ChequeProprio.valo_cheque_proprio;
            // Read before the clear below, which throws away these items.
            var centroCusto = (short?)(lancamentosPanel.Children[0] as SelecaoRateioItem).centroCustoComboBox.SelectedValue;
            var contaOperacional = (short?)(lancamentosPanel.Children[0] as SelecaoRateioItem).contaOperacionalComboBox.SelectedValue;

            Rateios.Clear();
            lancamentosPanel.Children.Clear();

            foreach (var itemListaVeiculoMaquina in listaVeiculoMaquinas)
            {
                // Example: cheque 100 over 3 entries gives 33.33 per row.
                var novoRateio = new cash_cheque_proprio_rateio
                {
                    valo_rateio = Math.Round(valorTotal.Value / listaVeiculoMaquinas.Count, 2, MidpointRounding.AwayFromZero),
                    codi_veiculo_maquina = itemListaVeiculoMaquina.chaveNumerica,
                    codi_centro_custo = centroCusto,
                    codi_conta_operacional = contaOperacional
                };

                // Rateios already holds the earlier rows here, since CriaNovoRateio adds each one;
                // 66.66 + 33.33 = 99.99, so the last row becomes 33.34 and the rows add up to
                // exactly 100.
                if (itemListaVeiculoMaquina.Equals(listaVeiculoMaquinas.Last()) && Rateios.Sum(p => p.valo_rateio) + novoRateio.valo_rateio != valorTotal)
                {
                    novoRateio.valo_rateio = novoRateio.valo_rateio + (ChequeProprio.valo_cheque_proprio - (Rateios.Sum(p => p.valo_rateio) + novoRateio.valo_rateio));
                }

                // Passing the row keeps its preset amount; the remainder computed inside is not
                // used for it.
                CriaNovoRateio(novoRateio);
            }

            // Hidden so the split cannot run again, which the check at the top of this method also
            // depends on.
            todosVeiculoMaquinaButton.Visibility = Visibility.Hidden;
        }
    }
}
