using Titanium.Utilitarios;
using Xunit;

namespace Titanium.Tests.Utilitarios
{
    public class TrataStringTests
    {
        [Fact]
        public void PesquisaComparaSemAcentos()
        {
            // The list screens compare the search and the field through RemoveAcentos.
            Assert.Equal("MAQUINA DE COLHEITA", TrataString.RemoveAcentos("  MÁQUINA DE COLHEITA "));
            Assert.Equal("acao", "ação".RemoveAcentos());
        }

        [Fact]
        public void DocumentosGuardamSoOsDigitos()
        {
            Assert.Equal("12345678000195", "12.345.678/0001-95".RemoveNaoNumeros());
            Assert.Equal("", ((string)null).RemoveNaoNumeros());
        }

        [Fact]
        public void DataFuturaEMascaraVaziaSoQuandoAceitas()
        {
            Assert.True("2999-01-01".EhDataValida());
            Assert.False("2999-01-01".EhDataValida(aceitaDataFutura: false));
            Assert.False("__/__/____".EhDataValida());
            Assert.True("__/__/____".EhDataValida(aceitaVazio: true));
        }

        [Fact]
        public void TruncaCortaNoTamanhoDoCampo()
        {
            Assert.Equal("RUA DAS", "RUA DAS FLORES".Trunca(7));
            Assert.Equal("RUA", "RUA".Trunca(7));
        }

        [Fact]
        public void CodigoDeBarrasConfereODigito()
        {
            Assert.True("7891234567895".VerificaDigitoEan());
            Assert.False("7891234567894".VerificaDigitoEan());
            Assert.False("7891234".VerificaDigitoEan());
        }

        [Fact]
        public void CodigoDeBarrasComLetraNaoConfere()
        {
            // The NF-e writes "SEM GTIN" for a product code that is no EAN.
            Assert.False("78912345A7895".VerificaDigitoEan());
        }
    }
}
