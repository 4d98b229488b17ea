using System;
using Frota.Movimento.DefensivoFertilizante;
using Xunit;

namespace Titanium.Tests.Estoques
{
    /// <summary>
    /// The pesticides' and fertilizers' daily balances (GerenciadorEstoqueDefensivoFertilizante), as their entries
    /// and exits post them, and the product's current stock that follows.
    /// </summary>
    [Collection("BancoFrota")]
    public class EstoqueDefensivosTests
    {
        readonly BancoFrota banco;
        static readonly DateTime Dia1 = new DateTime(2024, 5, 1), Dia2 = Dia1.AddDays(1);

        public EstoqueDefensivosTests(BancoFrota banco) { this.banco = banco; }

        [Fact]
        public void SaidaBaixaOSaldoACustoMedioEAtualizaOEstoqueDoProduto()
        {
            banco.Sql("INSERT INTO frota_defensivo_fertilizante (codi_defensivo_fertilizante) VALUES (1)");
            using (var contexto = banco.Contexto())
            {
                GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(contexto, 1, Dia1, 10, 100, "ENTRADA");
                contexto.SaveChanges();
                GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(contexto, 1, Dia2, -2, 0, "SAIDA");
                contexto.SaveChanges();
            }
            using (var contexto = banco.Contexto())
            {
                Assert.Equal(10, GerenciadorEstoqueDefensivoFertilizante.ObterEstoque(contexto, 1, Dia1));
                Assert.Equal(8, GerenciadorEstoqueDefensivoFertilizante.ObterEstoque(contexto, 1, Dia2));
                Assert.Equal(10, GerenciadorEstoqueDefensivoFertilizante.ObterCustoMedio(contexto, 1, Dia2));
                Assert.Equal(80m, banco.Sql("SELECT valo_estoque FROM frota_estoque_defensivo_fertilizante WHERE codi_defensivo_fertilizante = 1 AND data_estoque = '2024-05-02'"));
                Assert.Equal(8m, banco.Sql("SELECT esto_atual FROM frota_defensivo_fertilizante WHERE codi_defensivo_fertilizante = 1"));
            }
        }

        [Fact]
        public void ProdutoNaoCadastradoNaoTemMovimentoESemSaldoValeOCustoDoCadastro()
        {
            banco.Sql("INSERT INTO frota_defensivo_fertilizante (codi_defensivo_fertilizante, cust_medio_atual) VALUES (2, 4.5)");
            using (var contexto = banco.Contexto())
            {
                Assert.Throws<InvalidOperationException>(() => GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(contexto, 99, Dia1, 1, 1, "ENTRADA"));
                Assert.Equal(4.5m, GerenciadorEstoqueDefensivoFertilizante.ObterCustoMedio(contexto, 2, Dia1));
                Assert.Equal(0, GerenciadorEstoqueDefensivoFertilizante.ObterEstoque(contexto, 2, Dia1));
            }
        }
    }
}
