using Cash.Movimento.CaixaDiario.Relatorios;
using Xunit;

namespace Titanium.Tests.Movimento
{
    /// <summary>
    /// The daily cash summary's balance and totals, as the cash summary report prints them.
    /// </summary>
    public class ResumoCaixaDiarioTests
    {
        [Fact]
        public void SaldoFinalEhInicialMaisEntradasMenosSaidas()
        {
            var resumo = new ResumoCaixaDiario
            {
                SaldoInicial = 50m,
                TrocoAberturaCaixa = 100m, VendasDinheiro = 500m, RecebimContasDinheiro = 80m, EstornoSaidas = 10m,
                SangriasRemessas = 200m, PagamentoContasNP = 30m, EstornoEntradas = 5m
            };

            resumo.CalculaTotalEntradas();
            resumo.CalculaTotalSaidas();
            resumo.CalculaSaldoFinal();

            Assert.Equal(690m, resumo.TotalEntradas);
            Assert.Equal(235m, resumo.TotalSaidas);
            Assert.Equal(505m, resumo.SaldoFinal);
        }

        [Fact]
        public void TrocasEDevolucoesNaoContamComoVendaNemRecebimento()
        {
            var resumo = new ResumoCaixaDiario
            {
                VendaDinheiro = 100m, VendaPix = 50m, VendaTrocaDevolucao = 30m,
                RecebtoContaDinheiro = 70m, RecebtoContaTrocaDevolucao = 20m
            };

            resumo.CalculaTotalVendasMovimentos();
            resumo.CalculaTotalRecebtoContas();

            Assert.Equal(150m, resumo.TotalVendas);
            Assert.Equal(70m, resumo.TotalRecebtoContas);
        }
    }
}
