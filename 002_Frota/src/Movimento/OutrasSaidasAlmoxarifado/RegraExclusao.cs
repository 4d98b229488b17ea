/*
 * Adds two checks to the shared GerenciadorExclusao rule list whenever an instance is constructed.
 * One check reports where a withdrawal destination is still referenced, and the other where a
 * replacement part is still referenced. Each check is a delegate that receives the item about to
 * be deleted and returns an empty string for types it does not handle. Otherwise it returns one
 * line per referencing record. Because the list is reached through the type rather than an
 * instance, constructing RegraExclusao twice registers both checks twice.
 */
using System.Linq;
using Titanium;

namespace Frota.Movimento.OutrasSaidasAlmoxarifado
{
    public class RegraExclusao : Titanium.Utilitarios.RegraExclusaoCreator
    {
        public RegraExclusao()
            : base()
        {
            #region é usado no cadastro de Destinacao de Outra Saída de Almoxarifado

            Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                // Verifica se é do cadastro que estamos falando
                if (!(itemAVerificar is frota_destinacao_outra_saida))
                    return "";
                // The preceding type test guarantees this cast yields a non-null value.
                var itemDoCadastro = itemAVerificar as frota_destinacao_outra_saida;

                string mensagemErros = "";

                // The foreign key is nullable, so withdrawals with no destination never match.
                var outrasSaidas = new FrotaEntidades(Titanium.Login.ConexaoStringFrota).frota_outra_saida_almoxarifado
                        .Where(p => p.codi_destinacao_outra_saida == itemDoCadastro.codi_destinacao_outra_saida);

                // The query runs against the database when enumerated. Each match adds a line such
                // as "nº 15", followed by " de " and the date in the current culture's short
                // format only when a date is present.
                foreach (var outraSaida in outrasSaidas)
                    mensagemErros += "DESTINAÇÃO usada em Outra Saída do Almoxarifado nº " + outraSaida.codi_outra_saida_almoxarifado
                                                                            + (outraSaida.data_outra_saida_almoxarifado.HasValue ? " de " + outraSaida.data_outra_saida_almoxarifado.Value.ToShortDateString() : "") + ".\n";

                return mensagemErros;

            });

            #endregion



            #region é usado no cadastro de Peça de Reposição (item da Outra Saída de Almoxarifado)

            Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                // Verifica se é do cadastro que estamos falando
                if (!(itemAVerificar is frota_peca_reposicao))
                    return "";
                var pecaReposicao = itemAVerificar as frota_peca_reposicao;

                string mensagemErros = "";

                // Opens a new entity context for this check and filters items by the part's key.
                var itensOutraSaida = new FrotaEntidades(Titanium.Login.ConexaoStringFrota).frota_outra_saida_almoxarifado_item
                        .Where(p => p.codi_peca_reposicao == pecaReposicao.codi_peca_reposicao);

                foreach (var itemOutraSaida in itensOutraSaida)
                    mensagemErros += "PEÇA usada em Outra Saída do Almoxarifado nº " + itemOutraSaida.codi_outra_saida_almoxarifado + ".\n";

                return mensagemErros;

            });

            #endregion
        }
    }
}
