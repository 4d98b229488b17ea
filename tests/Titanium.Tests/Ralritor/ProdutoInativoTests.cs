using System;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Linq;
using Ralritor;
using Titanium.Utilitarios;
using Xunit;

namespace Titanium.Tests.CadastroProduto
{
    /// <summary>
    /// Inactivating a product (GerenciadorProdutoInativo) copies it into ralritor_produto_inativo
    /// with GerenciadorObjetos.CopiarObjeto and keeps its code; reactivating copies it back.
    /// </summary>
    public class ProdutoInativoTests
    {
        private static ralritor_produto Produto()
        {
            return new ralritor_produto
            {
                codi_produto = 321, codi_barras = 7891234567895, nome_produto = "PARAFUSO SEXTAVADO",
                tipo_produto = "P", tipo_controle_estoque = "P", nume_referencia_fabricante = "PS-10",
                codi_marca_fabricante = 4, codi_departamento_produto = 5, codi_secao_estoque = 6,
                codi_ncm = 7, codi_combinacao_tributaria = 8, codi_unidade_medida_unitaria = 1,
                codi_unidade_medida_embalagem = 2, qtde_unidade_embalagem = 12,
                prec_compra = 1.2345m, prec_custo_atual_unitario = 1.3m, prec_custo_medio_unitario = 1.25m,
                prec_unitario1 = 2.5m, prec_unitario2 = 2.4m, prec_unitario3 = 2.3m, prec_embalagem1 = 27m,
                perc_preco_unitario1 = 100m, perc_icms_venda = 17m, qtde_estoque_balcao = 0,
                stat_unidade_fracionavel = true, stat_produto_balanca = false, stat_grade_cor = true,
                data_cadastro = new DateTime(2020, 3, 4), hora_cadastro = new TimeSpan(10, 20, 30),
                desc_produto = "ZINCADO", info_adicionais = "M10"
            };
        }

        private static readonly string[] CamposDoProduto = typeof(ralritor_produto).GetProperties()
            .Where(p => p.GetCustomAttributes(typeof(EdmScalarPropertyAttribute), false).Any())
            .Select(p => p.Name).ToArray();

        [Fact]
        public void InativarEReativarGuardamCadaCampoDoProduto()
        {
            var produto = Produto();
            var inativo = GerenciadorObjetos.CopiarObjeto(produto, new ralritor_produto_inativo());
            inativo.codi_produto = produto.codi_produto;
            var reativado = GerenciadorObjetos.CopiarObjeto(inativo, new ralritor_produto());

            Assert.Equal(97, CamposDoProduto.Length);
            foreach (var campo in CamposDoProduto)
                Assert.Equal(typeof(ralritor_produto).GetProperty(campo).GetValue(produto, null),
                             typeof(ralritor_produto).GetProperty(campo).GetValue(reativado, null));
        }

        [Fact]
        public void AChaveDoProdutoAtivoNaoPassaParaACopia()
        {
            var produto = Produto();
            produto.EntityKey = new EntityKey("RalritorEntidades.ralritor_produto", "codi_produto", 321);

            var inativo = GerenciadorObjetos.CopiarObjeto(produto, new ralritor_produto_inativo());
            var reativado = GerenciadorObjetos.CopiarObjeto(inativo, new ralritor_produto());

            Assert.Null(inativo.EntityKey);
            Assert.Null(reativado.EntityKey);
            Assert.Equal(321, reativado.codi_produto);
        }
    }
}
