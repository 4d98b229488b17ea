/*
 * Provides tyre-operation choices for a combo box, keyed by a one-letter character code. The
 * parameterless constructor uses a fixed six-entry list; the other takes its entries from the
 * oper_pneu values of filtered frota_movimentacao_pneu rows and may put caller-supplied text
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;

namespace Frota.Utilitarios
{
    public class OperacaoPneuItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public OperacaoPneuItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "C", texto = "COMPRA" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "M", texto = "MONTAGEM" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "D", texto = "DESMONTAGEM" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "O", texto = "CONSERTO" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "S", texto = "RESSOLAGEM" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "B", texto = "BAIXA" });
        }

        public OperacaoPneuItem(Func<frota_movimentacao_pneu, Boolean> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (FrotaEntidades contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                 // Adds one entry per matching movement row, with oper_pneu as both key and text,
                 // so a code used by three rows appears three times. The Func filter runs in
                 // memory.
                 List<frota_movimentacao_pneu> lista = contexto.frota_movimentacao_pneu.Where(filtro).OrderBy(p => p.oper_pneu).ToList();
                foreach (frota_movimentacao_pneu item in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = item.oper_pneu, texto = item.oper_pneu });
            }

            // The leading entry is added whatever the result count, including when no row matched.
            if (!String.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao() { chaveCaractere = null, chaveNumerica = 0, texto = primeiroItem });
        }
    }
}
