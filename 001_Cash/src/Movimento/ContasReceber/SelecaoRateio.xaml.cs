/*
 * Lets the user split a receivable's net value into allocation rows, each with a cost center, an
 * operational account and, in the FROTA system, a vehicle or machine. Every row is one
 * SelecaoRateioItem in lancamentosPanel, paired with the same row object in Rateios, and the two
 * must be added and removed together. AtualizaTotais recomputes the remaining amount from Rateios
 * after each edit. Focus handlers on each item can append a new row prefilled with that remainder.
 * Finalizing validates the rows and raises SelecaoSucesso; new rows are not attached to
 * ContaReceber here.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;

namespace Cash.Movimento.ContasReceber
{
    public partial class SelecaoRateio : Window
    {
        /// <summary>
        /// Holds the same row objects that the panel items expose through their Rateio property.
        /// </summary>
        private ObservableCollection<cash_conta_receber_rateio> _rateios;

        public ObservableCollection<cash_conta_receber_rateio> Rateios
        {
            get { return _rateios; }
            set { _rateios = value; }
        }

        /// <summary>
        /// Raised with Invoke and no null check, so a handler must be attached before the user
        /// finalizes.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public cash_conta_receber ContaReceber;
        /// <summary>
        /// Net value minus the sum of all rows; a negative value means the rows exceed the
        /// receivable.
        /// </summary>
        public decimal ValorARatear;
        public SelecaoRateio(Window owner, cash_conta_receber contaReceber)
        {
            Owner = owner;
            ContaReceber = contaReceber;
            ValorARatear = 0;
            Rateios = new ObservableCollection<cash_conta_receber_rateio>();

            InitializeComponent();

            // The label's visibility also decides whether finalizarButton_Click requires a vehicle
            // or machine on every row.
            if (Login.NomeSistema.ToUpper() == "FROTA")
                labelVeiculoMaquina.Visibility = Visibility.Visible;

            // Rateios is still empty here, so the remainder equals the full net value.
            AtualizaTotais();
            if (ContaReceber.cash_conta_receber_rateio.Count > 0)
            {
                foreach (var conta_receber_rateio in ContaReceber.cash_conta_receber_rateio)
                {
                    Rateios.Add(conta_receber_rateio);

                    // The last argument is true when the receivable already has any receipt.
                    var itemRateio = new SelecaoRateioItem(conta_receber_rateio, ContaReceber, ContaReceber.cash_conta_receber_recebimento.Any());
                    itemRateio.excluirButton.Click += excluirButton_OnClick;
                    itemRateio.PreviewKeyDown += (o, args) =>
                    {
                        if (args.Key == Key.Delete && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                        {
                            excluirButton_OnClick(null, null);
                            args.Handled = true;                            
                        }
                    };
                    lancamentosPanel.Children.Add(itemRateio);
                    // If an edited value pushes the total past the net value, the row is reset to
                    // 0 and focus goes back to its cost center.
                    itemRateio.valorTextBox.LostFocus += (o, args) =>
                    {
                        AtualizaTotais();
                        if (ValorARatear < 0)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor do rateio não pode ser superior ao valor a ratear.");
                            itemRateio.Rateio.valo_rateio = 0;
                            AtualizaTotais();
                            itemRateio.centroCustoComboBox.Focus();
                        }
                    };
                    itemRateio.LostFocus += (o, args) =>
                    {
                        AtualizaTotais();
                    };
                    // Leaving the vehicle combo for a button while some amount is unallocated
                    // appends a row for that remainder.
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
                AtualizaTotais();
            }
            else
            {
                // With no saved rows, one row is created holding the whole net value.
                novoRateioButton_Click(null, null);
            }

            // Hidden even if AtualizaTotais just showed it; the next recalculation shows it again
            // whenever the remainder is non-zero.
            novoRateioButton.Visibility = Visibility.Hidden;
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

        private void finalizarButton_Click(object sender, RoutedEventArgs e)
        {
            // A row missing its cost center or operational account blocks finalizing before the
            // vehicle check runs.
            if (Rateios.Any(Rateio => Rateio.codi_centro_custo == null ||
                                      Rateio.codi_conta_operacional == null))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                    string.Format(", não é possível prosseguir pois nem todas as contas operacionais, máquinas ou " + 
                                  "centros de custos foram selecionados. Por favor, verifique."));
            }
            else if (labelVeiculoMaquina.Visibility == Visibility.Visible && Rateios.Any(Rateio => Rateio.codi_veiculo_maquina == null))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Falta informar o Rateio p/ Veículo/Máquina.");
                finalizarButton.Focus();
            }
            else
            {
                SelecaoSucesso.Invoke(null, null);
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void AtualizaTotais()
        {
            // Example: a net value of 100 with rows of 60 and 30 gives 90 allocated and 10 to
            // allocate, so the new-row button is shown.
            valorContaLabel.Content = string.Format("{0:c}", ContaReceber.valo_liquido);
            valorRateadoLabel.Content = string.Format("{0:c}", Rateios.Sum(p => p.valo_rateio).Value);
            // valo_liquido.Value throws if the receivable has no net value.
            ValorARatear = Rateios != null ? ContaReceber.valo_liquido.Value - Rateios.Sum(p => p.valo_rateio).Value : 0;
            valorARatearLabel.Content = string.Format("{0:c}", ValorARatear);
            novoRateioButton.Visibility = ValorARatear == 0 ? Visibility.Hidden : Visibility.Visible;
        }

        private void excluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The row to delete is the item whose indicadorImage is visible; it is taken out of
            // both Rateios and the panel.
            SelecaoRateioItem rateioToRemove = null;
            // The cast assumes every child of the panel is a SelecaoRateioItem.
            foreach (SelecaoRateioItem selecaoRateioItem in lancamentosPanel.Children)
            {
                if (selecaoRateioItem.indicadorImage.Visibility == Visibility.Visible)
                {
                    Rateios.Remove(selecaoRateioItem.Rateio);
                    rateioToRemove = selecaoRateioItem;
                }
            }
            if (rateioToRemove != null) 
                lancamentosPanel.Children.Remove(rateioToRemove);
            AtualizaTotais();
        }

        private void novoRateioButton_Click(object sender, RoutedEventArgs e)
        {
            CriaNovoRateio(null);
        }

        /// <summary>
        /// Adds a row to Rateios and the panel, either from the given data or, for null, as a blank
        /// row prefilled with the current remainder.
        /// </summary>
        private void CriaNovoRateio(cash_conta_receber_rateio dadosRateio)
        {
            // Refreshes ValorARatear first so the prefilled value matches the rows present now.
            // Example: net 100 with 70 allocated gives a new row of 30.
            AtualizaTotais();

            var rateio = dadosRateio ?? new cash_conta_receber_rateio { valo_rateio = ValorARatear };
            Rateios.Add(rateio);

            var itemRateio = new SelecaoRateioItem(rateio, ContaReceber, false);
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
            itemRateio.centroCustoComboBox.Focus();

            // Unlike saved rows, an over-allocated value here is reset and the value box is
            // refocused. Moving on to a button with amount left also appends another row.
            itemRateio.valorTextBox.LostKeyboardFocus += (o, args) =>
            {
                AtualizaTotais();
                if (ValorARatear < 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor do rateio não pode ser superior ao valor a ratear.");
                    itemRateio.Rateio.valo_rateio = 0;
                    AtualizaTotais();
                    itemRateio.valorTextBox.SelectAll();
                    itemRateio.valorTextBox.Focus();
                }
                if (args.NewFocus is TitaniumButton && ValorARatear > 0 && itemRateio.Rateio.valo_rateio > 0)
                    novoRateioButton_Click(null, null);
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

        /// <summary>
        /// Puts focus on the first row's cost center, or on the finalize button when there are no
        /// rows.
        /// </summary>
        private void SelecaoRateio_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (Rateios.Count > 0)
                ((SelecaoRateioItem)lancamentosPanel.Children[0]).centroCustoComboBox.Focus();
            else
                finalizarButton.Focus();
        }

        private void SelecaoRateio_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F9 finalizes, and Ctrl+T spreads the value across all vehicles or machines.
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                finalizarButton_Click(null, null);
            }
            else if (e.Key == Key.T && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                TodosVeiculoMaquinaButton_OnClick(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Replaces every row with one per vehicle/machine option of the first row's combo. Each
        /// new row copies the first row's cost center and operational account and gets an equal
        /// share of the net value.
        /// </summary>
        private void TodosVeiculoMaquinaButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (todosVeiculoMaquinaButton.Visibility == Visibility.Hidden)
                return;
            if (lancamentosPanel.Children.Count == 0)
                return;
            // Nothing is done if the button is hidden, the panel is empty or the option list is
            // empty.
            var itensCaixas = (List<ItemCaixaCombinacao>)((SelecaoRateioItem)lancamentosPanel.Children[0]).veiculoMaquinaComboBox.ItemsSource;
            if (itensCaixas.Count == 0)
                return;
            // Removes the first entry from the combo's own ItemsSource list in place, not from a
            // copy.
            itensCaixas.RemoveAt(0);
            var valor = ContaReceber.valo_liquido;
            var centroCusto = (short?)((SelecaoRateioItem)lancamentosPanel.Children[0]).centroCustoComboBox.SelectedValue;
            var contaOperacional = (short?)((SelecaoRateioItem)lancamentosPanel.Children[0]).contaOperacionalComboBox.SelectedValue;
            // The first row's selections are read before the rows are cleared, because clearing
            // discards those items.
            Rateios.Clear();
            lancamentosPanel.Children.Clear();
            foreach (var itemCaixa in itensCaixas)
            {
                var cash_conta_receber_rateio = new cash_conta_receber_rateio
                {
                    valo_rateio = Math.Round(valor.Value / itensCaixas.Count, 2, MidpointRounding.AwayFromZero), 
                    codi_veiculo_maquina = itemCaixa.chaveNumerica,
                    codi_centro_custo = centroCusto,
                    codi_conta_operacional = contaOperacional
                };
                // On the last option the rounding gap is absorbed. With 66.66 already allocated,
                // 66.66 + 33.33 = 99.99, so 0.01 is added and the last row becomes 33.34.
                if (itemCaixa.Equals(itensCaixas.Last()) &&
                    Rateios.Sum(p => p.valo_rateio) + cash_conta_receber_rateio.valo_rateio != ContaReceber.valo_liquido)
                {
                    cash_conta_receber_rateio.valo_rateio -= Rateios.Sum(p => p.valo_rateio) + cash_conta_receber_rateio.valo_rateio - ContaReceber.valo_liquido;
                }                
                // CriaNovoRateio adds each row to Rateios, so the running sum above includes all
                // earlier rows.
                CriaNovoRateio(cash_conta_receber_rateio);
            }
            // Hiding the button makes the spread run only once, because the method returns early
            // while the button is hidden.
            todosVeiculoMaquinaButton.Visibility = Visibility.Hidden;
        }
    }
}
