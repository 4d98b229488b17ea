using System;
using Cash;
using Cash.Movimento.CaixaDiario;
using Cash.Utilitarios;
using Xunit;

namespace Titanium.Tests.Movimento
{
    /// <summary>
    /// The state of a daily cash session, which decides whether entries may post to it.
    /// </summary>
    public class GerenciadorCaixaDiarioTests
    {
        [Fact]
        public void SessaoPendenteAbertaOuFechada()
        {
            var abertura = new DateTime(2024, 3, 4, 8, 0, 0);
            Assert.Equal(SiglaStatusCaixaDiario.PENDENTE, GerenciadorCaixaDiario.StatusDe(null));
            Assert.Equal(SiglaStatusCaixaDiario.PENDENTE, GerenciadorCaixaDiario.StatusDe(new Cash.cash_caixa_diario_controle()));
            Assert.Equal(SiglaStatusCaixaDiario.ABERTO, GerenciadorCaixaDiario.StatusDe(new Cash.cash_caixa_diario_controle { data_hora_abertura = abertura }));
            Assert.Equal(SiglaStatusCaixaDiario.FECHADO, GerenciadorCaixaDiario.StatusDe(new Cash.cash_caixa_diario_controle { data_hora_abertura = abertura, data_hora_fechamento = abertura.AddHours(10) }));
        }
    }
}
