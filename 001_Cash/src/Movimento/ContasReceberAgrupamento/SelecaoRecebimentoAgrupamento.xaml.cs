/*
 * Lets the user split the net value of one receivable grouping into payment rows and record them.
 * Each row is a SelecaoRecebimentoAgrupamentoItem bound to one receipt entity, the shared context
 * and the grouping. When a row added by IncluirRecebimento reports that it was saved, the window
 * recalculates its totals, moves focus onward and raises its own RecebimentoGravado. The paid,
 * open and change totals are recalculated from the grouping's receipts and written to labels, to
 * static fields and to a detail grid in the owner window. Finalizing saves every unsaved row
 * before the window closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Cash.Movimento.ContasReceberAgrupamentoSemNfe;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasReceberAgrupamento
{
    /// <summary>
    /// Interaction logic for SelecaoRecebimentoAgrupamento.xaml
    /// </summary>
    public partial class SelecaoRecebimentoAgrupamento : Window
    {
        /// <summary>
        /// The grouping being settled: its valo_liquido is the target total, and its receipt
        /// collection is what totals and remainders are summed from.
        /// </summary>
        public cash_agrupamento_conta_receber AgrupamentoAtual;
        public CashEntidades Contexto;

        /// <summary>
        /// Raised only through the handler attached in IncluirRecebimento, so rows loaded from
        /// existing receipts never trigger it; sender and args are null.
        /// </summary>
        public event EventHandler RecebimentoGravado;
        /// <summary>
        /// Static, so it is shared by every instance; each constructor sets it to true only when
        /// the company parameter equals "S".
        /// </summary>
        public static bool UtilizaTrocoValeHaver;

        public SelecaoRecebimentoAgrupamento(cash_agrupamento_conta_receber agrupamentoAtual, CashEntidades contexto)
        {
            Contexto = contexto;
            AgrupamentoAtual = agrupamentoAtual;
            InitializeComponent();
            tituloRecebimentoLabel.Content = "Composição da Baixa do Agrupamento nº " + agrupamentoAtual.codi_agrupamento_conta_receber + "\n" + agrupamentoAtual.geral_relacionamento.nome_razao_social;
            UtilizaTrocoValeHaver = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_TROCO_COM_VALE_HAVER_SN) == "S";       
            // With no receipts yet, a single new row is offered for the whole net value.
            if (!agrupamentoAtual.cash_agrupamento_conta_receber_recebimento.Any())
            {
                IncluirRecebimento(AgrupamentoAtual.valo_liquido);
            }
            else
            {
                foreach (var recebimento in agrupamentoAtual.cash_agrupamento_conta_receber_recebimento)
                {
                    SelecaoRecebimentoAgrupamentoItem item = new SelecaoRecebimentoAgrupamentoItem(recebimento, Contexto, AgrupamentoAtual);
                    item.Background = Brushes.Transparent;
                    parcelasStackPanel.Children.Add(item);
                }

                // Example: net 100 with saved receipts of 60 gives 40, which becomes a new row; at
                // 0 or below no row is added and focus goes to the close button.
                decimal sobraRecebimento = AgrupamentoAtual.valo_liquido - AgrupamentoAtual.cash_agrupamento_conta_receber_recebimento.Sum(p => p.valo_recebimento);
                if (sobraRecebimento > 0) IncluirRecebimento(sobraRecebimento);
                else fecharButton.Focus();
            }
            AtualizaTotalizadores();
        }


        /// <summary>
        /// Static, so they hold whatever the most recent AtualizaTotalizadores call across all
        /// instances computed.
        /// </summary>
        public static decimal ValorTroco = 0, ValorAberto = 0;

        /// <summary>
        /// valorDigitado adds an amount not yet in the receipt collection. Example: net 100,
        /// receipts 70, typed 50 gives paid 120, open -20, shown as 0 to pay, and change 20.
        /// </summary>
        public void AtualizaTotalizadores(decimal valorDigitado = 0)
        {
            valorVendaLabel.Content = AgrupamentoAtual.valo_liquido;
            decimal totalPago = AgrupamentoAtual.cash_agrupamento_conta_receber_recebimento.Sum(p => p.valo_recebimento) + valorDigitado;
            valorPagoLabel.Content = totalPago;

            ValorAberto = AgrupamentoAtual.valo_liquido - totalPago;
            valorPagarLabel.Content = ValorAberto > 0 ? ValorAberto : 0;

            ValorTroco = ValorAberto < 0 ? ValorAberto * -1 : 0;
            valorTrocoLabel.Content = ValorTroco;

            // Pushes the new totals into the owner's detail grid when one exists in its visual
            // tree.
            if (Owner != null)
            {
                if (TreeHelper.FindChildren<GridDetalheContasReceberAgrupamentoSemNfe>(Owner).Any())
                    TreeHelper.FindChildren<GridDetalheContasReceberAgrupamentoSemNfe>(Owner).First().AtualizaTotaisAgrupamento();
            }
        }


        private void incluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            decimal sobraRecebimento = AgrupamentoAtual.valo_liquido - AgrupamentoAtual.cash_agrupamento_conta_receber_recebimento.Sum(p => p.valo_recebimento);
            if (sobraRecebimento <= 0)
            {
                MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, NÃO HÁ saldo a Receber.", CorFundo.Branco);
                return;
            }
            // Every child is cast to a row; a visible save button marks a row as unsaved and
            // blocks adding another.
            foreach (SelecaoRecebimentoAgrupamentoItem itemRecebimento in parcelasStackPanel.Children)
                if (itemRecebimento.gravarButton.Visibility == Visibility.Visible)
                {
                    MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, é necessário gravar todas as parcelas antes de incluir uma nova.", CorFundo.Amarelo);
                    itemRecebimento.gravarButton.Focus();
                    return;
                }
            // The guard above has already returned on a non-positive remainder, so the remainder
            // itself is passed here.
            IncluirRecebimento(sobraRecebimento > 0 ? sobraRecebimento : 0);
        }

        private void IncluirRecebimento(decimal valor = 0)
        {
            // New receipts start with modality 1 and the given value; the row receives the
            // grouping so it can relate the receipt to it.
            cash_agrupamento_conta_receber_recebimento itemRecebimento =
                new cash_agrupamento_conta_receber_recebimento() { nume_modalidade = 1, valo_recebimento = valor };
            SelecaoRecebimentoAgrupamentoItem p = new SelecaoRecebimentoAgrupamentoItem(itemRecebimento, Contexto, AgrupamentoAtual);           
            parcelasStackPanel.Children.Add(p);
            p.RecebimentoGravado += (s, ev) => {
                fecharButton.Focus();
                AtualizaTotalizadores();
                // Only the last row takes this branch; the total computed from the rows' text
                // boxes is not used afterward.
                if (parcelasStackPanel.Children.IndexOf(p) == parcelasStackPanel.Children.Count - 1)
                {
                    decimal total = AgrupamentoAtual.valo_liquido;
                    foreach (SelecaoRecebimentoAgrupamentoItem child in parcelasStackPanel.Children)
                    {
                        decimal valorItem = 0;
                        decimal.TryParse(child.valorRecebimentoTextBox.Text, out valorItem);
                        total -= valorItem;
                    }
                }
                else
                {
                    // Otherwise focus moves to the next row's save button so the user can save
                    // rows in sequence.
                    var proximo = parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(p)+1] as SelecaoRecebimentoAgrupamentoItem;
                    proximo.gravarButton.Focus();
                }
                RecebimentoGravado?.Invoke(null, null);
            };
            // The simulated Return key press reaches whichever control has focus, here the new
            // row's payment method combo.
            p.meioDePagamentoComboBox.Focus();
            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
        }

        private void SelecaoRecebimentoAgrupamento_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled) return;
            // Already handled keys and Ctrl keys are ignored; Escape closes the window and Insert
            // acts like the include button.
            if (e.Key.ToString().Contains("Ctrl")) return;
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                fecharButton_OnClick(null, null);
            }
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirButton_OnClick(null, null);
            }
        }

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                // The owner is hidden while this window is active and is made visible again in
                // Window_Closed.
                Owner.Opacity = 0;
                Owner.OpacityMask = Brushes.Black;
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        private void finalizarButton_Click(object sender, RoutedEventArgs e)
        {
            // ToList takes a snapshot of the unsaved rows; they are saved in order, and the first
            // failure focuses that row and keeps the window open.
            foreach (SelecaoRecebimentoAgrupamentoItem itemRecebimento in parcelasStackPanel.Children.Cast<SelecaoRecebimentoAgrupamentoItem>().Where(p => p.gravarButton.Visibility == Visibility.Visible).ToList())
            {
                if (!itemRecebimento.GravarRecebimento())
                {
                    itemRecebimento.Focus();
                    return;
                }
            }
            Close();
        }
    }
}
