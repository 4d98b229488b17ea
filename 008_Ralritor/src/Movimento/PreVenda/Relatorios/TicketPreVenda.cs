using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralritor.Movimento.PreVenda.Relatorios
{
    /// <summary>
    /// Header of a pre-sale for its reports (espelho, ordem de entrega): table 0 takes this row and table 1 its
    /// item lines (EspelhoPreVendaItemLista).
    /// </summary>
    public class TicketPreVenda
    {
        public int codigoLancamento { get; set; }
        public DateTime dataLancamento { get; set; }
        public short codiCliente { get; set; }
        public string nomeCliente { get; set; }
        public string cpfCnpjCliente { get; set; }
        public string formaPagamento { get; set; }
        public string nomeVendedor { get; set; }
        public decimal valorBrutoPreVenda { get; set; }
        public decimal valorDescontoPreVenda { get; set; }
        public decimal percentualDescontoPreVenda { get; set; }
        public decimal valorLiquidoPreVenda { get; set; }
        public string observacaoPreVenda { get; set; }
        public string dadosEntrega { get; set; }

        public List<PreVendaItem> EspelhoPreVendaItemLista { get; set; }

        public TicketPreVenda(ralritor_prevenda preVenda)
        {
            codigoLancamento = preVenda.codi_prevenda;
            dataLancamento = (preVenda.data_prevenda ?? DateTime.MinValue).Date + (preVenda.hora_prevenda ?? TimeSpan.Zero);
            codiCliente = preVenda.codi_relacionamento_cliente ?? 0;
            nomeCliente = preVenda.geral_relacionamento != null ? preVenda.geral_relacionamento.nome_razao_social : preVenda.nome_consumidor;
            cpfCnpjCliente = preVenda.nume_cpf_cnpj;
            formaPagamento = preVenda.cash_forma_pagamento == null ? "" : preVenda.cash_forma_pagamento.desc_forma_pagamento;
            nomeVendedor = preVenda.geral_funcionario == null ? "" : preVenda.geral_funcionario.nome_funcionario;
            valorBrutoPreVenda = preVenda.valo_bruto ?? 0;
            valorDescontoPreVenda = preVenda.valo_desconto ?? 0;
            percentualDescontoPreVenda = preVenda.perc_desconto ?? 0;
            valorLiquidoPreVenda = preVenda.valo_liquido ?? 0;
            observacaoPreVenda = preVenda.obse_prevenda;
            dadosEntrega = preVenda.dado_entrega;

            var numero = 0;
            EspelhoPreVendaItemLista = preVenda.ralritor_prevenda_item.Select(item => new PreVendaItem
            {
                NumeroProduto = (++numero).ToString("000"),
                CodigoProduto = item.ralritor_produto == null ? (item.codi_produto ?? 0).ToString() : item.ralritor_produto.codi_barras.ToString(),
                NomeProduto = item.ralritor_produto == null ? "" : item.ralritor_produto.nome_produto,
                Quantidade = item.qtde_produto ?? 0,
                ValorUnitario = item.valo_unitario ?? 0,
                ValorDesconto = item.valo_desconto ?? 0,
                PercDesconto = String.Format("{0:n2}", item.perc_desconto ?? 0),
                ValorTotal = (item.valo_total ?? 0) + (item.valo_desconto ?? 0),
                UnidadeMedida = item.geral_unidade_medida == null ? "" : item.geral_unidade_medida.unid_medida,
                ValorLiquido = item.valo_total ?? 0,
                codigoLancamento = codigoLancamento,
                dataLancamento = dataLancamento,
                codiCliente = codiCliente,
                nomeCliente = nomeCliente,
                formaPagamento = formaPagamento,
                nomeVendedor = nomeVendedor,
                valorBrutoPreVenda = valorBrutoPreVenda,
                valorDescontoPreVenda = valorDescontoPreVenda,
                percentualDescontoPreVenda = percentualDescontoPreVenda,
                valorLiquidoPreVenda = valorLiquidoPreVenda,
                observacaoPreVenda = observacaoPreVenda
            }).ToList();
        }
    }
}
