/*
 * Builds the instalment rows for paying a workshop service order and keeps its paid and
 * outstanding totals current. When the order has no instalments, the constructor splits the net
 * value over the payment form's instalment count, with an optional cash down payment row first.
 * Otherwise it rebuilds rows from the existing instalments, and in both cases it adds a row for
 * any balance still unpaid. Each row's save event refreshes the totals, then fills or focuses the
 * following row, so entry flows from first row to last. AtualizaTotalizadores derives its labels
 * from the order's instalments collection and refreshes the owner's detail grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using Ralritor.Movimento;

namespace Ralritor.Movimento.OrdemServicoOficina
{
    
    public partial class SelecaoParcelas
    {
        public cash_forma_pagamento FormaPagamento;
        public ralritor_o_s_oficina OrdemServicoAtual;
        public RalritorEntidades Contexto;
        public bool pagamentoFinalizado;

        public Dictionary<ChaveCompostaRateio, decimal> ProporcaoRateio;

        /// <summary>
        /// The instalments the dialog holds, those of its rows already saved, in the order shown;
        /// the order's detail puts them back on the order when the dialog closes.
        /// </summary>
        public IEnumerable<ralritor_o_s_oficina_parcela> Parcelas
        {
            get { return parcelasStackPanel.Children.OfType<ParcelaItem>().Where(p => p.gravarButton.Visibility != System.Windows.Visibility.Visible).Select(p => p.Parcela); }
        }

        public SelecaoParcelas(
            ralritor_o_s_oficina ordemServicoAtual,
            RalritorEntidades contexto)
        {
            pagamentoFinalizado = false;

            InitializeComponent();

            Contexto = contexto;
            OrdemServicoAtual = ordemServicoAtual;

            // First throws when no payment form matches the order's code, so the dialog cannot
            // open without one.
            FormaPagamento = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == OrdemServicoAtual.codi_forma_pagamento);
            // Static property on the row type, set to true when the access point's prov_tef is 0.
            MeioDePagamentoItem.OcultaMeioDePagamentoTef = PontoDeAcesso.prov_tef == 0;

            // Caso não contenha nenhuma parcela, será criado a quantidade de parcelas definida na parametrização
            if (!ordemServicoAtual.ralritor_o_s_oficina_parcela.Any())
            {
                // A null or zero instalment count falls back to a single instalment.
                var quantidadeParcelas = FormaPagamento.nume_parcelas.HasValue && FormaPagamento.nume_parcelas != 0 ? FormaPagamento.nume_parcelas.Value : (short)1;
                // The down payment row is inserted at index 0, so the rows from the loop follow
                // it.
                if (TrataBooleano.EhVerdadeiro(FormaPagamento.exig_entrada))
                    CriaParcelaEntrada();

                for (short i = 1; i <= quantidadeParcelas; i++)
                {
                    var parcela = new ralritor_o_s_oficina_parcela
                    {
                        nume_parcela = (short)(TrataBooleano.EhVerdadeiro(FormaPagamento.exig_entrada) ? i + 1 : i),
                        nume_modalidade = FormaPagamento.codi_modalidade_venda ?? 1,
                        valo_parcela = Math.Round(OrdemServicoAtual.valo_liquido / (TrataBooleano.EhVerdadeiro(FormaPagamento.exig_entrada) ? quantidadeParcelas + 1 : quantidadeParcelas), 2, MidpointRounding.AwayFromZero),
                    };

                    // Only CARTAO_CREDITO, CHEQUE_A_PRAZO and CarneLoja instalments get due dates;
                    // with every interval unset (30 days) the first four fall due 30, 60, 90 and
                    // 120 days from today.
                    if (parcela.nume_modalidade == (short)TipoMeioDePagamento.CARTAO_CREDITO || parcela.nume_modalidade == (short)TipoMeioDePagamento.CHEQUE_A_PRAZO || parcela.nume_modalidade == (short)TipoMeioDePagamento.CarneLoja)
                    {
                        if (i == 1)
                            parcela.data_vencimento = DateTime.Today.AddDays(FormaPagamento.dias_intervalo_primeira ?? 30);
                        if (i == 2)
                            parcela.data_vencimento = DateTime.Today.AddDays(FormaPagamento.dias_intervalo_primeira ?? 30).AddDays(FormaPagamento.dias_intervalo_prim_segunda ?? 30);
                        if (i >= 3)
                        {
                            parcela.data_vencimento = DateTime.Today.AddDays(FormaPagamento.dias_intervalo_primeira ?? 30).AddDays(FormaPagamento.dias_intervalo_prim_segunda ?? 30);
                            // Adds (i - 2) intervals of dias_intervalo_seg_terceira past the
                            // second due date; with intervals of 30, 45 and 20 days the third
                            // falls at 95 and the fourth at 115.
                            parcela.data_vencimento = parcela.data_vencimento.Value.AddDays((i - 2) * (FormaPagamento.dias_intervalo_seg_terceira ?? 30));
                        }
                    }

                    parcela.codi_cliente = OrdemServicoAtual.codi_relacionamento_cliente;

                    var itemParcela = new ParcelaItem(parcela, FormaPagamento, Contexto);
                    parcelasStackPanel.Children.Add(itemParcela);

                    itemParcela.ParcelaGravada += (o, args) =>
                    {
                        finalizarButton.Focus();
                        AtualizaTotalizadores();
                        // Saving the last row adds a row for any balance left, saving the
                        // second-to-last writes the balance into the last row's value box, and
                        // saving an earlier row colours the first value blue and focuses the next
                        // row's value.
                        if (parcelasStackPanel.Children.IndexOf(itemParcela) == parcelasStackPanel.Children.Count - 1)
                        {
                            var custoFrete = OrdemServicoAtual.valo_liquido - OrdemServicoAtual.ralritor_o_s_oficina_parcela.Sum(p => p.valo_parcela);
                            if (custoFrete > 0)
                                IncluirParcela(FormaPagamento.codi_modalidade_venda ?? 1, custoFrete);
                            else
                                finalizarButton.Focus();
                        }
                        else if (parcelasStackPanel.Children.IndexOf(itemParcela) == parcelasStackPanel.Children.Count - 2)
                        {
                            var saldo = OrdemServicoAtual.valo_liquido - OrdemServicoAtual.ralritor_o_s_oficina_parcela.Sum(p => p.valo_parcela);
                            // A negative balance, where saved instalments exceed the net value,
                            // leaves the last row untouched.
                            if (saldo >= 0)
                                ((ParcelaItem)parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemParcela) + 1]).valorParcelaTextBox.Text = string.Format("{0:###,###,##0.00}",
                                    saldo);
                            else
                                finalizarButton.Focus();
                        }
                        else
                        {
                            ((ParcelaItem)parcelasStackPanel.Children[0]).valorParcelaTextBox.Foreground = System.Windows.Media.Brushes.Blue;
                            ((ParcelaItem)parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemParcela) + 1]).valorParcelaTextBox.Focus();
                        }
                    };
                }

                // Será feita uma diferença do valor líquido menos a soma das parcelas, caso a diferença seja diferente de 0, será alocada na primeira parcela
                var somaParcelas = parcelasStackPanel.FindChildren<ParcelaItem>().Sum(p => p.Parcela.valo_parcela);
                // The sum covers every row on the panel, down payment included; net 100 in three
                // rows of 33.33 leaves 0.01, so the first row shows 33.34.
                var diferenca = OrdemServicoAtual.valo_liquido - somaParcelas;
                var valorPrimeiraParcela =
                    parcelasStackPanel.FindChildren<ParcelaItem>().First().Parcela.valo_parcela + diferenca;

                // Only the first row's text box is set here, not the entity's valo_parcela; the
                // first row is the down payment when one was created.
                parcelasStackPanel.FindChildren<ParcelaItem>().First().valorParcelaTextBox.Text = string.Format("{0:###,###,##0.00}",
                    valorPrimeiraParcela);
            }
            else
            {
                foreach (ralritor_o_s_oficina_parcela parcela in ordemServicoAtual.ralritor_o_s_oficina_parcela)
                {
                    var itemParcela = new ParcelaItem(parcela, FormaPagamento, Contexto);

                    // Instalment number 1 counts as the down payment when the form requires one,
                    // and gets the same label and narrower combo box that CriaParcelaEntrada
                    // gives.
                    if (parcela.nume_parcela == 1 && TrataBooleano.EhVerdadeiro(FormaPagamento.exig_entrada))
                    {
                        itemParcela.entradaLabel.Visibility = System.Windows.Visibility.Visible;
                        itemParcela.meioDePagamentoComboBox.Width -= 80;
                    }


                    parcelasStackPanel.Children.Add(itemParcela);

                    itemParcela.ParcelaGravada += (o, args) =>
                    {
                        finalizarButton.Focus();
                        AtualizaTotalizadores();
                        var custoFrete =
                            OrdemServicoAtual.valo_liquido -
                            OrdemServicoAtual.ralritor_o_s_oficina_parcela.Sum(p => p.valo_parcela);
                        // Here only saving the last row reacts, adding a row when a positive
                        // balance remains.
                        if (custoFrete > 0 && parcelasStackPanel.Children.IndexOf(itemParcela) == parcelasStackPanel.Children.Count - 1)
                            IncluirParcela(FormaPagamento.codi_modalidade_venda ?? 1, custoFrete);
                    };
                }

                // This value is the balance, not the sum: if the existing instalments fall short
                // of the net value, a row for the difference is added at once.
                var somaParcelas = OrdemServicoAtual.valo_liquido - OrdemServicoAtual.ralritor_o_s_oficina_parcela.Sum(p => p.valo_parcela);
                if (somaParcelas > 0)
                    IncluirParcela(FormaPagamento.codi_modalidade_venda ?? 1, somaParcelas);
            }

            AtualizaTotalizadores();
            ((ParcelaItem)parcelasStackPanel.Children[0]).valorParcelaTextBox.Foreground = System.Windows.Media.Brushes.Blue;
            ((ParcelaItem)parcelasStackPanel.Children[0]).valorParcelaTextBox.Focus();
        }

        private void CriaParcelaEntrada()
        {
            var parcela = new ralritor_o_s_oficina_parcela
            {
                nume_parcela = 1,
                nume_modalidade = (short)TipoMeioDePagamento.DINHEIRO,
                valo_parcela = Math.Round(OrdemServicoAtual.valo_bruto / ((FormaPagamento.nume_parcelas ?? 1) + 1), 2, MidpointRounding.AwayFromZero),
                data_vencimento = null,
                codi_cliente = OrdemServicoAtual.codi_relacionamento_cliente
            };

            var itemParcela = new ParcelaItem(parcela, FormaPagamento, Contexto);
            itemParcela.entradaLabel.Visibility = System.Windows.Visibility.Visible;
            itemParcela.meioDePagamentoComboBox.Width -= 80;

            // The combo box offers only cash, keyed 1, so only that method can be picked for the
            // down payment.
            var meioPagamentoEntrada = new List<ItemCaixaCombinacao>();
            meioPagamentoEntrada.Add(new ItemCaixaCombinacao { chaveNumerica = 1, texto = "DINHEIRO" });
            itemParcela.meioDePagamentoComboBox.ItemsSource = meioPagamentoEntrada;
            itemParcela.meioDePagamentoComboBox.SelectedIndex = 0;

            itemParcela.ParcelaGravada += (o, args) =>
            {
                AtualizaTotalizadores();
                // When the down payment is the only row, saving it adds a row for the balance;
                // otherwise focus moves to the second row's save button.
                if (parcelasStackPanel.Children.Count == 1)
                {
                    var saldo = OrdemServicoAtual.valo_liquido - OrdemServicoAtual.ralritor_o_s_oficina_parcela.Sum(p => p.valo_parcela);
                    if (saldo > 0)
                        IncluirParcela(FormaPagamento.codi_modalidade_venda ?? 1, saldo);
                    else
                        finalizarButton.Focus();
                }
                else
                {
                    ((ParcelaItem)parcelasStackPanel.Children[1]).gravarButton.Focus();
                }
            };

            // Deleting the down payment creates a fresh one at the top, so the panel again holds a
            // down payment row.
            itemParcela.ParcelaExcluida += (o, args) =>
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, ao excluir uma parcela de ENTRADA, é necessário inserir uma nova entrada.", CorFundo.Alerta);
                CriaParcelaEntrada();
            };
            parcelasStackPanel.Children.Insert(0, itemParcela);
            itemParcela.gravarButton.Focus();
        }

        public void AtualizaTotalizadores()
        {
            // Totals come from the order's instalments collection, not from the panel rows.
            valorVendaLabel.Content = OrdemServicoAtual.valo_liquido;

            valorPagoLabel.Content = OrdemServicoAtual.ralritor_o_s_oficina_parcela.Sum(p => p.valo_parcela);

            // A positive difference is still to pay and a negative one is change: net 100 with
            // instalments totalling 120 shows 0 to pay and 20 change.
            var pagarTroco = OrdemServicoAtual.valo_liquido - OrdemServicoAtual.ralritor_o_s_oficina_parcela.Sum(p => p.valo_parcela);
            valorPagarLabel.Content = pagarTroco > 0 ? pagarTroco : 0;
            valorTrocoLabel.Content = pagarTroco < 0 ? pagarTroco * -1 : 0;

            // Refreshes the first detail grid found under the owner window; First throws if the
            // owner holds none.
            if (Owner != null)
                Owner.FindChildren<GridDetalheOrdemServicoOficina>().First().AtualizaTotais();
        }
    }
}
