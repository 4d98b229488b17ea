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
        public void LeAValidadeQueALiberacaoGravouParaOSistema()
        {
            // LiberacaoLicencaOffLine stores the date as its short string, encrypted, in the
            // running program's field.
            var validade = new DateTime(2026, 12, 31);
            var cliente = new sistema_clientepacto { vali_licenca_frota = new ValrazoCrypto().Criptografa(validade.ToShortDateString()) };

            Assert.Equal(validade, GerenciadorLicenca.LeValidade(cliente, "Frota"));
        }

        [Fact]
        public void SemLicencaLegivelOSistemaFicaBloqueado()
        {
            var cliente = new sistema_clientepacto
            {
                vali_licenca_frota = new ValrazoCrypto().Criptografa(new DateTime(2026, 12, 31).ToShortDateString()),
                vali_licenca_cash = "31/12/2099"
            };

            Assert.Equal(DateTime.MinValue, GerenciadorLicenca.LeValidade(cliente, "Dalvatec"));
            Assert.Equal(DateTime.MinValue, GerenciadorLicenca.LeValidade(cliente, "Cash"));
            Assert.True(GerenciadorLicenca.LicencaBloqueada(GerenciadorLicenca.LeValidade(cliente, "Cash"), DateTime.Today, 6));
        }
    }
}
