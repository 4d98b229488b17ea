/*
 * Finds the promotion that applies to a product right now and rewrites the unit price, discount
 * and total of one item: a sale, quote, pre-sale or workshop service-order item. Promotions of
 * type "F" are looked up by customer and payment method, falling back from the most specific match
 * to a generic one. The matches are then narrowed by the product's department or by the products
 * linked to each promotion. Each surviving promotion sets the unit price, either from a fixed
 * promotional price or from one of three product price tables raised by a surcharge percentage. It
 * then applies its discount percentage and clears the discount on the item's parent document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using MouseKeyboardLibrary;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda
{
    public partial class GridDetalheVenda : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Only the first non-null item argument is changed, tested in the order sale, quote,
        /// pre-sale, service order. formaDePagamento must not be null, because its code is read in
        /// the first query.
        /// </summary>
        public static void AplicaRegraPrecoPromocao(RalritorEntidades contexto, cash_forma_pagamento formaDePagamento, int codigoCliente, DateTime dataOperacao, int codigoProduto, ralritor_venda_item ItemAtualVenda = null, ralritor_orcamento_item ItemAtualOrcamento = null, ralritor_prevenda_item ItemAtualPreVenda = null, ralritor_o_s_oficina_item ItemAtualOsOficina = null)
        {
            // The validity window is checked against the current clock, and both ends are
            // inclusive.
            var dataHoraAtual = DateTime.Now;

            // This is the most specific tier: promotions bound to both this payment method and
            // this customer.
            List<ralritor_promocao_produto> promocoes = contexto.ralritor_promocao_produto.Where(p => p.tipo_promocao == "F" && p.codi_forma_pagamento == formaDePagamento.codi_forma_pagamento
                                                                                             && p.codi_relacionamento == codigoCliente
                                                                                             && p.data_hora_inicio <= dataHoraAtual
                                                                                             && p.data_hora_final >= dataHoraAtual).ToList();

            // The second tier matches this customer with any payment method. It runs only when
            // nothing matched and the customer code is positive.
            if (!promocoes.Any() && codigoCliente > 0)
				 promocoes = contexto.ralritor_promocao_produto.Where(p => p.tipo_promocao == "F" && p.codi_relacionamento == codigoCliente
																	&& p.data_hora_inicio <= dataHoraAtual
																	&& p.data_hora_final >= dataHoraAtual).ToList();

			// The third tier matches this payment method with no customer (relationship code 0).
			// It is skipped when the payment method code is not positive.
			if (!promocoes.Any() && formaDePagamento.codi_forma_pagamento > 0)
				promocoes = contexto.ralritor_promocao_produto.Where(p => p.tipo_promocao == "F" && p.codi_forma_pagamento == formaDePagamento.codi_forma_pagamento
																	&& p.codi_relacionamento == 0
																	&& p.data_hora_inicio <= dataHoraAtual
																	&& p.data_hora_final >= dataHoraAtual).ToList();

			// The last tier matches generic promotions, where both the payment method and customer
			// codes are zero. For example, customer 12 paying with method 3 lands here only when
			// neither the pair, nor customer 12, nor a method-3 promotion has a current promotion.
			if (!promocoes.Any())  
			    promocoes = contexto.ralritor_promocao_produto.Where(p => p.tipo_promocao == "F" && p.codi_forma_pagamento == 0
																	&& p.codi_relacionamento == 0
																	&& p.data_hora_inicio <= dataHoraAtual
																	&& p.data_hora_final >= dataHoraAtual).ToList(); 

			// If no tier matched, the item is left untouched.
			if (promocoes.Count == 0)
				return;

			// An unknown product code also leaves the item untouched.
			var produto = contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == codigoProduto);
			if (produto == null)
			return;

			// A product without a department counts as department 0, so it matches promotions
			// whose department is 0.
			var codigoDepartamento = produto.ralritor_departamento_produto?.codi_departamento_produto ?? 0;


			// If any promotion targets the product's department, only those are kept. Otherwise,
			// if a department-0 promotion links this product, only the department-0 promotions
			// that link it are kept. For example, a product in department 5 with promotions for
			// departments 5 and 0 keeps only the department-5 ones. If neither case holds, the
			// list stays as is and the checks in the loop decide.
			if (promocoes.Any(_ => _.codi_departamento == codigoDepartamento))
			promocoes.RemoveAll(_ => _.codi_departamento != codigoDepartamento);
			else if (promocoes.Any(_ => _.codi_departamento == 0 && _.ralritor_promocao_produto_associacao.Any(A => A.codi_produto == codigoProduto)))
			promocoes.RemoveAll(_ => _.ralritor_promocao_produto_associacao.All(A => A.codi_produto != codigoProduto) || _.codi_departamento != 0);


			// Every promotion that passes both checks writes the discount, and may write the unit
			// price. Later promotions overwrite earlier ones, so the last one in list order wins.
			foreach (ralritor_promocao_produto promocao in promocoes)
			{
				// A promotion that names a department other than the product's is skipped. This
				// matters when the narrowing above left the list unchanged.
				if (!GerenciadorObjetos.EstaNuloOuZero(promocao.codi_departamento) && promocao.codi_departamento != codigoDepartamento)
					continue;

				// A promotion with linked products applies only to those products. A promotion
				// with no links applies to every product.
				if (promocao.ralritor_promocao_produto_associacao.Any() && !promocao.ralritor_promocao_produto_associacao.Any(_ => _.codi_produto == codigoProduto))
					continue;

				// tipo_preco_padrao picks the price basis. A value of 0 with a nonzero promotional
				// price uses that fixed price. Values 1, 2 and 3 use the product price table with
				// the same number, raised by perc_acrescimo. Any other value keeps the current
				// unit price but still applies the discount below.
				var tabelaIncreDecre = promocao.tipo_preco_padrao;
				var percAcrescimo = promocao.perc_acrescimo;
				var percDesconto = promocao.perc_desconto;
				if (tabelaIncreDecre == 0 && promocao.prec_unitario_promocao != 0)
				{
					if (ItemAtualVenda != null)
					{
						// The promotional price is multiplied by the piece length, and a zero or
						// null length counts as 1. For example, a price of 4.00 with length 2.5
						// gives 10.00.
						ItemAtualVenda.valo_unitario = promocao.prec_unitario_promocao * (ItemAtualVenda.comp_peca_metro == 0 ? 1 : ItemAtualVenda.comp_peca_metro).GetValueOrDefault(1);

						// When the item is in the packaging unit, the price becomes the
						// promotional price times the units per package, replacing the
						// length-based value. For example, 4.00 with 12 units per package gives
						// 48.00.
						if (ItemAtualVenda.codi_unidade_medida == produto.codi_unidade_medida_embalagem)
							ItemAtualVenda.valo_unitario = promocao.prec_unitario_promocao * produto.qtde_unidade_embalagem;
					}
					else if (ItemAtualOrcamento != null)
					{
						ItemAtualOrcamento.valo_unitario = promocao.prec_unitario_promocao * (ItemAtualOrcamento.comp_peca_metro == 0 ? 1 : ItemAtualOrcamento.comp_peca_metro).GetValueOrDefault(1);

						if (ItemAtualOrcamento.codi_unidade_medida == produto.codi_unidade_medida_embalagem)
							ItemAtualOrcamento.valo_unitario = promocao.prec_unitario_promocao * produto.qtde_unidade_embalagem;
					}
					else if (ItemAtualPreVenda != null)
					{
						ItemAtualPreVenda.valo_unitario = promocao.prec_unitario_promocao * (ItemAtualPreVenda.comp_peca_metro == 0 ? 1 : ItemAtualPreVenda.comp_peca_metro).GetValueOrDefault(1);

						if (ItemAtualPreVenda.codi_unidade_medida == produto.codi_unidade_medida_embalagem)
							ItemAtualPreVenda.valo_unitario = promocao.prec_unitario_promocao * produto.qtde_unidade_embalagem;
					}
					else if (ItemAtualOsOficina != null)
					{
						// Service-order items ignore piece length, and this line needs a non-null
						// promotional price.
						ItemAtualOsOficina.valo_unitario = promocao.prec_unitario_promocao.Value;

						if (ItemAtualOsOficina.codi_unidade_medida == produto.codi_unidade_medida_embalagem)
							ItemAtualOsOficina.valo_unitario = (promocao.prec_unitario_promocao * produto.qtde_unidade_embalagem).Value;
					}
				}
				else if (tabelaIncreDecre == 1)
				{
					// Table 1 is used here.
					if (ItemAtualVenda != null)
					{
						// In the packaging unit with a positive package price, the price is
						// prec_embalagem1 × (1 + percAcrescimo/100), rounded to 2 places. For
						// example, 10.00 with 5% gives 10.50. Otherwise it is unit price × length
						// × the same factor: 3.00 × 2 at 10% gives 6.60. When neither price is
						// positive, the unit price is left as it was.
						if(ItemAtualVenda.codi_unidade_medida == produto.codi_unidade_medida_embalagem && produto.prec_embalagem1 > 0)
							ItemAtualVenda.valo_unitario = Math.Round((produto.prec_embalagem1 * (percAcrescimo / 100 + 1)).Value, 2);
						else if(produto.prec_unitario1 > 0)
							ItemAtualVenda.valo_unitario = Math.Round(((produto.prec_unitario1 * (ItemAtualVenda.comp_peca_metro == 0 ? 1 : ItemAtualVenda.comp_peca_metro).GetValueOrDefault(1)) * (percAcrescimo / 100 + 1)).Value, 2);
					}
					else if (ItemAtualOrcamento != null)
					{
						if (ItemAtualOrcamento.codi_unidade_medida == produto.codi_unidade_medida_embalagem && produto.prec_embalagem1 > 0)
							ItemAtualOrcamento.valo_unitario = Math.Round((produto.prec_embalagem1 * (percAcrescimo / 100 + 1)).Value, 2);
						else if (produto.prec_unitario1 > 0)
							ItemAtualOrcamento.valo_unitario = Math.Round(((produto.prec_unitario1 * (ItemAtualOrcamento.comp_peca_metro == 0 ? 1 : ItemAtualOrcamento.comp_peca_metro).GetValueOrDefault(1)) * (percAcrescimo / 100 + 1)).Value, 2);
					}
					else if (ItemAtualPreVenda != null)
					{
						if (ItemAtualPreVenda.codi_unidade_medida == produto.codi_unidade_medida_embalagem && produto.prec_embalagem1 > 0)
							ItemAtualPreVenda.valo_unitario = Math.Round((produto.prec_embalagem1 * (percAcrescimo / 100 + 1)).Value, 2);
						else if (produto.prec_unitario1 > 0)
							ItemAtualPreVenda.valo_unitario = Math.Round(((produto.prec_unitario1 * (ItemAtualPreVenda.comp_peca_metro == 0 ? 1 : ItemAtualPreVenda.comp_peca_metro).GetValueOrDefault(1)) * (percAcrescimo / 100 + 1)).Value, 2);
					}
					else if (ItemAtualOsOficina != null)
					{
						// For service orders the length factor is fixed at 1.
						if (ItemAtualOsOficina.codi_unidade_medida == produto.codi_unidade_medida_embalagem && produto.prec_embalagem1 > 0)
							ItemAtualOsOficina.valo_unitario = Math.Round((produto.prec_embalagem1 * (percAcrescimo / 100 + 1)).Value, 2);
						else if (produto.prec_unitario1 > 0)
							ItemAtualOsOficina.valo_unitario = Math.Round(((produto.prec_unitario1 * 1) * (percAcrescimo / 100 + 1)).Value, 2);
					}
				}
				else if (tabelaIncreDecre == 2)
				{
					// Table 2 follows the same rules as table 1, using the prec_embalagem2 and
					// prec_unitario2 columns.
					if (ItemAtualVenda != null)
					{
						if (ItemAtualVenda.codi_unidade_medida == produto.codi_unidade_medida_embalagem && produto.prec_embalagem2 > 0)
							ItemAtualVenda.valo_unitario = Math.Round((produto.prec_embalagem2 * (percAcrescimo / 100 + 1)).Value, 2);
						else if (produto.prec_unitario2 > 0)
							ItemAtualVenda.valo_unitario = Math.Round(((produto.prec_unitario2 * (ItemAtualVenda.comp_peca_metro == 0 ? 1 : ItemAtualVenda.comp_peca_metro).GetValueOrDefault(1)) * (percAcrescimo / 100 + 1)).Value, 2);
					}
					else if (ItemAtualOrcamento != null)
					{
						if (ItemAtualOrcamento.codi_unidade_medida == produto.codi_unidade_medida_embalagem && produto.prec_embalagem2 > 0)
							ItemAtualOrcamento.valo_unitario = Math.Round((produto.prec_embalagem2 * (percAcrescimo / 100 + 1)).Value, 2);
						else if (produto.prec_unitario2 > 0)
							ItemAtualOrcamento.valo_unitario = Math.Round(((produto.prec_unitario2 * (ItemAtualOrcamento.comp_peca_metro == 0 ? 1 : ItemAtualOrcamento.comp_peca_metro).GetValueOrDefault(1)) * (percAcrescimo / 100 + 1)).Value, 2);
					}
					else if (ItemAtualPreVenda != null)
					{
						if (ItemAtualPreVenda.codi_unidade_medida == produto.codi_unidade_medida_embalagem && produto.prec_embalagem2 > 0)
							ItemAtualPreVenda.valo_unitario = Math.Round((produto.prec_embalagem2 * (percAcrescimo / 100 + 1)).Value, 2);
						else if (produto.prec_unitario2 > 0)
							ItemAtualPreVenda.valo_unitario = Math.Round(((produto.prec_unitario2 * (ItemAtualPreVenda.comp_peca_metro == 0 ? 1 : ItemAtualPreVenda.comp_peca_metro).GetValueOrDefault(1)) * (percAcrescimo / 100 + 1)).Value, 2);
					}
					else if (ItemAtualOsOficina != null)
					{
						if (ItemAtualOsOficina.codi_unidade_medida == produto.codi_unidade_medida_embalagem && produto.prec_embalagem2 > 0)
							ItemAtualOsOficina.valo_unitario = Math.Round((produto.prec_embalagem2 * (percAcrescimo / 100 + 1)).Value, 2);
						else if (produto.prec_unitario2 > 0)
							ItemAtualOsOficina.valo_unitario = Math.Round(((produto.prec_unitario2 * 1) * (percAcrescimo / 100 + 1)).Value, 2);
					}
				}
				else if (tabelaIncreDecre == 3)
				{
					// Table 3 follows the same rules, using the prec_embalagem3 and prec_unitario3
					// columns.
					if (ItemAtualVenda != null)
					{
						if (ItemAtualVenda.codi_unidade_medida == produto.codi_unidade_medida_embalagem && produto.prec_embalagem3 > 0)
							ItemAtualVenda.valo_unitario = Math.Round((produto.prec_embalagem3 * (percAcrescimo / 100 + 1)).Value, 2);
						else if (produto.prec_unitario3 > 0)
							ItemAtualVenda.valo_unitario = Math.Round(((produto.prec_unitario3 * (ItemAtualVenda.comp_peca_metro == 0 ? 1 : ItemAtualVenda.comp_peca_metro).GetValueOrDefault(1)) * (percAcrescimo / 100 + 1)).Value, 2);
					}
					else if (ItemAtualOrcamento != null)
					{
						if (ItemAtualOrcamento.codi_unidade_medida == produto.codi_unidade_medida_embalagem && produto.prec_embalagem3 > 0)
							ItemAtualOrcamento.valo_unitario = Math.Round((produto.prec_embalagem3 * (percAcrescimo / 100 + 1)).Value, 2);
						else if (produto.prec_unitario3 > 0)
							ItemAtualOrcamento.valo_unitario = Math.Round(((produto.prec_unitario3 * (ItemAtualOrcamento.comp_peca_metro == 0 ? 1 : ItemAtualOrcamento.comp_peca_metro).GetValueOrDefault(1)) * (percAcrescimo / 100 + 1)).Value, 2);
					}
					else if (ItemAtualPreVenda != null)
					{
						if (ItemAtualPreVenda.codi_unidade_medida == produto.codi_unidade_medida_embalagem && produto.prec_embalagem3 > 0)
							ItemAtualPreVenda.valo_unitario = Math.Round((produto.prec_embalagem3 * (percAcrescimo / 100 + 1)).Value, 2);
						else if (produto.prec_unitario3 > 0)
							ItemAtualPreVenda.valo_unitario = Math.Round(((produto.prec_unitario3 * (ItemAtualPreVenda.comp_peca_metro == 0 ? 1 : ItemAtualPreVenda.comp_peca_metro).GetValueOrDefault(1)) * (percAcrescimo / 100 + 1)).Value, 2);
					}
					else if (ItemAtualOsOficina != null)
					{
						if (ItemAtualOsOficina.codi_unidade_medida == produto.codi_unidade_medida_embalagem && produto.prec_embalagem3 > 0)
							ItemAtualOsOficina.valo_unitario = Math.Round((produto.prec_embalagem3 * (percAcrescimo / 100 + 1)).Value, 2);
						else if (produto.prec_unitario3 > 0)
							ItemAtualOsOficina.valo_unitario = Math.Round(((produto.prec_unitario3 * 1) * (percAcrescimo / 100 + 1)).Value, 2);
					}
				}

				// The discount step runs for every promotion that passes the checks, whichever
				// price branch ran or was skipped.
				if (ItemAtualVenda != null)
				{
					// The parent sale's percentage and value discounts are zeroed, so the
					// item-level discount set next is the only one left.
					if (ItemAtualVenda.ralritor_venda != null)
					{
						ItemAtualVenda.ralritor_venda.perc_desconto = 0;
						ItemAtualVenda.ralritor_venda.valo_desconto = 0;
					}

					ItemAtualVenda.perc_desconto = percDesconto;
					// The discount is the rounded value of unit price × percentage/100 × quantity,
					// and a null quantity counts as 0. For example, 10.50 at 10% with quantity 3
					// gives 3.15.
					ItemAtualVenda.valo_desconto = Math.Round((ItemAtualVenda.valo_unitario * (ItemAtualVenda.perc_desconto / 100)).Value * ItemAtualVenda.qtde_produto.GetValueOrDefault(), 2);
					// The total is the rounded gross value minus the discount. Continuing the
					// example, 31.50 − 3.15 gives 28.35.
					ItemAtualVenda.valo_total = Math.Round((ItemAtualVenda.qtde_produto * ItemAtualVenda.valo_unitario).Value, 2) - ItemAtualVenda.valo_desconto;
				}
				else if (ItemAtualOrcamento != null)
				{
					// Quote items follow the same discount and total rules as sale items.
					if (ItemAtualOrcamento.ralritor_orcamento != null)
					{
						ItemAtualOrcamento.ralritor_orcamento.perc_desconto = 0;
						ItemAtualOrcamento.ralritor_orcamento.valo_desconto = 0;
					}

					ItemAtualOrcamento.perc_desconto = percDesconto;
					ItemAtualOrcamento.valo_desconto = Math.Round((ItemAtualOrcamento.valo_unitario * (ItemAtualOrcamento.perc_desconto / 100)).Value * ItemAtualOrcamento.qtde_produto.GetValueOrDefault(), 2);
					ItemAtualOrcamento.valo_total = Math.Round((ItemAtualOrcamento.qtde_produto * ItemAtualOrcamento.valo_unitario).Value, 2) - ItemAtualOrcamento.valo_desconto;
				}
				else if (ItemAtualPreVenda != null)
				{
					// Pre-sale items follow the same discount and total rules as well.
					if (ItemAtualPreVenda.ralritor_prevenda != null)
					{
						ItemAtualPreVenda.ralritor_prevenda.perc_desconto = 0;
						ItemAtualPreVenda.ralritor_prevenda.valo_desconto = 0;
					}

					ItemAtualPreVenda.perc_desconto = percDesconto;
					ItemAtualPreVenda.valo_desconto = Math.Round((ItemAtualPreVenda.valo_unitario * (ItemAtualPreVenda.perc_desconto / 100)).Value * ItemAtualPreVenda.qtde_produto.GetValueOrDefault(), 2);
					ItemAtualPreVenda.valo_total = Math.Round((ItemAtualPreVenda.qtde_produto * ItemAtualPreVenda.valo_unitario).Value, 2) - ItemAtualPreVenda.valo_desconto;
				}
				else if (ItemAtualOsOficina != null)
				{
					if (ItemAtualOsOficina.ralritor_o_s_oficina != null)
					{
						ItemAtualOsOficina.ralritor_o_s_oficina.perc_desconto = 0;
						ItemAtualOsOficina.ralritor_o_s_oficina.valo_desconto = 0;
					}

					// Service-order fields are not nullable here, so the promotion's discount
					// percentage must be set for this line to work.
					ItemAtualOsOficina.perc_desconto = percDesconto.Value;
					// The calculation matches the sale formula, except that quantity is used
					// directly without a null default.
					ItemAtualOsOficina.valo_desconto = Math.Round(ItemAtualOsOficina.valo_unitario * (ItemAtualOsOficina.perc_desconto / 100) * ItemAtualOsOficina.qtde_produto, 2);
					ItemAtualOsOficina.valo_total = Math.Round(ItemAtualOsOficina.qtde_produto * ItemAtualOsOficina.valo_unitario, 2) - ItemAtualOsOficina.valo_desconto;
				}
			}
        }
    }
}
