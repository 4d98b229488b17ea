using Cash;
using Cash.Movimento.ContaCorrente;
using Xunit;

namespace Titanium.Tests.Movimento
{
    /// <summary>
    /// The reversal of a bank movement. (Posting a receipt's credit walks the entities'
    /// relationships, which makes EF read every type of Cash.dll, and its screens cannot load
    /// under Mono.)
    /// </summary>
    public class GerenciadorContaCorrenteTests
    {
        [Fact]
        public void EstornoRecusaMovimentoJaEstornadoOuQueEhEstorno()
        {
            Assert.Null(GerenciadorContaCorrente.GeraEstorno(new cash_conta_corrente { codi_conta_corrente = 5, codi_conta_corrente_estorno = 6 }));
            Assert.Null(GerenciadorContaCorrente.GeraEstorno(new cash_conta_corrente { codi_conta_corrente = 6, codi_conta_corrente_estornado = 5 }));
            Assert.Null(GerenciadorContaCorrente.GeraEstorno(null));
        }
    }
}
