/*
 * Builds commission ledger entries: debit entries from an accounts-payable document or from one of
 * its payments, and reversal entries that swap debit and credit. The two GeraContaComissao
 * overloads only build the object, so adding and saving it is left to the caller. GeraEstorno
 * stores the reversal through a context of its own and then writes the new key back onto the
 * original entry. That original entry belongs to the caller's context, which the caller must then
 * save; the list screen does this right after the call.
 */
using System;
using System.Linq;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContaComissao
{
	public class GerenciadorContaComissao
	{
		public static Exception ErroOcorrido = new Exception();
		private cash_conta_comissao _contaComissao;
		public cash_conta_comissao ContaComissao
		{
			get { return _contaComissao; }
			set { _contaComissao = value; }
		}

		/// <summary>
		/// Debit from a payment: the harvest comes from the first apportionment row of the payable,
		/// so First() throws when it has none, and data_pagamento.Value throws when the payment has
		/// no date. A missing payment value becomes 0.
		/// </summary>
		public static cash_conta_comissao GeraContaComissao(cash_conta_pagar_pagamento pagamento, CashEntidades contexto)
		{
			var novaContaComissao = new cash_conta_comissao
			{
				codi_empresa = Login.EmpresaRegistrada.codi_empresa,
				codi_safra = pagamento.cash_conta_pagar.cash_conta_pagar_rateio.First().codi_safra,
				data_movimento = pagamento.data_pagamento.Value,
				nume_documento = pagamento.cash_conta_pagar.nume_documento,
				tipo_movimento = "D",
				hist_movimento = "PAGAMENTO " + TrataString.Trunca(pagamento.cash_conta_pagar.obse_documento, 150),
				codi_vendedor_representante = pagamento.cash_conta_pagar.codi_funcionario,
				codi_conta_pagar_pagamento = (short)pagamento.codi_conta_pagar_pagamento,
				valo_movimento = pagamento.valo_pagamento.HasValue? pagamento.valo_pagamento.GetValueOrDefault():0
			};
			return novaContaComissao;
		}
		/// <summary>
		/// Same debit, taken from the payable itself: it uses the document value and links
		/// codi_conta_pagar instead of the payment key.
		/// </summary>
		public static cash_conta_comissao GeraContaComissao(cash_conta_pagar contaPagar, CashEntidades contexto)
		{
			var novaContaComissao = new cash_conta_comissao
			{
				codi_empresa = Login.EmpresaRegistrada.codi_empresa,
				codi_safra = contaPagar.cash_conta_pagar_rateio.First().codi_safra,
				data_movimento = contaPagar.data_pagamento.Value,
				nume_documento = contaPagar.nume_documento,
				tipo_movimento = "D",
				hist_movimento = "Conta a Pagar " + TrataString.Trunca(contaPagar.obse_documento, 150),
				codi_vendedor_representante = contaPagar.codi_funcionario,
				codi_conta_pagar = (short)contaPagar.codi_conta_pagar,
				valo_movimento = contaPagar.valo_documento.HasValue ? contaPagar.valo_documento.GetValueOrDefault() : 0
			};
			return novaContaComissao;
		}
		/// <summary>
		/// Returns the saved reversal, or null when this entry was already reversed or saving
		/// failed (the error is shown to the user).
		/// </summary>
		public static cash_conta_comissao GeraEstorno(cash_conta_comissao lanctoEstornar)
		{
			var histEstorno = "ESTORNO DO LANÇTO " + lanctoEstornar.codi_conta_comissao + " em " + DateTime.Now + " por " + Login.UsuarioRegistrado.nome_usuario + " : " +
			                  lanctoEstornar.hist_movimento;
			// The history starts with the original key, time and user, so the cut to 150
			// characters falls on the original history text first.
			var lancamentoEstorno = new cash_conta_comissao
			                        	{
											codi_empresa = lanctoEstornar.codi_empresa,
											codi_safra = lanctoEstornar.codi_safra,
											data_movimento = lanctoEstornar.data_movimento,
											nume_documento = lanctoEstornar.nume_documento,
											tipo_movimento = lanctoEstornar.tipo_movimento == "D" ? "C" : "D",
											hist_movimento = TrataString.Trunca(histEstorno, 150),
											codi_vendedor_representante = lanctoEstornar.codi_vendedor_representante,
											codi_conta_pagar = 0,
											codi_pedido_venda_recebimento = 0,
											valo_movimento = lanctoEstornar.valo_movimento,
											codi_conta_comissao_estornado = lanctoEstornar.codi_conta_comissao
			                        	};
			try
			{
				using (var contexto = new CashEntidades(Login.ConexaoStringCash))
				{
					// Duplicate guard taken from the database: if any row already names this entry
					// as the one it reverses, nothing is added.
					if(contexto.cash_conta_comissao.Any(p => p.codi_conta_comissao_estornado == lanctoEstornar.codi_conta_comissao)) return null;
					contexto.cash_conta_comissao.AddObject(lancamentoEstorno);
					contexto.SaveChanges();
					// The new key is only known after SaveChanges; setting it here marks the
					// original as reversed, and the caller's context must still save it.
					lanctoEstornar.codi_conta_comissao_estorno = lancamentoEstorno.codi_conta_comissao;
				}
				return lancamentoEstorno;
			}
			catch(Exception e)
			{
				ExcecaoValrazo.mostrarMensagem("Falha ao Estornar o Lançamento de Comissão", null, e, false);
			}
			return null;
		}
	}
}
