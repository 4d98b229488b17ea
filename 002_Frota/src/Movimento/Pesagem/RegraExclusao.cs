/*
 * Registers, at construction, two checks in the shared GerenciadorExclusao.RegrasExclusao list.
 * Each check takes an item about to be deleted and returns text naming the weighing tickets that
 * still use it, or an empty string when it does not apply or nothing matches. One check handles
 * farms_especie by codi_especie and the other handles geral_transportador by codi_transportador.
 * Each call opens its own FrotaEntidades context and disposes it before returning.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Frota;
using Titanium;
using Titanium.Utilitarios;

namespace Frota.Movimento.Pesagem
{
	public class RegraExclusao : RegraExclusaoCreator
	{
		public RegraExclusao()
		{
			GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
			{
				if (!(itemAVerificar is farms_especie))
				{
					return "";
				}
				farms_especie itemDoCadastro = itemAVerificar as farms_especie;
				using (FrotaEntidades frotaEntidades = new FrotaEntidades(Login.ConexaoStringFrota))
				{
					string resultado = "";
					// The message gets one paragraph per matching ticket, so two tickets give two
					// blocks separated by a blank line, and no match leaves it empty.
					foreach (frota_pesagem p in from p in frotaEntidades.frota_pesagem
				    where p.codi_especie == itemDoCadastro.codi_especie
				    select p)
					{
						// data_hora_entrada is nullable, so a ticket with no entry time is listed
						// without its date.
						resultado = resultado + "Espécie usada no Ticket de Pesagem nº  " + p.codi_pesagem + (p.data_hora_entrada.HasValue ? " de " + p.data_hora_entrada.Value.ToShortDateString() : "") + ".\n\n";
					}
					return resultado;
				}
			});
			GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
			{
				if (!(itemAVerificar is geral_transportador))
				{
					return "";
				}
				geral_transportador itemDoCadastro = itemAVerificar as geral_transportador;
				using (FrotaEntidades frotaEntidades = new FrotaEntidades(Login.ConexaoStringFrota))
				{
					string resultado = "";
					// Same pattern as the species rule, matched on codi_transportador.
					foreach (frota_pesagem p in from p in frotaEntidades.frota_pesagem
					where p.codi_transportador == itemDoCadastro.codi_transportador
					select p)
					{
						resultado = resultado + "Motorista usado no Ticket de Pesagem nº  " + p.codi_pesagem + (p.data_hora_entrada.HasValue ? " de " + p.data_hora_entrada.Value.ToShortDateString() : "") + ".\n\n";
					}
					return resultado;
				}
			});
		}
	}
}
