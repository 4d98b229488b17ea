using System;
using Cash;
using Cash.Movimento.ContaCorrente;
using Xunit;

namespace Titanium.Tests.Movimento
{
    /// <summary>
    /// The balance of a bank/cash account at the end of a day (GerenciadorContaCorrente.ObterSaldoFinal), as the
    /// management balance report totals the bank accounts, over movements saved in a private MariaDB.
    /// </summary>
    [Collection("BancoCash")]
    public class SaldoContaCorrenteTests
    {
        readonly BancoCash banco;
        public SaldoContaCorrenteTests(BancoCash banco) { this.banco = banco; }

        [Fact]
        public void SaldoSomaCreditosMenosDebitosDaContaAteOFimDoDia()
        {
            using (var contexto = banco.Contexto())
            {
                foreach (var movimento in new[]
                         {
                             new cash_conta_corrente { codi_banco_caixa = 1, data_movimento = new DateTime(2024, 3, 4, 9, 0, 0), tipo_movimento = "C", valo_movimento = 500m },
                             new cash_conta_corrente { codi_banco_caixa = 1, data_movimento = new DateTime(2024, 3, 5, 18, 30, 0), tipo_movimento = "D", valo_movimento = 120.50m },
                             new cash_conta_corrente { codi_banco_caixa = 1, data_movimento = new DateTime(2024, 3, 6), tipo_movimento = "D", valo_movimento = 1000m },
                             new cash_conta_corrente { codi_banco_caixa = 2, data_movimento = new DateTime(2024, 3, 5), tipo_movimento = "C", valo_movimento = 70m }
                         })
                    contexto.cash_conta_corrente.AddObject(movimento);
                contexto.SaveChanges();
            }
            using (var contexto = banco.Contexto())
            {
                var gerenciador = new GerenciadorContaCorrente();
                Assert.Equal(379.50m, gerenciador.ObterSaldoFinal(new DateTime(2024, 3, 5), 1, contexto));
                // The next day's debit overdraws the account; another account's credit never counts.
                Assert.Equal(-620.50m, gerenciador.ObterSaldoFinal(new DateTime(2024, 3, 6), 1, contexto));
                Assert.Equal(0m, gerenciador.ObterSaldoFinal(new DateTime(2024, 3, 3), 1, contexto));
            }
        }
    }
}
