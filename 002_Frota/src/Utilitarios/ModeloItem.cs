/*
 * Provides a fixed combo-box list of six transport modes keyed by one-letter codes in
 * chaveCaractere, built in memory with no database access.
 */
using System.Collections.Generic;
using Titanium;
using Titanium.Controles;

namespace Frota.Utilitarios
{
    public class ModeloItem
    {
        private List<Titanium.Controles.ItemCaixaCombinacao> listaItens;
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens
        {
            get => listaItens;
            set => listaItens = value;
        }

        public ModeloItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            // The key letter, not the text, identifies the choice, and insertion order is display
            // order; the letters are not always the initial of the text, since "E" is AÉREO and
            // "A" is AVULSO.
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveCaractere = "C", texto = "CT-ELETRONICO"});
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveCaractere = "R", texto = "RODOVIÁRIO"});
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveCaractere = "A", texto = "AVULSO"});
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveCaractere = "E", texto = "AÉREO"});
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveCaractere = "F", texto = "FERROVIARIO"});
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveCaractere = "M", texto = "MULTI-MODAL"});
        }
    }
}
