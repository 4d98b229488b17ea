/*
 * Builds a fixed two-entry combo-box list that tells peça ("P") from serviço ("S") by a one-letter
 * chaveCaractere, in memory with no query.
 */
using System.Collections.Generic;
using Titanium;
using Titanium.Controles;

namespace Frota.Utilitarios
{
    public class TipoGrupoPecaServicoItem
    {
        private List<Titanium.Controles.ItemCaixaCombinacao> listaItens;
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens
        {
            get => listaItens;
            set => listaItens = value;
        }

        public TipoGrupoPecaServicoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveCaractere = "P", texto = "PEÇA"});
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveCaractere = "S", texto = "SERVIÇO"});
        }
    }
}
