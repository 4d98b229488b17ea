/*
 * Produces combo-box entries for part/service groups from frota_grupo_peca_servico, sorted by
 * name, with codi_grupo_peca_servico as numeric key and the name as text. One constructor lists
 * all groups without change tracking; the other takes a row filter plus optional leading entry
 * text. Each opens its own FrotaEntidades on Titanium.Login.ConexaoStringFrota and disposes it
 * after ToList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;
using System.Data.Entity;

namespace Frota.Utilitarios
{
    public class GrupoPecaServicoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public GrupoPecaServicoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (FrotaEntidades contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                List<frota_grupo_peca_servico> lista = contexto.frota_grupo_peca_servico.OrderBy(p => p.nome_grupo_peca_servico).AsNoTracking().ToList();
                foreach (frota_grupo_peca_servico item in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = item.codi_grupo_peca_servico, texto = item.nome_grupo_peca_servico });
            }
        }

        public GrupoPecaServicoItem(Func<frota_grupo_peca_servico, Boolean> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (FrotaEntidades contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                // The Func filter runs client-side after all rows are fetched.
                List<frota_grupo_peca_servico> lista = contexto.frota_grupo_peca_servico.Where(filtro).OrderBy(p => p.nome_grupo_peca_servico).ToList();
                foreach (frota_grupo_peca_servico item in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = item.codi_grupo_peca_servico, texto = item.nome_grupo_peca_servico });
            }
            if (!String.IsNullOrEmpty(primeiroItem))
            {
                // A null or empty primeiroItem adds nothing; otherwise the key-0 entry goes first
                // only when at least two groups matched.
                if (ListaItens.Count > 1)
                    ListaItens.Insert(0, new ItemCaixaCombinacao() { chaveCaractere = null, chaveNumerica = 0, texto = primeiroItem });
            }
        }
    }
}
