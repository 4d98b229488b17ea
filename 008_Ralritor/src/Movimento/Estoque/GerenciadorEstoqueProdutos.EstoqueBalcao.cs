using System;
using System.Linq;
using Titanium;

namespace Ralritor.Movimento.Estoque
{
    public partial class GerenciadorEstoqueProdutos
    {
        /// <summary>
        /// Estoque de balcão do produto/grade na data: a quantidade do último registro de
        /// ralritor_estoque_produto até essa data (AtualizaEstoque soma cada movimento na sua data e
        /// nas posteriores). Sem registro, o estoque é zero. A empresa só filtra quando o estoque é
        /// separado por empresa, como em AtualizaEstoque.
        /// </summary>
        public static decimal ObterEstoqueBalcao(int codigoProduto, int codigoCombinacaoGrade, DateTime data, short codigoEmpresa)
        {
            var dataEstoque = data.Date;
            using (var contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var ultimoEstoque = contexto.ralritor_estoque_produto
                    .Where(p => p.codi_produto == codigoProduto && p.codi_combinacao_grade == codigoCombinacaoGrade &&
                                (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == codigoEmpresa) && p.data_estoque <= dataEstoque)
                    .OrderByDescending(p => p.data_estoque)
                    .FirstOrDefault();
                return ultimoEstoque == null ? 0 : ultimoEstoque.qtde_estoque ?? 0;
            }
        }

        /// <summary>
        /// Custo médio do produto/grade na data: o do último registro de ralritor_estoque_produto
        /// até essa data que o tenha (AtualizaEstoque o recalcula a cada entrada); sem ele, o custo
        /// médio do cadastro do produto. Sem contexto, consulta num contexto próprio.
        /// </summary>
        public static decimal ObterCustoMedio(RalritorEntidades contexto, int codigoProduto, int codigoCombinacaoGrade, DateTime data, short codigoEmpresa)
        {
            var dataEstoque = data.Date;
            var contextoConsulta = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);
            var ultimoEstoque = contextoConsulta.ralritor_estoque_produto
                .Where(p => p.codi_produto == codigoProduto && p.codi_combinacao_grade == codigoCombinacaoGrade &&
                            (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == codigoEmpresa) && p.data_estoque <= dataEstoque && p.valo_custo_medio > 0)
                .OrderByDescending(p => p.data_estoque)
                .FirstOrDefault();
            if (ultimoEstoque != null) return ultimoEstoque.valo_custo_medio;

            var produto = contextoConsulta.ralritor_produto.FirstOrDefault(p => p.codi_produto == codigoProduto);
            return produto == null ? 0 : produto.prec_custo_medio_unitario;
        }
    }
}
