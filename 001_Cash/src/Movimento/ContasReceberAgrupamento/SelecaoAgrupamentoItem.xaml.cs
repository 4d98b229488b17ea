/*
 * A WPF dialog where the user types a receivable code, sees that receivable's figures and checks
 * whether it may join the current grouping. ItemAtual is rebuilt by LimparTela and bound as the
 * DataContext, and ValidarContaAReceber fills it from the shared entity context. Validation runs
 * when the code box loses focus and again on confirm, whether by button or F9. A successful
 * confirm raises SelecaoSucesso so the caller can read ItemAtual, then closes; Escape closes
 * without raising it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;

namespace Cash.Movimento.ContasReceberAgrupamento
{
    public partial class SelecaoAgrupamentoItem : Window, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Grouping whose existing items are checked for duplicates; this window only reads it.
        /// </summary>
        public cash_agrupamento_conta_receber AgrupamentoAtual;
        public cash_agrupamento_conta_receber_item ItemAtual { get; set; }
        public event EventHandler SelecaoSucesso;
        /// <summary>
        /// Context supplied by the caller; receivables are queried from it and modified in it, but
        /// no save happens in this window.
        /// </summary>
        public CashEntidades Contexto;

        public SelecaoAgrupamentoItem(cash_agrupamento_conta_receber agrupamentoAtual, CashEntidades contexto)
        {
            AgrupamentoAtual = agrupamentoAtual;
            Contexto = contexto;
            InitializeComponent();

            LimparTela();
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public void LimparTela()
        {
            // PropertyChanged is never raised here, so resetting DataContext to the fresh item is
            // what refreshes the bindings.
            ItemAtual = new cash_agrupamento_conta_receber_item() { codi_conta_receber = 0 };
            DataContext = ItemAtual;

            contaReceberTextBox.Focus();
        }
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void SelecaoAgrupamentoItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Both handlers ignore their arguments, so nulls are passed.
                cancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_OnClick(null, null);
            }

        }

        private void SelecaoAgrupamentoItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            var largura = SystemParameters.PrimaryScreenWidth;
            // Centers horizontally on the primary screen: width 1920 and window 800 give Left 560.
            this.Left = largura / 2 - this.Width / 2;
            this.Top = 50;
        }

        private void contaReceberTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ValidarContaAReceber();
        }

        private bool ValidarContaAReceber()
        {
            var codigoContaReceber = 0;
            // Unparseable text leaves the code at 0, and that value is looked up.
            int.TryParse(contaReceberTextBox.Text, out codigoContaReceber);

            var contaReceber = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == codigoContaReceber);

            if (contaReceber == null)
            {
                // Only the item is reset; the other labels keep what they showed before.
                LimparTela();
                nomeClienteLabel.Content = "Lançamento NÃO LOCALIZADO.";
                contaReceberTextBox.Focus();
                return false;
            }

            ItemAtual.codi_conta_receber = contaReceber.codi_conta_receber;
            ItemAtual.valo_aberto = contaReceber.valo_aberto ?? 0;
            // Adds back receipts tied to a grouping receipt (code > 0): open 100 plus such
            // receipts of 30 gives 130.
            ItemAtual.valo_aberto += contaReceber.cash_conta_receber_recebimento.Where(p => p.codi_agrupamento_conta_receber_recebimento > 0).Sum(q => (q.valo_recebimento ?? 0));
            // Types J, A and M sum as additions and D as deductions; other types are ignored.
            ItemAtual.valo_acrescimo = contaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "J" || p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "M").Sum(q => q.valo_dedu_acres);
            ItemAtual.valo_deducao = contaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "D").Sum(q => q.valo_dedu_acres);
            // Receipts whose grouping receipt code is null or 0 count as liquidated.
            ItemAtual.valo_liquidado = contaReceber.cash_conta_receber_recebimento.Where(p => (p.codi_agrupamento_conta_receber_recebimento ?? 0) == 0).Sum(q => (q.valo_recebimento ?? 0));

            dataEmissaoLabel.Content = contaReceber.data_emissao.Value.ToShortDateString();
            nomeClienteLabel.Content = contaReceber.geral_relacionamento.nome_razao_social;
            vencimentoLabel.Content = contaReceber.data_vencimento.Value.ToShortDateString();
            valorDocumentoLabel.Content = string.Format("{0:c2}", (contaReceber.valo_documento ?? 0));
            valorLiquidoLabel.Content = string.Format("{0:c2}", (contaReceber.valo_liquido ?? 0));
            valorRecebidoLabel.Content = string.Format("{0:c2}", ItemAtual.valo_liquidado);
            valorAbertoLabel.Content = string.Format("{0:c2}", ItemAtual.valo_aberto);

            // Checks the current grouping's items; the labels still show the rejected receivable
            // after this.
            if (AgrupamentoAtual.cash_agrupamento_conta_receber_item.Any(p => p.codi_conta_receber == contaReceber.codi_conta_receber))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o Lançamento já está lançado nesse agrupamento.");
                LimparTela();
                contaReceberTextBox.Focus();
                return false;
            }

            // Rejects a receivable that already carries another grouping code.
            if (!Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(contaReceber.codi_agrupamento))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o Lançamento já está lançado no AGRUPAMENTO nº " +
                                     contaReceber.codi_agrupamento);
                LimparTela();
                contaReceberTextBox.Focus();
                return false;
            }

            // Uses the stored open value, not the adjusted one on ItemAtual; a null value makes
            // the comparison false and passes.
            if (contaReceber.valo_aberto <= 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", o Lançamento já está TOTALMENTE RECEBIDO.");

                // Only login "OPR" is asked to override; for any other user the question is
                // skipped by short-circuit and the receivable is rejected.
                if (UsuarioRegistrado.logi_usuario != "OPR" || MensagemAlerta.Pergunta("Posso incluir assim mesmo ? ", CorFundo.Azul, BotoesVisiveis.SimENao) == BotaoSelecao.Nao)
                {
                    LimparTela();
                    contaReceberTextBox.Focus();
                    return false;
                }
            }

            // Marks the tracked receivable with the item's grouping code on each successful
            // validation, including the one on focus loss.
            contaReceber.codi_agrupamento = ItemAtual.codi_agrupamento_conta_receber;
            return true;
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The window closes only when validation succeeds; success is reported through the
            // event.
            if (!ValidarContaAReceber())
                return;
            // Subscribers get a null sender and read the chosen item from ItemAtual.
            SelecaoSucesso(null,null);

            this.Close();
        }
    }
}
