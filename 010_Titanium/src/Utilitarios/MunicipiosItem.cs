using Titanium.Controles;

using static Titanium.Funcoes;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Globalization;

namespace Titanium.Utilitarios
{
    public class MunicipiosItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; private set; }

        public MunicipiosItem() : this(null) { }

        public MunicipiosItem(string uf)
        {
            // The value "**" is treated the same as null or empty, meaning all states.
            if (!string.IsNullOrEmpty(uf) && uf == "**") uf = "";

            using (TitaniumEntidades bd = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var sistema_municipio = bd.sistema_municipio.AsNoTracking();
                // The state filter is added to the query, so only that state's rows are fetched.
                if (!string.IsNullOrEmpty(uf)) sistema_municipio = sistema_municipio.Where(p => p.esta_municipio == uf);

                if (!string.IsNullOrEmpty(uf))
                {
                    // Sorting happens after loading, using a pt-BR comparer with ignoreCase set to
                    // true. Names are therefore ordered by Portuguese culture rules regardless of
                    // case. Each label is the uppercased name only.
                    ListaItens = sistema_municipio.ToList()
                                          .OrderBy(p => p.nome_municipio, StringComparer.Create(new CultureInfo("pt-BR"), true))
                                          .Select(p => new ItemCaixaCombinacao()
                                          {
                                              chaveNumerica = p.codi_municipio,
                                              texto = p.nome_municipio.ToUpper(),
                                              chaveObjeto = p,
                                          })
                                          .ToList();

                }
                else
                {
                    // The ordering and the uppercasing are part of the database query. As an
                    // example, a row named "Campinas" with state "SP" becomes "CAMPINAS - SP".
                    ListaItens = sistema_municipio.OrderBy(p => p.nome_municipio)
                                                  .Select(p => new ItemCaixaCombinacao()
                                                  {
                                                      chaveNumerica = p.codi_municipio,
                                                      texto = p.nome_municipio.ToUpper() + " - " + p.esta_municipio,
                                                      chaveObjeto = p,
                                                  }
                                                  ).ToList();
                }
            }
        }
    }
}
