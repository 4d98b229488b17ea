using System;
using Frota.Movimento.Almoxarifado;
using Xunit;

namespace Titanium.Tests.Estoques
{
    /// <summary>
    /// The spare parts' daily balances per warehouse (GerenciadorEstoqueAlmoxarifado), as the warehouse entries,
    /// issues and adjustments post them: a movement changes its day and every later day, at average cost.
    /// </summary>
    [Collection("BancoFrota")]
    public class EstoquePecasTests
    {
        readonly BancoFrota banco;
        static readonly DateTime Dia1 = new DateTime(2024, 3, 1), Dia2 = Dia1.AddDays(1), Dia3 = Dia1.AddDays(2);

        public EstoquePecasTests(BancoFrota banco) { this.banco = banco; }

        [Fact]
        public void EntradaESaidaMovemOSaldoDoDiaEDosDiasSeguintesACustoMedio()
        {
            using (var contexto = banco.Contexto())
            {
                GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(contexto, 1, 101, Dia1, 10, 50, "ENTRADA");
                contexto.SaveChanges();
                GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(contexto, 1, 101, Dia3, -4, 0, "SAIDA");
                contexto.SaveChanges();
                Assert.Equal(6, GerenciadorEstoqueAlmoxarifado.ObterEstoque(contexto, 1, 101, Dia3));
                Assert.Equal(5, GerenciadorEstoqueAlmoxarifado.ObterCustoMedio(contexto, 1, 101, Dia3));

                // An entry dated before the issue opens its own day from the day before, and shifts the later day.
                GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(contexto, 1, 101, Dia2, 10, 70, "ENTRADA");
                contexto.SaveChanges();
            }
            using (var contexto = banco.Contexto())
            {
                Assert.Equal(10, GerenciadorEstoqueAlmoxarifado.ObterEstoque(contexto, 1, 101, Dia1));
                Assert.Equal(20, GerenciadorEstoqueAlmoxarifado.ObterEstoque(contexto, 1, 101, Dia2));
                Assert.Equal(6, GerenciadorEstoqueAlmoxarifado.ObterCustoMedio(contexto, 1, 101, Dia2));
                Assert.Equal(16, GerenciadorEstoqueAlmoxarifado.ObterEstoque(contexto, 1, 101, Dia3));
                Assert.Equal(80m, banco.Sql("SELECT valo_estoque FROM frota_estoque_peca_reposicao WHERE codi_peca_reposicao = 101 AND data_estoque = '2024-03-03'"));
            }
        }

        [Fact]
        public void SaldoDeOutroAlmoxarifadoOuDeAntesDoMovimentoNaoConta()
        {
            banco.Sql("INSERT INTO frota_peca_reposicao (codi_peca_reposicao, cust_medio_atual) VALUES (102, 7.5)");
            using (var contexto = banco.Contexto())
            {
                GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(contexto, 1, 102, Dia2, 3, 30, "ENTRADA");
                contexto.SaveChanges();

                Assert.Equal(0, GerenciadorEstoqueAlmoxarifado.ObterEstoque(contexto, 2, 102, Dia2));
                Assert.Equal(7.5m, GerenciadorEstoqueAlmoxarifado.ObterCustoMedio(contexto, 2, 102, Dia2));
                Assert.Equal(0, GerenciadorEstoqueAlmoxarifado.ObterEstoque(contexto, 1, 102, Dia1));
                // With no balance up to the date, the cost is the part's current average cost; an unknown part has none.
                Assert.Equal(7.5m, GerenciadorEstoqueAlmoxarifado.ObterCustoMedio(contexto, 1, 102, Dia1));
                Assert.Equal(0, GerenciadorEstoqueAlmoxarifado.ObterCustoMedio(contexto, 1, 999, Dia2));
            }
        }
    }
}
