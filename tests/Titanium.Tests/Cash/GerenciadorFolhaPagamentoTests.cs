using System.Data;
using System.Linq;
using Cash;
using Cash.FolhaPagamento.FolhaMensal;
using Xunit;

namespace Titanium.Tests.Movimento
{
    /// <summary>
    /// The reversal of a payroll entry that belongs to a closing, which the payroll list posts instead of deleting it.
    /// </summary>
    public class GerenciadorFolhaPagamentoTests
    {
        [Fact]
        public void EstornoInverteProventoEDescontoNoContextoDoLancamento()
        {
            var contexto = ContextoCash.Novo();
            var provento = new cash_folha_pagamento { codi_folha_pagamento = 7, codi_funcionario = 3, codi_evento = 1, tipo_provento_desconto = "P", valo_lancamento = 1500m, hist_lancamento = "SALARIO" };
            contexto.cash_folha_pagamento.AddObject(provento);

            var estorno = GerenciadorFolhaPagamento.GeraEstorno(provento);

            Assert.Equal("D", estorno.tipo_provento_desconto);
            Assert.Equal(1500m, estorno.valo_lancamento);
            Assert.Equal((short)3, estorno.codi_funcionario);
            Assert.Equal("ESTORNO LANCTO 7: SALARIO", estorno.hist_lancamento);
            // It waits in the entry's own context for the list's SaveChanges.
            Assert.Equal(EntityState.Added, estorno.EntityState);
            Assert.Equal(2, contexto.ObjectStateManager.GetObjectStateEntries(EntityState.Added).Count(e => e.Entity is cash_folha_pagamento));
            Assert.Equal("P", GerenciadorFolhaPagamento.GeraEstorno(estorno).tipo_provento_desconto);
        }
    }
}
