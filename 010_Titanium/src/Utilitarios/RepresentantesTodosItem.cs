using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class RepresentantesTodosItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public RepresentantesTodosItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            ListaItens.Insert(0, new ItemCaixaCombinacao { texto = "TODOS" });
            using (var dbc = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // "AR".Contains(field) keeps rows whose type is a substring of "AR", such as "A",
                // "R" or "AR". Entity Framework translates this into the SQL query.
                var lista = dbc.geral_vendedor_representante.Where(p => "AR".Contains(p.tipo_vendedor_representante)).OrderBy(p => p.nome_razao_social).AsNoTracking().ToList();
                foreach (var item in lista)
                {
                    string texto = item.nome_razao_social;
                    // nome_fantasia is appended only when it is not blank and differs from the
                    // razão social, and nume_ie follows when present. Example: "X / Y 123".
                    if (!string.IsNullOrWhiteSpace(item.nome_fantasia) && item.nome_razao_social != item.nome_fantasia) texto += " / " + item.nome_fantasia;
                    if (!string.IsNullOrWhiteSpace(item.nume_ie)) texto += " " + item.nume_ie;
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_vendedor_representante, texto = texto });
                }
            }
        }
    }
}
