/*
 * Registers a deletion check for vendor and representative records. For such a record it returns
 * one message line per commission entry that references it. Any other item type gets "".
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContaComissao
{
	public class RegraExclusao:RegraExclusaoCreator
	{
		public RegraExclusao()
		{
			GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
			                                       	{
			                                       		if (!(itemAVerificar is geral_vendedor_representante)) return "";
			                                       		var cadastroVerificar = itemAVerificar as geral_vendedor_representante;
			                                       		var contexto = new CashEntidades(Login.ConexaoStringCash);
			                                       		// The query runs when AsEnumerable is enumerated by
			                                       		// Aggregate. No linked entries yields "". For
			                                       		// example, two entries, 5 and 9, give two lines,
			                                       		// each ending in ".\n".
			                                       		var listaLanctoComissao = contexto.cash_conta_comissao.Where(
			                                       				p => p.codi_vendedor_representante == cadastroVerificar.codi_vendedor_representante);
			                                       		// A linked entry with no data_movimento is listed
			                                       		// without its date.
			                                       		return listaLanctoComissao.AsEnumerable().Aggregate("", (current, lanctoVinculado) => current + ("Este Vendedor/Representante está vinculado ao lançamento de Comissão de Vendedores nº " + lanctoVinculado.codi_conta_comissao + (lanctoVinculado.data_movimento.HasValue ? " de " + lanctoVinculado.data_movimento.Value.ToShortDateString() : "") + ".\n"));
			                                       	});
		}
	}
}
