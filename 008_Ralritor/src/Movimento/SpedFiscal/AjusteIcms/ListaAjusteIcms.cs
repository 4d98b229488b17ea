/*
 * Lists the ICMS adjustment entries of the company registered at login, sorted by utilization date
 * and then by entry number. The constructor builds the columns and wraps them in a ListaBase that
 * opens its composite search window first. When that window reports a successful selection, its
 * predicate is copied into Filtro, the list is refreshed and the label showing the active filter
 * is rewritten. Deleting asks for confirmation, removes the entity and saves the context at once.
 * AplicaPesquisa supplies the free-text match against each row.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.SpedFiscal.AjusteIcms
{
    public sealed class ListaAjusteIcms : UserControl, ILista
    {
        public ListaBase ListaBaseTela { get; private set; }

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_SpedFiscalTL; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Company, ordering and paging up to here stay in the Entity Framework query, so
                // they run on the database.
                var query = Contexto.fiscal_ajuste_icms
                    .Where(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa)
                    .OrderBy(q => q.data_utilizacao).ThenBy(q => q.codi_ajuste_icms);

                // Filtro is a Func, not an Expression, so Where binds to the in-memory Enumerable
                // version: every company row is fetched and filtered client-side, lazily. Without
                // a filter the rows are materialized immediately with ToList.
                return Filtro == null ? query.ToList() : query.Where(Filtro);
            }
        }

        /// <summary>
        /// Each list owns a new context, which it shares with ListaBase and the search window;
        /// deletes and saves go through it.
        /// </summary>
        public RalritorEntidades Contexto;

        public Func<object, bool> Filtro { get; set; }

        private readonly string Titulo = "";

        public ListaAjusteIcms()
        {
            Titulo = "Ajustes na Apuração do ICMS";

            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            // Each Binding path must match a property name on fiscal_ajuste_icms. "{0:d}" shows a
            // short date and "{0:n2}" a number with two decimals.
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Lançto",
                    new Binding("codi_ajuste_icms"), 0.06, AlinhamentoColuna.Direita),

                new ColunaTexto("Apuração",
                    new Binding("peri_apuracao") {StringFormat = "{0:d}"}, 0.08, AlinhamentoColuna.Centralizado),

                new ColunaTexto("Utilização",
                    new Binding("data_utilizacao") {StringFormat = "{0:d}"}, 0.10, AlinhamentoColuna.Centralizado),

                new ColunaTexto("Histórico", new Binding("hist_lancamento"), 0.40, AlinhamentoColuna.Esquerda),

                new ColunaTexto("Cód.Ajuste",
                    new Binding("nume_ajuste_icms"), 0.12, AlinhamentoColuna.Centralizado),

                new ColunaTexto("Déb/Créd",
                    new Binding("tipo_ajuste_icms"), 0.06, AlinhamentoColuna.Centralizado),

                new ColunaTexto("Valor Total Ajuste",
                    new Binding("valo_ajuste_total") {StringFormat = "{0:n2}"}, 0.12, AlinhamentoColuna.Direita),

                new ColunaTexto("Usado P.Anteriores",
                    new Binding("valo_utilizado_antes") {StringFormat = "{0:n2}"}, 0.12, AlinhamentoColuna.Direita),

                new ColunaTexto("Usado no Período",
                    new Binding("valo_utilizado_periodo") {StringFormat = "{0:n2}"}, 0.12, AlinhamentoColuna.Direita),

                new ColunaTexto("Saldo Disponível",
                    new Binding("valo_saldo_disponivel") {StringFormat = "{0:n2}"}, 0.12, AlinhamentoColuna.Direita)
            };

            // Colecao is read here while Filtro is still null, so the first load is the full,
            // unfiltered company list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof (DetalheAjusteIcms),
                JanelaPesquisaComposta = new SelecaoFiltroAjusteIcms(Contexto),
                AbrePrimeiroJanelaPesquisaComposta = true
            };
            
            // The handler reads the window's Filtro at selection time, so the predicate uses the
            // code just chosen.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            ListaBaseTela.AdicionaParametroPesquisa("Data de Utilização", "data_utilizacao", "A");
            // Two filter titles are added: a fixed caption and an empty one that
            // exibeFiltrosAtivos fills in.
            ListaBaseTela.AdicionaNovoTituloFiltro("Código do Ajuste:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);

            ListaBaseTela.OcultaBotaoRelatorio = true;
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
            exibeFiltrosAtivos();
        }

        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroAjusteIcms.CodigoAjusteIcmsAtual == "T"
                ? "TODOS"
                : SelecaoFiltroAjusteIcms.CodigoAjusteIcmsAtual;
        }

        /// <summary>
        /// Declining the confirmation returns before anything is touched. Otherwise the selected
        /// row is marked deleted and SaveChanges commits it before the success message appears.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            if (MensagemAlerta.ConfirmaExclusao("o lançamento selecionado") == false)
                return;

            ((RalritorEntidades) ListaBaseTela.Contexto).fiscal_ajuste_icms
                .DeleteObject((fiscal_ajuste_icms) ListaBaseTela.ItemSelecionado);

            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Lançamento excluído com sucesso",
                CorFundo.Verde);
        }

        public bool AplicaPesquisa(object o)
        {
            // The text and the history are both upper-cased, so the match ignores case; the entry
            // number is appended after "_" so it can be searched as well.
            var strPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            // For example, history "Estorno credito" and entry 15 give "ESTORNO CREDITO_15". Then
            // " est " matches after trimming, and "_15" matches by entry number.
            var contem
                = ((fiscal_ajuste_icms) o).hist_lancamento 
                            + "_"
                            + ((fiscal_ajuste_icms)o).codi_ajuste_icms;

            // Blank or whitespace-only search text accepts every row.
            return string.IsNullOrWhiteSpace(strPesquisa) || contem.ToUpper().Contains(strPesquisa);
        }
    }
}
