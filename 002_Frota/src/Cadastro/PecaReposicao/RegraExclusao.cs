/*
 * Adds four checks to the shared GerenciadorExclusao.RegrasExclusao list. They object to deleting
 * a part section, a part/service group, a brand or manufacturer, or a unit of measure while any
 * replacement part still refers to it. Each check returns an empty string for items of other
 * types, so every rule can be run on any item. For a matching item, it opens its own
 * FrotaEntidades context and returns one line per referencing part.
 */
using Titanium;
using System.Linq;
using Frota;
using Titanium.Utilitarios;

namespace Frota.Cadastro.PecaReposicao
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        /// <summary>
        /// Every new instance appends the four rules again, so the list holds one copy per
        /// construction.
        /// </summary>
        public RegraExclusao()
        {

            #region Secoes de Peca

            // Example: a section used by parts 4 and 9 returns two lines ending in "nº 4." and "nº
            // 9.". An unused section returns "", which a caller such as ListaPecaReposicao's
            // delete handler reads as no objection.
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is frota_secao_peca)) return "";


                var itemDoCadastro = itemAVerificar as frota_secao_peca;
                string resposta = "";
                // A separate context reads what is saved in the database, not unsaved changes held
                // by a screen's context.
                FrotaEntidades Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
                var listaIds = Contexto.frota_peca_reposicao.Where(p => p.codi_secao_peca == itemDoCadastro.codi_secao_peca);
                foreach (var item in listaIds)
                    resposta += "Seção da peça está sendo usada no cadastro de peça reposição nº " + item.codi_peca_reposicao + ".\n";

                return resposta;

            });

            #endregion

            #region Grupo Peca servico

            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is frota_grupo_peca_servico)) return "";


                var itemDoCadastro = itemAVerificar as frota_grupo_peca_servico;
                string resposta = "";
                FrotaEntidades Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
                var listaIds = Contexto.frota_peca_reposicao.Where(p => p.codi_grupo_peca_servico == itemDoCadastro.codi_grupo_peca_servico);
                foreach (var item in listaIds)
                    resposta += "Grupo usado no cadastro de peça reposição nº " + item.codi_peca_reposicao + ".\n";

                return resposta;

            });

            #endregion

            #region Marca Fabricante

            // A brand lacking a matching codi_marca_fabricante on any part yields "".
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is geral_marca_fabricante)) return "";


                var itemDoCadastro = itemAVerificar as geral_marca_fabricante;
                string resposta = "";
                FrotaEntidades Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
                var listaIds = Contexto.frota_peca_reposicao.Where(p => p.codi_marca_fabricante == itemDoCadastro.codi_marca_fabricante);
                foreach (var item in listaIds)
                    resposta += "Marca ou fabricante usada no cadastro de peça reposição nº " + item.codi_peca_reposicao + ".\n";

                return resposta;

            });

            #endregion

            #region Unidade de Medida

            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is geral_unidade_medida)) return "";


                var itemDoCadastro = itemAVerificar as geral_unidade_medida;
                string resposta = "";
                FrotaEntidades Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
                var listaIds = Contexto.frota_peca_reposicao.Where(p => p.codi_unidade_medida == itemDoCadastro.codi_unidade_medida);
                foreach (var item in listaIds)
                    resposta += "Unidade de Medida usada no cadastro de peça reposição nº " + item.codi_peca_reposicao + ".\n";

                return resposta;

            });

            #endregion
        }
    }
}
