/*
 * Holds one sale's printable data, built from a ralritor_venda entity and kept as public fields
 * that are mostly preformatted strings. The constructor copies header, customer and seller data
 * and formats money with two decimals. It also joins the installments into one multi-line string
 * and turns the sale's items into TicketVendaItem rows, merging rows that share product and unit
 * price when asked to. Null amounts become 0 in the formatted totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cash.Movimento.CaixaDiario.Relatorios;
using Titanium;

namespace Ralritor.Movimento.Venda.Relatorios
{
    public class TicketVenda
    {

        //Informações de o Ticket de Venda
        public string CodigoVendaCampo;
        public int CodigoClienteCampo;
        public string NomeClienteCampo;
        public string NumeCpfCnpjCampo;
        public string NumeRgIeCampo;
        public string FormaPagamentoCampo;
        public string DataHoraVendaCampo;
        public string NomeVendedorCampo;
        public string ObservacaoCampo;
        public string ValorBrutoCampo;
        public string ValorDescontoCampo;
        public string PercDescontoCampo;
        public String ValorLiquidoCampo;
        public String PercTaxaServicoCampo;
        /// <summary>
        /// Unlike the string fields, these two amounts stay as numbers so the report can format or
        /// sum them.
        /// </summary>
        public decimal ValorTaxaServico;
        public decimal ValorCouvertArtistico;

        public String QtdePessoas;
        public String QtdeItens;

        public String SituacaoCampo;
        public String ParcelasCampo;
        public String ValorPagoCampo;
        public String EnderecoCampo;
        public String EndeBairroCampo;
        public String EndeNumeroCampo;
        public String EndeCepCampo;
        public String EndeCidadeUf;
        public String telefoneCampo;
        public String descricaoVolumes;
        public bool   ocultarNumeracaoDePagina;

        public List<TicketVendaItem> TicketVendaItemLista;

        /// <summary>
        /// Leaves every field at its default, including a null item list.
        /// </summary>
        public TicketVenda()
        {
        }

        /// <summary>
        /// Preenche o ticket com a venda: cabeçalho, totais formatados (bruto, desconto, líquido),
        /// as parcelas e os itens. Com agruparItens, as linhas do mesmo produto e do mesmo preço
        /// unitário viram uma só, somando quantidade e valor, como no ticket impresso
        /// (GeradorTicket); os itens da venda não são alterados.
        /// </summary>
        public TicketVenda(ralritor_venda venda, bool agruparItens = false)
        {
            var cliente = venda.geral_relacionamento;
            CodigoVendaCampo = venda.nume_venda_empresa.ToString();
            // A sale with no linked customer gets code 0.
            CodigoClienteCampo = venda.codi_relacionamento_cliente ?? 0;
            // Without a linked customer, the consumer name typed on the sale is used, and the
            // address fields stay null.
            NomeClienteCampo = cliente != null ? cliente.nome_razao_social : venda.nome_consumidor;
            NumeCpfCnpjCampo = venda.nume_cpf_cnpj;
            if (cliente != null)
            {
                EnderecoCampo = cliente.ende_logradouro;
                EndeBairroCampo = cliente.ende_bairro;
                EndeCepCampo = cliente.ende_cep;
                telefoneCampo = cliente.fone_primario;
            }
            FormaPagamentoCampo = venda.cash_forma_pagamento == null ? "" : venda.cash_forma_pagamento.desc_forma_pagamento;
            // "g" gives the short date and time of the current culture.
            DataHoraVendaCampo = String.Format("{0:g}", venda.data_venda);
            NomeVendedorCampo = venda.geral_funcionario == null ? "" : venda.geral_funcionario.nome_funcionario;
            ObservacaoCampo = venda.obse_venda;
            SituacaoCampo = venda.situ_venda;

            ValorBrutoCampo = String.Format("{0:n2}", venda.valo_bruto ?? 0);
            ValorDescontoCampo = String.Format("{0:n2}", venda.valo_desconto ?? 0);
            PercDescontoCampo = String.Format("{0:n2}", venda.perc_desconto ?? 0);
            ValorLiquidoCampo = String.Format("{0:n2}", venda.valo_liquido ?? 0);
            PercTaxaServicoCampo = String.Format("{0:n2}", venda.perc_taxa_servico ?? 0);
            ValorTaxaServico = venda.valo_taxa_servico ?? 0;
            ValorCouvertArtistico = venda.valo_total_couvert_artistico ?? 0;
            QtdePessoas = (venda.qtde_pessoas_couvert ?? 0).ToString();

            // Parcelas: "01 - 50,00 em 10/01/2027"; as à vista saem sem data.
            var parcelas = venda.ralritor_venda_parcela.OrderBy(p => p.nume_parcela).ToList();
            // Example: installment 1 of 50 due on some date gives "01 - 50,00 em <date>" in a
            // pt-BR culture. PadLeft only adds zeros, so 123 stays "123", and a null due date
            // drops the " em" part.
            ParcelasCampo = String.Join("\n", parcelas.Select(p => (p.nume_parcela ?? 0).ToString().PadLeft(2, '0') + " - " +
                String.Format("{0:n2}", p.valo_parcela ?? 0) + (p.data_vencimento == null ? "" : " em " + String.Format("{0:d}", p.data_vencimento))));
            // This sums the installments, not valo_liquido, so it can differ from the net value.
            ValorPagoCampo = String.Format("{0:n2}", parcelas.Sum(p => p.valo_parcela ?? 0));

            TicketVendaItemLista = new List<TicketVendaItem>();
            // chaves runs parallel to TicketVendaItemLista, so an index found here addresses the
            // matching row.
            var chaves = new List<Tuple<int, decimal?>>();
            foreach (var item in venda.ralritor_venda_item)
            {
                // Tuple equality compares values, so products with the same code and unit price
                // match; a null product code is grouped as 0.
                var chave = Tuple.Create(item.codi_produto ?? 0, item.valo_unitario);
                // Without grouping, the index is always -1, so every item gets its own row.
                var indice = agruparItens ? chaves.IndexOf(chave) : -1;
                if (indice < 0)
                {
                    TicketVendaItemLista.Add(new TicketVendaItem
                    {
                        NumeroMovimento = CodigoVendaCampo,
                        CodigoProduto = chave.Item1,
                        NomeProduto = item.ralritor_produto == null ? "" : item.ralritor_produto.nome_produto,
                        QuantidadeItemVendido = item.qtde_produto ?? 0,
                        ValorLiquido = item.valo_total ?? 0
                    });
                    chaves.Add(chave);
                }
                else
                {
                    // Example: two lines of product 7 at 2,50 with quantities 2 and 1 become one
                    // row with quantity 3 and value 7,50. A line at 3,00 would stay separate.
                    TicketVendaItemLista[indice].QuantidadeItemVendido += item.qtde_produto ?? 0;
                    TicketVendaItemLista[indice].ValorLiquido += item.valo_total ?? 0;
                }
            }
            // "N0" shows the total with no decimals, so fractional quantities are rounded in the
            // text.
            QtdeItens = TicketVendaItemLista.Sum(p => p.QuantidadeItemVendido).ToString("N0");
        }
    }
}
