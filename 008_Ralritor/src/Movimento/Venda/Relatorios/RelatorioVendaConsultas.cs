using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using Cash.Movimento.CaixaDiario.Relatorios;
using Titanium;

namespace Ralritor.Movimento.Venda.Relatorios
{
    /// <summary>
    /// What the sales report window (RelatorioWindowAsync) asks of each report class: the list's pre-processing,
    /// the report's SQL for a prefix and the hand-over of the data to the report.
    /// </summary>
    public static class RelatorioVendaExtensoes
    {
        /// <summary>The sales items reach every report as they were read; no report groups them beforehand.</summary>
        public static List<TicketVendaItem> PreProcessarListaVendaItem(this ReportClass relatorio, List<TicketVendaItem> listaVendasItens)
        {
            return listaVendasItens;
        }

        /// <summary>The report's query: the sales items that PesquisaVendaQueries' parameters (named with the prefix) select.</summary>
        public static string RetornaSqlRelatorio(this ReportClass relatorio, string prefixo)
        {
            return PesquisaVendaQueries.SqlVendasItens(prefixo);
        }

        /// <summary>Hands the sales items to the report; the SQL and prefix are those that selected them.</summary>
        public static ReportClass GerarReport(this ReportClass relatorio, List<TicketVendaItem> listaVendasItens, string sql, string prefixo)
        {
            relatorio.SetDataSource(listaVendasItens);
            return relatorio;
        }

        /// <summary>Hands the report class's data on to the report that the .rpt file shows.</summary>
        public static void RedirecionaDadosDoReport(this ReportClass relatorio, ReportClass report, string arquivoRpt, string prefixo)
        {
            if (!ReferenceEquals(relatorio, report))
                report.SetDataSource(relatorio.Database.Tables[0].FonteDados);
        }
    }

    /// <summary>The sales-items query of the sales reports and its parameters, named with the report's prefix.</summary>
    public class PesquisaVendaQueries
    {
        public static string SqlVendasItens(string prefixo)
        {
            var p = "@" + (prefixo ?? "");
            return "SELECT vi.* FROM ralritor_venda_item vi INNER JOIN ralritor_venda v ON v.codi_venda = vi.codi_venda" +
                   " WHERE v.codi_empresa = " + p + "codi_empresa AND v.data_venda >= " + p + "data_inicial AND v.data_venda < " + p + "data_final";
        }

        /// <summary>Fills the view's parameters from the chosen filters (0 is no filter) and returns them.</summary>
        public Dictionary<string, object> AdicionaParametrosVendasItens(Gourmet.Venda.VendaItemView vendaItemView, string scriptFiltroProdutos, int[] idsProdutos,
            int bancoCaixa, int pontoAcesso, DateTime dataInicial, DateTime dataFinal, int controleCaixa, int cliente, int vendedor, short meioPagamento,
            bool atendenteFrentista, bool rankingProduto, string prefixo)
        {
            var p = "@" + (prefixo ?? "");
            vendaItemView.Sql = SqlVendasItens(prefixo) + scriptFiltroProdutos;
            vendaItemView.Parametros[p + "codi_empresa"] = Login.EmpresaRegistrada.codi_empresa;
            vendaItemView.Parametros[p + "data_inicial"] = dataInicial.Date;
            vendaItemView.Parametros[p + "data_final"] = dataFinal.Date.AddDays(1);
            vendaItemView.Parametros[p + "ids_produtos"] = string.Join(",", idsProdutos ?? new int[0]);
            vendaItemView.Parametros[p + "codi_tipo_conta"] = bancoCaixa;
            vendaItemView.Parametros[p + "codi_ponto_de_acesso"] = pontoAcesso;
            vendaItemView.Parametros[p + "codi_caixa_diario_controle"] = controleCaixa;
            vendaItemView.Parametros[p + "codi_relacionamento_cliente"] = cliente;
            vendaItemView.Parametros[p + (atendenteFrentista ? "codi_frentista" : "codi_funcionario_vendedor")] = vendedor;
            vendaItemView.Parametros[p + "codi_meio_pagamento"] = meioPagamento;
            vendaItemView.Parametros[p + "ranking_produto"] = rankingProduto;
            return vendaItemView.Parametros;
        }
    }

    /// <summary>The products a sales report covers.</summary>
    public class ProdutosSelecionados
    {
        public List<int> IdProdutoSelecionados { get; set; } = new List<int>();
        /// <summary>The product part of the sales query's WHERE, when one was built.</summary>
        public string ScriptFiltroProdutos { get; set; }
    }

    /// <summary>Reads the products of the registered company for the sales reports.</summary>
    public class ProdutosLogisticaMapper
    {
        public ProdutosSelecionados ObterProdutosComMargemMediaAssociados(int[] idsProdutos = null, string scriptFiltroProdutos = null)
        {
            using (var contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var produtos = contexto.ralritor_produto.Select(p => p.codi_produto);
                if (idsProdutos != null) produtos = produtos.Where(p => idsProdutos.Contains(p));
                return new ProdutosSelecionados { IdProdutoSelecionados = produtos.ToList(), ScriptFiltroProdutos = scriptFiltroProdutos };
            }
        }
    }

    /// <summary>The products of the cost of goods sold (CMV) of the report being generated, kept for the report run.</summary>
    public class CustoMercadoriaVendida
    {
        public static ProdutosSelecionados ProdutosEmCache;
        public ProdutosSelecionados ProdutoSelecionado { get; set; }

        public void GuardarEmCache()
        {
            ProdutosEmCache = ProdutoSelecionado;
        }
    }

    /// <summary>The outcome of a report generation step.</summary>
    public class ResultadoDoComando
    {
        public bool Sucesso { get; set; }
        public string Mensagem { get; set; }
    }

    /// <summary>Culture of the numbers written into SQL text.</summary>
    public static class CultureInfoPadrao
    {
        public static readonly CultureInfo DbCulture = CultureInfo.InvariantCulture;
    }

    public static class TempoDecorridoExtensoes
    {
        private static readonly ConcurrentDictionary<string, Stopwatch> inicios = new ConcurrentDictionary<string, Stopwatch>();

        /// <summary>Time since the event with this description was first asked about (zero on that first call).</summary>
        public static TimeSpan ObterTempoDecorrido(this string descricaoEvento)
        {
            return inicios.GetOrAdd(descricaoEvento ?? "", d => Stopwatch.StartNew()).Elapsed;
        }
    }
}
