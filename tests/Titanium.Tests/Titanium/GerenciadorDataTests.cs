using System;
using System.Globalization;
using System.Threading;
using Titanium.Utilitarios;
using Xunit;

namespace Titanium.Tests.Utilitarios
{
    // The moving holidays are built from a day-first date string, as on the programs' pt-BR machines.
    public class GerenciadorDataTests : IDisposable
    {
        private readonly CultureInfo culturaAnterior = Thread.CurrentThread.CurrentCulture;

        public GerenciadorDataTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culturaAnterior;
        }

        [Fact]
        public void FeriadosMoveisSaemDaPascoaEOsFixosDaData()
        {
            Assert.Equal("PÁSCOA 2024", GerenciadorData.EhFeriado(new DateTime(2024, 3, 31)));
            Assert.Equal("SEXTA-FEIRA SANTA 2024", GerenciadorData.EhFeriado(new DateTime(2024, 3, 29)));
            Assert.Equal("CARNAVAL 2024", GerenciadorData.EhFeriado(new DateTime(2024, 2, 13)));
            Assert.Equal("CORPUS CHRISTI 2024", GerenciadorData.EhFeriado(new DateTime(2024, 5, 30)));
            Assert.Equal("INDEPENDÊNCIA DO BRASIL 2024", GerenciadorData.EhFeriado(new DateTime(2024, 9, 7)));
            Assert.Equal("", GerenciadorData.EhFeriado(new DateTime(2024, 3, 28)));
        }

        [Fact]
        public void DiaUtilPulaFimDeSemanaEFeriadoNosDoisSentidos()
        {
            var sabado = new DateTime(2024, 3, 30);
            Assert.Equal(new DateTime(2024, 4, 1), GerenciadorData.DiaUtilProximo(sabado));
            Assert.Equal(new DateTime(2024, 3, 28), GerenciadorData.DiaUtilProximo(sabado, true));
            Assert.Equal(new DateTime(2024, 3, 28), GerenciadorData.DiaUtilProximo(new DateTime(2024, 3, 28)));
        }

        [Fact]
        public void PrazoEmDiasUteisNaoContaOFeriado()
        {
            // 15/11/2024 (Proclamação da República) is a Friday.
            Assert.Equal(new DateTime(2024, 11, 18), GerenciadorData.DiaUtilFuturo(new DateTime(2024, 11, 14), 1));
        }

        [Fact]
        public void UltimoDiaDoMesConsideraOAnoBissexto()
        {
            Assert.Equal(new DateTime(2024, 2, 29), GerenciadorData.UltimoDiaDoMes(new DateTime(2024, 2, 10)));
            Assert.Equal(new DateTime(2023, 2, 28), GerenciadorData.UltimoDiaDoMes(new DateTime(2023, 2, 10)));
            Assert.Equal(DateTime.MinValue, GerenciadorData.UltimoDiaDoMes(DateTime.MinValue));
        }

        [Fact]
        public void ExtraiADataComAHoraDoTexto()
        {
            Assert.Equal(new DateTime(2021, 3, 5, 14, 30, 0), GerenciadorData.ExtrairData("às 14:30 em 05/03/2021"));
            Assert.Equal(new DateTime(2021, 3, 5), GerenciadorData.ExtrairData("vence em 05/03/2021"));
            Assert.Null(GerenciadorData.ExtrairData("sem data"));
        }
    }
}
