using Titanium.Controles;

using static Titanium.Funcoes;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Titanium.Utilitarios
{
    public class VendedoresTodosItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; private set; }

        public VendedoresTodosItem() : this(p => "AV".Contains(p.tipo_vendedor_representante), "TODOS") { }

        public VendedoresTodosItem(Func<geral_vendedor_representante, bool> filtro, string primeiroItem)
        {
            using (TitaniumEntidades bd = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // ToList fetches every row before the predicate runs, so the filter works in
                // memory. A null predicate keeps all rows.
                var query = bd.geral_vendedor_representante.AsNoTracking()
                                                           .ToList();

                List<ItemCaixaCombinacao> _lista = query.Where(filtro ?? (_ => true))
                                                        .OrderBy(p => p.nome_razao_social)
                                                        .Select(k => new ItemCaixaCombinacao()
                                                        {
                                                            chaveNumerica = k.codi_vendedor_representante,
                                                            texto = MontarTexto(k.nome_razao_social, k.nome_fantasia, k.nume_ie),
                                                        })
                                                        .ToList();

                ListaItens = _lista;

                if (!string.IsNullOrEmpty(primeiroItem) && ListaItens.Count > 0) ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
            }
        }

        /// <summary>
        /// The trade name is appended after " / " only when it is non-blank and differs exactly
        /// from the company name. A non-blank nume_ie is appended after a space. For example, "Beta
        /// SA", "Beta SA" and "77" give "Beta SA 77".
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
