/*
 * Displays one sale with its sold items and traces the money flow of its installments.
 * CarregaExibeVendaRalritor loads a sale by code, builds a flat list of registered and
 * non-registered items and opens it in a modal popup. When the detail grid is loaded, it fills its
 * summary labels from the view's current sale. RastrearFinanceiroVendaRalritor, called from the
 * trace button or directly, follows each installment through the cash register, receivables,
 * additions, deductions and receipts. It builds rows with a running balance and fills the static
 * totals before opening the trace dialog. The context and view are static, so all instances and
 * both static methods share whichever was assigned last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Cash.VendaRalritor;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.VendaRalritor
{
    /// <summary>
    /// Lógica interna para GridDetalheVendaRalritor.xaml
    /// </summary>
    public partial class GridDetalheVendaRalritor : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Static, so OnLoaded, ViewAtual and the trace button read the view of the most recently
        /// constructed grid, even from an earlier instance.
        /// </summary>
        private static System.Windows.Data.BindingListCollectionView View;
        /// <summary>
        /// Set by the constructor and by CarregaExibeVendaRalritor; OnLoaded uses it to look up the
        /// responsible user's name.
        /// </summary>
        public static CashEntidades Contexto;

        /// <summary>
        /// Totals of the last financial trace. RastrearFinanceiroVendaRalritor zeroes and refills
        /// them on every call before the trace dialog is created, so they describe only the most
        /// recent sale traced.
        /// </summary>
        public static decimal ValorTotalParcelas;
        public static decimal ValorTotalAcrescimos;
        public static decimal ValorTotalDeducoes;
        public static decimal ValorTotalRecebido;
        public static decimal ValorTotalReceber;

        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Cash_Venda_RalritorTL;
            }
        }

        //Método inicializador do modulo
        public GridDetalheVendaRalritor(CashEntidades contexto, System.Windows.Data.BindingListCollectionView view, List<Object> listaItensVendidos)
        {
            Contexto = contexto;

            // The context is shared statically with the trace and the loader, so each newly opened
            // detail replaces it for everyone. The fields show the sale that the view holds.
            DataContext = view;

            // DataContext is already set when InitializeComponent creates the XAML bindings, so
            // they resolve against the view from the start.
            InitializeComponent();

            // The items grid does not bind to the view; it shows the flat list built by the
            // caller, which mixes registered and non-registered items.
            itensVendaDataGrid.ItemsSource = listaItensVendidos;

            View = view;
        }

        private List<string> _erros;
        public List<string> ErrosValidacao { get => _erros; set => _erros = value; }

        public System.Windows.Data.BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public System.Windows.Controls.Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return vendedorTextBox; }
        }

        /// <summary>
        /// Fills the summary labels, which are not bound, from the view's current sale when the
        /// control loads; CurrentItem is expected to be a ralritor_venda.
        /// </summary>
        private void GridDetalheVenda_OnLoaded(object sender, RoutedEventArgs e)
        {
            ralritor_venda itemAtual = View.CurrentItem as ralritor_venda;

            // A sale in situation F gets a read-only date field; in any other situation the field
            // stays as declared in XAML.
            if ((View.CurrentItem as ralritor_venda).situ_venda == "F")
                dataVendaTextBox.IsEnabled = false;

            valorBrutoLabel.Content = String.Format("{0:###,###,##0.00}", itemAtual.valo_bruto);
            valorLiquidoLabel.Content = String.Format("{0:###,###,##0.00}", itemAtual.valo_liquido);

            // Sum over a nullable selector skips nulls and yields 0 when the sale has no
            // installments.
            Decimal? valorTotalPagamentos = itemAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela);

            valorPagoLabel.Content = String.Format("{0:###,###,##0.00}", valorTotalPagamentos);
            // Example: with a net of 100, installments totalling 120 show Troco and 20, and
            // installments of 80 show Valor a Pagar and 20; the absolute difference below gives
            // the amount either way.
            tipoPagarTrocoLabel.Content = valorTotalPagamentos >= itemAtual.valo_liquido ? "Troco" : "Valor a Pagar";
            valorPagarTrocoLabel.Content = String.Format("{0:###,###,##0.00}", Math.Abs(((View.CurrentItem as ralritor_venda).valo_liquido - valorTotalPagamentos).Value));
            // Whole quantities print without decimals and fractional ones with three: 3 prints as
            // 3, and 2.5 prints with three decimal places.
            totalItensLabel.Content = itemAtual.qtde_unidades_vendidas.ToString(Math.Round(itemAtual.qtde_unidades_vendidas, 0) == itemAtual.qtde_unidades_vendidas ? "n0" : "n3");
            numeroVendaLabel.Content = itemAtual.nume_venda_empresa;

            // With a responsible user, the name comes from the user table and falls back to the
            // numeric code when no row matches, and the number and status labels turn red for
            // situation C and green otherwise. Without one, the logged-in user is shown and the
            // colours stay as declared.
            if (!itemAtual.codi_usuario_responsavel.EstaNuloOuZero())
            {
                var usuarioVenda = Contexto.sistema_usuario.FirstOrDefault(p => p.codi_usuario == itemAtual.codi_usuario_responsavel);
                usuarioLabel.Content = usuarioLabel != null && usuarioVenda != null ? usuarioVenda.nome_usuario : itemAtual.codi_usuario_responsavel.ToString();
                numeroVendaLabel.Background = statusVenda.Background = itemAtual.situ_venda == "C" ? Brushes.Red : Brushes.Green;
                numeroVendaLabel.Foreground = statusVenda.Foreground = Brushes.Yellow;
            }
            else
                usuarioLabel.Content = Login.UsuarioRegistrado.nome_usuario;

            // When both couvert and service fee are empty, the whole block collapses. Otherwise
            // only the empty one is hidden, and Hidden keeps its space, so the remaining panel
            // stays in place.
            if (itemAtual.qtde_pessoas_couvert.EstaNuloOuZero() && itemAtual.valo_taxa_servico.EstaNuloOuZero())
                couvertTaxaServicoStackPanel.Visibility = Visibility.Collapsed;
            else
            {
                if (itemAtual.qtde_pessoas_couvert.EstaNuloOuZero())
                    CouvertArtisticoStackPanel.Visibility = Visibility.Hidden;
                if (itemAtual.valo_taxa_servico.EstaNuloOuZero())
                    TaxaServicoStackPanel.Visibility = Visibility.Hidden;
            }

            // The combo is filled only with relationships matching the sale's client code, so it
            // lists that client alone.
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente, "").ListaItens;
        }

        /// <summary>
        /// These IDetalheGrid hooks carry no logic here: InicializaNovo and AlteracaoEncerrada do
        /// nothing, AntesDeGravar returns false and the other three return true.
        /// </summary>
        public void InicializaNovo(Object itemPrevio)
        {
        }

        public bool AntesDeGravar()
        {
            return false;
        }

        public bool DepoisDeGravar(bool isInsercao, Object item)
        {
            return (true);
        }

        public bool AoCancelar()
        {
            return (true);
        }

        public bool AoAlterarOuIncluir()
        {
            return (true);
        }

        public void AlteracaoEncerrada()
        {
        }

        /// <summary>
        /// Loads a sale by code into the given context, which also becomes the shared static
        /// context, and opens it in a modal popup owned by owner. A code with no matching sale
        /// shows an alert and returns without opening anything.
        /// </summary>
        public static void CarregaExibeVendaRalritor(Int32 codigoVenda, CashEntidades contexto, Window owner)
        {
            Contexto = contexto;

            ralritor_venda vendaAtual = Contexto.ralritor_venda.FirstOrDefault(p => p.codi_venda == codigoVenda);

            if (vendaAtual == null)
            {
                MensagemAlerta.Exibe("Venda NÃO LOCALIZADA.", CorFundo.Azul, 0);

                return;
            }

            List<Object> listaItensVendidos = new List<Object>();

            // ToList loads the items before the loop runs its own lookups on the same context. For
            // each item, the product supplies name and barcode; with no product code or no
            // matching product, the name stays " ???" and the barcode stays empty.
            foreach (ralritor_venda_item itemVendido in Contexto.ralritor_venda_item.Where(p => p.codi_venda == vendaAtual.codi_venda).ToList())
            {
                String descricaoItemVendido = " ???";
                String numeroCodigoBarrasItemVendido = "";

                if (!itemVendido.codi_produto.EstaNuloOuZero())
                {
                    var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemVendido.codi_produto);

                    if (produto != null)
                    {
                        descricaoItemVendido = produto.nome_produto;
                        numeroCodigoBarrasItemVendido = produto.codi_barras.ToString();
                    }
                }

                var unidade = Contexto.geral_unidade_medida.FirstOrDefault(p => (Int32)p.codi_unidade_medida == itemVendido.codi_unidade_medida);

                // Net is total minus discount: a total of 50 and a discount of 5 give 45. The
                // nullable amounts are read with Value, so each must be present.
                listaItensVendidos.Add(new DetalheVendaRalritor.ItemVendido()
                {
                    numeroCodigoBarras = numeroCodigoBarrasItemVendido,
                    nomeProduto = descricaoItemVendido,
                    unidadeMedida = unidade.unid_medida,
                    qtdeVendida = itemVendido.qtde_produto.Value,
                    valorUnitario = itemVendido.valo_unitario.Value,
                    valorBruto = itemVendido.valo_total.Value,
                    valorDesconto = itemVendido.valo_desconto.Value,
                    percentualDesconto = itemVendido.perc_desconto.Value,
                    valorLiquido = (itemVendido.valo_total - itemVendido.valo_desconto).Value
                });
            }

            // Non-registered items have no product row: their description comes from the item
            // itself, and the barcode column shows NÃO CAD.
            foreach (var itemNCad in Contexto.ralritor_venda_item_nao_cad.Where(p => p.codi_venda == vendaAtual.codi_venda).ToList())
            {
                var unidade = Contexto.geral_unidade_medida.FirstOrDefault(p => (Int32)p.codi_unidade_medida == itemNCad.codi_unidade_medida);

                listaItensVendidos.Add(new DetalheVendaRalritor.ItemVendido()
                {
                    numeroCodigoBarras = "NÃO CAD",
                    nomeProduto = itemNCad.desc_produto_servico,
                    unidadeMedida = unidade.unid_medida,
                    qtdeVendida = itemNCad.qtde_produto,
                    valorUnitario = itemNCad.valo_unitario,
                    valorBruto = itemNCad.valo_total,
                    valorDesconto = itemNCad.valo_desconto,
                    percentualDesconto = itemNCad.perc_desconto,
                    valorLiquido = itemNCad.valo_total - itemNCad.valo_desconto
                });
            }

            // The list, with registered items first and non-registered ones after, goes to
            // DetalheVendaRalritor together with the loaded sale; ShowDialog blocks until the
            // popup closes.
            DetalheVendaRalritor grid = new DetalheVendaRalritor(Contexto, vendaAtual, listaItensVendidos);

            Popup gridPopup = new Popup(grid, owner);

            gridPopup.ShowDialog();
        }

        /// <summary>
        /// Builds the financial trail of a sale in its own context, which is disposed only after
        /// the dialog closes.
        /// </summary>
        public static void RastrearFinanceiroVendaRalritor(int codigoVenda)
        {
            using (CashEntidades contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                // First throws when the sale code does not exist. CarregaExibeVendaRalritor instead
                // reports a missing sale with a message.
                ralritor_venda venda = contexto.ralritor_venda.First(p => p.codi_venda == codigoVenda);

                List<DetalheVendaRalritor.ItemRastroParcela> listaRastreamento = new List<DetalheVendaRalritor.ItemRastroParcela>();

                int numeroParcela = 1;
                decimal saldoTotal = 0;

                // Reset here so that amounts from a previous trace do not carry into this one.
                ValorTotalParcelas = 0;
                ValorTotalAcrescimos = 0;
                ValorTotalDeducoes = 0;
                ValorTotalRecebido = 0;
                ValorTotalReceber = 0;

                // Installments are walked in due-date order and numbered from 1 in that order.
                foreach (var parcela in venda.ralritor_venda_parcela.OrderBy(p => p.data_vencimento))
                {
                    ValorTotalParcelas += parcela.valo_parcela ?? 0;

                    listaRastreamento.Add(new DetalheVendaRalritor.ItemRastroParcela() { historico = numeroParcela + "ª  P A R C E L A    Vencimento:" + parcela.data_vencimento.Value.ToShortDateString(), saldoAReceber = parcela.valo_parcela.Value });

                    // saldoTotal is reassigned, not added to, so the balance column restarts at
                    // each installment's value and is per installment, not cumulative across the
                    // sale.
                    saldoTotal = parcela.valo_parcela.Value;

                    numeroParcela++;

                    // Cash-register movements tied to the installment: an entry lowers the balance
                    // and an exit raises it. Example: an installment of 100 with an entry of 100
                    // leaves 0, and a following exit of 30 brings it back to 30, while the row
                    // shows the movement as a positive value.
                    if (!parcela.codi_caixa_diario.EstaNuloOuZero())
                    {
                        var caixaDiarios = contexto.cash_caixa_diario.Where(p => p.codi_caixa_diario == parcela.codi_caixa_diario);

                        foreach (var caixaDiario in caixaDiarios)
                        {
                            var historicoFinal = (caixaDiario.tipo_movimento == "E" ? "ENTRADA " : "SAÍDA") + " NO CAIXA DIÁRIO Nº " + caixaDiario.codi_caixa_diario_controle + " Lançto " + caixaDiario.codi_caixa_diario + " - " + caixaDiario.hist_movimento;

                            saldoTotal = saldoTotal + (caixaDiario.tipo_movimento == "E" ? - caixaDiario.valo_movimento : caixaDiario.valo_movimento).Value;

                            // Entries add to ValorTotalRecebido and exits subtract from it, in
                            // step with the running balance.
                            ValorTotalRecebido += (caixaDiario.tipo_movimento == "E" ? caixaDiario.valo_movimento : - caixaDiario.valo_movimento) ?? 0;

                            listaRastreamento.Add(new DetalheVendaRalritor.ItemRastroParcela() { dataMovimento = caixaDiario.data_movimento.Value, historico = historicoFinal , valorMovimento = (Decimal)caixaDiario.valo_movimento, saldoAReceber = saldoTotal });
                        }
                    }

                    // Each linked receivable first adds a zero-value row for the document; its
                    // additions, grouping and receipts follow, and the balance carries forward
                    // through them.
                    if (!parcela.codi_conta_receber.EstaNuloOuZero())
                    {
                        var contasReceber = contexto.cash_conta_receber.Where(p => p.codi_conta_receber == parcela.codi_conta_receber).ToList();

                        foreach (var itemContaReceber in contasReceber)
                        {
                            var historico = "LANÇTO NO CONTAS A RECEBER Nº " + itemContaReceber.codi_conta_receber + " - " + itemContaReceber.obse_documento + "VENCTO. " + itemContaReceber.data_vencimento.Value.ToShortDateString();

                            listaRastreamento.Add(new DetalheVendaRalritor.ItemRastroParcela() { dataMovimento = itemContaReceber.data_emissao.Value, historico = historico, valorMovimento = 0, saldoAReceber = saldoTotal });

                            foreach (var itemDedAcr in itemContaReceber.cash_conta_receber_dedu_acres)
                            {
                                historico = (itemDedAcr.tipo_dedu_acres == "M" ? "MULTA POR ATRASO" : itemDedAcr.tipo_dedu_acres == "J" ? "JUROS POR ATRASO" : itemDedAcr.tipo_dedu_acres == "A" ? "ACRÉSCIMOS" : "DEDUÇÃO");

                                // Types M, J and A (fine, interest, addition) raise the balance
                                // and ValorTotalAcrescimos; any other type counts as a deduction
                                // and lowers it. Example: from a balance of 100, a fine of 2 and a
                                // deduction of 5 leave 97.
                                if ("MJA".Contains(itemDedAcr.tipo_dedu_acres))
                                {
                                    saldoTotal = saldoTotal + itemDedAcr.valo_dedu_acres;
                                    ValorTotalAcrescimos += itemDedAcr.valo_dedu_acres;
                                }
                                else
                                {
                                    saldoTotal = saldoTotal - itemDedAcr.valo_dedu_acres;
                                    ValorTotalDeducoes += itemDedAcr.valo_dedu_acres;
                                }

                                listaRastreamento.Add(new DetalheVendaRalritor.ItemRastroParcela() { dataMovimento = itemDedAcr.data_dedu_acres.Value, historico = historico, valorMovimento = itemDedAcr.valo_dedu_acres, saldoAReceber = saldoTotal });
                            }

                            // A grouping only adds a zero-value informational row; when no
                            // grouping row matches the code, nothing is added.
                            if (!itemContaReceber.codi_agrupamento.EstaNuloOuZero())
                            {
                                var agrupamentoContaReceber = contexto.cash_agrupamento_conta_receber.FirstOrDefault(p => p.codi_agrupamento_conta_receber == itemContaReceber.codi_agrupamento);

                                if (agrupamentoContaReceber != null)
                                {
                                    var historicoFinal = "INCLUÍDA NO AGRUPAMENTO Nº " + agrupamentoContaReceber.codi_agrupamento_conta_receber + " DE " + agrupamentoContaReceber.data_agrupamento + " " + agrupamentoContaReceber.geral_relacionamento;

                                    listaRastreamento.Add(new DetalheVendaRalritor.ItemRastroParcela() { dataMovimento = agrupamentoContaReceber.data_agrupamento, historico = historicoFinal, valorMovimento = 0, saldoAReceber = saldoTotal });
                                }
                            }

                            // Each receipt lowers the balance and adds to ValorTotalRecebido. The
                            // text names the first source found, checked in order: cash register,
                            // then cheque, then current account; when none is found, it reads only
                            // RECEBIMENTO.
                            foreach (var itemRecebto in itemContaReceber.cash_conta_receber_recebimento)
                            {
                                var dataPagto = itemRecebto.data_recebimento;
                                var valorPagto = itemRecebto.valo_recebimento ?? 0;

                                var historicoFinal = "RECEBIMENTO ";

                                if (itemRecebto.cash_caixa_diario.Any())
                                {
                                    var itemCaixaDiario = contexto.cash_caixa_diario.FirstOrDefault(p => p.codi_conta_receber_recebimento == itemRecebto.codi_conta_receber_recebimento);

                                    historicoFinal += "NO CAIXA DIÁRIO nº " + itemCaixaDiario.codi_caixa_diario_controle + " Lançto " + itemCaixaDiario.codi_caixa_diario;
                                }
                                else if (itemRecebto.cash_cheque_recebido.Any())
                                {
                                    var itemCheque = contexto.cash_cheque_recebido.FirstOrDefault(p => p.codi_conta_receber_recebimento == itemRecebto.codi_conta_receber_recebimento);

                                    historicoFinal += "COM CHEQUE nº " + itemCheque.nume_cheque + " Emitente " + itemCheque.nome_emitente + " Bom Para " + itemCheque.data_vencimento + " Lançto " + itemCheque.codi_cheque;
                                }
                                else if (itemRecebto.cash_conta_corrente.Any())
                                {
                                    var itemContaCorrente = contexto.cash_conta_corrente.First(p => p.codi_conta_receber_recebimento == itemRecebto.codi_conta_receber_recebimento);

                                    // Bank-or-cash type B is described as a bank account; any
                                    // other type is described as a cash box.
                                    historicoFinal += "CRÉDITO " + (itemContaCorrente.cash_banco_caixa.tipo_banco_caixa == "B" ? "NA CONTA" : "NO CAIXA") + " " + itemContaCorrente.cash_banco_caixa.nume_codigo_reduzido + "-" + itemContaCorrente.cash_banco_caixa.nome_banco_caixa + " Lançto " + itemContaCorrente.codi_conta_corrente;
                                }

                                saldoTotal -= valorPagto;
                                ValorTotalRecebido += valorPagto;

                                listaRastreamento.Add(new DetalheVendaRalritor.ItemRastroParcela() { dataMovimento = (DateTime)dataPagto, historico = historicoFinal, valorMovimento = valorPagto, saldoAReceber = saldoTotal });
                            }
                        }
                    }
                }

                // Example: installments of 300, additions of 10, deductions of 5 and 200 received
                // give 105 still to receive.
                ValorTotalReceber = ValorTotalParcelas + ValorTotalAcrescimos - ValorTotalDeducoes - ValorTotalRecebido;

                // The static totals are final before the dialog is built; the dialog itself
                // receives only the rows.
                RastreamentoFinanceiro gridPopup = new RastreamentoFinanceiro(listaRastreamento);

                gridPopup.ShowDialog();
            }
        }

        /// <summary>
        /// Dims the host's cancel button while the modal trace is open; because ShowDialog blocks,
        /// the opacity goes back to 1 only after the trace window closes.
        /// </summary>
        private void rastrearFinanceiroButton_Click(object sender, RoutedEventArgs e)
        {
            (this.TryFindParent<DetalheBase>()).cancelarButton.Opacity = 0.3;

            // The trace takes the sale code from the static view and runs in a fresh context, not
            // in the shared Contexto.
            ralritor_venda venda = View.CurrentItem as ralritor_venda;

            RastrearFinanceiroVendaRalritor(venda.codi_venda);

            (this.TryFindParent<DetalheBase>()).cancelarButton.Opacity = 1;
        }
    }
}
