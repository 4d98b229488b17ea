/*
 * Turns every vehicle manufacturer row into a combo-box item, keyed by codi_veiculo_fabricante and
 * labelled with nome_fabricante, using a context that exists only during construction.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    public class FabricanteVeiculoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public FabricanteVeiculoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades context = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The query sorts by nome_fabricante, so items are alphabetical; an empty table
                // leaves ListaItens empty.
                List<ralritor_veiculo_fabricante> lista = context.ralritor_veiculo_fabricante.AsNoTracking().OrderBy(p => p.nome_fabricante).ToList();
                foreach (ralritor_veiculo_fabricante entidade in lista)
                    ListaItens.Add(new ItemCaixaCombinacao()
                    {
                        chaveNumerica = entidade.codi_veiculo_fabricante,
                        texto = entidade.nome_fabricante
                    });
            }
        }
    }
}
