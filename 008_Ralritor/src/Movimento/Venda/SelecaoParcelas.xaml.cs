/*
 * Builds and records the instalments that pay a sale in a WPF window. Each instalment is a
 * ParcelaItem row in parcelasStackPanel. The constructor fills the static ProporcaoRateio shares
 * for the registered company. It then shows existing instalments or creates a down payment, and
 * splits the remaining net value into new rows with due dates chosen by modality. Each row's
 * ParcelaGravada handler spreads what is left over later rows, or adds a row while a balance
 * remains, or opens the cash drawer. The side panel generates several rows at once from a payment
 * form, count, value and first due date. Finishing calls GravarMultiplasParcelas, which saves
 * pending rows, runs a TEF credit request for code 20 rows, numbers the receivables and calls
 * SaveChanges.
 */
using Cash;
using Cash.Utilitarios;
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda
{
    public partial class SelecaoParcelas
    {
        /// <summary>
        /// Payment form that drives generation; it starts as the sale's own form and is replaced
        /// when FormaPagamentoComboBox_OnSelectionChanged finds another code in the context.
        /// </summary>
        public cash_forma_pagamento FormaPagamento;
        public ralritor_venda VendaAtual;

        /// <summary>
        /// Entity context handed to every ParcelaItem built here; GravarMultiplasParcelas calls
        /// SaveChanges on it after the rows are recorded.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Set to true only in finalizarButton_Click after GravarMultiplasParcelas succeeds, and to
        /// false on cancel.
        /// </summary>
        public bool PagamentoFinalizado = false;
        /// <summary>
        /// Static, so every instance shares it; AtualizaTotalizadores resets it to 0 and sets it to
        /// the amount typed above the net value only when totals above the sale are not allowed.
        /// </summary>
        public static decimal ValorTroco;
        public static bool UtilizaConciliacaoCartaoDebCred;
        /// <summary>
        /// Static share per cost centre and operational account, rebuilt in each constructor. The
        /// value is a group's item total divided by valo_bruto: groups totalling 300 and 700 on a
        /// gross of 1000 give 0.3 and 0.7. Items left out of every group make the shares sum to
        /// less than 1.
        /// </summary>
        public static Dictionary<ChaveCompostaRateio, decimal> ProporcaoRateio;

        /// <summary>
        /// Win32 call used after the TEF request to bring the process main window back to the
        /// front.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Builds the instalment rows for vendaAtual. Existing instalments are shown first.
        /// Otherwise an optional down payment comes first, then new rows split the unpaid net value
        /// evenly, and the last row absorbs rounding. Focus is placed on the first row before the
        /// totals are refreshed.
        /// </summary>
        public SelecaoParcelas(ralritor_venda vendaAtual, RalritorEntidades contexto)
        {
            InitializeComponent();

            Contexto = contexto;
            VendaAtual = vendaAtual;
            FormaPagamento = vendaAtual.cash_forma_pagamento;

            // Set before any ParcelaItem is built in this constructor; a prov_tef of 0 hides the
            // TEF payment option.
            MeioDePagamentoItem.OcultaMeioDePagamentoTef = (PontoDeAcesso.prov_tef == 0);

            // Chooses between two modes: without multiple generation the side panel is collapsed,
            // otherwise the save-several button is. The F3 to F7 shortcuts in
            // SelecaoParcelas_PreviewKeyDown follow these visibilities.
            if (!GridDetalheVenda.GerarMultiplasParcelasPorModalidade)
                formaDePagamentoStackPanel.Visibility = Visibility.Collapsed;
            else
                GravarMultiplasParcelasButton.Visibility = Visibility.Collapsed;

            UtilizaConciliacaoCartaoDebCred = GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_UTILIZA_CONCILIACAO_DE_CARTAO_DEBITO_E_CREDITO_SN) == "S";
            ProporcaoRateio = new Dictionary<ChaveCompostaRateio, decimal>();

            // The six company blocks are identical except for the emp1 to emp6 department columns
            // they read. Items are grouped by (account, cost centre). Groups with a null or zero
            // code, or a sale whose gross is not positive, are skipped. The group keys are
            // distinct, so Add cannot meet a duplicate. Company codes other than 1 to 6 leave the
            // dictionary empty.
            if (EmpresaRegistrada.codi_empresa == 1)
            {
                var produtosDocumento = vendaAtual.ralritor_venda_item.Where(p => p.ralritor_produto != null && p.ralritor_produto.ralritor_departamento_produto != null).GroupBy(p => new { Conta = p.ralritor_produto.ralritor_departamento_produto.codi_conta_operacional_venda_emp1, Custo = p.ralritor_produto.ralritor_departamento_produto.codi_centro_custo_venda_emp1 }).ToList();
                foreach (var item in produtosDocumento)
                    if (VendaAtual.valo_bruto!.Value > 0 && !item.Key.Custo.EstaNuloOuZero() && !item.Key.Conta.EstaNuloOuZero())
                        ProporcaoRateio.Add(new ChaveCompostaRateio { CodigoCentroDeCustos = item.Key.Custo!.Value, CodigoContaOperacional = item.Key.Conta!.Value }, item.Sum(p => p.valo_total!.Value) / VendaAtual.valo_bruto!.Value);
            }

            // Same grouping as the company 1 block, using the emp2 columns.
            if (EmpresaRegistrada.codi_empresa == 2)
            {
                var produtosDocumento = vendaAtual.ralritor_venda_item.Where(p => p.ralritor_produto != null && p.ralritor_produto.ralritor_departamento_produto != null).GroupBy(p => new { Conta = p.ralritor_produto.ralritor_departamento_produto.codi_conta_operacional_venda_emp2, Custo = p.ralritor_produto.ralritor_departamento_produto.codi_centro_custo_venda_emp2 }).ToList();
                foreach (var item in produtosDocumento)
                    if (VendaAtual.valo_bruto!.Value > 0 && !item.Key.Custo.EstaNuloOuZero() && !item.Key.Conta.EstaNuloOuZero())
                        ProporcaoRateio.Add(new ChaveCompostaRateio { CodigoCentroDeCustos = item.Key.Custo!.Value, CodigoContaOperacional = item.Key.Conta!.Value }, item.Sum(p => p.valo_total!.Value) / VendaAtual.valo_bruto!.Value);
            }

            if (EmpresaRegistrada.codi_empresa == 3)
            {
                var produtosDocumento = vendaAtual.ralritor_venda_item.Where(p => p.ralritor_produto != null && p.ralritor_produto.ralritor_departamento_produto != null).GroupBy(p => new { Conta = p.ralritor_produto.ralritor_departamento_produto.codi_conta_operacional_venda_emp3, Custo = p.ralritor_produto.ralritor_departamento_produto.codi_centro_custo_venda_emp3 }).ToList();
                foreach (var item in produtosDocumento)
                    if (VendaAtual.valo_bruto!.Value > 0 && !item.Key.Custo.EstaNuloOuZero() && !item.Key.Conta.EstaNuloOuZero())
                        ProporcaoRateio.Add(new ChaveCompostaRateio { CodigoCentroDeCustos = item.Key.Custo!.Value, CodigoContaOperacional = item.Key.Conta!.Value }, item.Sum(p => p.valo_total!.Value) / VendaAtual.valo_bruto!.Value);
            }

            if (EmpresaRegistrada.codi_empresa == 4)
            {
                var produtosDocumento = vendaAtual.ralritor_venda_item.Where(p => p.ralritor_produto != null && p.ralritor_produto.ralritor_departamento_produto != null).GroupBy(p => new { Conta = p.ralritor_produto.ralritor_departamento_produto.codi_conta_operacional_venda_emp4, Custo = p.ralritor_produto.ralritor_departamento_produto.codi_centro_custo_venda_emp4 }).ToList();
                foreach (var item in produtosDocumento)
                    if (VendaAtual.valo_bruto!.Value > 0 && !item.Key.Custo.EstaNuloOuZero() && !item.Key.Conta.EstaNuloOuZero())
                        ProporcaoRateio.Add(new ChaveCompostaRateio { CodigoCentroDeCustos = item.Key.Custo!.Value, CodigoContaOperacional = item.Key.Conta!.Value }, item.Sum(p => p.valo_total!.Value) / VendaAtual.valo_bruto!.Value);
            }

            if (EmpresaRegistrada.codi_empresa == 5)
            {
                var produtosDocumento = vendaAtual.ralritor_venda_item.Where(p => p.ralritor_produto != null && p.ralritor_produto.ralritor_departamento_produto != null).GroupBy(p => new { Conta = p.ralritor_produto.ralritor_departamento_produto.codi_conta_operacional_venda_emp5, Custo = p.ralritor_produto.ralritor_departamento_produto.codi_centro_custo_venda_emp5 }).ToList();
                foreach (var item in produtosDocumento)
                    if (VendaAtual.valo_bruto!.Value > 0 && !item.Key.Custo.EstaNuloOuZero() && !item.Key.Conta.EstaNuloOuZero())
                        ProporcaoRateio.Add(new ChaveCompostaRateio { CodigoCentroDeCustos = item.Key.Custo!.Value, CodigoContaOperacional = item.Key.Conta!.Value }, item.Sum(p => p.valo_total!.Value) / VendaAtual.valo_bruto!.Value);
            }

            if (EmpresaRegistrada.codi_empresa == 6)
            {
                var produtosDocumento = vendaAtual.ralritor_venda_item.Where(p => p.ralritor_produto != null && p.ralritor_produto.ralritor_departamento_produto != null).GroupBy(p => new { Conta = p.ralritor_produto.ralritor_departamento_produto.codi_conta_operacional_venda_emp6, Custo = p.ralritor_produto.ralritor_departamento_produto.codi_centro_custo_venda_emp6 }).ToList();
                foreach (var item in produtosDocumento)
                    if (VendaAtual.valo_bruto!.Value > 0 && !item.Key.Custo.EstaNuloOuZero() && !item.Key.Conta.EstaNuloOuZero())
                        ProporcaoRateio.Add(new ChaveCompostaRateio { CodigoCentroDeCustos = item.Key.Custo!.Value, CodigoContaOperacional = item.Key.Conta!.Value }, item.Sum(p => p.valo_total!.Value) / VendaAtual.valo_bruto!.Value);
            }

            // parcelaAtual is the next instalment number. tempParcelas is the target count, with 1
            // used when the form gives null or zero. dataVencimento starts at the sale date and
            // advances once per generated row. valorJaRecebido sums the existing instalments so
            // only the unpaid part is split.
            short parcelaAtual = 1;
            var tempParcelas = FormaPagamento.nume_parcelas.EstaNuloOuZero() ? (short)1 : FormaPagamento.nume_parcelas!.Value;
            var diasParaProximoVencimento = FormaPagamento.dias_intervalo_primeira ?? 0;
            var dataVencimento = vendaAtual.data_venda!.Value;
            var valorJaRecebido = 0m;
            var qtdParcelasJaExistentes = vendaAtual.ralritor_venda_parcela.Count;

            // Existing instalments are renumbered 1, 2, … in collection order and get rows built
            // with true as the last argument, unlike the new rows below.
            if (vendaAtual.ralritor_venda_parcela.Any())
            {
                foreach (var parcela in vendaAtual.ralritor_venda_parcela)
                {
                    var parcelaDaVenda = parcela;
                    parcelaDaVenda.nume_parcela = parcelaAtual;
                    var itemParcela = new ParcelaItem(VendaAtual, parcelaDaVenda, FormaPagamento, Contexto, true);
                    parcelasStackPanel.Children.Add(itemParcela);

                    parcelaAtual++;
                    valorJaRecebido += parcelaDaVenda.valo_parcela ?? 0;
                }
            }
            else
            {
                // With no existing instalments and a form that demands a down payment, row 1 is
                // the down payment and the split below starts at number 2; qtdParcelasJaExistentes
                // and valorJaRecebido stay 0.
                if (FormaPagamento.exig_entrada.EhVerdadeiro())
                {
                    CriaParcelaEntrada();
                    parcelaAtual++;
                }
            }

            // When rows are still missing and multiple generation is on, the side panel is
            // prefilled with the form and its count. The generate button is hidden but keeps its
            // layout space.
            if (vendaAtual.ralritor_venda_parcela.Count < tempParcelas)
            {
                if (GridDetalheVenda.GerarMultiplasParcelasPorModalidade)
                {
                    formaPagamentoComboBox.SelectedValue = FormaPagamento.codi_forma_pagamento;
                    GerarMultiplasParcelasButton.Visibility = Visibility.Hidden;
                    qtdeParcelasTextBox.Text = (tempParcelas).ToString();
                }
            }

            // Each new row gets (net − already received) / (target − existing), rounded to 2
            // places. With net 100, one existing row of 40 and a target of 3, two rows of 30 are
            // made. The loop is skipped when the existing rows already reach the target, so that
            // divisor is not zero while it runs.
            for (var i = parcelaAtual; i <= tempParcelas; i++)
            {
                var novaParcela = new ralritor_venda_parcela
                {
                    nume_parcela = i,
                    nume_modalidade = FormaPagamento.codi_modalidade_venda,
                    valo_parcela = Math.Round((VendaAtual.valo_liquido!.Value - valorJaRecebido) / (tempParcelas - qtdParcelasJaExistentes), 2),
                };

                // Only these modalities get a due date; rows of any other modality keep
                // data_vencimento null.
                if (novaParcela.nume_modalidade == (short)EModalidade.Duplicada || novaParcela.nume_modalidade == (short)EModalidade.DuplicataEletronica ||
                    novaParcela.nume_modalidade == (short)EModalidade.PixBoleto || novaParcela.nume_modalidade == (short)EModalidade.Cnab240Banrisul ||
                    novaParcela.nume_modalidade == (short)EModalidade.CartaoCredito || novaParcela.nume_modalidade == (short)EModalidade.Cnab240)
                {
                    // Number 1 keeps the first interval. Number 2 uses prim_segunda, falling back
                    // to primeira. Number 3 and later use seg_terceira, then prim_segunda, then
                    // primeira, taking the first non-zero value.
                    if (i == 2)
                    {
                        diasParaProximoVencimento = FormaPagamento.dias_intervalo_prim_segunda ?? 0;
                        if (diasParaProximoVencimento == 0)
                            diasParaProximoVencimento = FormaPagamento.dias_intervalo_primeira ?? 0;
                    }
                    if (i >= 3)
                    {
                        diasParaProximoVencimento = FormaPagamento.dias_intervalo_seg_terceira ?? 0;
                        if (diasParaProximoVencimento == 0)
                            diasParaProximoVencimento = FormaPagamento.dias_intervalo_prim_segunda ?? 0;
                        if (diasParaProximoVencimento == 0)
                            diasParaProximoVencimento = FormaPagamento.dias_intervalo_primeira ?? 0;
                    }
                    // An interval of exactly 30 (not Cnab240Banrisul or CartaoCredito) moves to
                    // the next calendar month on the sale's day, clamped to that month's length. A
                    // sale on day 31 gives day 28 in a 28-day month, then day 31 again in the
                    // month after, because the day is read from the sale and not from the previous
                    // due date. Other intervals add days to the previous due date, so they
                    // accumulate.
                    if (diasParaProximoVencimento == 30 && novaParcela.nume_modalidade != (short)EModalidade.Cnab240Banrisul && novaParcela.nume_modalidade != (short)EModalidade.CartaoCredito)
                    {
                        var diaVencimento = VendaAtual.data_venda!.Value.Day;

                        var proximaData = new DateTime(dataVencimento.Year, dataVencimento.Month, DateTime.DaysInMonth(dataVencimento.Year, dataVencimento.Month))
                                .AddDays(1);

                        var diasNoMesDoProximoVencimento = DateTime.DaysInMonth(proximaData.Year, proximaData.Month);

                        if (diaVencimento > diasNoMesDoProximoVencimento)
                            diaVencimento = diasNoMesDoProximoVencimento;

                        dataVencimento = new DateTime(proximaData.Year, proximaData.Month, diaVencimento);
                    }
                    else
                        dataVencimento = dataVencimento.AddDays(diasParaProximoVencimento);

                    novaParcela.data_vencimento = dataVencimento;
                }
                
                novaParcela.codi_cliente = vendaAtual.codi_relacionamento_cliente;
                var itemParcela = new ParcelaItem(VendaAtual, novaParcela, FormaPagamento, Contexto, false);
                parcelasStackPanel.Children.Add(itemParcela);
                // When the last row is saved, any net value not covered by the sale's instalments
                // becomes a new row of the form's modality (1 when null). Otherwise the cash
                // drawer opens if that parameter is "S" and focus goes to Finish. Saving an
                // earlier row instead respreads the rows after it.
                itemParcela.ParcelaGravada += (sender, e) =>
                {
                    finalizarButton.Focus();
                    if (parcelasStackPanel.Children.IndexOf(itemParcela) == parcelasStackPanel.Children.Count - 1)
                    {
                        var valorParcelaDigitado = VendaAtual.valo_liquido!.Value - (VendaAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela)!.Value);
                        if (valorParcelaDigitado > 0)
                        {
                            IncluirParcela(FormaPagamento.codi_modalidade_venda ?? 1, valorParcelaDigitado);
                        }
                        else
                        {
                            if (GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_UTILIZA_GAVETA_DINHEIRO_ELETRONICA_SN) == "S")
                                GerenciadorImpressoras.AcionaGaveta();

                            finalizarButton.Focus();
                        }
                    }
                    else
                    {
                        // Rows up to and including the saved one are summed. Each later editable
                        // row gets (net − that sum) / number of rows after the saved one, and the
                        // final row takes the exact rest. With net 100, four rows and row 1 saved
                        // at 50, rows 2 and 3 get 16.67 and row 4 gets 50 − 33.34 = 16.66. A
                        // read-only later row counts in the divisor but keeps its value.
                        var valorParcelaDigitado = 0m;
                        var totalDigitado = 0m;
                        var qtdParcelasZeradas = (short)(parcelasStackPanel.Children.Count - parcelasStackPanel.Children.IndexOf(itemParcela) - 1);
                        var valorAtualizado = 0m;

                        for (var parcela = 0; parcela < parcelasStackPanel.Children.Count; parcela++)
                        {
                            if (parcela <= parcelasStackPanel.Children.IndexOf(itemParcela))
                                totalDigitado += (parcelasStackPanel.Children[parcela] as ParcelaItem)!.Parcela.valo_parcela ?? 0;
                            else
                            {
                                valorAtualizado = Math.Round((VendaAtual.valo_liquido.Value - totalDigitado) / qtdParcelasZeradas, 2);
                                if (!(parcelasStackPanel.Children[parcela] as ParcelaItem)!.valorParcelaTextBox.IsReadOnly)
                                {
                                    if (parcela == parcelasStackPanel.Children.Count - 1)
                                    {
                                        valorAtualizado = (VendaAtual.valo_liquido.Value - totalDigitado) - valorParcelaDigitado;
                                        (parcelasStackPanel.Children[parcela] as ParcelaItem)!.Parcela.valo_parcela = valorAtualizado;
                                        (parcelasStackPanel.Children[parcela] as ParcelaItem)!.valorParcelaTextBox.Text = $"{valorAtualizado:n2}";
                                    }
                                    else
                                    {
                                        (parcelasStackPanel.Children[parcela] as ParcelaItem)!.Parcela.valo_parcela = valorAtualizado;
                                        (parcelasStackPanel.Children[parcela] as ParcelaItem)!.valorParcelaTextBox.Text = $"{valorAtualizado:n2}";
                                        valorParcelaDigitado += valorAtualizado;
                                    }
                                }
                            }
                        }
                        (parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemParcela) + 1] as ParcelaItem)!.meioDePagamentoComboBox.Focus();
                    }
                };
            }

            // Makes the rows sum to the net value by adding the difference to the last row. Net
            // 100 over three rows of 33.33 leaves 0.01, so the last row becomes 33.34. If a down
            // payment exists, that row took its share from the gross value, and this step also
            // absorbs any gap between gross and net.
            var totalDigitado = parcelasStackPanel.Children.Cast<ParcelaItem>().Sum(p => p.Parcela.valo_parcela);
            var valorSobra = VendaAtual.valo_liquido - totalDigitado;
            var ultimaParcela = parcelasStackPanel.Children.Cast<ParcelaItem>().Last();
            ultimaParcela.Parcela.valo_parcela += valorSobra;
            ultimaParcela.valorParcelaTextBox.Text = $"{ultimaParcela.Parcela.valo_parcela}";

            // Focus goes to the first row. A selected payment code of 7 focuses its
            // numeroValeHaverRecebidoTextBox. A read-only combo focuses the value box. Otherwise a
            // simulated Return is sent and the combo is focused.
            sbyte codigoMeioDePagamento = 0;
            if (((parcelasStackPanel.Children[0] as ParcelaItem)!).meioDePagamentoComboBox.SelectedValue != null)
                sbyte.TryParse(((parcelasStackPanel.Children[0] as ParcelaItem)!).meioDePagamentoComboBox.SelectedValue.ToString(), out codigoMeioDePagamento);

            if (codigoMeioDePagamento == 7)
                ((parcelasStackPanel.Children[0] as ParcelaItem)!).numeroValeHaverRecebidoTextBox.Focus();
            else if ((parcelasStackPanel.Children[0] as ParcelaItem)!.meioDePagamentoComboBox.IsReadOnly)
                ((parcelasStackPanel.Children[0] as ParcelaItem)!).valorParcelaTextBox.Focus();
            else
            {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                ((parcelasStackPanel.Children[0] as ParcelaItem)!).meioDePagamentoComboBox.Focus();
            }

            // Called with 0, so no row is zeroed. Owner is still null during construction, so the
            // GridDetalheVenda refresh at the end is skipped here.
            AtualizaTotalizadores(0);
        }

        /// <summary>
        /// Builds the down payment row: number 1, modality 1, read-only payment combo, no due date,
        /// inserted at index 0. Its value is the gross value divided by the form's count (1 when
        /// null), rounded away from zero: gross 100 over 3 gives 33.33, and 100.01 over 2 gives
        /// 50.01.
        /// </summary>
        private void CriaParcelaEntrada()
        {
            var parcela = new ralritor_venda_parcela
            {
                nume_parcela = 1,
                nume_modalidade = 1,
                valo_parcela = Math.Round((VendaAtual.valo_bruto!.Value) / (FormaPagamento.nume_parcelas ?? 1), 2, MidpointRounding.AwayFromZero),
                data_vencimento = null,
                codi_cliente = VendaAtual.codi_relacionamento_cliente
            };

            var novaParcela = new ParcelaItem(VendaAtual, parcela, FormaPagamento, Contexto, false);
            novaParcela.meioDePagamentoComboBox.IsReadOnly = true;

            // Acts only while the down payment is the only row. It adds a row for any net value
            // the sale's instalments still leave open, or else opens the drawer (parameter "S")
            // and focuses Finish.
            novaParcela.ParcelaGravada += (sender, e) =>
            {
                if (parcelasStackPanel.Children.Count != 1)
                    return;
                var valorForaPagamento =  VendaAtual.valo_liquido!.Value - (VendaAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela)!.Value);
                if (valorForaPagamento > 0)
                {
                    IncluirParcela(FormaPagamento.codi_modalidade_venda ?? 1, valorForaPagamento);
                }
                else
                {
                    if (GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_UTILIZA_GAVETA_DINHEIRO_ELETRONICA_SN) == "S")
                        GerenciadorImpressoras.AcionaGaveta();

                    finalizarButton.Focus();
                }
            };
            parcelasStackPanel.Children.Insert(0, novaParcela);
        }
        /// <summary>
        /// Static values shared by all instances. GravarMultiplasParcelas resets both to 0 before
        /// saving, sets the brand from the TEF reply, and passes both to every GravarParcela call.
        /// </summary>
        public static short CodigoBandeiraCartao = 0, CodigoInstituicaoFinanceira = 0;
        /// <summary>
        /// Appends numeroParcelas rows of valorParcela each, numbered after the rows already in the
        /// panel. The first row is due on vencimentoParcela, and each later row falls on
        /// diaDoVencimento in the following month. The last row then absorbs the gap to the target
        /// total.
        /// </summary>
        public void CriaMultiplasParcelas(sbyte codigoMeioDePagamento, decimal valorParcela, short numeroParcelas, int diaDoVencimento, DateTime vencimentoParcela)
        {
            var valorInformado = 0.00m;
            decimal.TryParse(valorTotalTextBox.Text, out valorInformado);

            // The target total is the typed total, unless that exceeds the open balance while
            // totals above the sale are not allowed; then the balance is used. An unparsable total
            // counts as 0.
            var valorAReceber = (VendaAtual.valo_liquido ?? 0) - VendaAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela!.Value);
            var total = valorInformado < valorAReceber || GridDetalheVenda.PermiteTotalDasParcelasMaiorQueVenda ? valorInformado : valorAReceber;
            var qtdParcelasNaVenda = parcelasStackPanel.Children.Count;

            for (var i = 1; i <= numeroParcelas; i++)
            {
                // Only the first row created into an empty panel can get modality 1, and only when
                // the form demands a down payment; later rows use codigoMeioDePagamento.
                var novaParcela = new ralritor_venda_parcela
                {
                    nume_parcela = (short)(qtdParcelasNaVenda + i),
                    nume_modalidade = parcelasStackPanel.Children.Count == 0 && FormaPagamento.exig_entrada.EhVerdadeiro() ? (short)1 : codigoMeioDePagamento,
                    valo_parcela = valorParcela,
                    data_vencimento = vencimentoParcela
                };

                total -= valorParcela;

                // Each later due date is one calendar month after the previous one, on
                // diaDoVencimento clamped to the month length. With day 30, a February date lands
                // on its last day, and the next month returns to day 30. The caller limits the day
                // to 1–30, so clamping matters only for short months.
                if (i > 1)
                {
                    var diaVencimento = diaDoVencimento;

                    var proximaData = new DateTime(vencimentoParcela.Year, vencimentoParcela.Month, DateTime.DaysInMonth(vencimentoParcela.Year, vencimentoParcela.Month))
                            .AddDays(1);

                    var diasNoMesDoProximoVencimento = DateTime.DaysInMonth(proximaData.Year, proximaData.Month);

                    if (diaVencimento > diasNoMesDoProximoVencimento)
                        diaVencimento = diasNoMesDoProximoVencimento;

                    vencimentoParcela = new DateTime(proximaData.Year, proximaData.Month, diaVencimento);
                    
                    novaParcela.data_vencimento = vencimentoParcela;
                }

                novaParcela.codi_cliente = VendaAtual.codi_relacionamento_cliente;

                var novaParcelaItem = new ParcelaItem(VendaAtual, novaParcela, FormaPagamento, Contexto, false);
                parcelasStackPanel.Children.Add(novaParcelaItem);
                // IndexOf returns this row's own index, so after the save focus goes to Finish and
                // then back to this row's payment combo.
                novaParcelaItem.ParcelaGravada += (sender, e) =>
                {
                    finalizarButton.Focus();
                    (parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(novaParcelaItem)] as ParcelaItem).meioDePagamentoComboBox.Focus();
                };
            }

            // The residue left in total goes to the last row: a target of 100 with three rows of
            // 33.33 leaves 0.01, so that row shows 33.34.
            if (total != 0)
            {
                var ultimoParcelaItem = parcelasStackPanel.Children.Cast<ParcelaItem>().Last();
                ultimoParcelaItem.Parcela.valo_parcela += total;
                (parcelasStackPanel.Children.Cast<ParcelaItem>().Last().valorParcelaTextBox).Text = $"{ultimoParcelaItem.Parcela.valo_parcela:###,###,##0.00}";
            }

            AtualizaTotalizadores(0);
            MensagemStatus.LimpaMensagemStatus();
        }

        /// <summary>
        /// Refreshes the labels for received, still owed and change. When numeroParcela is
        /// positive, rows numbered above it are zeroed and the shortfall is shared among them
        /// first. It also refreshes the owning window's GridDetalheVenda totals.
        /// </summary>
        public void AtualizaTotalizadores(short numeroParcela, decimal valorDigitado = 0m)
        {
            ValorTroco = 0;

            valorVendaLabel.Content = VendaAtual.valo_liquido;

            var parcelasParaAtualizar = (short)0;

            var totalDigitado = 0m;
            for (var i = 0; i < parcelasStackPanel.Children.Count; i++)
            {
                var parcelaAtual = (parcelasStackPanel.Children[i] as ParcelaItem)!;

                // DesabilitarTextChanged is raised on the row's value box before each programmatic
                // write here. Zeroed rows are counted so the shortfall can be divided among them.
                if (numeroParcela > 0 && parcelaAtual.Parcela.nume_parcela > numeroParcela)
                {
                    parcelaAtual.valorParcelaTextBox.DesabilitarTextChanged = true;
                    parcelaAtual.valorParcelaTextBox.Text = "0";
                    parcelasParaAtualizar++;
                }

                var valorParcela = 0m;
                decimal.TryParse(parcelaAtual.valorParcelaTextBox.Text, out valorParcela);
                totalDigitado += valorParcela;
            }

            var valorFaltante = (VendaAtual.valo_liquido ?? 0) - totalDigitado;

            // The shortfall is spread over rows numbered above numeroParcela whose
            // codi_venda_parcela is 0. Each gets round(shortfall / zeroed count), and the panel's
            // last row takes what is left; negative shares become 0. With net 100, row 1 at 40 and
            // rows 2–3 zeroed, each gets 30. The total is then summed again from the texts.
            if (valorFaltante != 0 && parcelasParaAtualizar > 0)
            {
                totalDigitado = 0;
                var valorCorreto = Math.Round(valorFaltante / parcelasParaAtualizar, 2);

                for (var i = 0; i < parcelasStackPanel.Children.Count; i++)
                {
                    var parcelaAtual = ((parcelasStackPanel.Children[i] as ParcelaItem)!).Parcela;

                    if (parcelaAtual.nume_parcela > numeroParcela && parcelaAtual.codi_venda_parcela == 0)
                    {
                        if (i == parcelasStackPanel.Children.Count - 1)
                        {
                            parcelaAtual.valo_parcela = valorFaltante > 0 ? valorFaltante : 0;
                            valorFaltante = 0;
                        }
                        else
                        {
                            parcelaAtual.valo_parcela = valorCorreto > 0 ? valorCorreto : 0;
                            valorFaltante -= valorCorreto;
                        }

                        (parcelasStackPanel.Children[i] as ParcelaItem)!.valorParcelaTextBox.DesabilitarTextChanged = true;
                        (parcelasStackPanel.Children[i] as ParcelaItem)!.valorParcelaTextBox.Text = $"{parcelaAtual.valo_parcela}";
                    }

                    var valorParcela = 0m;
                    decimal.TryParse((parcelasStackPanel.Children[i] as ParcelaItem)!.valorParcelaTextBox.Text, out valorParcela);
                    totalDigitado += valorParcela;
                }
            }

            // Amount still owed is net minus the sum of the row texts. It shows as 0 when
            // overpaid, in orange while positive and green otherwise.
            var valorRecebido = totalDigitado;
            var valorAReceber = (VendaAtual.valo_liquido ?? 0) - totalDigitado;

            valorRecebidoLabel.Content = valorRecebido;
            valorReceberLabel.Content = valorAReceber > 0 ? valorAReceber : 0;
            valorReceberLabel.Foreground = valorAReceber > 0 ? Brushes.Orange : Brushes.ForestGreen;

            // Change is the overpayment only when totals above the sale are not allowed; otherwise
            // it stays 0 from the reset at the top.
            if (!GridDetalheVenda.PermiteTotalDasParcelasMaiorQueVenda)
                ValorTroco = valorAReceber < 0 ? valorAReceber * -1 : 0;
            valorTrocoLabel.Content = ValorTroco;

            incluirButton.Visibility = valorAReceber <= 0 ? Visibility.Hidden : Visibility.Visible;

            // The window may have no owner; when it has one, the first GridDetalheVenda found
            // inside it recomputes its totals from the sale.
            if (Owner == null) return;
            if (Owner.FindChildren<GridDetalheVenda>().Any())
                Owner.FindChildren<GridDetalheVenda>().First().AtualizaTotais(VendaAtual);
        }

        /// <summary>
        /// Adds a row for the net value not yet covered by the rows' model values. When nothing
        /// remains it warns and keeps focus on the button.
        /// </summary>
        private void incluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            var totalDigitado = 0m;
            for (var i = 0; i < parcelasStackPanel.Children.Count; i++)
                totalDigitado += (parcelasStackPanel.Children[i] as ParcelaItem)!.Parcela.valo_parcela ?? 0;

            var valorParcelaDigitado = (VendaAtual.valo_liquido ?? 0) - totalDigitado;

            if (valorParcelaDigitado <= 0)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, não há valor a incluir.", CorFundo.AMARELO, 0);
                incluirButton.Focus();
                return;
            }

            GerarMultiplasParcelasButton.Visibility = Visibility.Hidden;

            // The modality comes from the sale's own payment form, not the FormaPagamento field
            // that the side panel combo may have replaced.
            IncluirParcela(VendaAtual.cash_forma_pagamento.codi_modalidade_venda ?? 1, valorParcelaDigitado > 0 ? valorParcelaDigitado : 0);
        }

        /// <summary>
        /// Appends one row for valor with a null due date. A modality of 0 becomes 1.
        /// </summary>
        private void IncluirParcela(short modalidade = 1, decimal valor = 0)
        {
            // The number is the count of the sale's instalment collection plus one, not the count
            // of rows in the panel.
            var parcelaNova = new ralritor_venda_parcela
            {
                nume_parcela = (short)(VendaAtual.ralritor_venda_parcela.Count() + 1),
                nume_modalidade = (short)((modalidade != 0 ? modalidade : 1)),
                valo_parcela = valor,
                data_vencimento = null,
                codi_cliente = VendaAtual.codi_relacionamento_cliente
            };

            var novaItemParcela = new ParcelaItem(VendaAtual, parcelaNova, FormaPagamento, Contexto, false);
            // On save, totals are refreshed with this row's number, so later rows are zeroed and
            // refilled. If the row is last and net value remains, another row is added, which
            // chains rows until the balance is covered. Otherwise the drawer may open and Finish
            // is focused. A row that is not last moves focus to the next row's save button.
            novaItemParcela.ParcelaGravada += (sender, e) =>
            {
                finalizarButton.Focus();
                AtualizaTotalizadores(novaItemParcela.Parcela.nume_parcela ?? 0, novaItemParcela.Parcela.valo_parcela ?? 0);

                if (parcelasStackPanel.Children.IndexOf(novaItemParcela) == parcelasStackPanel.Children.Count - 1)
                {
                    var valorParcelaDigitado = VendaAtual.valo_liquido!.Value - (VendaAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela)!.Value);
                    if (valorParcelaDigitado > 0)
                    {
                        IncluirParcela(VendaAtual.cash_forma_pagamento.codi_modalidade_venda ?? 1,valorParcelaDigitado > 0 ? valorParcelaDigitado : 0);
                    }
                    else
                    {
                        if (GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_UTILIZA_GAVETA_DINHEIRO_ELETRONICA_SN) == "S")
                            GerenciadorImpressoras.AcionaGaveta();

                        finalizarButton.Focus();
                    }
                }
                else
                {
                    (parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(novaItemParcela) + 1] as ParcelaItem)!.gravarButton.Focus();
                }
            };
            

            parcelasStackPanel.Children.Add(novaItemParcela);

            // A read-only payment combo sends focus to the value box. Otherwise the combo is
            // focused, and a simulated Return is sent when its drop-down is not already open.
            if (novaItemParcela.meioDePagamentoComboBox.IsReadOnly)
                novaItemParcela.valorParcelaTextBox.Focus();
            else
                novaItemParcela.meioDePagamentoComboBox.Focus();

            if (!novaItemParcela.meioDePagamentoComboBox.IsReadOnly && !novaItemParcela.meioDePagamentoComboBox.IsDropDownOpen)
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
        }

        /// <summary>
        /// Window-level shortcuts: Esc cancels, F3–F6 drive the side panel only while it is
        /// visible, F7 saves pending rows when that button shows, F9 finishes, and Insert adds a
        /// row when that button shows. The handlers are called with null sender and args, which
        /// none of them read.
        /// </summary>
        private void SelecaoParcelas_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled) return;
            // Key names containing "Ctrl" (LeftCtrl, RightCtrl) are ignored, so a bare Ctrl press
            // triggers nothing.
            if (e.Key.ToString().Contains("Ctrl")) return;

            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            else if (e.Key == Key.F3 && formaDePagamentoStackPanel.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                FormaPagamentoButton_OnClick(null, null);
            }
            else if (e.Key == Key.F4 && formaDePagamentoStackPanel.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                informarParcelaButton_OnClick(null, null);
            }
            else if (e.Key == Key.F5 && formaDePagamentoStackPanel.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                informarTotalButton_OnClick(null, null);
            }
            else if (e.Key == Key.F6 && formaDePagamentoStackPanel.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                GerarMultiplasParcelasButton_OnClick(null, null);
            }
            else if (e.Key == Key.F7 && GravarMultiplasParcelasButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                GravarMultiplasParcelasButton_OnClick(null, null);
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                finalizarButton_Click(null, null);
            }
            else if (e.Key == Key.Insert && incluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                incluirButton_OnClick(null, null);
            }
        }

        private void cancelarButton_OnClick(object? sender, RoutedEventArgs? e)
        {
            PagamentoFinalizado = false;
            Close();
        }

        /// <summary>
        /// With no rows and the side panel visible, the panel's fields are first turned into rows,
        /// and that step's validation may stop without adding any. The window closes as finished
        /// only when GravarMultiplasParcelas returns true; otherwise it stays open.
        /// </summary>
        private void finalizarButton_Click(object? sender, RoutedEventArgs? e)
        {
            if (!parcelasStackPanel.Children.Cast<ParcelaItem>().Any())
                if ((formaDePagamentoStackPanel.Visibility == Visibility.Visible))
                    GerarMultiplasParcelasButton_OnClick(null, null);
            if (!GravarMultiplasParcelas()) return;

            MensagemStatus.ExibeStatus("Finalizando a Venda....", CorFundo.VERDE);
            PagamentoFinalizado = true;
            Close();
        }

        private void GravarMultiplasParcelasButton_OnClick(object? sender, RoutedEventArgs? e)
        {
            GravarMultiplasParcelas();
        }

        /// <summary>
        /// Saves the rows whose save button is still visible, in two passes. Rows with payment code
        /// other than 20 go first, stopping at the first failure. Code 20 rows follow with the TEF
        /// authorization data. Every receivable is then numbered, and SaveChanges runs whether or
        /// not each row was saved. Returns false when any save or the TEF step failed.
        /// </summary>
        private bool GravarMultiplasParcelas()
        {
            var gravouTodosOsRegistros = true;

            MensagemStatus.ExibeStatus("Gravando as parcelas...", CorFundo.ALARAJANDO);
            CodigoInstituicaoFinanceira = CodigoBandeiraCartao = 0;
            // The SelectedValue is unboxed as short?, so a combo holding another boxed type cannot
            // pass through this cast.
            var parcelasAGravar = parcelasStackPanel.Children.Cast<ParcelaItem>().Where(parcelaItem => parcelaItem.gravarButton.Visibility == Visibility.Visible && (short?)parcelaItem.meioDePagamentoComboBox.SelectedValue != 20).ToList();

            foreach (var item in parcelasAGravar)
            {
                if (!item.GravarParcela(CodigoBandeiraCartao, CodigoInstituicaoFinanceira))
                {
                    gravouTodosOsRegistros = false;
                    break;
                }
            }

            // The second list holds the pending code 20 rows. When prov_tef is not 1, they are
            // saved in the loop below without a TEF call and with empty authorization and NSU.
            parcelasAGravar = parcelasStackPanel.Children.Cast<ParcelaItem>().Where(parcelaItem => parcelaItem.gravarButton.Visibility == Visibility.Visible && (short?)parcelaItem.meioDePagamentoComboBox.SelectedValue == 20).ToList();

            var numeroAutorizaoElgin = "";
            var nsuAutorizacaoElgin = "";
            // The TEF step runs only when the first pass saved everything, prov_tef is 1 and at
            // least one code 20 row is pending.
            if (gravouTodosOsRegistros && PontoDeAcesso.prov_tef == 1 && parcelasAGravar.Count > 0)
            {
                var seqVenda = VendaAtual.nume_venda_empresa.ToString();
                var valorTotalCartaoCredito = 0.00m;
                // Sums the rows' value texts with dots removed, so 1.234,56 is read from 1234,56.
                // It also appends each row's number padded to two digits: sale 57 with rows 2 and
                // 3 gives 57-02-03. More than one row requests a split credit sale, one row a
                // single-payment credit sale.
                parcelasAGravar.ForEach(p =>
                {
                    var valor = 0.00m;
                    decimal.TryParse(p.valorParcelaTextBox.Text.Replace(".",""), out valor);
                    valorTotalCartaoCredito += valor;

                    seqVenda += $"-{p.numeroParcelaLabel.Content.ToString().PadLeft(2, '0')}";
                });

                var totalItemsCartaoCredito = parcelasAGravar.Count;
                var mainWindow = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
                var validaInicioRedeTef = GerenciadorTef.GravaReqVendaElgin(seqVenda, valorTotalCartaoCredito, totalItemsCartaoCredito > 1 ? TipoVendaTef.CreditoParcelado : TipoVendaTef.CreditoAVista, totalItemsCartaoCredito);
                // The TEF request can leave another window in front, so the process main window is
                // brought forward again.
                SetForegroundWindow(mainWindow);
                // On success the transaction is confirmed. The card brand is matched by name
                // containing the returned brand, and the last match wins. The authorization number
                // and NSU are then taken, and the step counts as done only when an authorization
                // number came back.
                if (validaInicioRedeTef)
                {
                    GerenciadorTef.ConfirmaTransacaoTefElgin();
                    Contexto.cash_bandeira_cartao.ToList().ForEach(p =>
                    {
                        if (p.nome_bandeira_cartao.Contains(GerenciadorTef.BandeiraCartao))
                            CodigoBandeiraCartao = p.codi_bandeira_cartao;
                    });
                    numeroAutorizaoElgin = GerenciadorTef.NumeroAutorizacao;
                    nsuAutorizacaoElgin = GerenciadorTef.NsuRetorno;
                    validaInicioRedeTef = !string.IsNullOrEmpty(numeroAutorizaoElgin);
                }

                if (!validaInicioRedeTef)
                {
                    gravouTodosOsRegistros = false;
                }
            }

            // The same authorization and NSU go on every code 20 row before it is saved, stopping
            // at the first failure.
            if (gravouTodosOsRegistros)
                foreach (var item in parcelasAGravar)
                {
                    item.Parcela.nume_autorizacao_meio_eletronico = numeroAutorizaoElgin;
                    item.Parcela.nume_nsu_meio_eletronico = nsuAutorizacaoElgin;

                    if (!item.GravarParcela(CodigoBandeiraCartao, CodigoInstituicaoFinanceira))
                    {
                        gravouTodosOsRegistros = false;
                        break;
                    }
                }

            var contrato = VendaAtual.ralritor_prevenda != null && VendaAtual.ralritor_prevenda.nume_contrato != 0 ? $" Contrato: {VendaAtual.ralritor_prevenda.nume_contrato}" : "";
            var parcela = (short)1;
            // Receivables are numbered 1…n in collection order, with n the number of instalments
            // that have a receivable. Those with a null or zero card brand are counted separately
            // for the note below.
            var qtdParcelasCriadas = VendaAtual.ralritor_venda_parcela.Count(p => p.cash_conta_receber != null);
            var qtdParcelasCartaoCreditoNaVenda = VendaAtual.ralritor_venda_parcela.Count(p => p.cash_conta_receber != null && (p.cash_conta_receber.codi_bandeira_cartao == null || p.cash_conta_receber.codi_bandeira_cartao == 0));
            var qtdParcelasAPIContaAzul = 1;
            foreach (var item in VendaAtual.ralritor_venda_parcela.Where(p => p.cash_conta_receber != null).ToList())
            {
                item.cash_conta_receber!.nume_parcela_total = (short)qtdParcelasCriadas;
                item.cash_conta_receber!.nume_parcela_atual = parcela;
                parcela++;

                // When more than one receivable has no card brand, each gets a note "Parcela: k/n"
                // plus the contract suffix: three such receivables under contract 12 give
                // "Parcela: 1/3 Contrato: 12" up to 3/3.
                if (qtdParcelasCartaoCreditoNaVenda > 1 && item.cash_conta_receber!.codi_bandeira_cartao.EstaNuloOuZero())
                {
                    item.cash_conta_receber!.info_adicional_boleto = $"Parcela: {qtdParcelasAPIContaAzul}/{qtdParcelasCartaoCreditoNaVenda}{contrato}";
                    qtdParcelasAPIContaAzul++;
                }
            }

            Contexto.SaveChanges();
            MensagemStatus.LimpaMensagemStatus();

            return gravouTodosOsRegistros;
        }

        /// <summary>
        /// Checks the side panel fields in order: form, modality, count, value, first due date,
        /// day. The first failure shows a message, focuses that field and stops. Only after all
        /// pass are the rows created and the count, value and total boxes cleared.
        /// </summary>
        private void GerarMultiplasParcelasButton_OnClick(object sender, RoutedEventArgs? e)
        {
            if (formaPagamentoComboBox.SelectedValue == null)
            {
                formaPagamentoComboBox.Focus();
                return;
            }

            if (FormaPagamento.codi_modalidade_venda.EstaNuloOuZero())
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, esta Forma de Pagamento não tem uma Modalidade definida.", CorFundo.VERMELHO, 0);
                formaPagamentoComboBox.Focus();
                return;
            }

            var codigoMeioDePagamento = (sbyte)FormaPagamento.codi_modalidade_venda!;

            short.TryParse(qtdeParcelasTextBox.Text, out var parcelas);
            if (parcelas == 0)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario} informe a quantidade de parcelas.", CorFundo.VERMELHO, 0);
                qtdeParcelasTextBox.Focus();
                return;
            }

            // A count above 1 is accepted only for DuplicataEletronica, Cnab240Banrisul,
            // CartaoCredito and PixCobranca; any other modality resets the count to 1 and stops.
            if (parcelas > 1 && codigoMeioDePagamento != (short)EModalidade.DuplicataEletronica && codigoMeioDePagamento != (short)EModalidade.Cnab240Banrisul && codigoMeioDePagamento != (short)EModalidade.CartaoCredito && codigoMeioDePagamento != (short)EModalidade.PixCobranca)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario} este Meio de Pagamento permite\n SOMENTE 1 parcela.", CorFundo.AMARELO, 0);
                qtdeParcelasTextBox.Text = "1";
                qtdeParcelasTextBox.Focus();
                return;
            }

            var valorParcela = 0.00m;
            decimal.TryParse(valorParcelaTextBox.Text.Replace(".", ""), out valorParcela);
            if (valorParcela == 0)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario} informe o Valor de cada parcela.", CorFundo.VERMELHO, 0);
                valorParcelaTextBox.Focus();
                return;
            }

            var vencimentoParcela = new DateTime();
            if (!DateTime.TryParse(vencimentoTextBox.Text, out vencimentoParcela))
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario} informe o Vencimento da 1ª parcela.", CorFundo.VERMELHO, 0);
                vencimentoTextBox.Focus();
                return;
            }

            // The day of month must be 1 to 30, so 31 is rejected and later due dates in
            // CriaMultiplasParcelas fall on that day or the month's last day.
            short.TryParse(diaDoVencimentoTextBox.Text, out var diaDoVencimento);
            if (diaDoVencimento == 0 || diaDoVencimento > 30)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario} o dia do Vencimento deve ser de 1 a 30", CorFundo.VERMELHO, 0);
                diaDoVencimentoTextBox.Focus();
                return;
            }

            MensagemStatus.ExibeStatus("Aguarde, estou gerando as parcelas...", CorFundo.ALARAJANDO);
            CriaMultiplasParcelas(codigoMeioDePagamento, valorParcela, parcelas, diaDoVencimento, vencimentoParcela);

            var textBoxes = new System.Windows.Controls.TextBox[] {  qtdeParcelasTextBox, valorParcelaTextBox, valorTotalTextBox };

            textBoxes.ToList().ForEach(t => { t.Text = ""; });

            incluirButton.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Loads the chosen payment form into FormaPagamento and prefills the side panel. The first
        /// due date is reset to the sale date and made non-editable, and the total is set to the
        /// open balance when it is positive. An unknown code returns without changing anything.
        /// </summary>
        private void FormaPagamentoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (formaPagamentoComboBox == null)
                return;

            if (formaPagamentoComboBox.SelectedValue == null)
                formaPagamentoComboBox.SelectedValue = FormaPagamento.codi_forma_pagamento;

            var codigoFormarPagto = (short)0;
            short.TryParse(formaPagamentoComboBox.SelectedValue.ToString(), out codigoFormarPagto);

            var formaPagamento = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == codigoFormarPagto);
            if (formaPagamento == null)
                return;

            FormaPagamento = formaPagamento;

            vencimentoTextBox.defineEditavel(false);
            vencimentoTextBox.Text = VendaAtual.data_venda!.Value.ToShortDateString();

            var valorAReceber = (VendaAtual.valo_liquido ?? 0) - VendaAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela);
            if (valorAReceber > 0)
                valorTotalTextBox.Text = string.Format("{0:n2}", Math.Round((decimal)valorAReceber, 2));

            // The count comes from the form (1 when null or zero) but is forced to 1 outside the
            // four multi-instalment modalities. The value is the balance divided by it: 100 over 3
            // shows 33.33.
            var tempParcelas = FormaPagamento.nume_parcelas.EstaNuloOuZero() ? (short)1 : FormaPagamento.nume_parcelas!.Value;
            sbyte.TryParse(FormaPagamento.codi_modalidade_venda.ToString(), out var codigoMeioDePagamento);
            if (codigoMeioDePagamento != (short)EModalidade.DuplicataEletronica && codigoMeioDePagamento != (short)EModalidade.Cnab240Banrisul && codigoMeioDePagamento != (short)EModalidade.CartaoCredito && codigoMeioDePagamento != (short)EModalidade.PixCobranca)
                tempParcelas = 1;

            qtdeParcelasTextBox.Text = tempParcelas.ToString();
            valorParcelaTextBox.Text = string.Format("{0:n2}", Math.Round((decimal)valorAReceber / tempParcelas, 2));

            // Modalities without due dates hide both date panels. Dated modalities set the first
            // due date to the sale date plus the first interval and show the panels, except
            // DuplicataEletronica, which keeps them hidden. Other modalities leave the panels as
            // they were.
            switch (codigoMeioDePagamento)
            {
                case (sbyte)EModalidade.ValeHaver:
                case (sbyte)EModalidade.EntradaDinheiroOuCartao:
                case (sbyte)EModalidade.SaidaDinheiroOuCartao:
                case (sbyte)EModalidade.InformacaoCartao:
                case (sbyte)EModalidade.CartaoCreditoComConciliacaoMaquinaLoja:
                case (sbyte)EModalidade.SenhaOuReceptor:
                case (sbyte)EModalidade.CartaoDebitoSemConciliacaoMaquinaLoja:
                case (sbyte)EModalidade.DepositoConta:
                    dataBaseVencimentoStackPanel.Visibility = dataPrimeiroVencimentoStackPanel.Visibility = Visibility.Collapsed;
                    break;
                case (sbyte)EModalidade.Duplicada:
                case (sbyte)EModalidade.DuplicataEletronica:
                case (sbyte)EModalidade.Cnab240:
                case (sbyte)EModalidade.Cnab240Banrisul:
                case (sbyte)EModalidade.Cnab240Bancredi:
                case (sbyte)EModalidade.CartaoDebito:
                case (sbyte)EModalidade.CartaoCredito:
                case (sbyte)EModalidade.PixBoleto:
                case (sbyte)EModalidade.PixBoletoCNAB:
                    // A computed day 31 is pushed one day forward, to the 1st of the next month,
                    // so the date stays within the 1–30 day range that generation accepts.
                    var dia = VendaAtual.data_venda!.Value.AddDays(FormaPagamento.dias_intervalo_primeira ?? 0);
                    if (dia.Day == 31) dia = dia.AddDays(1);
                    vencimentoTextBox.Text = dia.ToShortDateString();
                    if (codigoMeioDePagamento == (short)EModalidade.DuplicataEletronica)
                        dataBaseVencimentoStackPanel.Visibility = dataPrimeiroVencimentoStackPanel.Visibility = Visibility.Collapsed;
                    else
                        dataBaseVencimentoStackPanel.Visibility = dataPrimeiroVencimentoStackPanel.Visibility = Visibility.Visible;
                    break;
            }

            // Takes the first two characters of the short date text, which is the day only when
            // the culture's short date starts with a two-digit day.
            diaDoVencimentoTextBox.Text = vencimentoTextBox.Text.Substring(0, 2);
        }

        /// <summary>
        /// Switches to per-instalment entry: the total box is disabled and reset to 0,00, so
        /// calculaParcelaOuTotalTextBox_TextChanged derives the total from the instalment value.
        /// With no form chosen, a simulated Down key is sent and the combo is focused.
        /// </summary>
        private void informarParcelaButton_OnClick(object sender, RoutedEventArgs e)
        {
            valorTotalTextBox.IsEnabled = false;
            valorParcelaTextBox.IsEnabled = true;

            valorTotalTextBox.Text = "0,00";

            if (formaPagamentoComboBox.SelectedValue == null)
            {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Down);

                formaPagamentoComboBox.Focus();
            }
            else
                valorParcelaTextBox.Focus();
        }

        /// <summary>
        /// Switches to total entry: the value box is disabled and reset, so the value is derived
        /// from total / count. Focus goes to the count when it is 0, otherwise to the total.
        /// </summary>
        private void informarTotalButton_OnClick(object sender, RoutedEventArgs e)
        {
            valorTotalTextBox.IsEnabled = true;
            valorParcelaTextBox.IsEnabled = false;

            valorParcelaTextBox.Text = "0,00";

            if (formaPagamentoComboBox.SelectedValue == null)
            {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Down);

                formaPagamentoComboBox.Focus();
            }
            else
            {
                var codigoDigitado = (short)0;
                short.TryParse(qtdeParcelasTextBox.Text, out codigoDigitado);
                if (codigoDigitado == 0)
                    qtdeParcelasTextBox.Focus();
                else
                    valorTotalTextBox.Focus();
            }
        }

        /// <summary>
        /// The enabled box decides the direction. In total mode, a change to the count or total
        /// sets the value to round(total / count): 100 over 3 gives 33.33. In value mode, a change
        /// to the value sets the total from value × count against the open balance.
        /// </summary>
        private void calculaParcelaOuTotalTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            short parcela;
            short.TryParse(qtdeParcelasTextBox.Text, out parcela);

            decimal.TryParse(valorTotalTextBox.Text, out var valorInformado);

            if ((sender == qtdeParcelasTextBox) || (sender == valorTotalTextBox))
                if ((parcela > 0) && !valorParcelaTextBox.IsEnabled)
                    valorParcelaTextBox.Text = string.Format("{0:n2}", Math.Round(valorInformado / parcela, 2));

            if (sender == valorParcelaTextBox)
            {
                decimal.TryParse(valorParcelaTextBox.Text, out var valorParcelaDigitado);
                valorInformado = Math.Round(valorParcelaDigitado * parcela, 2);

                // Balance 100 with 3 × 33.33 = 99.99 is within tolerance, so the total shows 100
                // and generation gives the last row 33.34. Three instalments of 30 = 90 leave 10
                // open, so the total shows 90.
                var valorAReceber = (VendaAtual.valo_liquido ?? 0) - VendaAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela) ?? 0;
                // The total takes the typed instalments when the shortfall exceeds 0.12, else the
                // larger of the balance and the typed instalments. This tolerance lets small
                // rounding gaps from per-instalment cents stand.
                if (!(valorTotalTextBox.IsEnabled) && ((valorAReceber - valorInformado) > (decimal).120 || valorInformado == 0))
                    valorTotalTextBox.Text = string.Format("{0:n2}", (valorInformado == 0 ? valorAReceber : valorInformado));
                else if (!(valorTotalTextBox.IsEnabled))
                    valorTotalTextBox.Text = string.Format("{0:n2}", Math.Max(valorAReceber, valorInformado));
            }
        }

        /// <summary>
        /// Rebuilds the first due date from the typed day and the current date's month and year, as
        /// day/month/year. A day that does not parse into a valid date, such as 31 in a 30-day
        /// month, leaves the date unchanged.
        /// </summary>
        private void diaDoVencimentoTextBox_SelectionChanged(object sender, RoutedEventArgs e)
        {
            short.TryParse(diaDoVencimentoTextBox.Text, out var dia);
            DateTime.TryParse(vencimentoTextBox.Text, out var dataSelecionada);
            var dataCompleta = "";

            if (DateTime.TryParse(vencimentoTextBox.Text, out dataSelecionada))
                dataCompleta = $"{dia}/{dataSelecionada.Month}/{dataSelecionada.Year}";

            if (DateTime.TryParse(dataCompleta, out dataSelecionada))
                vencimentoTextBox.Text = dataSelecionada.ToShortDateString();
        }

        /// <summary>
        /// Entering the combo shows the generate and include buttons and refreshes the totals. It
        /// reselects the current form, and when editable reloads the list with active forms only,
        /// restoring the selection afterwards.
        /// </summary>
        private void FormaPagamentoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            GerarMultiplasParcelasButton.Visibility = incluirButton.Visibility = Visibility.Visible;

            AtualizaTotalizadores(0);

            formaPagamentoComboBox.SelectedValue = FormaPagamento.codi_forma_pagamento;

            if (!formaPagamentoComboBox.IsReadOnly)
            {
                var tempId = formaPagamentoComboBox.SelectedValue;
                formaPagamentoComboBox.ItemsSource = new FormasPagamentoItem(p => !p.stat_inativa).ListaItens;
                formaPagamentoComboBox.SelectedValue = tempId;
            }

            // Rows whose save button still shows are pending, and they are removed, so returning
            // to the form choice discards unsaved rows.
            parcelasStackPanel.Children.Cast<ParcelaItem>().Where(p => p.gravarButton.Visibility == Visibility.Visible).ToList().ForEach(q => parcelasStackPanel.Children.Remove(q));
        }

        /// <summary>
        /// Acts only when focus moves to totalButton. A zero value switches to total entry.
        /// Otherwise focus goes to the day box when dates are shown, or to the save button.
        /// </summary>
        private void valorParcelaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!ReferenceEquals(e.NewFocus, totalButton))
                return;

            decimal.TryParse(valorParcelaTextBox.Text, out var valorParcelaDigitado);

            if (valorParcelaDigitado == 0)
            {
                valorTotalTextBox.IsEnabled = true;
                valorParcelaTextBox.IsEnabled = false;

                valorTotalTextBox.Focus();
            }
            else
            {
                if (dataBaseVencimentoStackPanel.Visibility == Visibility.Visible)
                    diaDoVencimentoTextBox.Focus();
                else
                    GravarMultiplasParcelasButton.Focus();
            }

            // A simulated Tab follows the focus change made above.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Acts only when focus moves to a TitaniumButton. The total is set to the open balance
        /// when it is positive.
        /// </summary>
        private void qtdeParcelasTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
            {
                var valorAReceber = (VendaAtual.valo_liquido ?? 0) - VendaAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela) ?? 0;
                if (valorAReceber > 0)
                    valorTotalTextBox.Text = string.Format("{0:n2}", Math.Round(valorAReceber, 2));

                // In per-instalment mode the value becomes balance / count (100 over 4 gives
                // 25.00) and the total is rewritten before the value box is focused. In total mode
                // the total box is focused.
                if (valorParcelaTextBox.IsEnabled)
                {
                    short.TryParse(qtdeParcelasTextBox.Text, out var qtd);
                    if (qtd > 0 && valorAReceber > 0)
                        valorParcelaTextBox.Text = string.Format("{0:n2}", Math.Round(valorAReceber / qtd, 2));

                    valorTotalTextBox.Text = string.Format("{0:n2}", Math.Round(valorAReceber, 2));

                    valorParcelaTextBox.Focus();
                }
                else
                    valorTotalTextBox.Focus();
            }
        }

        private void FormaPagamentoButton_OnClick(object sender, RoutedEventArgs e)
        {
            formaPagamentoComboBox.Focus();
        }

        /// <summary>
        /// Opens the payment form lookup as a modal popup over this window, with the combo as the
        /// target for the chosen item and FormasPagamentoItem as its item type.
        /// </summary>
        private void FormaPagamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new Cash.Cadastro.FormaPagamento.ListaFormaPagamento
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = formaPagamentoComboBox,
                    TipoComboBoxItem = typeof(FormasPagamentoItem)
                }
            };

            new Popup(lista, GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Entering the count refreshes the totals, discards pending rows the same way as entering
        /// the form combo, and shows the generate button again.
        /// </summary>
        private void QtdeParcelasTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            AtualizaTotalizadores(0);

            parcelasStackPanel.Children.Cast<ParcelaItem>().Where(p => p.gravarButton.Visibility == Visibility.Visible).ToList().ForEach(q => parcelasStackPanel.Children.Remove(q));

            GerarMultiplasParcelasButton.Visibility = Visibility.Visible;
        }
    }
}
