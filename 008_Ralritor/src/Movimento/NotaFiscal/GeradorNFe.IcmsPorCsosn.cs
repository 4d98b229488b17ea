/*
 * Works out the ICMS figures of one NF-e item from its Simples Nacional CSOSN code and writes them
 * back onto the item. Each case either clears the ICMS fields or derives three figures from the
 * item's net value (valo_total minus valo_desconto): the Simples Nacional credit, the item's own
 * ICMS and the ICMS-ST. The caller must set the rates, the reduction and the added-value
 * percentages on the item before the call. A code not listed in the switch leaves the item
 * unchanged.
 */
using Cash;
using System;
using System.Data;
using System.Xml.Serialization;
using NfeAcl = Unimake.Business.DFe.Servicos.NFe;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Utility;
using Unimake.Business.DFe.Xml.NFe;
using DataRow = System.Data.DataRow;

namespace Ralritor.Movimento.NotaFiscal
{
	public partial class GeradorNFe
	{
		#region [METODOS DE CALCULO INTERNO]

		/// <summary>
		/// Changes itemNf in place and returns nothing. The code is matched as an exact string, so
		/// a code with spaces or padding falls through untouched.
		/// </summary>
		public static void CalculaIcmsPorCSOSN(fiscal_st_combinacao combTrib, fiscal_nfe_item itemNf, string csosn)
		{
			// Holds the rounded ST difference before it is clamped. It can be negative when the
			// item's own ICMS exceeds the gross ST.
			decimal valorIcmsSt = 0M;

			switch (csosn)
			{
				#region Simples Nacional - CSOSN 101

				// The credit is net value × credit rate / 100. For example, total 1000, discount
				// 100 and rate 2.5 give 22.50. Through lifted nullable arithmetic, a null operand
				// makes .Value throw InvalidOperationException.
				case "101":
					// Tributada pelo Simples Nacional com permissão de crédito
					itemNf.valo_icms_credito_sn = ((itemNf.valo_total - itemNf.valo_desconto) * itemNf.perc_aliq_icms_credito_sn / 100.0M).Value;
					itemNf.perc_aliq_icms = 0M;
					itemNf.perc_reducao_bc_icms = 0M;
					itemNf.valo_bc_icms = 0M;
					itemNf.valo_icms = 0M;
					itemNf.perc_aliq_icms_st = 0M;
					itemNf.valo_bc_icms_st = 0M;
					itemNf.valo_icms_st = 0M;
					itemNf.perc_valor_agregado_icms_st = 0M;
					itemNf.perc_reducao_bc_icms_st = 0M;
					itemNf.codi_modalidade_bc_icms = null;
					itemNf.codi_modalidade_bc_icms_st = null;
					break;
				#endregion

				#region Simples Nacional - CSOSN 102, 103 ou 300 ou 400

				// Clears every ICMS, ST and credit field, including both modality codes, so no
				// value from earlier data remains.
				case "102":
				case "103":
				case "300":
				case "400":
					// Tributada pelo Simples Nacional sem permissão de crédito,
					// Isenta do ICMS no Simples Nacional para faixa de receita bruta - Imune
					// Não tributada pelo Simples Nacional

					itemNf.perc_aliq_icms_credito_sn = 0.00M;
					itemNf.valo_icms_credito_sn = 0.00M;
					itemNf.valo_bc_icms = 0.00M;
					itemNf.valo_icms = 0.00M;
					itemNf.perc_reducao_bc_icms = 0.00M;
					itemNf.perc_aliq_icms = 0.00M;
					itemNf.codi_modalidade_bc_icms = null;
					itemNf.valo_bc_icms_st = 0.00M;
					itemNf.perc_aliq_icms_st = 0.00M;
					itemNf.valo_icms_st = 0.00M;
					itemNf.perc_valor_agregado_icms_st = 0.00M;
					itemNf.perc_reducao_bc_icms_st = 0.00M;
					itemNf.codi_modalidade_bc_icms_st = null;
					break;
				#endregion

				#region Simples Nacional - CSOSN 201

				case "201":
					// Tributada pelo SN com permissão de crédito e com cobrança do ICMSST
					itemNf.valo_icms_credito_sn = ((itemNf.valo_total - itemNf.valo_desconto) * itemNf.perc_aliq_icms_credito_sn / 100.0M).Value;
					// The own ICMS is computed only when the item has a positive own rate. It is
					// needed only as the deduction in the ST formula and is zeroed again
					// afterwards.
					itemNf.valo_bc_icms = (itemNf.perc_aliq_icms > 0 ? itemNf.valo_total - itemNf.valo_desconto : 0M);
					itemNf.valo_icms = itemNf.valo_bc_icms * (itemNf.perc_aliq_icms / 100.0M);
					itemNf.perc_reducao_bc_icms = 0M;
					// The test is on valo_total, not on the net value, so a zero or negative total
					// gives an ST base of 0.
					if (itemNf.valo_total > 0)
					{
						// ST base = net × (100 − reduction)/100 × (100 + added value)/100, with a
						// null percentage read as 0. For example, net 900, reduction 10 and added
						// value 40 give 900 × 0.9 × 1.4 = 1134.
						itemNf.valo_bc_icms_st = (itemNf.valo_total - itemNf.valo_desconto) * ((100 - (itemNf.perc_reducao_bc_icms_st ?? 0)) / 100.0M) * ((100 + (itemNf.perc_valor_agregado_icms_st ?? 0)) / 100.0M);
					}
					else
					{
						itemNf.valo_bc_icms_st = 0;
					}
					// ST = base × ST rate − own ICMS, rounded to two places with Math.Round's
					// default banker's rounding. For example, 1134 × 18% = 204.12, minus an own
					// ICMS of 900 × 12% = 108, gives 96.12.
					valorIcmsSt = Math.Round((itemNf.valo_bc_icms_st * (itemNf.perc_aliq_icms_st / 100.0M) - itemNf.valo_icms).Value, 2);
					itemNf.valo_icms_st = valorIcmsSt > 0 ? valorIcmsSt : 0;
					// The own ICMS is cleared after it has been deducted, so the item keeps only
					// the credit and the ST.
					itemNf.perc_aliq_icms = 0M;
					itemNf.valo_bc_icms = 0M;
					itemNf.valo_icms = 0M;
					break;
				#endregion

				#region Simples Nacional - CSOSN 202 ou 203

				case "202":
					// Tributada pelo Simples Nacional sem permissão de crédito e com cobrança do ICMS por substituição
					// tributária.
					itemNf.perc_aliq_icms_credito_sn = 0M;
					itemNf.valo_icms_credito_sn = 0M;
					// Same steps as 201, except that the credit rate and value are cleared first.
					itemNf.valo_bc_icms = (itemNf.perc_aliq_icms > 0 ? itemNf.valo_total - itemNf.valo_desconto : 0M);
					itemNf.valo_icms = itemNf.valo_bc_icms * (itemNf.perc_aliq_icms / 100.0M);
					itemNf.perc_reducao_bc_icms = 0M;
					if (itemNf.valo_total > 0)
					{
						itemNf.valo_bc_icms_st = (itemNf.valo_total - itemNf.valo_desconto) * ((100 - (itemNf.perc_reducao_bc_icms_st ?? 0)) / 100.0M) * ((100 + (itemNf.perc_valor_agregado_icms_st ?? 0)) / 100.0M);
					}
					else
					{
						itemNf.valo_bc_icms_st = 0;
					}
					valorIcmsSt = Math.Round((itemNf.valo_bc_icms_st * (itemNf.perc_aliq_icms_st / 100.0M) - itemNf.valo_icms).Value, 2);
					itemNf.valo_icms_st = valorIcmsSt > 0 ? valorIcmsSt : 0;
					itemNf.perc_aliq_icms = 0M;
					itemNf.valo_bc_icms = 0M;
					itemNf.valo_icms = 0M;
					break;

				// The own ICMS is zeroed before the ST step, so nothing is deducted and ST is
				// simply base × ST rate, rounded.
				case "203":
					itemNf.perc_aliq_icms_credito_sn = 0M;
					itemNf.valo_icms_credito_sn = 0M;
					itemNf.valo_bc_icms = 0M;
					itemNf.valo_icms = 0M;
					itemNf.perc_reducao_bc_icms = 0M;
					itemNf.perc_aliq_icms = 0M;
					if (itemNf.valo_total > 0)
					{
						itemNf.valo_bc_icms_st = (itemNf.valo_total - itemNf.valo_desconto) * ((100 - (itemNf.perc_reducao_bc_icms_st ?? 0)) / 100.0M) * ((100 + (itemNf.perc_valor_agregado_icms_st ?? 0)) / 100.0M);
					}
					else
					{
						itemNf.valo_bc_icms_st = 0;
					}
					valorIcmsSt = Math.Round((itemNf.valo_bc_icms_st * (itemNf.perc_aliq_icms_st / 100.0M) - itemNf.valo_icms).Value, 2);
					itemNf.valo_icms_st = valorIcmsSt > 0 ? valorIcmsSt : 0;
					break;
				#endregion

				#region Simples Nacional - CSOSN 500

				// Zeroes the credit, own ICMS and ST amounts, plus their rates, reduction and
				// added value.
				case "500":
					// ICMS cobrado anteriormente por substituição tributária
					// ou por antecipação
					itemNf.perc_aliq_icms_credito_sn = 0M;
					itemNf.valo_icms_credito_sn = 0M;
					itemNf.valo_bc_icms = 0M;
					itemNf.valo_icms = 0M;
					itemNf.perc_reducao_bc_icms = 0M;
					itemNf.perc_aliq_icms = 0M;
					itemNf.codi_modalidade_bc_icms = null;
					itemNf.valo_bc_icms_st = 0M;
					itemNf.valo_icms_st = 0M;
					itemNf.perc_reducao_bc_icms_st = 0M;
					itemNf.perc_valor_agregado_icms_st = 0M;
					itemNf.perc_aliq_icms_st = 0M;
					break;
				#endregion


				// Runs the credit, own ICMS and ST calculations as in 201, but keeps the own ICMS
				// base and value on the item instead of clearing them.
				case "900":
					// Outros
					itemNf.valo_icms_credito_sn = ((itemNf.valo_total - itemNf.valo_desconto) * itemNf.perc_aliq_icms_credito_sn / 100.0M).Value;

					itemNf.valo_bc_icms = (itemNf.perc_aliq_icms > 0 ? (itemNf.valo_total - itemNf.valo_desconto) : 0.00M);

					itemNf.valo_icms = itemNf.valo_bc_icms * (itemNf.perc_aliq_icms / 100.0M);

					if (itemNf.valo_total > 0)
					{
						itemNf.valo_bc_icms_st = (itemNf.valo_total - itemNf.valo_desconto) * ((100 - (itemNf.perc_reducao_bc_icms_st ?? 0)) / 100.0M) * ((100 + (itemNf.perc_valor_agregado_icms_st ?? 0)) / 100.0M);
					}
					else
					{
						itemNf.valo_bc_icms_st = 0;
					}
					valorIcmsSt = Math.Round((itemNf.valo_bc_icms_st * (itemNf.perc_aliq_icms_st / 100.0M) - itemNf.valo_icms).Value, 2);
					itemNf.valo_icms_st = valorIcmsSt > 0 ? valorIcmsSt : 0;
					break;
			}
		}
		#endregion
	}
}
