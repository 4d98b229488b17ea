/*
 * Loads rows from the fiscal_cfop table into lists of ItemCaixaCombinacao, with one class per
 * filter on tipo_entrada_saida and code column. Each constructor opens its own RalritorEntidades
 * context with Login.ConexaoStringRalritor, runs a no-tracking query, and maps each row to an item
 * keyed by codi_cfop. The item text joins a code column to desc_cfop. Every new instance queries
 * the database again, and the classes share no state.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;
using Titanium.Controles;
using static Titanium.Funcoes;

namespace Ralritor.Utilitarios
{
    public class CfopSaidaItem
    {
        /// <summary>
        /// Backing field for ListaItens. The constructor sets it before any query runs, so the list
        /// is never null, even if the query throws partway through.
        /// </summary>
        List<ItemCaixaCombinacao> Itens;
        /// <summary>
        /// The public setter lets callers swap the loaded list for another one, including null.
        /// </summary>
        public List<ItemCaixaCombinacao> ListaItens { get => Itens; set => Itens = value; }
        public CfopSaidaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // ToList runs the query and copies the projected strings into memory before the using
            // block disposes the context. AsNoTracking stops the context from tracking the rows.
            using (RalritorEntidades ctx = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // There is no filter on empty code columns, so this list can show items such as
                // "/6102-Venda" where one code is blank.
                var lst = (from p in ctx.fiscal_cfop
                           where p.tipo_entrada_saida == "S"
                           select new
                           {
                               p.codi_cfop,
                               p.desc_cfop,
                               p.cfop_estadual,
                               p.cfop_interestadual
                           }).AsNoTracking().ToList();
                // There is no orderby, so items appear in whatever order the database returns
                // them. Concatenating in memory turns a null column into an empty string. For
                // example, codes "5102" and "6102" with description "Venda" give the text
                // "5102/6102-Venda".
                foreach (var i in lst)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = i.codi_cfop, texto = i.cfop_estadual + "/" + i.cfop_interestadual + "-" + i.desc_cfop });
            }
        }
    }

    /// <summary>
    /// Same pattern as the class above, but it keeps "E" rows with a non-empty cfop_estadual and
    /// shows only that code.
    /// </summary>
    public class CfopEntradaEstadualItem
    {
        List<ItemCaixaCombinacao> Itens;
        public List<ItemCaixaCombinacao> ListaItens { get => Itens; set => Itens = value; }
        public CfopEntradaEstadualItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (RalritorEntidades ctx = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The comparison with "" is translated to SQL. Only the text filter differs
                // between the single-code classes below.
                var lst = (from p in ctx.fiscal_cfop
                           where (p.tipo_entrada_saida == "E") && (p.cfop_estadual != "")
                           select new
                           {
                               p.codi_cfop,
                               p.desc_cfop,
                               p.cfop_estadual
                           }).AsNoTracking().ToList();
                // For example, cfop_estadual "1102" and desc_cfop "Compra" give the text
                // "1102-Compra".
                foreach (var i in lst)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = i.codi_cfop, texto = i.cfop_estadual + "-" + i.desc_cfop });
            }
        }
    }

    /// <summary>
    /// Same query as the class above but for "S" rows, so it mirrors the estadual-code filter used
    /// for "E".
    /// </summary>
    public class CfopSaidaEstadualItem
    {
        List<ItemCaixaCombinacao> Itens;
        public List<ItemCaixaCombinacao> ListaItens { get => Itens; set => Itens = value; }
        public CfopSaidaEstadualItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (RalritorEntidades ctx = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lst = (from p in ctx.fiscal_cfop
                           where (p.tipo_entrada_saida == "S") && (p.cfop_estadual != "")
                           select new
                           {
                               p.codi_cfop,
                               p.desc_cfop,
                               p.cfop_estadual
                           }).AsNoTracking().ToList();
                foreach (var i in lst)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = i.codi_cfop, texto = i.cfop_estadual + "-" + i.desc_cfop });
            }
        }
    }

    /// <summary>
    /// Filters "E" rows on cfop_interestadual and shows only that code in front of the description.
    /// </summary>
    public class CfopEntradaInterestadualItem
    {
        List<ItemCaixaCombinacao> Itens;
        public List<ItemCaixaCombinacao> ListaItens { get => Itens; set => Itens = value; }
        public CfopEntradaInterestadualItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (RalritorEntidades ctx = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lst = (from p in ctx.fiscal_cfop
                           where (p.tipo_entrada_saida == "E") && (p.cfop_interestadual != "")
                           select new
                           {
                               p.codi_cfop,
                               p.desc_cfop,
                               p.cfop_interestadual
                           }).AsNoTracking().ToList();
                foreach (var i in lst)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = i.codi_cfop, texto = i.cfop_interestadual + "-" + i.desc_cfop });
            }
        }
    }

    /// <summary>
    /// Filters "S" rows on cfop_interestadual. The text format matches the class above.
    /// </summary>
    public class CfopSaidaInterestadualItem
    {
        List<ItemCaixaCombinacao> Itens;
        public List<ItemCaixaCombinacao> ListaItens { get => Itens; set => Itens = value; }
        public CfopSaidaInterestadualItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (RalritorEntidades ctx = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lst = (from p in ctx.fiscal_cfop
                           where (p.tipo_entrada_saida == "S") && (p.cfop_interestadual != "")
                           select new
                           {
                               p.codi_cfop,
                               p.desc_cfop,
                               p.cfop_interestadual
                           }).AsNoTracking().ToList();
                foreach (var i in lst)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = i.codi_cfop, texto = i.cfop_interestadual + "-" + i.desc_cfop });
            }
        }
    }

    /// <summary>
    /// Filters on cfop_internacional. Only "E" rows are loaded; there is no matching class for "S".
    /// </summary>
    public class CfopEntradaExteriorItem
    {
        List<ItemCaixaCombinacao> Itens;
        public List<ItemCaixaCombinacao> ListaItens { get => Itens; set => Itens = value; }
        public CfopEntradaExteriorItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (RalritorEntidades ctx = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lst = (from p in ctx.fiscal_cfop
                           where (p.tipo_entrada_saida == "E") && (p.cfop_internacional != "")
                           select new
                           {
                               p.codi_cfop,
                               p.desc_cfop,
                               p.cfop_internacional
                           }).AsNoTracking().ToList();
                // The text is cfop_internacional followed by "-" and desc_cfop, and codi_cfop
                // stays the numeric key.
                foreach (var i in lst)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = i.codi_cfop, texto = i.cfop_internacional + "-" + i.desc_cfop });
            }
        }
    }

}
