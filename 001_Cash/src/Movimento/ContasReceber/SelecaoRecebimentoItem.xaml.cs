/*
 * Runs one payment row inside the receivables payment screen: the constructor fills the row from a
 * payment entity and either opens it for entry or shows it read-only. Saving checks the amount,
 * date, account and grain-contract balances, then, by payment method, builds a register entry, a
 * received cheque, a bank-account entry or a new card receivable, each with splits scaled from the
 * account's cost splits. Deleting reverses or removes those same records before deleting the
 * payment. Everything goes through the shared entity context, and the parent SelecaoRecebimento is
 * found through the visual tree to refresh totals and to drop the row. The weight and dollar
 * fields carry state from the constructor and the value and rate handlers into the save.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Cash.Movimento.CaixaDiario;
using Cash.Movimento.ContaCorrente;
using Cash.Movimento.ContasReceber.Relatorios;
using Cash.Utilitarios;
using CrystalDecisions.CrystalReports.Engine;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Cash.Movimento.ContasReceber
{
    public partial class SelecaoRecebimentoItem
    {
        /// <summary>
        /// Raised with null sender and arguments as the last step of ExcluirButton_OnClick, after
        /// the context has been saved and the row removed from the parent panel.
        /// </summary>
        public event EventHandler RecebimentoExcluido;
        /// <summary>
        /// Raised with null arguments as the last step of GravarButton_OnClick, once every save has
        /// gone through and the row's fields have been locked.
        /// </summary>
        public event EventHandler RecebimentoGravado;

        /// <summary>
        /// The payment this row edits. A null codi_conta_receber marks it as not yet saved, and the
        /// constructor uses that to choose between entry mode and read-only mode.
        /// </summary>
        public cash_conta_receber_recebimento Recebimento;
        /// <summary>
        /// Account the payment settles. Its open value caps the amount, and its cost splits, grain
        /// contract code and client drive the records built on save.
        /// </summary>
        public cash_conta_receber ContaReceberAtual;
        /// <summary>
        /// Shared context passed in by the caller. Every entity this row adds, changes or deletes
        /// is tracked here and written by its SaveChanges calls.
        /// </summary>
        private CashEntidades Contexto;
        /// <summary>
        /// PesoKgRecebido is summed in the constructor, for a new payment, from the grain
        /// contract's stored records. The two dollar fields are filled only by CalculaRecebtoDolar
        /// and read by the save checks and the grain record.
        /// </summary>
        private decimal PesoKgRecebido, ValorPtaxDolar, ValorRecebidoDolar;

        #region Construtor

        /// <summary>
        /// Builds the row in one of two modes. A new payment gets editable fields and, on a grain
        /// contract, the kilograms still owed. A stored payment gets read-only fields laid out for
        /// its payment method.
        /// </summary>
        public SelecaoRecebimentoItem(cash_conta_receber_recebimento recebimento, CashEntidades contexto, cash_conta_receber contaReceberAtual)
        {
            // The dollar fields start at zero, so the save's dollar check sees no value until the
            // rate handler has run.
            PesoKgRecebido = 0;
            ValorPtaxDolar = 0;
            ValorRecebidoDolar = 0;
            Recebimento = recebimento;
            ContaReceberAtual = contaReceberAtual;
            Contexto = contexto;
            InitializeComponent();
            // Code 0 means the account has no grain contract, so the whole grain panel is
            // collapsed.
            if (ContaReceberAtual.codi_venda_grao_comercial == 0)
            {
                vendaGraoComercialFarmsStackPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                vendaGraoComercialFarmsStackPanel.Visibility = Visibility.Visible;
                // Loads the grain record stored for this payment, if any, to show what was
                // received with it.
                var graoComercialRecebimento = Contexto.farms_venda_grao_comercial_recebimento.FirstOrDefault(p => p.codi_conta_receber_recebimento == Recebimento.codi_conta_receber_recebimento);
                if (graoComercialRecebimento != null)
                {
                    pesoKgRecebidoTextBox.Text = $"{graoComercialRecebimento.peso_kg_recebido:n0}";
                    qtdeScRecebidoTextBox.Text = $"{graoComercialRecebimento.qtde_sc_recebido:n2}";
                    valorRecebidoDolarTextBox.Text = $"{graoComercialRecebimento.valo_recebido_dolar:n2}";
                    // The rate is rebuilt as reais over dollars, guarded against a zero divisor.
                    // For example, 5,000.00 reais over 1,000.00 dollars shows 5.00.
                    if (graoComercialRecebimento.valo_recebido_dolar > 0)
                        valorPtaxDolarTextBox.Text = $"{graoComercialRecebimento.valo_recebido_real / graoComercialRecebimento.valo_recebido_dolar:n2}";
                }
            }

            // The item whose text reads VALE HAVER, in any letter case, is removed so it can't be
            // chosen here. When no such item exists, Remove gets null and the list is left
            // unchanged.
            var itensMeioPagamento = new ModalidadeRecebimentoItem().ListaItens;
            var valeHaver = itensMeioPagamento.FirstOrDefault(p => p.texto.ToUpper() == "VALE HAVER");
            itensMeioPagamento.Remove(valeHaver);
            meioDePagamentoComboBox.ItemsSource = itensMeioPagamento;
            meioDePagamentoComboBox.SelectedValue = Recebimento.nume_modalidade;
            // Shown with group separators and two decimals.
            valorRecebimentoTextBox.Text = $"{Recebimento.valo_recebimento:###,###,##0.00}";
            dataRecebimentoTextBox.Text = $"{Recebimento.data_recebimento:d}";
            // A null or minimum date falls back to today, so a new payment opens with the current
            // date.
            if (GerenciadorObjetos.EstaNullOuMinValue(Recebimento.data_recebimento))
                dataRecebimentoTextBox.Text = DateTime.Today.ToShortDateString();
            // The row is tinted while focus is inside it and cleared when focus leaves.
            GotFocus += (origem, argumentos) => { Background = Brushes.Thistle; };
            LostFocus += (origem, argumentos) => { Background = Brushes.Transparent; };

            // No account code on the payment means it was never saved. Delete and receipt buttons
            // are hidden and the entry fields are unlocked.
            if (Recebimento.codi_conta_receber == null)
            {
                excluirButton.Visibility = Visibility.Collapsed;
                reciboButton.Visibility = Visibility.Collapsed;
                valorRecebimentoTextBox.defineEditavel(true);
                meioDePagamentoComboBox.defineEditavel(true);
                dataRecebimentoTextBox.defineEditavel(true);
                // On a grain contract the weight box starts at the contract weight minus every
                // weight already received. For example, 24,000 kg sold with 6,000 kg received
                // shows 18,000.
                if (ContaReceberAtual.codi_venda_grao_comercial > 0)
                {
                    var vendaGraoComercial = Contexto.farms_venda_grao_comercial.FirstOrDefault(p => p.codi_venda_grao_comercial == ContaReceberAtual.codi_venda_grao_comercial);
                    if (vendaGraoComercial != null)
                    {
                        var graoRecebido = Contexto.farms_venda_grao_comercial_recebimento.Where(p => p.codi_venda_grao_comercial == ContaReceberAtual.codi_venda_grao_comercial).ToList();
                        PesoKgRecebido = 0;
                        foreach (var graoComercialRecebimento in graoRecebido)
                        {
                            PesoKgRecebido = PesoKgRecebido + graoComercialRecebimento.peso_kg_recebido;
                        }
                        pesoKgRecebidoTextBox.Text = $"{vendaGraoComercial.peso_kg_venda - PesoKgRecebido:n0}";
                    }
                }
            }
            else
            {
                // Stored payment: save and cancel are hidden, receipt and delete are shown, and
                // all entry fields are locked.
                cancelarButton.Visibility = gravarButton.Visibility = Visibility.Collapsed;
                reciboButton.Visibility = Visibility.Visible;
                excluirButton.Visibility = Visibility.Visible;
                valorRecebimentoTextBox.defineEditavel(false);
                meioDePagamentoComboBox.defineEditavel(false);
                contaCaixaBancoComboBox.defineEditavel(false);
                dataRecebimentoTextBox.defineEditavel(false);
                // The layout follows the method numbers the save uses. Account-bound methods show
                // their account, and cheque methods 4 and 5 show the due date of the first stored
                // cheque. The card methods hide the account, and any other number shows the
                // account without the cheque panel.
                switch (Recebimento.nume_modalidade)
                {
                    case 1:
                    case 13:
                    case 14:
                    case 15:
                    case 17:
                    case 21:
                        contaCaixaBancoComboBox.SelectedValue = recebimento.codi_banco_caixa;
                        break;

                    case 4:
                    case 5:
                        vencimentoChequeStackPanel.Visibility = Visibility.Visible;
                        contaCaixaBancoComboBox.Visibility = Visibility.Hidden;
                        var cashChequeRecebido = Recebimento.cash_cheque_recebido.FirstOrDefault();
                        if (cashChequeRecebido != null)
                            dataVencimentoChequeTextBox.Text = cashChequeRecebido.data_vencimento.Value.ToShortDateString();
                        break;

                    case 2:
                    case 3:
                    case 19:
                    case 20:
                        contaCaixaBancoComboBox.Visibility = Visibility.Hidden;
                        break;

                    default:
                        vencimentoChequeStackPanel.Visibility = Visibility.Collapsed;
                        contaCaixaBancoComboBox.Visibility = Visibility.Visible;
                        break;
                }
            }
            // The terminal receipt button needs both a stored transaction number and a nonzero TEF
            // provider on this access point.
            comprovanteTefButton.Visibility = !string.IsNullOrEmpty(Recebimento.nume_nsu_meio_eletronico) && PontoDeAcesso.prov_tef != 0 ? Visibility.Visible : Visibility.Collapsed;
            meioDePagamentoComboBox.Focus();
        }
        #endregion Construtor

        #region GravarButton_OnClick()

        /// <summary>
        /// Validation steps return early with a message and focus on the failing field. By then
        /// Recebimento may already carry new method, amount and account values, but nothing is
        /// written until the first SaveChanges. After validation a register is resolved, the method
        /// switch builds the ledger records, and up to three saves store the payment, the
        /// card-receivable link and the grain record.
        /// </summary>
        private void GravarButton_OnClick(object sender, RoutedEventArgs e)
        {
            var codigoBancoCaixa = (short) 0;
            decimal valorRecebido = 0;
            // Text that fails to parse leaves 0, which this check rejects with the same message as
            // a negative value.
            decimal.TryParse(valorRecebimentoTextBox.Text, out valorRecebido);
            if (valorRecebido <= 0)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, o valor Recebido não é válido.", CorFundo.Vermelha);
                valorRecebimentoTextBox.Focus();
                return;
            }

            // An amount above the open value is refused, and the box is reset to the open value so
            // the user can save again directly.
            if (valorRecebido > ContaReceberAtual.valo_aberto)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, o valor Recebido não pode ser Maior que o Valor A RECEBER.", CorFundo.Vermelha);
                valorRecebimentoTextBox.Text = $@"{ContaReceberAtual.valo_aberto:N2}";
                valorRecebimentoTextBox.Focus();
                return;
            }
            
            // No selected account leaves code 0. The account check below catches that for the
            // methods that need an account.
            if (contaCaixaBancoComboBox.SelectedValue != null)
                short.TryParse(contaCaixaBancoComboBox.SelectedValue.ToString(), out codigoBancoCaixa);
            Recebimento.nume_modalidade = short.Parse(meioDePagamentoComboBox.SelectedValue.ToString());
            Recebimento.valo_recebimento = valorRecebido;
            Recebimento.codi_banco_caixa = codigoBancoCaixa;
            var dataRecebimento = new DateTime();
            // The date is parsed only while its box is visible; otherwise the stored date is kept.
            // Unparsable text, a future date and a year before the floor in the condition are all
            // refused.
            if (dataRecebimentoTextBox.Visibility == Visibility.Visible)
                if (!DateTime.TryParse(dataRecebimentoTextBox.Text, out dataRecebimento) || dataRecebimento > DateTime.Today || dataRecebimento.Year < 2016)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Data do Recebimento Recusada.", CorFundo.Vermelha);
                    dataRecebimentoTextBox.Focus();
                    return;
                }
                else
                    Recebimento.data_recebimento = dataRecebimento;
            // This also covers a date kept from the entity. A receipt dated before the account's
            // issue date is refused.
            if (Recebimento.data_recebimento != null && Recebimento.data_recebimento < ContaReceberAtual.data_emissao)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, não é permitida DATA de Recebimento anterior à Data da Emissão.", CorFundo.Laranja);
                dataRecebimentoTextBox.Focus();
                return;
            }
            // These six methods post to a register or bank account, so a zero account code stops
            // the save. The message says whether the list is empty or just has no selection.
            if (codigoBancoCaixa == 0 && (Recebimento.nume_modalidade == 1 || Recebimento.nume_modalidade == 13 || Recebimento.nume_modalidade == 14 || Recebimento.nume_modalidade == 15 || Recebimento.nume_modalidade == 21 || Recebimento.nume_modalidade == 17))
            {
                if (contaCaixaBancoComboBox.Items.Count == 0)
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, NÃO HÁ Conta de CAIXA DIÁRIO cadastrada para concluir a Baixa.", CorFundo.Amarela);
                else
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, selecione corretamente o Caixa/Banco para concluir a Baixa.", CorFundo.Amarela);
                contaCaixaBancoComboBox.Focus();
                return;
            }
            // Stays at its default for non-cheque methods and is used only by the cheque record.
            var dataVencimentoCheque = new DateTime();
            // A method 4 cheque is due on the receipt date, so its due-date box is overwritten
            // before it is parsed.
            if (Recebimento.nume_modalidade == 4)
                dataVencimentoChequeTextBox.Text = Recebimento.data_recebimento.Value.ToShortDateString();
            // Method 5 needs a due date strictly after the receipt date. For example, a receipt
            // and a due date on the same day are refused.
            if (Recebimento.nume_modalidade == 4 || Recebimento.nume_modalidade == 5)
            {
                DateTime.TryParse(dataVencimentoChequeTextBox.Text, out dataVencimentoCheque);
                if (GerenciadorObjetos.EstaNullOuMinValue(dataVencimentoCheque))
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Data de Vencimento do Cheque RECUSADA.", CorFundo.Vermelha);
                    dataVencimentoChequeTextBox.Focus();
                    return;
                }
                if (dataVencimentoCheque <= Recebimento.data_recebimento && Recebimento.nume_modalidade == 5)
                {
                    MensagemAlerta.Exibe("Para cheque A PRAZO, o Vencimento deve ser posterior ao Recebimento.", CorFundo.Vermelha);
                    dataVencimentoChequeTextBox.Focus();
                    return;
                }
            }
            // Method 12 is refused while the client's prepaid limit is zero. The limits themselves
            // change after the payment is added.
            if (Recebimento.nume_modalidade == 12)
                if (ContaReceberAtual.geral_relacionamento.limi_pre_pago == 0)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Limite Pré-Pago insuficiente.", CorFundo.Vermelha);
                    return;
                }
            // Starts as an empty entity and is replaced by the stored contract when the account
            // has one. The grain record written after the save reads its sack weight from it.
            var vendaGraoComercialAtual = new farms_venda_grao_comercial();
            if (ContaReceberAtual.codi_venda_grao_comercial > 0)
            {
                vendaGraoComercialAtual = Contexto.farms_venda_grao_comercial.FirstOrDefault(p => p.codi_venda_grao_comercial == ContaReceberAtual.codi_venda_grao_comercial);
                if (vendaGraoComercialAtual != null)
                {
                    // Sums weight, sacks, reais and dollars over every stored grain record of the
                    // contract, giving what has already been received under it.
                    var graoComercialRecebimentos = Contexto.farms_venda_grao_comercial_recebimento.Where(p => p.codi_venda_grao_comercial == ContaReceberAtual.codi_venda_grao_comercial).ToList();
                    var pesoKgRecebidoTotal = 0M;
                    var pesoScRecebidoTotal = 0M;
                    var valorReaisRecebidoTotal = 0M;
                    var valorDolarRecebidoTotal = 0M;
                    foreach (var graoComercialRecebimento in graoComercialRecebimentos)
                    {
                        var recebimento = graoComercialRecebimento;
                        pesoKgRecebidoTotal = pesoKgRecebidoTotal + recebimento.peso_kg_recebido;
                        pesoScRecebidoTotal = pesoScRecebidoTotal + recebimento.qtde_sc_recebido;
                        valorReaisRecebidoTotal = valorReaisRecebidoTotal + recebimento.valo_recebido_real;
                        valorDolarRecebidoTotal = valorDolarRecebidoTotal + recebimento.valo_recebido_dolar;
                    }
                    // Compares the field PesoKgRecebido with the kilograms left after the stored
                    // records. The message shows that remainder.
                    if (PesoKgRecebido > vendaGraoComercialAtual.peso_kg_venda - pesoKgRecebidoTotal)
                    {
                        MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, o Saldo a RECEBER do Contrato é {vendaGraoComercialAtual.peso_kg_venda - pesoKgRecebidoTotal:n0} Kg.", CorFundo.Vermelha);
                        pesoKgRecebidoTextBox.Focus();
                        return;
                    }
                    // The amount may not exceed the contract's reais total minus reais already
                    // received. For example, a total of 100,000 with 70,000 received allows at
                    // most 30,000.
                    if (Recebimento.valo_recebimento > vendaGraoComercialAtual.valo_total_venda_real - valorReaisRecebidoTotal)
                    {
                        MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, o Saldo a RECEBER do Contrato é R$ {vendaGraoComercialAtual.valo_total_venda_real - valorReaisRecebidoTotal:n2}", CorFundo.Vermelha);
                        valorRecebimentoTextBox.Focus();
                        return;
                    }
                    // A contract with a dollar total needs a dollar value, which exists only after
                    // the rate box has been filled and CalculaRecebtoDolar has run. That value
                    // also may not exceed the dollars still owed.
                    if (vendaGraoComercialAtual.valo_total_venda_dolar > 0)
                    {
                        if (ValorRecebidoDolar == 0)
                        {
                            MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, como o Contrato de Venda foi fixado em US$\n, você deve informar a Taxa de Conversão para US$ na data do Recebimento.", CorFundo.Vermelha);
                            valorPtaxDolarTextBox.Focus();
                            return;
                        }
                        if (ValorRecebidoDolar > vendaGraoComercialAtual.valo_total_venda_dolar - valorDolarRecebidoTotal)
                        {
                            MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, o Saldo a RECEBER do Contrato é US$ {vendaGraoComercialAtual.valo_total_venda_dolar - valorDolarRecebidoTotal:n2}", CorFundo.Vermelha);
                            valorRecebimentoTextBox.Focus();
                            return;
                        }
                    }
                }
            }
            // True when the payment reaches the open value. It picks the total or partial wording,
            // the register origin code and the final account status.
            var liquidaTotal = Recebimento.valo_recebimento >= ContaReceberAtual.valo_aberto;
            // A null net value becomes 0, which skips building scaled splits in every method
            // below.
            var valorLiquidoRateio = ContaReceberAtual.valo_liquido ?? 0;
            // ReSharper disable once LocalizableElement
            var historico = (liquidaTotal ? "RECEBTO.TOTAL" : "RECEBTO.PARCIAL") + " DE CONTA " + ContaReceberAtual.codi_conta_receber + " " + ContaReceberAtual.geral_relacionamento.nome_razao_social + " " + ContaReceberAtual.obse_documento;
            // The history holds the total or partial label, the account code, the client name and
            // the document note, cut to 150 characters.
            historico = TrataString.Trunca(historico, 150);
            // The account's client supplies the cheque issuer defaults and is the fallback client
            // of a card receivable.
            var favorecido = ContaReceberAtual.geral_relacionamento;
            // Set only by the card methods. When it is not null, a second save links it to the
            // payment.
            cash_conta_receber contaReceberNova = null;
            // Stays 0 when no register is resolved, and is copied onto the payment at the end of
            // the save.
            var codigoCaixaDiarioControle = 0;
            // ReSharper disable once ConvertIfStatementToSwitchStatement
            if (Recebimento.nume_modalidade == 1 || Recebimento.nume_modalidade == 14)
            {
                // For cash or credit reduction, the chosen account is passed to the register
                // lookup only when its stat_caixa_diario flag is set; otherwise 0 is passed.
                var permiteCaixaDiarioJaFechado = false;
                if (codigoBancoCaixa > 0)
                {
                    var contaExiste = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoBancoCaixa);
                    if (contaExiste != null) permiteCaixaDiarioJaFechado = contaExiste.stat_caixa_diario;
                }
                // A result below 1 means no register, and the save stops. A result of -2 only
                // moves focus to the date box; any other failure shows a message.
                codigoCaixaDiarioControle = GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(Contexto, permiteCaixaDiarioJaFechado ? codigoBancoCaixa : (short) 0, dataRecebimento);
                if (codigoCaixaDiarioControle < 1)
                {
                    if (codigoCaixaDiarioControle == -2)
                        dataRecebimentoTextBox.Focus();
                    else
                        MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, não localizei movimento de Caixa Diário aberto.", CorFundo.Laranja);
                    return;
                }
            }
            else if (GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN) == "S"
                     || GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_PERMITE_BAIXA_DE_CONTA_RECEBER_SEM_VINCULAR_CAIXA_DIARIO_ABERTO_SN) != "S")
            {
                // Other methods resolve a register only when the single-day register parameter is
                // S, or when the parameter allowing payment without an open register is not S.
                // Otherwise the control code stays 0.
                codigoCaixaDiarioControle = GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(Contexto, 0, dataRecebimento);
                if (codigoCaixaDiarioControle < 1)
                {
                    if (codigoCaixaDiarioControle == -2)
                        dataRecebimentoTextBox.Focus();
                    else
                        MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, não localizei movimento de Caixa Diário aberto.", CorFundo.Laranja);
                    return;
                }
            }

            // Each method attaches its own ledger records to the payment. Methods 6 to 12 add none
            // here, and method 12 changes the client's limits after the payment is added.
            switch (Recebimento.nume_modalidade)
            {
                case 1: // Dinheiro
                case 14: // Redução de Crédito
                    // The register entry is an E movement of the amount received. Its origin code
                    // is 9 for cash that settles the account, 8 for partial cash and 17 for a
                    // credit reduction. Only a credit reduction sets stat_nao_altera_saldo.
                    var caixaDiario = new cash_caixa_diario
                    {
                        codi_caixa_diario_controle = codigoCaixaDiarioControle,
                        codi_conta_receber_recebimento = Recebimento.codi_conta_receber_recebimento,
                        data_movimento = Recebimento.data_recebimento,
                        stat_nao_altera_saldo = Recebimento.nume_modalidade == 14,
                        tipo_movimento = "E",
                        tipo_origem_movimento = (short) (Recebimento.nume_modalidade == 1 ? liquidaTotal ? 9 : 8 : 17),
                        valo_movimento = valorRecebido,
                        nume_documento = "CR-" + ContaReceberAtual.codi_conta_receber,
                        hist_movimento = TrataString.Trunca(historico, 150)
                    };
                    // Cost splits are attached only for cash. For a credit reduction the register
                    // entry is attached to the payment and also linked through the client-account
                    // row.
                    if (Recebimento.nume_modalidade == 1)
                    {
                        // Each split is scaled by amount over net value. For example, net 1,000.00
                        // with splits 600.00 and 400.00 and a payment of 250.00 gives factor 0.25,
                        // so the splits become 150.00 and 100.00.
                        if (valorLiquidoRateio > 0)
                        {
                            var fatorRateio = valorRecebido / valorLiquidoRateio;
                            foreach (var itemRateio in ContaReceberAtual.cash_conta_receber_rateio)
                            {
                                var rateio = itemRateio;
                                var cashCaixaDiarioRateio = new cash_caixa_diario_rateio
                                {
                                    codi_caixa_diario = caixaDiario.codi_caixa_diario,
                                    valo_rateio = rateio.valo_rateio * fatorRateio,
                                    codi_centro_custo = rateio.codi_centro_custo ?? 0,
                                    codi_conta_radar = rateio.codi_conta_radar,
                                    codi_conta_contabil_credito = rateio.codi_conta_contabil_credito ?? 0,
                                    codi_conta_contabil_debito = rateio.codi_conta_contabil_debito ?? 0,
                                    codi_conta_operacional = rateio.codi_conta_operacional ?? 0,
                                    codi_veiculo_maquina = rateio.codi_veiculo_maquina ?? 0,
                                    codi_safra = rateio.codi_safra ?? 0
                                };
                                caixaDiario.cash_caixa_diario_rateio.Add(cashCaixaDiarioRateio);
                            }
                        }
                        // Any gap between the scaled splits and the amount is taken off the first
                        // split, so the splits add up exactly. For example, splits summing to
                        // 250.01 move 0.01 off the first one.
                        if (caixaDiario.cash_caixa_diario_rateio.Any())
                        {
                            var diferencaRateio = caixaDiario.cash_caixa_diario_rateio.Sum(p => p.valo_rateio) - valorRecebido;
                            var sum = caixaDiario.cash_caixa_diario_rateio.First().valo_rateio - diferencaRateio;
                            caixaDiario.cash_caixa_diario_rateio.First().valo_rateio = sum;
                        }
                        Recebimento.codi_banco_caixa = codigoBancoCaixa;
                        Recebimento.cash_caixa_diario.Add(caixaDiario);
                    }
                    if (Recebimento.nume_modalidade == 14)
                    {
                        // The client-account row is a D movement of the amount against the chosen
                        // account, tied to the register entry through its navigation property.
                        var cashContaCliente = new cash_conta_cliente
                        {
                            codi_empresa = EmpresaRegistrada.codi_empresa,
                            codi_relacionamento = ContaReceberAtual.codi_relacionamento,
                            data_movimento = Recebimento.data_recebimento,
                            desc_movimento = historico,
                            nume_documento = "CR-" + ContaReceberAtual.codi_conta_receber,
                            tipo_movimento = "D",
                            tipo_origem_movimento = "R",
                            tipo_destino_movimento = "D",
                            codi_banco_caixa_destino = Recebimento.codi_banco_caixa.Value,
                            valo_movimento = valorRecebido,
                            cash_caixa_diario = caixaDiario,
                            codi_conta_receber_recebimento = Recebimento.codi_conta_receber_recebimento
                        };
                        Contexto.cash_conta_cliente.AddObject(cashContaCliente);
                        Recebimento.cash_caixa_diario.Add(caixaDiario);
                    }
                    break;
                case 4: // Cheque Recebido
                case 5: // Cheque a Prazo Recebido
                    // The cheque dialog opens prefilled from the client: the name when
                    // nume_codigo_reduzido is above 10, and CPF or CNPJ with the matching issuer
                    // type. When both exist, the CNPJ is set last, so type J wins.
                    var dadosCheque = new SelecaoDadosParcelaItem(Recebimento.nume_modalidade.Value, Window.GetWindow(this), false);
                    if (favorecido.nume_codigo_reduzido > 10) dadosCheque.nomeEmitenteTextBox.Text = TrataString.Trunca(favorecido.nome_razao_social, 45);
                    if (!string.IsNullOrWhiteSpace(favorecido.nume_cpf))
                    {
                        dadosCheque.cpfTextBox.Text = favorecido.nume_cpf;
                        dadosCheque.tipoEmitenteComboBox.SelectedValue = "F";
                    }
                    if (!string.IsNullOrWhiteSpace(favorecido.nume_cnpj))
                    {
                        dadosCheque.cnpjTextBox.Text = favorecido.nume_cnpj;
                        dadosCheque.tipoEmitenteComboBox.SelectedValue = "J";
                    }
                    dadosCheque.ShowDialog();
                    // Closing the dialog without success stops the save before any save call.
                    if (!dadosCheque.SelecionadoComSucesso) return;
                    // The cheque carries the payment amount, is issued on the receipt date and
                    // takes the due date checked above. Bank, account, number, branch and issuer
                    // come from the dialog.
                    var chequeRecebido = new cash_cheque_recebido
                    {
                        codi_relacionamento = favorecido.codi_relacionamento,
                        valo_cheque = Recebimento.valo_recebimento,
                        data_emissao = Recebimento.data_recebimento,
                        data_vencimento = dataVencimentoCheque,
                        obse_cheque = historico,
                        codi_sistema_banco = (short) dadosCheque.bancoComboBox.SelectedValue,
                        codi_empresa = ContaReceberAtual.codi_empresa,
                        nume_conta_corrente = dadosCheque.contaCorrenteTextBox.Text,
                        nume_cheque = dadosCheque.numeroChequeTextBox.Text,
                        nume_agencia = dadosCheque.agenciaTextBox.Text,
                        nome_emitente = dadosCheque.nomeEmitenteTextBox.Text
                    };
                    // Dots, dashes and slashes are stripped from the document numbers. A number
                    // that is blank after stripping is left unset.
                    if (!string.IsNullOrWhiteSpace(dadosCheque.cpfTextBox.Text.Replace(".", "").Replace("-", "")))
                        chequeRecebido.ncpf_emitente = dadosCheque.cpfTextBox.Text.Replace(".", "").Replace("-", "");
                    if (!string.IsNullOrWhiteSpace(dadosCheque.cnpjTextBox.Text.Replace(".", "").Replace("-", "").Replace("/", "")))
                        chequeRecebido.cnpj_emitente = dadosCheque.cnpjTextBox.Text.Replace(".", "").Replace("-", "").Replace("/", "");
                    chequeRecebido.codi_cheque_status = (short?) dadosCheque.statusChequeComboBox.SelectedValue;
                    // Same scaling as the cash case: each account split times amount over net
                    // value.
                    if (valorLiquidoRateio > 0)
                    {
                        var fatorRateio = valorRecebido / valorLiquidoRateio;
                        foreach (var itemRateio in ContaReceberAtual.cash_conta_receber_rateio)
                        {
                            var rateio = itemRateio;
                            var chequeRecebidoRateio = new cash_cheque_recebido_rateio
                            {
                                codi_cheque_recebido = chequeRecebido.codi_cheque,
                                valo_rateio = rateio.valo_rateio * fatorRateio,
                                codi_centro_custo = rateio.codi_centro_custo ?? 0,
                                codi_conta_radar = rateio.codi_conta_radar,
                                codi_conta_contabil_credito = rateio.codi_conta_contabil_credito ?? 0,
                                codi_conta_contabil_debito = rateio.codi_conta_contabil_debito ?? 0,
                                codi_conta_operacional = rateio.codi_conta_operacional ?? 0,
                                codi_veiculo_maquina = rateio.codi_veiculo_maquina ?? 0,
                                codi_safra = rateio.codi_safra ?? 0
                            };
                            chequeRecebido.cash_cheque_recebido_rateio.Add(chequeRecebidoRateio);
                        }
                    }
                    // The first split absorbs the rounding gap, so the cheque splits sum to the
                    // amount.
                    if (chequeRecebido.cash_cheque_recebido_rateio.Any())
                    {
                        var diferencaRateio = chequeRecebido.cash_cheque_recebido_rateio.Sum(p => p.valo_rateio) - valorRecebido;
                        var sum = chequeRecebido.cash_cheque_recebido_rateio.First().valo_rateio - diferencaRateio;
                        chequeRecebido.cash_cheque_recebido_rateio.First().valo_rateio = sum;
                    }
                    Recebimento.cash_cheque_recebido.Add(chequeRecebido);
                    // Only this method adds the payment to the account's collection inside the
                    // switch. The payment is added to the context after the switch.
                    ContaReceberAtual.cash_conta_receber_recebimento.Add(Recebimento);
                    break;
                case 12: // Renovação de Limite Pré-Pago
                    break;
                case 13: // Cheque Depositado
                case 15: // Depósito Bancário
                case 17: // Transferência
                case 21:
                    // The history is rebuilt from the same parts and cut to 150 characters where
                    // it is placed on the entry.
                    historico = (liquidaTotal ? "RECEBTO.TOTAL" : "RECEBTO.PARCIAL") + " DE CONTA " + ContaReceberAtual.codi_conta_receber + " " + ContaReceberAtual.geral_relacionamento.nome_razao_social + " " + ContaReceberAtual.obse_documento;
                    // A C movement of the amount on the chosen bank account, with the client as
                    // the origin.
                    var contaCorrente = new cash_conta_corrente
                    {
                        codi_conta_receber_recebimento = Recebimento.codi_conta_receber_recebimento,
                        codi_empresa = EmpresaRegistrada.codi_empresa,
                        data_movimento = Recebimento.data_recebimento,
                        codi_banco_caixa = codigoBancoCaixa,
                        tipo_movimento = "C",
                        valo_movimento = valorRecebido,
                        nume_documento = "CR-" + ContaReceberAtual.codi_conta_receber,
                        codi_relacionamento = ContaReceberAtual.codi_relacionamento,
                        nome_origem_favorecido = TrataString.Trunca(ContaReceberAtual.geral_relacionamento.nome_razao_social, 45),
                        tipo_origem_favorecido = "R",
                        tipo_conta_origem = "R",
                        hist_movimento = TrataString.Trunca(historico, 150)
                    };
                    // Same scaling and first-split adjustment as in the other methods.
                    if (valorLiquidoRateio > 0)
                    {
                        var fatorRateio = valorRecebido / valorLiquidoRateio;
                        foreach (var itemRateio in ContaReceberAtual.cash_conta_receber_rateio)
                        {
                            var rateio = itemRateio;
                            var cashContaCorrenteRateio = new cash_conta_corrente_rateio
                            {
                                codi_conta_corrente = contaCorrente.codi_conta_corrente,
                                valo_rateio = rateio.valo_rateio * fatorRateio,
                                codi_centro_custo = rateio.codi_centro_custo ?? 0,
                                codi_conta_radar = rateio.codi_conta_radar,
                                codi_conta_contabil_credito = rateio.codi_conta_contabil_credito ?? 0,
                                codi_conta_contabil_debito = rateio.codi_conta_contabil_debito ?? 0,
                                codi_conta_operacional = rateio.codi_conta_operacional ?? 0,
                                codi_veiculo_maquina = rateio.codi_veiculo_maquina ?? 0,
                                codi_safra = rateio.codi_safra ?? 0
                            };
                            contaCorrente.cash_conta_corrente_rateio.Add(cashContaCorrenteRateio);
                        }
                    }
                    if (contaCorrente.cash_conta_corrente_rateio.Any())
                    {
                        var diferencaRateio = contaCorrente.cash_conta_corrente_rateio.Sum(p => p.valo_rateio) - valorRecebido;
                        var sum = contaCorrente.cash_conta_corrente_rateio.First().valo_rateio - diferencaRateio;
                        contaCorrente.cash_conta_corrente_rateio.First().valo_rateio = sum;
                    }
                    Recebimento.codi_banco_caixa = codigoBancoCaixa;
                    Recebimento.cash_conta_corrente.Add(contaCorrente);
                    // The chosen account's financial institution is stored on the payment only
                    // after any terminal step has passed.
                    var instituicaoFinanceira = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoBancoCaixa);
                    // Method 21 goes through the terminal as a Pix sale only when the access
                    // point's TEF provider is 1. The sale reference is the document number, a dash
                    // and the current installment; for example, document 123 with installment 2
                    // gives 123-2.
                    if (Recebimento.nume_modalidade == 21 && PontoDeAcesso.prov_tef == 1)
                    {
                        var celBarra = ContaReceberAtual.nume_documento + "-" + ContaReceberAtual.nume_parcela_atual;
                        var transacaoValida = GerenciadorTef.GravaReqVendaElgin(celBarra, Recebimento.valo_recebimento ?? 0, TipoVendaTef.Pix);
                        if (transacaoValida)
                        {
                            GerenciadorTef.ConfirmaTransacaoTefElgin();
                            Recebimento.nume_nsu_meio_eletronico = GerenciadorTef.NsuRetorno;
                            // The sale counts only when confirmation leaves a transaction number.
                            // That number is stored on the payment, and the terminal receipt is
                            // printed before the method continues.
                            transacaoValida = !string.IsNullOrEmpty(GerenciadorTef.NsuRetorno);
                        }
                        if (!transacaoValida)
                        {
                            MensagemAlerta.Exibe("Operação Cancelada !", CorFundo.Laranja);
                            valorRecebimentoTextBox.Focus();
                            return;
                        }
                        ComprovanteTefButtonOnClick(null, null);
                    }
                    Recebimento.codi_instituicao_financeira = instituicaoFinanceira.codi_instituicao_financeira;
                    break;

                case 2: // Cartão de Crédito
                case 3: // Cartão de Débito
                case 19: // Crédito Privativo
                case 20: // Débito Privativo
                    // Methods 2 and 19 mark the new receivable D; methods 3 and 20 mark it C.
                    var tipoOperacaoCartao = Recebimento.nume_modalidade == 2 || Recebimento.nume_modalidade == 19 ? "D" : "C";
                    // Starts as the account's own collection portfolio; the card dialog may
                    // replace it.
                    var carteiraCobrancaNova = ContaReceberAtual.codi_carteira_cobranca;
                    var codigoBandeiraCartao = 0;
                    // The private card methods 19 and 20 never go through the terminal. Debit card
                    // (method 2) is sent as Debito and credit card as Credito.
                    if (PontoDeAcesso.prov_tef == 1 && Recebimento.nume_modalidade != 19 && Recebimento.nume_modalidade != 20)
                    {
                        // Uses the same reference format as the Pix case, and the terminal sale
                        // type follows the method number.
                        var celBarra = ContaReceberAtual.nume_documento + "-" + ContaReceberAtual.nume_parcela_atual;
                        var transacaoValida = GerenciadorTef.GravaReqVendaElgin(celBarra, Recebimento.valo_recebimento ?? 0, Recebimento.nume_modalidade == 2 ? TipoVendaTef.Debito : TipoVendaTef.Credito);
                        if (transacaoValida)
                        {
                            GerenciadorTef.ConfirmaTransacaoTefElgin();
                            // The brand is matched by a name containing the terminal's brand text.
                            // The loop visits every brand, so when several match, the last one
                            // wins; with no match the code stays 0.
                            var bandeiraCartaoVendaTef = Contexto.cash_bandeira_cartao.ToList();
                            bandeiraCartaoVendaTef.ForEach(p =>
                            {
                                if (p.nome_bandeira_cartao.Contains(GerenciadorTef.BandeiraCartao)) codigoBandeiraCartao = p.codi_bandeira_cartao;
                            });
                            var meioPagamento = Contexto.cash_meio_pagamento.FirstOrDefault(p => p.codi_empresa == EmpresaRegistrada.codi_empresa && p.nume_modalidade == Recebimento.nume_modalidade);
                            // The payment's financial institution comes from the first item of the
                            // company's payment method with this number, when that exists.
                            if (meioPagamento != null && meioPagamento.cash_meio_pagamento_item.Any()) Recebimento.codi_instituicao_financeira = meioPagamento.cash_meio_pagamento_item.First().codi_instituicao_financeira;
                            Recebimento.nume_nsu_meio_eletronico = GerenciadorTef.NsuRetorno;
                            transacaoValida = !string.IsNullOrEmpty(Recebimento.nume_nsu_meio_eletronico);
                        }
                        if (!transacaoValida)
                        {
                            MensagemAlerta.Exibe("Operação Cancelada !", CorFundo.Laranja);
                            valorRecebimentoTextBox.Focus();
                            return;
                        }
                        ComprovanteTefButtonOnClick(null, null);
                    }
                    // With no terminal or no matched brand, the card dialog asks for the brand,
                    // the portfolio and, when its panel is shown, the institution. Cancelling
                    // stops the save.
                    if (codigoBandeiraCartao == 0)
                    {
                        var dadosParcelaCartao = new SelecaoDadosParcelaItem(Recebimento.nume_modalidade.Value, Window.GetWindow(this), true);
                        dadosParcelaCartao.ShowDialog();
                        if (!dadosParcelaCartao.SelecionadoComSucesso) return;
                        codigoBandeiraCartao = (short) dadosParcelaCartao.bandeiraComboBox.SelectedValue;
                        carteiraCobrancaNova = (short) dadosParcelaCartao.carteiraComboBox.SelectedValue;
                        if (dadosParcelaCartao.instituicaoFinanceiraStackPanel.Visibility == Visibility.Visible)
                            Recebimento.codi_instituicao_financeira = (short) dadosParcelaCartao.instituicaoFinanceiraComboBox.SelectedValue;
                    }
                    // For the methods that reach this case, the due date is the receipt date plus
                    // 32 days.
                    var dataVencimentoCartao = Recebimento.nume_modalidade == 6 ? Recebimento.data_recebimento.Value.AddDays(2) : Recebimento.data_recebimento.Value.AddDays(32);
                    // The default client of the payment form for this method number becomes the
                    // new receivable's client. With no such form, FirstOrDefault gives null and
                    // the account's own client is used.
                    var cashFormaPagamentoCliente = new cash_forma_pagamento();
                    if (Recebimento.nume_modalidade == 2)
                        cashFormaPagamentoCliente = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_modalidade_venda == 2);
                    else if (Recebimento.nume_modalidade == 19)
                        cashFormaPagamentoCliente = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_modalidade_venda == 19);
                    else if (Recebimento.nume_modalidade == 3)
                        cashFormaPagamentoCliente = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_modalidade_venda == 3);
                    else if (Recebimento.nume_modalidade == 20) cashFormaPagamentoCliente = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_modalidade_venda == 20);
                    // The card receivable is a new open account with a single installment for the
                    // full amount. Its code is linked back to the payment after the first save.
                    contaReceberNova = new cash_conta_receber
                    {
                        codi_relacionamento = cashFormaPagamentoCliente == null ? favorecido.codi_relacionamento : cashFormaPagamentoCliente.codi_cliente_padrao,
                        valo_documento = Recebimento.valo_recebimento,
                        valo_liquido = Recebimento.valo_recebimento,
                        valo_aberto = Recebimento.valo_recebimento,
                        valo_liquidado = 0,
                        data_emissao = Recebimento.data_recebimento,
                        data_vencimento = dataVencimentoCartao,
                        codi_empresa = ContaReceberAtual.codi_empresa,
                        nume_documento = "CR-" + ContaReceberAtual.codi_conta_receber,
                        codi_bandeira_cartao = (short) codigoBandeiraCartao,
                        codi_carteira_cobranca = carteiraCobrancaNova,
                        situ_conta = "A RECEBER",
                        tipo_operacao_cartao = tipoOperacaoCartao,
                        nume_parcela_atual = 1,
                        nume_parcela_total = 1,
                        codi_venda_ralritor = 0,
                        obse_documento = historico
                    };
                    Contexto.cash_conta_receber.AddObject(contaReceberNova);
                    break;

                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    break;
            }
            // After the switch the payment is linked to the account and stamped with the user code
            // padded to three digits, the name cut to 15 characters and the current time. For
            // example, user 7 starts with 007-.
            Recebimento.codi_conta_receber = ContaReceberAtual.codi_conta_receber;
            Recebimento.usua_responsavel = UsuarioRegistrado.codi_usuario.ToString().PadLeft(3, '0') + "-" + TrataString.Trunca(UsuarioRegistrado.nome_usuario, 15) + " " + DateTime.Now;
            Contexto.cash_conta_receber_recebimento.AddObject(Recebimento);
            // When no card receivable was made and the method is 12, the amount is taken off the
            // prepaid and available limits and added to the used limit.
            if (contaReceberNova == null)
            {
                if (Recebimento.nume_modalidade == 12)
                {
                    ContaReceberAtual.geral_relacionamento.limi_pre_pago = ContaReceberAtual.geral_relacionamento.limi_pre_pago - Recebimento.valo_recebimento;
                    ContaReceberAtual.geral_relacionamento.limi_usado = ContaReceberAtual.geral_relacionamento.limi_usado + Recebimento.valo_recebimento;
                    ContaReceberAtual.geral_relacionamento.limi_disponivel = ContaReceberAtual.geral_relacionamento.limi_disponivel - Recebimento.valo_recebimento;
                }
            }
            // Sets the status on the account reached through the payment's navigation property.
            Recebimento.cash_conta_receber.situ_conta = liquidaTotal ? "LIQUIDADA" : "REC.PARCIAL";
            // Parent totals are refreshed from the tracked entities before the save.
            TreeHelper.TryFindParent<SelecaoRecebimento>(this).AtualizaTotalizadores();
            // The first save stores the payment and every record built above.
            Contexto.SaveChanges();
            // The card receivable's code is read only after the first save has stored it, and a
            // second save writes the link.
            if (contaReceberNova != null)
            {
                Recebimento.codi_conta_receber_destino = contaReceberNova.codi_conta_receber;
                Contexto.SaveChanges();
            }
            // On a grain contract, a grain record is added from the weight box. Sacks are
            // kilograms over the contract's sack weight, and dollars are reais over the rate when
            // a rate was entered. For example, 6,000 kg at 60 kg per sack is 100 sacks, and 30,000
            // reais at 5.00 is 6,000 dollars.
            if (ContaReceberAtual.codi_venda_grao_comercial > 0)
            {
                decimal pesoKgRecebidoAtual;
                decimal.TryParse(pesoKgRecebidoTextBox.Text, out pesoKgRecebidoAtual);
                Contexto.farms_venda_grao_comercial_recebimento.AddObject(new farms_venda_grao_comercial_recebimento
                {
                    codi_conta_receber_recebimento = Recebimento.codi_conta_receber_recebimento,
                    codi_venda_grao_comercial = ContaReceberAtual.codi_venda_grao_comercial,
                    data_recebimento = Recebimento.data_recebimento,
                    peso_kg_recebido = pesoKgRecebidoAtual,
                    qtde_sc_recebido = (pesoKgRecebidoAtual / vendaGraoComercialAtual.peso_sc_venda).Value,
                    valo_ptax_dolar = ValorPtaxDolar,
                    valo_recebido_real = Recebimento.valo_recebimento ?? 0,
                    valo_recebido_dolar = ValorPtaxDolar > 0 ? Recebimento.valo_recebimento / ValorPtaxDolar ?? 0 : 0
                });
                var vendaGraoComercial = Contexto.farms_venda_grao_comercial.FirstOrDefault(p => p.codi_venda_grao_comercial == ContaReceberAtual.codi_venda_grao_comercial);
                if (vendaGraoComercial != null)
                {
                    var pesoGraoRecebido = pesoKgRecebidoAtual;
                    // This query reads the database and so does not include the record just added,
                    // which is why this payment's weight is added on top of it. The status is L when the
                    // total reaches the contract weight, P when some has been received, and A when
                    // none has.
                    var graoRecebidoPrevio = Contexto.farms_venda_grao_comercial_recebimento.Where(p => p.codi_venda_grao_comercial == vendaGraoComercial.codi_venda_grao_comercial).ToList();
                    foreach (var graoComercialRecebimento in graoRecebidoPrevio)
                    {
                        var recebimento = graoComercialRecebimento;
                        pesoGraoRecebido = pesoGraoRecebido + recebimento.peso_kg_recebido;
                    }
                    // With 24,000 kg sold, a total of 6,000 gives P and 24,000 gives L.
                    vendaGraoComercial.situ_recebimento = pesoGraoRecebido >= vendaGraoComercial.peso_kg_venda ? "L" : pesoGraoRecebido > 0 ? "P" : "A";
                }
                Contexto.SaveChanges();
            }

            // The row now shows a stored payment: fields locked, delete and receipt available, and
            // the terminal receipt button only when a transaction number exists.
            meioDePagamentoComboBox.defineEditavel(false);
            contaCaixaBancoComboBox.defineEditavel(false);
            valorRecebimentoTextBox.defineEditavel(false);
            dataRecebimentoTextBox.defineEditavel(false);
            gravarButton.Visibility = cancelarButton.Visibility = Visibility.Collapsed;
            excluirButton.Visibility = reciboButton.Visibility = Visibility.Visible;
            comprovanteTefButton.Visibility = string.IsNullOrEmpty(Recebimento.nume_nsu_meio_eletronico) ? Visibility.Collapsed : Visibility.Visible;
            // Set after the saves, so this value stays on the entity in memory until a later save
            // writes it.
            Recebimento.codi_caixa_diario_controle = codigoCaixaDiarioControle;
            RecebimentoGravado(null, null);
        }
        #endregion GravarButton_OnClick()

        #region PreviewKeyDown()

        /// <summary>
        /// Keyboard shortcuts mirror the buttons and act only while the matching button is visible.
        /// F8 saves, Ctrl+P prints the receipt and Delete removes the payment; Handled stops the
        /// key from going further.
        /// </summary>
        private void SelecaoRecebimentoItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F8 && gravarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                GravarButton_OnClick(null, null);
            }
            if (e.Key == Key.P && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && reciboButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                RecibosButtonOnClick(null, null);
            }
            if (e.Key == Key.Delete && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                ExcluirButton_OnClick(null, null);
            }
        }
        #endregion PreviewKeyDown()
        
        /// <summary>
        /// Receipts are refused for a grouped account. Layout 1 prints an 80 mm receipt directly.
        /// Layout 2 uses the 80 mm report and any other value uses the standard report, both fed a
        /// one-item list built from this payment.
        /// </summary>
        private void RecibosButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            if (!GerenciadorObjetos.EstaNuloOuZero(ContaReceberAtual.codi_agrupamento))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esse Lançamento está AGRUPADO.", CorFundo.Vermelha);
                return;
            }
            switch (PontoDeAcesso.layo_recibo)
            {
                case 1:
                    var geradorReciboContaReceber = new GeradorRecibo(Recebimento.cash_conta_receber, Contexto);
                    geradorReciboContaReceber.Recibo80mmImpressaoDireta();
                    break;
                default:
                    RelatorioBase relatorioBase = null;
                    if (PontoDeAcesso.layo_recibo == 2)
                        relatorioBase = new RelatorioBase(@"Recibo", "", new ReciboBaixaContaReceber80mm());
                    else
                        relatorioBase = new RelatorioBase(@"Recibo", "", new ReciboBaixaContaReceber());
                    relatorioBase.FonteDeDadosLocal = true;
                    var listaReciboContaReceber = new List<ReciboContaReceber>
                    {
                        new ReciboContaReceber(Recebimento)
                    };
                    // The report's first table takes the one-item list as its data.
                    relatorioBase.ClasseRelatorio.Database.Tables[0].SetDataSource(listaReciboContaReceber);
                    new Report(relatorioBase);
                    break;
            }
        }

        #region ExcluirButton_OnClick()

        /// <summary>
        /// Reverses the records the save created, step by step by method, then deletes the payment.
        /// A step that finds or reverses nothing stops the delete unless the login is SUPORTE.
        /// Nothing is written until the single SaveChanges near the end.
        /// </summary>
        private void ExcluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Requires the permission to reverse receivable payments.
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Cash_Movimento_EstornarBaixaDeContaAReceberSN, TipoPermissao.Sim, Window.GetWindow(this)))
            {
                excluirButton.Focus();
                return;
            }
            
            if (!GerenciadorObjetos.EstaNuloOuZero(ContaReceberAtual.codi_agrupamento))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esse Lançamento está AGRUPADO.", CorFundo.Vermelha);
                excluirButton.Focus();
                // A grouped account blocks the delete, except for the SUPORTE login when the user
                // does not pick the second button of the confirmation.
                if (UsuarioRegistrado.logi_usuario != @"SUPORTE" || MensagemAlerta.Pergunta("Posso excluir assim mesmo ?", CorFundo.Laranja) == BotaoSelecao.Botao2)
                {
                    return;
                }
            }
            if (Recebimento.nume_modalidade == 1 || Recebimento.nume_modalidade == 14)
            {
                // The register entry to reverse is this payment's entry that is neither a reversal
                // nor already reversed.
                var caixaDiarioEstornar = Contexto.cash_caixa_diario.FirstOrDefault(p => p.codi_conta_receber_recebimento == Recebimento.codi_conta_receber_recebimento && p.codi_caixa_diario_estorno == 0 && p.codi_caixa_diario_estornado == 0);
                if (caixaDiarioEstornar == null || GerenciadorCaixaDiario.GeraEstorno(Contexto, caixaDiarioEstornar) == null)
                {
                    if (UsuarioRegistrado.logi_usuario != "SUPORTE")
                    {
                        excluirButton.Focus();
                        return;
                    }
                }
                // For a credit reduction, the credit is given back with a mirror C entry that is
                // linked to the reversed register entry and dated on the reversal's date, when a
                // register entry was found.
                if (Recebimento.nume_modalidade == 14 && caixaDiarioEstornar != null)
                {
                    var novoCaixaDiario = Contexto.cash_caixa_diario.FirstOrDefault(p => p.codi_caixa_diario_estornado == caixaDiarioEstornar.codi_caixa_diario);
                    var contaClienteAEstornar = Contexto.cash_conta_cliente.FirstOrDefault(p => p.codi_caixa_diario == caixaDiarioEstornar.codi_caixa_diario);
                    // Without both the reversing register entry and the original client-account
                    // row, the delete stops.
                    if (novoCaixaDiario == null || contaClienteAEstornar == null)
                    {
                        excluirButton.Focus();
                        return;
                    }
                    // ReSharper disable once LocalizableElement
                    var desc = "ESTORNO DE REDUÇÃO/BAIXA DE CRÉDITO LANÇTO. No." + contaClienteAEstornar.codi_conta_cliente + " " + contaClienteAEstornar.desc_movimento;
                    // The clone becomes a C entry with origin E. It points back to the original
                    // row through codi_conta_estornado and to the reversing register entry.
                    var novaContaClienteGerada = GerenciadorObjetos.ClonarEntidade(Contexto, contaClienteAEstornar, false);
                    novaContaClienteGerada.codi_caixa_diario = 0;
                    novaContaClienteGerada.codi_conta_corrente = 0;
                    novaContaClienteGerada.tipo_movimento = "C";
                    novaContaClienteGerada.tipo_origem_movimento = "E";
                    novaContaClienteGerada.tipo_destino_movimento = contaClienteAEstornar.tipo_destino_movimento;
                    novaContaClienteGerada.codi_banco_caixa_destino = contaClienteAEstornar.codi_banco_caixa_destino;
                    novaContaClienteGerada.data_movimento = novoCaixaDiario.data_movimento;
                    novaContaClienteGerada.desc_movimento = TrataString.Trunca(desc, 150);
                    novaContaClienteGerada.codi_conta_estornado = contaClienteAEstornar.codi_conta_cliente;
                    novaContaClienteGerada.codi_caixa_diario = novoCaixaDiario.codi_caixa_diario;
                    Contexto.cash_conta_cliente.AddObject(novaContaClienteGerada);
                }
            }
            if (Recebimento.nume_modalidade == 4 || Recebimento.nume_modalidade == 5)
            {
                var chequeRecebido = Recebimento.cash_cheque_recebido.FirstOrDefault();
                if (chequeRecebido != null)
                {
                    // A cheque that already has a clearance date blocks the delete; otherwise the
                    // cheque is marked for deletion.
                    if (!GerenciadorObjetos.EstaNullOuMinValue(chequeRecebido.data_baixa))
                    {
                        MensagemAlerta.Exibe(
                                             @"O cheque recebido Nº " + chequeRecebido.nume_cheque + @" JÁ FOI BAIXADO em " + chequeRecebido.data_baixa.Value.ToShortDateString() +
                                             @", portanto NÃO PODE SER EXCLUÍDO.",
                                             CorFundo.Amarela);
                        excluirButton.Focus();
                        return;
                    }
                    Contexto.cash_cheque_recebido.DeleteObject(chequeRecebido);
                }
            }
            if (Recebimento.nume_modalidade == 13 || Recebimento.nume_modalidade == 15 || Recebimento.nume_modalidade == 17 || Recebimento.nume_modalidade == 21)
            {
                // Bank-account methods reverse the entry this payment created.
                var contaCorrenteEstornar = Contexto.cash_conta_corrente.FirstOrDefault(p => p.codi_conta_receber_recebimento == Recebimento.codi_conta_receber_recebimento);
                if (contaCorrenteEstornar == null || GerenciadorContaCorrente.GeraEstorno(contaCorrenteEstornar) == null)
                {
                    if (UsuarioRegistrado.logi_usuario != "SUPORTE")
                    {
                        excluirButton.Focus();
                        return;
                    }
                }
            }
            // A card payment's receivable is deleted with its deductions and splits. It is kept,
            // and the delete stopped, when it has a liquidated value or belongs to a group.
            if (Recebimento.codi_conta_receber_destino > 0)
            {
                var contaReceberADeletar = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == Recebimento.codi_conta_receber_destino);
                if (contaReceberADeletar != null && contaReceberADeletar.valo_liquidado > 0)
                {
                    MensagemAlerta.Exibe("O lançto de Conta a Receber Nº " + contaReceberADeletar.codi_conta_receber + " POSSUI BAIXA , portanto NÃO PODE SER EXCLUÍDO.", CorFundo.Amarela);
                    excluirButton.Focus();
                    return;
                }
                if (contaReceberADeletar != null && contaReceberADeletar.codi_agrupamento > 0)
                {
                    MensagemAlerta.Exibe("O lançto de Conta a Receber Nº " + contaReceberADeletar.codi_conta_receber + " está no Agrupamento nº " + contaReceberADeletar.codi_agrupamento + ", portanto NÃO PODE SER EXCLUÍDO.", CorFundo.Amarela); 
                    excluirButton.Focus();
                    return;
                }
                if (contaReceberADeletar != null)
                {
                    contaReceberADeletar.cash_conta_receber_dedu_acres.ToList().ForEach(Contexto.cash_conta_receber_dedu_acres.DeleteObject);
                    contaReceberADeletar.cash_conta_receber_rateio.ToList().ForEach(Contexto.cash_conta_receber_rateio.DeleteObject);
                    Contexto.cash_conta_receber.DeleteObject(contaReceberADeletar);
                }
            }
            // This payment's grain records are marked for deletion, and the contract status is
            // recomputed from the queried records.
            Contexto.farms_venda_grao_comercial_recebimento.Where(p => p.codi_conta_receber_recebimento == Recebimento.codi_conta_receber_recebimento).ToList().ForEach(Contexto.farms_venda_grao_comercial_recebimento.DeleteObject);
            var vendaGraoComercial = Contexto.farms_venda_grao_comercial.FirstOrDefault(p => p.codi_venda_grao_comercial == ContaReceberAtual.codi_venda_grao_comercial);
            if (vendaGraoComercial != null)
            {
                var pesoGraoRecebido = 0M;
                var graoRecebido = Contexto.farms_venda_grao_comercial_recebimento.Where(p => p.codi_venda_grao_comercial == vendaGraoComercial.codi_venda_grao_comercial).ToList();
                foreach (var graoComercialRecebimento in graoRecebido)
                {
                    pesoGraoRecebido = pesoGraoRecebido + graoComercialRecebimento.peso_kg_recebido;
                }
                // This payment's own rows are subtracted from the queried total, so the status
                // reflects only the other payments. For example, 24,000 kg sold and 10,000
                // queried, of which 4,000 are this payment, leaves 6,000 and status P.
                pesoGraoRecebido = pesoGraoRecebido - graoRecebido.Where(p => p.codi_conta_receber_recebimento == Recebimento.codi_conta_receber_recebimento).Sum(p => p.peso_kg_recebido);
                vendaGraoComercial.situ_recebimento = pesoGraoRecebido >= vendaGraoComercial.peso_kg_venda ? "L" : pesoGraoRecebido > 0 ? "P" : "A";
            }
            // Marks the payment deleted. Totals are refreshed, one save writes every deletion and
            // reversal, and then the row leaves the parent panel.
            Contexto.DeleteObject(Recebimento);
            TreeHelper.TryFindParent<SelecaoRecebimento>(this).AtualizaTotalizadores();
            Contexto.SaveChanges();
            TreeHelper.TryFindParent<SelecaoRecebimento>(this).parcelasStackPanel.Children.Remove(this);
            RecebimentoExcluido(null, null);
        }
        #endregion ExcluirButton_OnClick()

        /// <summary>
        /// Reformats the amount and, on a grain contract, proposes the weight. The share is amount
        /// over net value, or 1 when the amount is above the open value.
        /// </summary>
        private void ValorRecebimentoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            decimal valorRecebido = 0;
            if (decimal.TryParse(valorRecebimentoTextBox.Text, out valorRecebido)) valorRecebimentoTextBox.Text = $"{valorRecebido:###,###,##0.00}";
            if (ContaReceberAtual.codi_venda_grao_comercial > 0)
            {
                // A share of exactly 1 proposes the contract weight minus what was already
                // received. Any other share proposes that share of the contract weight, rounded to
                // whole kilograms. For example, net 10,000 and amount 2,500 give 0.25; 24,000 kg
                // then gives 6,000 kg, or 100 sacks at 60 kg.
                var quantidadeAReceber = ContaReceberAtual.valo_aberto >= valorRecebido ? valorRecebido / ContaReceberAtual.valo_liquido : 1;
                // The 40 kg default remains only when the contract is not found, and then the
                // kilograms stay 0.
                decimal pesoSacaNova = 40;
                decimal pesoKgRecebido = 0;
                var vendaCafe = Contexto.farms_venda_grao_comercial.FirstOrDefault(p => p.codi_venda_grao_comercial == ContaReceberAtual.codi_venda_grao_comercial);
                if (vendaCafe != null)
                {
                    pesoSacaNova = vendaCafe.peso_sc_venda ?? 0;
                    pesoKgRecebido = quantidadeAReceber == 1 ? vendaCafe.peso_kg_venda - PesoKgRecebido ?? 0 : vendaCafe.peso_kg_venda * quantidadeAReceber ?? 0;
                    pesoKgRecebido = Math.Round(pesoKgRecebido, 0);
                }
                pesoKgRecebidoTextBox.Text = $"{pesoKgRecebido:n0}";
                pesoSacaTextBox.Text = $"{pesoSacaNova:n0}";
                // The sack count is shown as a whole number.
                qtdeScRecebidoTextBox.Text = $"{pesoKgRecebido / pesoSacaNova:n0}";
            }
        }

        /// <summary>
        /// Drops an unsaved row: focus returns to the parent's include button and the row is
        /// removed from the parent panel.
        /// </summary>
        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            TreeHelper.TryFindParent<SelecaoRecebimento>(this).incluirButton.Focus();
            TreeHelper.TryFindParent<SelecaoRecebimento>(this).parcelasStackPanel.Children.Remove(this);
        }

        private void SelecaoRecebimentoItem_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Escape acts only while the cancel button is visible, which the constructor allows
            // only for unsaved payments.
            if (e.Key == Key.Escape && cancelarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// On leaving the date box of an unsaved payment, sets the cheque due-date box for the
        /// method, applies interest and penalty for that date, and proposes the amount still owed.
        /// </summary>
        private void dataRecebimentoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (gravarButton.Visibility != Visibility.Visible) return;
            // Method 4 copies the receipt date into the due date and locks it; method 5 unlocks
            // the due date.
            if (Recebimento.nume_modalidade == 4)
            {
                dataVencimentoChequeTextBox.Text = dataRecebimentoTextBox.Text;
                dataVencimentoChequeTextBox.defineEditavel(false);
            }
            if (Recebimento.nume_modalidade == 5) dataVencimentoChequeTextBox.defineEditavel(true);
            DateTime dataRecebimento;
            // An unparsable date stops here and leaves the amount unchanged.
            if (!DateTime.TryParse(dataRecebimentoTextBox.Text, out dataRecebimento)) return;
            // Interest is skipped when the account already has a zero-value J entry dated today.
            if (!ContaReceberAtual.cash_conta_receber_dedu_acres.Any(q => q.tipo_dedu_acres == "J" && q.valo_dedu_acres == 0 && q.data_dedu_acres == DateTime.Today))
            {
                var taxaTotalJurosDiarios = (decimal) 0;
                // Dots in the parameter are turned into commas before parsing. A failed parse
                // leaves 0, which skips the interest.
                decimal.TryParse(GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_TAXA_DE_JUROS_DIARIOS_CONTAS_A_RECEBER).Replace(".", ","), out taxaTotalJurosDiarios);
                if (taxaTotalJurosDiarios > 0)
                {
                    GerenciadorContasReceber.AtualizaJurosIndividual(ContaReceberAtual, taxaTotalJurosDiarios, dataRecebimento);
                }
            }
            var multaPorAtraso = (decimal) 0;
            // The penalty rate is read the same way, and a rate of 0 skips the penalty.
            decimal.TryParse(GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_TAXA_DE_MULTA_POR_ATRASO_CONTAS_RECEBER).Replace(".", ","), out multaPorAtraso);
            if (multaPorAtraso > 0)
            {
                GerenciadorContasReceber.AtualizaMultaIndividual(ContaReceberAtual, multaPorAtraso, dataRecebimento);
            }
            // The proposed amount is the net value minus all payments in the account's collection.
            // For example, net 1,050.00 with 300.00 already paid proposes 750.00.
            Recebimento.valo_recebimento = ContaReceberAtual.valo_liquido - ContaReceberAtual.cash_conta_receber_recebimento.Sum(p => p.valo_recebimento);
            valorRecebimentoTextBox.Text = $"{Recebimento.valo_recebimento:###,###,##0.00}";
        }

        /// <summary>
        /// A rate that fails to parse or is zero leaves the dollar value at 0, which blocks the
        /// save on a dollar contract.
        /// </summary>
        private void CalculaRecebtoDolar(object sender, RoutedEventArgs e)
        {
            ValorPtaxDolar = 0;
            ValorRecebidoDolar = 0;
            decimal.TryParse(valorPtaxDolarTextBox.Text, out ValorPtaxDolar);
            if (ValorPtaxDolar > 0)
            {
                // For example, 5,000.00 reais at a rate of 5.00 gives 1,000.00 dollars.
                var valorDolar = Recebimento.valo_recebimento / ValorPtaxDolar;
                ValorRecebidoDolar = valorDolar.Value;
            }
            valorRecebidoDolarTextBox.Text = $@"{ValorRecebidoDolar:n2}";
        }

        /// <summary>
        /// Rebuilds the account selector for the chosen method and keeps the previous account when
        /// it is still listed. Otherwise the first item is chosen, and the selector is disabled
        /// when it holds a single item.
        /// </summary>
        private void meioDePagamentoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(meioDePagamentoComboBox.SelectedItem is ItemCaixaCombinacao)) return;
            var contaCaixaAntes = contaCaixaBancoComboBox.SelectedValue;
            // The account selector and cheque panel are hidden first, so methods with no case, and
            // the card methods, show neither.
            contaCaixaBancoComboBox.Visibility = Visibility.Collapsed;
            vencimentoChequeStackPanel.Visibility = Visibility.Collapsed;
            var codigoModalidade = sbyte.Parse((meioDePagamentoComboBox.SelectedItem as ItemCaixaCombinacao).chaveNumerica.ToString());
            switch (codigoModalidade)
            {
                case 1:
                case 14:
                    var bancoCaixa = new List<ItemCaixaCombinacao>();
                    bancoCaixa = GerenciadorCaixaDiario.CaixasDiariosPermitidos();
                    contaCaixaBancoComboBox.ItemsSource = bancoCaixa;
                    contaCaixaBancoComboBox.SelectedValue = contaCaixaAntes;
                    if (contaCaixaBancoComboBox.SelectedIndex < 0) contaCaixaBancoComboBox.SelectedIndex = 0;
                    contaCaixaBancoComboBox.IsEnabled = !(contaCaixaBancoComboBox.Items.Count == 1);
                    contaCaixaBancoComboBox.Visibility = Visibility.Visible;
                    break;

                case 5:
                    vencimentoChequeStackPanel.Visibility = Visibility.Visible;
                    break;

                case 2:
                case 3:
                case 4:
                case 7:
                case 19:
                case 20:
                    break;

                case 12:
                case 13:
                case 15:
                case 17:
                case 21:
                    // ReSharper disable once LocalizableElement
                    var tiposChaveValor = codigoModalidade == 13 ? "BC" : "B";
                    var listaItens = new List<ItemCaixaCombinacao>();
                    var bancosCaixasPermitidos = GerenciadorContaCorrente.BancosCaixasPermitidos(tiposChaveValor);
                    // When the linking parameter is S, methods 15, 21 and 17 list only accounts
                    // whose institution is nonzero and appears among the items of the company's
                    // payment method with this number.
                    if ((codigoModalidade == 15 || codigoModalidade == 21 || codigoModalidade == 17) && GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_VINCULA_MEIO_DE_PAGAMENTO_COM_INSTITUICAO_FINANCEIRA_SN) == "S")
                        foreach (var itemBancoPermitido in bancosCaixasPermitidos)
                        {
                            var bancoExistente = Contexto.cash_banco_caixa.First(p => p.codi_banco_caixa == itemBancoPermitido.chaveNumerica);
                            if (bancoExistente.codi_instituicao_financeira.GetValueOrDefault().Equals(0)) continue;
                            var meioPagamento = Contexto.cash_meio_pagamento.FirstOrDefault(p => p.nume_modalidade == codigoModalidade && p.codi_empresa == EmpresaRegistrada.codi_empresa);
                            if (meioPagamento == null) continue;
                            if (!meioPagamento.cash_meio_pagamento_item.Any(p => p.codi_instituicao_financeira == bancoExistente.codi_instituicao_financeira)) continue;
                            listaItens.Add(itemBancoPermitido);
                        }
                    else
                        listaItens = bancosCaixasPermitidos;
                    contaCaixaBancoComboBox.ItemsSource = listaItens;
                    contaCaixaBancoComboBox.SelectedValue = contaCaixaAntes;
                    if (contaCaixaBancoComboBox.SelectedIndex < 0) contaCaixaBancoComboBox.SelectedIndex = 0;
                    contaCaixaBancoComboBox.IsEnabled = !(contaCaixaBancoComboBox.Items.Count == 1);
                    contaCaixaBancoComboBox.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// Prints the terminal receipt for the stored transaction number. The header line holds the
        /// access point name and operator, each cut to 12 characters, the account code and, when
        /// above 0, the invoice number.
        /// </summary>
        private void ComprovanteTefButtonOnClick(object sender, RoutedEventArgs e)
        {
            GerenciadorTef.ImprimirComprovanteMeioEletronico("PDV:" + TrataString.Trunca(PontoDeAcesso.nome_ponto_de_acesso, 12) + "  Oper.:" + TrataString.Trunca(UsuarioRegistrado.nome_usuario, 12) + " Cta.Receber:" + ContaReceberAtual.codi_conta_receber + (ContaReceberAtual.nume_nfe > 0 ?  "  NF:" + ContaReceberAtual.nume_nfe : "") , Recebimento.nume_nsu_meio_eletronico);
        }
    }
}
