/*
 * Turns a frota_pedido_venda_madeira order into the display strings of a printed ticket. The
 * constructor reads the order, its client relationship, its vendor and its item lines, and looks
 * up the client's municipality. It formats every value into a public string field, so nothing
 * refers back to the entities afterwards. Fields whose conditions do not match stay null. The
 * constructor expects geral_relacionamento and geral_vendedor_representante to be set, and both
 * order dates to have values. A null relationship or vendor throws NullReferenceException, and an
 * empty date throws InvalidOperationException from Value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Frota.Movimento.PedidoVendaMadeira.Relatorios;
using Frota.Utilitarios;
using Titanium;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.PedidoVendaMadeira
{
    public class TicketPedidoVendaMadeira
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
        public string TipoCargaPedidoVendaMadeira;
        public string NumeroPedidoVendedor;
        public string TipoEValorFreteUnitario;
        public string StatusPedidoVendaMadeira;

        /// <summary>
        /// Built in the same order as the order's item collection, with 1-based sequence numbers.
        /// </summary>
        public List<TicketPedidoVendaMadeiraItem> TicketPedidoVendaMadeiraItemLista;

        public TicketPedidoVendaMadeira(frota_pedido_venda_madeira pedidoVenda)
        {
            CodigoVendaCampo = pedidoVenda.nume_pedido_venda;

            NomeClienteCampo = pedidoVenda.geral_relacionamento.nome_razao_social;
            // The person type picks the documents. "F" fills the CPF and RG, "J" fills the CNPJ
            // and IE, and any other type leaves both fields null.
            if (pedidoVenda.geral_relacionamento.tipo_fisica_juridica == "F" &&
                pedidoVenda.geral_relacionamento.nume_cpf != null)
                NumeCpfCnpjCampo = pedidoVenda.geral_relacionamento.nume_cpf.FormataCpf(false);
            if (pedidoVenda.geral_relacionamento.tipo_fisica_juridica == "F" &&
                pedidoVenda.geral_relacionamento.nume_rg != null)
                NumeRgIeCampo = pedidoVenda.geral_relacionamento.nume_rg;
            if (pedidoVenda.geral_relacionamento.tipo_fisica_juridica == "J" &&
                pedidoVenda.geral_relacionamento.nume_cnpj != null)
                NumeCpfCnpjCampo = pedidoVenda.geral_relacionamento.nume_cnpj.FormataCnpj(false);
            if (pedidoVenda.geral_relacionamento.tipo_fisica_juridica == "J" &&
                pedidoVenda.geral_relacionamento.nume_ie != null)
                NumeRgIeCampo = pedidoVenda.geral_relacionamento.nume_ie;

            // The primary phone is trimmed and followed by a space, then the secondary phone is
            // appended. For example, "1234" and "5678" give "1234 5678", and a primary phone alone
            // keeps its trailing space.
            TelefoneCliente = pedidoVenda.geral_relacionamento.fone_primario != null
                ? pedidoVenda.geral_relacionamento.fone_primario.Trim() + ' '
                : "";
            TelefoneCliente += pedidoVenda.geral_relacionamento.fone_secundario != null
                ? pedidoVenda.geral_relacionamento.fone_secundario.Trim()
                : "";

            // Like the phone, the mobile number keeps a trailing space.
            CelularCliente = pedidoVenda.geral_relacionamento.fone_celular != null
                ? pedidoVenda.geral_relacionamento.fone_celular.Trim() + ' '
                : "";
            EmailCliente = pedidoVenda.geral_relacionamento.mail_relacionamento;
            EnderecoCliente = pedidoVenda.geral_relacionamento.ende_logradouro;
            // For a number of 10 the address reads as the street, then " Nº 10 ", then the
            // complement. Without a number, a single space separates the street from the
            // complement.
            EnderecoCliente += string.IsNullOrEmpty(pedidoVenda.geral_relacionamento.ende_nume) ? 
                " " : " Nº " + pedidoVenda.geral_relacionamento.ende_nume + ' ';
            EnderecoCliente += pedidoVenda.geral_relacionamento.ende_complemento;
            BairroCliente = pedidoVenda.geral_relacionamento.ende_bairro;
            short? codigoMunicipio = pedidoVenda.geral_relacionamento.codi_municipio;
            // The municipality is only looked up when the code is neither null nor zero. If no
            // match is found, CidadeUfCliente stays null.
            if (!GerenciadorObjetos.EstaNuloOuZero(codigoMunicipio))
            {
                var municipio =
                    Login.ContextoTitanium.sistema_municipio.FirstOrDefault(
                        p => p.codi_municipio == codigoMunicipio);
                if (municipio != null)
                    CidadeUfCliente = municipio.nome_municipio.Trim().ToUpper() + " / " + municipio.esta_municipio;
            }

            CepCliente = pedidoVenda.geral_relacionamento.ende_cep.FormataCep();
            FormaPagamentoCampo = pedidoVenda.desc_forma_pagamento;
            // Value throws if the order date is null.
            DataHoraVendaCampo = pedidoVenda.data_pedido_venda.Value.ToShortDateString();
            TipoCargaPedidoVendaMadeira = pedidoVenda.tipo_carga_aceito;
            TipoEValorFreteUnitario = string.Format("{0:c}", pedidoVenda.valo_frete_unitario);
            TipoEValorFreteUnitario += " por ";
            // For example, a unit freight of 12.5 with tipo_frete "T" gives the currency-formatted
            // 12.5 followed by " por TONELADA". Any other type ends in " por m³".
            TipoEValorFreteUnitario += pedidoVenda.tipo_frete == "T" ? "TONELADA" : "m³";
            NumeroPedidoVendedor = pedidoVenda.nume_pedido_representante;
            // Value throws if no loading forecast date is set.
            PrevisaoCarregamento = pedidoVenda.data_previsao_carregamento.Value.ToShortDateString();
            NomeVendedorCampo = pedidoVenda.geral_vendedor_representante.nome_razao_social;
            ObservacaoCampo = pedidoVenda.obse_pedido_venda;
            // The status value converter is called directly with null parameters, and its result
            // is turned into text.
            StatusPedidoVendaMadeira = new ConversorStatusPedidoVendaMadeira().Convert(pedidoVenda.stat_pedido_venda, null, null, null).ToString();
            ValorBrutoCampo = string.Format("{0:c}", pedidoVenda.valo_bruto);
            ValorLiquidoCampo = string.Format("{0:c}", pedidoVenda.valo_liquido);
            ValorDescontoCampo = string.Format("{0:c}", pedidoVenda.valo_desconto);
            // perc_desconto is stored as a percentage, so 5 becomes 0.05 and the "p" format shows
            // it as about 5.00 %, depending on the culture.
            PercDescontoCampo = string.Format("{0:p}", pedidoVenda.perc_desconto / 100);

            // The item counter starts at 1, so the first line shows "1".
            int ordemItem = 1;
            TicketPedidoVendaMadeiraItemLista = new List<TicketPedidoVendaMadeiraItem>();
            foreach (var modelo in pedidoVenda.frota_pedido_venda_madeira_item)
            {
                var ticketPedidoVendaMadeiraItem = new TicketPedidoVendaMadeiraItem();
                ticketPedidoVendaMadeiraItem.NumeroProdutoCampo = ordemItem.ToString();
                ticketPedidoVendaMadeiraItem.NomeProdutoCampo = modelo.desc_produto;
                // "UN" is the fallback when an item has no unit of measure.
                ticketPedidoVendaMadeiraItem.UnidadeMedidaCampo = "UN";
                if (modelo.geral_unidade_medida != null)
                    ticketPedidoVendaMadeiraItem.UnidadeMedidaCampo = modelo.geral_unidade_medida.unid_medida;
                // The quantity is shown with four decimals, so 2 becomes "2.0000" in a culture
                // that uses a period for decimals.
                ticketPedidoVendaMadeiraItem.QuantidadeCampo = string.Format("{0:n4}", modelo.qtde_produto);
                // The % format multiplies by 100, so, like the order-level discount, the value is
                // divided first; both scales must be kept in step with what is stored.
                ticketPedidoVendaMadeiraItem.PercDescontoCampo = string.Format("{0:###,###,##0.00%}", modelo.perc_desconto / 100);
                ticketPedidoVendaMadeiraItem.ValorUnitarioCampo = string.Format("{0:n2}", modelo.valo_unitario);
                // The custom format groups thousands and keeps two decimals, so 1234.5 becomes
                // "1,234.50" in a culture that uses commas for thousands.
                ticketPedidoVendaMadeiraItem.ValorDescontoCampo = string.Format("{0:###,###,##0.00}", modelo.valo_desconto);
                ticketPedidoVendaMadeiraItem.ValorTotalCampo = string.Format("{0:###,###,##0.00}", modelo.valo_total_liquido);
                TicketPedidoVendaMadeiraItemLista.Add(ticketPedidoVendaMadeiraItem);
                ordemItem++;
            }
        }
    }
}
