/*
 * Lets the user split the net value of an account payable into apportionment lines. Each line is a
 * SelecaoRateioItem in lancamentosPanel backed by an entry in Rateios, and the two are added and
 * removed together. AtualizaTotais recomputes the remaining amount ValorARatear and the labels,
 * and edits, focus changes, additions and deletions call it. New lines come from the Insert key or
 * button, automatically when a line is left with money still open, or all at once, one per vehicle
 * or machine. Confirming validates codes and totals and raises SelecaoSucesso for the caller,
 * while cancel just closes the window.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;
using EventArgs = System.EventArgs;

namespace Cash.Movimento.ContasPagar
{
    /// <summary>
    /// Lógica interna para SelecaoRateio.xaml
    /// </summary>
    public partial class SelecaoRateio : Window
    {
        /// <summary>
        /// Raised with null sender and args once confirmarButton_Click passes every check; the
        /// window does not close itself here.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        /// <summary>
        /// Account being split; its valo_liquido is the total to reach, and its existing rateio
        /// objects themselves, not copies, seed Rateios.
        /// </summary>
        public cash_conta_pagar ContaPagar;
        public decimal ValorARatear;

        /// <summary>
        /// Holds the same objects shown in lancamentosPanel, in the same order of addition;
        /// validation and totals read only this collection.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<cash_conta_pagar_rateio> Rateios { get; set; }

        public SelecaoRateio(Window owner, cash_conta_pagar contaPagar)
        {
            Owner = owner;

            ContaPagar = contaPagar;
            ValorARatear = 0;
            Rateios = new System.Collections.ObjectModel.ObservableCollection<cash_conta_pagar_rateio>();

            InitializeComponent();

            // Runs before any line exists, so the labels show the full net value as still to
            // split.
            AtualizaTotais();

            // Existing lines are rebuilt with the same handlers as CriaNovoRateio, except the
            // value check below resets the amount instead of dropping the line.
            if (ContaPagar.cash_conta_pagar_rateio.Count > 0)
            {
                foreach (var rateio in ContaPagar.cash_conta_pagar_rateio)
                {
                    Rateios.Add(rateio);
                    var itemRateio = new SelecaoRateioItem(rateio, ContaPagar, false);
                    itemRateio.excluirButton.Click += excluirButton_OnClick;
                    // Ctrl+Delete inside a line deletes whichever line shows its indicator, not
                    // necessarily this one.
                    itemRateio.PreviewKeyDown += (o, args) =>
                    {
                        if (args.Key == Key.Delete && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
                        {
                            excluirButton_OnClick(null, null);
                            args.Handled = true;
                        }
                    };

                    lancamentosPanel.Children.Add(itemRateio);
                    // Leaving the value box re-checks the total. An overshoot zeroes this line's
                    // value and keeps the line; any amount still open adds a fresh line holding
                    // the remainder.
                    itemRateio.valorTextBox.LostFocus += (o, args) =>
                    {
                        AtualizaTotais();
                        if (ValorARatear < 0)
                        {
                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O valor do rateio não pode ser superior ao valor a ratear.", CorFundo.Amarela);
                            // Zeroing rather than removing keeps a previously saved line in
                            // Rateios.
                            itemRateio.Rateio.valo_rateio = 0;
                            AtualizaTotais();
                            if (itemRateio.centroCustoComboBox.IsEnabled)
                                itemRateio.centroCustoComboBox.Focus();
                            else
                                itemRateio.contaOperacionalComboBox.Focus();
                        }
                        else if(ValorARatear > 0)
                            novoRateioButton_Click(null, null);
                    };
                    // LostFocus bubbles from any child control, so leaving any field of the line
                    // refreshes the totals.
                    itemRateio.LostFocus += (o, args) => { AtualizaTotais(); };
                    // Tabbing from the last combo onto a button counts as finishing the line; a
                    // new line is added only if money remains and this line carries a positive
                    // value.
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
                // With no saved lines, one line is created already holding the whole net value.
                CriaNovoRateio(null);
            }

        }
        #region "Eventos Form"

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
            else if (e.Key == Key.Delete && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
            {
                e.Handled = true;
                excluirButton_OnClick(sender, e);
            }
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Moving focus here first makes the line being edited fire its LostFocus handlers, so
            // totals and values are current before the checks.
            confirmarButton.Focus();

            if (Rateios.Any(Rateio => Rateio.codi_centro_custo.EstaNuloOuZero() || Rateio.codi_conta_operacional.EstaNuloOuZero()))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não é possível prosseguir pois nem todas as contas operacionais, máquinas ou centros de custos foram selecionados. Por favor, verifique.", CorFundo.Amarela);
                return;
            }

            // Only a shortfall is rejected here; an excess is already blocked when a value box
            // loses focus.
            if (Rateios.Sum(p => p.valo_rateio) < ContaPagar.valo_liquido)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", por favor, faça o Rateio da Provisão.", CorFundo.Amarela);
                return;
            }

            // The accounting account is demanded only when the login uses accounting.
            if (Titanium.Login.UtilizaContabilidade && Rateios.Any(p => p.codi_conta_radar == 0))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", por favor informe a Conta Contábil.", CorFundo.Azul);
                return;
            }

            SelecaoSucesso(null, null);
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            OpacityMask = null;
            Opacity = 1;
        }

        #endregion

        #region "Métodos"

        private void AtualizaTotais()
        {
            valorContaLabel.Content = $"{ContaPagar.valo_liquido:c}";
            valorRateadoLabel.Content = $"{Rateios.Sum(p => p.valo_rateio).Value:c}";
            // Sum over an empty collection yields 0, so with no lines the whole net value remains.
            ValorARatear = Rateios != null ? ContaPagar.valo_liquido.Value - Rateios.Sum(p => p.valo_rateio).Value : 0;
            valorARatearLabel.Content = $"{ValorARatear:c}";
            // The new-line button hides only at exactly zero; it stays visible when the lines
            // overshoot.
            novoRateioButton.Visibility = ValorARatear == 0 ? Visibility.Hidden : Visibility.Visible;
        }

        private void excluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelecaoRateioItem itemParaExcluir = null;
            // The line to delete is the one whose indicator image is visible; with none visible,
            // only the totals are refreshed.
            foreach (SelecaoRateioItem itemRateio in lancamentosPanel.Children)
            {
                if (itemRateio.indicadorImage.Visibility != Visibility.Visible) continue;
                Rateios.Remove(itemRateio.Rateio);
                itemParaExcluir = itemRateio;
            }

            if (itemParaExcluir != null) lancamentosPanel.Children.Remove(itemParaExcluir);
            AtualizaTotais();
        }

        private void novoRateioButton_Click(object sender, RoutedEventArgs e)
        {
            CriaNovoRateio(null);
        }
        private void CriaNovoRateio(cash_conta_pagar_rateio dadosRateio)
        {
            // Refreshes ValorARatear so a line created without data is preset to what remains,
            // e.g. net 500 with lines totalling 300 gives a new line of 200.
            AtualizaTotais();

            // Lines passed in already carry their value and codes and ignore the remainder.
            var novoRateio = dadosRateio ?? new cash_conta_pagar_rateio { valo_rateio = ValorARatear };

            Rateios.Add(novoRateio);

            var itemRateio = new SelecaoRateioItem(novoRateio, ContaPagar, false);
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
            itemRateio.valorTextBox.LostFocus += (o, args) =>
            {
                AtualizaTotais();
                // For a newly created line an overshoot removes the line and its rateio entirely.
                if (ValorARatear < 0)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O valor do rateio não pode ser superior ao valor a ratear.", CorFundo.Amarela);
                    lancamentosPanel.Children.Remove(itemRateio);
                    Rateios.Remove(novoRateio);
                    AtualizaTotais();
                    if (itemRateio.centroCustoComboBox.IsEnabled)
                        itemRateio.centroCustoComboBox.Focus();
                    else
                        itemRateio.contaOperacionalComboBox.Focus();
                }

                // The simulated Insert goes through the window's key handling, which adds another
                // line only while the new-line button is visible.
                if (ValorARatear > 0)
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Insert);
            };
            itemRateio.LostFocus += (o, args) => { AtualizaTotais(); };
            itemRateio.veiculoMaquinaComboBox.LostKeyboardFocus += (o, args) =>
            {
                if (args.NewFocus is TitaniumButton)
                {
                    AtualizaTotais();
                    if (ValorARatear > 0 && itemRateio.Rateio.valo_rateio > 0)
                        novoRateioButton_Click(null, null);
                }
            };
            // Focus lands on the new line so the user can type straight into it.
            itemRateio.Focus();
        }

        #endregion

        #region "Eventos de Botões"

        /// <summary>
        /// Window-wide shortcuts: F9 confirms, Ctrl+T splits over all vehicles, Escape cancels,
        /// Insert adds a line, Ctrl+Delete removes the marked line.
        /// </summary>
        private void SelecaoRateio_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }
            else if (e.Key == Key.T && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
            {
                TodosVeiculoMaquinaButton_OnClick(null, null);
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            else if (e.Key == Key.Insert && novoRateioButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                novoRateioButton_Click(sender, e);
            }
            else if (e.Key == Key.Delete && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
            {
                e.Handled = true;
                excluirButton_OnClick(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// Splits the amount evenly over every vehicle/machine of the first line's list (less its
        /// first entry, the "all" choice), keeping the first line's cost centre and operating
        /// account; the last share takes the rounding residue. Used once, then the button hides.
        /// </summary>
        private void TodosVeiculoMaquinaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Also guards the Ctrl+T shortcut, which would otherwise repeat the split after the
            // button is hidden.
            if (todosVeiculoMaquinaButton.Visibility != Visibility.Visible) return;
            if (lancamentosPanel.Children.Count == 0) return;
            // The vehicle list and both codes are read from the first line before the panel is
            // cleared, since clearing discards those controls.
            var primeiraLinha = (SelecaoRateioItem) lancamentosPanel.Children[0];
            var listaVeiculos = ((System.Collections.Generic.IEnumerable<ItemCaixaCombinacao>) primeiraLinha.veiculoMaquinaComboBox.ItemsSource).Skip(1).ToList();
            if (listaVeiculos.Count == 0) return;

            var valorTotal = ContaPagar.valo_liquido ?? 0;
            var codigoCentroCusto = (short?) primeiraLinha.centroCustoComboBox.SelectedValue;
            var codigoContaOperacional = (short?) primeiraLinha.contaOperacionalComboBox.SelectedValue;

            Rateios.Clear();
            lancamentosPanel.Children.Clear();

            // For example, 100.00 over three vehicles gives 33.33 each, and the last line takes
            // 100.00 - 66.66 = 33.34, so the lines always add up to the net value.
            var parcela = Math.Round(valorTotal / listaVeiculos.Count, 2, MidpointRounding.AwayFromZero);
            foreach (var item in listaVeiculos)
            {
                var rateio = new cash_conta_pagar_rateio
                {
                    valo_rateio = item.Equals(listaVeiculos.Last()) ? valorTotal - parcela * (listaVeiculos.Count - 1) : parcela,
                    codi_veiculo_maquina = item.chaveNumerica,
                    codi_centro_custo = codigoCentroCusto,
                    codi_conta_operacional = codigoContaOperacional
                };
                // Each call refreshes the totals before adding its line, so after the loop
                // ValorARatear reaches zero and the new-line button hides.
                CriaNovoRateio(rateio);
            }

            todosVeiculoMaquinaButton.Visibility = Visibility.Hidden;
        }
    }
}
