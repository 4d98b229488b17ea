/*
 * Supplies a fixed two-entry freight charging list keyed by character: "M" shown as m³ and "T"
 * shown as TONELADA.
 */
using System.Collections.Generic;
using Titanium.Controles;

namespace Frota.Utilitarios
{
    public class TipoCobrancaFreteItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public TipoCobrancaFreteItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "M", texto = "m³" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "T", texto = "TONELADA" });
        }
    }
}
