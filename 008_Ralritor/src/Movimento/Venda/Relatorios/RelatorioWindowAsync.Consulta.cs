using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cash.Movimento.CaixaDiario.Relatorios;
using CrystalDecisions.CrystalReports.Engine;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.Venda.Relatorios
{
    /// <summary>
    /// The sales report window's reading of the sales: the product filter, the products and the sales items of the
    /// chosen period and filters.
    /// </summary>
    public partial class RelatorioWindowAsync
    {
        /// <summary>The product part of the sales query's WHERE, built by the report generation.</summary>
        public StringBuilder ScriptFiltroProdutos { get; } = new StringBuilder();

        public ProdutosLogisticaMapper ProdutosLogisticaMapper { get; } = new ProdutosLogisticaMapper();

        private readonly CustoMercadoriaVendida cmv = new CustoMercadoriaVendida();

        private DateTime dataInicial => DateTime.Parse(dataInicialTextBox.Text);

        private DateTime dataFinal => DateTime.Parse(dataFinalTextBox.Text);

        public void VisualizarRelatorioCrystal(ReportClass report, string titulo)
        {
            new Report(new RelatorioBase(titulo, titulo, report, true));
        }

        /// <summary>
        /// Reads the sales items of the period and filters (0 is no filter), not cancelled, one line per product,
        /// into ListaVendasItens, with the total, the quantity and the average sale value.
        /// </summary>
        private void geraRelatorioExecutaGeracao(ResultadoDoComando retorno, ReportClass classeRelatorio, DateTime dataInicial, DateTime dataFinal,
            int produtoSelecionado, int secaoSelecionada, int marcaSelecionada, int departamentoSelecionado, int grupoSelecionado,
            int clienteSelecionado, int vendedorSelecionado, int pontoAcessoSelecionado, int bancoCaixaSelecionado, int controleCaixaSelecionado,
            int formaPagtoSelecionada, short meioPagamentoSelecionado)
        {
            var frentista = AtendenteFrentista;
            var dataLimite = dataFinal.Date.AddDays(1);
            using (var contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var itens = contexto.ralritor_venda_item.Where(i => i.ralritor_venda.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                                                                 && i.ralritor_venda.data_venda >= dataInicial.Date && i.ralritor_venda.data_venda < dataLimite
                                                                 && i.ralritor_venda.situ_venda != "C");
                if (produtoSelecionado > 0) itens = itens.Where(i => i.codi_produto == produtoSelecionado);
                if (secaoSelecionada > 0) itens = itens.Where(i => i.ralritor_produto.codi_secao_estoque == secaoSelecionada);
                if (marcaSelecionada > 0) itens = itens.Where(i => i.ralritor_produto.codi_marca_fabricante == marcaSelecionada);
                if (departamentoSelecionado > 0) itens = itens.Where(i => i.ralritor_produto.codi_departamento_produto == departamentoSelecionado);
                if (grupoSelecionado > 0) itens = itens.Where(i => i.ralritor_produto.ralritor_departamento_produto.codi_grupo_produto == grupoSelecionado);
                if (clienteSelecionado > 0) itens = itens.Where(i => i.ralritor_venda.codi_relacionamento_cliente == clienteSelecionado);
                if (vendedorSelecionado > 0)
                    itens = frentista ? itens.Where(i => i.ralritor_venda.codi_frentista == vendedorSelecionado)
                                      : itens.Where(i => i.ralritor_venda.codi_funcionario_vendedor == vendedorSelecionado);
                if (pontoAcessoSelecionado > 0) itens = itens.Where(i => i.ralritor_venda.sistema_ponto_de_acesso.codi_ponto_de_acesso == pontoAcessoSelecionado);
                if (controleCaixaSelecionado > 0) itens = itens.Where(i => i.ralritor_venda.cash_caixa_diario_controle.codi_caixa_diario_controle == controleCaixaSelecionado);
                if (formaPagtoSelecionada > 0) itens = itens.Where(i => i.ralritor_venda.cash_forma_pagamento.codi_forma_pagamento == formaPagtoSelecionada);

                var lista = itens.GroupBy(i => new { i.codi_produto, i.ralritor_produto.nome_produto })
                                 .Select(g => new { g.Key.codi_produto, g.Key.nome_produto, quantidade = g.Sum(i => i.qtde_produto) ?? 0, valor = g.Sum(i => i.valo_total) ?? 0, vendas = g.Select(i => i.codi_venda).Distinct().Count() })
                                 .ToList();
                var quantidadeVendas = itens.Select(i => i.codi_venda).Distinct().Count();

                ListaVendasItens = lista.Select(i => new TicketVendaItem { CodigoProduto = i.codi_produto ?? 0, NomeProduto = i.nome_produto, QuantidadeItemVendido = i.quantidade, ValorLiquido = i.valor }).ToList();
                ValorTotal = lista.Sum(i => i.valor);
                QuantidadeItenSemDevolucao = lista.Sum(i => i.quantidade);
                valorMedioVenda = quantidadeVendas == 0 ? 0 : ValorTotal / quantidadeVendas;
            }
            retorno.Sucesso = true;
        }
    }
}
