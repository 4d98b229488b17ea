/*
 * Loads every frota_madeira_serrada row, untracked and sorted by name, into a combo-box list. Each
 * entry is keyed by codi_madeira_serrada in chaveNumerica and shown by name. The query runs once
 * in the constructor, so later changes to the table appear only in a new instance.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;
using Titanium.Controles;

namespace Frota.Utilitarios
{
    public class MadeiraSerradaItem
    {
        private List<Titanium.Controles.ItemCaixaCombinacao> listaItens;
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens
        {
            get => listaItens;
            set => listaItens = value;
        }

        public MadeiraSerradaItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (var contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                foreach (frota_madeira_serrada tipoAtivo in contexto.frota_madeira_serrada.AsNoTracking().OrderBy(p => p.nome_madeira_serrada).ToList())
                    ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveNumerica = tipoAtivo.codi_madeira_serrada, texto = tipoAtivo.nome_madeira_serrada});
            }
        }
    }
}
