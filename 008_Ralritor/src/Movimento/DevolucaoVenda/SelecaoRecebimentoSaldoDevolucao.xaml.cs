/*
 * Lets the user split the absolute value of a return's balance into payment installments, one
 * SelecaoRecebimentoSaldoDevolucaoItem row per installment in parcelasStackPanel. The constructor
 * also builds ProporcaoRateio, each account/cost-center pair's share of that balance. It then
 * either starts one installment for the whole balance or shows the return's existing installments,
 * topping up with a remainder row. Each row's ParcelaGravada handler refreshes the totals and
 * either adds a row for what is still owed or moves focus on. Closing through finalizar sets
 * pagamentoFinalizado and saves rows whose save button is still visible.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.DevolucaoVenda
{
    /// <summary>
    /// Lógica interna para SelecaoRecebimentoSaldoDevolucao.xaml
    /// </summary>
    public partial class SelecaoRecebimentoSaldoDevolucao : Window
    {
        public ralritor_devolucao_venda DevolucaoAtual;

        public RalritorEntidades Contexto;

        /// <summary>
        /// Only finalizarButton_Click sets this to true; closing by Escape, the close button or the
        /// window frame leaves it false.
        /// </summary>
        public bool pagamentoFinalizado = false;

        /// <summary>
        /// Maps each operational-account and cost-center pair to its fraction of the balance;
        /// filled once in the constructor.
        /// </summary>
        public Dictionary<ChaveCompostaRateio, decimal> ProporcaoRateio;

        public SelecaoRecebimentoSaldoDevolucao(RalritorEntidades contexto, ralritor_devolucao_venda devolucaoAtual)
        {
            Contexto = contexto;

            DevolucaoAtual = devolucaoAtual;

            InitializeComponent();

            ProporcaoRateio = new Dictionary<ChaveCompostaRateio, decimal>();

            // Groups only items whose product has a department, keyed by that department's sales
            // account and cost center.
            var itensComValoresRateados =
                devolucaoAtual.ralritor_devolucao_venda_item.Where(
                    p => p.ralritor_produto != null && p.ralritor_produto.ralritor_departamento_produto != null).
                    GroupBy(
                        devVendaItem =>
                        new {devVendaItem.ralritor_produto.ralritor_departamento_produto.codi_conta_operacional_venda_emp1, 
                            devVendaItem.ralritor_produto.ralritor_departamento_produto.codi_centro_custo_venda_emp1}).ToList();

            foreach (var grupo in itensComValoresRateados)
            {
                // The balance test runs first, so the division below never divides by zero; groups
                // with a null or zero account or cost center get no entry. Each group key is
                // distinct and only non-null values pass, so Add never meets a duplicate key.
                if (DevolucaoAtual.valo_saldo_devolucao_troca.Value != 0 && !grupo.Key.codi_centro_custo_venda_emp1.EstaNuloOuZero() && !grupo.Key.codi_conta_operacional_venda_emp1.EstaNuloOuZero())
                {
                    // Example: groups totaling 30 and 70 with a balance of -100 get 0.3 and 0.7;
                    // if item totals differ from the balance the fractions need not sum to 1.
                    ProporcaoRateio.Add(new ChaveCompostaRateio()
                    {
                        CodigoCentroDeCustos = grupo.Key.codi_centro_custo_venda_emp1.Value,
                        CodigoContaOperacional = grupo.Key.codi_conta_operacional_venda_emp1.Value
                    }, grupo.Sum(p => p.valo_total) / Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value));
                }
            }


            // With no saved installments, a single installment for the full absolute balance is
            // started.
            if (!DevolucaoAtual.ralritor_devolucao_troca_parcela.Any())
            {
                var parcela = new ralritor_devolucao_troca_parcela
                {
                    nume_parcela = 1,
                    nume_modalidade = 1,
                    valo_parcela = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value)
                };

                var itemParcela = new SelecaoRecebimentoSaldoDevolucaoItem(parcela, Contexto);

                parcelasStackPanel.Children.Add(itemParcela);

                itemParcela.ParcelaGravada += (o, args) =>
                {
                    finalizarButton.Focus();

                    AtualizaTotalizadores();

                    // When the saved row is the last one, any unpaid remainder opens a new row.
                    // Otherwise the first row is painted blue and focus moves to the next row's
                    // value box.
                    if (parcelasStackPanel.Children.IndexOf(itemParcela) == parcelasStackPanel.Children.Count - 1)
                    {
                        decimal valorTroco = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value) -
                            DevolucaoAtual.ralritor_devolucao_troca_parcela.Sum(p => p.valo_parcela);

                        if (valorTroco > 0) 
                            IncluirParcela(valorTroco);
                        else
                            finalizarButton.Focus();
                    }
                    else
                    {
                        ((parcelasStackPanel.Children[0] as SelecaoRecebimentoSaldoDevolucaoItem)).valorParcelaTextBox.Foreground = Brushes.Blue;

                        (parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemParcela) + 1] as
                            SelecaoRecebimentoSaldoDevolucaoItem).valorParcelaTextBox.Focus();
                    }

                };

                var faltaPagar = parcelasStackPanel.FindChildren<SelecaoRecebimentoSaldoDevolucaoItem>().
                                                    Sum(p => p.Parcela.valo_parcela);
                var faltaReceber = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value) - faltaPagar;

                // faltaPagar already includes the new row's full value, so faltaReceber is
                // normally 0. Example: balance -250 gives a row of 250, remainder 0, and the box
                // shows "250.00".
                var valorParcela = parcelasStackPanel.FindChildren<SelecaoRecebimentoSaldoDevolucaoItem>().First().Parcela.valo_parcela +  faltaReceber;

                parcelasStackPanel.FindChildren<SelecaoRecebimentoSaldoDevolucaoItem>().First().
                    valorParcelaTextBox.Text = string.Format("{0:###,###,##0.00}", valorParcela);
            }
            else
            {
                // Rebuilds one row per saved installment. Their handler always tops up a positive
                // remainder, whichever row was saved.
                foreach (var meioPagto in devolucaoAtual.ralritor_devolucao_troca_parcela)
                {
                    var parcela = meioPagto;

                    var itemParcela = new SelecaoRecebimentoSaldoDevolucaoItem(parcela, Contexto);

                    parcelasStackPanel.Children.Add(itemParcela);

                    itemParcela.ParcelaGravada += (o, args) =>
                    {
                        finalizarButton.Focus();

                        AtualizaTotalizadores();

                        decimal valorTroco = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value) -
                            DevolucaoAtual.ralritor_devolucao_troca_parcela.Sum(p => p.valo_parcela);

                        if (valorTroco > 0) 
                            IncluirParcela(valorTroco);
                    };
                }

                // Example: balance -300 with saved installments 100 and 150 leaves 50, which opens
                // a third row.
                decimal restante = 
                    Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value) -  DevolucaoAtual.ralritor_devolucao_troca_parcela.Sum(p => p.valo_parcela);

                if (restante > 0)
                    IncluirParcela(restante);
            }

            AtualizaTotalizadores();

            ((parcelasStackPanel.Children[0] as SelecaoRecebimentoSaldoDevolucaoItem)).valorParcelaTextBox.Foreground = Brushes.Blue;

            (parcelasStackPanel.Children[0] as SelecaoRecebimentoSaldoDevolucaoItem).valorParcelaTextBox.Focus();
        }

        /// <summary>
        /// valorDigitado lets a caller show totals that include an amount not yet in the
        /// installment collection. Example: balance -150, saved 100, typed 20 gives received 120
        /// and to pay 30. To pay is clamped at 0 when more is received.
        /// </summary>
        public void AtualizaTotalizadores(decimal valorDigitado = 0)
        {
            saldoDevolucaoLabel.Content = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value);

            decimal valorRecebidoVista = DevolucaoAtual.ralritor_devolucao_troca_parcela.Sum(p => p.valo_parcela) + valorDigitado;

            valorRecebidoLabel.Content = valorRecebidoVista;

            decimal valorAPagar = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value) - valorRecebidoVista;

            valorPagarLabel.Content = valorAPagar > 0 ? valorAPagar : 0;

            if (Owner != null)
            {
            }
        }

        /// <summary>
        /// Refuses to add a row while any row still shows its save button, and focuses that button
        /// instead.
        /// </summary>
        private void incluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            decimal valorTroco = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value) -
                DevolucaoAtual.ralritor_devolucao_troca_parcela.Sum(p => p.valo_parcela);

            foreach (SelecaoRecebimentoSaldoDevolucaoItem parcelaItem in parcelasStackPanel.Children)
            {
                if (parcelaItem.gravarButton.Visibility == Visibility.Visible)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário gravar todas as parcelas antes de incluir uma nova.");

                    parcelaItem.gravarButton.Focus();

                    return;
                }
            }

            // A negative remainder (overpayment) opens a row with value 0.
            IncluirParcela(valorTroco > 0? valorTroco : 0);
        }

        /// <summary>
        /// nume_parcela counts the return's installment collection, not the panel rows. Example: 2
        /// saved installments give number 3.
        /// </summary>
        private void IncluirParcela(decimal valor = 0)
        {
            var parcela = new ralritor_devolucao_troca_parcela
            {
                nume_parcela = (short)(DevolucaoAtual.ralritor_devolucao_troca_parcela.Count() + 1),
                nume_modalidade = 1,
                valo_parcela = valor,
                data_vencimento = null
            };

            var itemParcela = new SelecaoRecebimentoSaldoDevolucaoItem( parcela, Contexto);

            // Unlike the constructor handlers, a non-last row's save moves focus to the next row's
            // save button, not its value box.
            itemParcela.ParcelaGravada += (o, args) =>
            {
                finalizarButton.Focus();

                AtualizaTotalizadores();

                if (parcelasStackPanel.Children.IndexOf(itemParcela) == parcelasStackPanel.Children.Count - 1)
                {
                    decimal valorTroco = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value) - DevolucaoAtual.ralritor_devolucao_troca_parcela.Sum(p => p.valo_parcela);

                    if (valorTroco > 0)
                        IncluirParcela(valorTroco > 0 ? valorTroco : 0);
                    else
                        finalizarButton.Focus();
                }
                else
                {
                    (parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemParcela) + 1] as
                        SelecaoRecebimentoSaldoDevolucaoItem).gravarButton.Focus();
                }
            };


            // The handler is attached before the row is added, so the row's ParcelaGravada is
            // handled from the moment it appears.
            parcelasStackPanel.Children.Add(itemParcela);

            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);

            itemParcela.meioDePagamentoComboBox.Focus();
        }

        private void SelecaoRecebimentoSaldoDevolucao_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var control = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;

            // Skips keys already handled by a child control, and skips the Ctrl keys themselves,
            // whose names contain "Ctrl".
            if (e.Handled) return;

            if (e.Key.ToString().Contains("Ctrl")) return;

            // Escape closes without finishing, F9 finishes and Insert adds a row. The handlers
            // ignore sender and args, so null is passed.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;

                fecharButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;

                finalizarButton_Click(null, null);
            }

            if (e.Key == Key.Insert)
            {
                e.Handled = true;

                incluirButton_OnClick(null, null);
            }
        }

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            pagamentoFinalizado = false;

            Close();
        }

        /// <summary>
        /// The flag is set before saving, so it stays true even though the window closes right
        /// after the saves.
        /// </summary>
        private void finalizarButton_Click(object sender, RoutedEventArgs e)
        {
            pagamentoFinalizado = true;

            var parcelasGravar = new List<SelecaoRecebimentoSaldoDevolucaoItem>();

            // Cast requires every panel child to be a SelecaoRecebimentoSaldoDevolucaoItem.
            // Pending rows are copied into a list first, so saving does not iterate the panel's
            // Children. If a save raises ParcelaGravada, the handlers above may add rows to
            // Children.
            foreach (var parcelaItem in parcelasStackPanel.Children.Cast<SelecaoRecebimentoSaldoDevolucaoItem>().Where(parcelaItem => parcelaItem.gravarButton.Visibility == Visibility.Visible))
            {
                parcelasGravar.Add(parcelaItem);
            }

            foreach (var firstParcela in parcelasGravar.ToList())
            {
                firstParcela.GravarParcela();
            }

            Close();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Runs on every close, whether finished or cancelled.
            GerenciadorMemoria.LimpaLixo();
        }


    }
}
