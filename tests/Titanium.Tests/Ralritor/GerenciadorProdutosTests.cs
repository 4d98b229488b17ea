using Ralritor;
using Ralritor.Utilitarios;
using Xunit;

namespace Titanium.Tests.CadastroProduto
{
    /// <summary>
    /// The product's sale price (GerenciadorProdutos.PrecoOriginalDoProduto): the unit sold picks
    /// the unit or package prices, the payment method's base price picks the table, and its
    /// markup is added.
    /// </summary>
    public class GerenciadorProdutosTests
    {
        private const short Unidade = 1, Caixa = 2, Outra = 3;

        private static ralritor_produto Produto()
        {
            return new ralritor_produto
            {
                codi_unidade_medida_unitaria = Unidade,
                codi_unidade_medida_embalagem = Caixa,
                prec_unitario1 = 10m, prec_unitario2 = 11m, prec_unitario3 = 12m,
                prec_embalagem1 = 100m, prec_embalagem2 = 110m, prec_embalagem3 = 120m
            };
        }

        private static cash_forma_pagamento Forma(short? precoBase, decimal acrescimo = 0)
        {
            return new cash_forma_pagamento { nume_preco_base = precoBase, perc_auto_acrescimo = acrescimo };
        }

        [Fact]
        public void UnidadeVendidaEscolheOPrecoUnitarioOuDaEmbalagem()
        {
            Assert.Equal(10m, GerenciadorProdutos.PrecoOriginalDoProduto(Produto(), Unidade));
            Assert.Equal(100m, GerenciadorProdutos.PrecoOriginalDoProduto(Produto(), Caixa));
        }

        [Fact]
        public void PrecoBaseDaFormaDePagamentoEscolheATabela()
        {
            Assert.Equal(10m, GerenciadorProdutos.PrecoOriginalDoProduto(Produto(), Unidade, Forma(null)));
            Assert.Equal(11m, GerenciadorProdutos.PrecoOriginalDoProduto(Produto(), Unidade, Forma(2)));
            Assert.Equal(12m, GerenciadorProdutos.PrecoOriginalDoProduto(Produto(), Unidade, Forma(3)));
            Assert.Equal(120m, GerenciadorProdutos.PrecoOriginalDoProduto(Produto(), Caixa, Forma(4)));
        }

        [Fact]
        public void AcrescimoDaFormaDePagamentoEPercentual()
        {
            Assert.Equal(115.5m, GerenciadorProdutos.PrecoOriginalDoProduto(Produto(), Caixa, Forma(2, 5m)));
        }

        [Fact]
        public void SemProdutoOuUnidadeDoProdutoNaoHaPreco()
        {
            Assert.Equal(0m, GerenciadorProdutos.PrecoOriginalDoProduto(null, Unidade));
            Assert.Equal(0m, GerenciadorProdutos.PrecoOriginalDoProduto(Produto(), null));
            Assert.Equal(0m, GerenciadorProdutos.PrecoOriginalDoProduto(Produto(), Outra, Forma(2, 5m)));
        }
    }
}
