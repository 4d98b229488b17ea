using System;
using Frota.Movimento.BombaCombustivel;
using Xunit;

namespace Titanium.Tests.Estoques
{
    /// <summary>
    /// The fuel pumps' daily balances (GerenciadorEstoqueCombustivel), as the fuel entries, fuelling, other exits
    /// and sales post them: a movement dated in the past reprices the exits of the days after it.
    /// </summary>
    [Collection("BancoFrota")]
    public class EstoqueCombustivelTests
    {
        readonly BancoFrota banco;
        static readonly DateTime Dia1 = new DateTime(2024, 4, 1), Dia2 = Dia1.AddDays(1);

        public EstoqueCombustivelTests(BancoFrota banco) { this.banco = banco; }

        [Fact]
        public void EntradaRetroativaRecalculaOCustoDosAbastecimentosSeguintes()
        {
            banco.Sql("INSERT INTO frota_abastecimento_veiculo_maquina (codi_bomba_combustivel, data_abastecimento, qtde_litros, cust_unitario) VALUES (1, '2024-04-02', 10, 5)");
            using (var contexto = banco.Contexto())
            {
                GerenciadorEstoqueCombustivel.AtualizaEstoque(contexto, 1, Dia1, 100, 500, "ENTRADA");
                contexto.SaveChanges();
                GerenciadorEstoqueCombustivel.AtualizaEstoque(contexto, 1, Dia2, -10, 0, "SAIDA");
                contexto.SaveChanges();
                Assert.Equal(90, GerenciadorEstoqueCombustivel.ObterEstoque(contexto, 1, Dia2));
                Assert.Equal(5, GerenciadorEstoqueCombustivel.ObterCustoMedio(contexto, 1, Dia2));

                GerenciadorEstoqueCombustivel.AtualizaEstoque(contexto, 1, Dia1, 100, 700, "ENTRADA");
                contexto.SaveChanges();
            }
            using (var contexto = banco.Contexto())
            {
                Assert.Equal(200, GerenciadorEstoqueCombustivel.ObterEstoque(contexto, 1, Dia1));
                Assert.Equal(190, GerenciadorEstoqueCombustivel.ObterEstoque(contexto, 1, Dia2));
                Assert.Equal(6, GerenciadorEstoqueCombustivel.ObterCustoMedio(contexto, 1, Dia2));
                Assert.Equal(6m, banco.Sql("SELECT cust_unitario FROM frota_abastecimento_veiculo_maquina WHERE codi_bomba_combustivel = 1"));
            }
        }

        [Fact]
        public void DiaSemEstoqueNaoDaCustoEOutraBombaNaoTemSaldo()
        {
            using (var contexto = banco.Contexto())
            {
                GerenciadorEstoqueCombustivel.AtualizaEstoque(contexto, 2, Dia1, 50, 250, "ENTRADA");
                contexto.SaveChanges();
                GerenciadorEstoqueCombustivel.AtualizaEstoque(contexto, 2, Dia2, -50, 0, "SAIDA");
                contexto.SaveChanges();

                // The emptied day is skipped: the cost is the one of the last day with stock.
                Assert.Equal(5, GerenciadorEstoqueCombustivel.ObterCustoMedio(contexto, 2, Dia2));
                Assert.Equal(0, GerenciadorEstoqueCombustivel.ObterCustoMedio(contexto, 3, Dia2));
                Assert.Equal(0, GerenciadorEstoqueCombustivel.ObterEstoque(contexto, 3, Dia2));
            }
        }
    }
}
