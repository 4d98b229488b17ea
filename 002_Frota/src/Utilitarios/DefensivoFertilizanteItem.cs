/*
 * Builds combo-box options for defensivos and fertilizantes from the frota_defensivo_fertilizante
 * table. Each option is keyed by codi_defensivo_fertilizante in chaveInteira, and its text joins
 * name, barcode and, when present, the manufacturer reference. The parameterless constructor loads
 * every row. The other constructor filters with a caller's predicate, adds stock and average cost
 * to the text and can prepend a first item keyed 0. Each constructor opens and disposes its own
 * FrotaEntidades context with the Titanium.Login connection string, so the list holds plain data
 * once built.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;
using Titanium.Controles;

namespace Frota.Utilitarios
{
    public class DefensivoFertilizanteItem
    {
        private List<Titanium.Controles.ItemCaixaCombinacao> listaItens;
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens
        {
            get => listaItens;
            set => listaItens = value;
        }

        public DefensivoFertilizanteItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (var contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                string nome;
                // AsNoTracking reads the rows without change tracking, the sort by name runs in
                // the query, and ToList materialises the result before the loop builds texts.
                foreach (frota_defensivo_fertilizante defensivoFertilizante in contexto.frota_defensivo_fertilizante.AsNoTracking().OrderBy(p => p.nome_defensivo_fertilizante).ToList())
                {
                    nome = defensivoFertilizante.nome_defensivo_fertilizante + "  Cod." + defensivoFertilizante.codi_barras;
                    if (!string.IsNullOrEmpty(defensivoFertilizante.refe_fabricante))
                        nome += " Ref.:" + defensivoFertilizante.refe_fabricante;
                    ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveInteira = defensivoFertilizante.codi_defensivo_fertilizante, texto = nome});
                }
            }
        }

        public DefensivoFertilizanteItem(Func<frota_defensivo_fertilizante, bool> filtro, string primeiroItem = "")
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (var contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                // Because filtro is a Func rather than an expression, Enumerable.Where applies:
                // every row of the table is loaded and the predicate runs in memory, then the
                // matches are sorted by name.
                List<frota_defensivo_fertilizante> listaDefensivosFertilizantes = contexto.frota_defensivo_fertilizante.Where(filtro).OrderBy(p => p.nome_defensivo_fertilizante).ToList();
                string nome;
                foreach (frota_defensivo_fertilizante defensivoFertilizante in listaDefensivosFertilizantes)
                {
                    // A null stock or cost shows as 0, and n2 gives two decimals with the current
                    // culture's separators; under pt-BR, stock 1234.5 and cost 10 give
                    // "Estoque:1.234,50 R$ 10,00".
                    nome = defensivoFertilizante.nome_defensivo_fertilizante + "  Cod." + defensivoFertilizante.codi_barras + " Estoque:" + string.Format("{0:n2}", defensivoFertilizante.esto_atual ?? 0) + " R$ " + string.Format("{0:n2}", defensivoFertilizante.cust_medio_atual ?? 0);
                    if (!string.IsNullOrEmpty(defensivoFertilizante.refe_fabricante)) nome += " Ref.:" + defensivoFertilizante.refe_fabricante;
                    ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveInteira = defensivoFertilizante.codi_defensivo_fertilizante, texto = nome});
                }
            }

            // The placeholder is inserted at index 0 after sorting, so it stays first; it is
            // skipped when primeiroItem is null or empty.
            if (!string.IsNullOrEmpty(primeiroItem)) ListaItens.Insert(0, new Titanium.Controles.ItemCaixaCombinacao { chaveInteira = 0, texto = primeiroItem });
        }
    }
}
