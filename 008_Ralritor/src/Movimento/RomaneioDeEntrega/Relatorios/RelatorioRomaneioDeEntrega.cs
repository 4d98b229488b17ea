/*
 * Turns a delivery manifest (romaneio) into printable data. The constructor formats the manifest's
 * header into display strings. It then walks the manifest's entry collection and, in one database
 * context, looks up each entry's linked pre-sale and sale. Every item line of those orders becomes
 * one flat RomaneioDeEntregaItem row, which repeats its parent order's customer, payment and
 * totals. A report can therefore group rows by order without a second query.
 */
using Cash.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Titanium;

namespace Ralritor.Movimento.RomaneioDeEntrega.Relatorios
{
    /// <summary>
    /// Built once per manifest. The constructor does all the work, including database reads.
    /// </summary>
    public class EspelhoRomaneioDeEntrega
    {
        public string CodigoRomaneioDeEntrega;
        public string TituloRomaneio;
        public string DataRomaneio;
        public string SituacaoRomaneio;
        public string ObservacaoRomaneio;
        public string TotalItensRomaneio;
        public string ValorTotalRomaneio;
        /// <summary>
        /// Holds one row per product line of the linked orders, not one per manifest entry, so a
        /// manifest with two orders of three items each yields six rows.
        /// </summary>
        public List<RomaneioDeEntregaItem> EspelhoRomaneioDeEntregaItemLista;

        public EspelhoRomaneioDeEntrega(ralritor_romaneio_entrega romaneioDeEntrega)
        {
            // Every header string starts as "" so that fields this constructor does not fill are
            // never null.
            CodigoRomaneioDeEntrega = "";
            TituloRomaneio = "";
            DataRomaneio = "";
            SituacaoRomaneio = "";
            ObservacaoRomaneio = "";
            TotalItensRomaneio = "";
            ValorTotalRomaneio = "";
            
            // Pads the code to six digits, so 42 becomes "000042". Codes longer than six digits
            // stay unchanged.
            CodigoRomaneioDeEntrega  = romaneioDeEntrega.codi_romaneio_entrega.ToString().PadLeft(6, '0');
            TituloRomaneio           = romaneioDeEntrega.iden_romaneio;
            // Requires a manifest date, because a null data_romaneio throws
            // InvalidOperationException here.
            DataRomaneio             = romaneioDeEntrega.data_romaneio.Value.ToShortDateString();
            ObservacaoRomaneio       = romaneioDeEntrega.obse_romaneio ?? "";
            // Concatenating with "" turns the converter's object result into a string, and a null
            // result into "".
            SituacaoRomaneio = new ConversorSituacaoVenda().Convert(romaneioDeEntrega.situ_romaneio, null , null, null) + "";
            
            EspelhoRomaneioDeEntregaItemLista = new List<RomaneioDeEntregaItem>();
            // A single context serves every pre-sale and sale lookup for this manifest and is
            // disposed when the loop ends.
            using (var contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                foreach (var itemRomaneio in romaneioDeEntrega.ralritor_romaneio_entrega_item)
                {
                    // The pre-sale and sale codes are checked independently. An entry with both
                    // yields rows for both, and a code of zero or less is skipped. If no matching
                    // order is found, the entry adds no rows.
                    if (itemRomaneio.codi_prevenda > 0)
                    {
                        var preVenda = contexto.ralritor_prevenda.FirstOrDefault(p => p.codi_prevenda == itemRomaneio.codi_prevenda);
                        if (preVenda != null)
                        {
                            // Adds one row per pre-sale item. A pre-sale with no items contributes
                            // nothing.
                            foreach (var preVendaItem in preVenda.ralritor_prevenda_item.ToList())
                            {
                                // Appends the consumer name after " / " unless it is null or
                                // already contained in the registered name. For example, "Loja
                                // Centro LTDA" with consumer "Ana" gives "Loja Centro LTDA / Ana",
                                // while consumer "Centro" gives "Loja Centro LTDA".
                                var nomeCliente = preVenda.geral_relacionamento.nome_razao_social + (preVenda.nome_consumidor == null || preVenda.geral_relacionamento.nome_razao_social.Contains(preVenda.nome_consumidor) ? "" : " / " + preVenda.nome_consumidor);

                                // Pre-sale rows set only CodigoPreVenda, which leaves CodigoVenda
                                // at 0. Null amounts become 0.
                                var novoItemPreVenda = new RomaneioDeEntregaItem
                                {
                                    CodigoPreVenda = itemRomaneio.codi_prevenda,
                                    DataVendaPreVenda = preVenda.data_prevenda.Value,
                                    FormaPagamento = preVenda.cash_forma_pagamento.desc_forma_pagamento,
                                    NomeCliente = nomeCliente,
                                    NomeVendedor = preVenda.geral_funcionario.nome_funcionario,
                                    ObservacaoVendaPreVenda = preVenda.obse_prevenda,
                                    ValorBrutoVendaPreVenda = preVenda.valo_bruto ?? 0,
                                    ValorDescontoVendaPreVenda = preVenda.valo_desconto ?? 0,
                                    ValorLiquidoVendaPreVenda = preVenda.valo_liquido ?? 0,

                                    CodigoBarrasProduto = preVendaItem.ralritor_produto.codi_barras,
                                    NomeProduto = preVendaItem.ralritor_produto.nome_produto,
                                    UnidadeMedida = preVendaItem.geral_unidade_medida.unid_medida,
                                    QuantidadeProduto = preVendaItem.qtde_produto ?? 0,
                                    ValorUnitarioProduto = preVendaItem.valo_unitario ?? 0,
                                    ValorDescontoProduto = preVendaItem.valo_desconto ?? 0,
                                    ValorLiquidoProduto = preVendaItem.valo_total ?? 0
                                };
                                EspelhoRomaneioDeEntregaItemLista.Add(novoItemPreVenda);
                            }
                        }
                    }

                    if (itemRomaneio.codi_venda > 0)
                    {
                        var venda = contexto.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemRomaneio.codi_venda);
                        if (venda != null)
                        {
                            foreach (var vendaItem in venda.ralritor_venda_item.ToList())
                            {
                                // Without a registered customer, the name is the consumer name
                                // alone, which may be null.
                                var nomeCliente = venda.geral_relacionamento == null ? venda.nome_consumidor : venda.geral_relacionamento.nome_razao_social + (venda.nome_consumidor == null || venda.geral_relacionamento.nome_razao_social.Contains(venda.nome_consumidor) ? "" : " / " + venda.nome_consumidor);

                                // CodigoVenda receives nume_venda_empresa rather than the
                                // codi_venda used for the lookup. CodigoPreVenda stays 0.
                                var novoItemVenda = new RomaneioDeEntregaItem
                                {
                                    CodigoVenda = venda.nume_venda_empresa,
                                    DataVendaPreVenda = venda.data_venda.Value,
                                    FormaPagamento = venda.cash_forma_pagamento.desc_forma_pagamento,
                                    NomeCliente = nomeCliente,
                                    NomeVendedor = venda.geral_funcionario.nome_funcionario,
                                    ObservacaoVendaPreVenda = venda.obse_venda,
                                    ValorBrutoVendaPreVenda = venda.valo_bruto ?? 0,
                                    ValorDescontoVendaPreVenda = venda.valo_desconto ?? 0,
                                    ValorLiquidoVendaPreVenda = venda.valo_liquido ?? 0,

                                    CodigoBarrasProduto = vendaItem.ralritor_produto.codi_barras,
                                    NomeProduto = vendaItem.ralritor_produto.nome_produto,
                                    UnidadeMedida = vendaItem.geral_unidade_medida.unid_medida,
                                    QuantidadeProduto = vendaItem.qtde_produto ?? 0,
                                    ValorUnitarioProduto = vendaItem.valo_unitario ?? 0,
                                    ValorDescontoProduto = vendaItem.valo_desconto ?? 0,
                                    ValorLiquidoProduto = vendaItem.valo_total ?? 0
                                };
                                EspelhoRomaneioDeEntregaItemLista.Add(novoItemVenda);
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Each row combines order-level fields, which are repeated on every item of the same order,
    /// with one item's fields.
    /// </summary>
    public class RomaneioDeEntregaItem
    {
        /// <summary>
        /// Exactly one of the two codes is nonzero per row, depending on whether the row came from
        /// a pre-sale or a sale.
        /// </summary>
        public int CodigoPreVenda { get; set; }
        public int CodigoVenda { get; set; }
        // pre-venda / venda
        public string FormaPagamento { get; set; }
        /// <summary>
        /// Holds the pre-sale date or the sale date, depending on the row's source.
        /// </summary>
        public DateTime DataVendaPreVenda { get; set; }
        public string NomeVendedor { get; set; }
        public string ObservacaoVendaPreVenda { get; set; }
        public decimal ValorBrutoVendaPreVenda { get; set; }
        public decimal ValorDescontoVendaPreVenda { get; set; }
        public decimal ValorLiquidoVendaPreVenda { get; set; }
        public string NomeCliente { get; set; }

        // itens
        public long CodigoBarrasProduto { get; set; }
        public string NomeProduto { get; set; }
        public string UnidadeMedida { get; set; }
        public decimal QuantidadeProduto { get; set; }
        public decimal ValorUnitarioProduto { get; set; }
        public decimal ValorDescontoProduto { get; set; }
        public decimal ValorLiquidoProduto { get; set; }
        
    }
}
