/*
 * Lets the user enter, save, print and remove one payment against a group of receivables, as a row
 * inside a parent SelecaoRecebimentoAgrupamento. The constructor opens an unsaved payment for
 * editing, or shows a saved one read-only with its account, cheque date, voucher and change
 * reloaded. GravarRecebimento validates, obtains a register control, spreads the amount over the
 * group's receivables by modality, writes register, customer, card, cheque or bank entries with
 * cost allocations, and saves in passes that fill in ids known only after saving.
 * ExcluirButton_OnClick reverses those entries and recomputes totals. All work shares the caller's
 * Contexto and the parent's change total and totals refresh.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Cash.Movimento.CaixaDiario;
using Cash.Movimento.ContaCorrente;
using Cash.Movimento.ContasReceber;
using Cash.Movimento.ContasReceber.Relatorios;
using Cash.Movimento.ContasReceberAgrupamento;
using Cash.Movimento.ValeHaver;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;
using Keys = System.Windows.Forms.Keys;
using StackPanel = System.Windows.Controls.StackPanel;

namespace Cash.Movimento.ContasReceberAgrupamentoSemNfe
{
    public partial class SelecaoRecebimentoAgrupamentoItem : StackPanel
    {
        /// <summary>
        /// The payment entity this row edits and saves; it is also the DataContext, so bound
        /// controls read and write it directly. Its codi_agrupamento_conta_receber_recebimento
        /// stays 0 until the first SaveChanges in GravarRecebimento, which is why several links are
        /// only set after that save.
        /// </summary>
        public cash_agrupamento_conta_receber_recebimento Recebimento;
        /// <summary>
        /// Group being settled. Its data_agrupamento is the earliest receipt date allowed, and its
        /// valo_aberto, valo_liquido and valo_documento are the bases of every split and allocation
        /// percentage below.
        /// </summary>
        public cash_agrupamento_conta_receber AgrupamentoAtual;

        /// <summary>
        /// Raised with null sender and args at the end of a successful save. It is invoked
        /// directly, so a handler has to be attached before GravarRecebimento runs.
        /// </summary>
        public event EventHandler RecebimentoGravado;

        /// <summary>
        /// Entity context supplied by the caller. Every query, add, delete and SaveChanges in this
        /// row goes through it, so anything else pending in that same context is saved together
        /// with this payment.
        /// </summary>
        private readonly CashEntidades Contexto;

        /// <summary>
        /// Part of the change handed back in cash. While a new payment is typed it mirrors the
        /// parent's ValorTroco; for a saved one it comes from the TROCO_EM_DINHEIRO register entry;
        /// at save it is reparsed from the box, and a value above 0 creates, or on delete reverses,
        /// a cash-out entry.
        /// </summary>
        private decimal ValorTrocoDinheiro;
        /// <summary>
        /// Part of the change handed back as a voucher. It is kept as the parent's ValorTroco minus
        /// the cash part and is forced to 0 when the parent does not use voucher change.
        /// </summary>
        private decimal ValorTrocoValeHaver;

        /// <summary>
        /// Builds the row for a new payment (no group link yet: editable, saved later) or for a
        /// saved one (read-only, with delete and receipt buttons and its stored details reloaded).
        /// </summary>
        public SelecaoRecebimentoAgrupamentoItem(cash_agrupamento_conta_receber_recebimento recebimento, CashEntidades contexto, cash_agrupamento_conta_receber agrupamentoAtual)
        {
            // The fields are assigned before InitializeComponent so that any handler raised while
            // the markup loads already finds Recebimento, AgrupamentoAtual and Contexto set.
            Recebimento = recebimento;
            AgrupamentoAtual = agrupamentoAtual;
            Contexto = contexto;
            InitializeComponent();

            DataContext = Recebimento;
            // Selects the stored modality; the combo's item values are the modality codes used
            // throughout the switch statements below.
            meioDePagamentoComboBox.SelectedValue = Recebimento.nume_modalidade;

            // Shows today's date only when the entity has no usable date; a new payment is also
            // stamped with today further down.
            if (Recebimento.data_recebimento.EstaNullOuMinValue()) dataRecebimentoTextBox.Text = DateTime.Today.ToShortDateString();

            // Gives visual feedback on which row has focus, since the parent stacks several rows.
            GotFocus += (o, args) => { Background = Brushes.Thistle; };
            LostFocus += (o, args) => { Background = Brushes.Transparent; };

            ValorTrocoDinheiro = 0;
            // Without voucher change the whole change panel is hidden and the voucher part stays
            // 0, so only cash change can ever be saved.
            if (!SelecaoRecebimentoAgrupamento.UtilizaTrocoValeHaver)
            {
                ValorTrocoValeHaver = 0;
                composicaoTrocoStackPanel.Visibility = Visibility.Collapsed;
            }

            // Both voucher panels start collapsed; the modality handler shows the received-voucher
            // number for modality 7, and the voucher-change text handler shows the equivalence
            // panel once voucher change is above 0.
            valeHaverRecebidoStackPanel.Visibility = equivalenciaValeHaverStackPanel.Visibility = Visibility.Collapsed;

            // No group link means the payment was never saved: keep it editable, hide delete and
            // receipt, and stamp today's date.
            if (!Recebimento.codi_agrupamento_conta_receber.HasValue)
            {
                excluirButton.Visibility = reciboButton.Visibility = Visibility.Collapsed;

                valorRecebimentoTextBox.defineEditavel(true);
                meioDePagamentoComboBox.defineEditavel(true);
                dataRecebimentoTextBox.defineEditavel(true);

                Recebimento.data_recebimento = DateTime.Today;
            }
            else
            {
                // A saved payment is shown read-only; it can only be printed or deleted.
                cancelarButton.Visibility = gravarButton.Visibility = Visibility.Collapsed;
                reciboButton.Visibility = excluirButton.Visibility = Visibility.Visible;

                valorRecebimentoTextBox.defineEditavel(false);
                meioDePagamentoComboBox.defineEditavel(false);
                contaCaixaBancoComboBox.defineEditavel(false);
                dataRecebimentoTextBox.defineEditavel(false);
                numeroValeHaverRecebidoTextBox.defineEditavel(false);
                trocoDinheiroTextBox.defineEditavel(false);
                trocoValeHaverTextBox.defineEditavel(false);
                descEquivalenciaValeHaverTextBox.defineEditavel(false);

                // Called with null arguments only to show the panels and fill the account list for
                // the stored modality; the handler reads only the combo, not its arguments.
                meioDePagamentoComboBox_SelectionChanged(null, null);

                // These modalities are the same set that require a bank/cash account at save time,
                // so only they have a stored account to restore.
                if (Recebimento.nume_modalidade == 1 || Recebimento.nume_modalidade == 13 || Recebimento.nume_modalidade == 15 ||
                    Recebimento.nume_modalidade == 21 || Recebimento.nume_modalidade == 17 || Recebimento.nume_modalidade == 14)
                    contaCaixaBancoComboBox.SelectedValue = recebimento.codi_banco_caixa;
                else if (Recebimento.nume_modalidade == 4 || Recebimento.nume_modalidade == 5)//CHEQUE A VISTA e A PRAZO
                {
                    // A cheque payment has one cheque attached; its due date is shown in the due
                    // date box.
                    cash_cheque_recebido cheque = Recebimento.cash_cheque_recebido.FirstOrDefault();
                    if (cheque != null) dataVencimentoChequeTextBox.Text = cheque.data_vencimento.Value.ToShortDateString();
                }
                else if (Recebimento.nume_modalidade == 7)//VALE HAVER
                {
                    // The voucher accepted as payment is found by its settlement link to this
                    // payment, the AGRUPAMENTO_SEM_NFE settlement type and not being cancelled;
                    // ExcluirButton_OnClick uses the same three conditions.
                    cash_vale_haver valeHaverBaixado = Contexto.cash_vale_haver.FirstOrDefault(p => p.codi_agrupamento_recebimento_baixa == Recebimento.codi_agrupamento_conta_receber_recebimento &&
                                                                                                    p.tipo_baixa_vale_haver == (short) TipoBaixaValeHaver.AGRUPAMENTO_SEM_NFE &&
                                                                                                    !p.stat_cancelado);
                    if (valeHaverBaixado != null) numeroValeHaverRecebidoTextBox.Text = valeHaverBaixado.codi_vale_haver.ToString();
                }

                // This is visible here only when the parent uses voucher change, because otherwise
                // the panel was collapsed above.
                if (composicaoTrocoStackPanel.Visibility == Visibility.Visible)
                {
                    // The cash change of a saved payment is the TROCO_EM_DINHEIRO register entry
                    // linked to this payment id; none found means no cash change.
                    cash_caixa_diario caixaDiarioTroco = Contexto.cash_caixa_diario.FirstOrDefault (p => 
                        p.codi_agrupamento_conta_receber_recebimento == Recebimento.codi_agrupamento_conta_receber_recebimento && 
                        p.tipo_origem_movimento == (short) TipoCaixaDiario.TROCO_EM_DINHEIRO);

                    ValorTrocoDinheiro = caixaDiarioTroco != null ? caixaDiarioTroco.valo_movimento.Value : 0;

                    // The voucher issued as change is found by its origin link to this payment and
                    // origin type TROCO_RECEBIMENTO_AGRUPADO, skipping cancelled ones.
                    cash_vale_haver valeHaverTroco = Contexto.cash_vale_haver.FirstOrDefault (p => 
                        p.codi_agrupamento_recebimento_origem == Recebimento.codi_agrupamento_conta_receber_recebimento && 
                        p.tipo_origem_vale_haver == (short) TipoOrigemValeHaver.TROCO_RECEBIMENTO_AGRUPADO &&
                        !p.stat_cancelado);

                    ValorTrocoValeHaver = valeHaverTroco != null ? valeHaverTroco.valo_vale_haver : 0;

                    descEquivalenciaValeHaverTextBox.Text = valeHaverTroco != null ? valeHaverTroco.desc_equivalencia : "";

                    trocoDinheiroTextBox.Text = string.Format("{0:n2}", ValorTrocoDinheiro);
                    trocoValeHaverTextBox.Text = string.Format("{0:n2}", ValorTrocoValeHaver);
                    // Example: cash change 0 and voucher change 15.00 keep the panel visible; both
                    // 0 collapse it.
                    composicaoTrocoStackPanel.Visibility = (ValorTrocoDinheiro + ValorTrocoValeHaver) > 0 ? Visibility.Visible : Visibility.Collapsed;
                }
            }

            meioDePagamentoComboBox.Focus();
        }

        /// <summary>
        /// Button wrapper; the true/false result of the save is not used here.
        /// </summary>
        private void GravarButton_OnClick(object sender, RoutedEventArgs e)
        {
            GravarRecebimento();
        }

        /// <summary>
        /// Validates the typed data in a fixed order, returning false at the first failure with
        /// focus on the offending box, then books the payment by modality and saves it. Returns
        /// true only after all three SaveChanges calls succeeded and the row was locked.
        /// </summary>
        public bool GravarRecebimento()
        {
            decimal valo_recebimento = 0;
            // An unparsable text leaves the amount at 0, which the check below rejects like a zero
            // or negative value.
            decimal.TryParse(valorRecebimentoTextBox.Text, out valo_recebimento);
            if (valo_recebimento <= 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O valor Recebido não é válido.", CorFundo.Amarela);
                valorRecebimentoTextBox.Focus();
                return false;
            }

            short codigoBancoCaixa = 0;
            // The account is read only while its combo is visible; modalities without an account
            // panel keep 0.
            if (contaCaixaBancoComboBox.SelectedValue != null && contaCaixaBancoComboBox.IsVisible)
                short.TryParse(contaCaixaBancoComboBox.SelectedValue.ToString(), out codigoBancoCaixa);

            // A modality must be selected, since SelectedValue is dereferenced without a check.
            // The modality, amount and account are written to the entity before the remaining
            // checks, so a later rejection still leaves them on Recebimento.
            Recebimento.nume_modalidade = (SByte) short.Parse(meioDePagamentoComboBox.SelectedValue.ToString());
            Recebimento.valo_recebimento = valo_recebimento;
            Recebimento.codi_banco_caixa = codigoBancoCaixa;

            if (composicaoTrocoStackPanel.Visibility == Visibility.Visible)
            {
                // Dots are removed before parsing, so group separators written by the n2
                // formatting do not stop the parse when the dot is that separator.
                decimal.TryParse(trocoDinheiroTextBox.Text.Replace(".", ""), out ValorTrocoDinheiro);
                decimal.TryParse(trocoValeHaverTextBox.Text.Replace(".", ""), out ValorTrocoValeHaver);
                // Both parts must add up exactly to the parent's change total. Example: change
                // 30.00 split as 20.00 cash and 10.00 voucher passes; 20.00 and 5.00 is refused.
                if ((ValorTrocoDinheiro + ValorTrocoValeHaver) != SelecaoRecebimentoAgrupamento.ValorTroco)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a soma do Troco em Dinheiro + Vale Haver deve ser igual ao VALOR TOTAL DO TROCO.", CorFundo.Amarela);
                    trocoDinheiroTextBox.Focus();
                    return false;
                }
            }

            // When the date box is hidden, the entity keeps its own date and this local stays at
            // DateTime's default, which is what the register lookups below receive.
            DateTime dataRecebimento = new DateTime();
            if (dataRecebimentoTextBox.Visibility == Visibility.Visible)
            {
                // Refused when the text is not a date, lies after today, or falls in a year before
                // the fixed minimum year.
                if (!DateTime.TryParse(dataRecebimentoTextBox.Text, out dataRecebimento) || dataRecebimento > DateTime.Today || dataRecebimento.Year < 2016)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data do Recebimento Recusada.", CorFundo.Amarela);
                    dataRecebimentoTextBox.Focus();
                    return false;
                }

                Recebimento.data_recebimento = dataRecebimento;
            }

            // The receipt may not be dated before the group itself.
            if (Recebimento.data_recebimento < AgrupamentoAtual.data_agrupamento)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não é permitida DATA de Recebimento anterior à Data da Emissão.", CorFundo.Laranja);
                dataRecebimentoTextBox.Focus();
                return false;
            }
            // Cash, customer credit and bank-type modalities need an account; the message tells
            // apart an empty account list from a missing choice.
            if ((Recebimento.nume_modalidade == 1 || Recebimento.nume_modalidade == 13 || Recebimento.nume_modalidade == 15 ||
                 Recebimento.nume_modalidade == 21 || Recebimento.nume_modalidade == 17 || Recebimento.nume_modalidade == 14) && codigoBancoCaixa == 0)
            {
                if (contaCaixaBancoComboBox.Items.Count == 0)
                    MensagemAlerta.Exibe(
                        UsuarioRegistrado.nome_usuario + ", NÃO há conta de Banco ou Caixa cadastrado para concluir a Baixa.",
                        CorFundo.Vermelha);
                else
                    MensagemAlerta.Exibe(
                        UsuarioRegistrado.nome_usuario + ", selecione corretamente o Banco/Caixa para concluir a Baixa.", CorFundo.Vermelha);
                contaCaixaBancoComboBox.Focus();
                return false;
            }

            DateTime dataVencimento = new DateTime();
            // A modality 4 cheque is due on the receipt date, so its due date box is filled and
            // locked.
            if (Recebimento.nume_modalidade == 4)
            {
                dataVencimentoChequeTextBox.Text = Recebimento.data_recebimento.ToShortDateString();
                dataVencimentoChequeTextBox.defineEditavel(false);
                dataVencimento = Recebimento.data_recebimento;
            }
            // A modality 5 cheque needs a due date strictly after the receipt. Example: received
            // on the 10th and due on the 10th is refused; due on the 11th passes.
            if (Recebimento.nume_modalidade == 5)
            {
                DateTime.TryParse(dataVencimentoChequeTextBox.Text, out dataVencimento);
                if (dataVencimento.EstaNullOuMinValue())
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data de Vencimento do Cheque RECUSADA.", CorFundo.Amarela);
                    dataVencimentoChequeTextBox.Focus();
                    return false;
                }

                if (dataVencimento <= Recebimento.data_recebimento && Recebimento.nume_modalidade == 5)
                {
                    MensagemAlerta.Exibe("Para cheque A PRAZO, o Vencimento deve ser posterior ao Recebimento.", CorFundo.Amarela);
                    dataVencimentoChequeTextBox.Focus();
                    return false;
                }
            }

            // Modality 12 only checks that the customer's prepaid limit is not exactly 0; the
            // amount is not compared against it.
            if (Recebimento.nume_modalidade == 12)
            {
                if (AgrupamentoAtual.geral_relacionamento.limi_pre_pago == 0)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Limite Pré-Pago insuficiente.", CorFundo.Amarela);
                    return false;
                }
            }

            // Decides the TOTAL/PARTIAL wording of the history and the register origin type.
            // Example: group open 500.00 and payment 500.00 make it total; 499.99 makes it
            // partial.
            bool recebimentoTotal = Recebimento.valo_recebimento >= AgrupamentoAtual.valo_aberto;

            // Running remainder: each receivable except the last gets a proportional share and the
            // last one gets what is left here.
            decimal valorRecebimentoRestante = valo_recebimento;
            // Compared with itemAtual to recognise the last receivable in the split loops.
            int quantidadeItensAgrupamento = AgrupamentoAtual.cash_agrupamento_conta_receber_item.Count;

            string historicoRecebimento = (recebimentoTotal ? "RECEBTO.TOTAL" : "RECEBTO.PARCIAL") + " AGRUPAMENTO " +
                                          AgrupamentoAtual.codi_agrupamento_conta_receber + " " + AgrupamentoAtual.geral_relacionamento.nome_razao_social +
                                          " " + AgrupamentoAtual.obse_documento;

            // History columns hold at most 150 characters, so every history built here is cut to
            // that length.
            historicoRecebimento = TrataString.Trunca(historicoRecebimento, 150);

            int codigoCaixaDiarioControle = 0;
            // Cash change and modalities 1, 14 and 7 use the selected account's own register when
            // that account has stat_caixa_diario set; otherwise register 0 is asked for.
            if (ValorTrocoDinheiro > 0 || Recebimento.nume_modalidade == 1 || Recebimento.nume_modalidade == 14 || Recebimento.nume_modalidade == 7)
            {
                bool caixaDiarioAtivo = false;
                if (codigoBancoCaixa > 0)
                {
                    cash_banco_caixa bancoCaixaCaixaDiario = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoBancoCaixa);
                    if (bancoCaixaCaixaDiario != null) caixaDiarioAtivo = bancoCaixaCaixaDiario.stat_caixa_diario;
                }

                // A result below 1 means no register control was obtained and the save stops; -2
                // additionally moves focus to the date box.
                codigoCaixaDiarioControle = GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(Contexto, caixaDiarioAtivo ? codigoBancoCaixa : (short) 0, dataRecebimento);
                if (codigoCaixaDiarioControle < 1)
                {
                    if (codigoCaixaDiarioControle == -2)
                        dataRecebimentoTextBox.Focus();
                    return false;
                }
            }
            else
            {
                // Other modalities always ask for register 0, with the same failure handling as
                // above.
                codigoCaixaDiarioControle = GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(Contexto, 0, dataRecebimento);
                if (codigoCaixaDiarioControle < 1)
                {
                    if (codigoCaixaDiarioControle == -2)
                        dataRecebimentoTextBox.Focus();
                    return false;
                }
            }

            #region Gerando Recebimento, Caixa Diário, Conta Corrente, Totalizadores do Contas a Receber e Rateios

            // Register entry shared by the customer credit (14) and voucher (7) branches; only one
            // of them runs per call.
            cash_caixa_diario caixaDiario = new cash_caixa_diario();

            // Counts receivables processed by whichever split loop runs; only found receivables
            // advance it.
            int itemAtual = 1;

            // Set only for modality 7; after saving it is settled against this payment.
            cash_vale_haver valeHaverExistente = null;

            // Amount applied to the receivables; the cash and bank branches cap it at what is
            // still open on the group.
            decimal saldoRecebimento = Recebimento.valo_recebimento;

            // Sum of payments already attached to the group; the new one is not among them at this
            // point.
            decimal valorParcelasRecebidas = AgrupamentoAtual.cash_agrupamento_conta_receber_recebimento.Sum(p => p.valo_recebimento);

            switch (Recebimento.nume_modalidade)
            {
                    #region Dinheiro, Vale Haver, Credito do Cliente

                case 1:
                case 7:
                case 14:

                    // Modality 1 books one register entry and allocates it over the receivables.
                    if (Recebimento.nume_modalidade == 1)
                    {
                        // Caps the booked amount and clears the cash change. Example: group net
                        // 1000.00, earlier payments 700.00, typed 350.00: 300.00 is booked and no
                        // separate cash-change withdrawal is written later.
                        if (saldoRecebimento > (AgrupamentoAtual.valo_liquido - valorParcelasRecebidas))
                        {
                            saldoRecebimento = AgrupamentoAtual.valo_liquido - valorParcelasRecebidas;
                            ValorTrocoDinheiro = 0;
                        }

                        // Incoming register entry for the booked amount, typed total or partial as
                        // decided above; its payment link is still 0 for a new payment and is set
                        // by saving through Recebimento.cash_caixa_diario.
                        cash_caixa_diario caixaDiarioDinheiro = new cash_caixa_diario
                        {
                            codi_caixa_diario_controle = codigoCaixaDiarioControle,
                            codi_agrupamento_conta_receber_recebimento = Recebimento.codi_agrupamento_conta_receber_recebimento,
                            data_movimento = Recebimento.data_recebimento,
                            stat_nao_altera_saldo = Recebimento.nume_modalidade == 14,
                            tipo_movimento = "E",
                            tipo_origem_movimento = (short) (recebimentoTotal ? TipoCaixaDiario.RECEBIMENTO_TOTAL_CR : TipoCaixaDiario.RECEBIMENTO_PARCIAL_CR),
                            valo_movimento = saldoRecebimento,
                            nume_documento = "AG.CR-" + AgrupamentoAtual.codi_agrupamento_conta_receber,
                            hist_movimento = Titanium.Utilitarios.TrataString.Trunca(historicoRecebimento, 150),
                        };

                        valorRecebimentoRestante = saldoRecebimento;

                        // Splits the booked amount over the group's receivables in proportion to
                        // their open values; receivables no longer found are skipped.
                        foreach (cash_agrupamento_conta_receber_item itemAgrupamentoContaReceber in AgrupamentoAtual.cash_agrupamento_conta_receber_item.ToList())
                        {
                            cash_conta_receber contaReceber = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == itemAgrupamentoContaReceber.codi_conta_receber);
                            if (contaReceber != null)
                            {
                                decimal valorRecebimentoContaReceber = valorRecebimentoRestante;

                                // Example: group open 1000.00 with receivables open 600.00 and
                                // 400.00, booked 500.00: the first gets 500 × 0.6 = 300.00, the
                                // last gets the remaining 200.00.
                                if (itemAtual != quantidadeItensAgrupamento)
                                {
                                    decimal porcentagemNoRecebimento = contaReceber.valo_aberto.Value / AgrupamentoAtual.valo_aberto;
                                    valorRecebimentoContaReceber = Math.Round(saldoRecebimento * porcentagemNoRecebimento, 2);
                                }

                                // A full payment, or a share above the receivable's own open
                                // value, settles exactly its open value.
                                if ((saldoRecebimento >= AgrupamentoAtual.valo_aberto) ||
                                    (valorRecebimentoContaReceber > contaReceber.valo_aberto))
                                {
                                    valorRecebimentoContaReceber = contaReceber.valo_aberto.Value;
                                }

                                valorRecebimentoRestante -= valorRecebimentoContaReceber;

                                itemAtual++;

                                // Each receivable's open value is recomputed as net minus
                                // liquidated after adding its share.
                                contaReceber.valo_liquidado = contaReceber.valo_liquidado + valorRecebimentoContaReceber;
                                contaReceber.valo_aberto = contaReceber.valo_liquido - contaReceber.valo_liquidado;

                                // One payment row per receivable. Its group-payment link holds the
                                // current id, which is 0 for a new payment; the loop after the
                                // second SaveChanges relinks rows still at 0 with the same date.
                                cash_conta_receber_recebimento contaReceberRecebimento = new cash_conta_receber_recebimento
                                {
                                    codi_conta_receber = contaReceber.codi_conta_receber,
                                    valo_recebimento = valorRecebimentoContaReceber,
                                    codi_agrupamento_conta_receber_recebimento = Recebimento.codi_agrupamento_conta_receber_recebimento,
                                    data_recebimento = Recebimento.data_recebimento,
                                    nume_modalidade = Recebimento.nume_modalidade,
                                    codi_empresa = EmpresaRegistrada.codi_empresa,
                                    codi_banco_caixa = codigoBancoCaixa
                                };
                                contaReceber.cash_conta_receber_recebimento.Add(contaReceberRecebimento);

                                // Share of each allocation line: receivable's open value over the
                                // group's document value, times booked amount over group net.
                                // Example: 600/1000 × 500/1000 = 0.3, so a 200.00 line gives
                                // 60.00.
                                decimal porcentagemDistribuicaoRateio = itemAgrupamentoContaReceber.valo_aberto / AgrupamentoAtual.valo_documento;
                                porcentagemDistribuicaoRateio *= saldoRecebimento / AgrupamentoAtual.valo_liquido;

                                // Lines with the same cost centre, accounts, vehicle and season
                                // are merged into one register allocation line by summing.
                                foreach (cash_conta_receber_rateio rateio in contaReceber.cash_conta_receber_rateio)
                                {
                                    cash_caixa_diario_rateio rateioCaixaDiario = caixaDiarioDinheiro.cash_caixa_diario_rateio.FirstOrDefault(p =>
                                        p.codi_centro_custo == rateio.codi_centro_custo &&
                                        p.codi_conta_radar == rateio.codi_conta_radar && p.codi_conta_operacional == rateio.codi_conta_operacional &&
                                        p.codi_veiculo_maquina == rateio.codi_veiculo_maquina && p.codi_safra == rateio.codi_safra);

                                    var valor = Math.Round((decimal) (rateio.valo_rateio * porcentagemDistribuicaoRateio), 2);

                                    if (rateioCaixaDiario == null)
                                    {
                                        var cashCaixaDiarioRateio = new cash_caixa_diario_rateio
                                        {
                                            codi_caixa_diario = caixaDiarioDinheiro.codi_caixa_diario,
                                            valo_rateio = valor,
                                            codi_centro_custo = rateio.codi_centro_custo ?? 0,
                                            codi_conta_radar = rateio.codi_conta_radar,
                                            codi_conta_contabil_credito = rateio.codi_conta_contabil_credito ?? 0,
                                            codi_conta_contabil_debito = rateio.codi_conta_contabil_debito ?? 0,
                                            codi_conta_operacional = rateio.codi_conta_operacional ?? 0,
                                            codi_veiculo_maquina = rateio.codi_veiculo_maquina ?? 0,
                                            codi_safra = rateio.codi_safra ?? 0
                                        };

                                        caixaDiarioDinheiro.cash_caixa_diario_rateio.Add(cashCaixaDiarioRateio);
                                    }
                                    else
                                    {
                                        rateioCaixaDiario.valo_rateio += valor;
                                    }
                                }
                            }

                            // Rounding can make the lines miss the booked amount by cents; the
                            // difference is taken off the first line after each receivable.
                            // Example: 33.33 three times is 99.99 against 100.00, so the first
                            // line becomes 33.34.
                            if (caixaDiarioDinheiro.cash_caixa_diario_rateio.Any())
                            {
                                var difValorRateio = caixaDiarioDinheiro.cash_caixa_diario_rateio.Sum(p => p.valo_rateio) - saldoRecebimento;
                                caixaDiarioDinheiro.cash_caixa_diario_rateio.First().valo_rateio -= difValorRateio;
                            }
                        }

                        Recebimento.codi_banco_caixa = codigoBancoCaixa;

                        Recebimento.cash_caixa_diario.Add(caixaDiarioDinheiro);
                    }

                    // Customer credit cannot return change: when the booked amount exceeds the
                    // group's net value the row is cancelled, an Insert key press is sent, and the
                    // save stops.
                    if (Recebimento.nume_modalidade == 14)
                    {
                        if (saldoRecebimento > AgrupamentoAtual.valo_liquido)
                        {
                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Para Recebimento com Crédito de Cliente NÃO É PERMITIDO DEVOLVER TROCO.", CorFundo.Laranja);
                            CancelarButton_OnClick(null, null);
                            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(Keys.Insert);
                            return false;
                        }

                        // Debit on the customer's account for the booked amount, linked to the
                        // register entry built just below.
                        cash_conta_cliente custo = new cash_conta_cliente
                        {
                            codi_empresa = EmpresaRegistrada.codi_empresa,
                            codi_relacionamento = AgrupamentoAtual.codi_relacionamento,
                            data_movimento = Recebimento.data_recebimento,
                            desc_movimento = historicoRecebimento,
                            nume_documento = "AG.CR-" + AgrupamentoAtual.codi_agrupamento_conta_receber,
                            tipo_movimento = "D",
                            tipo_origem_movimento = "R",
                            tipo_destino_movimento = "D",
                            codi_banco_caixa_destino = Recebimento.codi_banco_caixa,
                            valo_movimento = saldoRecebimento,
                            codi_conta_receber_recebimento = Recebimento.codi_agrupamento_conta_receber_recebimento,
                        };
                        Contexto.cash_conta_cliente.AddObject(custo);

                        // Register entry flagged not to change the register balance, typed
                        // CONSUMO_RECEBIMENTO and attached through Recebimento so it is saved with
                        // the payment.
                        caixaDiario.codi_caixa_diario_controle = codigoCaixaDiarioControle;
                        Recebimento.cash_caixa_diario.Add(caixaDiario);
                        caixaDiario.data_movimento = custo.data_movimento;
                        caixaDiario.tipo_movimento = "E";
                        caixaDiario.stat_nao_altera_saldo = true;
                        caixaDiario.tipo_origem_movimento = (short) TipoCaixaDiario.CONSUMO_RECEBIMENTO;
                        caixaDiario.valo_movimento = custo.valo_movimento;
                        caixaDiario.nume_documento = custo.nume_documento;
                        caixaDiario.hist_movimento = Titanium.Utilitarios.TrataString.Trunca(historicoRecebimento, 150);
                        custo.cash_caixa_diario = caixaDiario;
                    }

                    // The voucher number must be non-zero, exist, not be cancelled and not be
                    // settled yet; these checks run before anything is added for this modality.
                    if (Recebimento.nume_modalidade == 7)
                    {
                        int numeroValeHaver = 0;
                        int.TryParse(numeroValeHaverRecebidoTextBox.Text, out numeroValeHaver);
                        if (numeroValeHaver == 0)
                        {
                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o Nº do Vale Haver não foi informado corretamente.", CorFundo.Vermelha);
                            numeroValeHaverRecebidoTextBox.Focus();
                            return false;
                        }

                        valeHaverExistente = Contexto.cash_vale_haver.FirstOrDefault(p => p.codi_vale_haver == numeroValeHaver);
                        if (valeHaverExistente == null)
                        {
                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esse Vale Haver NÃO ESTÁ CADASTRADO.", CorFundo.Vermelha);
                            numeroValeHaverRecebidoTextBox.Focus();
                            return false;
                        }

                        if (valeHaverExistente != null && valeHaverExistente.stat_cancelado)
                        {
                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o Vale Haver informado FOI CANCELADO.", CorFundo.Vermelha);
                            numeroValeHaverRecebidoTextBox.Focus();
                            return false;
                        }

                        if (valeHaverExistente != null && !valeHaverExistente.data_baixa.EstaNullOuMinValue())
                        {
                            MensagemAlerta.Exibe(
                                UsuarioRegistrado.nome_usuario + ", o Vale Haver informado JÁ FOI BAIXADO em " +
                                valeHaverExistente.data_baixa.Value.ToShortDateString(), CorFundo.Vermelha);
                            numeroValeHaverRecebidoTextBox.Focus();
                            return false;
                        }

                        // The voucher branch replaces the general history with one naming the
                        // voucher and the group.
                        historicoRecebimento = "REC.VALE HAVER " + numeroValeHaverRecebidoTextBox.Text + " REC.AGRUPADO " + AgrupamentoAtual.codi_agrupamento_conta_receber + AgrupamentoAtual.geral_relacionamento.nome_razao_social;
                        historicoRecebimento = TrataString.Trunca(historicoRecebimento, 150);

                        // Register entry for the voucher amount, flagged not to change the balance
                        // and carrying the group id in codi_venda. Its document text is rebuilt
                        // the same way in ExcluirButton_OnClick to find it, so both must stay in
                        // step.
                        caixaDiario.codi_caixa_diario_controle = codigoCaixaDiarioControle;
                        caixaDiario.codi_venda = AgrupamentoAtual.codi_agrupamento_conta_receber;
                        caixaDiario.data_movimento = Recebimento.data_recebimento;
                        caixaDiario.tipo_movimento = "E";
                        caixaDiario.stat_nao_altera_saldo = true;
                        caixaDiario.tipo_origem_movimento = (short) TipoCaixaDiario.ABERTURA_VALE_HAVER;
                        caixaDiario.valo_movimento = Recebimento.valo_recebimento;
                        caixaDiario.nume_documento = TrataString.Trunca("VH-" + numeroValeHaverRecebidoTextBox.Text + " /AGR." + AgrupamentoAtual.codi_agrupamento_conta_receber, 20);
                        caixaDiario.hist_movimento = Titanium.Utilitarios.TrataString.Trunca(historicoRecebimento, 150);
                        Contexto.cash_caixa_diario.AddObject(caixaDiario);
                    }

                    // Store credit and vouchers settle the receivables as cash does: each one gets
                    // its share of the amount received, up to its own open value, and a payment row.
                    if (Recebimento.nume_modalidade == 7 || Recebimento.nume_modalidade == 14)
                    {
                        // Same proportional split as the cash branch, but over the full typed
                        // amount and without allocation lines.
                        foreach (cash_agrupamento_conta_receber_item itemAgrupamentoContaReceber in AgrupamentoAtual.cash_agrupamento_conta_receber_item.ToList())
                        {
                            cash_conta_receber contaReceber = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == itemAgrupamentoContaReceber.codi_conta_receber);
                            if (contaReceber == null) continue;

                            decimal valorRecebimentoContaReceber = valorRecebimentoRestante;
                            if (itemAtual != quantidadeItensAgrupamento)
                            {
                                decimal porcentagemNoRecebimento = contaReceber.valo_aberto.Value / AgrupamentoAtual.valo_aberto;
                                valorRecebimentoContaReceber = Math.Round(saldoRecebimento * porcentagemNoRecebimento, 2);
                            }

                            if ((saldoRecebimento >= AgrupamentoAtual.valo_aberto) ||
                                (valorRecebimentoContaReceber > contaReceber.valo_aberto))
                            {
                                valorRecebimentoContaReceber = contaReceber.valo_aberto.Value;
                            }

                            valorRecebimentoRestante -= valorRecebimentoContaReceber;

                            itemAtual++;

                            contaReceber.valo_liquidado = contaReceber.valo_liquidado + valorRecebimentoContaReceber;
                            contaReceber.valo_aberto = contaReceber.valo_liquido - contaReceber.valo_liquidado;

                            contaReceber.cash_conta_receber_recebimento.Add(new cash_conta_receber_recebimento
                            {
                                codi_conta_receber = contaReceber.codi_conta_receber,
                                valo_recebimento = valorRecebimentoContaReceber,
                                codi_agrupamento_conta_receber_recebimento = Recebimento.codi_agrupamento_conta_receber_recebimento,
                                data_recebimento = Recebimento.data_recebimento,
                                nume_modalidade = Recebimento.nume_modalidade,
                                codi_empresa = EmpresaRegistrada.codi_empresa,
                                codi_banco_caixa = codigoBancoCaixa
                            });
                        }
                    }

                    break;

                    #endregion

                    #region Cartão

                // Card modalities: 2 and 19 are debit, 3 and 20 credit; 19 and 20 may go through
                // the TEF terminal.
                case 2:
                case 3:
                case 19:
                case 20:

                    // Only a message is shown; the method carries on.
                    if (!Contexto.cash_bandeira_cartao.Any())
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", ERRO: Não é possível efetuar BAIXA com cartão de débito pois não há bandeiras de cartão cadastradas.", CorFundo.Vermelha);
                        meioDePagamentoComboBox.Focus();
                    }

                    string tipoOperacaoCartao = Recebimento.nume_modalidade == 2 || Recebimento.nume_modalidade == 19 ? "D" : "C";
                    // The group's collection portfolio is the default; the card dialog may replace
                    // it.
                    short? codigoCarteiraCobranca = AgrupamentoAtual.codi_carteira_cobranca;

                    short codigoBandeiraCartao = 0;

                    // With TEF enabled at this access point, modalities 19 and 20 charge the
                    // terminal using the group id as sale number. Success needs a non-empty NSU;
                    // otherwise the save stops before any card entity is created. On success the
                    // terminal receipt is printed.
                    if (PontoDeAcesso.prov_tef == 1 && (Recebimento.nume_modalidade == 19 || Recebimento.nume_modalidade == 20))
                    {
                        var numeroVenda = AgrupamentoAtual.codi_agrupamento_conta_receber.ToString();
                        bool retornoMeioEletronico = GerenciadorTef.GravaReqVendaElgin(numeroVenda, Recebimento.valo_recebimento,
                            Recebimento.nume_modalidade == 20 ? TipoVendaTef.CreditoAVista : TipoVendaTef.DebitoAVista);
                        if (retornoMeioEletronico)
                        {
                            GerenciadorTef.ConfirmaTransacaoTefElgin();

                            // The brand is matched by name containing the terminal's brand text;
                            // when several match, the last one wins because ForEach overwrites.
                            Contexto.cash_bandeira_cartao.ToList().ForEach(p => { if (p.nome_bandeira_cartao.Contains(GerenciadorTef.BandeiraCartao)) codigoBandeiraCartao = p.codi_bandeira_cartao; });

                            // The financial institution is taken from the first item of the
                            // company's payment-method setup for this modality.
                            cash_meio_pagamento meioPagamento = Contexto.cash_meio_pagamento.FirstOrDefault(p => p.codi_empresa == EmpresaRegistrada.codi_empresa && p.nume_modalidade == Recebimento.nume_modalidade);
                            if (meioPagamento != null && meioPagamento.cash_meio_pagamento_item.Any())
                            {
                                Recebimento.codi_instituicao_financeira = meioPagamento.cash_meio_pagamento_item.First().codi_instituicao_financeira;
                            }

                            Recebimento.nume_nsu_meio_eletronico = GerenciadorTef.NsuRetorno;
                            retornoMeioEletronico = !string.IsNullOrEmpty(Recebimento.nume_nsu_meio_eletronico);
                        }
                        if (!retornoMeioEletronico)
                        {
                            MensagemAlerta.Exibe("Operação Cancelada !", CorFundo.Laranja);
                            valorRecebimentoTextBox.Focus();
                            return false;
                        }
                        else
                        {
                            ComprovanteTefButtonOnClick(null, null);
                        }
                    }

                    // Without a brand from the terminal, a dialog asks for brand, portfolio and,
                    // when shown, institution; cancelling it stops the save.
                    if (codigoBandeiraCartao == 0)
                    {
                        SelecaoDadosParcelaItem parcela = new SelecaoDadosParcelaItem(Recebimento.nume_modalidade, Window.GetWindow(this));
                        parcela.ShowDialog();
                        if (!parcela.SelecionadoComSucesso) return false;

                        codigoBandeiraCartao = (short) parcela.bandeiraComboBox.SelectedValue;
                        codigoCarteiraCobranca = (short)parcela.carteiraComboBox.SelectedValue;
                        if (parcela.instituicaoFinanceiraStackPanel.Visibility == Visibility.Visible)
                            Recebimento.codi_instituicao_financeira = (short) parcela.instituicaoFinanceiraComboBox.SelectedValue;
                    }

                    // First requires a brand with the chosen code to exist.
                    cash_bandeira_cartao bandeiraCartao = Contexto.cash_bandeira_cartao.First(p => p.codi_bandeira_cartao == codigoBandeiraCartao);

                    historicoRecebimento = "RECEB.AGRUPAMENTO Nº " + AgrupamentoAtual.codi_agrupamento_conta_receber + " DE " +
                                           AgrupamentoAtual.data_agrupamento.ToShortDateString() + " - CARTÃO DE " +
                                           (tipoOperacaoCartao == "D" ? "DÉBITO " : "CRÉDITO ") +
                                           (bandeiraCartao == null ? "" : bandeiraCartao.nome_bandeira_cartao);

                    historicoRecebimento = TrataString.Trunca(historicoRecebimento, 150);

                    // The payment-method setup for the card modality gives the default client of
                    // the card receivable; when none exists the group's customer is used.
                    cash_forma_pagamento formaPagamento = new cash_forma_pagamento();
                    if (Recebimento.nume_modalidade == 2)//cartao debito
                    {
                        formaPagamento = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_modalidade_venda == 2);
                    }
                    else if (Recebimento.nume_modalidade == 19)
                    {
                        formaPagamento = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_modalidade_venda == 19);
                    }
                    else if (Recebimento.nume_modalidade == 3)//cartao credito
                    {
                        formaPagamento = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_modalidade_venda == 3);
                    }
                    else if (Recebimento.nume_modalidade == 20)
                    {
                        formaPagamento = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_modalidade_venda == 20);
                    }

                    // New single-instalment receivable owed by the card side for the full amount.
                    // Debit (2, 19) falls due 2 days after receipt, credit 32 days; it starts
                    // fully open with no group.
                    cash_conta_receber contaReceberCartao = new cash_conta_receber
                    {
                        codi_relacionamento = formaPagamento == null ? AgrupamentoAtual.codi_relacionamento : formaPagamento.codi_cliente_padrao,
                        valo_aberto = Recebimento.valo_recebimento,
                        valo_liquido = Recebimento.valo_recebimento,
                        valo_documento = Recebimento.valo_recebimento,
                        valo_liquidado = 0,
                        nume_documento = "AGR." + AgrupamentoAtual.codi_agrupamento_conta_receber,
                        nume_parcela_atual = 1,
                        nume_parcela_total = 1,
                        data_vencimento = Recebimento.data_recebimento.AddDays(Recebimento.nume_modalidade == 2 || Recebimento.nume_modalidade == 19 ? 2 : 32),
                        data_emissao = Recebimento.data_recebimento,
                        obse_documento = historicoRecebimento,
                        codi_venda_ralritor = 0,
                        codi_empresa = AgrupamentoAtual.codi_empresa,
                        situ_conta = "A RECEBER",
                        data_recebimento = null,
                        codi_carteira_cobranca = codigoCarteiraCobranca,
                        codi_agrupamento = 0,
                        tipo_operacao_cartao = tipoOperacaoCartao,
                        codi_bandeira_cartao = codigoBandeiraCartao
                    };

                    // Same proportional split as the cash branch, but based on the typed amount
                    // with no cap.
                    foreach (cash_agrupamento_conta_receber_item itemAgrupamentoContaReceber in AgrupamentoAtual.cash_agrupamento_conta_receber_item.ToList())
                    {
                        cash_conta_receber contaReceber = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == itemAgrupamentoContaReceber.codi_conta_receber);
                        if (contaReceber == null) continue;

                        decimal valorRecebimentoContaReceber = valorRecebimentoRestante;
                        if (itemAtual != quantidadeItensAgrupamento)
                        {
                            decimal porcentagemNoRecebimento = contaReceber.valo_aberto.Value / AgrupamentoAtual.valo_aberto;
                            valorRecebimentoContaReceber = Math.Round(valo_recebimento * porcentagemNoRecebimento, 2);
                        }

                        if ((valo_recebimento >= AgrupamentoAtual.valo_aberto) ||
                            (valorRecebimentoContaReceber > contaReceber.valo_aberto))
                        {
                            valorRecebimentoContaReceber = contaReceber.valo_aberto.Value;
                        }

                        valorRecebimentoRestante -= valorRecebimentoContaReceber;

                        itemAtual++;

                        contaReceber.valo_liquidado = contaReceber.valo_liquidado + valorRecebimentoContaReceber;
                        contaReceber.valo_aberto = contaReceber.valo_liquido - contaReceber.valo_liquidado;

                        var contaReceberRecebimento = new cash_conta_receber_recebimento
                        {
                            valo_recebimento = valorRecebimentoContaReceber,
                            codi_conta_receber = contaReceber.codi_conta_receber,
                            codi_banco_caixa = codigoBancoCaixa,
                            codi_empresa = EmpresaRegistrada.codi_empresa,
                            codi_agrupamento_conta_receber_recebimento = Recebimento.codi_agrupamento_conta_receber_recebimento,
                            data_recebimento = Recebimento.data_recebimento,
                            nume_modalidade = Recebimento.nume_modalidade
                        };
                        contaReceber.cash_conta_receber_recebimento.Add(contaReceberRecebimento);

                        // Allocation lines go onto the new card receivable instead of a register
                        // entry, merged by the same keys.
                        decimal porcentagemDistribuicaoRateio = itemAgrupamentoContaReceber.valo_aberto / AgrupamentoAtual.valo_documento;
                        porcentagemDistribuicaoRateio *= valo_recebimento / AgrupamentoAtual.valo_liquido;

                        foreach (cash_conta_receber_rateio rateio in contaReceber.cash_conta_receber_rateio.ToList())
                        {
                            cash_conta_receber_rateio rateioContaReceber = contaReceberCartao.cash_conta_receber_rateio.FirstOrDefault(p =>
                                p.codi_centro_custo == rateio.codi_centro_custo &&
                                p.codi_conta_radar == rateio.codi_conta_radar && p.codi_conta_operacional == rateio.codi_conta_operacional &&
                                p.codi_veiculo_maquina == rateio.codi_veiculo_maquina && p.codi_safra == rateio.codi_safra);

                            var valorRateio = Math.Round((decimal) (rateio.valo_rateio * porcentagemDistribuicaoRateio), 2);

                            if (rateioContaReceber == null)
                            {
                                var novoRateioContaReceber = new cash_conta_receber_rateio
                                {
                                    codi_conta_receber = contaReceberCartao.codi_conta_receber,
                                    valo_rateio = valorRateio,
                                    codi_centro_custo = rateio.codi_centro_custo ?? 0,
                                    codi_conta_radar = rateio.codi_conta_radar,
                                    codi_conta_contabil_credito = rateio.codi_conta_contabil_credito ?? 0,
                                    codi_conta_contabil_debito = rateio.codi_conta_contabil_debito ?? 0,
                                    codi_conta_operacional = rateio.codi_conta_operacional ?? 0,
                                    codi_veiculo_maquina = rateio.codi_veiculo_maquina ?? 0,
                                    codi_safra = rateio.codi_safra ?? 0
                                };

                                contaReceberCartao.cash_conta_receber_rateio.Add(novoRateioContaReceber);
                            }
                            else
                            {
                                rateioContaReceber.valo_rateio += valorRateio;
                            }
                        }

                        // Cent differences are pushed onto the first line so the lines sum to the
                        // typed amount.
                        if (contaReceberCartao.cash_conta_receber_rateio.Any())
                        {
                            decimal difValorRateio = (decimal) (contaReceberCartao.cash_conta_receber_rateio.Sum(p => p.valo_rateio) - valo_recebimento);
                            contaReceberCartao.cash_conta_receber_rateio.First().valo_rateio -= difValorRateio;
                        }
                    }

                    // The card receivable and the payment are attached to their parents before the
                    // common save below.
                    Recebimento.cash_conta_receber.Add(contaReceberCartao);
                    AgrupamentoAtual.cash_agrupamento_conta_receber_recebimento.Add(Recebimento);

                    break;

                    #endregion

                    #region Cheque 

                // Cheque modalities: the dialog collects bank, branch, account, number, emitter
                // and status.
                case 4: //cheque a vista
                case 5://cheque a prazo

                    var campoSelecao = new SelecaoDadosParcelaItem(Recebimento.nume_modalidade, Window.GetWindow(this), false);
                    geral_relacionamento clienteAtual = AgrupamentoAtual.geral_relacionamento;

                    #region Preenche dados do emitente do cheque

                    // The customer's name is offered as emitter only when nume_codigo_reduzido is
                    // above 10; it is cut to 45 characters.
                    if (clienteAtual.nume_codigo_reduzido > 10) campoSelecao.nomeEmitenteTextBox.Text = TrataString.Trunca(clienteAtual.nome_razao_social, 45);
                    if (!string.IsNullOrWhiteSpace(clienteAtual.nume_cpf))
                    {
                        campoSelecao.cpfTextBox.Text = clienteAtual.nume_cpf;
                        campoSelecao.tipoEmitenteComboBox.SelectedValue = "F";
                    }
                    // CNPJ is checked after CPF, so a customer with both starts with emitter type
                    // J.
                    if (!string.IsNullOrWhiteSpace(clienteAtual.nume_cnpj))
                    {
                        campoSelecao.cnpjTextBox.Text = clienteAtual.nume_cnpj;
                        campoSelecao.tipoEmitenteComboBox.SelectedValue = "J";
                    }
                    campoSelecao.ShowDialog();
                    if (!campoSelecao.SelecionadoComSucesso)
                    {
                        return false;
                    }

                    #endregion

                    // The cheque takes the full typed amount and the due date fixed by the
                    // modality checks above.
                    var novoCheque = new cash_cheque_recebido
                    {
                        codi_relacionamento = clienteAtual.codi_relacionamento,
                        valo_cheque = Recebimento.valo_recebimento,
                        data_emissao = Recebimento.data_recebimento,
                        data_vencimento = dataVencimento,
                        obse_cheque = historicoRecebimento,
                        codi_sistema_banco = (short) campoSelecao.bancoComboBox.SelectedValue,
                        codi_empresa = AgrupamentoAtual.codi_empresa,
                        nume_conta_corrente = campoSelecao.contaCorrenteTextBox.Text,
                        nume_cheque = campoSelecao.numeroChequeTextBox.Text,
                        nume_agencia = campoSelecao.agenciaTextBox.Text,
                        nome_emitente = campoSelecao.nomeEmitenteTextBox.Text,
                    };

                    // CPF and CNPJ are stored without punctuation, and only when digits remain.
                    if (!string.IsNullOrWhiteSpace(campoSelecao.cpfTextBox.Text.Replace(".", "").Replace("-", ""))) novoCheque.ncpf_emitente = campoSelecao.cpfTextBox.Text.Replace(".", "").Replace("-", "");
                    if (!string.IsNullOrWhiteSpace(campoSelecao.cnpjTextBox.Text.Replace(".", "").Replace("-", "").Replace("/", ""))) novoCheque.cnpj_emitente = campoSelecao.cnpjTextBox.Text.Replace(".", "").Replace("-", "").Replace("/", "");

                    novoCheque.codi_cheque_status = (short?) campoSelecao.statusChequeComboBox.SelectedValue;

                    // Same proportional split as the card branch; allocation lines are merged onto
                    // the cheque.
                    foreach (cash_agrupamento_conta_receber_item itemAgrupamentoContaReceber in AgrupamentoAtual.cash_agrupamento_conta_receber_item.ToList())
                    {
                        cash_conta_receber contaReceber = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == itemAgrupamentoContaReceber.codi_conta_receber);
                        if (contaReceber == null) continue;

                        decimal valorRecebimentoContaReceber = valorRecebimentoRestante;
                        if (itemAtual != quantidadeItensAgrupamento)
                        {
                            decimal porcentagemNoRecebimento = contaReceber.valo_aberto.Value / AgrupamentoAtual.valo_aberto;
                            valorRecebimentoContaReceber = Math.Round(valo_recebimento * porcentagemNoRecebimento, 2);
                        }

                        if ((valo_recebimento >= AgrupamentoAtual.valo_aberto)
                            || (valorRecebimentoContaReceber > contaReceber.valo_aberto))
                        {
                            valorRecebimentoContaReceber = contaReceber.valo_aberto.Value;
                        }

                        valorRecebimentoRestante -= valorRecebimentoContaReceber;

                        itemAtual++;

                        contaReceber.valo_liquidado = contaReceber.valo_liquidado + valorRecebimentoContaReceber;
                        contaReceber.valo_aberto = contaReceber.valo_liquido - contaReceber.valo_liquidado;

                        var contaReceberRecebimento = new cash_conta_receber_recebimento
                        {
                            valo_recebimento = valorRecebimentoContaReceber,
                            codi_conta_receber = contaReceber.codi_conta_receber,
                            codi_banco_caixa = codigoBancoCaixa,
                            codi_empresa = EmpresaRegistrada.codi_empresa,
                            codi_agrupamento_conta_receber_recebimento = Recebimento.codi_agrupamento_conta_receber_recebimento,
                            data_recebimento = Recebimento.data_recebimento,
                            nume_modalidade = Recebimento.nume_modalidade
                        };
                        contaReceber.cash_conta_receber_recebimento.Add(contaReceberRecebimento);

                        decimal porcentagemDistribuicaoRateio = itemAgrupamentoContaReceber.valo_aberto / AgrupamentoAtual.valo_documento;
                        porcentagemDistribuicaoRateio *= valo_recebimento / AgrupamentoAtual.valo_liquido;

                        foreach (cash_conta_receber_rateio rateio in contaReceber.cash_conta_receber_rateio.ToList())
                        {
                            cash_cheque_recebido_rateio rateioChequeRecebido = novoCheque.cash_cheque_recebido_rateio.FirstOrDefault(p =>
                                p.codi_centro_custo == rateio.codi_centro_custo &&
                                p.codi_conta_radar == rateio.codi_conta_radar && p.codi_conta_operacional == rateio.codi_conta_operacional &&
                                p.codi_veiculo_maquina == rateio.codi_veiculo_maquina && p.codi_safra == rateio.codi_safra);

                            var valorRateio = Math.Round((decimal) (rateio.valo_rateio * porcentagemDistribuicaoRateio), 2);

                            if (rateioChequeRecebido == null)
                            {
                                var novoRateioContaReceber = new cash_cheque_recebido_rateio
                                {
                                    codi_cheque_recebido = novoCheque.codi_cheque,
                                    valo_rateio = valorRateio,
                                    codi_centro_custo = rateio.codi_centro_custo ?? 0,
                                    codi_conta_radar = rateio.codi_conta_radar,
                                    codi_conta_contabil_credito = rateio.codi_conta_contabil_credito ?? 0,
                                    codi_conta_contabil_debito = rateio.codi_conta_contabil_debito ?? 0,
                                    codi_conta_operacional = rateio.codi_conta_operacional ?? 0,
                                    codi_veiculo_maquina = rateio.codi_veiculo_maquina ?? 0,
                                    codi_safra = rateio.codi_safra ?? 0
                                };

                                novoCheque.cash_cheque_recebido_rateio.Add(novoRateioContaReceber);
                            }
                            else
                            {
                                rateioChequeRecebido.valo_rateio += valorRateio;
                            }
                        }

                        // Cent differences are pushed onto the first cheque line so the lines sum
                        // to the typed amount.
                        if (novoCheque.cash_cheque_recebido_rateio.Any())
                        {
                            decimal difValorRateio = (decimal) (novoCheque.cash_cheque_recebido_rateio.Sum(p => p.valo_rateio) - valo_recebimento);
                            novoCheque.cash_cheque_recebido_rateio.First().valo_rateio -= difValorRateio;
                        }
                    }

                    // The cheque and the payment are attached to their parents before the common
                    // save below.
                    Recebimento.cash_cheque_recebido.Add(novoCheque);
                    AgrupamentoAtual.cash_agrupamento_conta_receber_recebimento.Add(Recebimento);

                    break;

                    #endregion

                    #region Bancos / Instituições Financeiras

                // Bank-type modalities credit the selected account instead of the register.
                case 12:
                case 13:  //PIX
                case 15: //Transferência Bancária
                case 17: //Débito Automático
                case 21: //PIX TEF

                    // History rebuilt untruncated here; it is cut to 150 characters where it is
                    // stored.
                    historicoRecebimento = (recebimentoTotal ? "RECEBTO.TOTAL" : "RECEBTO.PARCIAL") + " AGRUPAMENTO " +
                                           AgrupamentoAtual.codi_agrupamento_conta_receber + " " + AgrupamentoAtual.geral_relacionamento.nome_razao_social +
                                           " " + AgrupamentoAtual.obse_documento;

                    // PIX TEF charges through the terminal before the bank entry is built. If
                    // it fails, nothing has been changed yet and the method returns false.
                    if(Recebimento.nume_modalidade == 21 && PontoDeAcesso.prov_tef == 1)
                    {
                        var numeroVenda = AgrupamentoAtual.codi_agrupamento_conta_receber.ToString();

                        bool retornoMeioEletronico = GerenciadorTef.GravaReqVendaElgin(numeroVenda, Recebimento.valo_recebimento,
                            TipoVendaTef.Pix, tentariQRCode:1);
                        if (retornoMeioEletronico)
                        {
                            GerenciadorTef.ConfirmaTransacaoTefElgin();

                            Recebimento.nume_nsu_meio_eletronico = GerenciadorTef.NsuRetorno;
                            retornoMeioEletronico = !string.IsNullOrEmpty(GerenciadorTef.NsuRetorno);
                        }
                        if (!retornoMeioEletronico)
                        {
                            MensagemAlerta.Exibe("Operação Cancelada !", CorFundo.Laranja);
                            valorRecebimentoTextBox.Focus();
                            return false;
                        }
                        else
                        {
                            ComprovanteTefButtonOnClick(null, null);
                        }
                    }

                    // Credit to the bank account for the full typed amount, while the receivables
                    // below get at most what remains open on the group.
                    var contaCorrente = new cash_conta_corrente
                    {
                        codi_agrupamento_conta_receber_recebimento = Recebimento.codi_agrupamento_conta_receber_recebimento,
                        codi_empresa = EmpresaRegistrada.codi_empresa,
                        data_movimento = Recebimento.data_recebimento,
                        codi_banco_caixa = codigoBancoCaixa,
                        tipo_movimento = "C",
                        valo_movimento = valo_recebimento,
                        nume_documento = "AG.CR-" + AgrupamentoAtual.codi_agrupamento_conta_receber,
                        codi_relacionamento = AgrupamentoAtual.codi_relacionamento,
                        nome_origem_favorecido = TrataString.Trunca(AgrupamentoAtual.geral_relacionamento.nome_razao_social, 45),
                        tipo_origem_favorecido = "R",
                        tipo_conta_origem = "R",
                        hist_movimento = TrataString.Trunca(historicoRecebimento, 150)
                    };

                    // Same cap as the cash branch; the capped value is the base of each
                    // proportional share.
                    if (saldoRecebimento > (AgrupamentoAtual.valo_liquido - valorParcelasRecebidas)) saldoRecebimento = AgrupamentoAtual.valo_liquido - valorParcelasRecebidas;

                    // Running remainder for the last receivable; saldoRecebimento itself stays
                    // fixed as the base of the shares.
                    decimal saldoRecebimentoClonado = saldoRecebimento;

                    foreach (cash_agrupamento_conta_receber_item itemAgrupamentoContaReceber in AgrupamentoAtual.cash_agrupamento_conta_receber_item.ToList())
                    {
                        cash_conta_receber contaReceber = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == itemAgrupamentoContaReceber.codi_conta_receber);
                        if (contaReceber != null)
                        {
                            decimal valorRecebimentoContaReceber = saldoRecebimentoClonado;

                            if (itemAtual != quantidadeItensAgrupamento)
                            {
                                decimal porcentagemNoRecebimento = contaReceber.valo_aberto.Value / AgrupamentoAtual.valo_aberto;
                                valorRecebimentoContaReceber = Math.Round(saldoRecebimento * porcentagemNoRecebimento, 2);
                            }

                            if (saldoRecebimento >= AgrupamentoAtual.valo_aberto ||
                                valorRecebimentoContaReceber > contaReceber.valo_aberto)
                            {
                                valorRecebimentoContaReceber = contaReceber.valo_aberto.Value;
                            }

                            saldoRecebimentoClonado -= valorRecebimentoContaReceber;

                            itemAtual++;

                            contaReceber.valo_liquidado = contaReceber.valo_liquidado + valorRecebimentoContaReceber;
                            contaReceber.valo_aberto = contaReceber.valo_liquido - contaReceber.valo_liquidado;

                            var contaReceberRecebimento = new cash_conta_receber_recebimento
                            {
                                codi_conta_receber = contaReceber.codi_conta_receber,
                                valo_recebimento = valorRecebimentoContaReceber,
                                codi_agrupamento_conta_receber_recebimento = Recebimento.codi_agrupamento_conta_receber_recebimento,
                                data_recebimento = Recebimento.data_recebimento,
                                nume_modalidade = Recebimento.nume_modalidade,
                                codi_empresa = EmpresaRegistrada.codi_empresa,
                                codi_banco_caixa = codigoBancoCaixa,
                                usua_responsavel = UsuarioRegistrado.codi_usuario.ToString().PadLeft(3, '0') + "-" + TrataString.Trunca(UsuarioRegistrado.nome_usuario, 15) + " " + DateTime.Now
                            };
                            contaReceber.cash_conta_receber_recebimento.Add(contaReceberRecebimento);

                            // Here the allocation share uses the typed amount, while the rounding
                            // correction below compares with the capped amount.
                            decimal porcentagemDistribuicaoRateio = itemAgrupamentoContaReceber.valo_aberto / AgrupamentoAtual.valo_documento;
                            porcentagemDistribuicaoRateio *= valo_recebimento / AgrupamentoAtual.valo_liquido;

                            foreach (cash_conta_receber_rateio rateio in contaReceber.cash_conta_receber_rateio.ToList())
                            {
                                cash_conta_corrente_rateio rateioContaCorrente = contaCorrente.cash_conta_corrente_rateio
                                    .FirstOrDefault(p =>
                                        p.codi_centro_custo == rateio.codi_centro_custo &&
                                        p.codi_conta_radar == rateio.codi_conta_radar && p.codi_conta_operacional == rateio.codi_conta_operacional &&
                                        p.codi_veiculo_maquina == rateio.codi_veiculo_maquina && p.codi_safra == rateio.codi_safra);

                                var valorRateio = Math.Round((decimal) (rateio.valo_rateio * porcentagemDistribuicaoRateio), 2);

                                if (rateioContaCorrente == null)
                                {
                                    var novoRateioContaCorrente = new cash_conta_corrente_rateio
                                    {
                                        codi_conta_corrente = contaCorrente.codi_conta_corrente,
                                        valo_rateio = valorRateio,
                                        codi_centro_custo = rateio.codi_centro_custo ?? 0,
                                        codi_conta_radar = rateio.codi_conta_radar,
                                        codi_conta_contabil_credito = rateio.codi_conta_contabil_credito ?? 0,
                                        codi_conta_contabil_debito = rateio.codi_conta_contabil_debito ?? 0,
                                        codi_conta_operacional = rateio.codi_conta_operacional ?? 0,
                                        codi_veiculo_maquina = rateio.codi_veiculo_maquina ?? 0,
                                        codi_safra = rateio.codi_safra ?? 0
                                    };

                                    contaCorrente.cash_conta_corrente_rateio.Add(novoRateioContaCorrente);
                                }
                                else
                                {
                                    rateioContaCorrente.valo_rateio += valorRateio;
                                }
                            }
                        }

                        // After each receivable, the bank allocation lines are corrected so they
                        // sum to the capped amount.
                        if (contaCorrente.cash_conta_corrente_rateio.Any())
                        {
                            decimal difValorRateio = (decimal) (contaCorrente.cash_conta_corrente_rateio.Sum(p => p.valo_rateio) - saldoRecebimento);
                            contaCorrente.cash_conta_corrente_rateio.First().valo_rateio -= difValorRateio;
                        }
                    }

                    // The bank movement is attached through Recebimento so it is saved with the
                    // payment.
                    Recebimento.codi_banco_caixa = codigoBancoCaixa;
                    // The financial institution is taken from the selected bank account, when
                    // that account is found.
                    var bancoCaixaEmitente = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoBancoCaixa);
                    if (bancoCaixaEmitente != null) Recebimento.codi_instituicao_financeira = bancoCaixaEmitente.codi_instituicao_financeira;
                    Recebimento.cash_conta_corrente.Add(contaCorrente);
                    break;

                    #endregion

                // Any other modality books only the payment record itself, with no receivable
                // split.
                default:
                    break;
            }

            #endregion

            #region Gravando 

            // Links the payment to its group and stamps the user in the same format as the bank
            // rows.
            Recebimento.codi_agrupamento_conta_receber = AgrupamentoAtual.codi_agrupamento_conta_receber;
            Recebimento.usua_responsavel = UsuarioRegistrado.codi_usuario.ToString().PadLeft(3, '0') + "-" + TrataString.Trunca(UsuarioRegistrado.nome_usuario, 15) + " " + DateTime.Now;

            // Adds the payment and, through its navigation collections, everything attached to it
            // above.
            Contexto.cash_agrupamento_conta_receber_recebimento.AddObject(Recebimento);
            // Refreshes the parent totals with 0 typed, since the payment is now part of the
            // group.
            this.TryFindParent<SelecaoRecebimentoAgrupamento>().AtualizaTotalizadores(0);

            cash_caixa_diario caixaDiarioTroco = null;

            cash_vale_haver trocoValeHaver = null;

            cash_caixa_diario caixaDiarioValeHaverTroco = null;
            // Cash change is booked as an outgoing register entry; its payment link is filled in
            // after the second save, when the id exists.
            if (ValorTrocoDinheiro > 0)
            {
                caixaDiarioTroco = new cash_caixa_diario
                {
                    codi_caixa_diario_controle = codigoCaixaDiarioControle,
                    data_movimento = Recebimento.data_recebimento,
                    tipo_movimento = "S",
                    tipo_origem_movimento = (short) TipoCaixaDiario.TROCO_EM_DINHEIRO,
                    valo_movimento = ValorTrocoDinheiro,
                    nume_documento = "AG.CR-" + AgrupamentoAtual.codi_agrupamento_conta_receber,
                    hist_movimento = Titanium.Utilitarios.TrataString.Trunca("TROCO " + historicoRecebimento, 150),
                };

                Contexto.cash_caixa_diario.AddObject(caixaDiarioTroco);
            }

            if (ValorTrocoValeHaver > 0)
            {
                // Issues the change voucher for the customer, origin TROCO_RECEBIMENTO_AGRUPADO,
                // linked to the payment id as it stands now.
                trocoValeHaver = GerenciadorValeHaver.GeraValeHaver(Contexto, ValorTrocoValeHaver, AgrupamentoAtual.codi_relacionamento ?? 0,
                    descEquivalenciaValeHaverTextBox.Text, (int) TipoOrigemValeHaver.TROCO_RECEBIMENTO_AGRUPADO,
                    "TROCO " + historicoRecebimento, 0, 
                    0, Recebimento.codi_agrupamento_conta_receber_recebimento);

                // Returning false here leaves the entities added above pending in the shared
                // context.
                if (trocoValeHaver == null)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não consegui gravar o VALE HAVER.", CorFundo.Vermelha);
                    trocoValeHaverTextBox.Focus();
                    return false;
                }

                // First save, so the voucher and the payment get their database ids before they
                // are referenced.
                Contexto.SaveChanges();

                // For a cash payment the voucher amount also gets an incoming register entry; its
                // document and history are rewritten with the voucher number after the next save.
                if (Recebimento.nume_modalidade == 1)//ele é descontado no caixa diario do Recebimento
                {
                    caixaDiarioValeHaverTroco = new cash_caixa_diario
                    {
                        codi_caixa_diario_controle = codigoCaixaDiarioControle,
                        codi_agrupamento_conta_receber_recebimento = Recebimento.codi_agrupamento_conta_receber_recebimento,
                        data_movimento = Recebimento.data_recebimento,
                        tipo_movimento = "E",
                        tipo_origem_movimento = (short) TipoCaixaDiario.TROCO_VALE_HAVER,
                        valo_movimento = ValorTrocoValeHaver,
                        nume_documento = TrataString.Trunca("AGR-" + AgrupamentoAtual.codi_agrupamento_conta_receber + " TROCO", 20),
                        hist_movimento = Titanium.Utilitarios.TrataString.Trunca(historicoRecebimento, 150),
                    };

                    Contexto.cash_caixa_diario.AddObject(caixaDiarioValeHaverTroco);
                }
            }

            // Second save; from here Recebimento's id is known and used for the links below.
            Contexto.SaveChanges();

            if (ValorTrocoDinheiro > 0)
            {
                caixaDiarioTroco.codi_agrupamento_conta_receber_recebimento = Recebimento.codi_agrupamento_conta_receber_recebimento;
            }

            // Once the voucher number exists, its bank movement and register entry get "VH-" plus
            // that number, and the voucher points back to its register entry.
            if (trocoValeHaver != null)
            {
                if (trocoValeHaver.cash_conta_corrente.Any())
                {
                    trocoValeHaver.cash_conta_corrente.First().nume_documento = "VH-" + trocoValeHaver.codi_vale_haver;
                }

                if (caixaDiarioValeHaverTroco != null)
                {
                    caixaDiarioValeHaverTroco.hist_movimento = Titanium.Utilitarios.TrataString.Trunca("EMISSÃO VALE HAVER " + trocoValeHaver.codi_vale_haver + " " + historicoRecebimento, 150);
                    caixaDiarioValeHaverTroco.nume_documento = "VH-" + trocoValeHaver.codi_vale_haver;
                    caixaDiarioValeHaverTroco.codi_agrupamento_conta_receber_recebimento = Recebimento.codi_agrupamento_conta_receber_recebimento;
                    trocoValeHaver.codi_caixa_diario_origem = caixaDiarioValeHaverTroco.codi_caixa_diario;
                }
            }
            
            // Payment rows written before the id existed carry link 0; rows with that link and
            // this receipt date are tied to this payment and its register control.
            foreach (cash_agrupamento_conta_receber_item itemAgrupamentoContaReceber in AgrupamentoAtual.cash_agrupamento_conta_receber_item.ToList())
            {
                cash_conta_receber contaReceber = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == itemAgrupamentoContaReceber.codi_conta_receber);
                if (contaReceber != null)
                {
                    foreach (cash_conta_receber_recebimento crr in contaReceber.cash_conta_receber_recebimento)
                    {
                        if (crr.data_recebimento == Recebimento.data_recebimento && crr.codi_agrupamento_conta_receber_recebimento == 0)
                        {
                            crr.codi_agrupamento_conta_receber_recebimento = Recebimento.codi_agrupamento_conta_receber_recebimento;
                            crr.codi_caixa_diario_controle = codigoCaixaDiarioControle;
                        }
                    }
                }
            }

            // Settles the voucher taken as payment, with type AGRUPAMENTO_SEM_NFE and this
            // payment's id, which is how the constructor and ExcluirButton_OnClick find it again.
            if (valeHaverExistente != null)
            {
                cash_vale_haver valeHaverRecebido = Contexto.cash_vale_haver.FirstOrDefault(p => p.codi_vale_haver == valeHaverExistente.codi_vale_haver);
                if (valeHaverRecebido != null)
                {
                    valeHaverRecebido.codi_agrupamento_recebimento_baixa = Recebimento.codi_agrupamento_conta_receber_recebimento;

                    var historicoVale = "BAIXADO REC.AGRUPAMENTO Nº " + AgrupamentoAtual.codi_agrupamento_conta_receber + "   - REC." + meioDePagamentoComboBox.Text + " - " + AgrupamentoAtual.geral_relacionamento.nome_razao_social;

                    GerenciadorValeHaver.BaixaValeHaver(Contexto, valeHaverRecebido, historicoVale, (int) TipoBaixaValeHaver.AGRUPAMENTO_SEM_NFE, Recebimento.data_recebimento, 0, 0,
                        Recebimento.codi_agrupamento_conta_receber_recebimento);
                }
            }

            // Records on the change voucher which payment it came from; valeHaverButton_OnClick
            // and deletion search by this link.
            if (trocoValeHaver != null)
            {
                cash_vale_haver valeHaveTroco = Contexto.cash_vale_haver.FirstOrDefault(p => p.codi_vale_haver == trocoValeHaver.codi_vale_haver);
                if (valeHaveTroco != null) trocoValeHaver.codi_agrupamento_recebimento_origem = Recebimento.codi_agrupamento_conta_receber_recebimento;
            }

            // Third save stores the register control and every link fixed above.
            Recebimento.codi_caixa_diario_controle = codigoCaixaDiarioControle;
            Contexto.SaveChanges();

            // A saved payment becomes read-only; only delete, receipt and voucher printing remain
            // available.
            meioDePagamentoComboBox.defineEditavel(false);
            contaCaixaBancoComboBox.defineEditavel(false);
            valorRecebimentoTextBox.defineEditavel(false);
            dataRecebimentoTextBox.defineEditavel(false);
            trocoDinheiroTextBox.defineEditavel(false);
            trocoValeHaverTextBox.defineEditavel(false);
            numeroValeHaverRecebidoTextBox.defineEditavel(false);

            gravarButton.Visibility = cancelarButton.Visibility = Visibility.Collapsed;
            excluirButton.Visibility = reciboButton.Visibility = Visibility.Visible;
            valeHaverButton.IsEnabled = true;

            RecebimentoGravado(null, null);

            return true;

            #endregion
        }

        /// <summary>
        /// Prints the terminal receipt with a header naming the access point and operator (12
        /// characters each), the group and, when above 0, the invoice number, using the payment's
        /// NSU.
        /// </summary>
        private void ComprovanteTefButtonOnClick(object sender, RoutedEventArgs e)
        {
            var documento = "PDV:" + TrataString.Trunca(PontoDeAcesso.nome_ponto_de_acesso, 12) + "  Oper.:" + TrataString.Trunca(UsuarioRegistrado.nome_usuario, 12) +
                            " Agrup.C.Rec:" + AgrupamentoAtual.codi_agrupamento_conta_receber +
                            (AgrupamentoAtual.nume_nfe > 0 ? "  NF:" + AgrupamentoAtual.nume_nfe : "");

            GerenciadorTef.ImprimirComprovanteMeioEletronico(documento, Recebimento.nume_nsu_meio_eletronico);
        }

        /// <summary>
        /// Preview keys tunnel down before the focused box sees them, so these shortcuts win over
        /// child controls: Ctrl+V prints the change voucher of a saved payment, F8 saves an unsaved
        /// one, Ctrl+P prints its receipt, Delete deletes it.
        /// </summary>
        private void SelecaoRecebimentoAgrupamentoItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.V && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control &&
                equivalenciaValeHaverStackPanel.Visibility == Visibility.Visible && gravarButton.Visibility != Visibility.Visible)
            {
                e.Handled = true;
                valeHaverButton_OnClick(null, null);
            }
            else if (e.Key == Key.F8 && gravarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                GravarButton_OnClick(null, null);
            }
            else if (e.Key == Key.P && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control &&
                     reciboButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                RecibosButtonOnClick(null, null);
            }
            else if (e.Key == Key.Delete && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                ExcluirButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Receipt layout comes from the access point: 1 prints an 80 mm receipt directly from the
        /// group, 2 uses the 80 mm report, anything else the standard report; both reports are fed
        /// one record built from this payment.
        /// </summary>
        private void RecibosButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            if (PontoDeAcesso.layo_recibo == 1)
            {
                var gerador = new GeradorRecibo(Recebimento.cash_agrupamento_conta_receber, Contexto);

                gerador.Recibo80mmImpressaoDireta();
            }
            else
            {
                RelatorioBase rel = null;
                if (PontoDeAcesso.layo_recibo == 2)
                    rel = new RelatorioBase("Recibo", "", new ReciboBaixaContaReceber80mm());
                else
                    rel = new RelatorioBase("Recibo", "", new ReciboBaixaContaReceber());

                rel.FonteDeDadosLocal = true;

                var recibo = new List<ReciboContaReceber>() {new ReciboContaReceber(Recebimento)};
                rel.ClasseRelatorio.Database.Tables[0].SetDataSource(recibo);
                new Report(rel, true, false);
            }
        }

        /// <summary>
        /// Reverses a saved payment after a permission check: first the modality's register,
        /// cheque, bank or voucher entries, then any card receivable, the receivables' totals, the
        /// change entries, the payment and the group totals, ending with one SaveChanges. Each
        /// failed step returns early without further messages.
        /// </summary>
        private void ExcluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            bool existePermissao = GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Cash_Movimento_EstornarBaixaDeAgrupamentoDeContasAReceberSN, TipoPermissao.VisibilidadeTotal, Window.GetWindow(this));
            if (!existePermissao)
            {
                excluirButton.Focus();
                return;
            }

            #region Retirando do caixa diário

            // Cash and customer credit: the first register entry linked to this payment that is
            // neither a reversal nor already reversed is reversed; if none is found the deletion
            // stops.
            if (Recebimento.nume_modalidade == 1 || Recebimento.nume_modalidade == 14)
            {
                cash_caixa_diario caixaDiarioEstornar = Contexto.cash_caixa_diario.FirstOrDefault(
                    p => p.codi_agrupamento_conta_receber_recebimento == Recebimento.codi_agrupamento_conta_receber_recebimento
                         && p.codi_caixa_diario_estorno == 0 && p.codi_caixa_diario_estornado == 0);
                if (caixaDiarioEstornar == null || GerenciadorCaixaDiario.GeraEstorno(Contexto, caixaDiarioEstornar) == null)
                {
                    excluirButton.Focus();
                    return;
                }

                if (Recebimento.nume_modalidade == 14)
                {
                    // For customer credit, the reversal just created (pointing to the original
                    // entry) and the customer movement on the original entry are both required.
                    cash_caixa_diario caixaDiarioEstorno = Contexto.cash_caixa_diario.FirstOrDefault(p => p.codi_caixa_diario_estornado == caixaDiarioEstornar.codi_caixa_diario);
                    cash_conta_cliente conta_estornar = Contexto.cash_conta_cliente.FirstOrDefault(p => p.codi_caixa_diario == caixaDiarioEstornar.codi_caixa_diario);

                    if (caixaDiarioEstorno == null || conta_estornar == null)
                    {
                        excluirButton.Focus();
                        return;
                    }

                    string historico = "ESTORNO DE REDUÇÃO/BAIXA DE CRÉDITO LANÇTO. No." + conta_estornar.codi_conta_cliente + " " + conta_estornar.desc_movimento;

                    // History columns hold at most 150 characters.
                    if (historico.Length > 150)
                        historico = historico.Substring(0, 150);

                    // The clone turns the customer debit into a credit of origin E, dated like the
                    // register reversal and pointing to the movement it reverses.
                    cash_conta_cliente contaClienteEstorno = GerenciadorObjetos.ClonarEntidade(Contexto, conta_estornar, false);

                    contaClienteEstorno.codi_caixa_diario = 0;
                    contaClienteEstorno.codi_conta_corrente = 0;
                    contaClienteEstorno.tipo_movimento = "C";
                    contaClienteEstorno.tipo_origem_movimento = "E";
                    contaClienteEstorno.tipo_destino_movimento = conta_estornar.tipo_destino_movimento;
                    contaClienteEstorno.codi_banco_caixa_destino = conta_estornar.codi_banco_caixa_destino;
                    contaClienteEstorno.data_movimento = caixaDiarioEstorno.data_movimento;
                    contaClienteEstorno.desc_movimento = historico;
                    contaClienteEstorno.codi_conta_estornado = conta_estornar.codi_conta_cliente;
                    contaClienteEstorno.codi_caixa_diario = caixaDiarioEstorno.codi_caixa_diario;

                    Contexto.cash_conta_cliente.AddObject(contaClienteEstorno);
                }
            }
            else if (Recebimento.nume_modalidade == 4 || Recebimento.nume_modalidade == 5)
            {
                // A cheque already settled blocks deletion; otherwise it is deleted with the
                // payment.
                cash_cheque_recebido chequeRecebido = Recebimento.cash_cheque_recebido.FirstOrDefault();
                if (chequeRecebido != null)
                {
                    if (!chequeRecebido.data_baixa.EstaNullOuMinValue())
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o cheque recebido Nº " + chequeRecebido.nume_cheque + " JÁ FOI BAIXADO em " + chequeRecebido.data_baixa.Value.ToShortDateString() + ", portanto NÃO PODE SER EXCLUÍDO.", CorFundo.Vermelha);
                        excluirButton.Focus();
                        return;
                    }

                    Contexto.cash_cheque_recebido.DeleteObject(chequeRecebido);
                }
            }
            else if (Recebimento.nume_modalidade == 12 || Recebimento.nume_modalidade == 13 || Recebimento.nume_modalidade == 15 || Recebimento.nume_modalidade == 21 || Recebimento.nume_modalidade == 17)
            {
                // Bank modalities: the bank movement linked to this payment is reversed; none
                // found, or a failed reversal, stops the deletion.
                cash_conta_corrente contaCorrente = Contexto.cash_conta_corrente.FirstOrDefault(p => p.codi_agrupamento_conta_receber_recebimento == Recebimento.codi_agrupamento_conta_receber_recebimento);
                if (contaCorrente == null || GerenciadorContaCorrente.GeraEstorno(contaCorrente) == null)
                {
                    excluirButton.Focus();
                    return;
                }
            }
            else if (Recebimento.nume_modalidade == 7)
            {
                // The voucher taken as payment is found as the constructor finds it. Its register
                // entry (found by the document text it was saved with) and its redemption on the
                // voucher control account are reversed, and the voucher is open again.
                cash_vale_haver valeHaverBaixado = Contexto.cash_vale_haver.FirstOrDefault(p => p.codi_agrupamento_recebimento_baixa == Recebimento.codi_agrupamento_conta_receber_recebimento &&
                                                                                                p.tipo_baixa_vale_haver == (short) TipoBaixaValeHaver.AGRUPAMENTO_SEM_NFE &&
                                                                                                !p.stat_cancelado);
                if (valeHaverBaixado != null)
                {
                    // Rebuilds exactly the document text saved in GravarRecebimento for the
                    // voucher register entry; a missing entry is skipped, a failed reversal stops
                    // the deletion.
                    string documentoValeHaver = TrataString.Trunca("VH-" + valeHaverBaixado.codi_vale_haver + " /AGR." + AgrupamentoAtual.codi_agrupamento_conta_receber, 20);
                    cash_caixa_diario caixaDiarioEstornar = Contexto.cash_caixa_diario.FirstOrDefault(
                        p => p.nume_documento == documentoValeHaver && p.tipo_origem_movimento == (short) TipoCaixaDiario.ABERTURA_VALE_HAVER
                             && p.codi_caixa_diario_estorno == 0 && p.codi_caixa_diario_estornado == 0);
                    if (caixaDiarioEstornar != null && GerenciadorCaixaDiario.GeraEstorno(Contexto, caixaDiarioEstornar) == null)
                    {
                        excluirButton.Focus();
                        return;
                    }

                    // Each debit movement of the voucher not yet reversed or reversing something
                    // is reversed.
                    foreach (cash_conta_corrente baixaValeHaver in valeHaverBaixado.cash_conta_corrente.Where(p => p.tipo_movimento == "D" && p.codi_conta_corrente_estorno == 0 && p.codi_conta_corrente_estornado == 0).ToList())
                    {
                        if (GerenciadorContaCorrente.GeraEstorno(baixaValeHaver) == null)
                        {
                            excluirButton.Focus();
                            return;
                        }
                    }

                    // Clears the settlement so the voucher is open again and no longer found by
                    // the settlement-link query.
                    valeHaverBaixado.data_baixa = null;
                    valeHaverBaixado.tipo_baixa_vale_haver = 0;
                    valeHaverBaixado.codi_agrupamento_recebimento_baixa = 0;
                }
            }

            #endregion

            #region Removido Contas a Receber e atualizando totalizadores

            // Only card payments attach a receivable; it may be removed only while ungrouped and
            // untouched (open value equal to document value).
            cash_conta_receber contaReceber = Recebimento.cash_conta_receber.FirstOrDefault();
            if (contaReceber != null)
            {
                if (!contaReceber.codi_agrupamento.EstaNuloOuZero())
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o Contas a Receber Nº " + contaReceber.codi_conta_receber + " FOI incluído no Agrupamento nº " + contaReceber.codi_agrupamento + ", portanto NÃO PODE SER EXCLUÍDO.", CorFundo.Vermelha);
                    excluirButton.Focus();
                    return;
                }

                if (contaReceber.valo_documento != contaReceber.valo_aberto)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o Contas a Receber Nº " + contaReceber.codi_conta_receber + " POSSUI Acréscimos, Deduções ou Recebimentos, portanto NÃO PODE SER EXCLUÍDO.", CorFundo.Vermelha);
                    excluirButton.Focus();
                    return;
                }

                Contexto.cash_conta_receber.DeleteObject(contaReceber);
            }

            // Recomputes each receivable from its other payment rows after deleting this payment's
            // rows. Example: rows 300.00 (this) and 200.00 (other), net 600.00: liquidated 200.00,
            // open 400.00, status REC.PARCIAL.
            foreach (cash_agrupamento_conta_receber_item itemAgrupamentoContaReceber in this.TryFindParent<SelecaoRecebimentoAgrupamento>().AgrupamentoAtual.cash_agrupamento_conta_receber_item.ToList())
            {
                cash_conta_receber contaReceberItem = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == itemAgrupamentoContaReceber.codi_conta_receber);
                if (contaReceberItem != null)
                {
                    var agrupamentoParaExcluir = contaReceberItem.cash_conta_receber_recebimento.ToList();
                    decimal valorRecebimentos = 0;
                    foreach (cash_conta_receber_recebimento recebimento in agrupamentoParaExcluir)
                    {
                        if (recebimento.codi_agrupamento_conta_receber_recebimento == Recebimento.codi_agrupamento_conta_receber_recebimento)
                        {
                            Contexto.cash_conta_receber_recebimento.DeleteObject(recebimento);
                        }
                        else
                        {
                            valorRecebimentos += recebimento.valo_recebimento ?? 0;
                        }
                    }

                    contaReceberItem.valo_liquidado = valorRecebimentos;
                    contaReceberItem.valo_aberto = contaReceberItem.valo_liquido - contaReceberItem.valo_liquidado;

                    // The status is reset only while something is still open; a receivable with
                    // open value 0 or below keeps its status.
                    if (contaReceberItem.valo_aberto > 0)
                    {
                        contaReceberItem.situ_conta = (contaReceberItem.valo_liquidado > 0) ? "REC.PARCIAL" : "A RECEBER";
                    }
                }
            }

            #endregion

            if (ValorTrocoDinheiro > 0)
            {
                // The first register entry linked to this payment is reversed for the cash change;
                // a failed reversal ends the deletion silently.
                cash_caixa_diario caixaDiarioTroco = Contexto.cash_caixa_diario.FirstOrDefault(
                    p => p.codi_agrupamento_conta_receber_recebimento == Recebimento.codi_agrupamento_conta_receber_recebimento);
                
                if (caixaDiarioTroco != null && GerenciadorCaixaDiario.GeraEstorno(Contexto, caixaDiarioTroco) == null)
                    return;
            }

            if (ValorTrocoValeHaver > 0)
            {
                cash_vale_haver valeHaverTroco = Contexto.cash_vale_haver.FirstOrDefault(p => p.codi_agrupamento_recebimento_origem == Recebimento.codi_agrupamento_conta_receber_recebimento);
                // The change voucher is cancelled; a failed cancellation ends the deletion
                // silently.
                if (valeHaverTroco != null && !GerenciadorValeHaver.CancelaValeHaver(Contexto, valeHaverTroco, "EXCLUSÃO DO RECEBIMENTO - AGRUPAMENTO DE CONTAS A RECEBER"))
                    return;

                // The register entry made for a change voucher on a cash payment is reversed too.
                cash_caixa_diario caixaDiarioValeHaverTroco = valeHaverTroco == null ? null : Contexto.cash_caixa_diario.FirstOrDefault(p => p.codi_caixa_diario == valeHaverTroco.codi_caixa_diario_origem);
                if (caixaDiarioValeHaverTroco != null && GerenciadorCaixaDiario.GeraEstorno(Contexto, caixaDiarioValeHaverTroco) == null)
                    return;
            }

            // Removes the payment entity; related rows already handled above.
            Contexto.DeleteObject(Recebimento);

            this.TryFindParent<SelecaoRecebimentoAgrupamento>().AtualizaTotalizadores(0);

            // Example: group open 400.00, liquidated 600.00, payment 300.00: open becomes 700.00,
            // liquidated 300.00, status REC.PARCIAL.
            AgrupamentoAtual.valo_aberto += Recebimento.valo_recebimento;
            AgrupamentoAtual.valo_liquidado -= Recebimento.valo_recebimento;

            AgrupamentoAtual.situ_conta = AgrupamentoAtual.valo_liquidado > 0 ? "REC.PARCIAL" : "A RECEBER";

            // The row leaves the parent only when the save succeeds; an exception is shown and the
            // row stays.
            try
            {
                Contexto.SaveChanges();
                this.TryFindParent<SelecaoRecebimentoAgrupamento>().parcelasStackPanel.Children.Remove(this);
            }
            catch (Exception exception)
            {
                ExcecaoValrazo.mostrarMensagem("Erro ao Excluir o Recebimeto", null, exception);
            }
        }

        /// <summary>
        /// Shows the controls the selected modality needs and fills the account list for it. Called
        /// with null arguments by the constructor, since only the combo's state is read.
        /// </summary>
        private void meioDePagamentoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            #region Controles

            // Nothing happens until the selected item is an ItemCaixaCombinacao, which also covers
            // no selection.
            if (meioDePagamentoComboBox.SelectedItem as ItemCaixaCombinacao == null) return;

            // The previous account is remembered and reselected after the list is replaced, when
            // it is still in the new list.
            object codigoCaixa = contaCaixaBancoComboBox.SelectedValue;

            bancoCaixaStackPanel.Visibility = vencimentoStackPanel.Visibility = valeHaverRecebidoStackPanel.Visibility = Visibility.Collapsed;

            sbyte codigoMeioDePagamento = 0;
            codigoMeioDePagamento = sbyte.Parse((meioDePagamentoComboBox.SelectedItem as ItemCaixaCombinacao).chaveNumerica.ToString());

            switch (codigoMeioDePagamento)
            {
                case 1:   //DINHEIRO
                case 14:   //CREDTO DE CLIENTE
                    // Cash and customer credit list the registers the user may use; index 0 is
                    // picked when the old account is absent, and the combo is locked when there is
                    // just one.
                    contaCaixaBancoComboBox.ItemsSource = GerenciadorCaixaDiario.CaixasDiariosPermitidos();
                    contaCaixaBancoComboBox.SelectedValue = codigoCaixa;
                    bancoCaixaStackPanel.Visibility = Visibility.Visible;
                    if (contaCaixaBancoComboBox.SelectedIndex < 0) contaCaixaBancoComboBox.SelectedIndex = 0;
                    contaCaixaBancoComboBox.IsEnabled = !(contaCaixaBancoComboBox.Items.Count == 1);
                    break;
                case 12: // INSTITUIÇÃO FINANCEIRA
                case 13: // PIX
                case 15: //Transferência Bancária
                case 17: //Débito Automático
                case 21://PIX TEF

                    // "BC" is passed for modality 13 and "B" for the others to
                    // BancosCaixasPermitidos.
                    string quantidadeCaracteresBancoCaixa = codigoMeioDePagamento == 13 ? "BC" : "B";
                    var lista = new List<ItemCaixaCombinacao>();

                    var listaBancoPermitido = GerenciadorContaCorrente.BancosCaixasPermitidos(quantidadeCaracteresBancoCaixa);

                    // With the company parameter set to "S", modalities 15, 21 and 17 list only
                    // accounts whose financial institution appears in the company's setup for that
                    // modality. Example: an account without an institution, or with one absent
                    // from the setup, is left out.
                    if ((codigoMeioDePagamento == 15 || codigoMeioDePagamento == 21 || codigoMeioDePagamento == 17) && GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_VINCULA_MEIO_DE_PAGAMENTO_COM_INSTITUICAO_FINANCEIRA_SN) == "S")
                    {
                        foreach (ItemCaixaCombinacao itemBancoPermitido in listaBancoPermitido)
                        {
                            cash_banco_caixa bancoExistente = Contexto.cash_banco_caixa.First(p => p.codi_banco_caixa == itemBancoPermitido.chaveNumerica);

                            if (bancoExistente.codi_instituicao_financeira.EstaNuloOuZero())
                            {
                                continue;
                            }

                            cash_meio_pagamento meioPagamento = Contexto.cash_meio_pagamento.FirstOrDefault(p => (p.nume_modalidade == codigoMeioDePagamento) && p.codi_empresa == EmpresaRegistrada.codi_empresa);
                            if (meioPagamento != null)
                            {
                                if (meioPagamento.cash_meio_pagamento_item.Any(p => p.codi_instituicao_financeira == bancoExistente.codi_instituicao_financeira))
                                    lista.Add(itemBancoPermitido);
                            }
                        }
                    }
                    else
                    {
                        lista = listaBancoPermitido;
                    }

                    contaCaixaBancoComboBox.ItemsSource = lista;
                    contaCaixaBancoComboBox.SelectedValue = codigoCaixa;
                    if (contaCaixaBancoComboBox.SelectedIndex < 0) contaCaixaBancoComboBox.SelectedIndex = 0;
                    contaCaixaBancoComboBox.IsEnabled = !(contaCaixaBancoComboBox.Items.Count == 1);
                    bancoCaixaStackPanel.Visibility = Visibility.Visible;
                    break;
                case 5://CHEQUE_PRAZO
                    vencimentoStackPanel.Visibility = Visibility.Visible;
                    // Hidden keeps the voucher panel's space in the layout, unlike Collapsed.
                    valeHaverRecebidoStackPanel.Visibility = Visibility.Hidden;
                    break;
                case 7:
                    valeHaverRecebidoStackPanel.Visibility = Visibility.Visible;
                    vencimentoStackPanel.Visibility = Visibility.Collapsed;
                    break;
                case 6:
                    break;
                case 8://DUPLICATA: 
                    break;
                case 9://PERM.DESTE.RECEBIMENTO:
                    break;
                case 10://PROM. ENTREGA MERCADORIA:
                    break;
                case 11://BOLETO:
                    break;
                case 16://ORDEM DE PAGAMENTO  
                    break;
                default:
                    break;
            }

            #endregion
        }

        /// <summary>
        /// Returns focus to the parent's include button and removes this row from the parent panel.
        /// </summary>
        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.TryFindParent<SelecaoRecebimentoAgrupamento>().incluirButton.Focus();

            this.TryFindParent<SelecaoRecebimentoAgrupamento>().parcelasStackPanel.Children.Remove(this);
        }

        /// <summary>
        /// Escape cancels only while the row is unsaved; KeyDown bubbles, so a child that handles
        /// Escape first keeps it.
        /// </summary>
        private void SelecaoRecebimentoAgrupamentoItem_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape && cancelarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Keeps the cheque due date in step with the receipt date for the entity's modality: 4
        /// mirrors and locks it, 5 unlocks it for typing.
        /// </summary>
        private void dataRecebimentoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Recebimento.nume_modalidade == 4)
            {
                dataVencimentoChequeTextBox.Text = dataRecebimentoTextBox.Text;
                dataVencimentoChequeTextBox.defineEditavel(false);
            }

            if (Recebimento.nume_modalidade == 5) dataVencimentoChequeTextBox.defineEditavel(true);
        }

        /// <summary>
        /// Pushes the typed amount to the parent's totals and, for a new payment, takes the change
        /// total computed there.
        /// </summary>
        private void valorRecebimentoTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // During construction the row is not in the parent's tree yet, so there is nothing to
            // update.
            if (this.TryFindParent<SelecaoRecebimentoAgrupamento>() == null) return;

            decimal valorPago = 0;
            if (decimal.TryParse(valorRecebimentoTextBox.Text.Replace(".", ""), out valorPago))
            {
                // A read-only amount (saved payment or a locked voucher value) is passed as 0.
                this.TryFindParent<SelecaoRecebimentoAgrupamento>().AtualizaTotalizadores(valorRecebimentoTextBox.IsReadOnly ? 0 : valorPago);
            }

            if (Recebimento.codi_agrupamento_conta_receber_recebimento == 0)
            {
                // For a new payment all change starts as cash; trocoDinheiroTextBox_TextChanged
                // then moves the rest to the voucher part.
                ValorTrocoDinheiro = SelecaoRecebimentoAgrupamento.ValorTroco;
                trocoDinheiroTextBox.Text = string.Format("{0:n2}", ValorTrocoDinheiro);
            }

            if (SelecaoRecebimentoAgrupamento.UtilizaTrocoValeHaver)
            {
                // For a new payment the panel stays visible once shown; otherwise Hidden keeps its
                // layout space.
                if (Recebimento.codi_agrupamento_conta_receber_recebimento == 0)
                    composicaoTrocoStackPanel.Visibility = SelecaoRecebimentoAgrupamento.ValorTroco > 0 || composicaoTrocoStackPanel.Visibility == Visibility.Visible ? Visibility.Visible : Visibility.Hidden;
                else
                    composicaoTrocoStackPanel.Visibility = (ValorTrocoDinheiro + ValorTrocoValeHaver) > 0 ? Visibility.Visible : Visibility.Hidden;
            }
            else
            {
                ValorTrocoValeHaver = 0;
                composicaoTrocoStackPanel.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Keeps voucher change equal to the change total minus the cash part. Example: total 30.00
        /// and cash 12.00 give 18.00; cash 40.00 gives 0 and disables the voucher box.
        /// </summary>
        private void trocoDinheiroTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The voucher box can still be null while the markup is being built, and it is
            // read-only on a saved payment.
            if (trocoValeHaverTextBox == null || trocoValeHaverTextBox.IsReadOnly)
                return;

            decimal valorTrocoDinheiro = 0;
            if (decimal.TryParse(trocoDinheiroTextBox.Text.Replace(".", ""), out valorTrocoDinheiro))
            {
                ValorTrocoValeHaver = valorTrocoDinheiro > SelecaoRecebimentoAgrupamento.ValorTroco ? 0 : SelecaoRecebimentoAgrupamento.ValorTroco - valorTrocoDinheiro;
                trocoValeHaverTextBox.IsEnabled = trocoValeHaverTextBox.Focusable = ValorTrocoValeHaver > 0;
                trocoValeHaverTextBox.Text = string.Format("{0:n2}", ValorTrocoValeHaver);
            }
        }

        /// <summary>
        /// Reformats either change box to two decimals on leaving it; unparsable text becomes 0.
        /// </summary>
        private void campoValorTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal valor = 0;
            
            if (sender == trocoDinheiroTextBox)
            {
                decimal.TryParse(trocoDinheiroTextBox.Text, out valor);
                trocoDinheiroTextBox.Text = string.Format("{0:n2}", valor);
            }
            else if (sender == trocoValeHaverTextBox)
            {
                decimal.TryParse(trocoValeHaverTextBox.Text, out valor);
                trocoValeHaverTextBox.Text = string.Format("{0:n2}", valor);
            }
        }

        /// <summary>
        /// Reformats the amount with thousands grouping; the change boxes can take focus only while
        /// there is change to split.
        /// </summary>
        private void valorRecebimentoTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal valorRecebimento = 0;
            decimal.TryParse(valorRecebimentoTextBox.Text, out valorRecebimento);
            valorRecebimentoTextBox.Text = string.Format("{0:###,###,##0.00}", valorRecebimento);

            if (SelecaoRecebimentoAgrupamento.UtilizaTrocoValeHaver)
            {
                if (Recebimento.codi_agrupamento_conta_receber_recebimento == 0)
                    composicaoTrocoStackPanel.Visibility = SelecaoRecebimentoAgrupamento.ValorTroco > 0 || composicaoTrocoStackPanel.Visibility == Visibility.Visible ? Visibility.Visible : Visibility.Hidden;
                else
                    composicaoTrocoStackPanel.Visibility = (ValorTrocoDinheiro + ValorTrocoValeHaver) > 0 ? Visibility.Visible : Visibility.Hidden;

                trocoDinheiroTextBox.Focusable = trocoValeHaverTextBox.Focusable = SelecaoRecebimentoAgrupamento.ValorTroco > 0;
            }
        }

        /// <summary>
        /// Reprints the change voucher issued for this payment, found by its origin link and not
        /// cancelled.
        /// </summary>
        private void valeHaverButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (ValorTrocoValeHaver > 0)
            {
                var valeHaver = Contexto.cash_vale_haver.FirstOrDefault(p => p.codi_agrupamento_recebimento_origem == Recebimento.codi_agrupamento_conta_receber_recebimento && !p.stat_cancelado);
                if (valeHaver == null)
                {
                    MensagemAlerta.Exibe("Vale Haver não Localizado para Impressão", CorFundo.Vermelha);
                    return;
                }
                
                GerenciadorValeHaver.ImprimirValeHaver(Contexto, valeHaver, "");
            }
        }

        /// <summary>
        /// The equivalence panel is shown whenever voucher change is above 0; printing is enabled
        /// only once the payment is saved.
        /// </summary>
        private void trocoValeHaverTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (trocoValeHaverTextBox == null) return;
            decimal valorTroco = 0;

            decimal.TryParse(trocoValeHaverTextBox.Text.Replace(".", ""), out valorTroco);

            equivalenciaValeHaverStackPanel.Visibility = valorTroco > 0 ? Visibility.Visible : Visibility.Collapsed;

            valeHaverButton.IsEnabled = !(gravarButton.Visibility == Visibility.Visible);

        }

        /// <summary>
        /// Accepting a voucher number fills the amount with the whole voucher value and locks it. A
        /// settled, cancelled or unknown voucher only shows a message and leaves the amount
        /// editable.
        /// </summary>
        private void numeroValeHaverRecebido_LostFocus(object sender, RoutedEventArgs e)
        {
            if (numeroValeHaverRecebidoTextBox.IsReadOnly) return;

            int numeroValeHaver = 0;

            // Unlocked first, so clearing or mistyping the number leaves the amount editable.
            valorRecebimentoTextBox.IsReadOnly = false;
            if (string.IsNullOrEmpty(numeroValeHaverRecebidoTextBox.Text) || !int.TryParse(numeroValeHaverRecebidoTextBox.Text, out numeroValeHaver)) return;

            var valeHaver = Contexto.cash_vale_haver.FirstOrDefault(p => p.codi_vale_haver == numeroValeHaver);
            if (valeHaver != null)
            {
                if (!valeHaver.data_baixa.EstaNullOuMinValue())
                {
                    MensagemAlerta.Exibe(
                        UsuarioRegistrado.nome_usuario + ", esse Vale Haver já foi Baixado em  " + valeHaver.data_baixa.Value.ToShortDateString(), CorFundo.Vermelha);
                }
                else if (valeHaver.stat_cancelado)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esse Vale Haver já foi CANCELADO.", CorFundo.Vermelha);
                }
                else
                {
                    valorRecebimentoTextBox.Text = string.Format("{0:n2}", valeHaver.valo_vale_haver);
                    valorRecebimentoTextBox.IsReadOnly = true;
                }
            }
            else
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esse Vale Haver NÃO ESTÁ CADASTRADO.", CorFundo.Vermelha);
            }
        }

        /// <summary>
        /// For modality 7 with a number typed but not accepted (amount still editable), focus is
        /// sent back to the voucher number box.
        /// </summary>
        private void valorRecebimentoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (meioDePagamentoComboBox.SelectedValue == null) return;

            sbyte modalidade = sbyte.Parse(meioDePagamentoComboBox.SelectedValue.ToString());

            if (modalidade == 7 && !string.IsNullOrEmpty(numeroValeHaverRecebidoTextBox.Text))
            {
                if (!valorRecebimentoTextBox.IsReadOnly)
                    numeroValeHaverRecebidoTextBox.Focus();
            }
        }
    }
}
