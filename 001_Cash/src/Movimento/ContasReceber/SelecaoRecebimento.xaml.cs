/*
 * A WPF window that lists the payments recorded against one receivable and lets the user add
 * payment rows until the net amount is covered. The constructor builds one SelecaoRecebimentoItem
 * row per existing payment. When there are none and the receivable has no grouping code, it opens
 * a first row for the whole net value. Saving the last row either opens another row for the
 * remaining balance or closes the window. Save and delete events from the rows are re-raised
 * through RecebimentoGravado.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Linq;

using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

using MouseKeyboardLibrary;

namespace Cash.Movimento.ContasReceber
{
    public partial class SelecaoRecebimento : Window
    {
        public cash_conta_receber ContaAReceberAtual;
        /// <summary>
        /// The same context instance is handed to every row created here.
        /// </summary>
        public CashEntidades      Contexto;

        /// <summary>
        /// Raised with null sender and args whenever a row reports a save or a deletion.
        /// </summary>
        public event EventHandler RecebimentoGravado;

        public SelecaoRecebimento(cash_conta_receber contaAReceberAtual, CashEntidades contexto)
        {
            Contexto             = contexto;
            ContaAReceberAtual = contaAReceberAtual;

            InitializeComponent();

            if (contaAReceberAtual.cash_conta_receber_recebimento.Any())
            {
                foreach (var recebimento in contaAReceberAtual.cash_conta_receber_recebimento)
                {
                    var itemRecebimento = new SelecaoRecebimentoItem(recebimento, Contexto, ContaAReceberAtual)
                    {
                        Background = System.Windows.Media.Brushes.Transparent
                    };
                    parcelasStackPanel.Children.Add(itemRecebimento);
                    itemRecebimento.RecebimentoExcluido += (o, args) =>
                    {
                        RecebimentoGravado?.Invoke(null, null);
                    };
                }

                // Remaining balance, for example a net value of 100 with payments of 30 and 50
                // gives 20. If valo_liquido is null the result is null, the comparison is false
                // and no focus is set.
                var valorAReceber = ContaAReceberAtual.valo_liquido - ContaAReceberAtual.cash_conta_receber_recebimento.Sum(p => p.valo_recebimento);

                if (valorAReceber > 0)
                    if (ContaAReceberAtual.codi_agrupamento.EstaNuloOuZero())
                        incluirButton.Focus();
                    else
                        fecharButton.Focus();
            }
            else
            {
                // No payments and no grouping, so a row pre-filled with the full net value (0 when
                // null) is opened at once.
                if (ContaAReceberAtual.codi_agrupamento.EstaNuloOuZero()) 
                    IncluirRecebimento(contaAReceberAtual.valo_liquido ?? 0);
            }
            
            AtualizaTotalizadores();
        }

        public void AtualizaTotalizadores()
        {
            valorVendaLabel.Content = ContaAReceberAtual.valo_liquido;
            valorPagoLabel.Content  = ContaAReceberAtual.cash_conta_receber_recebimento.Sum(p => p.valo_recebimento);

            var valorPagar = ContaAReceberAtual.valo_liquido - ContaAReceberAtual.cash_conta_receber_recebimento.Sum(p => p.valo_recebimento);
            // Overpayment is shown as zero, for example a net value of 100 with 120 paid displays
            // 0 rather than -20.
            valorPagarLabel.Content = valorPagar > 0 ? valorPagar : 0;
        }

        private void incluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Grouped receivables cannot get new payments from this window.
            if (ContaAReceberAtual.codi_agrupamento.EstaNuloOuZero())
            {
                var valorAReceber = ContaAReceberAtual.valo_liquido - ContaAReceberAtual.cash_conta_receber_recebimento.Sum(p => p.valo_recebimento);
                if (valorAReceber <= 0)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, não há SALDO A RECEBER.");
                    return;
                }
                
                // The foreach casts every child to SelecaoRecebimentoItem. Adding is refused while
                // any row still shows its save button.
                foreach (SelecaoRecebimentoItem selecaoRecebimentoItem in parcelasStackPanel.Children)
                {
                    if (selecaoRecebimentoItem.gravarButton.Visibility == Visibility.Visible)
                    {
                        MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, grave todas as parcelas antes de incluir uma nova.", CorFundo.Vermelha, 0);
                        selecaoRecebimentoItem.gravarButton.Focus();
                        return;
                    }
                }

                valorAReceber = valorAReceber > 0 ? valorAReceber : 0;

                // With a null net value, valorAReceber became 0 at the previous step, so Value
                // yields 0 here rather than throwing.
                IncluirRecebimento(valorAReceber.Value);
            }
            else
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, esse Lançamento está AGRUPADO.");
            }
        }

        private void IncluirRecebimento(decimal valor = 0)
        {
            var itemRecebimento = new SelecaoRecebimentoItem(new cash_conta_receber_recebimento
            {
                nume_modalidade = 1,
                valo_recebimento = valor,
                codi_empresa = ContaAReceberAtual.codi_empresa
            }, Contexto, ContaAReceberAtual);

            parcelasStackPanel.Children.Add(itemRecebimento);
            // The chaining below is wired only on rows created here, not on rows loaded in the
            // constructor.
            itemRecebimento.RecebimentoGravado += (sender, args) =>
            {
                fecharButton.Focus();
               
                AtualizaTotalizadores();

                // Only saving the last row continues the flow. For example, with a net value of
                // 100, saving 60 opens a row for 40, and saving that row brings the balance to 0
                // and closes the window.
                if (parcelasStackPanel.Children.IndexOf(itemRecebimento) == parcelasStackPanel.Children.Count-1)
                {
                    var valorAReceber = ContaAReceberAtual.valo_liquido - ContaAReceberAtual.cash_conta_receber_recebimento.Sum(p => p.valo_recebimento);
                    if (valorAReceber > 0)
                    {
                        IncluirRecebimento(valorAReceber > 0 ? valorAReceber.Value : 0); 
                    }
                    else
                    {
                        fecharButton_OnClick(null, null);
                    }
                }
                else
                {
                    // An earlier row was saved, so focus moves to the save button of the row right
                    // after it.
                    var itemRecebimentoProximo = (parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemRecebimento) + 1] as SelecaoRecebimentoItem).gravarButton;
                    itemRecebimentoProximo.Focus();
                }

                // Fires after any new row or Close() triggered above has already run.
                RecebimentoGravado?.Invoke(null, null);
            };
            itemRecebimento.RecebimentoExcluido += (o, args) =>
            {
                RecebimentoGravado?.Invoke(null, null);
            };

            itemRecebimento.meioDePagamentoComboBox.Focus();
            // A synthetic Return keypress is sent to whatever has keyboard focus, which at this
            // point is the new row's combo box.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
        }

        private void SelecaoRecebimento_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled) return;
            // Keys whose name contains "Ctrl", such as LeftCtrl, are ignored by the shortcuts
            // below.
            if (e.Key.ToString().Contains("Ctrl")) return;

            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Escape closes the window. The handlers ignore their arguments, so nulls are
                // passed.
                fecharButton_OnClick(null, null);
            }

            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                // Insert runs the same checks as clicking the include button.
                incluirButton_OnClick(null, null);
            }
        }

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
