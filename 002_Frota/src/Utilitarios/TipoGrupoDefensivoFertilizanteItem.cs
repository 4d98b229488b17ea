/*
 * Builds a fixed two-entry combo-box list for the type of a defensivo or fertilizante group, keyed
 * "D" or "F" in chaveCaractere, in memory with no database access.
 */
using System.Collections.Generic;
using Titanium;
using Titanium.Controles;

namespace Frota.Utilitarios
{
    public class TipoGrupoDefensivoFertilizanteItem
    {
        private List<Titanium.Controles.ItemCaixaCombinacao> listaItens;
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens
        {
            get => listaItens;
            set => listaItens = value;
        }

        public TipoGrupoDefensivoFertilizanteItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveCaractere = "D", texto = "Defensivo"});
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveCaractere = "F", texto = "Fertilizante"});
        }
    }
}
