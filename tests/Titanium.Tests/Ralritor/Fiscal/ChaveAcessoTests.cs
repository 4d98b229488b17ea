using Titanium.Utilitarios;
using Xunit;

namespace Titanium.Tests.Fiscal
{
    // The access key of an NF-e, CT-e or MDF-e (GeradorNFe.MontaChave, GridDetalheCTe, MDFe) is 43 digits
    // (cUF, AAMM, CNPJ, model, series, number, emission type, cNF) followed by their modulus 11 digit;
    // GridDetalheNotaFiscal rebuilds the key and replaces a stored one that differs.
    public class ChaveAcessoTests
    {
        private const string Chave43 = "3524121234567800019555001000000123151968550";

        [Fact]
        public void DigitoDaChaveEModulo11ComPesos2a9()
        {
            Assert.Equal(3, DigitoValidador.DigitoModulo11(Chave43));
            Assert.Equal(44, (Chave43 + Chave43.DigitoModulo11()).Length);
        }

        [Fact]
        public void RestoZeroOuUmDaDigitoZero()
        {
            Assert.Equal(0, "3524121234567800019555001000000123151968504".DigitoModulo11());
        }

        [Fact]
        public void ChaveComUmDigitoTrocadoNaoConfereComODigitoGravado()
        {
            var alterada = Chave43.Substring(0, 42) + "1";
            Assert.NotEqual(3, alterada.DigitoModulo11());
        }
    }
}
