/*
 * Adds two deletion checks to the shared GerenciadorExclusao.RegrasExclusao when constructed. Each
 * check takes the object about to be deleted. It returns an empty string unless the object is its
 * entity type. Otherwise it queries a new FrotaEntidades context for almoxarifado sales that refer
 * to the object and returns one message line per referencing row, so the result stays empty when
 * nothing refers to it.
 */
using System.Linq;

using Titanium;
using Titanium.Utilitarios;

namespace Frota.Movimento.Almoxarifado.VendasAlmoxarifado
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            GerenciadorExclusao.RegrasExclusao.Add(RelacionamentoEmVendasAlmoxarifado);
            GerenciadorExclusao.RegrasExclusao.Add(PecaReposicaoEmVendasAlmoxarifado);
        }

        private static string RelacionamentoEmVendasAlmoxarifado(object itemAVerificar)
        {
            if (!(itemAVerificar is geral_relacionamento)) return "";

            geral_relacionamento itemDoCadastro = itemAVerificar as geral_relacionamento;

            string erroDeExclusao = "";
            var contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            // Each sale with this relacionamento adds its own line, and the date is added only
            // when data_venda_almoxarifado has a value. For example, two referencing sales give
            // two lines ending in "\n".
            foreach (var itemDeEstoque in contexto.frota_venda_almoxarifado.Where(p => p.codi_relacionamento == itemDoCadastro.codi_relacionamento).ToList())
                erroDeExclusao += "Relacionamento usado na Venda do Almoxarifado nº " + itemDeEstoque.codi_venda_almoxarifado + (itemDeEstoque.data_venda_almoxarifado.HasValue ? " de " + itemDeEstoque.data_venda_almoxarifado.Value.ToShortDateString() : "") + ".\n";

            return erroDeExclusao;
        }

        private static string PecaReposicaoEmVendasAlmoxarifado(object itemAVerificar)
        {
            if (!(itemAVerificar is frota_peca_reposicao)) return "";

            frota_peca_reposicao pecaReposicao = itemAVerificar as frota_peca_reposicao;

            string erroDeExclusao = "";
            var contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            // Matches sale item rows, not sales, so a part on three items of the same sale gives
            // three lines that repeat that sale number.
            foreach (var itemDeEstoque in contexto.frota_venda_almoxarifado_item.Where(p => p.codi_peca_reposicao == pecaReposicao.codi_peca_reposicao).ToList())
                erroDeExclusao += "PEÇA usada na Venda do Almoxarifado nº " + itemDeEstoque.codi_venda_almoxarifado + ".\n";

            return erroDeExclusao;
        }
    }
}
