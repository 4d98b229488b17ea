using System;
using Frota.Movimento.DefensivoFertilizante;
using Xunit;

namespace Titanium.Tests.Estoques
{
    /// <summary>
    /// An exit that empties a pesticide's or fertilizer's stock (GerenciadorEstoqueDefensivoFertilizante).
    /// </summary>
    [Collection("BancoFrota")]
    public class GerenciadorEstoqueDefensivoFertilizanteTests
    {
        readonly BancoFrota banco;
        static readonly DateTime Dia1 = new DateTime(2024, 6, 1), Dia2 = Dia1.AddDays(1), Dia3 = Dia1.AddDays(2);

        public GerenciadorEstoqueDefensivoFertilizanteTests(BancoFrota banco) { this.banco = banco; }

        [Fact]
        public void SaidaQueZeraOEstoqueZeraOValorENaoPesaNoCustoDaProximaEntrada()
        {
            banco.Sql("INSERT INTO frota_defensivo_fertilizante (codi_defensivo_fertilizante) VALUES (737)");
            using (var contexto = banco.Contexto())
            {
                GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(contexto, 737, Dia1, 10, 100, "ENTRADA");
                contexto.SaveChanges();
                GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(contexto, 737, Dia2, -10, 0, "SAIDA");
                contexto.SaveChanges();
                GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(contexto, 737, Dia3, 5, 20, "ENTRADA");
                contexto.SaveChanges();
            }
            using (var contexto = banco.Contexto())
            {
                Assert.Equal(0m, banco.Sql("SELECT valo_estoque FROM frota_estoque_defensivo_fertilizante WHERE codi_defensivo_fertilizante = 737 AND data_estoque = '2024-06-02'"));
                Assert.Equal(4, GerenciadorEstoqueDefensivoFertilizante.ObterCustoMedio(contexto, 737, Dia3));
            }
        }
    }
}
