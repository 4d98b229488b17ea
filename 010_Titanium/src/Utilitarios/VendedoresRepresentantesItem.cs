using Titanium.Controles;

using static Titanium.Funcoes;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Titanium.Utilitarios
{
    public class VendedoresRepresentantesItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; private set; }

        public VendedoresRepresentantesItem() : this(null, null) { }

        public VendedoresRepresentantesItem(Func<geral_vendedor_representante, bool> filtro, string primeiroItem)
        {
            using (TitaniumEntidades bd = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // The whole table is fetched before Where, so the predicate runs in memory. A null
                // predicate keeps all rows. Sorting uses nome_razao_social, not the finished
                // label.
                List<ItemCaixaCombinacao> _lista = bd.geral_vendedor_representante.AsNoTracking()
                                                                                  .ToList()
                                                                                  .Where(filtro ?? (_ => true))
                                                                                  .OrderBy(p => p.nome_razao_social)
                                                                                  .Select(k => new ItemCaixaCombinacao()
                                                                                  {
                                                                                      chaveNumerica = k.codi_vendedor_representante,
                                                                                      texto = MontarTexto(k.nome_razao_social, k.nome_fantasia, k.nume_ie),
                                                                                  })
                                                                                  .ToList();

                ListaItens = _lista;

                // The leading item is added only when primeiroItem is non-empty and at least one
                // row matched.
                if (!string.IsNullOrEmpty(primeiroItem) && ListaItens.Count > 0) ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
            }
        }

        /// <summary>
        /// The label starts with the company name. The trade name follows after " / " unless it is
        /// blank or exactly equal (case-sensitive) to the company name. nume_ie follows after a
        /// space unless it is blank. For example, "Alfa Ltda", "Alfa" and "123" give "Alfa Ltda /
        /// Alfa 123", while "Alfa", "Alfa" and "" give just "Alfa".
        /// </summary>
        private static string MontarTexto(string razao, string fantasia, string ie)
        {
            string texto = razao;
            if (!string.IsNullOrWhiteSpace(fantasia) && razao != fantasia) texto += " / " + fantasia;
            if (!string.IsNullOrWhiteSpace(ie)) texto += " " + ie;
            return texto;
        }
    }
}
