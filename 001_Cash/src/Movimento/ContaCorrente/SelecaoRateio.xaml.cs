/*
 * A WPF dialog that splits a current-account movement's value (valo_movimento) across allocation
 * rows, each holding a cost center, an operational account, a vehicle/machine and an amount. Each
 * row is a SelecaoRateioItem in lancamentosPanel, and its cash_conta_corrente_rateio is also kept
 * in Rateios, so adding or removing a row must update both. AtualizaTotais recomputes the
 * allocated total and the remainder after each change. Confirming checks that every row is filled
 * and that the total reaches the movement value, then raises SelecaoSucesso. A shortcut can
 * replace all rows with an even split across the vehicle list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Parametros = Titanium.Parametros;

namespace Cash.Movimento.ContaCorrente
{
    public partial class SelecaoRateio
    {
        /// <summary>
        /// Raised by confirmarButton_Click once validation passes; the dialog itself is not closed
        /// there.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public cash_conta_corrente ContaCorrente;
        public bool StatEstornoOutraConta;

        /// <summary>
        /// Movement value minus the sum of all row amounts, as set by AtualizaTotais; it goes
        /// negative when the rows exceed the movement.
        /// </summary>
        public decimal ValorARatear;

        /// <summary>
        /// Must exist before InitializeComponent and AtualizaTotais run, since both the totals and
        /// the row handlers read it.
        /// </summary>
        public ObservableCollection<cash_conta_corrente_rateio> Rateios { get; set; }

        public SelecaoRateio(Window owner, cash_conta_corrente contaCorrente)
        {
            Owner = owner;
            ContaCorrente = contaCorrente;

            // True when the account is still unsaved (code 0) or when another record names it as
            // its reversal account; the lookup opens a fresh CashEntidades context.
            StatEstornoOutraConta = ContaCorrente.codi_conta_corrente == 0 || new CashEntidades(Login.ConexaoStringCash).cash_conta_corrente.Any(p => p.codi_conta_corrente_estorno == ContaCorrente.codi_conta_corrente);

            ValorARatear = 0;

            Rateios = new ObservableCollection<cash_conta_corrente_rateio>();

            // The named labels, buttons and panel exist only after this call, so visibility
            // changes and AtualizaTotais must follow it.
            InitializeComponent();

            // The comparison is upper-cased, so any casing of "farm" in the system name keeps the
            // label visible.
            if (!Login.NomeSistema.ToUpper().Contains("FARM")) labelSafra.Visibility = Visibility.Collapsed;

            #region VeiculoMaquina Parâmetro CONTROLE_MANUTENCAO

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.CONTROLE_MANUTENCAO) != "S")
                labelVeiculoMaquina.Visibility = Visibility.Collapsed;

            #endregion VeiculoMaquina Parâmetro CONTROLE_MANUTENCAO

            // With Rateios still empty, this shows the full movement value as the remainder.
            AtualizaTotais();

            // Existing rows are wired like those made by CriaNovoRateio, except that an
            // over-allocation moves focus to the cost center box instead of reselecting the
            // amount.
            if (ContaCorrente.cash_conta_corrente_rateio.Count > 0)
            {
                foreach (cash_conta_corrente_rateio rateio in ContaCorrente.cash_conta_corrente_rateio)
                {
                    Rateios.Add(rateio);

                    SelecaoRateioItem itemRateio = new SelecaoRateioItem(rateio, ContaCorrente, false);

                    itemRateio.excluirButton.Click += excluirButton_OnClick;
                    itemRateio.PreviewKeyDown += (o, args) =>
                    {
                        if (args.Key == Key.Delete && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                        {
                            // Passing nulls works because excluirButton_OnClick ignores its
                            // arguments and removes the row whose indicator image is visible.
                            excluirButton_OnClick(null, null);

                            args.Handled = true;
                        }
                    };

                    lancamentosPanel.Children.Add(itemRateio);

                    itemRateio.valorTextBox.LostFocus += (o, args) =>
                    {
                        AtualizaTotais();

                        // Example: movement 100 with rows of 60 and 50 gives a remainder of -10;
                        // the edited row is reset to 0 and the remainder becomes 40.
                        if (ValorARatear < 0)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor do rateio não pode ser superior ao valor a ratear.");

                            itemRateio.Rateio.valo_rateio = 0;

                            AtualizaTotais();

                            itemRateio.centroCustoComboBox.Focus();
                        }
                    };

                    itemRateio.LostFocus += (o, args) => { AtualizaTotais(); };

                    // When focus leaves the vehicle box for a button while money is still
                    // unallocated and this row has an amount, a new row carrying the remainder is
                    // added.
                    itemRateio.veiculoMaquinaComboBox.LostKeyboardFocus += (o, args) =>
                    {
                        if ((args.NewFocus is TitaniumButton))
                        {
                            AtualizaTotais();

                            if ((ValorARatear > 0) && (itemRateio.Rateio.valo_rateio > 0))
                            {
                                novoRateioButton_Click(null, null);
                            }
                        }
                    };
                }

                AtualizaTotais();
            }
            else
            {
                // With no saved rows, the dialog starts with a single row holding the whole
                // movement value.
                novoRateioButton_Click(null, null);
            }

            if (Owner.IsVisible)
            {
            }
        }

        #region Eventos

        /// <summary>
        /// Escape closes the dialog, Insert adds a row only while its button is visible, and
        /// Ctrl+Delete removes the marked row.
        /// </summary>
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
            // Missing codes are checked before the total, so only one message is shown at a time.
            if (Rateios.Any(Rateio => Rateio.codi_centro_custo == null || Rateio.codi_conta_operacional == null || Rateio.codi_veiculo_maquina == null))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é possível prosseguir pois nem todas as contas operacionais, máquinas ou centros de custos foram selecionados. Por favor, verifique.");

                confirmarButton.Focus();
            }
            else if (Rateios.Sum(p => p.valo_rateio) < ContaCorrente.valo_movimento)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é possível prosseguir enquanto o valor rateado for inferior ao valor do movimento. Por favor, verifique.");

                confirmarButton.Focus();
            }
            else
            {
                SelecaoSucesso.Invoke(null,null);
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Clears any mask and dimming so the window is shown fully opaque whenever it gets
            // focus.
            OpacityMask = null;
            Opacity = 1;
        }

        #endregion Eventos

        #region Métodos

        /// <summary>
        /// Example: movement 100 with rows of 30 and 20 shows 50 allocated and 50 remaining,
        /// formatted as currency.
        /// </summary>
        private void AtualizaTotais()
        {
            valorContaLabel.Content = $"{ContaCorrente.valo_movimento:c}";
            valorRateadoLabel.Content = $"{Rateios.Sum(p => p.valo_rateio).Value:c}";

            ValorARatear = Rateios != null ? ContaCorrente.valo_movimento.Value - Rateios.Sum(p => p.valo_rateio).Value : 0;
            valorARatearLabel.Content = $"{ValorARatear:c}";
            novoRateioButton.Visibility = Visibility.Visible;

            if (novoRateioButton.Visibility == Visibility.Hidden) todosVeiculoMaquinaButton.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Every row whose indicator is visible has its rateio removed, and the last such row is
        /// removed from the panel after the loop, since Children cannot change while it is being
        /// enumerated.
        /// </summary>
        private void excluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelecaoRateioItem itemSelecionado = null;

            foreach (SelecaoRateioItem item in lancamentosPanel.Children)
            {
                if (item.indicadorImage.Visibility == Visibility.Visible)
                {
                    Rateios.Remove(item.Rateio);
                    itemSelecionado = item;
                }
            }

            if (itemSelecionado != null) lancamentosPanel.Children.Remove(itemSelecionado);
            AtualizaTotais();
        }

        private void novoRateioButton_Click(object sender, RoutedEventArgs e)
        {
            CriaNovoRateio(null);
        }

        private void CriaNovoRateio(cash_conta_corrente_rateio dadosRateio)
        {
            AtualizaTotais();

            // The new row gets the remainder even when it is zero or negative.
            var rateio = dadosRateio ?? new cash_conta_corrente_rateio { valo_rateio = ValorARatear };

            Rateios.Add(rateio);

            SelecaoRateioItem itemRateio = new SelecaoRateioItem(rateio, ContaCorrente, false);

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

            itemRateio.valorTextBox.LostFocus += (o, args) =>
            {
                AtualizaTotais();

                if (ValorARatear < 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor do rateio não pode ser superior ao valor a ratear.");

                    itemRateio.Rateio.valo_rateio = 0;

                    AtualizaTotais();

                    // After an over-allocation, the zeroed amount is selected so the user can type
                    // a new value at once.
                    itemRateio.valorTextBox.SelectAll();
                    itemRateio.valorTextBox.Focus();
                }
            };


            itemRateio.LostFocus += (o, args) => { AtualizaTotais(); };

            itemRateio.veiculoMaquinaComboBox.LostKeyboardFocus += (o, args) =>
            {
                if ((args.NewFocus is TitaniumButton))
                {
                    AtualizaTotais();

                    if ((ValorARatear > 0) && (itemRateio.Rateio.valo_rateio > 0))
                    {
                        novoRateioButton_Click(null, null);
                    }
                }
            };
        }

        #endregion Métodos

        /// <summary>
        /// Focuses the first row's cost center when rows exist, otherwise the confirm button.
        /// </summary>
        private void SelecaoRateio_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (Rateios.Count > 0)
                ((SelecaoRateioItem)lancamentosPanel.Children[0]).centroCustoComboBox.Focus();
            else
                confirmarButton.Focus();
        }

        /// <summary>
        /// F9 triggers confirmation and Ctrl+T the even split across vehicles, both from anywhere
        /// in the window.
        /// </summary>
        private void SelecaoRateio_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9)
            {
                e.Handled = true;

                confirmarButton_Click(null, null);
            }
            else if (e.Key == Key.T && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                TodosVeiculoMaquinaButton_OnClick(null, null);

                e.Handled = true;
            }
        }

        /// <summary>
        /// Takes the vehicle list, cost center and operational account from the first row and
        /// rebuilds every row, one per vehicle, with those codes.
        /// </summary>
        private void TodosVeiculoMaquinaButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (todosVeiculoMaquinaButton.Visibility == Visibility.Hidden) return;
            if (lancamentosPanel.Children.Count == 0) return;
            var veiculos = (List<ItemCaixaCombinacao>)((SelecaoRateioItem)lancamentosPanel.Children[0]).veiculoMaquinaComboBox.ItemsSource;
            if (veiculos.Count == 0) return;

            // This removes the first entry from the same list object that the combobox uses as its
            // items source, so the list itself is changed.
            veiculos.RemoveAt(0);

            var valorTotal = ContaCorrente.valo_movimento;
            var centroCusto = (short?)((SelecaoRateioItem)lancamentosPanel.Children[0]).centroCustoComboBox.SelectedValue;
            var contaOperacional = (short?)((SelecaoRateioItem)lancamentosPanel.Children[0]).contaOperacionalComboBox.SelectedValue;

            Rateios.Clear();
            lancamentosPanel.Children.Clear();

            foreach (var veiculo in veiculos)
            {
                var rateio = new cash_conta_corrente_rateio
                {
                    valo_rateio = Math.Round(valorTotal.Value / veiculos.Count, 2, MidpointRounding.AwayFromZero),
                    codi_veiculo_maquina = veiculo.chaveNumerica,
                    codi_centro_custo = centroCusto,
                    codi_conta_operacional = contaOperacional
                };

                // The last row absorbs the rounding gap. Example: 100 over 3 vehicles gives 33.33
                // each, the first two rows total 66.66, and 66.66 + 33.33 = 99.99, so the last row
                // becomes 33.34.
                if (veiculo.Equals(veiculos.Last()) && Rateios.Sum(p => p.valo_rateio).Value + rateio.valo_rateio != valorTotal)
                {
                    rateio.valo_rateio -= Rateios.Sum(p => p.valo_rateio).Value + rateio.valo_rateio - valorTotal;
                }

                // Each row is added to Rateios here, so the sum checked for the last vehicle
                // includes every row created earlier in the loop.
                CriaNovoRateio(rateio);
            }

            // Once hidden, the early return above stops a second run, which would otherwise remove
            // another entry from the vehicle list.
            todosVeiculoMaquinaButton.Visibility = Visibility.Hidden;
        }
    }
}
