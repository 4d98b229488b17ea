/*
 * Constructing RegraExclusao adds two rules to the shared GerenciadorExclusao.RegrasExclusao list,
 * and each construction adds them again. Each rule takes an item and returns an empty string
 * unless the item is a fuel pump (first rule) or a destination (second rule). For a matching item
 * it opens a new context and builds one line for each fuel outflow record that references that
 * item's code. An empty result means no record references the item; otherwise the text names every
 * referencing record.
 */
using System.Linq;

namespace Frota.Movimento.BombaCombustivel.OutraSaidaCombustivel
{
	public class RegraExclusao : Titanium.Utilitarios.RegraExclusaoCreator
	{
		public RegraExclusao()
		{
			Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
			{
				var retorno = "";

				if (!(itemAVerificar is frota_bomba_combustivel))
					return "";

				var itemDoCadastro = itemAVerificar as frota_bomba_combustivel;

				// The context is disposed after the query. AsEnumerable moves the string building
				// into memory. Example: records 10 and 12 match, and 12 has no date; the result is
				// "...nº 10 de <date>.\n...nº 12.\n".
				using (var context = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
					retorno = context.frota_outra_saida_combustivel.
											Where(
													p => p.codi_bomba_combustivel ==
														 itemDoCadastro.codi_bomba_combustivel)
											.AsEnumerable()
											.Aggregate(
													retorno, (current, registroEncontrado) => current +
																					 ("Bomba de Combustível usada no lançto de Outras Saídas de Combustíveis nº " +
																					 registroEncontrado.codi_outra_saida_combustivel + (registroEncontrado.data_outra_saida_combustivel.HasValue ? " de " + registroEncontrado.data_outra_saida_combustivel.Value.ToShortDateString() : "") + ".\n"));

				return retorno;
			}
			);

            // Same pattern as the pump rule, matching on the destination code.
            Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                var retorno = "";

                if (!(itemAVerificar is frota_destinacao_outra_saida))
                    return "";

                var itemDoCadastro = itemAVerificar as frota_destinacao_outra_saida;

                using (var context = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
                    retorno = context.frota_outra_saida_combustivel.
                                            Where(
                                                    p => p.codi_destinacao_outra_saida ==
                                                         itemDoCadastro.codi_destinacao_outra_saida)
                                            .AsEnumerable()
                                            .Aggregate(
                                                    retorno, (current, registroEncontrado) => current +
                                                                                     ("Destinação de Combustível usada no lançto de Outras Saídas de Combustíveis nº " +
                                                                                     registroEncontrado.codi_outra_saida_combustivel + (registroEncontrado.data_outra_saida_combustivel.HasValue ? " de " + registroEncontrado.data_outra_saida_combustivel.Value.ToShortDateString() : "") + ".\n"));

                return retorno;
            }
            );
		}
	}
}
