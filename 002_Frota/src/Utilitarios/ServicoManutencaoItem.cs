/*
 * Lists maintenance services from frota_servico_manutencao, sorted by name, with
 * codi_servico_manutencao as numeric key. The parameterless constructor starts with a fixed "NÃO
 * INFORMADO" entry keyed 0 and then appends every service; the filtered one may prepend caller
 * text instead. Each constructor uses and disposes its own FrotaEntidades context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;
using System.Data.Entity;

namespace Frota.Utilitarios
{
    public class ServicoManutencaoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public ServicoManutencaoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Added before the query, so key 0 stays first and exists even when the table is
            // empty.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "NÃO INFORMADO" });

            using (FrotaEntidades contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                List<frota_servico_manutencao> lista = contexto.frota_servico_manutencao.OrderBy(p => p.nome_servico_manutencao).AsNoTracking().ToList();
                foreach (frota_servico_manutencao item in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = item.codi_servico_manutencao, texto = item.nome_servico_manutencao });
            }
        }

        public ServicoManutencaoItem(Func<frota_servico_manutencao, Boolean> filtro, string primeiroItem = null)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (FrotaEntidades contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                List<frota_servico_manutencao> lista = contexto.frota_servico_manutencao.Where(filtro).OrderBy(p => p.nome_servico_manutencao).ToList();
                foreach (frota_servico_manutencao item in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = item.codi_servico_manutencao, texto = item.nome_servico_manutencao });
            }
            // primeiroItem defaults to null, so callers that omit it get only the filtered
            // services; when it is given, it is inserted only if two or more services matched.
            if (!String.IsNullOrEmpty(primeiroItem))
            {
                if (ListaItens.Count > 1)
                    ListaItens.Insert(0, new ItemCaixaCombinacao() { chaveCaractere = null, chaveNumerica = 0, texto = primeiroItem });
            }
        }
    }
}
