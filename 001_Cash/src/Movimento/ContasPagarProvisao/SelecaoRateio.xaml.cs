/*
 * Lets the user split a payable provision's total (valo_total) into allocation lines, one
 * cash_conta_pagar_provisao_rateio entity per SelecaoRateioItem row in lancamentosPanel. Rateios
 * and the panel's children are kept in step by the constructor, CriaNovoRateio, the delete handler
 * and the split-all handler. AtualizaTotais recomputes the remaining amount after every change,
 * and focus and key handlers use that value to add lines, reject over-allocation or confirm.
 * SelecaoSucesso is raised only when every check in confirmarButton_Click passes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;

namespace Cash.Movimento.ContasPagarProvisao
{
    /// <summary>
    /// Interaction logic for SelecaoRateio.xaml
    /// </summary>
    public partial class SelecaoRateio
    {
        /// <summary>
        /// Raised with a null sender and null args. This class does not close the window when it
        /// fires.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public cash_conta_pagar_provisao ContaPagarProvisao;
        /// <summary>
        /// Total minus the sum of all shares, as last set by AtualizaTotais. A negative value means
        /// the shares exceed the total.
        /// </summary>
        public decimal ValorARatear;
        /// <summary>
        /// Holds the same entity objects that the rows in lancamentosPanel edit, so edits to a
        /// row's Rateio show up in these sums.
        /// </summary>
        public ObservableCollection<cash_conta_pagar_provisao_rateio> Rateios { get; set; }

        public SelecaoRateio(Window owner, cash_conta_pagar_provisao contaPagarProvisao)
        {
            Owner = owner;
            ContaPagarProvisao = contaPagarProvisao;
            ValorARatear = 0;
            Rateios = new ObservableCollection<cash_conta_pagar_provisao_rateio>();
            InitializeComponent();
            // Rateios is still empty here, so ValorARatear equals the full total. The else branch
            // relies on this when it creates the first line.
            AtualizaTotais();
            if (ContaPagarProvisao.cash_conta_pagar_provisao_rateio.Count > 0)
            {
                foreach (var rateio in ContaPagarProvisao.cash_conta_pagar_provisao_rateio)
                {
                    // Each share is added to Rateios before its row is built, so the totals
                    // include it from the start.
                    Rateios.Add(rateio);
                    var itemRateio = new SelecaoRateioItem(rateio, ContaPagarProvisao, false);
                    itemRateio.excluirButton.Click += excluirButton_OnClick;
                    itemRateio.PreviewKeyDown += (o, args) =>
                    {
                        if (args.Key == Key.Delete && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                        {
                            // Ctrl+Delete does not act on this row directly: the delete handler
                            // removes the row whose indicator image is visible.
                            excluirButton_OnClick(null,null);
                            args.Handled = true;
                        }
                    };
                    lancamentosPanel.Children.Add(itemRateio);
                    // If the remainder goes negative, this share is reset to zero rather than the
                    // row being removed. For example, with a total of 100 and shares of 60 and 50,
                    // the remainder is -10 and the share just edited becomes 0. A positive
                    // remainder adds a new line.
                    itemRateio.valorTextBox.LostFocus += (o, args) =>
                    {
                        AtualizaTotais();
                          if (ValorARatear < 0)
                            {
                                Titanium.Controles.MensagemAlerta.Exibe(
                                    Login.UsuarioRegistrado.nome_usuario +
                                    ", O valor do rateio não pode ser superior ao valor a ratear.",
                                    CorFundo.Vermelho);
                                itemRateio.Rateio.valo_rateio = 0;
                                AtualizaTotais();
                                if (itemRateio.centroCustoComboBox.IsEnabled)
                                    itemRateio.centroCustoComboBox.Focus();
                                else
                                    itemRateio.contaOperacionalComboBox.Focus();
                            }
                          else if (ValorARatear > 0)
                                novoRateioButton_Click(null, null);


                    };
                    itemRateio.LostFocus += (o, args) => { AtualizaTotais(); };
                    // Moving from the vehicle combo to a button adds a line only when money
                    // remains and this row already has a positive share.
                    itemRateio.veiculoMaquinaComboBox.LostKeyboardFocus += (o, args) =>
                    {
                        if (args.NewFocus is TitaniumButton)
                        {
                            AtualizaTotais();
                            if(ValorARatear > 0 && itemRateio.Rateio.valo_rateio > 0)
                                novoRateioButton_Click(null, null);
                        }
                    };
                }
                AtualizaTotais();
                // Puts the cursor on the last existing row.
                lancamentosPanel.Children[lancamentosPanel.Children.Count-1].Focus();
            }
            else
            {
                // With no saved shares, a single line is created that holds the whole total.
                CriaNovoRateio(null);
            }
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // The checks run in order and show only the first failure: a missing cost centre or
            // operating account, then under-allocation, then a zero accounting account when
            // accounting is in use.
            if (Rateios.Any(Rateio => Rateio.codi_centro_custo == null ||
                                      Rateio.codi_conta_operacional == null))
                Titanium.Controles.MensagemAlerta.Exibe(
                    Titanium.Login.UsuarioRegistrado.nome_usuario +
                    ", não é possível prosseguir pois nem todas as contas operacionais, máquinas ou centros de custos " +
                    "foram selecionados. Por favor, verifique.", CorFundo.Vermelho);
            else if (Rateios.Sum(p => p.valo_rateio) < ContaPagarProvisao.valo_total)
            {
                Titanium.Controles.MensagemAlerta.Exibe(
                    Titanium.Login.UsuarioRegistrado.nome_usuario + ", faça o Rateio da Provisão.",
                    CorFundo.Vermelho);
            }
            else if (Titanium.Login.UtilizaContabilidade && Rateios.Any(p => p.codi_conta_radar == 0))
                Titanium.Controles.MensagemAlerta.Exibe(
                    Titanium.Login.UsuarioRegistrado.nome_usuario + ", por favor informe a Conta Contábil.");
            else
                SelecaoSucesso?.Invoke(null, null);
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

        void AtualizaTotais()
        {
            // Uses valo_total directly, so a null total would throw here.
            valorContaLabel.Content = string.Format("{0:c}", ContaPagarProvisao.valo_total);
            valorRateadoLabel.Content = Rateios.Sum(p => p.valo_rateio).Value.ToString("c");
            ValorARatear = (Rateios != null)
                ? ContaPagarProvisao.valo_total.Value - Rateios.Sum(p => p.valo_rateio).Value
                : 0;
            valorARatearLabel.Content = ValorARatear.ToString("c");
            // Shown for any nonzero remainder, including a negative one. The Insert key handler
            // depends on this visibility.
            novoRateioButton.Visibility =
                ValorARatear != 0 ? Visibility.Visible : Visibility.Hidden;
        }

        private void excluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelecaoRateioItem selecao = null;
            // The cast assumes every child is a SelecaoRateioItem, which holds because only these
            // are added to the panel.
            foreach (SelecaoRateioItem stackPanel in lancamentosPanel.Children)
            {
                if (stackPanel.indicadorImage.Visibility == Visibility.Visible)
                {
                    Rateios.Remove(stackPanel.Rateio);
                    selecao = stackPanel;
                }
            }
            if (selecao != null)
                lancamentosPanel.Children.Remove(selecao);
            AtualizaTotais();

        }

        private void novoRateioButton_Click(object sender, RoutedEventArgs e)
        {
            CriaNovoRateio(null);
        }

        /// <summary>
        /// With null, the new share gets the whole current remainder. With data, as passed by the
        /// split-all handler, that data is used as it is.
        /// </summary>
        void CriaNovoRateio(cash_conta_pagar_provisao_rateio dadosRateio)
        {
            // Refreshes ValorARatear before it seeds the new share.
            AtualizaTotais();

            var novoRateio = dadosRateio ?? new cash_conta_pagar_provisao_rateio()
            {
                valo_rateio = ValorARatear
            };

            Rateios.Add(novoRateio);

            var itemRateio = new SelecaoRateioItem(novoRateio, ContaPagarProvisao, false);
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
            itemRateio.valorTextBox.LostFocus += (o, args) =>
            {
                AtualizaTotais();
                if (ValorARatear < 0)
                {
                    Titanium.Controles.MensagemAlerta.Exibe(
                        Titanium.Login.UsuarioRegistrado.nome_usuario +
                        ", O valor do rateio não pode ser superior ao valor a ratear.",
                        CorFundo.Vermelho);
                    // Unlike rows loaded in the constructor, a new row that overshoots is removed
                    // entirely, both from the panel and from Rateios.
                    lancamentosPanel.Children.Remove(itemRateio);
                    Rateios.Remove(novoRateio);
                    AtualizaTotais();
                    if (itemRateio.centroCustoComboBox.IsEnabled)
                        itemRateio.centroCustoComboBox.Focus();
                    else
                        itemRateio.contaOperacionalComboBox.Focus();
                }

                // Simulates an Insert keypress. It reaches SelecaoRateio_OnPreviewKeyDown, which
                // adds a line only while novoRateioButton is visible.
                if (ValorARatear > 0)
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Insert);
            };
            itemRateio.LostFocus += (o, args) => { AtualizaTotais(); };
            itemRateio.veiculoMaquinaComboBox.LostKeyboardFocus += (o, args) =>
            {
                if (args.NewFocus is TitaniumButton)
                {
                    AtualizaTotais();
                    if(ValorARatear > 0 && itemRateio.Rateio.valo_rateio > 0)
                        novoRateioButton_Click(null, null);
                }
            };
            itemRateio.Focus();
        }

        /// <summary>
        /// Each key test is separate: F9 confirms, Ctrl+T splits over all vehicles, Escape closes,
        /// Insert adds a line, Ctrl+Delete deletes the marked line.
        /// </summary>
        private void SelecaoRateio_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }

            if (e.Key == Key.T && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                TodosVeiculoMaquinaButton_OnClick(null, null);
                e.Handled = true;
            }

            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null,null);
            }

            if (e.Key == Key.Insert && novoRateioButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                novoRateioButton_Click(sender, e);
            }

            if (e.Key == Key.Delete && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;
                excluirButton_OnClick(sender,e);
            }
        }

        /// <summary>
        /// Splits the amount evenly over every vehicle/machine of the first line's list (less its
        /// first entry, the "all" choice), keeping the first line's cost centre and operating
        /// account; the last share takes the rounding residue. Used once, then the button hides.
        /// </summary>
        private void TodosVeiculoMaquinaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Once the button is collapsed after one use, Ctrl+T does nothing.
            if (todosVeiculoMaquinaButton.Visibility != Visibility.Visible) return;
            if (lancamentosPanel.Children.Count == 0) return;
            var primeiraLinha = (SelecaoRateioItem) lancamentosPanel.Children[0];
            // The cast requires the first row's combo to be bound to ItemCaixaCombinacao items.
            var listaVeiculos = ((System.Collections.Generic.IEnumerable<ItemCaixaCombinacao>) primeiraLinha.veiculoMaquinaComboBox.ItemsSource).Skip(1).ToList();
            if (listaVeiculos.Count == 0) return;

            // A null total is treated as zero, so every share would be zero.
            var valorTotal = ContaPagarProvisao.valo_total ?? 0;
            // SelectedValue must be a boxed short or null. Any other type throws
            // InvalidCastException.
            var codigoCentroCusto = (short?) primeiraLinha.centroCustoComboBox.SelectedValue;
            var codigoContaOperacional = (short?) primeiraLinha.contaOperacionalComboBox.SelectedValue;

            // Every existing line and share is discarded before the even split is built.
            Rateios.Clear();
            lancamentosPanel.Children.Clear();

            // For example, a total of 100 over 3 vehicles gives 33.33 each, and the last share
            // becomes 100 - 33.33 × 2 = 33.34.
            var parcela = Math.Round(valorTotal / listaVeiculos.Count, 2, MidpointRounding.AwayFromZero);
            foreach (var item in listaVeiculos)
            {
                var rateio = new cash_conta_pagar_provisao_rateio
                {
                    valo_rateio = item.Equals(listaVeiculos.Last()) ? valorTotal - parcela * (listaVeiculos.Count - 1) : parcela,
                    codi_veiculo_maquina = item.chaveNumerica,
                    codi_centro_custo = codigoCentroCusto,
                    codi_conta_operacional = codigoContaOperacional
                };
                // Each call also refreshes the totals and wires up the same row handlers as a
                // manually added line.
                CriaNovoRateio(rateio);
            }

            todosVeiculoMaquinaButton.Visibility = Visibility.Collapsed;
        }
    }
}
