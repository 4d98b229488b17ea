/*
 * Lists the PIS or Cofins credit entries of the logged company, picking the tax by the static
 * TipoTributo ("C" gives Cofins titles, any other value Pis). The constructor builds the columns
 * and hands them, with Colecao, to a ListaBase. It also attaches a filter window flagged to open
 * first. When that window reports success, its predicate becomes Filtro, the list refreshes and
 * the filter label is rewritten. Colecao queries entries of the chosen tax and company, ordered by
 * usage date and then entry code. Deletion asks for confirmation and saves at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.Objects;
using Titanium;

namespace Ralritor.Movimento.SpedFiscal.CreditosPisCofins
{
    public sealed class ListaCreditosPisCofins : UserControl, ILista
    {
        /// <summary>
        /// Read by the title, the query and the detail title, so it must be set before this control
        /// is constructed.
        /// </summary>
        public static string TipoTributo = "";

        public RalritorEntidades Contexto;
        private string Titulo = "";

        public ListaCreditosPisCofins()
        {
            Titulo = "Créditos Anteriores " + (TipoTributo == "C" ? " da Cofins" : " do Pis");
            // Replaces the detail screen's static title, so detail screens opened afterwards show
            // this list's wording.
            DetalheCreditosPisCofins.Titulo = Titulo;

            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            var colunas = new List<DataGridColumn>
            { 
                new ColunaTexto("Lançto", new Binding("codi_credito_pis_cofins"), 0.06,  AlinhamentoColuna.Centralizado),
                new ColunaTexto("Apuração", new Binding("peri_apuracao_credito") { StringFormat = "{0:d}" }, 0.08, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Utilização", new Binding("data_utilizacao_credito") { StringFormat = "{0:d}" }, 0.10, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Histórico", new Binding("hist_lancamento"), 0.40, AlinhamentoColuna.Direita),
                new ColunaTexto("Tipo Crédito", new Binding("tipo_credito"), 0.06, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Valor Total Créd", new Binding("valo_credito_total") { StringFormat = "{0:n2}" }, 0.12, AlinhamentoColuna.Centralizado),
                new ColunaTexto("Usado P.Anteriores", new Binding("valo_utilizado_antes") { StringFormat = "{0:n2}" }, 0.12, AlinhamentoColuna.Centralizado),
                new ColunaTexto("Usado no Período", new Binding("valo_utilizado_periodo") { StringFormat = "{0:n2}" }, 0.12, AlinhamentoColuna.Centralizado),
                new ColunaTexto("Saldo Disponível", new Binding("valo_saldo_disponivel") { StringFormat = "{0:n2}" }, 0.12, AlinhamentoColuna.Centralizado)
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheCreditosPisCofins),
                JanelaPesquisaComposta = new SelecaoFiltroCreditoPisCofins(Contexto),
                AbrePrimeiroJanelaPesquisaComposta = true
            };

            // The search window hands over its predicate here, and refreshing and relabelling
            // follow only after a confirmed selection.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (sender, e) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            ListaBaseTela.AdicionaParametroPesquisa("Data de Utilização", "data_utilizacao_credito", "A");

            // Two filter labels are created; the second, at index 1, is the one exibeFiltrosAtivos
            // fills with the current credit type.
            ListaBaseTela.AdicionaNovoTituloFiltro("Tipo do Crédito:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.DarkMagenta);
            ListaBaseTela.OcultaBotaoRelatorio = true;

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
            exibeFiltrosAtivos();
        }

        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroCreditoPisCofins.TipoCreditoPisCofinsAtual == "T" ? "TODOS" : SelecaoFiltroCreditoPisCofins.TipoCreditoPisCofinsAtual;            
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // Declining the confirmation returns before anything is deleted.
            if (!MensagemAlerta.ConfirmaExclusao("o lançamento selecionado"))
                return;

            ((ListaBaseTela.Contexto as RalritorEntidades).fiscal_credito_pis_cofins).DeleteObject((fiscal_credito_pis_cofins)ListaBaseTela.ItemSelecionado);
            // The deletion is committed immediately rather than waiting for another save.
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Lançamento excluído com sucesso", CorFundo.Verde);
        }

        /// <summary>
        /// Matches the typed text against "history_code" in upper case. For example, history
        /// "Saldo" with code 12 becomes "SALDO_12", so searching "12" or "saldo_1" matches. A blank
        /// search accepts every row.
        /// </summary>
        public bool AplicaPesquisa(Object o)
        {
            var fcp = o as  fiscal_credito_pis_cofins;

            string search = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            string returnValue = (fcp.hist_lancamento + "_" + fcp.codi_credito_pis_cofins).ToUpper();

            return String.IsNullOrWhiteSpace(search) || returnValue.Contains(search);
        }

        public Enum PermissaoTela { get { return Permissoes.Ralritor_Movimento_SpedContribuicoes_CreditosPisCofinsTL; } }
        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                var retorno = (from a in Contexto.fiscal_credito_pis_cofins
                               where a.tipo_tributo == TipoTributo &&
                                     a.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                               orderby a.data_utilizacao_credito, a.codi_credito_pis_cofins
                               select a);

                // With a filter, the predicate is applied in memory through the enumerable Where
                // and stays lazy, so each enumeration reruns the query. Without one, the results
                // are materialized into a list.
                return Filtro != null ? retorno.Where(Filtro) : retorno.ToList();
            }
        }

        public Func<Object, Boolean> Filtro { get; set; }
    }
}
