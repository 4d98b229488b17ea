using System;
using System.Linq;
using Ralritor;
using Ralritor.Movimento.Venda.Relatorios;
using Xunit;

namespace Titanium.Tests.Vendas
{
    /// <summary>
    /// The sale's ticket (TicketVenda built from a ralritor_venda): the totals with the discount,
    /// the instalments, and the item lines, merged only for the same product at the same price.
    /// </summary>
    public class TicketVendaTests
    {
        private static ralritor_venda Venda()
        {
            var venda = new ralritor_venda
            {
                nume_venda_empresa = 152, nome_consumidor = "CONSUMIDOR", situ_venda = "F",
                valo_bruto = 100m, valo_desconto = 10m, perc_desconto = 10m, valo_liquido = 90m
            };
            ContextoVendas.Novo().ralritor_venda.AddObject(venda);
            venda.ralritor_venda_item.Add(new ralritor_venda_item { codi_produto = 7, qtde_produto = 2, valo_unitario = 10m, valo_total = 20m });
            venda.ralritor_venda_item.Add(new ralritor_venda_item { codi_produto = 7, qtde_produto = 1, valo_unitario = 10m, valo_total = 10m });
            venda.ralritor_venda_item.Add(new ralritor_venda_item { codi_produto = 7, qtde_produto = 1, valo_unitario = 12m, valo_total = 12m });
            venda.ralritor_venda_item.Add(new ralritor_venda_item { codi_produto = 8, qtde_produto = 4, valo_unitario = 12m, valo_total = 48m });
            return venda;
        }

        [Fact]
        public void TotaisDaVendaSaemComODesconto()
        {
            var ticket = new TicketVenda(Venda());

            Assert.Equal("152", ticket.CodigoVendaCampo);
            Assert.Equal("CONSUMIDOR", ticket.NomeClienteCampo);
            Assert.Equal(String.Format("{0:n2}", 100m), ticket.ValorBrutoCampo);
            Assert.Equal(String.Format("{0:n2}", 10m), ticket.ValorDescontoCampo);
            Assert.Equal(String.Format("{0:n2}", 10m), ticket.PercDescontoCampo);
            Assert.Equal(String.Format("{0:n2}", 90m), ticket.ValorLiquidoCampo);
        }

        [Fact]
        public void AgruparJuntaSoOMesmoProdutoAoMesmoPreco()
        {
            var ticket = new TicketVenda(Venda(), true);

            Assert.Equal(3, ticket.TicketVendaItemLista.Count);
            var agrupado = ticket.TicketVendaItemLista[0];
            Assert.Equal(3m, agrupado.QuantidadeItemVendido);
            Assert.Equal(30m, agrupado.ValorLiquido);
            // The same product at another price keeps its own line.
            Assert.Equal(12m, ticket.TicketVendaItemLista[1].ValorLiquido);
            Assert.Equal(8, ticket.TicketVendaItemLista[2].CodigoProduto);
            Assert.Equal("8", ticket.QtdeItens);
        }

        [Fact]
        public void SemAgruparCadaItemFicaNaSuaLinha()
        {
            var venda = Venda();
            var ticket = new TicketVenda(venda);

            Assert.Equal(4, ticket.TicketVendaItemLista.Count);
            Assert.Equal(new[] { 20m, 10m, 12m, 48m }, ticket.TicketVendaItemLista.Select(p => p.ValorLiquido));
            // The sale's own items are left as they were.
            Assert.Equal(2m, venda.ralritor_venda_item.First().qtde_produto);
        }

        [Fact]
        public void ParcelasAVistaSaemSemVencimento()
        {
            var venda = Venda();
            var vencimento = new DateTime(2027, 1, 10);
            venda.ralritor_venda_parcela.Add(new ralritor_venda_parcela { nume_parcela = 2, valo_parcela = 50m, data_vencimento = vencimento });
            venda.ralritor_venda_parcela.Add(new ralritor_venda_parcela { nume_parcela = 1, valo_parcela = 40m });

            var ticket = new TicketVenda(venda);

            var linhas = ticket.ParcelasCampo.Split('\n');
            Assert.Equal("01 - " + String.Format("{0:n2}", 40m), linhas[0]);
            Assert.Equal("02 - " + String.Format("{0:n2}", 50m) + " em " + String.Format("{0:d}", vencimento), linhas[1]);
            Assert.Equal(String.Format("{0:n2}", 90m), ticket.ValorPagoCampo);
        }
    }
}
