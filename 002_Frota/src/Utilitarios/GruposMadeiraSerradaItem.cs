/*
 * Loads every sawn-wood group from frota_grupo_madeira_serrada, untracked and sorted by name, into
 * a combo-box list. Each entry is keyed by codi_grupo_madeira_serrada in chaveNumerica and shows
 * the group name. The context lives only inside the constructor, so the list is filled once at
 * construction and is not refreshed afterwards.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;
using Titanium.Controles;

namespace Frota.Utilitarios
{
    public class GruposMadeiraSerradaItem
    {
        private List<Titanium.Controles.ItemCaixaCombinacao> listaItens;
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens
        {
            get => listaItens;
            set => listaItens = value;
        }

        public GruposMadeiraSerradaItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (var contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                foreach (frota_grupo_madeira_serrada grupoMadeiraSerrada in contexto.frota_grupo_madeira_serrada.AsNoTracking().OrderBy(p => p.nome_grupo_madeira_serrada).ToList())
                    ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveNumerica = grupoMadeiraSerrada.codi_grupo_madeira_serrada, texto = grupoMadeiraSerrada.nome_grupo_madeira_serrada});
            }
        }
    }
}
