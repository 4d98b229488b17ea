/*
 * Builds the daily cash register's detail lists for one control record. One button gathers sales
 * parcels and receivable receipts; the other gathers payments and account debits. Each handler
 * puts its items in a list and shows them in a modal dialog ordered by modality code. Both
 * handlers read the selected control code from SelecaoFiltroCaixaDiario when clicked, open their
 * own CashEntidades context, and reset and refill the same four static totals. When the single-day
 * parameter is "S" and exactly one bank/cash account is flagged for the daily register, both also
 * pull movements of the same date that are not yet tied to this control.
 */
using Cash.Utilitarios;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Utilitarios;

namespace Cash.Movimento.CaixaDiario
    {
    /// <summary>
    /// Interaction logic for SaldoCaixaDiarioStackPanel.xaml
    /// </summary>
    public partial class SaldoCaixaDiarioStackPanel : StackPanel
    {
        /// <summary>
        /// Copied from SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual at the start of each
        /// click, so the queries use the control selected at that moment.
        /// </summary>
        private int CodigoCaixaDiarioControle;
        /// <summary>
        /// The four totals are static, so every instance shares them; each click zeroes them and
        /// fills them again, so they hold the figures of whichever button ran last.
        /// </summary>
        public static decimal TotalDinheiro;
        public static decimal TotalCheque;
        public static decimal TotalBancoCaixa;
        public static decimal TotalPrazoCartao;

        public SaldoCaixaDiarioStackPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Receipt items come from three sources in this order: parcels of sales, posted receivable
        /// receipts and, in single-day mode, unposted receipts of the same date.
        /// </summary>
        private void vendaRecebtoButton_Click(object sender, RoutedEventArgs e)
        {
            CodigoCaixaDiarioControle = SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual;
            using(CashEntidades db = new CashEntidades(Login.ConexaoStringCash))
            {
                // 480 seconds gives the queries below time to finish; the value applies only to
                // commands sent through this context.
                db.CommandTimeout = 480;
                List<SelecaoVendaRecebimentoCaixaDiario.ItemVendaRecebimento> Itens = new List<SelecaoVendaRecebimentoCaixaDiario.ItemVendaRecebimento>();

                // The chained assignment zeroes all four totals before they are recomputed from
                // the collected items at the end.
                TotalPrazoCartao =
                TotalBancoCaixa =
                TotalCheque =
                TotalDinheiro = 0;

                //ralritor_venda_recebimento

                List<ralritor_venda> VendasParcelas = (from p in db.ralritor_venda where p.codi_caixa_diario_controle == CodigoCaixaDiarioControle && p.situ_venda != "C" select p).AsNoTracking().ToList();

                string ModalidadeRecebimeto;
                // Sales of this control whose situ_venda is not "C" give one item per parcel; the
                // parcel's modality sets both the description and the total it lands in.
                foreach (ralritor_venda vendaNoBanco in VendasParcelas)
                {
                    foreach (ralritor_venda_parcela parcela in vendaNoBanco.ralritor_venda_parcela)
                    {
                        ModalidadeRecebimeto = new ConversorMeioDePagamentoDescricao().Convert(parcela.nume_modalidade, null, null, null).ToString();

                        // The history joins the company sale number, the parcel number and the
                        // consumer name, so sale 120 parcel 2 gives "Venda  nº 120/2 ...". A null
                        // modality or sale code becomes 0, but the parcel value is read with
                        // .Value and must be present.
                        Itens.Add(new SelecaoVendaRecebimentoCaixaDiario.ItemVendaRecebimento { historico = "Venda  nº " + vendaNoBanco.nume_venda_empresa + "/" + parcela.nume_parcela + " " + vendaNoBanco.nome_consumidor, valorMovimento = parcela.valo_parcela.Value, numeroModalidade = parcela.nume_modalidade ?? 0, modalidadeRecebimeto = ModalidadeRecebimeto, codigoVenda = parcela.codi_venda ?? 0 });

                    }
                }


                //Contars Receber

                List<cash_caixa_diario> CaixaDiarios = (from p in db.cash_caixa_diario where p.codi_caixa_diario_controle == CodigoCaixaDiarioControle select p).AsNoTracking().ToList();
                // Receivable receipts already posted in this control; entries without a receipt,
                // or whose receipt has no receivable, are skipped.
                foreach (cash_caixa_diario cd in CaixaDiarios)
                {
                    if(cd.cash_conta_receber_recebimento != null && cd.cash_conta_receber_recebimento.cash_conta_receber != null)
                    {
                        cash_conta_receber cr = cd.cash_conta_receber_recebimento.cash_conta_receber;
                        Itens.Add(new SelecaoVendaRecebimentoCaixaDiario.ItemVendaRecebimento { historico = "Recebto.de Conta  nº " + cr.codi_conta_receber + "/" + cr.nume_parcela_atual + " "+ cr.geral_relacionamento.nome_razao_social, valorMovimento = cd.cash_conta_receber_recebimento.valo_recebimento.Value, numeroModalidade = cd.cash_conta_receber_recebimento.nume_modalidade ?? 0, modalidadeRecebimeto = ModalidadeRecebimeto = new ConversorMeioDePagamentoDescricao().Convert(cd.cash_conta_receber_recebimento.nume_modalidade, null, null, null).ToString(), codigoVenda = cr.codi_venda_ralritor ?? 0 });
                    }
                }


                // Se utiliza banco extrato D+0 == cai nesse IF para trazer Contas Receber e Pagar Excepcionais e ainda nao utilizados
                if(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN) == "S" && db.cash_banco_caixa.Count(p => p.stat_caixa_diario) == 1)
                {
                    // FirstOrDefault gives null when no row has this control code, and then the
                    // extra receipts are not added.
                    cash_caixa_diario_controle CaixaDiario = db.cash_caixa_diario_controle.Where(p => p.codi_caixa_diario_controle == CodigoCaixaDiarioControle).FirstOrDefault();

                    if (CaixaDiario != null)
                    {
                        DateTime? dataMovimentoCaixa = CaixaDiario.data_movimento;

                        //recebimento

                        List<cash_conta_receber_recebimento> RecebtosBaseados = (from p in db.cash_conta_receber_recebimento
                                                                                 where p.data_recebimento == dataMovimentoCaixa
                                                                                     && p.cash_caixa_diario.All(q => q.codi_caixa_diario_controle != CodigoCaixaDiarioControle)
                                                                                 select p).AsNoTracking().ToList();
                        // Takes receipts dated on the control's movement date that have no
                        // daily-register entry in this control. All is true on an empty
                        // collection, so receipts with no entries at all are included as well.
                        foreach (cash_conta_receber_recebimento recebto in RecebtosBaseados)
                        {
                            string meio = "";
                            // The suffix names the bank/cash account of the first linked
                            // current-account entry. Only when there is none does it use the first
                            // received cheque; with neither it stays empty.
                            if (recebto.cash_conta_corrente.Any())
                            {
                                meio = "p/ " + recebto.cash_conta_corrente.First().cash_banco_caixa.nume_codigo_reduzido + " " + recebto.cash_conta_corrente.First().cash_banco_caixa.nome_banco_caixa;
                            }
                            else if (recebto.cash_cheque_recebido.Any())
                            {
                                meio = " c/ Cheque nº " + recebto.cash_cheque_recebido.First().nume_cheque + " " + recebto.cash_cheque_recebido.First().nome_emitente;
                            }

                            Itens.Add(new SelecaoVendaRecebimentoCaixaDiario.ItemVendaRecebimento { historico = "Recebto.de Conta  nº " + recebto.codi_conta_receber + "/" + recebto.cash_conta_receber.nume_parcela_atual + " " + recebto.cash_conta_receber.geral_relacionamento.nome_razao_social + " " + meio, valorMovimento = recebto.valo_recebimento.Value, numeroModalidade = recebto.nume_modalidade ?? 0, modalidadeRecebimeto = new ConversorMeioDePagamentoDescricao().Convert(recebto.nume_modalidade, null, null, null).ToString(), codigoVenda = recebto.cash_conta_receber.codi_venda_ralritor ?? 0 });

                        }
                    }
                }

                // Totals come only from the collected items, by modality code; items whose code is
                // in none of the four filters still appear in the dialog but add to no total.
                TotalDinheiro = Itens.Where(p => p.numeroModalidade == 1).Sum(q => q.valorMovimento);
                // Example: items of modality 5 for 100 and modality 4 for 50 give TotalCheque 150.
                TotalCheque = Itens.Where(p => p.numeroModalidade == 5 || p.numeroModalidade == 4).Sum(q => q.valorMovimento);//==4 cheque que virou cash_conta_corente devido a emissao de bordero
                TotalBancoCaixa = Itens.Where(p => p.numeroModalidade == 13).Sum(q => q.valorMovimento);
                TotalPrazoCartao = Itens.Where(p => p.numeroModalidade == 2 || p.numeroModalidade == 19 || p.numeroModalidade == 3 || p.numeroModalidade == 20 || p.numeroModalidade == 6).Sum(q => q.valorMovimento);

                // Reads the selected control code from the filter again rather than from the
                // field; First throws if no control row matches.
                int uf = db.cash_caixa_diario_controle.First(p => p.codi_caixa_diario_controle == SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual).nume_caixa_diario_controle;
                // ShowDialog blocks inside the using block, so the context handed to the dialog
                // stays open until the dialog closes and is disposed right after.
                new SelecaoVendaRecebimentoCaixaDiario(Itens.OrderBy(p => p.numeroModalidade), db, uf).ShowDialog();
            };
        }

        /// <summary>
        /// Unlike the receipts handler, which sums the finished list, this handler adds to the
        /// totals as each item is listed.
        /// </summary>
        private void saidaPagtoButton_Click(object sender, RoutedEventArgs e)
        {
            CodigoCaixaDiarioControle = SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual;
            using (CashEntidades db = new CashEntidades(Login.ConexaoStringCash))
            {
                db.CommandTimeout = 480;
                TotalPrazoCartao =
                TotalBancoCaixa =
                TotalCheque =
                TotalDinheiro = 0;

                List<SelecaoSaidaPagtoCaixaDiario.ItemSaidaPagto> itensSaidaPagto = new List<SelecaoSaidaPagtoCaixaDiario.ItemSaidaPagto>();

                //contas pagar
                List<cash_caixa_diario> contasPagarQueGeraramDebito = (from p in db.cash_caixa_diario where p.codi_caixa_diario_controle == CodigoCaixaDiarioControle && p.tipo_origem_movimento == (short)TipoCaixaDiario.PAGAMENTO_SEM_PROVISAO && p.codi_caixa_diario_estornado == 0 && p.codi_caixa_diario_estorno == 0 select p).AsNoTracking().ToList();
                // The description for modality 1 is computed once and reused for every payment
                // item until the single-day block replaces it with fixed texts.
                string ModalidadeRecebimeto = new ConversorMeioDePagamentoDescricao().Convert((short)1, null, null, null).ToString();
                // Covers payments without provision from this control that were neither reversed
                // nor are reversals (both estorno codes 0). Each is listed as modality 1 and added
                // to TotalDinheiro.
                foreach (cash_caixa_diario ContaPagarGerouDebito in contasPagarQueGeraramDebito)
                {
                    itensSaidaPagto.Add(new SelecaoSaidaPagtoCaixaDiario.ItemSaidaPagto { historico = "Lançto nº " + ContaPagarGerouDebito.codi_caixa_diario + " (Pg.s/Provisão) " + ContaPagarGerouDebito.hist_movimento, valorMovimento = ContaPagarGerouDebito.valo_movimento.Value, numeroModalidade = 1, modalidadeRecebimeto = ModalidadeRecebimeto });
                    TotalDinheiro += ContaPagarGerouDebito.valo_movimento ?? 0;
                }

                List<cash_caixa_diario> caixasDiarios = (from p in db.cash_caixa_diario where p.codi_caixa_diario_controle == CodigoCaixaDiarioControle select p).AsNoTracking().ToList();
                // Payments of payables posted in this control are also all listed as modality 1,
                // whatever their own means, so they add to TotalDinheiro.
                foreach (cash_caixa_diario CaixaDiario in caixasDiarios)
                {
                    if (CaixaDiario.cash_conta_pagar_pagamento != null && CaixaDiario.cash_conta_pagar_pagamento.cash_conta_pagar != null)
                    {
                        cash_conta_pagar contaPagar = CaixaDiario.cash_conta_pagar_pagamento.cash_conta_pagar;
                        string historico = "Pagto.de Conta  nº " + contaPagar.codi_conta_pagar + "/" + contaPagar.nume_parcela_atual + " " + contaPagar.nome_favorecido;

                        itensSaidaPagto.Add(new SelecaoSaidaPagtoCaixaDiario.ItemSaidaPagto { historico = historico, valorMovimento = CaixaDiario.cash_conta_pagar_pagamento.valo_pagamento.Value, numeroModalidade = 1, modalidadeRecebimeto = ModalidadeRecebimeto });
                        TotalDinheiro += CaixaDiario.cash_conta_pagar_pagamento.valo_pagamento ?? 0;
                    }
                }

                // Se utiliza banco extrato D+0 == cai nesse IF para trazer Contas Receber e Pagar Excepcionais e ainda nao utilizados
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN) == "S" && db.cash_banco_caixa.Count(p => p.stat_caixa_diario) == 1)
                {
                    // As in the receipts handler, a missing control row skips the extra debits and
                    // cheques.
                    cash_caixa_diario_controle CaixaDiario = db.cash_caixa_diario_controle.Where(p => p.codi_caixa_diario_controle == CodigoCaixaDiarioControle).FirstOrDefault();

                    if (CaixaDiario != null)
                    {
                        DateTime? dataMovimentoCaixa = CaixaDiario.data_movimento;

                        //cash_conta_corrente
                        List<cash_conta_corrente> debitosBaseados = (from p in db.cash_conta_corrente
                                                                     where p.data_movimento == dataMovimentoCaixa
                                                                     && p.tipo_movimento == "D" //bate contas correntes de debitos
                                                                     && "MPF".Contains(p.tipo_conta_origem) //cash_conta_corrente e originada de pagto MPF Cash
                                                                     select p).AsNoTracking().ToList();
                        ModalidadeRecebimeto = "Déb.Conta";

                        // Covers debits on the control's movement date whose origin type is found
                        // in "MPF", such as M, P or F. They are listed as modality 13 with
                        // "Déb.Conta" and summed into TotalBancoCaixa.
                        foreach (cash_conta_corrente deb in debitosBaseados)
                        {
                            // The account kind reads "Banco" when tipo_banco_caixa is "B" and
                            // "Caixa" for any other value.
                            string historico = "Déb.Cta." + (deb.cash_banco_caixa.tipo_banco_caixa == "B" ? "Banco" : "Caixa") + " nº " + deb.codi_conta_corrente + " " + deb.cash_banco_caixa.nume_codigo_reduzido + "-" + deb.cash_banco_caixa.nome_banco_caixa + " p/ " + deb.nome_origem_favorecido + " " + deb.hist_movimento;
                            itensSaidaPagto.Add(new SelecaoSaidaPagtoCaixaDiario.ItemSaidaPagto { historico = historico, valorMovimento = deb.valo_movimento.Value, numeroModalidade = 13, modalidadeRecebimeto = ModalidadeRecebimeto });
                            TotalBancoCaixa += deb.valo_movimento.Value;
                        }

                        //cheques
                        List<cash_conta_corrente> cashContaCorrenteDeChequeBaseadoInclusaoPagto = (from p in db.cash_conta_corrente
                                                                                                   where p.data_movimento == dataMovimentoCaixa
                                                                                                   && p.tipo_movimento == "D"
                                                                                                   && "H".Contains(p.tipo_conta_origem) //cash_conta_corrente e originada de pagto cheque Cash
                                                                                                   select p).AsNoTracking().ToList();

                        // Covers debits on the same date whose origin type is found in "H". They
                        // are listed with modality 13 like the debits above, but their values are
                        // summed into TotalCheque rather than TotalBancoCaixa.
                        foreach (cash_conta_corrente cc in cashContaCorrenteDeChequeBaseadoInclusaoPagto)
                        {
                            string historico = cc.nume_documento + " " + cc.cash_banco_caixa.nume_codigo_reduzido + "-" + cc.cash_banco_caixa.nome_banco_caixa + " p/ " + cc.nome_origem_favorecido;
                            ModalidadeRecebimeto = "Cheque Pago";
                            itensSaidaPagto.Add(new SelecaoSaidaPagtoCaixaDiario.ItemSaidaPagto { historico = historico, valorMovimento = cc.valo_movimento.Value, numeroModalidade = 13, modalidadeRecebimeto = ModalidadeRecebimeto });
                            TotalCheque += cc.valo_movimento.Value;
                        }
                    }
                }

                // As in the receipts handler, the control number is read again through the
                // filter's current code, and First throws if no row matches.
                int uf = db.cash_caixa_diario_controle.First(p => p.codi_caixa_diario_controle == SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual).nume_caixa_diario_controle;


                // Unlike the receipts dialog, this dialog gets only the ordered items and the
                // control number, not the context.
                new SelecaoSaidaPagtoCaixaDiario(itensSaidaPagto.OrderBy(p => p.numeroModalidade), uf).ShowDialog();
            };

        }
    }
}
