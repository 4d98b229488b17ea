/*
 * Lists the logged company's card-sales totals (fiscal_venda_cartao) in a ListaBase grid and
 * rebuilds them on demand from invoiced sales. The constructor builds the grid, wires the
 * composite filter window and the Totalizar button, and seeds the filter dates. Colecao and
 * AplicaPesquisa supply rows and text search to ListaBase. Totalizing runs on a BackgroundWorker:
 * TotalizarVendas deletes the period's automatic rows, regroups sale parcels by brand and day, and
 * saves them through the shared Contexto, reporting progress through AtualizaStatus.
 * TotalizarVendas_Concluida then reports the outcome on the UI thread and refreshes the grid on
 * success.
 */
using Ralritor.Movimento.SpedFiscal.VendasCartaoDebitoCredito.Relatorios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.SpedFiscal.VendasCartaoDebitoCredito
{
    public partial class ListaVendasCartaoDebitoCredito : UserControl, ILista
    {

        private const string Titulo = "Vendas por Cartão";
        /// <summary>
        /// Entity context created once in the constructor and shared by the grid, the delete
        /// handler and the background totalization.
        /// </summary>
        public RalritorEntidades Contexto;

        /// <summary>
        /// Period copied from the filter window when totalizing starts, so the worker reads fixed
        /// dates even if the filter changes while it runs.
        /// </summary>
        private DateTime dataInicioEfd;
        private DateTime dataFinalEfd;
        /// <summary>
        /// Start time, used to report the elapsed time on completion.
        /// </summary>
        private DateTime horaInicio;
        /// <summary>
        /// Sales loaded by the worker; the completion handler reads its Count to tell an empty
        /// period from other outcomes.
        /// </summary>
        private List<ralritor_venda> _listVendas;

        #region Métodos ILista

        public ListaBase ListaBaseTela { get; private set; }
        public Enum PermissaoTela => Permissoes.Ralritor_Movimento_SpedFiscalTL;

        /// <summary>
        /// Rows of the logged company, newest movement first. Without a filter the query runs at
        /// once into a list; with one, Filtro is applied in memory to the ordered query.
        /// </summary>
        public IEnumerable<Object> Colecao =>
            Filtro != null
                ? (from p in Contexto.fiscal_venda_cartao
                   where p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                   orderby p.data_movimento descending
                   select p)
                .Where(Filtro)
                : (from p in Contexto.fiscal_venda_cartao
                   where p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                   orderby p.data_movimento descending
                   select p).ToList();

        /// <summary>
        /// Text search on the brand name: both sides have accents removed and are upper-cased, then
        /// a substring match is made. A blank search matches every row; a row without a brand gets
        /// an empty name, so it matches only a blank search. Example: typing visa matches VISA
        /// ELECTRON.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            String textoSemAcentuacao = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa.Trim()).ToUpper();
            fiscal_venda_cartao itemAplicaPesquisa = o as fiscal_venda_cartao;

            string nome = itemAplicaPesquisa.cash_bandeira_cartao == null ? "" : TrataString.RemoveAcentos(itemAplicaPesquisa.cash_bandeira_cartao.nome_bandeira_cartao).ToUpper();
           
            return String.IsNullOrWhiteSpace(textoSemAcentuacao) || nome.Contains(textoSemAcentuacao);
        }

        public void AbrePesquisaComposta()
        {

        }

        #endregion

        #region Métodos IPesquisa

        /// <summary>
        /// Set from the composite filter window on SelecaoSucesso; while it is null, Colecao
        /// returns every row of the company.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        #endregion

        #region Construtor e Propriedades

        public ListaVendasCartaoDebitoCredito()
        {
            this.Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            // Bindings use the property names of fiscal_venda_cartao; the Operadora column reads
            // the name through the brand navigation property, and amounts use two decimals.
            var definicaoColunas = new List<DataGridColumn>
            {
                new ColunaTexto("Lançto nº", new Binding("codi_venda_cartao") { StringFormat = "{0:n0}" }, 0.05,AlinhamentoColuna.esquerda),
                new ColunaTexto("Movimento", new Binding("data_movimento") { StringFormat = "{0:d}" },0.12,AlinhamentoColuna.esquerda),
                new ColunaTexto("Operadora", new Binding("cash_bandeira_cartao.nome_bandeira_cartao"),0.3,AlinhamentoColuna.esquerda),
                new ColunaTexto("Venda Crédito", new Binding("venda_credito") { StringFormat = "{0:n2}" }, 0.13,AlinhamentoColuna.direita),
                new ColunaTexto("Venda Débito", new Binding("venda_debito") { StringFormat = "{0:n2}" }, 0.13,AlinhamentoColuna.direita),
                new ColunaTexto("Total", new Binding("valo_total") { StringFormat = "{0:n2}" }, 0.2,AlinhamentoColuna.direita)
            };

            // Colecao is read here, before any filter is set, so the grid starts with the
            // unfiltered list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, definicaoColunas)
            {
                TipoJanelaRelatorio = typeof(RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheVendasCartaoDebitoCredito),
                JanelaPesquisaComposta = new SelecaoFiltroVendasCartao()
            };

            // When the filter window confirms, its predicate replaces Filtro and the grid is
            // refreshed.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
            };

            ListaBaseTela.AdicionaNovoBotaoCabecalho("Totalizar Vendas", "Ctrl T", TotalizarVendas_Click);

            ListaBaseTela.AbrePrimeiroJanelaPesquisaComposta = true;
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);

            // Default filter start is today, unless no row has a movement on or after today, in
            // which case the latest movement date is used. Example: latest row on 15/03 and today
            // 20/03 gives a period of 15/03 to 20/03. An empty list keeps today.
            DateTime dataInicialAtual = DateTime.Today;

            if (Colecao.Any())
            {
                if (!Colecao.Cast<fiscal_venda_cartao>().Any(p => p.data_movimento >= dataInicialAtual))
                    dataInicialAtual = Colecao.Cast<fiscal_venda_cartao>().Max(p => p.data_movimento).Value;
            }

            // These are static, so the values are shared by every filter window and are read back
            // when totalizing starts.
            SelecaoFiltroVendasCartao.DataInicialAtual = dataInicialAtual;
            SelecaoFiltroVendasCartao.DataFinalAtual = DateTime.Today;

            ListaBaseTela.AtualizaLista(false);
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Shows a status, fixes the period and start time, clears the sales list and starts the
        /// worker; the handler returns at once while the work runs in the background.
        /// </summary>
        private void TotalizarVendas_Click(object sender, RoutedEventArgs e)
        {
            TreeHelper.TryFindParent<Principal>(this).StatusAtual = "Processando as Vendas por Cartão...";

            dataInicioEfd = SelecaoFiltroVendasCartao.DataInicialAtual;
            dataFinalEfd = SelecaoFiltroVendasCartao.DataFinalAtual;

            horaInicio = DateTime.Now;

            _listVendas = new List<ralritor_venda>();

            var bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.DoWork += new DoWorkEventHandler(TotalizarVendas);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(TotalizarVendas_Concluida);
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// The worker thread cannot touch the status bar directly, so the update is sent to the UI
        /// thread with a blocking Invoke.
        /// </summary>
        private void AtualizaStatus(string texto)
        {
            Dispatcher.Invoke(new Action(() => TreeHelper.TryFindParent<Principal>(this).StatusAtual = texto));
        }

        #region Fatura vendas e totaliza no caixa
        /// <summary>
        /// Runs on the worker thread. args.Result is set to true only when sales were found and the
        /// new totals saved; with no sales it stays null, although the deletions have already been
        /// saved.
        /// </summary>
        private void TotalizarVendas(object o, DoWorkEventArgs args)
        {
            bool houveAlteracao = false;

            //Deleta lançamentos já feitos entre o período para nao duplicar os dados
            foreach (cash_bandeira_cartao cartaoSelecionado in (from p in Contexto.cash_bandeira_cartao select p).ToList())
            {
                // Only automatic rows (tipo_movimento A) of this brand, company and period are
                // deleted, so rows of any other type survive a rerun.
                var _listaParcelasDaVenda = (from p in Contexto.fiscal_venda_cartao
                                             where p.codi_bandeira_cartao == cartaoSelecionado.codi_bandeira_cartao &&
                                                   p.data_movimento >= dataInicioEfd && p.data_movimento <= dataFinalEfd &&
                                             p.tipo_movimento == "A" && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                                             select p).ToList();

                int indice = 1;
                foreach (fiscal_venda_cartao venda in _listaParcelasDaVenda)
                {
                    AtualizaStatus("Removendo as Vendas lançadas no Cartão " + cartaoSelecionado.nome_bandeira_cartao + " " +
                                       indice + "/" + (_listaParcelasDaVenda.Count) + "...");

                    Contexto.fiscal_venda_cartao.DeleteObject(venda);
                    houveAlteracao = true;
                    indice++;
                }

            }

            // Deletions are saved in their own SaveChanges, before the inserts; if the later save
            // fails, the period is left without automatic rows.
            if (houveAlteracao) Contexto.SaveChanges();//Efetiva deletes feitos nas Vendas por cartao

            AtualizaStatus("Agrupando as Vendas do Período ...");

            // The sale query uses less than the next day, so the whole final day is included when
            // dataFinalEfd has no time part; for example, a final date of 31/03 takes sales up to
            // 31/03 23:59.
            DateTime dataFinalComHora = dataFinalEfd.AddDays(1);

            // Only sales with situ_venda F and a positive nume_nfce or nume_nfe are taken; they
            // are loaded without tracking because they are only read.
            _listVendas = (from p in Contexto.ralritor_venda
                           where
                           p.data_venda >= dataInicioEfd && p.data_venda < dataFinalComHora &&
                           (p.nume_nfce > 0 || p.nume_nfe > 0) &&
                           p.situ_venda == "F"
                           select p).AsNoTracking().ToList();

            //somente se tiver venda na data selecionada é que faz reg de entrada
            if (_listVendas.Any())
            {
                // Parcels are fetched by the code range of the loaded sales and then matched per
                // sale in memory. Codes inside the range but not among the sales are fetched and
                // ignored. Example: sales 10, 12 and 15 load the parcels of 10 to 15, and those of
                // 11, 13 and 14 are never matched.
                int codigoPrimeiraVenda = _listVendas.Min(p => p.codi_venda);
                int codigoUltimaVenda = _listVendas.Max(p => p.codi_venda);

                AtualizaStatus("Agrupando as Parcelas das Vendas do Período ...");
                var _listVendasParcelas = (from p in Contexto.ralritor_venda_parcela
                                           where p.codi_venda >= codigoPrimeiraVenda && p.codi_venda <= codigoUltimaVenda && p.cash_conta_receber != null
                                           select p).AsNoTracking().ToList();

                var _listaVendasCartao = new List<fiscal_venda_cartao>();
                int contador = 1;
                foreach (ralritor_venda venda in _listVendas)
                {
                    // The date part is the grouping day, so all of one day's sales fall into one
                    // row per brand.
                    DateTime? dataVenda = venda.data_venda?.Date;
                    AtualizaStatus("Totalizando Vendas lançadas no Cartão " + dataVenda.Value.ToShortDateString() + " " +
                                       contador + "/" + (_listVendas.Count) + "...");

                    foreach (ralritor_venda_parcela parcela in _listVendasParcelas.Where(p => p.codi_venda == venda.codi_venda))
                    {

                        // Parcels whose receivable has no brand are skipped.
                        if (GerenciadorObjetos.EstaNuloOuZero(parcela.cash_conta_receber.codi_bandeira_cartao)) continue;
                        // Modality 3 counts as credit and modality 2 as debit; any other modality
                        // adds zero to both but still creates the group row.
                        decimal? valorVendaCredito = parcela.nume_modalidade == 3 ? parcela.valo_parcela : 0;
                        decimal? valorVendaDebito = parcela.nume_modalidade == 2 ? parcela.valo_parcela : 0;

                        short? codigoCartaoVenda = parcela.cash_conta_receber.codi_bandeira_cartao;

                        // The group key is brand, the date part of data_venda, automatic type and
                        // the logged company. New rows are looked up only in this in-memory list,
                        // never in the database.
                        fiscal_venda_cartao __tAgrupado = _listaVendasCartao.FirstOrDefault(
                            p => p.codi_bandeira_cartao == codigoCartaoVenda && 
                            p.data_movimento == dataVenda && 
                            p.tipo_movimento == "A" && 
                            p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                        if (__tAgrupado == null)
                        {
                            // A new group starts with this parcel's amounts; valo_total is
                            // recomputed as credit plus debit on every update.
                            __tAgrupado = new fiscal_venda_cartao();
                            __tAgrupado.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
                            __tAgrupado.tipo_movimento = "A";
                            __tAgrupado.codi_bandeira_cartao = codigoCartaoVenda;
                            __tAgrupado.data_movimento = dataVenda;
                            __tAgrupado.venda_credito = valorVendaCredito;
                            __tAgrupado.venda_debito = valorVendaDebito;
                            __tAgrupado.valo_total = valorVendaCredito + valorVendaDebito;
                            _listaVendasCartao.Add(__tAgrupado);
                        }
                        else
                        {
                            __tAgrupado.venda_credito += valorVendaCredito;
                            __tAgrupado.venda_debito += valorVendaDebito;
                            __tAgrupado.valo_total = __tAgrupado.venda_credito + __tAgrupado.venda_debito;
                        }

                        contador++;
                    }
                }
                //Depois que totalizo gravo as vendas cartao na memoria
                foreach (fiscal_venda_cartao item in _listaVendasCartao)
                {
                    // New rows are added only after all sales are grouped, and saved in one call.
                    Contexto.fiscal_venda_cartao.AddObject(item);
                }
                Contexto.SaveChanges();

                args.Result = true;
            }


        }

        /// <summary>
        /// Runs on the UI thread after the worker ends; it clears the status and focuses the search
        /// box before reporting.
        /// </summary>
        private void TotalizarVendas_Concluida(object o, RunWorkerCompletedEventArgs args)
        {
            TreeHelper.TryFindParent<Principal>(this).StatusAtual = "";

            this.ListaBaseTela.TextoPesquisaTextBox.Focus();

            try
            {
                // When DoWork threw, reading Result raises an exception, which the catch below
                // reports.
                if (args.Result is bool)
                {
                    // A Result of true means the totals were saved: the grid reloads and the
                    // elapsed time is shown.
                    ListaBaseTela.AtualizaLista(false);
                    String tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                    MensagemAlerta.Exibe("Totalização concluída em " + tempoDecorrido + ".", CorFundo.Verde);
                }
                else
                {
                    if (args.Result is string)
                    {
                        MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.PretoOuvermelho);
                    }
                    else
                    {
                        // A null result with no sales loaded is the empty-period case.
                        if (args.Result == null && _listVendas.Count == 0)
                        {
                            MensagemAlerta.Exibe("Sem lançamentos para Totalizar.");
                        }
                        else
                        {
                            Titanium.Utilitarios.ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o SPED ICMS/IPI.", null, (Exception)args.Result, false);

                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Titanium.Utilitarios.ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao totalizar as Vendas por Cartão.", null, args.Error ?? ex, false);

            }

        }

        #endregion

        /// <summary>
        /// Refuses the delete when GerenciadorExclusao returns a non-empty message. Otherwise it
        /// asks for confirmation and deletes the selected row through the grid's own context.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            fiscal_venda_cartao registroSelecionado = (fiscal_venda_cartao)ListaBaseTela.ItemSelecionado;
            String msgErroVinculo = GerenciadorExclusao.SolicitarExclusao(registroSelecionado);
            if (msgErroVinculo != "")
            {
                MensagemAlerta.Exibe(msgErroVinculo, CorFundo.PretoOuvermelho);
                return;
            }
            if (MensagemAlerta.ConfirmaExclusao("o Agrupamento selecionado "))
            {
                ((RalritorEntidades)ListaBaseTela.Contexto).fiscal_venda_cartao.DeleteObject((fiscal_venda_cartao)ListaBaseTela.ItemSelecionado);
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", CorFundo.VerdeEscuro);
            }


        }

        #endregion
    }
}
