using Titanium.Utilitarios;
using Xunit;

namespace Titanium.Tests.Utilitarios
{
    public class GerenciadorJsonTests
    {
        const string Resposta = "{\"access_token\":\"abc123\",\"expires_in\":3600}";

        [Theory]
        [InlineData("\"access_token\":\"", "\"", "abc123")]
        [InlineData("\"expires_in\":", ",", "3600")]
        [InlineData("\"refresh_token\":\"", "\"", "")]
        public void ExtraiOValorAteODelimitador(string chave, string delimitador, string valor)
        {
            Assert.Equal(valor, GerenciadorJson.ExtrairValor(Resposta, chave, delimitador));
        }
    }
}
