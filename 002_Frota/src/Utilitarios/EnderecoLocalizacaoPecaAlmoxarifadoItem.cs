using System;
using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;
using System.Data.Entity;

namespace Frota.Utilitarios
{
    public class EnderecoLocalizacaoPecaAlmoxarifadoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public EnderecoLocalizacaoPecaAlmoxarifadoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (FrotaEntidades contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                List<string> lista = contexto.frota_peca_reposicao.OrderBy(p => p.nume_paralelo).Select(q => q.nume_paralelo).Distinct().AsNoTracking().ToList();

                foreach (string item in lista)
                {
                    // Null and empty values are skipped, so they never become selectable keys.
                    if (!String.IsNullOrEmpty(item))
                        ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = item, texto = item });
                }
            }

            // Inserted after the loop so it always lands at index 0, even when the query returns
            // nothing.
            ListaItens.Insert(0, new ItemCaixaCombinacao() { chaveCaractere = "TODOS", texto = "TODOS" });
        }
    }
}
