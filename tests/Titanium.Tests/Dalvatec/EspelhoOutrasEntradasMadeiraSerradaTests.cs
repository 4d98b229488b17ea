using Dalvatec;
using Dalvatec.Movimento.OutrasEntradasMadeiraSerrada.Relatorios;
using Xunit;

namespace Titanium.Tests.Madeira
{
    // The printed mirror of an extra sawn-lumber entry, whose items are merged by size.
    public class EspelhoOutrasEntradasMadeiraSerradaTests
    {
        [Fact]
        public void ItensDeMesmaMedidaSomamPecasMetrosLinearesECubicos()
        {
            var entrada = new dalvatec_outra_entrada_madeira_serrada { codi_outra_entrada_madeira_serrada = 1, data_outra_entrada = System.DateTime.Today };
            ContextoDalvatec.Novo().dalvatec_outra_entrada_madeira_serrada.AddObject(entrada);
            var especie = new dalvatec_especie_madeira { nome_especie_madeira = "IPE" };
            var madeira = new dalvatec_madeira_serrada { nome_madeira_serrada = "TABUA" };
            for (int i = 0; i < 2; i++)
                entrada.dalvatec_outra_entrada_madeira_serrada_item.Add(new dalvatec_outra_entrada_madeira_serrada_item
                {
                    codi_outra_entrada_madeira_serrada = 1, dalvatec_especie_madeira = especie, dalvatec_madeira_serrada = madeira,
                    comp_peca_metro = 3m, larg_peca_cm = 20m, espe_peca_cm = 5m, qtde_pecas = 10, metr_cubico_total_peca = 0.3m
                });

            var item = Assert.Single(new EspelhoOutrasEntradasMadeiraSerrada(null, entrada).EspelhoOutrasEntradasMadeiraSerradaItemLista);

            Assert.Equal(20, item.quantidadePeca);
            Assert.Equal(60m, item.totalLinearPeca);
            Assert.Equal(0.6m, item.totalCubicoPeca);
        }
    }
}
