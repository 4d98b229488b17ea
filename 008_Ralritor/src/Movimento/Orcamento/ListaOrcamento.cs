/*
 * Shows one company's budgets in a ListaBase grid and handles their filtering, text search, manual
 * exclusion and automatic expiry. The constructor builds the columns and the ListaBase and wires
 * the composite filter window and the delete event. It then marks finalized budgets older than a
 * configured number of days as removed. Colecao supplies the rows: while no Filtro is set it first
 * resets the date range stored statically on SelecaoFiltroOrcamento from the stored budgets, then
 * queries budgets of status "A" or "F" in that range. The filter window's success event stores its
 * Filtro, reloads the list and redraws the active-filter labels from the same static
 * SelecaoFiltroOrcamento state.
 */
using Cash;
using Cash.Utilitarios;
using Ralritor.Movimento.Orcamento.Relatorios;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Orcamento
{
    public sealed class ListaOrcamento : System.Windows.Controls.UserControl, ILista
    {
        /// <summary>
        /// Single context used by the list query, the automatic expiry and the manual exclusion, so
        /// each SaveChanges persists changes to entities loaded through it.
        /// </summary>
        public RalritorEntidades Contexto;
        private const string Titulo="Orçamentos";

        public Enum PermissaoTela { get { return Permissoes.Ralritor_Movimento_OrcamentoTL; } }

        public ListaOrcamento()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            var colunas = new List<System.Windows.Controls.DataGridColumn>()
            {
                new ColunaTexto("Número", new System.Windows.Data.Binding("codi_orcamento"),0.10,AlinhamentoColuna.Direita),
                new ColunaTexto("Data", new System.Windows.Data.Binding("data_orcamento") { StringFormat = "{0:d}" },0.12),
                new ColunaTexto("Cliente", new System.Windows.Data.Binding("nome_consumidor"),0.40),
                new ColunaTexto("Forma de Pagamento", new System.Windows.Data.Binding("cash_forma_pagamento.desc_forma_pagamento"),0.30),
                new ColunaTexto("Valor Bruto", new System.Windows.Data.Binding("valo_bruto") { StringFormat = "{0:n2}" },0.13,AlinhamentoColuna.Direita),
                new ColunaTexto("Desconto", new System.Windows.Data.Binding("valo_desconto") { StringFormat = "{0:n2}" },0.13,AlinhamentoColuna.Direita),
                new ColunaTexto("Valor Líquido", new System.Windows.Data.Binding("valo_liquido") { StringFormat = "{0:n2}" },0.13,AlinhamentoColuna.Direita),
                new ColunaTexto("status", new System.Windows.Data.Binding("situ_orcamento") { Converter = new ConversorSituacaoVenda() },0.15,AlinhamentoColuna.Direita)
            };

            // Colecao is read here while Filtro is still null, so the default date range is set
            // before exibeFiltrosAtivos first runs below.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheOrcamento),
                JanelaPesquisaComposta = new SelecaoFiltroOrcamento()
            };
            // Once the filter window succeeds, its Filtro replaces the local one, which also stops
            // Colecao from resetting the date range on later reads.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            ListaBaseTela.AdicionaParametroPesquisa("Nº Orcamento", "codi_orcamento");

            // Labels are added in caption/value pairs; the blank entries are the value labels that
            // exibeFiltrosAtivos later fills through indices 1, 3, 5 and 7.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Cliente:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Vendedor:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Forma Pagamento:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.Green);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);

            ListaBaseTela.OcultaBotaoFiltrar = false;
            exibeFiltrosAtivos();

            short diasParaReverOrcamento;
            // A missing or non-numeric parameter leaves TryParse at 0, which falls into the alert
            // branch below, as does a negative value.
            short.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ELIMINAR_ORCAMENTOS_APOS_QUANTOS_DIAS), out diasParaReverOrcamento);

            if (diasParaReverOrcamento > 0)
            {
                // Example: with 30 days, dataLimite is today minus 30 days, and only status "F"
                // budgets dated strictly before it are changed.
                var dataLimite = DateTime.Today.AddDays(diasParaReverOrcamento * -1);

                // The Any check skips loading, saving and reloading when no budget qualifies.
                var existe = Contexto.ralritor_orcamento.Any(p => p.data_orcamento < dataLimite && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.situ_orcamento == "F");

                if (existe)
                {
                    var lista = Contexto.ralritor_orcamento.Where(p => p.data_orcamento < dataLimite && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.situ_orcamento == "F").ToList();
                    foreach (var item in lista)
                    {
                        item.situ_orcamento = "R";
                        // The run date and the day count are appended to the existing log, and the
                        // combined text is passed through Trunca(150).
                        item.regi_log = (item.regi_log +" | "+DateTime.Now.ToShortDateString()+ "Removido Automaticamente " + diasParaReverOrcamento + " dias").Trunca(150);
                    }
                    Contexto.SaveChanges();
                    // Budgets set to "R" fall outside the "A"/"F" set that Colecao returns, so the
                    // total is reduced by the number changed before the list is reloaded.
                    ListaBaseTela.TotalRegistrosNaLista -= lista.Count;
                    ListaBaseTela.AtualizaLista(false);
                }
            }else
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +", Falta definir quantos dias os Orçamentos serão mantidos no Sistema.");
            }

        }

        public static DateTime dataInicialAtual;
        public static DateTime dataFinalAtual;


        public IEnumerable<object> Colecao
        {
            get
            {
                // Without a Filtro the range runs from the oldest open or finalized budget to the
                // newest budget, never ending before today.
                if (Filtro == null)
                {
                    var dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

                    DateTime dataTeste = DateTime.Today;

                    // Min over an empty sequence of non-nullable DateTime throws, so the queries
                    // below run only when at least one "A" or "F" budget exists.
                    var existe = Contexto.ralritor_orcamento.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && (p.situ_orcamento == "A" || p.situ_orcamento == "F"));
                    
                    if(existe)
                    {
                        // Budgets with no date count as the first day of the current month when
                        // the minimum is taken.
                        dataInicial = Contexto.ralritor_orcamento.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && (p.situ_orcamento == "A" || p.situ_orcamento == "F")).Min(p => p.data_orcamento ?? dataInicial);
                        // This maximum covers budgets of every status; the nullable cast makes an
                        // empty or all-null result fall back to today.
                        dataTeste = Contexto.ralritor_orcamento.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(p => (DateTime?)p.data_orcamento) ?? DateTime.Today;
                    }
                    
                    SelecaoFiltroOrcamento.DataInicialAtual = dataInicial;
                    // Example: if the newest budget is 10 days ahead the range ends on that day;
                    // if it is 5 days old the range ends today.
                    SelecaoFiltroOrcamento.DataFinalAtual = dataTeste < DateTime.Today ? DateTime.Today : dataTeste;
                }

                var orcamentos = Contexto.ralritor_orcamento.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.data_orcamento >= SelecaoFiltroOrcamento.DataInicialAtual && p.data_orcamento <= SelecaoFiltroOrcamento.DataFinalAtual && (p.situ_orcamento == "A" || p.situ_orcamento =="F")).OrderByDescending(p => p.data_orcamento).ThenByDescending(p=>p.codi_orcamento);

                // Filtro is a Func, so this Where filters in memory, lazily: rows are fetched from
                // the database and tested each time the result is enumerated.
                var retorno = Filtro == null ? orcamentos.ToList() : orcamentos.Where(Filtro);

                return retorno;
            }
        }

        /// <summary>
        /// Takes each row as object and decides whether it stays in Colecao.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // The selected item is cast straight to ralritor_orcamento, so the grid's items are
            // expected to be of that type.
            ralritor_orcamento orcamento = (ralritor_orcamento)ListaBaseTela.ItemSelecionado;

            if (orcamento == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione o Orçamento que deseja Excluir.", CorFundo.Laranja);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o Orçamento selecionado")) return;

            // Exclusion only changes the status to "X", which Colecao never returns; the record
            // itself stays in the table.
            orcamento.situ_orcamento = "X";

            // The log gains the date and the name of the user who excluded the budget, and the
            // combined text is passed through Trunca(150).
            orcamento.regi_log = (orcamento.regi_log + "| " + DateTime.Now.ToShortDateString() + " Exclusão Manual - " + Login.UsuarioRegistrado.nome_usuario).Trunca(150);

            Contexto.SaveChanges();

            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Orçamento excluído com sucesso", CorFundo.Verde);
        }

        /// <summary>
        /// Example: a budget numbered 125 yields a text starting "125_", so a search for "12"
        /// matches it.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            // An empty or whitespace search accepts every row.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            var orcamento = o as ralritor_orcamento;

            string texto = ListaBaseTela.TextoPesquisa.RemoveAcentos();

            string pesquisa = orcamento.codi_orcamento.ToString(CultureInfo.InvariantCulture);

            pesquisa +=  "_" + orcamento.nome_consumidor;

            pesquisa += "_" + orcamento.valo_bruto +  "_" + orcamento.valo_liquido;

            // The number, consumer name, gross value and net value are joined with "_", stripped
            // of accents and upper-cased before the substring test.
            return pesquisa.RemoveAcentos().ToUpper().Contains(texto);
        }

        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroOrcamento.DataInicialAtual.ToShortDateString();
            // When start and end are the same day only one date is shown; otherwise the text
            // becomes "start a end".
            ListaBaseTela.ObterTituloFiltro(1).Content += SelecaoFiltroOrcamento.DataInicialAtual == SelecaoFiltroOrcamento.DataFinalAtual ? "" : " a " + SelecaoFiltroOrcamento.DataFinalAtual.ToShortDateString();


            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroOrcamento.ClienteAtual == 0 ? "TODOS" : Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroOrcamento.ClienteAtual).nome_razao_social;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroOrcamento.ClienteAtual == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green;

            // Same rule as the client label, with the seller looked up in geral_funcionario.
            ListaBaseTela.ObterTituloFiltro(5).Content = SelecaoFiltroOrcamento.VendedorAtual == 0 ? "TODOS" : Contexto.geral_funcionario.First(p => p.codi_funcionario == SelecaoFiltroOrcamento.VendedorAtual).nome_funcionario;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = SelecaoFiltroOrcamento.VendedorAtual == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green;

            // Same rule for the payment method, with "TODAS" when no method is chosen.
            ListaBaseTela.ObterTituloFiltro(7).Content = SelecaoFiltroOrcamento.FormaPagamentoAtual == 0 ? "TODAS" : Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == SelecaoFiltroOrcamento.FormaPagamentoAtual).desc_forma_pagamento;
            ListaBaseTela.ObterTituloFiltro(7).Foreground = SelecaoFiltroOrcamento.FormaPagamentoAtual == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green;
        }

        #region ILista

        #region IListaControl

        /// <summary>
        /// Assigned only in the constructor; the delete handler, search and filter labels all work
        /// through this instance.
        /// </summary>
        public ListaBase ListaBaseTela
        {
            get;
            private set;
        }

        #endregion

        #endregion ILista
    }
}
