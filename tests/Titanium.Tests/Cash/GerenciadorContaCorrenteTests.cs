using System;
using System.Linq;
using Cash;
using Cash.Movimento.ContaCorrente;
using Xunit;

namespace Titanium.Tests.Movimento
{
    /// <summary>
    /// The bank movements (cash_conta_corrente) that a receipt posts, and the reversal of a movement.
    /// </summary>
    public class GerenciadorContaCorrenteTests
    {
        [Fact]
        public void RecebimentoCreditaORateioDaContaEDebitaATaxaDoCartao()
        {
            var conta = new cash_conta_receber { codi_conta_receber = 42, codi_empresa = 1, codi_relacionamento = 9 };
            ContextoCash.Novo().cash_conta_receber.AddObject(conta);
            conta.cash_bandeira_cartao = new cash_bandeira_cartao { nome_bandeira_cartao = "VISA", codi_conta_operacional_taxa_credito = 77 };
            foreach (var centro in new short[] { 1, 2, 3 })
                conta.cash_conta_receber_rateio.Add(new cash_conta_receber_rateio { valo_rateio = 40m, codi_centro_custo = centro });
            var recebimento = new cash_conta_receber_recebimento { valo_recebimento = 10m, data_recebimento = new DateTime(2024, 3, 6), codi_banco_caixa = 5 };
            conta.cash_conta_receber_recebimento.Add(recebimento);

            var credito = GerenciadorContaCorrente.GeraContaCorrente(recebimento, null);
            Assert.Equal("C", credito.tipo_movimento);
            Assert.Equal(10m, credito.valo_movimento);
            Assert.Equal((short)5, credito.codi_banco_caixa);
            Assert.Equal("CR-42", credito.nume_documento);
            // Thirds of 10.00: the first share takes the cent that the rounding leaves.
            Assert.Equal(new[] { 3.34m, 3.33m, 3.33m }, credito.cash_conta_corrente_rateio.Select(p => p.valo_rateio.Value));

            var taxa = GerenciadorContaCorrente.GeraContaCorrenteTaxaCartaoCredito(recebimento, null, 2.5m);
            Assert.Equal("D", taxa.tipo_movimento);
            Assert.Equal(0.25m, taxa.valo_movimento);
            var rateioTaxa = taxa.cash_conta_corrente_rateio.Single();
            Assert.Equal((short)77, rateioTaxa.codi_conta_operacional);
            Assert.Equal((short)1, rateioTaxa.codi_centro_custo);
        }

        [Fact]
        public void EstornoRecusaMovimentoJaEstornadoOuQueEhEstorno()
        {
            Assert.Null(GerenciadorContaCorrente.GeraEstorno(new cash_conta_corrente { codi_conta_corrente = 5, codi_conta_corrente_estorno = 6 }));
            Assert.Null(GerenciadorContaCorrente.GeraEstorno(new cash_conta_corrente { codi_conta_corrente = 6, codi_conta_corrente_estornado = 5 }));
            Assert.Null(GerenciadorContaCorrente.GeraEstorno(null));
        }
    }
}
