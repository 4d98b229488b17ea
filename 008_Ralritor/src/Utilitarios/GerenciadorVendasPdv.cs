/*
 * Cleans up point-of-sale draft sales and offers the same reference-to-barcode lookup as
 * GerenciadorProdutos.
 */
using System;
using System.Linq;
using Titanium;


namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Housekeeping for point-of-sale draft tables (ralritor_venda_base and its items and
    /// instalments).
    /// </summary>
    public class GerenciadorVendasPdv
    {
        /// <summary>
        /// Deletes drafts whose data_venda is before yesterday's midnight, then deletes items and
        /// instalments left without a parent draft. Example: a draft from two days ago is removed,
        /// while one from yesterday at any hour is kept.
        /// </summary>
        public static void ApagarVendasInconsistentes()
        {
             // Any exception raised during the cleanup is caught and discarded, so the caller gets
             // no sign that it failed.
             try
            {
            using (var contexto = new Ralritor.RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
            {
                // CommandTimeout is in seconds, so each command may run for up to 780 seconds.
                contexto.CommandTimeout = 780;
                // Every draft is loaded into memory and the date check runs there, not in the
                // database.
                foreach (Ralritor.ralritor_venda_base vendaBase in contexto.ralritor_venda_base.ToList())
                    if (vendaBase.data_venda < DateTime.Today.AddDays(-1))
                        contexto.ralritor_venda_base.DeleteObject(vendaBase);

                // Each stage is saved on its own, so if a later stage fails, the deletions already
                // saved stay committed.
                contexto.SaveChanges();
                // Items left with a null ralritor_venda_base are orphans, whether from the deletion
                // above or from earlier runs.
                foreach (Ralritor.ralritor_venda_base_item itemVendaBase in contexto.ralritor_venda_base_item.ToList())
                    if (itemVendaBase.ralritor_venda_base == null)
                        contexto.ralritor_venda_base_item.DeleteObject(itemVendaBase);

                contexto.SaveChanges();
                foreach (Ralritor.ralritor_venda_base_parcela parcelaVendaBase in contexto.ralritor_venda_base_parcela.ToList())
                    if (parcelaVendaBase.ralritor_venda_base == null)
                        contexto.ralritor_venda_base_parcela.DeleteObject(parcelaVendaBase);

                contexto.SaveChanges();
            }
            }catch(Exception)
            { }

        }
        /// <summary>
        /// Works like GerenciadorProdutos.BuscaPorReferencia: it removes a leading "R" and returns
        /// the matching product's codi_barras as text, or "" when no product matches.
        /// </summary>
        public static string BuscaPorReferencia(string referencia, Ralritor.RalritorEntidades contexto)
        {
            string refBusca = referencia.StartsWith("R") ? referencia.Substring(1, referencia.Length-1) : referencia;
            Ralritor.ralritor_produto produto = contexto.ralritor_produto.FirstOrDefault(p => p.nume_referencia_fabricante == refBusca );
            return produto == null ? "" : produto.codi_barras.ToString();
        }
    }
}
