/*
 * Flattens a wholesale sales-order entity into display-ready strings for a printed ticket. The
 * constructor reads the order with its customer relationship, municipality and salesperson,
 * formats values with the current culture, and builds one TicketPedidoVendaItem per order item,
 * numbered from 1. Fields whose source is missing are left null or empty instead of raising,
 * except the two order dates, which must be present. PedidoVendaItens holds raw numeric item
 * values and is not filled by the code here.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.PedidoVenda.Relatorios
{
    public class TicketPedidoVenda
    {
        public string CodigoVendaCampo;
        public string NomeClienteCampo;
        public string NumeCpfCnpjCampo;
        public string NumeRgIeCampo;
        public string TelefoneCliente;
        public string CelularCliente;
        public string EmailCliente;
        public string EnderecoCliente;
        public string BairroCliente;
        public string CidadeUfCliente;
        public string CepCliente;
        public string FormaPagamentoCampo;
        public string DataHoraVendaCampo;
        public string PrevisaoCarregamento;
        public string NomeVendedorCampo;
        public string ObservacaoCampo;
        public string ValorBrutoCampo;
        public string ValorDescontoCampo;
        public string PercDescontoCampo;
        public string ValorLiquidoCampo;
        public string TipoCargaPedidoVenda;
        public string NumeroPedidoVendedor;
        public string TipoEValorFreteUnitario;
        public string StatusPedidoVenda;

        /// <summary>
        /// Items are filled in the order the entity collection yields them, and NumeroProdutoCampo
        /// holds each item's 1-based position.
        /// </summary>
        public List<TicketPedidoVendaItem> TicketPedidoVendaItemLista;

        public TicketPedidoVenda(dalvatec_pedido_venda_atacado pedidoVenda)
        {
            // The header discount is divided by cem before formatting: perc_desconto 5 becomes
            // 0.05, and the "p" format multiplies back to print about 5%.
            var cem = 100;
            CodigoVendaCampo = pedidoVenda.nume_pedido_venda;
            NomeClienteCampo = pedidoVenda.geral_relacionamento.nome_razao_social;
            // The document fields depend on tipo_fisica_juridica. "F" uses CPF and RG, "J" uses
            // CNPJ and IE, and any other value, or a null number, leaves the field null.
            if (pedidoVenda.geral_relacionamento.tipo_fisica_juridica == "F" && pedidoVenda.geral_relacionamento.nume_cpf != null)
                NumeCpfCnpjCampo = TrataString.FormataCpf(pedidoVenda.geral_relacionamento.nume_cpf, false);
            if (pedidoVenda.geral_relacionamento.tipo_fisica_juridica == "F" && pedidoVenda.geral_relacionamento.nume_rg != null)
                NumeRgIeCampo = pedidoVenda.geral_relacionamento.nume_rg;
            if (pedidoVenda.geral_relacionamento.tipo_fisica_juridica == "J" && pedidoVenda.geral_relacionamento.nume_cnpj != null)
                NumeCpfCnpjCampo = TrataString.FormataCnpj(pedidoVenda.geral_relacionamento.nume_cnpj, false);
            if (pedidoVenda.geral_relacionamento.tipo_fisica_juridica == "J" && pedidoVenda.geral_relacionamento.nume_ie != null)
                NumeRgIeCampo = pedidoVenda.geral_relacionamento.nume_ie;
            // Primary and secondary phones are trimmed and joined with a space. With only the
            // primary present the result keeps a trailing space, and with neither present it is
            // empty.
            TelefoneCliente = pedidoVenda.geral_relacionamento.fone_primario == null ? "" : pedidoVenda.geral_relacionamento.fone_primario.Trim() + " ";
            TelefoneCliente += pedidoVenda.geral_relacionamento.fone_secundario == null ? "" : pedidoVenda.geral_relacionamento.fone_secundario.Trim();
            CelularCliente = pedidoVenda.geral_relacionamento.fone_celular == null ? "" : pedidoVenda.geral_relacionamento.fone_celular.Trim() + " ";
            EmailCliente = pedidoVenda.geral_relacionamento.mail_relacionamento;
            EnderecoCliente = pedidoVenda.geral_relacionamento.ende_logradouro;
            // With number 12 the address reads "<street> Nº 12 <complement>", and with an empty
            // number it reads "<street> <complement>".
            EnderecoCliente += !string.IsNullOrEmpty(pedidoVenda.geral_relacionamento.ende_nume) ? " Nº " + pedidoVenda.geral_relacionamento.ende_nume + " " : " ";
            EnderecoCliente += pedidoVenda.geral_relacionamento.ende_complemento;
            BairroCliente = pedidoVenda.geral_relacionamento.ende_bairro;
            // The city stays null when the municipality code is null or zero. Otherwise the
            // related municipality must be loaded, or the navigation throws.
            if (!GerenciadorObjetos.EstaNuloOuZero(pedidoVenda.geral_relacionamento.codi_municipio))
            {
                CidadeUfCliente = pedidoVenda.geral_relacionamento.sistema_municipio.nome_municipio.Trim().ToUpper()
                                  + " / " + pedidoVenda.geral_relacionamento.sistema_municipio.esta_municipio;
            }

            CepCliente = TrataString.FormataCep(pedidoVenda.geral_relacionamento.ende_cep);
            FormaPagamentoCampo = pedidoVenda.desc_forma_pagamento;
            // Value throws when the date is null, so data_pedido_venda and
            // data_previsao_carregamento must both be set.
            DataHoraVendaCampo = pedidoVenda.data_pedido_venda.Value.ToShortDateString();
            TipoCargaPedidoVenda = pedidoVenda.tipo_carga_aceito;
            // For valo_frete_unitario 12.5 and tipo_frete "T", this gives the currency-formatted
            // 12.5 followed by " por TONELADA"; any other type prints " por m³".
            TipoEValorFreteUnitario = string.Format("{0:c}", pedidoVenda.valo_frete_unitario);
            TipoEValorFreteUnitario += " por ";
            TipoEValorFreteUnitario += pedidoVenda.tipo_frete == "T" ? "TONELADA" : "m³";
            NumeroPedidoVendedor = pedidoVenda.nume_pedido_representante;
            PrevisaoCarregamento = pedidoVenda.data_previsao_carregamento.Value.ToShortDateString();
            NomeVendedorCampo = pedidoVenda.geral_vendedor_representante.nome_razao_social;
            // Order and customer notes are joined by a newline. String concatenation treats a null
            // note as empty, so the result is at least a single newline.
            ObservacaoCampo = pedidoVenda.obse_pedido_venda + "\n" + pedidoVenda.geral_relacionamento.obse_relacionamento;
            // The status code becomes text through ConversorStatusPedidoVenda, called directly
            // with no target type, parameter or culture.
            StatusPedidoVenda = new ConversorStatusPedidoVenda().Convert(pedidoVenda.stat_pedido_venda, null, null, null).ToString();
            ValorBrutoCampo = string.Format("{0:c}", pedidoVenda.valo_bruto);
            ValorLiquidoCampo = string.Format("{0:c}", pedidoVenda.valo_liquido);
            ValorDescontoCampo = string.Format("{0:c}", pedidoVenda.valo_desconto);
            PercDescontoCampo = string.Format("{0:p}", pedidoVenda.perc_desconto / cem);
            var i = 1;
            TicketPedidoVendaItemLista = new List<TicketPedidoVendaItem>();
            foreach (dalvatec_pedido_venda_atacado_item item in pedidoVenda.dalvatec_pedido_venda_atacado_item)
            {
                var relatorioItem = new TicketPedidoVendaItem();
                relatorioItem.NumeroProdutoCampo = i.ToString();
                relatorioItem.NomeProdutoCampo = item.desc_produto;
                // "UN" is the fallback when the item has no linked unit of measure.
                relatorioItem.UnidadeMedidaCampo = "UN";
                if (item.geral_unidade_medida != null)
                    relatorioItem.UnidadeMedidaCampo = item.geral_unidade_medida.unid_medida;
                // Quantity keeps four decimals and unit price two, both with group separators.
                relatorioItem.QuantidadeCampo = string.Format("{0:n4}", item.qtde_produto);
                // The "%" in a custom format multiplies by 100, so an item perc_desconto of 0.05
                // prints as 5.00%. The header value, by contrast, is divided by cem first.
                relatorioItem.PercDescontoCampo = string.Format("{0:###,###,##0.00%}", item.perc_desconto);
                relatorioItem.ValorUnitarioCampo = string.Format("{0:n2}", item.valo_unitario);
                // The custom pattern gives group separators, two decimals and at least one integer
                // digit, so 0 prints as 0.00.
                relatorioItem.ValorDescontoCampo = string.Format("{0:###,###,##0.00}", item.valo_desconto);
                relatorioItem.ValorTotalCampo = string.Format("{0:###,###,##0.00}", item.valo_total_liquido);

                TicketPedidoVendaItemLista.Add(relatorioItem);
                i = i + 1;
            }
        }
    }

    /// <summary>
    /// One printable row per order item; the *Campo properties are the ones TicketPedidoVenda
    /// fills.
    /// </summary>
    public class TicketPedidoVendaItem
    {
        public string NumeroProdutoCampo { get; set; }
        public string NomeProdutoCampo { get; set; }
        public string QuantidadeCampo { get; set; }
        public string ValorUnitarioCampo { get; set; }
        public string ValorDescontoCampo { get; set; }
        public string PercDescontoCampo { get; set; }
        public string ValorTotalCampo { get; set; }
        public string UnidadeMedidaCampo { get; set; }
        /// <summary>
        /// ValorLiquido and the members below are not assigned by the TicketPedidoVenda
        /// constructor, so they keep their defaults on rows built there.
        /// </summary>
        public string ValorLiquido { get; set; }

        public int codiVenda { get; set; }
        public int codigoLancamento { get; set; }
        public DateTime dataLancamento { get; set; }
        public short codiCliente { get; set; }
        public string nomeCliente { get; set; }
        public string formaPagamento { get; set; }

    }

    /// <summary>
    /// Holds item values as raw numbers and codes instead of formatted text; nothing in this file
    /// creates or reads it.
    /// </summary>
    public class PedidoVendaItens
    {
        public short codigoVendaItem { get; set; }
        public int codigoVenda { get; set; }
        public short codigoUnidadeMedida { get; set; }
        public string nomeUnidadeMedida { get; set; }
        public short codigoProduto { get; set; }
        public string nomeProduto { get; set; }
        public decimal quantidadeProduto { get; set; }
        public decimal valorUnitario { get; set; }
        public decimal valorTotal { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal percentualDesconto { get; set; }
    }
}
