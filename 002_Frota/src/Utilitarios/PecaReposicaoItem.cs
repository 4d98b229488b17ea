/*
 * Builds the spare-part option list for combo boxes from frota_peca_reposicao, keyed by
 * codi_peca_reposicao in chaveInteira. The display text starts with name and barcode and appends
 * the original and parallel numbers only when they are non-empty. The parameterless constructor
 * loads every part untracked. The other constructor filters with a caller's predicate and can
 * prepend a first item keyed 0. Each constructor uses its own short-lived context.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;
using Titanium.Controles;

namespace Frota.Utilitarios
{
    public class PecaReposicaoItem
    {
        private List<Titanium.Controles.ItemCaixaCombinacao> listaItens;
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens
        {
            get => listaItens;
            set => listaItens = value;
        }

        public PecaReposicaoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (var contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                string nome;
                foreach (frota_peca_reposicao pecaReposicao in contexto.frota_peca_reposicao.AsNoTracking().OrderBy(p => p.nome_peca_reposicao).ToList())
                {
                    // With name "Filtro", barcode "123", original "A1" and an empty parallel
                    // number, the text becomes "Filtro  Cod.123 NºOrig:A1"; note the two spaces
                    // before "Cod.".
                    nome = pecaReposicao.nome_peca_reposicao + "  Cod." + pecaReposicao.codi_barras;
                    if (!string.IsNullOrEmpty(pecaReposicao.nume_original))
                        nome += " NºOrig:" + pecaReposicao.nume_original;
                    if (!string.IsNullOrEmpty(pecaReposicao.nume_paralelo))
                        nome += " Paralelo:" + pecaReposicao.nume_paralelo;
                    ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveInteira = pecaReposicao.codi_peca_reposicao, texto = nome});
                }
            }
        }

        public PecaReposicaoItem(Func<frota_peca_reposicao, bool> filtro, string primeiroItem = "")
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (var contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                // The Func predicate means the whole table is loaded and filtered in memory, then
                // the matches are sorted by name.
                List<frota_peca_reposicao> listaPecasReposicoes = contexto.frota_peca_reposicao.Where(filtro).OrderBy(p => p.nome_peca_reposicao).ToList();
                string nome;
                foreach (frota_peca_reposicao pecaReposicao in listaPecasReposicoes)
                {
                    nome = pecaReposicao.nome_peca_reposicao + "  Cod." + pecaReposicao.codi_barras;
                    if (!string.IsNullOrEmpty(pecaReposicao.nume_original)) nome += " NºOrig:" + pecaReposicao.nume_original;
                    // In this constructor nume_paralelo appears under the label " Endereço:"
                    // instead of " Paralelo:".
                    if (!string.IsNullOrEmpty(pecaReposicao.nume_paralelo)) nome += " Endereço:" + pecaReposicao.nume_paralelo;
                    ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao {chaveInteira = pecaReposicao.codi_peca_reposicao, texto = nome});
                }
            }

            // Inserted after the sorted rows are added, so sorting never moves it; skipped when
            // primeiroItem is null or empty.
            if (!string.IsNullOrEmpty(primeiroItem)) ListaItens.Insert(0, new Titanium.Controles.ItemCaixaCombinacao { chaveInteira = 0, texto = primeiroItem });
        }
    }
}
