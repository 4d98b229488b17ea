/*
 * Builds and manages the instalment plan of a pre-sale in a WPF window, with one ParcelaItem
 * control per instalment stacked in parcelasStackPanel. For a sale with no saved instalments, the
 * constructor splits the net value across the payment method's instalment count, adding a cash
 * down payment first when one is required. For a sale that already has instalments, it rebuilds
 * their controls instead. Each control's ParcelaGravada handler refreshes the totals and moves the
 * leftover balance into the next or a new instalment. Closing sets pagamentoFinalizado, which the
 * caller reads to know whether payment was finalized.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Cash.Utilitarios;
using Ralritor.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using RoutedEventArgs = System.Windows.RoutedEventArgs;


namespace Ralritor.Movimento.PreVenda
{
    /// <summary>
    /// Lógica interna para SelecaoParcelas.xaml
    /// </summary>
    public partial class SelecaoParcelas : Window
    {
        #region Propriedades

        /// <summary>
        /// Payment method of the sale, looked up by the sale's method code in the constructor; its
        /// instalment count, down-payment flag and day intervals drive the generated plan.
        /// </summary>
        public cash_forma_pagamento FormaPagamento;

        public ralritor_prevenda VendaAtual;

        public RalritorEntidades Contexto;

        /// <summary>
        /// Set to true only by finalizarButton_Click and to false by fecharButton_OnClick.
        /// </summary>
        public bool pagamentoFinalizado = false;

        public Dictionary<ChaveCompostaRateio, decimal> ProporcaoRateio;
        
        #endregion

        public SelecaoParcelas(ralritor_prevenda vendaAtual, RalritorEntidades contexto)
        {
            InitializeComponent();

            // Static switch on the payment-option control, so it affects every MeioDePagamentoItem
            // and must be set before any item is created.
            MeioDePagamentoItem.OcultaMeioDePagamentoTef = PontoDeAcesso.prov_tef == 0;

            Contexto = contexto;

            VendaAtual = vendaAtual;

            // First throws if the context has no payment method with the sale's code.
            FormaPagamento = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == VendaAtual.codi_forma_pagamento);

            if (!VendaAtual.ralritor_prevenda_parcela.Any())
            {

				// A null or zero count becomes 1, so at least one instalment is always created and
				// the divisions below never divide by zero.
				short? numeroParcelas = FormaPagamento.nume_parcelas == null || FormaPagamento.nume_parcelas == 0 ? 1 : FormaPagamento.nume_parcelas;

                // The down payment is inserted at index 0 of the panel, so later instalment
                // numbers are shifted by one.
                if (FormaPagamento.exig_entrada.EhVerdadeiro()) CriaParcelaEntrada();

                for (short loopParcela = 1; loopParcela <= numeroParcelas; loopParcela++)
                {
                    // Example: net 100.00 over 3 instalments with no down payment gives 33.33
                    // each. With a down payment, the divisor is 4, giving 25.00 each.
                    var parcela = new ralritor_prevenda_parcela
                    {
                        nume_parcela = (short) (FormaPagamento.exig_entrada.EhVerdadeiro() ? loopParcela + 1 : loopParcela),
                        nume_modalidade = FormaPagamento.codi_modalidade_venda,
                        valo_parcela = Math.Round((VendaAtual.valo_liquido.Value / (FormaPagamento.exig_entrada.EhVerdadeiro() ? (numeroParcelas + 1).Value : numeroParcelas.Value)),2, MidpointRounding.AwayFromZero),
                    };

                    // Due dates are computed only for these modalities; other instalments keep a
                    // null due date. The switch uses the loop counter, not nume_parcela, so the
                    // down-payment shift does not change the dates.
                    if (parcela.nume_modalidade == 3 || parcela.nume_modalidade == 5 || parcela.nume_modalidade == 6)
                    {
                        switch (loopParcela)
                        {
                            case 1:
                                parcela.data_vencimento = DateTime.Today.AddDays(FormaPagamento.dias_intervalo_primeira ?? 30);
                                break;
                            case 2:
                                parcela.data_vencimento = DateTime.Today.AddDays(FormaPagamento.dias_intervalo_primeira ?? 30).AddDays(FormaPagamento.dias_intervalo_prim_segunda ?? 30);
                                break;
                            // Example with all intervals defaulted to 30: the 4th instalment is
                            // due 30 + 30 + 2 × 30 = 120 days from today.
                            default:
                                parcela.data_vencimento = DateTime.Today.AddDays(FormaPagamento.dias_intervalo_primeira ?? 30).AddDays(FormaPagamento.dias_intervalo_prim_segunda ?? 30);
                                // Each later instalment adds the second-to-third interval once per
                                // step past the second, defaulting to 30 days.
                                parcela.data_vencimento = parcela.data_vencimento.Value.AddDays((loopParcela - 2) * (FormaPagamento.dias_intervalo_seg_terceira ?? 30));
                                break;
                        }
                    }

                    parcela.codi_cliente = VendaAtual.codi_relacionamento_cliente;

                    var itemParcela = new ParcelaItem(parcela, FormaPagamento, Contexto);

                    parcelasStackPanel.Children.Add(itemParcela);
                    // The item's position is read when the event fires, so instalments appended
                    // later change which branch runs.
                    itemParcela.ParcelaGravada += (o, args) =>
                    {
                        finalizarButton.Focus();
                        AtualizaTotalizadores();

                        if (parcelasStackPanel.Children.IndexOf(itemParcela) == parcelasStackPanel.Children.Count - 1)
                        {
                            // The remainder is the net value minus the parcelas saved on the sale;
                            // the last item appends a new instalment only while something is still
                            // owed.
                            var valorParcela = VendaAtual.valo_liquido.Value - VendaAtual.ralritor_prevenda_parcela.Sum(p => p.valo_parcela).Value;
                            if (valorParcela > 0)
                                IncluirParcela(FormaPagamento.codi_modalidade_venda ?? 1, valorParcela);
                            else
                                finalizarButton.Focus();
                        }
                        else if (parcelasStackPanel.Children.IndexOf(itemParcela) == parcelasStackPanel.Children.Count - 2)
                        {
                            var valorParcelaAtualizado = VendaAtual.valo_liquido.Value - VendaAtual.ralritor_prevenda_parcela.Sum(p => p.valo_parcela).Value;
                            // When the second-to-last item is saved, the remainder is written into
                            // the following item's text box instead of adding a new instalment.
                            if (valorParcelaAtualizado >= 0)
                                (parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemParcela) + 1] as ParcelaItem).valorParcelaTextBox.Text = $"{valorParcelaAtualizado:###,###,##0.00}";
                            else
                                finalizarButton.Focus();
                        }
                        else
                        {
                            (parcelasStackPanel.Children[0] as ParcelaItem).valorParcelaTextBox.Foreground = Brushes.Blue;
                            (parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemParcela) + 1] as ParcelaItem).valorParcelaTextBox.Focus();
                        }
                    };
                }

                // Rounding can leave a gap. Example: 3 × 33.33 = 99.99, so valorPagar is 0.01 and
                // the first item shows 33.34. With a down payment, the first item is the down
                // payment.
                var valorLiquido = parcelasStackPanel.FindChildren<ParcelaItem>().Sum(p => p.Parcela.valo_parcela);
                var valorPagar = VendaAtual.valo_liquido - valorLiquido;

                var valorPrimeiraParcela = parcelasStackPanel.FindChildren<ParcelaItem>().First().Parcela.valo_parcela;
                var valorMostrar = valorPrimeiraParcela + valorPagar;

                parcelasStackPanel.FindChildren<ParcelaItem>().First().valorParcelaTextBox.Text = $"{valorMostrar:###,###,##0.00}";
            }
            else
            {
                foreach (var parcela in vendaAtual.ralritor_prevenda_parcela)
                {
                    var itemParcela = new ParcelaItem(parcela, FormaPagamento, Contexto);

                    // Instalment 1 is treated as the down payment when the method requires one.
                    // The combo box is narrowed by 80 to make room for the label.
                    if (parcela.nume_parcela == 1 && FormaPagamento.exig_entrada.EhVerdadeiro())
                    {
                        itemParcela.entradaLabel.Visibility = Visibility.Visible;
                        itemParcela.meioDePagamentoComboBox.Width -= 80;
                    }

                    parcelasStackPanel.Children.Add(itemParcela);
                    (itemParcela).ParcelaGravada += (o, args) =>
                    {
                        finalizarButton.Focus();
                        AtualizaTotalizadores();

                        var valorParcela = VendaAtual.valo_liquido.Value - VendaAtual.ralritor_prevenda_parcela.Sum(p => p.valo_parcela).Value;
                        if (valorParcela > 0)
                            IncluirParcela(FormaPagamento.codi_modalidade_venda ?? 1, valorParcela);
                    };
                }

                var valorDevido = VendaAtual.valo_liquido.Value;
                var valorPago = VendaAtual.ralritor_prevenda_parcela.Sum(p => p.valo_parcela);
                var valorAFinalizar = valorDevido - valorPago.Value;

                // If the saved instalments do not cover the net value, an extra instalment for the
                // difference is added at once.
                if (valorAFinalizar > 0)
                    IncluirParcela(FormaPagamento.codi_modalidade_venda ?? 1, valorAFinalizar);
            }

            // Both branches leave at least one item in the panel, so Children[0] exists here.
            AtualizaTotalizadores();

            (parcelasStackPanel.Children[0] as ParcelaItem).valorParcelaTextBox.Foreground = Brushes.Blue;
            (parcelasStackPanel.Children[0] as ParcelaItem).valorParcelaTextBox.Focus();
        }

        /// <summary>
        /// Creates the down-payment instalment: number 1, modality 1, no due date, and only a cash
        /// option in its combo box.
        /// </summary>
        private void CriaParcelaEntrada()
        {
            var parcelaEntrada = new ralritor_prevenda_parcela
            {
                nume_parcela = 1,
                nume_modalidade = 1,
                valo_parcela = Math.Round((VendaAtual.valo_bruto.Value / ((FormaPagamento.nume_parcelas ?? 1) + 1)), 2, MidpointRounding.AwayFromZero),
                data_vencimento = null,
                codi_cliente = VendaAtual.codi_relacionamento_cliente,
            };

            var itemParcelaEntrada = new ParcelaItem(parcelaEntrada, FormaPagamento, Contexto);
            itemParcelaEntrada.entradaLabel.Visibility = Visibility.Visible;
            itemParcelaEntrada.meioDePagamentoComboBox.Width -= 80;

            List<ItemCaixaCombinacao> meiosDePagamento = new List<ItemCaixaCombinacao>();

            meiosDePagamento.Add(new ItemCaixaCombinacao()
            {
                chaveNumerica = 1,
                texto = "DINHEIRO",
            });

            itemParcelaEntrada.meioDePagamentoComboBox.ItemsSource = meiosDePagamento;
            itemParcelaEntrada.meioDePagamentoComboBox.SelectedIndex = 0;

            itemParcelaEntrada.ParcelaGravada += (o, args) =>
            {
                AtualizaTotalizadores();

                // If the down payment is the only item, the balance goes into a new instalment;
                // otherwise focus moves to saving the next item.
                if (parcelasStackPanel.Children.Count == 1)
                {
                    var valorParcela = VendaAtual.valo_liquido.Value - VendaAtual.ralritor_prevenda_parcela.Sum(p => p.valo_parcela).Value;
                    if (valorParcela > 0)
                        IncluirParcela(FormaPagamento.codi_modalidade_venda ?? 1, valorParcela);
                    else
                        finalizarButton.Focus();
                }
                else
                    (parcelasStackPanel.Children[1] as ParcelaItem).gravarButton.Focus();
            };

            // Deleting the down payment shows an alert and immediately creates a new one, so a
            // required down payment cannot be removed.
            itemParcelaEntrada.ParcelaExcluida += (o, args) =>
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, ao excluir uma parcela de ENTRADA, é necessário inserir uma nova entrada.");

                CriaParcelaEntrada();
            };

            // Inserting at 0 keeps the down payment above the other instalments.
            parcelasStackPanel.Children.Insert(0, itemParcelaEntrada);
            itemParcelaEntrada.gravarButton.Focus();
        }

        /// <summary>
        /// Shows sale, paid, due and change values, then refreshes the owner window's totals.
        /// </summary>
        public void AtualizaTotalizadores()
        {
            valorVendaLabel.Content = VendaAtual.valo_liquido;
            valorPagoLabel.Content = VendaAtual.ralritor_prevenda_parcela.Sum(p => p.valo_parcela);
            // Example: net 100 with 120 saved gives due 0 and change 20; with 80 saved, it gives
            // due 20 and change 0.
            var valorPagamentoPagar = VendaAtual.valo_liquido - VendaAtual.ralritor_prevenda_parcela.Sum(p => p.valo_parcela);
            valorPagarLabel.Content = valorPagamentoPagar > 0 ? valorPagamentoPagar : 0;
            valorTrocoLabel.Content = valorPagamentoPagar < 0 ? valorPagamentoPagar * -1 : 0;
            if (Owner != null)
            {
                // First throws if the owner window has no GridDetalhePreVenda.
                var parent = Owner.FindChildren<GridDetalhePreVenda>().First();
                parent.AtualizaTotais();
            }
        }

        private void incluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            var valorParcela = VendaAtual.valo_liquido.Value - VendaAtual.ralritor_prevenda_parcela.Sum(p => p.valo_parcela).Value;

            // The foreach cast assumes every child of the panel is a ParcelaItem. A visible save
            // button marks an unsaved instalment, and adding is blocked until it is saved.
            foreach (ParcelaItem itemParcela in parcelasStackPanel.Children)
            {
                if (itemParcela.gravarButton.Visibility == Visibility.Visible)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, é necessário gravar todas as parcelas antes de incluir uma nova.");

                    itemParcela.gravarButton.Focus();
                    return;
                }
            }

            // A negative remainder (overpayment) becomes a 0 instalment.
            IncluirParcela(VendaAtual.cash_forma_pagamento.codi_modalidade_venda ?? 1, valorParcela > 0 ? valorParcela : 0);
        }

        /// <summary>
        /// The new number follows the count of parcelas already on the sale, and modality 0 is
        /// replaced by 1.
        /// </summary>
        private void IncluirParcela(short modalidade = 1, decimal valor = 0)
        {
            var parcela = new ralritor_prevenda_parcela
            {
                nume_parcela = (short)(VendaAtual.ralritor_prevenda_parcela.Count() + 1),
                nume_modalidade = (short) (modalidade == 0 ? 1 : modalidade),
                valo_parcela = valor,
                data_vencimento = null,
                codi_cliente = VendaAtual.codi_relacionamento_cliente,
            };

            var itemParcela = new ParcelaItem(parcela, FormaPagamento, Contexto);
            itemParcela.ParcelaGravada += (o, args) =>
            {
                finalizarButton.Focus();
                AtualizaTotalizadores();

                // If the item is last, the remaining balance becomes another instalment; otherwise
                // focus moves to the next item's save button.
                if (parcelasStackPanel.Children.IndexOf(itemParcela) == parcelasStackPanel.Children.Count - 1)
                {
                    var valorParcela = VendaAtual.valo_liquido.Value - VendaAtual.ralritor_prevenda_parcela.Sum(p => p.valo_parcela).Value;
                    if (valorParcela > 0)
                        IncluirParcela(VendaAtual.cash_forma_pagamento.codi_modalidade_venda ?? 1, valorParcela > 0 ? valorParcela : 0);
                    else
                        finalizarButton.Focus();
                }
                else
                {
                    (parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemParcela) + 1] as ParcelaItem).gravarButton.Focus();
                }
            };
            parcelasStackPanel.Children.Add(itemParcela);
            itemParcela.meioDePagamentoComboBox.Focus();
        }

        private void SelecaoParcelas_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Not read anywhere in this method.
            bool controlPressionado = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;

            if (e.Handled) return;

            // Ignores the Ctrl key presses themselves, whose key names contain "Ctrl".
            if (e.Key.ToString().Contains("Ctrl")) return;

            // Esc closes without finalizing, F9 finalizes and Insert adds an instalment, each
            // marked handled so the focused control does not also process it.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                fecharButton_OnClick(null, null);
                return;
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                finalizarButton_Click(null, null);
                return;
            }

            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirButton_OnClick(null, null);
                return;
            }
        }

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            pagamentoFinalizado = false;
            Close();
        }

        private void finalizarButton_Click(object sender, RoutedEventArgs e)
        {
            // ToList takes a snapshot first, because saving can raise ParcelaGravada, whose
            // handlers may add children to the panel while it is being enumerated.
            foreach (var parcelaItem in parcelasStackPanel.Children.Cast<ParcelaItem>().Where(parcelaItem => parcelaItem.gravarButton.Visibility == Visibility.Visible).ToList())
            {
                parcelaItem.GravarParcela();
            }

            // The flag is set even if some saves did not finish; the caller decides what to do
            // once the window closes.
            pagamentoFinalizado = true;
            Close();
        }
    }
}
