using System;
using System.Linq;
using Ralritor.Movimento.SpedFiscal;
using Ralritor.Movimento.SpedFiscal.EfdContribuicoes;
using Ralritor.Movimento.SpedFiscal.EfdIcmsIpi;
using Xunit;

namespace Titanium.Tests.Sped
{
    // The EFD files (GeradorEfdIcmsIpi, GeradorEfdContribuicoes) are written line by line through
    // ArquivoEfd: |REG|field|...|, dates ddMMyyyy, values with a decimal comma, each block closed by
    // its X990 count and block 9 counting every register.
    public class ArquivoEfdTests
    {
        [Fact]
        public void LinhaNoFormatoDoLeiaute()
        {
            var arquivo = new ArquivoEfd();
            arquivo.Adiciona("0000", "018", 0, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
            var linha = arquivo.Adiciona("C190", "000", "5102", 18m, 1234.5m, null, Tuple.Create(2.5m, 4), " AUTO|PECAS ");

            Assert.Equal("|0000|018|0|01032024|31032024|", arquivo.Linhas[0]);
            Assert.Equal("|C190|000|5102|18,00|1234,50||2,5000|AUTOPECAS|", linha);
        }

        [Fact]
        public void RecusaRegistroForaDoLeiauteOuAntesDo0000()
        {
            Assert.Throws<InvalidOperationException>(() => new ArquivoEfd().Adiciona("C100", "0"));
            var arquivo = new ArquivoEfd();
            arquivo.Adiciona("0000", "018");
            Assert.Throws<ArgumentException>(() => arquivo.Adiciona("C10", "0"));
            Assert.Throws<InvalidOperationException>(() => arquivo.FechaBloco("C"));
        }

        [Fact]
        public void BlocoFechaComSuaContagemEOBloco0ContaO0000()
        {
            var arquivo = new ArquivoEfd();
            arquivo.Adiciona("0000", "018");
            arquivo.AbreBloco("0", true);
            arquivo.Adiciona("0005", "FANTASIA");
            arquivo.FechaBloco("0");
            arquivo.AbreBloco("C", true);
            arquivo.Adiciona("C100", "1");
            arquivo.Adiciona("C190", "000");
            arquivo.Adiciona("C190", "060");
            arquivo.FechaBloco("C");
            arquivo.AbreBloco("D", false);
            arquivo.FechaBloco("D");

            Assert.Equal("|0990|4|", arquivo.Linhas[3]);
            Assert.Equal("|C990|5|", arquivo.Linhas[8]);
            Assert.Equal(new[] { "|D001|1|", "|D990|2|" }, arquivo.Linhas.Skip(9));
        }

        [Fact]
        public void Bloco9ContaCadaRegistroELinhasDoArquivo()
        {
            var arquivo = new ArquivoEfd();
            arquivo.Adiciona("0000", "018");
            arquivo.AbreBloco("C", true);
            arquivo.Adiciona("C190", "000");
            arquivo.Adiciona("C190", "060");
            arquivo.FechaBloco("C");
            arquivo.Encerra();

            var bloco9 = arquivo.Linhas.Skip(5).ToList();
            Assert.Equal("|9001|0|", bloco9[0]);
            Assert.Contains("|9900|C190|2|", bloco9);
            Assert.Contains("|9900|9900|8|", bloco9);
            Assert.Contains("|9900|9999|1|", bloco9);
            Assert.Equal(8, bloco9.Count(l => l.StartsWith("|9900|")));
            Assert.Equal("|9990|11|", bloco9[9]);
            Assert.Equal("|9999|" + arquivo.Linhas.Count + "|", arquivo.Linhas.Last());
            Assert.Equal(16, arquivo.Linhas.Count);
        }
    }
}
