/*
 * Builds a fixed list of almoxarifado user types keyed by one letter in chaveCaractere: "E" for
 * delivery, "R" for receiving and "T" for both. The "T" text contains inner and trailing padding
 * spaces, and these appear as part of the displayed text.
 */
using System.Collections.Generic;
using Titanium;
using Titanium.Controles;

namespace Frota.Utilitarios
{
    public class TipoUsuarioAlmoxarifadoItem
    {
        private List<Titanium.Controles.ItemCaixaCombinacao> listaItens;
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens
        {
            get => listaItens;
            set => listaItens = value;
        }

        public TipoUsuarioAlmoxarifadoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveCaractere = "E", texto = "ENTREGA Peças/Almoxarifado"});
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveCaractere = "R", texto = "RECEBTO.Peças/Almoxarifado"});
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveCaractere = "T", texto = "ENTREGA  e  RECEBIMENTO   "});
        }
    }
}
