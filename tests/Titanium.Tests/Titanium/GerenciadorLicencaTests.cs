using System;
using Titanium.Utilitarios;
using Xunit;

namespace Titanium.Tests.Utilitarios
{
    public class GerenciadorLicencaTests
    {
        [Fact]
        public void BloqueiaSoPassadosOsDiasDeCarencia()
        {
            var hoje = new DateTime(2026, 3, 10);
            Assert.False(GerenciadorLicenca.LicencaBloqueada(hoje.AddDays(30), hoje, 6));
            Assert.False(GerenciadorLicenca.LicencaBloqueada(hoje.AddDays(-6), hoje, 6));
            Assert.True(GerenciadorLicenca.LicencaBloqueada(hoje.AddDays(-7), hoje, 6));
        }

        [Fact]
        public void SemLicencaLegivelOSistemaFicaBloqueado()
        {
            var cliente = new sistema_clientepacto { vali_licenca_frota = "", vali_licenca_cash = "31/12/2099" };

            Assert.Equal(DateTime.MinValue, GerenciadorLicenca.LeValidade(cliente, "Dalvatec"));
            Assert.Equal(DateTime.MinValue, GerenciadorLicenca.LeValidade(cliente, "Frota"));
            Assert.Equal(DateTime.MinValue, GerenciadorLicenca.LeValidade(cliente, "Cash"));
            Assert.True(GerenciadorLicenca.LicencaBloqueada(GerenciadorLicenca.LeValidade(cliente, "Cash"), DateTime.Today, 6));
        }
    }
}
