/*
 * Splits the absolute value of a sales return's exchange balance into payment installments, one
 * SelecaoPagamentoSaldoDevolucaoItem row per installment in a stack panel. The constructor builds
 * a proportion map per account and cost-center pair, then either opens one row for the whole
 * balance or one row per stored installment plus a row for any shortfall. After a row is saved,
 * its ParcelaGravada handler refreshes the totals and may append a row holding the remaining
 * amount. Finalizing saves rows not yet saved and sets pagamentoFinalizado before closing; closing
 * by button or Escape leaves it false.
 */
using MouseKeyboardLibrary;
using Ralritor.Movimento.Venda;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using TextBox = System.Windows.Controls.TextBox;
using System.Windows.Input;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.DevolucaoVenda
{
    /// <inheritdoc cref="Window" />
    /// <summary>
    ///     Lógica interna para SelecaoPagamentoSaldoDevolucao.xaml
    /// </summary>
    // ReSharper disable once RedundantExtendsListEntry
    public partial class SelecaoPagamentoSaldoDevolucao : Window
    {
        /// <summary>
        /// Return being paid out. Every read of valo_saldo_devolucao_troca uses .Value and
        /// Math.Abs, so the balance must be set, and its sign is ignored for installment amounts.
        /// </summary>
        public ralritor_devolucao_venda DevolucaoAtual;
        public RalritorEntidades Contexto;
        /// <summary>
        /// True only after finalizarButton_Click; fecharButton_OnClick resets it to false, so it
        /// tells whether the window ended by finalizing.
        /// </summary>
        public bool pagamentoFinalizado = false;
        /// <summary>
        /// Share of the balance per account and cost center. For example, groups totalling 30 and
        /// 70 against a balance of -100 give 0.3 and 0.7.
        /// </summary>
        public Dictionary<ChaveCompostaRateio, decimal> ProporcaoRateio;

        public SelecaoPagamentoSaldoDevolucao(RalritorEntidades contexto,
                                              ralritor_devolucao_venda devolucaoAtual)
        {
            Contexto = contexto;
            DevolucaoAtual = devolucaoAtual;
            InitializeComponent();

            ProporcaoRateio = new Dictionary<ChaveCompostaRateio, decimal>();
            // Items whose product or department is missing are dropped. The rest are grouped by
            // the department's sale operating account and cost center.
            var itensRateio = devolucaoAtual.ralritor_devolucao_venda_item
                                            .Where(p => p.ralritor_produto != null &&
                                                        p.ralritor_produto.ralritor_departamento_produto != null)
                                            .GroupBy(p => new
                                                          {
                                                              p.ralritor_produto.ralritor_departamento_produto
                                                               .codi_conta_operacional_venda_emp1,
                                                              p.ralritor_produto.ralritor_departamento_produto
                                                               .codi_centro_custo_venda_emp1
                                                          }).ToList();
            // No entry is added when the balance is zero, which also avoids dividing by zero.
            // Groups whose account or cost center is null or zero are skipped too.
            foreach (var agruparItensDevolucao in itensRateio)
                if (DevolucaoAtual.valo_saldo_devolucao_troca.Value != 0 &&
                    !agruparItensDevolucao.Key.codi_centro_custo_venda_emp1.EstaNuloOuZero() &&
                    !agruparItensDevolucao.Key.codi_conta_operacional_venda_emp1.EstaNuloOuZero())
                    ProporcaoRateio.Add(new ChaveCompostaRateio
                                        {
                                            CodigoCentroDeCustos =
                                                agruparItensDevolucao.Key.codi_centro_custo_venda_emp1.Value,
                                            CodigoContaOperacional =
                                                agruparItensDevolucao.Key.codi_conta_operacional_venda_emp1.Value
                                        }, agruparItensDevolucao.Sum(p => p.valo_total) /
                                           Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value));

            // With no stored installments, a single installment is built in memory for the full
            // absolute balance, with installment number 1 and modality 1.
            if (!devolucaoAtual.ralritor_devolucao_venda_parcela.Any())
            {
                var devolucaoVendaParcela =
                    new ralritor_devolucao_venda_parcela {nume_parcela = 1, nume_modalidade = 1, valo_parcela = Math
                                                                                                          .Abs(DevolucaoAtual
                                                                                                              .valo_saldo_devolucao_troca
                                                                                                              .Value)
                    };
                var itemParcela = new SelecaoPagamentoSaldoDevolucaoItem(devolucaoVendaParcela,
                                                                         Contexto);
                parcelasStackPanel.Children.Add(itemParcela);
                // After the row is saved, the totals are refreshed. If it is the last row, the
                // unpaid remainder (absolute balance minus the sum of stored installments) opens a
                // new row when positive. Otherwise the first row's value turns blue and focus
                // moves to the next row's value box.
                itemParcela.ParcelaGravada += (o,
                                               args) =>
                {
                    finalizarButton.Focus();
                    AtualizaTotalizadores();
                    if (parcelasStackPanel.Children.IndexOf(itemParcela) == parcelasStackPanel.Children.Count - 1)
                    {
                        var sobraValor = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value) -
                                         DevolucaoAtual.ralritor_devolucao_venda_parcela
                                                       .Sum(p => p.valo_parcela);
                        if (sobraValor > 0)
                            IncluirParcela(sobraValor);
                        else
                            finalizarButton.Focus();
                    }
                    else
                    {
                        (parcelasStackPanel.Children[0] as SelecaoPagamentoSaldoDevolucaoItem).valorParcelaTextBox
                         .Foreground = Brushes.Blue;
                        (parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemParcela) + 1] as
                             SelecaoPagamentoSaldoDevolucaoItem)
                           .valorParcelaTextBox.Focus();
                    }
                };
                // Sums the values of the rows on screen. With only the new full-balance row
                // present, diffVPT is zero, so the first row's text box simply shows the full
                // balance.
                var totalValorParcelas =
                    parcelasStackPanel.FindChildren<SelecaoPagamentoSaldoDevolucaoItem>()
                                      .Sum(p => p.Parcela.valo_parcela);
                var diffVPT = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value) - totalValorParcelas;
                var itemModel = parcelasStackPanel.FindChildren<SelecaoPagamentoSaldoDevolucaoItem>().First()
                                                  .Parcela.valo_parcela + diffVPT;
                // The format adds group separators and two decimals. For example, 150.5 is shown
                // as 150.50 under the current culture's separators.
                parcelasStackPanel.FindChildren<SelecaoPagamentoSaldoDevolucaoItem>().First()
                                             .valorParcelaTextBox.Text =
                    string.Format("{0:###,###,##0.00}", itemModel);
            }
            else
            {
                // One row per stored installment. Unlike the other handlers, this one opens a new
                // row for any positive remainder, whatever the row's position.
                foreach (var devolucaoVendaParcela in devolucaoAtual.ralritor_devolucao_venda_parcela)
                {
                    var itemParcela = new SelecaoPagamentoSaldoDevolucaoItem(devolucaoVendaParcela,
                                                                             Contexto);
                    parcelasStackPanel.Children.Add(itemParcela);
                    itemParcela.ParcelaGravada += (o,
                                                   args) =>
                    {
                        finalizarButton.Focus();
                        AtualizaTotalizadores();
                        var valorRestante = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value) -
                                            DevolucaoAtual.ralritor_devolucao_venda_parcela
                                                          .Sum(p => p.valo_parcela);
                        if (valorRestante > 0) IncluirParcela(valorRestante);
                    };
                }

                // If the stored installments do not cover the balance, a row for the difference is
                // added. For example, a balance of 200 with 120 stored adds a row of 80.
                var valorRestante2 = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value) -
                                     DevolucaoAtual.ralritor_devolucao_venda_parcela
                                                   .Sum(p => p.valo_parcela);
                if (valorRestante2 > 0) IncluirParcela(valorRestante2);
            }
            // Both branches leave at least one row in the panel, so the Children[0] accesses that
            // follow have a row to work on.
            AtualizaTotalizadores();

            (parcelasStackPanel.Children[0] as SelecaoPagamentoSaldoDevolucaoItem).valorParcelaTextBox.Foreground =
                Brushes.Blue;
            (parcelasStackPanel.Children[0] as SelecaoPagamentoSaldoDevolucaoItem).valorParcelaTextBox.Focus();
        }

        /// <summary>
        /// valorDigitado adds an amount not yet stored to the paid total. The amount to pay is
        /// clamped at zero, so balance 100, stored 60 and typed 50 show paid 110 and to pay 0.
        /// </summary>
        public void AtualizaTotalizadores(decimal valorDigitado = 0)
        {
            saldoDevolucaoLabel.Content = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value);
            var valorPago = DevolucaoAtual.ralritor_devolucao_venda_parcela
                                          .Sum(p => p.valo_parcela) + valorDigitado;
            valorPagoLabel.Content = valorPago;
            var valorAPagar = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value) - valorPago;
            valorPagarLabel.Content = valorAPagar > 0 ? valorAPagar : 0;
        }

        /// <summary>
        /// Refuses a new row while any row still shows its save button, and focuses that button. A
        /// negative remainder is clamped to 0 for the new row.
        /// </summary>
        private void incluirButton_OnClick(object sender,
                                           RoutedEventArgs e)
        {
            var sobraValor = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value) -
                             DevolucaoAtual.ralritor_devolucao_venda_parcela.Sum(p => p.valo_parcela);
            foreach (SelecaoPagamentoSaldoDevolucaoItem itemParcela in parcelasStackPanel.Children)
                if (itemParcela.gravarButton.Visibility == Visibility.Visible)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                         ", é necessário gravar todas as parcelas antes de incluir uma nova.");
                    itemParcela.gravarButton.Focus();
                    return;
                }

            IncluirParcela(sobraValor > 0 ? sobraValor : 0);
        }

        /// <summary>
        /// The installment number is the stored count plus one, with modality 1 and no due date.
        /// Rows shown but not yet stored do not raise the count.
        /// </summary>
        private void IncluirParcela(decimal valor = 0)
        {
            var devolucaoVendaParcela =
                new ralritor_devolucao_venda_parcela
                {
                    nume_parcela = (short) (DevolucaoAtual.ralritor_devolucao_venda_parcela.Count() + 1),
                    nume_modalidade = 1,
                    valo_parcela = valor,
                    data_vencimento = null
                };
            var itemParcela = new SelecaoPagamentoSaldoDevolucaoItem(devolucaoVendaParcela,
                                                                     Contexto);
            // Same flow as the constructor's handler, except that a row which is not last moves
            // focus to the next row's save button, not its value box, and leaves the colours
            // alone.
            itemParcela.ParcelaGravada += (o,
                                           args) =>
            {
                finalizarButton.Focus();
                AtualizaTotalizadores();
                if (parcelasStackPanel.Children.IndexOf(itemParcela) == parcelasStackPanel.Children.Count - 1)
                {
                    var sobraValor = Math.Abs(DevolucaoAtual.valo_saldo_devolucao_troca.Value) -
                                     DevolucaoAtual.ralritor_devolucao_venda_parcela
                                                   .Sum(p => p.valo_parcela);
                    if (sobraValor > 0)
                        IncluirParcela(sobraValor > 0 ? sobraValor : 0);
                    else
                        finalizarButton.Focus();
                }
                else
                {
                    (parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemParcela) + 1] as
                         SelecaoPagamentoSaldoDevolucaoItem).gravarButton.Focus();
                }
            };
            parcelasStackPanel.Children.Add(itemParcela);
            // Sends a synthetic Enter keystroke to whatever has focus before focus moves to the
            // new row's payment-method combo box.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            itemParcela.meioDePagamentoComboBox.Focus();
        }

        /// <summary>
        /// Keyboard shortcuts are Escape to close without finalizing, F9 to finalize and Insert to
        /// add a row. Each calls the button handler with null arguments and marks the key handled.
        /// </summary>
        private void SelecaoPagamentoSaldoDevolucao_PreviewKeyDown(object sender,
                                                                   KeyEventArgs e)
        {
            var ctrl = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
            //Ignora se já foi tratado
            if (e.Handled)
                return;
            // Skips the Control keys themselves (LeftCtrl, RightCtrl), whose names contain "Ctrl".
            if (e.Key.ToString().Contains("Ctrl"))
                return;
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // ReSharper disable once ExpressionIsAlwaysNull
                fecharButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                // ReSharper disable once ExpressionIsAlwaysNull
                finalizarButton_Click(null, null);
            }

            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                // ReSharper disable once ExpressionIsAlwaysNull
                incluirButton_OnClick(null, null);
            }
        }

        private void fecharButton_OnClick(object sender,
                                          RoutedEventArgs e)
        {
            pagamentoFinalizado = false;
            Close();
        }

        private void finalizarButton_Click(object sender,
                                           RoutedEventArgs e)
        {
            // Set before saving, so the flag is true even if a save fails to complete.
            pagamentoFinalizado = true;
            // ToList takes a snapshot first, so the loop does not depend on Children if the panel
            // changes while rows are being saved.
            foreach (var parcelaItem in parcelasStackPanel.Children.Cast<SelecaoPagamentoSaldoDevolucaoItem>()
                                                          .Where(parcelaItem => parcelaItem.gravarButton.Visibility ==
                                                                                Visibility.Visible).ToList())
                parcelaItem.GravarParcela();
            Close();
        }

        private void Window_Closed(object sender,
                                   EventArgs e)
        {
            // Runs on every close path, because finalizing, the close button and Escape all end in
            // Close().
            GerenciadorMemoria.LimpaLixo();
        }
    }
}
