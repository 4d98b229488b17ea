using Xunit;

namespace Titanium.Tests.Vendas
{
    /// <summary>
    /// The customer's credit limit as the sale checks it before adding items and writes it with a
    /// credit instalment (geral_relacionamento.SomaNovaVenda, ValidaLimiteCreditoUltrapassado).
    /// </summary>
    public class LimiteCreditoClienteTests
    {
        private static Ralritor.geral_relacionamento Cliente(decimal? total, decimal? usado)
        {
            return new Ralritor.geral_relacionamento { limi_total_cliente = total, limi_usado = usado };
        }

        [Fact]
        public void NovaVendaUsaOLimiteEOEstornoDevolve()
        {
            var cliente = Cliente(100m, 40m);

            cliente.SomaNovaVenda(50m, 0);
            Assert.Equal(90m, cliente.limi_usado);
            Assert.Equal(10m, cliente.limi_disponivel);
            Assert.False(cliente.ValidaLimiteCreditoUltrapassado());

            cliente.SomaNovaVenda(0, 30m);
            Assert.Equal(60m, cliente.limi_usado);
            Assert.Equal(40m, cliente.limi_disponivel);
        }

        [Fact]
        public void VendaAlemDoLimiteERecusada()
        {
            var cliente = Cliente(100m, 90m);

            // 0, 0 only recalculates: exactly at the limit still sells.
            cliente.SomaNovaVenda(0, 0);
            Assert.Equal(10m, cliente.limi_disponivel);
            Assert.False(cliente.ValidaLimiteCreditoUltrapassado());

            cliente.SomaNovaVenda(10.01m, 0);
            Assert.True(cliente.ValidaLimiteCreditoUltrapassado());
        }

        [Fact]
        public void ClienteSemLimiteCadastradoNaoERecusado()
        {
            var cliente = Cliente(null, null);

            cliente.SomaNovaVenda(500m, 0);

            Assert.Equal(500m, cliente.limi_usado);
            Assert.Null(cliente.limi_disponivel);
            Assert.False(cliente.ValidaLimiteCreditoUltrapassado());
        }
    }
}
