using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Cash;
using Cash.Movimento.ContasReceber;
using Xunit;

namespace Titanium.Tests.Movimento
{
    /// <summary>
    /// The fine and the daily interest of an overdue receivable (GerenciadorContasReceber), as the automatic
    /// update, the receipt and the boleto screens post them: the charges change the net and open values, and
    /// the receivable's allocations follow the net value. The business days come from GerenciadorData, whose
    /// moving holidays are built from a day-first date string, as on the programs' pt-BR machines.
    /// </summary>
    public class GerenciadorContasReceberTests : IDisposable
    {
        private readonly CultureInfo culturaAnterior = Thread.CurrentThread.CurrentCulture;

        public GerenciadorContasReceberTests() { Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR"); }

        public void Dispose() { Thread.CurrentThread.CurrentCulture = culturaAnterior; }

        private static cash_conta_receber Conta(decimal valor, DateTime vencimento, params decimal[] rateios)
        {
            var conta = new cash_conta_receber { codi_conta_receber = 42, valo_documento = valor, valo_liquido = valor, valo_aberto = valor, data_vencimento = vencimento };
            ContextoCash.Novo().cash_conta_receber.AddObject(conta);
            foreach (var rateio in rateios)
                conta.cash_conta_receber_rateio.Add(new cash_conta_receber_rateio { valo_rateio = rateio });
            return conta;
        }

        [Fact]
        public void MultaEntraUmaVezPelaTaxaEAcompanhaORateio()
        {
            var conta = Conta(200m, new DateTime(2024, 3, 5), 120m, 80m);

            Assert.True(GerenciadorContasReceber.AtualizaMultaIndividual(conta, 2m, new DateTime(2024, 3, 6)));
            Assert.Equal(4m, conta.cash_conta_receber_dedu_acres.Single(p => p.tipo_dedu_acres == "M").valo_dedu_acres);
            Assert.Equal(204m, conta.valo_liquido);
            Assert.Equal(204m, conta.valo_aberto);
            Assert.Equal(new[] { 122.4m, 81.6m }, conta.cash_conta_receber_rateio.Select(p => p.valo_rateio.Value));

            // A later rate leaves the fine as it is; a rate of zero withdraws it.
            Assert.False(GerenciadorContasReceber.AtualizaMultaIndividual(conta, 5m, new DateTime(2024, 3, 8)));
            Assert.True(GerenciadorContasReceber.AtualizaMultaIndividual(conta, 0m, new DateTime(2024, 3, 8)));
            Assert.Empty(conta.cash_conta_receber_dedu_acres);
            Assert.Equal(200m, conta.valo_liquido);
            Assert.Equal(200m, conta.cash_conta_receber_rateio.Sum(p => p.valo_rateio));
        }

        [Fact]
        public void JurosDiariosTruncadosAoCentavoContamDesdeOVencimentoOriginal()
        {
            // Due on Saturday 6 April, so payable up to Monday 8; on Wednesday 10 the four days since the 6th are charged.
            var conta = Conta(1234.56m, new DateTime(2024, 4, 6));

            Assert.True(GerenciadorContasReceber.AtualizaJurosIndividual(conta, 0.033m, new DateTime(2024, 4, 10)));
            var juros = conta.cash_conta_receber_dedu_acres.Single();
            Assert.Equal("J", juros.tipo_dedu_acres);
            Assert.Equal(1.60m, juros.valo_dedu_acres);
            Assert.Equal("JUROS DE MORA (4 dias)", juros.desc_dedu_acres);
            Assert.Equal(1236.16m, conta.valo_aberto);

            // Two days later the same entry is rewritten for six days, on the open value without the interest already charged.
            Assert.True(GerenciadorContasReceber.AtualizaJurosIndividual(conta, 0.033m, new DateTime(2024, 4, 12)));
            Assert.Equal(2.40m, conta.cash_conta_receber_dedu_acres.Single().valo_dedu_acres);
            Assert.Equal(1236.96m, conta.valo_aberto);
        }

        [Fact]
        public void NadaSeCobraNaCarenciaDoFimDeSemanaNemDeContaRecebida()
        {
            var sabado = new DateTime(2024, 3, 9);
            var conta = Conta(200m, sabado);
            Assert.False(GerenciadorContasReceber.AtualizaMultaIndividual(conta, 2m, sabado.AddDays(1)));
            Assert.False(GerenciadorContasReceber.AtualizaJurosIndividual(conta, 0.033m, sabado.AddDays(1)));
            // Monday is the due date's business day: no fine, however often the daily update runs.
            Assert.False(GerenciadorContasReceber.AtualizaMultaIndividual(conta, 2m, sabado.AddDays(2)));
            Assert.False(GerenciadorContasReceber.AtualizaMultaIndividual(conta, 2m, sabado.AddDays(2)));
            Assert.Empty(conta.cash_conta_receber_dedu_acres);
            Assert.Equal(200m, conta.valo_aberto);

            var recebida = Conta(200m, new DateTime(2024, 3, 5));
            recebida.data_recebimento = new DateTime(2024, 3, 20);
            Assert.False(GerenciadorContasReceber.AtualizaMultaIndividual(recebida, 2m, new DateTime(2024, 3, 20)));
            Assert.False(GerenciadorContasReceber.AtualizaJurosIndividual(recebida, 0.033m, new DateTime(2024, 3, 20)));
            Assert.Empty(recebida.cash_conta_receber_dedu_acres);
        }
    }
}
