/*
 * Lists field plots as combo-box items sorted by nome_talhao. The plots can be narrowed by
 * harvest, or by harvest and variety, through overloaded constructors.
 */
using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class TalhaoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; private set; }
        /// <summary>
        /// Each public constructor delegates to the private one. A null argument turns that filter
        /// off, so this overload lists every plot.
        /// </summary>
        public TalhaoItem() : this(null, null) { }
        public TalhaoItem(int codigoSafra) : this(codigoSafra, null) { }
        public TalhaoItem(int codigoSafra, int codigoVariedade) : this(codigoSafra, (int?)codigoVariedade) { }
        private TalhaoItem(int? codigoSafra, int? codigoVariedade)
        {
            using (var dbc = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                IQueryable<farms_talhao> consulta = dbc.farms_talhao.AsNoTracking();
                // The Where calls compose into a single SQL query, and each is applied only when
                // its value is present.
                if (codigoSafra.HasValue) consulta = consulta.Where(p => p.codi_safra == codigoSafra.Value);
                if (codigoVariedade.HasValue) consulta = consulta.Where(p => p.codi_variedade == codigoVariedade.Value);
                // The projection into ItemCaixaCombinacao runs inside the query. ListaItens is set
                // only here because its setter is private.
                ListaItens = consulta.OrderBy(p => p.nome_talhao).Select(k => new ItemCaixaCombinacao { chaveNumerica = k.codi_talhao, texto = k.nome_talhao }).ToList();
            }
        }
    }
}
