using Titanium.Utilitarios;
using Xunit;

namespace Titanium.Tests.Utilitarios
{
    // The NF-e's numeric code (GeradorNFe.GeraCodigoNumerico) is the MD5 of the key in lower-case
    // hex, folded into eight positions.
    public class GeradorHashTests
    {
        [Fact]
        public void Md5EmHexadecimalMinusculo()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", GeradorHash.GerarMd5("abc"));
        }

        [Theory]
        [InlineData("A", "00002015")]
        [InlineData("AB", "00004060")]
        public void CodigoNumericoTemOitoPosicoesComZerosAEsquerda(string valor, string codigo)
        {
            Assert.Equal(codigo, GeradorHash.GerarCodigoNumerico8Posicoes(valor));
        }
    }
}
