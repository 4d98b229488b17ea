/*
 * Registers, when constructed, a deletion rule for replacement parts: deleting a part is objected
 * to when any stock adjustment item references its code. The rule returns an empty string for
 * other objects or unreferenced parts, and otherwise returns a message naming an adjustment
 * number.
 */
using System.Data.Objects;
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Frota.Movimento.AjustesEstoqueAlmoxarifado
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is frota_peca_reposicao)) return "";

                var pecaReposicao = itemAVerificar as frota_peca_reposicao;

                var teste = "";



                ObjectSet<frota_ajuste_estoque_peca_item> ajusteEstoquePecaItem = new FrotaEntidades(Login.ConexaoStringFrota).frota_ajuste_estoque_peca_item;
                foreach (var teste1 in ajusteEstoquePecaItem.Where(p => p.codi_peca_reposicao == pecaReposicao.codi_peca_reposicao))
                {
                    // Each match overwrites the message, so only the last item enumerated is
                    // named.
                    teste = "PEÇA usada em Ajuste de Estoque do Almoxarifado nº " + teste1.codi_ajuste_estoque_peca;
                }


                return teste;
            });
        }
    }
}
