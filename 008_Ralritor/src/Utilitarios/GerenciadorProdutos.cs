/*
 * Product helpers: one works out a product's list price for a given sale unit and payment method,
 * the other maps a manufacturer reference to a barcode string through a context the caller
 * supplies.
 */
using System;
using System.Linq;
using Titanium;
using Titanium.Utilitarios;


namespace Ralritor.Utilitarios
{
    public class GerenciadorProdutos
    {
        /// <summary>
        /// The sale unit picks the price family: the unit measure selects prec_unitario*, the
        /// package measure selects prec_embalagem*, and any other unit leaves 0. nume_preco_base 2
        /// selects tier 2, 3 or higher selects tier 3, and otherwise tier 1 is used. Example: a
        /// unit sale with nume_preco_base 3, prec_unitario3 = 20 and perc_auto_acrescimo 10 gives
        /// 20 × 1.10 = 22.
        /// </summary>
        public static decimal PrecoOriginalDoProduto(Ralritor.ralritor_produto produto, short? codigoUnidadeMedidaVenda, Ralritor.cash_forma_pagamento formaPagamento = null)
        {
            // A null product returns 0 before any price is read.
            if (produto == null || GerenciadorObjetos.EstaNuloOuZero(codigoUnidadeMedidaVenda))
                return 0;

            decimal valorOriginal = 0;

            if (codigoUnidadeMedidaVenda == produto.codi_unidade_medida_unitaria)
                valorOriginal = formaPagamento != null && formaPagamento.nume_preco_base >= 2 ? formaPagamento.nume_preco_base == 2 ? produto.prec_unitario2 : produto.prec_unitario3 : produto.prec_unitario1;
            else if (codigoUnidadeMedidaVenda == produto.codi_unidade_medida_embalagem)
                valorOriginal = formaPagamento != null && formaPagamento.nume_preco_base >= 2 ? formaPagamento.nume_preco_base == 2 ? produto.prec_embalagem2 : produto.prec_embalagem3 : produto.prec_embalagem1;

            if (formaPagamento != null && formaPagamento.perc_auto_acrescimo > 0)
                valorOriginal *= (1 + formaPagamento.perc_auto_acrescimo / 100);

            return valorOriginal;
        }
        public static string BuscaPorReferencia(string referencia, Ralritor.RalritorEntidades contexto)
        {
            // A leading "R" is removed before matching nume_referencia_fabricante, so "R123"
            // searches for "123" while "123" is searched as it is. When nothing matches, the
            // result is "".
            string refBusca = referencia.StartsWith("R") ? referencia.Substring(1, referencia.Length - 1) : referencia;
            Ralritor.ralritor_produto produto = contexto.ralritor_produto.FirstOrDefault(p => p.nume_referencia_fabricante == refBusca );
            return produto == null ? "" : produto.codi_barras.ToString();
        }
    }
}
