/*
 * Lets the user split a received cheque's value across several allocation rows, each shown as a
 * SelecaoRateioItem in lancamentosPanel and backed by an entry in Rateios. The panel children and
 * Rateios are kept in step by hand, and AtualizaTotais recomputes the remaining amount after every
 * change. That remainder decides whether the add button is shown and seeds the value of each new
 * row. Keyboard shortcuts duplicate the buttons, and confirmation only raises SelecaoSucesso after
 * every row has a cost centre and an operational account.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity.Migrations;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Titanium.Controles;
using static Titanium.Login;
using UserControl = System.Windows.Controls.UserControl;
// ReSharper disable InconsistentlySynchronizedField

namespace Cash.Movimento.ChequesRecebidos
{
    public partial class SelecaoRateio : Window
    {
        /// <summary>
        /// Raised by confirmarButton_Click only after validation passes; the window does not close
        /// itself on success.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        private ObservableCollection<cash_cheque_recebido_rateio> _rateios;
        public cash_cheque_recebido ChequeRecebido;
        /// <summary>
        /// Cheque value minus the sum of all row values, set by AtualizaTotais; a negative value
        /// means the rows exceed the cheque.
        /// </summary>
        public decimal ValorARatear;

        public ObservableCollection<cash_cheque_recebido_rateio> Rateios
        {
            get => _rateios;
            set => _rateios = value;
        }

        /// <summary>
        /// Loads the cheque's existing rows if it has any, otherwise opens with one new row holding
        /// the full cheque value.
        /// </summary>
        public SelecaoRateio(Window owner, cash_cheque_recebido chequeRecebido)
        {
            Owner = owner;
            ChequeRecebido = chequeRecebido;
            ValorARatear = 0;
            _rateios = new ObservableCollection<cash_cheque_recebido_rateio>();

            InitializeComponent();
            // Runs after InitializeComponent because it writes to the labels; with no rows yet it
            // sets ValorARatear to the whole cheque value.
            AtualizaTotais();
            
            if (ChequeRecebido.cash_cheque_recebido_rateio.Count > 0)
            {
                foreach (var rateio in ChequeRecebido.cash_cheque_recebido_rateio)
                {
                    _rateios.Add(rateio);
                    
                    // The third argument is whether data_baixa is set on the cheque; rows created
                    // later always pass false.
                    var itemRateio = new SelecaoRateioItem(rateio, ChequeRecebido, ChequeRecebido.data_baixa != null);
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

                    // If the edited value pushes the total past the cheque, the row is reset to
                    // zero and focus goes to its cost centre combo.
                    itemRateio.valorTextBox.LostFocus += (o, args) =>
                    {
                        AtualizaTotais();
                        if (ValorARatear < 0)
                        {
                            MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O valor do rateio não pode ser superior ao valor a ratear.",
                                CorFundo.Vermelho);
                            itemRateio.Rateio.valo_rateio = 0;
                            AtualizaTotais();
                            itemRateio.centroCustoComboBox.Focus();
                        }
                    };
                    itemRateio.LostFocus += (o, args) =>
                    {
                        AtualizaTotais();
                    };
                    // Tabbing from the vehicle combo onto a button adds another row automatically
                    // while money is still unallocated and this row has a positive value.
                    itemRateio.veiculoMaquinaComboBox.LostKeyboardFocus += (o, args) =>
                    {
                        if (args.NewFocus is TitaniumButton)
                        {
                            AtualizaTotais();
                            if (ValorARatear > 0 && (itemRateio.Rateio.valo_rateio > 0))
                                novoRateioButton_Click(null, null);
                        }
                    };
                }
                AtualizaTotais();
            }
            else
            {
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
            else if (e.Key == Key.Insert)
            {
                // The add button is hidden when nothing remains to allocate, so Insert does
                // nothing in that case.
                if (novoRateioButton.Visibility == Visibility.Visible)
                {
                    e.Handled = true;
                    novoRateioButton_Click(sender, e);    
                }
            }
            else if (e.Key == Key.Delete && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;
                excluirButton_OnClick(sender, e);
            }
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Moving focus here makes the edited row's LostFocus handlers run first, so totals and
            // values are current before validation.
            confirmarButton.Focus();

            // Only the cost centre and operational account are checked; a row with either unset
            // blocks confirmation.
            if (Rateios.Any(Rateio => Rateio.codi_centro_custo == null || Rateio.codi_conta_operacional == null))
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, não é possível prosseguir pois nem todas as contas operacionais, máquinas ou centros de custos foram selecionados. Por favor, verifique.", CorFundo.Vermelho);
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

        private void AtualizaTotais()
        {
            valorContaLabel.Content = $@"{ChequeRecebido.valo_cheque:c}";
            valorRateadoLabel.Content = $@"{Rateios.Sum(p => p.valo_rateio):c}";

            // Example: cheque 500.00 with rows 200.00 and 250.00 gives 50.00 and keeps the add
            // button visible; exactly 0 hides it. Requires valo_cheque to have a value.
            ValorARatear = Rateios != null ? (ChequeRecebido.valo_cheque.Value - Rateios.Sum(p => p.valo_rateio).Value) : 0;
            valorARatearLabel.Content = $@"{ValorARatear:c}";
            novoRateioButton.Visibility = (ValorARatear == 0) ? Visibility.Hidden : Visibility.Visible;
        }

        private void excluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelecaoRateioItem rateioItem = null;

            // Every child is cast to SelecaoRateioItem; the row whose indicator image is visible
            // is treated as the selected one.
            foreach (SelecaoRateioItem child in lancamentosPanel.Children)
            {
                if (child.indicadorImage.Visibility == Visibility.Visible)
                {
                    // Rateios and the panel are updated separately, since neither tracks the
                    // other.
                    Rateios.Remove(child.Rateio);
                    rateioItem = child;
                }
            }

            if (rateioItem != null) 
                lancamentosPanel.Children.Remove(rateioItem);

            AtualizaTotais();
        }

        private void novoRateioButton_Click(object sender, RoutedEventArgs e)
        {
            CriaNovoRateio(null);
        }

        /// <summary>
        /// Passing null creates a row whose value is the current remainder; passing data adds that
        /// row as given.
        /// </summary>
        private void CriaNovoRateio(cash_cheque_recebido_rateio dadosRateio)
        {
            // Refreshes ValorARatear first so the default value reflects the rows as they stand
            // now.
            AtualizaTotais();

            var rateio = dadosRateio ??
                         new cash_cheque_recebido_rateio
                         {
                             valo_rateio = ValorARatear
                         };

            Rateios.Add(rateio);

            var itemRateio = new SelecaoRateioItem(rateio, ChequeRecebido, false);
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
            // Focus lands on the new row's cost centre combo so entry can continue from the
            // keyboard.
            itemRateio.centroCustoComboBox.Focus();

            itemRateio.valorTextBox.LostFocus += (o, args) =>
            {
                AtualizaTotais();
                if (ValorARatear < 0)
                {
                    // Unlike rows loaded in the constructor, new rows send focus back to the value
                    // box with its text selected.
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O valor do rateio não pode ser superior ao valor a ratear.", CorFundo.Vermelho);
                    itemRateio.Rateio.valo_rateio = 0;
                    AtualizaTotais();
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
                    if ((ValorARatear > 0) && (itemRateio.Rateio.valo_rateio > 0))
                        novoRateioButton_Click(null, null);
                }
            };
        }

        /// <summary>
        /// Starts on the first row's cost centre combo when rows exist, otherwise on the confirm
        /// button.
        /// </summary>
        private void SelecaoRateio_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (Rateios.Count > 0)
            {
                ((SelecaoRateioItem)lancamentosPanel.Children[0]).centroCustoComboBox.Focus();
            }
            else
            {
                confirmarButton.Focus();
            }
        }

        private void SelecaoRateio_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F9 confirms; Ctrl+T splits the cheque evenly over all vehicles or machines.
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            } else if (e.Key == Key.T && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                TodosVeiculoMaquinaButton_OnClick(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Replaces all rows with one row per vehicle or machine in the first row's combo list,
        /// copying that row's cost centre and operational account to each.
        /// </summary>
        private void TodosVeiculoMaquinaButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (todosVeiculoMaquinaButton.Visibility == Visibility.Hidden) return;
            if (lancamentosPanel.Children.Count == 0) return;
            var listaVeiculos = (List<ItemCaixaCombinacao>) ((SelecaoRateioItem) lancamentosPanel.Children[0])
                .veiculoMaquinaComboBox.ItemsSource;
            if (listaVeiculos.Count == 0) return;
            // Drops the first entry of the combo's item list, so it gets no row in the split; this
            // changes the list the combo itself uses.
            listaVeiculos.RemoveAt(0);

            var valorTotal = ChequeRecebido.valo_cheque;
            var codigoCentroCusto = (short?) ((SelecaoRateioItem) lancamentosPanel.Children[0]).centroCustoComboBox
                .SelectedValue;
            var codigoContaOperacional = (short?) ((SelecaoRateioItem) lancamentosPanel.Children[0])
                .contaOperacionalComboBox.SelectedValue;

            // Cost centre and account are read before clearing, because clearing removes the row
            // they come from.
            Rateios.Clear();
            lancamentosPanel.Children.Clear();

            foreach (var item in listaVeiculos)
            {
                var rateio = new cash_cheque_recebido_rateio
                {
                    valo_rateio = Math.Round((decimal) (valorTotal / listaVeiculos.Count), 2,
                        MidpointRounding.AwayFromZero),
                    codi_veiculo_maquina = item.chaveNumerica,
                    codi_centro_custo = codigoCentroCusto,
                    codi_conta_operacional = codigoContaOperacional
                };

                // The last row absorbs the rounding gap: cheque 100.00 over 3 gives 33.33 each,
                // the first two sum to 66.66, so the last becomes 33.33 minus (99.99 - 100.00) =
                // 33.34.
                if (item.Equals(listaVeiculos.Last()) && (Rateios.Sum(p => p.valo_rateio) + rateio.valo_rateio != valorTotal))
                    rateio.valo_rateio -=
                        Rateios.Sum(p => p.valo_rateio) + rateio.valo_rateio - ChequeRecebido.valo_cheque.Value;
                CriaNovoRateio(rateio);
            }

            // Hiding the button also makes a second Ctrl+T return immediately at the visibility
            // check.
            todosVeiculoMaquinaButton.Visibility = Visibility.Hidden;
        }
    }
}
