/*
 * A WPF control for one instalment of a sale. It shows and edits the instalment's payment method,
 * value, due date, customer, bank account, seller and change, then writes the instalment together
 * with its financial entry. The constructor fills the combos from company parameters and from the
 * instalment. It then puts the control in one of two states: editable while the instalment has no
 * codi_venda, or read-only, in which case it loads the change that was already recorded for the
 * sale. Choosing a payment method decides which panels show and suggests a due date from the sale
 * date and the previous row in the parent SelecaoParcelas. The value box pushes totals to that
 * parent and reads its static ValorTroco. GravarParcela saves the shared RalritorEntidades context
 * first and then a separate CashEntidades context, and raises ParcelaGravada on success. The
 * static ExcluiParcelaVendaDoFinanceiro undoes those entries for any instalment it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using Cash;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.Objects;
using Ralritor.Utilitarios;
using Cash.Movimento.CaixaDiario;
using Titanium.Cadastro.Relacionamentos;
using System.Runtime.InteropServices;
using Cash.Movimento.ValeHaver;
using Cash.Movimento.ContaCorrente;
using Cash.Movimento.CartaoPrePago;
using Ralritor.Movimento.Orcamento;
using Ralritor.Movimento.Venda;

namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Interaction logic for ParcelaItem.xaml
    /// </summary>
    public partial class ParcelaItem
    {
        /// <summary>
        /// Evento disparado quando a parcela é finalizada pelo usuário
        /// </summary>
        public event EventHandler ParcelaGravada;

        /// <summary>
        /// The instalment entity this control edits. GravarParcela writes its fields and adds it to
        /// VendaAtual.ralritor_venda_parcela if it is not already there, so the sale and this
        /// control share the same object.
        /// </summary>
        public ralritor_venda_parcela Parcela;
        public ralritor_venda VendaAtual;

        /// <summary>
        /// The context passed in by the caller, saved in GravarParcela and in
        /// ExcluirButton_OnClick. Cash-side entries go through short-lived CashEntidades contexts,
        /// so the two SaveChanges calls are separate.
        /// </summary>
        private RalritorEntidades Contexto;

        /// <summary>
        /// Supplies the due-date intervals (dias_intervalo_primeira, dias_intervalo_prim_segunda,
        /// dias_intervalo_seg_terceira), the flag that locks the payment method, and the default
        /// bank account for methods 13, 15 and 21.
        /// </summary>
        private readonly cash_forma_pagamento FormaPagamento;

        /// <summary>
        /// Valor do troco a ser pago no Dinheiro, que vai compor a parcela
        /// </summary>
        private decimal ValorTrocoDinheiro;
        /// <summary>
        /// Valor do troco a ser pago na Devolução (Vale Haver), que vai compor a parcela
        /// </summary>
        private decimal ValorTrocoValeHaver;
        /// <summary>
        /// Indica se a parcela é de parcelamento com possibilidade de usuário alterar o cliente, caso contrário o cliente no financeiro será o cadastrado no cadastro de venda
        /// </summary>
        private bool PermiteAlterarCliente;
        /// <summary>
        /// Set only by the selection handler in DevolucaoButton_OnClick. Zero means no return has
        /// been chosen: GravarParcela refuses method 9 in that case, and
        /// meioDePagamentoComboBox_LostKeyboardFocus uses a non-zero value to keep the current
        /// selection.
        /// </summary>
        private int codigoDevolucao;

        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd, bool fAltTab);

        /// <summary>
        /// desabilitaTextChanged is copied to valorParcelaTextBox.DesabilitarTextChanged, so the
        /// text assigned while the control loads does not update the parent's totals.
        /// ValorParcelaTextBox_OnTextChanged clears the flag after the first change, so only that
        /// one change is skipped.
        /// </summary>
        public ParcelaItem(ralritor_venda vendaAtual, ralritor_venda_parcela parcela, cash_forma_pagamento formaPagamento, RalritorEntidades contexto, bool desabilitaTextChanged = false)
        {
            VendaAtual = vendaAtual;
            Parcela = parcela;
            FormaPagamento = formaPagamento;
            Contexto = contexto;

            InitializeComponent();

            this.valorParcelaTextBox.DesabilitarTextChanged = desabilitaTextChanged;

            // The number is shown with two digits, so instalment 3 reads "03.". A null
            // nume_parcela prints as an empty string and is padded to "00.".
            numeroParcelaLabel.Content = Parcela.nume_parcela.ToString().PadLeft(2, '0') + ".";

            // Starts from the full list of payment methods and drops codes 14, 17, 99, 90 and 22.
            // Code 13 is dropped as well unless the TEF parameter reads "S".
            List<ItemCaixaCombinacao> modalidades = new Cash.Utilitarios.MeioDePagamentoItem().ListaItens;
            modalidades.RemoveAll(p => p.chaveNumerica == 14 || p.chaveNumerica == 17 || p.chaveNumerica == 99 || p.chaveNumerica == 90 || p.chaveNumerica == 22);            
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Cash.Parametros.UtilizaMeioPagamentoTef) != "S")
                modalidades.RemoveAll(p => p.chaveNumerica == 13);

            meioDePagamentoComboBox.ItemsSource = modalidades;
            // Set after ItemsSource. If the instalment's method was removed from the list above,
            // nothing is selected, and the check further down in the constructor shows the "not
            // enabled" alert.
            meioDePagamentoComboBox.SelectedValue = Parcela.nume_modalidade;

            // This flag controls three things: whether the customer combo is shown, whether it
            // becomes editable, and whether GravarParcela takes the customer from the combo
            // instead of from the sale.
            PermiteAlterarCliente = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_ALTERAR_CLIENTE_POR_PARCELA_NO_FECHAMENTO_DA_VENDA_SN) == "S";

            if (PermiteAlterarCliente)
            {
                clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo).ListaItens;
                clienteStackPanel.Visibility = Visibility.Visible;
                clienteComboBox.SelectedValue = Parcela.codi_cliente;
            }

            // When the instalment already has a current-account entry, its bank is shown as text
            // in the form "reduced code-name". Nothing is shown if the entry or its bank is not
            // found.
            if (!GerenciadorObjetos.EstaNuloOuZero(Parcela.codi_conta_corrente))
            {
                var lanctoContaCorrente = Contexto.cash_conta_corrente.FirstOrDefault(p => p.codi_conta_corrente == Parcela.codi_conta_corrente);
                if (lanctoContaCorrente != null)
                {
                    cash_banco_caixa banco = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == lanctoContaCorrente.codi_banco_caixa);
                    if (banco != null) bancoCaixaComboBox.Text = banco.nume_codigo_reduzido + "-" + banco.nome_banco_caixa;
                }
            }

            // valo_parcela must have a value here, because .Value is read. The value is shown with
            // two decimals in the current culture.
            valorParcelaTextBox.Text = String.Format("{0:n2}", Parcela.valo_parcela.Value);

            // A due date is shown only when it is set. Method 5 clears the text so the user types
            // the date, and the panel stays hidden for methods 1, 2, 3, 4, 19 and 20 even when a
            // date exists. GravarParcela still reads the text for 2, 3, 19 and 20.
            if (!GerenciadorObjetos.EstaNullOuMinValue(Parcela.data_vencimento))
            {
                vencimentoTextBox.Text = String.Format("{0:d}", Parcela.data_vencimento);
                if (Parcela.nume_modalidade == 5) vencimentoTextBox.Text = "";
                vencimentoStackPanel.Visibility = Parcela.nume_modalidade == 1 || Parcela.nume_modalidade == 4 || Parcela.nume_modalidade == 2 || Parcela.nume_modalidade == 19 || Parcela.nume_modalidade == 3 || Parcela.nume_modalidade == 20 ? Visibility.Collapsed : Visibility.Visible;
            }
            else
                vencimentoStackPanel.Visibility = Visibility.Collapsed;

            // Methods 13 and 15 start with focus on the bank combo. For every other method the
            // account panel is collapsed; the selection handler opens it again for 13, 15 and 21
            // when it holds more than one account.
            if (FormaPagamento.codi_modalidade_venda == 13 || FormaPagamento.codi_modalidade_venda == 15)
            {
                bancoCaixaComboBox.Focus();
            }
            else
            {
                contaCreditoStackPanel.Visibility = Visibility.Collapsed;
            }

            // GotFocus and LostFocus are routed events, so the row is highlighted while focus is
            // on any control inside it.
            GotFocus += delegate
            {
                Background = Brushes.Thistle;
            };

            LostFocus += delegate
            {
                Background = Brushes.Transparent;
            };

            // Cash change starts at 0. When GridDetalheVenda.UtilizaTrocoValeHaver is off, voucher
            // change is also forced to 0 and the composition panel is collapsed, which stops the
            // read-only branch below from reading vouchers.
            ValorTrocoDinheiro = 0;
            if (!GridDetalheVenda.UtilizaTrocoValeHaver)
            {
                ValorTrocoValeHaver = 0;
                composicaoTrocoStackPanel.Visibility = Visibility.Collapsed;
            }

            // Both panels stay hidden until a voucher change is found or method 7 is selected.
            equivalenciaValeHaverStackPanel.Visibility =
                valeHaverRecebidoStackPanel.Visibility = Visibility.Collapsed;

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.UtilizaVendedorRepresentanteNasVendasSN) == "S")
            {
                vendedorRepresentanteStackPanel.Visibility = Visibility.Visible;

                // Only for an instalment that has not been saved (key 0): the sale's seller
                // employee is looked up as a representative, and commission is computed on the
                // full instalment value. The edit handlers later recompute it on the value minus
                // the change.
                if (Parcela.codi_venda_parcela == 0)
                {
                    Titanium.geral_vendedor_representante vendedor = Titanium.Login.ContextoTitanium.geral_vendedor_representante.FirstOrDefault(p => p.codi_funcionario == VendaAtual.codi_funcionario_vendedor);
                    if (vendedor != null)
                    {
                        Parcela.codi_vendedor_representante = vendedor.codi_vendedor_representante;
                        CalculaComissaoPorParcela(Parcela.valo_parcela.Value, Parcela.codi_vendedor_representante);
                    }
                }

                valorComissaoTextBox.Text = String.Format("{0:n2}", Parcela.valo_comissao);

                // The representative is set, read back and set again after the list is loaded. The
                // list comes from VendedoresRepresentantesItem for the logged-in company with the
                // extra item "Nenhum".
                vendedorRepresentanteComboBox.SelectedValue = Parcela.codi_vendedor_representante;
                var chaveSelecionada = vendedorRepresentanteComboBox.SelectedValue;

                vendedorRepresentanteComboBox.ItemsSource = new VendedoresRepresentantesItem(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa, "Nenhum").ListaItens;

                vendedorRepresentanteComboBox.SelectedValue = chaveSelecionada;
            }
            else
                vendedorRepresentanteStackPanel.Visibility = Visibility.Collapsed;

            // The method code is parsed from the combo. It stays 0 when nothing is selected, and
            // then the control only shows a red alert and the editable or read-only setup below is
            // skipped.
            sbyte codigoMeioDePagamento = 0;
            if (meioDePagamentoComboBox.SelectedValue != null) sbyte.TryParse(meioDePagamentoComboBox.SelectedValue.ToString(), out codigoMeioDePagamento);
            if (codigoMeioDePagamento == 0)
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Meio de Pagamento não está habilitado.", CorFundo.Vermelho);
            else
            {
                // Method 7 needs the number of the voucher being redeemed, so its panel is opened
                // here as well as in the selection handler.
                if (codigoMeioDePagamento == 7)
                {
                    this.valeHaverRecebidoStackPanel.Visibility = Visibility.Visible;
                }
                // No codi_venda means the instalment has not been written yet. The delete button
                // is hidden and the fields are made editable. When
                // FormaPagamento.stat_modalidade_venda_fixa is set, the payment method combo is
                // also disabled.
                if (!Parcela.codi_venda.HasValue)
                {
                    excluirButton.Visibility = Visibility.Collapsed;

                    valorParcelaTextBox.defineEditavel(true);
                    meioDePagamentoComboBox.defineEditavel(!FormaPagamento.stat_modalidade_venda_fixa);
                    if (FormaPagamento.stat_modalidade_venda_fixa) meioDePagamentoComboBox.IsEnabled = false;

                    vencimentoTextBox.defineEditavel(true);
                    bancoCaixaComboBox.defineEditavel(true);

                    if (PermiteAlterarCliente)
                    {
                        clienteComboBox.defineEditavel(true);
                        clientePesquisaButton.defineEditavel(true);
                    }
                }
                else
                {
                    // The instalment has already been written, so save and cancel are hidden,
                    // delete is shown and every input is locked.
                    cancelarButton.Visibility = gravarButton.Visibility = Visibility.Collapsed;
                    excluirButton.Visibility = Visibility.Visible;

                    valorParcelaTextBox.defineEditavel(false);
                    meioDePagamentoComboBox.defineEditavel(false);
                    vencimentoTextBox.defineEditavel(false);
                    clienteComboBox.defineEditavel(false);
                    clientePesquisaButton.defineEditavel(false);
                    bancoCaixaComboBox.defineEditavel(false);
                    trocoDinheiroTextBox.defineEditavel(false);
                    trocoValeHaverTextBox.defineEditavel(false);
                    descEquivalenciaValeHaverTextBox.defineEditavel(false);                    
                    vendedorRepresentanteComboBox.defineEditavel(false);
                    valorComissaoTextBox.defineEditavel(false);

                    // Finds the change leaving the cash for this sale: the daily-cash entry with
                    // origin 5, which is the kind GravarParcela writes for cash change. If there
                    // is no such entry, the value is 0.
                    cash_caixa_diario lancamentoTroco = Contexto.cash_caixa_diario.FirstOrDefault(p => p.codi_venda == Parcela.codi_venda && p.tipo_origem_movimento == 5);
                    ValorTrocoDinheiro = (lancamentoTroco == null ? 0 : lancamentoTroco.valo_movimento).Value;
                    // Voucher figures are read only while the composition panel is still visible,
                    // which means voucher change is in use. The change voucher is the sale's
                    // uncancelled voucher of origin type 1; the redeemed voucher is the one whose
                    // codi_venda_parcela_baixa points to this instalment.
                    if (composicaoTrocoStackPanel.Visibility == Visibility.Visible)
                    {
                        using (var contextoCash = new CashEntidades(Login.ConexaoStringCash))
                        {
                            var valeHaver = contextoCash.cash_vale_haver.FirstOrDefault(p => p.codi_venda_origem == Parcela.codi_venda && p.tipo_origem_vale_haver == 1 && !p.stat_cancelado);
                            ValorTrocoValeHaver = valeHaver == null ? 0 : valeHaver.valo_vale_haver;
                            descEquivalenciaValeHaverTextBox.Text = valeHaver == null ? "" : valeHaver.desc_equivalencia;

                            if (Parcela.codi_venda_parcela > 0)
                            {
                                var valeHaverRecebido = contextoCash.cash_vale_haver.FirstOrDefault(p => p.codi_venda_parcela_baixa == Parcela.codi_venda_parcela);
                                if (valeHaverRecebido != null) numeroValeHaverRecebidoTextBox.Text = valeHaverRecebido.codi_vale_haver.ToString();
                            }
                        }
                        trocoDinheiroTextBox.Text = String.Format("{0:n2}", ValorTrocoDinheiro);
                        trocoValeHaverTextBox.Text = String.Format("{0:n2}", ValorTrocoValeHaver);
                        // The composition is shown only when some change exists. For example, 5.00
                        // cash plus 0 voucher shows the composition but hides the equivalence
                        // panel.
                        composicaoTrocoStackPanel.Visibility = ValorTrocoDinheiro + ValorTrocoValeHaver > 0 ? Visibility.Visible : Visibility.Collapsed;
                        equivalenciaValeHaverStackPanel.Visibility = ValorTrocoValeHaver > 0 ? Visibility.Visible : Visibility.Collapsed;
                    }
                }

                // The global flag locks the payment method in either state, after the branches
                // above have set it.
                if (GridDetalheVenda.DesabilitaModalidadeDePagamento)
                    meioDePagamentoComboBox.defineEditavel(false);
            }
        }

        #region EVENTOS DE ITENS DA PARCELA

        /// <summary>
        /// Both the button and F8 save with no card brand and no institution. The receivable then
        /// gets a null brand, and the instalment keeps its current institution.
        /// </summary>
        private void GravarButton_OnClick(object sender, RoutedEventArgs e)
        {
            GravarParcela(0, 0);
        }

        /// <summary>
        /// Validates the instalment and writes it on the sale with its financial entry, by payment
        /// method as the sale's other steps read them back: cash (1) on the sale's daily cash, the
        /// bank transfers (13, 15, 21) on the chosen account, cheques (4, 5) as received cheques,
        /// the other instalments with a due date (cards, store credit) as receivables; credit
        /// methods (5, 6, 16) use the customer's limit; a voucher (7) or a sales return (9) is
        /// taken by the instalment; the change goes out of the daily cash or into a voucher.
        /// Refused without a payment method, with an invalid value or due date.
        /// </summary>
        public bool GravarParcela(short codigoBandeiraCartao, short codigoInstituicaoFinanceira)
        {
            if (meioDePagamentoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe o Meio de Pagamento da parcela.", CorFundo.Vermelho);
                meioDePagamentoComboBox.Focus();
                return false;
            }
            // Convert.ToInt16 is used on the combo's boxed numeric key. Every check below compares
            // against this code.
            var modalidade = Convert.ToInt16(meioDePagamentoComboBox.SelectedValue);

            decimal valor;
            // Text that does not parse leaves 0, and 0 is refused below for every method except 9.
            decimal.TryParse(valorParcelaTextBox.Text, out valor);
            // For a voucher, the number is checked again on every save. That check also copies the
            // voucher's value into the value box and locks it.
            if (modalidade == 7 && !ValidarValeHaverRecebido()) return false;
            // Method 9 may be 0 because its value comes from the chosen return. The selection
            // handler zeroes it until DevolucaoButton fills it.
            if (valor <= 0 && modalidade != 9)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o valor da parcela não é válido.", CorFundo.Amarelo);
                valorParcelaTextBox.Focus();
                return false;
            }
            if (modalidade == 9 && codigoDevolucao == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a Devolução.", CorFundo.Amarelo);
                devolucaoButton.Focus();
                return false;
            }

            // Cards and store credit are received later whether or not their due date is shown.
            var aReceber = vencimentoStackPanel.Visibility == Visibility.Visible || new short[] { 2, 3, 6, 16, 19, 20 }.Contains(modalidade);
            // The date comes from vencimentoTextBox even when its panel is hidden, so methods 2,
            // 3, 19 and 20 depend on the date the selection handler wrote there. The comparison
            // uses .Date, so a due date equal to the sale date passes and the day before is
            // refused.
            DateTime? vencimento = null;
            if (aReceber)
            {
                DateTime data;
                if (!DateTime.TryParse(vencimentoTextBox.Text, out data) || data.Date < VendaAtual.data_venda.Value.Date)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o vencimento da parcela não é válido ou é anterior à data da venda.", CorFundo.Amarelo);
                    vencimentoTextBox.Focus();
                    return false;
                }
                vencimento = data;
            }

            // The entered values are written to the entity only after the method, value, return
            // and due-date checks have passed.
            Parcela.nume_modalidade = modalidade;
            Parcela.valo_parcela = valor;
            Parcela.data_vencimento = vencimento;
            Parcela.codi_forma_pagamento = VendaAtual.codi_forma_pagamento;
            // The customer comes from the combo only when changing it is allowed and a customer is
            // selected; otherwise the sale's customer is used. The same customer then goes on
            // every financial entry below.
            Parcela.codi_cliente = PermiteAlterarCliente && clienteComboBox.SelectedValue != null ? Convert.ToInt16(clienteComboBox.SelectedValue) : VendaAtual.codi_relacionamento_cliente;
            // An institution of 0 means none was given, so the instalment keeps whatever it
            // already had.
            if (codigoInstituicaoFinanceira != 0) Parcela.codi_instituicao_financeira = codigoInstituicaoFinanceira;
            if (vendedorRepresentanteStackPanel.Visibility == Visibility.Visible && vendedorRepresentanteComboBox.SelectedValue != null)
                Parcela.codi_vendedor_representante = Convert.ToInt16(vendedorRepresentanteComboBox.SelectedValue);
            if (modalidade == 9) Parcela.codi_devolucao_venda = codigoDevolucao;

            // The history reads "VENDA <sale number> <consumer name>" and is cut to 150
            // characters. It is reused on the cash, account, cheque and receivable entries.
            var historico = TrataString.Trunca("VENDA " + VendaAtual.nume_venda_empresa + " " + VendaAtual.nome_consumidor, 150);
            // Negative change is treated as 0, so no outgoing change entry is written for it.
            var troco = Math.Max(0, ValorTrocoDinheiro);
            // The sale's daily-cash control is used when it has one. Otherwise a current cash for
            // the sale date is fetched or opened, but only when cash entries will be written: a
            // cash payment (1) or positive change.
            var codigoCaixa = VendaAtual.codi_caixa_diario_controle ?? 0;
            if (codigoCaixa == 0 && (modalidade == 1 || troco > 0))
                using (var contextoCash = new CashEntidades(Login.ConexaoStringCash))
                    codigoCaixa = GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(contextoCash, 0, VendaAtual.data_venda.Value);

            // Each case puts one new financial entity on a navigation property of Parcela, so it
            // is inserted together with the instalment when Contexto is saved.
            switch (modalidade)
            {
                case 1:
                    // The cash payment goes in as an "E" entry with origin 4 for the full
                    // instalment value. Any change goes out separately as an "S" entry with origin
                    // 5 further down.
                    Parcela.cash_caixa_diario = new cash_caixa_diario
                    {
                        codi_caixa_diario_controle = codigoCaixa,
                        data_movimento = VendaAtual.data_venda.Value.Date,
                        tipo_movimento = "E",
                        tipo_origem_movimento = 4,
                        valo_movimento = valor,
                        hist_movimento = historico,
                        codi_venda = VendaAtual.codi_venda,
                        usua_responsavel = Login.UsuarioRegistrado.nome_usuario
                    };
                    break;
                case 13:
                case 15:
                case 21:
                    // Methods 13, 15 and 21 cannot be saved without a destination account.
                    if (bancoCaixaComboBox.SelectedValue == null)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe a Conta do crédito.", CorFundo.Amarelo);
                        bancoCaixaComboBox.Focus();
                        return false;
                    }
                    // A "C" entry on the chosen account, dated on the sale date. The favoured name
                    // is the consumer's name cut to 45 characters.
                    Parcela.cash_conta_corrente = new cash_conta_corrente
                    {
                        codi_empresa = VendaAtual.codi_empresa,
                        codi_banco_caixa = Convert.ToInt16(bancoCaixaComboBox.SelectedValue),
                        data_movimento = VendaAtual.data_venda.Value.Date,
                        tipo_movimento = "C",
                        valo_movimento = valor,
                        hist_movimento = historico,
                        codi_relacionamento = Parcela.codi_cliente,
                        nome_origem_favorecido = TrataString.Trunca(VendaAtual.nome_consumidor, 45)
                    };
                    break;
                case 4:
                case 5:
                    // A cheque without a due date, for example one entered with method 4, is dated
                    // on the sale date.
                    Parcela.cash_cheque_recebido = new cash_cheque_recebido
                    {
                        codi_empresa = VendaAtual.codi_empresa,
                        valo_cheque = valor,
                        data_emissao = VendaAtual.data_venda.Value.Date,
                        data_vencimento = vencimento ?? VendaAtual.data_venda.Value.Date,
                        codi_relacionamento = Parcela.codi_cliente,
                        obse_cheque = historico,
                        codi_venda_ralritor = VendaAtual.codi_venda
                    };
                    break;
                default:
                    // A receivable is created only when a due date was required. Methods such as 7
                    // or 9, whose due-date panel the selection handler collapses, create no entity
                    // here.
                    if (aReceber)
                        Parcela.cash_conta_receber = new cash_conta_receber
                        {
                            codi_empresa = VendaAtual.codi_empresa,
                            codi_relacionamento = Parcela.codi_cliente,
                            nume_documento = VendaAtual.nume_venda_empresa.ToString(),
                            data_emissao = VendaAtual.data_venda.Value.Date,
                            data_vencimento = vencimento,
                            valo_documento = valor,
                            valo_liquido = valor,
                            valo_aberto = valor,
                            situ_conta = "A RECEBER",
                            obse_documento = historico,
                            codi_venda_ralritor = VendaAtual.codi_venda,
                            codi_bandeira_cartao = codigoBandeiraCartao == 0 ? null : codigoBandeiraCartao
                        };
                    break;
            }

            // Credit methods 5, 6 and 16 add the value to the customer's used limit.
            // ExcluiParcelaVendaDoFinanceiro subtracts it again.
            if ((modalidade == 5 || modalidade == 6 || modalidade == 16) && VendaAtual.geral_relacionamento != null)
                VendaAtual.geral_relacionamento.SomaNovaVenda(valor, 0);

            // The Contains check stops a repeated save from adding the same instalment to the sale
            // twice.
            if (!VendaAtual.ralritor_venda_parcela.Contains(Parcela))
                VendaAtual.ralritor_venda_parcela.Add(Parcela);
            try
            {
                // Contexto is saved first so that the instalment gets its codi_venda_parcela key,
                // which BaixaValeHaver records on the redeemed voucher.
                Contexto.SaveChanges();
                using (var contextoCash = new CashEntidades(Login.ConexaoStringCash))
                {
                    if (modalidade == 7)
                    {
                        // The number was already parsed by ValidarValeHaverRecebido at the start
                        // of this method, so int.Parse and First expect it to exist.
                        var numeroValeHaver = int.Parse(numeroValeHaverRecebidoTextBox.Text);
                        var valeHaverRecebido = contextoCash.cash_vale_haver.First(p => p.codi_vale_haver == numeroValeHaver);
                        // Redeemed by a sale instalment: kind 1, beside the screen's manual (2) and the grouping's (3).
                        if (!GerenciadorValeHaver.BaixaValeHaver(contextoCash, valeHaverRecebido, historico, 1, VendaAtual.data_venda, Parcela.codi_venda_parcela, 0, 0))
                            return false;
                    }
                    // The chosen return is set to "L". Deleting the instalment sets it back to
                    // "O".
                    if (modalidade == 9)
                    {
                        var devolucao = contextoCash.ralritor_devolucao_venda.FirstOrDefault(p => p.codi_devolucao_venda == codigoDevolucao);
                        if (devolucao != null) devolucao.situ_devolucao = "L";
                    }
                    // Change leaves the cash as an "S" entry with origin 5. The constructor reads
                    // it back by sale and origin, and ExcluiParcelaVendaDoFinanceiro reverses it.
                    if (troco > 0)
                        contextoCash.cash_caixa_diario.AddObject(new Cash.cash_caixa_diario
                        {
                            codi_caixa_diario_controle = codigoCaixa,
                            data_movimento = VendaAtual.data_venda.Value.Date,
                            tipo_movimento = "S",
                            tipo_origem_movimento = 5,
                            valo_movimento = troco,
                            hist_movimento = TrataString.Trunca("TROCO " + historico, 150),
                            codi_venda = VendaAtual.codi_venda
                        });
                    // The cash context is saved before the change voucher is generated. A false
                    // return from GeraValeHaver therefore comes after the instalment and the cash
                    // entries are already stored.
                    contextoCash.SaveChanges();
                    if (ValorTrocoValeHaver > 0 &&
                        GerenciadorValeHaver.GeraValeHaver(contextoCash, ValorTrocoValeHaver, Parcela.codi_cliente ?? 0, descEquivalenciaValeHaverTextBox.Text, (int)TipoOrigemValeHaver.TROCO_VENDA, historico, VendaAtual.codi_venda, 0, 0) == null)
                        return false;
                }
            }
            catch (Exception ex)
            {
                // An exception from either save shows the message with the exception details and
                // leaves the control editable, with focus on save.
                ExcecaoValrazo.mostrarMensagem("Falha na gravação da Parcela.", null, ex);
                gravarButton.Focus();
                return false;
            }

            // After a successful save the control switches to the read-only state. The
            // print-voucher button is enabled only when voucher change was issued, and listeners
            // are told through ParcelaGravada.
            cancelarButton.Visibility = gravarButton.Visibility = Visibility.Collapsed;
            excluirButton.Visibility = Visibility.Visible;
            valorParcelaTextBox.defineEditavel(false);
            meioDePagamentoComboBox.defineEditavel(false);
            vencimentoTextBox.defineEditavel(false);
            clienteComboBox.defineEditavel(false);
            bancoCaixaComboBox.defineEditavel(false);
            valeHaverButton.IsEnabled = ValorTrocoValeHaver > 0;
            if (ParcelaGravada != null) ParcelaGravada(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Commission is the value times the representative's percentage, rounded to cents. For
        /// example, 250.00 at 3% gives 7.50. It is 0 when the seller panel is hidden or the
        /// representative is not found. The text box is updated only while the panel is visible.
        /// Callers pass either the full value (constructor) or the value minus the change (edit
        /// handlers).
        /// </summary>
        public void CalculaComissaoPorParcela(decimal valorLiquidoParcela, short codigoVendedorRepresentante)
        {
            if (vendedorRepresentanteStackPanel.Visibility != Visibility.Visible)
                Parcela.valo_comissao = 0;
            else
            {
                Titanium.geral_vendedor_representante vendedorRepresentante = Login.ContextoTitanium.geral_vendedor_representante.FirstOrDefault(p => p.codi_vendedor_representante == codigoVendedorRepresentante);
                Parcela.valo_comissao = vendedorRepresentante != null ? Math.Round(valorLiquidoParcela * vendedorRepresentante.perc_comissao / 100, 2) : 0;
                valorComissaoTextBox.Text = String.Format("{0:n2}", Parcela.valo_comissao);
            }
        }

        /// <summary>
        /// PreviewKeyDown tunnels, so setting Handled stops these keys from reaching the focused
        /// child. Ctrl+V prints only after saving, F8 saves only while editable, Delete deletes
        /// only when saved, and D opens return selection only while editing.
        /// </summary>
        private void ParcelaItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.V && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && equivalenciaValeHaverStackPanel.Visibility == Visibility.Visible && gravarButton.Visibility != Visibility.Visible)
            {
                e.Handled = true;
                imprimirValeHaverButton_OnClick(null, null);
            }
            if (e.Key == Key.F8 && gravarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                GravarButton_OnClick(null, null);
            }
            if (e.Key == Key.Delete && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                ExcluirButton_OnClick(null, null);
            }

            if (e.Key == Key.D && devolucaoButton.Visibility == Visibility.Visible && gravarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                DevolucaoButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// A finished sale ("F") cannot fall below its net value. For example, with instalments 60
        /// + 40 on a net of 100, deleting the 40 leaves 60, which is below 100, so the deletion is
        /// refused.
        /// </summary>
        private void ExcluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            //Verifica se a soma das parcelas fica inferior ao valor total dos itens da venda
            if (Parcela.ralritor_venda.ralritor_venda_parcela.Sum(p => p.valo_parcela) - Parcela.valo_parcela < Parcela.ralritor_venda.valo_liquido &&
                Parcela.ralritor_venda.situ_venda == "F")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor total pago não pode ser inferior ao valor da venda. Se deseja excluir a parcela para inserir outra, insira a nova parcela e depois exclua a parcela atual.", CorFundo.Amarelo);
                excluirButton.Focus();
                return;
            }

            try
            {
                // Pending changes on Contexto are saved before the financial undo; errors from
                // this save are ignored.
                Contexto.SaveChanges();
            }
            catch { }

            // vendaFinalizada is false, so an open daily-cash entry is deleted instead of
            // reversed. The cash context is saved only when every undo step succeeded.
            using (var contextoCash = new CashEntidades(Login.ConexaoStringCash))
            {
                if (!ExcluiParcelaVendaDoFinanceiro(contextoCash, Parcela, false))
                {
                    excluirButton.Focus();
                    return;
                }

                contextoCash.SaveChanges();
            }

            //Exclui a parcela da venda
            ralritor_venda_parcela parcelaExcluirContext = Contexto.ralritor_venda_parcela.FirstOrDefault(p => p.codi_venda_parcela == Parcela.codi_venda_parcela);
            // The database copy is deleted only when it exists and belongs to a sale.
            if (parcelaExcluirContext != null && !GerenciadorObjetos.EstaNuloOuZero(parcelaExcluirContext.codi_venda))
                Contexto.ralritor_venda_parcela.DeleteObject(parcelaExcluirContext);
            try
            {
                Contexto.SaveChanges();
            }
            catch
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não foi possível Excluir a parcela da venda.", CorFundo.Vermelho);
                excluirButton.Focus();
                return;
            }

            //Zera o valor da parcela
            valorParcelaTextBox.Text = "0";
            // The parent recalculates its totals and then drops this row. TryFindParent must find
            // SelecaoParcelas here.
            this.TryFindParent<SelecaoParcelas>().AtualizaTotalizadores(0, 0);
            this.TryFindParent<SelecaoParcelas>().parcelasStackPanel.Children.Remove(this);
        }

        /// <summary>
        /// Undoes an instalment's financial entries in this order: daily cash (with the
        /// customer-account entry for 14 and the redeemed voucher for 7), receivable, current
        /// account, cheque, credit limit, return status, prepaid card, and finally the sale's
        /// change cash entry and change voucher. It stops with false at the first refusal. Nothing
        /// is saved here; the caller saves contextoCash only on true. vendaFinalizada chooses
        /// reversal over deletion and sets the cancellation reason.
        /// </summary>
        public static bool ExcluiParcelaVendaDoFinanceiro(CashEntidades contextoCash, ralritor_venda_parcela parcelaExcluir, bool vendaFinalizada)
        {
            // The customer is loaded once. The credit-limit and prepaid steps change this same
            // object.
            Cash.geral_relacionamento relacionamentoCliente = contextoCash.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == parcelaExcluir.codi_cliente);

            if (!GerenciadorObjetos.EstaNuloOuZero(parcelaExcluir.codi_caixa_diario))
            {
                Cash.cash_caixa_diario caixaDiario = contextoCash.cash_caixa_diario.FirstOrDefault(p => p.codi_caixa_diario == parcelaExcluir.codi_caixa_diario);
                Cash.cash_conta_cliente contaClienteVincPagtoCaixaDiario = null;
                var valeHaverExistente = default(Cash.cash_vale_haver);

                //O crédito do cliente para fazer o pagamento da parcela
                if (parcelaExcluir.nume_modalidade == 14)
                    contaClienteVincPagtoCaixaDiario = contextoCash.cash_conta_cliente.FirstOrDefault(p => p.codi_caixa_diario == caixaDiario.codi_caixa_diario);

                //Caso a parcela seja paga em Baixa de Valor de Devolução de Venda (Transação ER-VD), estorna o Vale Haver Referente
                if (parcelaExcluir.nume_modalidade == 7)
                    valeHaverExistente = contextoCash.cash_vale_haver.FirstOrDefault(p => p.codi_venda_parcela_baixa == parcelaExcluir.codi_venda_parcela);

                // The daily-cash entry is removed only while its cash control has no closing time.
                if (caixaDiario != null && caixaDiario.cash_caixa_diario_controle != null && caixaDiario.cash_caixa_diario_controle.data_hora_fechamento == null)
                {
                    try
                    {
                        if (contaClienteVincPagtoCaixaDiario != null)
                            contextoCash.cash_conta_cliente.DeleteObject(contaClienteVincPagtoCaixaDiario);
                        if (valeHaverExistente != null)
                        {
                            // The redeemed voucher is reopened by clearing data_baixa and zeroing
                            // tipo_baixa_vale_haver. The current-account entry created when it was
                            // redeemed is reversed.
                            valeHaverExistente.data_baixa = null;
                            valeHaverExistente.tipo_baixa_vale_haver = 0;
                            Cash.cash_conta_corrente lanctoContaCorrente = contextoCash.cash_conta_corrente.FirstOrDefault(p => p.codi_conta_corrente == valeHaverExistente.codi_conta_corrente_baixa);
                            if (lanctoContaCorrente != null)
                            {
                                //Estorna o caixa no Contas Corrente da Entrada da Baixa do Vale Haver;
                                GerenciadorContaCorrente.GeraEstorno(lanctoContaCorrente);
                            }
                        }

                        // A finished sale keeps an auditable reversal entry; an unfinished one
                        // simply deletes the cash entry.
                        if (vendaFinalizada)
                        {
                            if (GerenciadorCaixaDiario.GeraEstorno(contextoCash, caixaDiario) == null)
                            {
                                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não foi possível Estornar o lançamento do Caixa Diário.", CorFundo.Vermelho);
                                return false;
                            }
                        }
                        else
                        {
                            contextoCash.cash_caixa_diario.DeleteObject(caixaDiario);
                        }
                    }
                    catch (Exception ex)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não foi possível Excluir o lançamento do Caixa Diário.", CorFundo.Vermelho);
                        return false;
                    }
                }
                else
                {
                    // When the cash is closed, the method warns and returns true straight away.
                    // The receivable, account, cheque, limit, return, prepaid and change steps
                    // below are then not run.
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Caixa Diário " + caixaDiario.cash_caixa_diario_controle.cash_banco_caixa.nume_codigo_reduzido +
                                      ", movimento nº " + caixaDiario.cash_caixa_diario_controle.nume_caixa_diario_controle + " já ESTÁ FECHADO. " +
                                      "Portanto o Lançto nº " + caixaDiario.codi_caixa_diario +
                                      " NÃO SERÁ ESTORNADO." + (contaClienteVincPagtoCaixaDiario == null ? "" : "\nO Lançto nº " + contaClienteVincPagtoCaixaDiario.codi_conta_cliente + " ref. Baixa do Crédito do Cliente SERÁ PRESERVADO") +
                        (valeHaverExistente == null ? "" : "\nO Vale Haver nº " + valeHaverExistente.codi_vale_haver + " CONTINUARÁ BAIXADO")
                        , CorFundo.Amarelo);
                    return true;
                }
            }





            /* PARTE DE CONTAS A RECEBER*/
            if (!GerenciadorObjetos.EstaNuloOuZero(parcelaExcluir.codi_conta_receber))
            {
                Cash.cash_conta_receber contaReceberVinc = contextoCash.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == parcelaExcluir.codi_conta_receber);

                if (contaReceberVinc != null)
                {
                    // A receivable that already has receipts, or that belongs to a grouping,
                    // cannot be removed, so the whole undo returns false.
                    if (contaReceberVinc.cash_conta_receber_recebimento.Any())
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é possível Excluir a Conta a Receber nº " +
                                                       contaReceberVinc.codi_conta_receber + " porque há recebimentos lançados.", CorFundo.Amarelo);
                        return false;
                    }

                    if (!GerenciadorObjetos.EstaNuloOuZero(contaReceberVinc.codi_agrupamento))
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é possível excluir a Conta a Receber nº " +
                            contaReceberVinc.codi_conta_receber + " porque está no Agrupamento nº " + contaReceberVinc.codi_agrupamento + ".", CorFundo.Amarelo);
                        return false;
                    }

                    // ToList copies each child collection first, because deleting an entity also
                    // removes it from the navigation collection being iterated.
                    contaReceberVinc.cash_conta_receber_rateio.ToList().ForEach(contextoCash.cash_conta_receber_rateio.DeleteObject);
                    contaReceberVinc.cash_conta_receber_dedu_acres.ToList().ForEach(contextoCash.cash_conta_receber_dedu_acres.DeleteObject);

                    //Exclui o Boleto relativo, caso exista
                    if (!String.IsNullOrEmpty(contaReceberVinc.nume_boleto))
                    {
                        // The matching boleto is marked "C", and the customer-area removal is
                        // called with the due date, or DateTime.MinValue when there is none.
                        var boletoCnab = contextoCash.cash_boleto_cobranca.FirstOrDefault(p => p.codi_conta_receber == contaReceberVinc.codi_conta_receber && p.nume_boleto == contaReceberVinc.nume_boleto);
                        if (boletoCnab != null) boletoCnab.situ_boleto = "C";

                        Cash.Movimento.ContasReceberBoleto.GerenciadorBoletos.ExcluirBoletoAreaDoClienteValrazo(boletoCnab, contaReceberVinc.data_vencimento ?? DateTime.MinValue);
                    }

                    contextoCash.cash_conta_receber.DeleteObject(contaReceberVinc);
                    // The instalment's link is reset to 0 after its receivable is deleted.
                    parcelaExcluir.codi_conta_receber = 0;
                }
            }



            /* PARTE DE CONTAS CORRENTE*/
            if (!GerenciadorObjetos.EstaNuloOuZero(parcelaExcluir.codi_conta_corrente))
            {
                Cash.cash_conta_corrente lanctoContaCorrente = contextoCash.cash_conta_corrente.FirstOrDefault(p => p.codi_conta_corrente == parcelaExcluir.codi_conta_corrente);

                // The credit is not reversed, and false is returned, when the sale date differs
                // from today and the retroactive-entries parameter reads "S".
                if (parcelaExcluir.ralritor_venda.data_venda.Value.Date != DateTime.Today.Date &&
                    GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.AceitaLancamentosRetroativosFinanceirosSN) == "S")
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é possível ESTORNAR o Crédito em Conta do dia " +
                        lanctoContaCorrente.data_movimento.Value.ToShortDateString() + "\nConta " + lanctoContaCorrente.cash_banco_caixa.nume_codigo_reduzido + " Lançamento nº " + lanctoContaCorrente.codi_conta_corrente + ".", CorFundo.Amarelo);
                    return false;
                }

                //Estorna o crédito em conta
                GerenciadorContaCorrente.GeraEstorno(lanctoContaCorrente);
            }

            if (!GerenciadorObjetos.EstaNuloOuZero(parcelaExcluir.codi_cheque_recebido))
            {
                Cash.cash_cheque_recebido chequeRecebido = contextoCash.cash_cheque_recebido.FirstOrDefault(p => p.codi_cheque == parcelaExcluir.codi_cheque_recebido);
                if (chequeRecebido != null)
                {
                    // A cheque that has any current-account entry counts as already cleared and
                    // blocks the undo.
                    if (chequeRecebido.cash_conta_corrente.Any())
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é possível excluir o CHEQUE RECEBIDO " + chequeRecebido.nume_cheque + " porque já foi baixado. ", CorFundo.Amarelo);
                        return false;
                    }

                    // Each share is fetched again by key from contextoCash before deletion, and
                    // the list is copied first.
                    foreach (Cash.cash_cheque_recebido_rateio rateio in chequeRecebido.cash_cheque_recebido_rateio.ToList())
                    {
                        Cash.cash_cheque_recebido_rateio rateioExcluir = contextoCash.cash_cheque_recebido_rateio.First(p => p.codi_cheque_recebido_rateio == rateio.codi_cheque_recebido_rateio);
                        contextoCash.cash_cheque_recebido_rateio.DeleteObject(rateioExcluir);
                    }
                    contextoCash.cash_cheque_recebido.DeleteObject(chequeRecebido);
                }
            }

            // Credit methods give the limit back. For example, total 1000, used 300, instalment
            // 100 gives used 200 and available 800. The customer must have been found for this
            // step.
            if (parcelaExcluir.nume_modalidade == 5 || parcelaExcluir.nume_modalidade == 6 || parcelaExcluir.nume_modalidade == 16)
            {
                //Atualiza o Limite do itemCliente
                relacionamentoCliente.limi_usado = relacionamentoCliente.limi_usado.GetValueOrDefault() - parcelaExcluir.valo_parcela;
                relacionamentoCliente.limi_disponivel = relacionamentoCliente.limi_total_cliente - relacionamentoCliente.limi_usado;
            }

            // The return linked to the instalment is released back to "O", the reverse of the "L"
            // set when saving.
            if (!GerenciadorObjetos.EstaNuloOuZero(parcelaExcluir.codi_devolucao_venda))
            {
                var devolucao = contextoCash.ralritor_devolucao_venda.FirstOrDefault(p => p.codi_devolucao_venda == parcelaExcluir.codi_devolucao_venda);
                if (devolucao != null)
                    devolucao.situ_devolucao = "O";
            }

            // The prepaid card entry is reversed, and the instalment's value is added back to the
            // customer's prepaid limit.
            if (!GerenciadorObjetos.EstaNuloOuZero(parcelaExcluir.codi_cartao_prepago))
            {
                Cash.cash_cartao_prepago cartaoPrePago = contextoCash.cash_cartao_prepago.FirstOrDefault(p => p.codi_cartao_prepago == parcelaExcluir.codi_cartao_prepago);

                if (cartaoPrePago != null)
                {
                    if (!GerenciadorCartaoPrePago.GeraEstorno(contextoCash, cartaoPrePago))
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não foi possível Estornar o lançamento do Cartao Pré-Pago.", CorFundo.Vermelho);
                        return false;
                    }
                }

                if (relacionamentoCliente != null)
                    relacionamentoCliente.limi_pre_pago += parcelaExcluir.valo_parcela;
            }

            /*PARTE DE VALE HAVER*/
            var caixaVendaExistente = contextoCash.cash_caixa_diario.
                FirstOrDefault(p => p.codi_venda == parcelaExcluir.codi_venda && p.tipo_origem_movimento == 5);
            if (caixaVendaExistente != null && caixaVendaExistente.cash_caixa_diario_controle != null && caixaVendaExistente.cash_caixa_diario_controle.data_hora_fechamento == null)
                if (GerenciadorCaixaDiario.GeraEstorno(contextoCash, caixaVendaExistente) == null) return false;

            // Any uncancelled voucher that originated from this sale is cancelled. The reason text
            // depends on whether the whole sale is being cancelled.
            var valeHaverTrocoVenda = contextoCash.cash_vale_haver.
                FirstOrDefault(p => p.codi_venda_origem == parcelaExcluir.codi_venda && !p.stat_cancelado);
            if (valeHaverTrocoVenda != null)
                if (!GerenciadorValeHaver.CancelaValeHaver(contextoCash, valeHaverTrocoVenda, vendaFinalizada ? "CANCELAMENTO DA VENDA" : "EXCLUSÃO DA PARCELA DA VENDA")) return false;

            return true;
        }

        /// <summary>
        /// Each change of method first collapses every optional panel and then opens the ones the
        /// new method needs. It also writes the suggested due date that GravarParcela will read.
        /// </summary>
        private void meioDePagamentoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var itemMeioPagamentoSelecionado = meioDePagamentoComboBox.SelectedItem as ItemCaixaCombinacao;
            if (itemMeioPagamentoSelecionado == null) return;

            valorParcelaTextBox.Focusable = true;

            SelecaoParcelas gridVendaTela = this.TryFindParent<SelecaoParcelas>();

            vencimentoStackPanel.Visibility =
            devolucaoButton.Visibility =
            valeHaverRecebidoStackPanel.Visibility =
            contaCreditoStackPanel.Visibility =
            autorizacaoTefStackPanel.Visibility = Visibility.Collapsed;

            // A missing instalment number counts as 1, which uses the first-instalment interval.
            short parcela = Parcela.nume_parcela ?? 1;
            short intervaloPrimeiraParcela = FormaPagamento.dias_intervalo_primeira ?? 0;

            vencimentoTextBox.defineEditavel(true);

            var codigoMeioDePagamento = (sbyte)itemMeioPagamentoSelecionado.chaveNumerica;
            switch (codigoMeioDePagamento)
            {
                case 1:
                    break;
                case 2:
                case 19:
                    // Methods 2 and 19 fall due dias_intervalo_primeira days after the sale, or 2
                    // days when that is null. For example, a sale on the 10th gives the 12th. The
                    // panel stays hidden.
                    vencimentoTextBox.Text = VendaAtual.data_venda.Value.AddDays(FormaPagamento.dias_intervalo_primeira ?? 2).ToShortDateString();
                    if (SelecaoParcelas.UtilizaConciliacaoCartaoDebCred && codigoMeioDePagamento == 2) autorizacaoTefStackPanel.Visibility = Visibility.Visible;
                    break;
                case 3:
                case 6:
                case 16:
                case 20:
                    // The base date is the due date of the row at index parcela - 2, which is the
                    // previous row when rows are in instalment order. For instalment 1 no row
                    // matches, so the sale date is used, and an unreadable previous date also
                    // falls back to the sale date.
                    DateTime dataVenda = VendaAtual.data_venda.Value;

                    if (gridVendaTela != null)
                    {
                        for (int i = 0; i < gridVendaTela.parcelasStackPanel.Children.Count; i++)
                        {
                            if (i == parcela - 2)
                            {
                                if (!DateTime.TryParse(((ParcelaItem)gridVendaTela.parcelasStackPanel.Children[i]).vencimentoTextBox.Text, out dataVenda))
                                    dataVenda = VendaAtual.data_venda.Value;
                            }
                        }
                    }

                    // Instalment 2 uses dias_intervalo_prim_segunda and later instalments use
                    // dias_intervalo_seg_terceira; null or zero becomes 30. For example, a
                    // previous due date of 15/04 becomes 15/05.
                    if (parcela == 2)
                    {
                        var intervalo = GerenciadorObjetos.EstaNuloOuZero(FormaPagamento.dias_intervalo_prim_segunda) ? 30 : FormaPagamento.dias_intervalo_prim_segunda;
                        intervaloPrimeiraParcela = intervalo ?? 30;
                    }

                    else if (parcela >= 3)
                    {
                        var intervalo = GerenciadorObjetos.EstaNuloOuZero(FormaPagamento.dias_intervalo_seg_terceira) ? 30 : FormaPagamento.dias_intervalo_seg_terceira;
                        intervaloPrimeiraParcela = intervalo ?? 30;                                                
                    }

                    // Only 6 and 16 show the due date for editing; 3 and 20 compute it but keep it
                    // hidden.
                    if (codigoMeioDePagamento != 3 && codigoMeioDePagamento != 20)
                        vencimentoStackPanel.Visibility = Visibility.Visible;

                    // The TEF authorization panel appears for methods 2 and 3 only when card
                    // reconciliation is on.
                    if (SelecaoParcelas.UtilizaConciliacaoCartaoDebCred && codigoMeioDePagamento == 3) autorizacaoTefStackPanel.Visibility = Visibility.Visible;

                    vencimentoTextBox.Text = dataVenda.AddDays(intervaloPrimeiraParcela).ToShortDateString();
                    break;
                case 4:
                    break;
                case 5:
                    {
                        // Method 5 clears the date and shows the panel, so GravarParcela will
                        // require the user to type one.
                        vencimentoTextBox.Text = "";
                        vencimentoStackPanel.Visibility = Visibility.Visible;

                    }
                    break;
                case 7:
                    this.valeHaverRecebidoStackPanel.Visibility = Visibility.Visible;
                    break;
                case 9:
                    // A return starts at zero and the value box is not focusable; the value comes
                    // from DevolucaoButton.
                    Parcela.valo_parcela = 0;
                    this.valorParcelaTextBox.Text = "0,00";
                    valorParcelaTextBox.Focusable = false;
                    devolucaoButton.Visibility = Visibility.Visible;
                    break;
                case 12:
                    break;
                case 14:
                    break;
                case 13:
                case 15:
                case 21:
                    {
                        // Method 13 lists "BC" bank/cash accounts, the others "B". For 15 and 21
                        // only accounts tied to a payment method of that type for this company are
                        // kept. For 13 every permitted account is kept.
                        string cartaoBancoTipoRef = codigoMeioDePagamento == 13 ? "BC" : "B";
                        var bancosPermitidos = GerenciadorContaCorrente.BancosCaixasPermitidos(cartaoBancoTipoRef);
                        var listaFiltrada = new List<ItemCaixaCombinacao>();
                        if (codigoMeioDePagamento == 15 || codigoMeioDePagamento == 21)
                        {
                            //Carrega somente os Caixas relacionados com o Tipo de Meio de Pagamento
                            using (var contextoCash = new CashEntidades(Login.ConexaoStringCash))
                            {
                                foreach (var itemBancoPermitido in bancosPermitidos)
                                {
                                    if (contextoCash.cash_meio_pagamento_item.Any(p => p.cash_meio_pagamento.nume_modalidade == codigoMeioDePagamento && p.cash_meio_pagamento.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.codi_banco_caixa == itemBancoPermitido.chaveNumerica))
                                        listaFiltrada.Add(itemBancoPermitido);
                                }
                            }
                        }
                        else
                            listaFiltrada.AddRange(bancosPermitidos);

                        bancoCaixaComboBox.ItemsSource = listaFiltrada;

                        // The form's automatic-settlement account is preselected. If it is not in
                        // the filtered list, the first account is chosen.
                        var codiBancoCaixaBaixaAutomatica = FormaPagamento.codi_banco_caixa_baixa_automatica;
                        bancoCaixaComboBox.SelectedValue = codiBancoCaixaBaixaAutomatica;
                        if (bancoCaixaComboBox.SelectedIndex < 0) bancoCaixaComboBox.SelectedIndex = 0;

                        // With a single account the panel stays collapsed and that account is used
                        // without asking.
                        contaCreditoStackPanel.Visibility = listaFiltrada.Count > 1 ? Visibility.Visible : Visibility.Collapsed;


                    }
                    break;
            }
        }
        #endregion

        #region EVENTOS DA PARCELA

        /// <summary>
        /// Cancel hands focus back to the parent's include button, recalculates the totals with
        /// this row at 0, and removes the unsaved row.
        /// </summary>
        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.TryFindParent<SelecaoParcelas>().incluirButton.Focus();
            this.TryFindParent<SelecaoParcelas>().AtualizaTotalizadores(Parcela.nume_parcela ?? 0, 0);
            this.TryFindParent<SelecaoParcelas>().parcelasStackPanel.Children.Remove(this);
        }

        private void ParcelaItem_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels only while the cancel button is visible, which means the row is
            // unsaved.
            if (e.Key == Key.Escape && cancelarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }
        #endregion

        private void ValorParcelaTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Text set before the row is placed inside a SelecaoParcelas, such as in the
            // constructor, is ignored here.
            if (this.TryFindParent<SelecaoParcelas>() == null) return;

            decimal valor = 0;
            if (decimal.TryParse(valorParcelaTextBox.Text, out valor))
            {
                if (!valorParcelaTextBox.DesabilitarTextChanged)
                {
                    SelecaoParcelas gridVendaTela = this.TryFindParent<SelecaoParcelas>();
                    // A read-only value box is reported to the parent as 0. This covers a saved
                    // row and a value filled from a redeemed voucher.
                    gridVendaTela.AtualizaTotalizadores(Parcela.nume_parcela ?? 0, valorParcelaTextBox.IsReadOnly ? 0 : valor);
                }
            }
            // The flag is cleared after any change, so only one change is skipped.
            valorParcelaTextBox.DesabilitarTextChanged = false;

            // For an unsaved row, the cash change is taken from the parent's ValorTroco and
            // commission is computed on the value minus the change. For example, 100 with 20
            // change at 5% gives 4.00.
            if (Parcela.codi_venda_parcela == 0)
            {
                ValorTrocoDinheiro = SelecaoParcelas.ValorTroco;
                trocoDinheiroTextBox.Text = String.Format("{0:n2}", ValorTrocoDinheiro);

                CalculaComissaoPorParcela(valor - ValorTrocoDinheiro, Parcela.codi_vendedor_representante);
            }


            if (GridDetalheVenda.UtilizaTrocoValeHaver)
            {
                // For an unsaved row, the composition panel turns on when change appears and then
                // stays on. Hidden, unlike Collapsed, keeps the row's layout space.
                if (Parcela.codi_venda_parcela == 0)
                    composicaoTrocoStackPanel.Visibility = SelecaoParcelas.ValorTroco > 0 || composicaoTrocoStackPanel.Visibility == Visibility.Visible ? Visibility.Visible : Visibility.Hidden;
                else
                    composicaoTrocoStackPanel.Visibility = ValorTrocoDinheiro + ValorTrocoValeHaver > 0 ? Visibility.Visible : Visibility.Hidden;
            }
            else
            {
                ValorTrocoValeHaver = 0;
                composicaoTrocoStackPanel.Visibility = Visibility.Collapsed;
            }           
        }

        private void DevolucaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (meioDePagamentoComboBox.SelectedValue == null) return;

            // Only method 9 opens the return selection dialog.
            if ((short)meioDePagamentoComboBox.SelectedValue == 9)
            {
                SelecaoDevolucao selecao = new SelecaoDevolucao(Contexto);

                // On success the return's code and total replace the instalment value. Setting the
                // text also runs ValorParcelaTextBox_OnTextChanged.
                selecao.SelecaoSucesso += delegate
                {
                    codigoDevolucao = selecao.Devolucao.codi_devolucao_venda;

                    Parcela.valo_parcela = selecao.Devolucao.valo_total_devolucao;
                    valorParcelaTextBox.Text = Parcela.valo_parcela.ToString();
                };

                selecao.Owner = Window.GetWindow(this);
                selecao.ShowDialog();

                // Focus goes back to the method combo if the dialog was cancelled, or on to save
                // otherwise.
                if (selecao.Cancelado) meioDePagamentoComboBox.Focus();
                else gravarButton.Focus();
            }
        }

        private void meioDePagamentoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var itemSelecionado = meioDePagamentoComboBox.SelectedItem as ItemCaixaCombinacao;
            // Leaving the combo re-runs the selection logic and its due date, except on a saved
            // row or when a return is already chosen; re-running there would zero the return
            // value.
            if (Parcela.codi_venda.HasValue || (itemSelecionado != null && itemSelecionado.chaveNumerica == 9 && codigoDevolucao != 0)) return;
            meioDePagamentoComboBox_OnSelectionChanged(null, null);
        }

        private void ValorParcelaTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            decimal valorParcela = 0;
            decimal.TryParse(valorParcelaTextBox.Text, out valorParcela);
            // Unparseable text becomes 0. Either way the value is rewritten with two decimals and
            // group separators.
            valorParcelaTextBox.Text = String.Format("{0:###,###,##0.00}", valorParcela);

            if (GridDetalheVenda.UtilizaTrocoValeHaver)
            {
                if (Parcela.codi_venda_parcela == 0)
                    composicaoTrocoStackPanel.Visibility = SelecaoParcelas.ValorTroco > 0 || composicaoTrocoStackPanel.Visibility == Visibility.Visible ? Visibility.Visible : Visibility.Hidden;
                else
                    composicaoTrocoStackPanel.Visibility = ValorTrocoDinheiro + ValorTrocoValeHaver > 0 ? Visibility.Visible : Visibility.Hidden;
                // The change boxes can take focus only when the parent currently has change to
                // split.
                trocoDinheiroTextBox.Focusable = trocoValeHaverTextBox.Focusable = SelecaoParcelas.ValorTroco > 0;
            }

            // When the next target cannot take focus and TEF authorization is shown, focus moves
            // to the authorization number.
            if (autorizacaoTefStackPanel.Visibility == Visibility.Visible && e.NewFocus != null && !e.NewFocus.Focusable)
                numeroAutorizacaoTefTextBox.Focus();
        }

        private void trocoDinheiroTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // On a saved row the voucher box is read-only, so the split is not recalculated.
            if (trocoValeHaverTextBox == null || trocoValeHaverTextBox.IsReadOnly) return;

            decimal valorTrocoDinheiro = new decimal(0);
            if (decimal.TryParse(trocoDinheiroTextBox.Text.Replace(".", ""), out valorTrocoDinheiro))
            {
                // Voucher change is whatever part of the parent's change is not given in cash,
                // with a floor of 0. For example, change 30 and cash 10 gives a voucher of 20;
                // cash 35 gives 0 and disables the voucher box. Dots are removed before parsing.
                ValorTrocoValeHaver = valorTrocoDinheiro > SelecaoParcelas.ValorTroco ? 0 : SelecaoParcelas.ValorTroco - valorTrocoDinheiro;
                trocoValeHaverTextBox.IsEnabled = trocoValeHaverTextBox.Focusable = ValorTrocoValeHaver > 0;
                trocoValeHaverTextBox.Text = String.Format("{0:n2}", ValorTrocoValeHaver);
            }
        }

        /// <summary>
        /// The two change boxes are reformatted to two decimals when they lose focus; unparseable
        /// text becomes 0.00.
        /// </summary>
        private void campoValorTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal valorCampo = 0;
            if (sender == trocoDinheiroTextBox)
            {
                decimal.TryParse(trocoDinheiroTextBox.Text, out valorCampo);
                trocoDinheiroTextBox.Text = String.Format("{0:n2}", valorCampo);
            }
            else if (sender == trocoValeHaverTextBox)
            {
                decimal.TryParse(trocoValeHaverTextBox.Text, out valorCampo);
                trocoValeHaverTextBox.Text = String.Format("{0:n2}", valorCampo);
            }
        }

        private void trocoValeHaverTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (trocoValeHaverTextBox == null) return;

            decimal valorTrocoVale = 0;
            decimal.TryParse(trocoValeHaverTextBox.Text.Replace(".", ""), out valorTrocoVale);
            // The equivalence description is needed only when voucher change is positive. The
            // print button is enabled only on a saved row.
            equivalenciaValeHaverStackPanel.Visibility = valorTrocoVale > 0 ? Visibility.Visible : Visibility.Collapsed;
            valeHaverButton.IsEnabled = gravarButton.Visibility != Visibility.Visible;
        }

        private void imprimirValeHaverButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The sale's uncancelled voucher is printed only when this row issued voucher change.
            if (ValorTrocoValeHaver > 0)
            {
                using (var contexto = new CashEntidades(Login.ConexaoStringCash))
                {
                    var valeHaver = contexto.cash_vale_haver.FirstOrDefault(p => p.codi_venda_origem == Parcela.codi_venda && !p.stat_cancelado);
                    if (valeHaver == null)
                    {
                        MensagemAlerta.Exibe("Vale Haver não Localizado para Impressão", CorFundo.Vermelho);
                        return;
                    }
                    GerenciadorValeHaver.ImprimirValeHaver(contexto, valeHaver);
                }
            }
        }

        private void numeroValeHaverRecebido_LostFocus(object sender, RoutedEventArgs e)
        {
            // The voucher number is checked on leaving the box only while the row is still being
            // edited.
            if (numeroValeHaverRecebidoTextBox.IsReadOnly || gravarButton.Visibility != Visibility.Visible) return;

            ValidarValeHaverRecebido();
        }

        /// <summary>
        /// Unlocks the value box first. It returns false with no message for an empty or
        /// non-numeric number, and with a red alert for a voucher that is redeemed (data_baixa
        /// set), cancelled or not found. On success it copies the voucher's value into the box and
        /// locks it, so the instalment equals the voucher.
        /// </summary>
        private bool ValidarValeHaverRecebido()
        {
            int numeroValeHaver = 0;
            valorParcelaTextBox.IsReadOnly = false;
            if (!String.IsNullOrEmpty(numeroValeHaverRecebidoTextBox.Text) && int.TryParse(numeroValeHaverRecebidoTextBox.Text, out numeroValeHaver))
            {
                using (var contexto = new CashEntidades(Login.ConexaoStringCash))
                {
                    var valeHaverRecebido = contexto.cash_vale_haver.FirstOrDefault(p => p.codi_vale_haver == numeroValeHaver);

                    if (valeHaverRecebido != null)
                    {
                        if (!GerenciadorObjetos.EstaNullOuMinValue(valeHaverRecebido.data_baixa))
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Vale Haver já foi Baixado em  " + valeHaverRecebido.data_baixa.Value.ToShortDateString(), CorFundo.Vermelho);
                            return false;
                        }
                        if (valeHaverRecebido.stat_cancelado)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Vale Haver já foi CANCELADO.", CorFundo.Vermelho);
                            return false;
                        }

                        valorParcelaTextBox.Text = String.Format("{0:n2}", valeHaverRecebido.valo_vale_haver);
                        valorParcelaTextBox.IsReadOnly = true;
                        return true;
                    }

                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Vale Haver NÃO ESTÁ CADASTRADO.", CorFundo.Vermelho);
                    return false;
                }
            }
            return false;
        }

        private void valorParcelaTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (meioDePagamentoComboBox.SelectedValue == null) return;

            var meioPagamento = (sbyte)(meioDePagamentoComboBox.SelectedItem as ItemCaixaCombinacao).chaveNumerica;

            // With method 7 and a typed number, focus is redirected: to the number while the value
            // is still unlocked (not yet validated), otherwise to the cash change box or straight
            // to save when there is no change.
            if (meioPagamento == 7 && !String.IsNullOrEmpty(numeroValeHaverRecebidoTextBox.Text))
            {
                if (!valorParcelaTextBox.IsReadOnly)
                    numeroValeHaverRecebidoTextBox.Focus();
                else
                {
                    if (trocoDinheiroTextBox.Text == "0,00")
                        gravarButton.Focus();
                    else
                        trocoDinheiroTextBox.Focus();
                }
            }
        }

        private void clienteButton_Click(object sender, RoutedEventArgs e)
        {
            Titanium.Cadastro.Relacionamentos.ListaRelacionamentos relacionamentos = new Titanium.Cadastro.Relacionamentos.ListaRelacionamentos('C');
            relacionamentos.ListaBaseTela.AbertaComoPopup = true;
            relacionamentos.ListaBaseTela.ComboBoxRetornoPesquisa = clienteComboBox;
            relacionamentos.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);

            // The popup writes its chosen customer back into clienteComboBox through
            // ComboBoxRetornoPesquisa.
            new Popup(relacionamentos, Window.GetWindow(this)).ShowDialog();

            // After the popup the list is reloaded and the chosen customer is reselected. Under
            // the online-authentication parameter or the real-estate activity, customers with
            // reduced code 10 or lower are left out.
            var chaveSelecionada = clienteComboBox.SelectedValue;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_ONLINE_COM_AUTENTICACAO_LOCAL_SOB_DEMANDA_SN) == "S" ||
                Login.AtividadeImobiliariaCompraVenda)
                clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.nume_codigo_reduzido > 10 && p.stat_ativo).ListaItens;
            else
                clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo).ListaItens;
            clienteComboBox.SelectedValue = chaveSelecionada;
        }

        private void VendedorRepresentanteComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This handler can fire while the control is still loading, before the combo field is
            // assigned.
            if (vendedorRepresentanteComboBox == null) return;
            // Saved rows keep their stored commission.
            if (Parcela.codi_venda_parcela > 0) return;

            short codigoVendedorRepresentante = (vendedorRepresentanteComboBox.SelectedItem as ItemCaixaCombinacao).chaveNumerica;

            decimal valorParcela = 0;
            decimal.TryParse(valorParcelaTextBox.Text, out valorParcela);
            // Commission for the new representative is computed on the typed value minus the
            // parent's current change.
            CalculaComissaoPorParcela(valorParcela - SelecaoParcelas.ValorTroco, codigoVendedorRepresentante);
        }
    }
}
