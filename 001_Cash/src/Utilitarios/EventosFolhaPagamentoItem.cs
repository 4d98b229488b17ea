using System;
using System.Collections.Generic;
using System.Linq;
using Titanium;
using Titanium.Controles;

namespace Cash.Utilitarios
{
    /// <summary>
    /// The payroll events (cash_evento_folha_pagamento) for the event combos, keyed by codi_evento
    /// and shown as "number-name", in number order; a filter narrows them.
    /// </summary>
    public class EventosFolhaPagamentoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public EventosFolhaPagamentoItem() : this(p => true)
        {
        }

        public EventosFolhaPagamentoItem(Func<cash_evento_folha_pagamento, bool> filtro)
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                foreach (var evento in contexto.cash_evento_folha_pagamento.Where(filtro).OrderBy(p => p.nume_evento))
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = evento.codi_evento, texto = evento.nume_evento + "-" + evento.nome_evento });
            }
        }
    }
}
