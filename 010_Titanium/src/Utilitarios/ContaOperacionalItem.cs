using Titanium.Controles;

using static Titanium.Funcoes;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Titanium.Utilitarios
{
    public class ContaOperacionalItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; private set; }

        /// <summary>
        /// The default predicate keeps only rows whose nume_nivel_quarto is greater than zero, and
        /// no leading item is added.
        /// </summary>
        public ContaOperacionalItem() : this(p => p.nume_nivel_quarto > 0, null) { }

        public ContaOperacionalItem(Func<cash_conta_operacional, bool> filtro) : this(filtro, null) { }

        public ContaOperacionalItem(Func<cash_conta_operacional, bool> filtro, string primeiroItem)
        {
            using (TitaniumEntidades bd = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // The whole table is fetched before filtering, and a null filter keeps every row.
                // Accounts with a null, empty or whitespace name are always dropped. Rows are
                // sorted by name, and accounts with the same name are then ordered by
                // nume_codigo_extendido.
                List<ItemCaixaCombinacao> _lista = bd.cash_conta_operacional.AsNoTracking()
                                                                            .ToList()
                                                                            .Where(filtro ?? (_ => true))
                                                                            .Where(p => !string.IsNullOrWhiteSpace(p.nome_conta_operacional))
                                                                            .OrderBy(p => p.nome_conta_operacional)
                                                                            .ThenBy(p => p.nume_codigo_extendido)
                                                                            .Select(k => new ItemCaixaCombinacao()
                                                                            {
                                                                                chaveNumerica = k.codi_conta_operacional,
                                                                                texto = k.nome_conta_operacional
                                                                            })
                                                                            .ToList();

                ListaItens = _lista;

                // A leading item made only of whitespace is ignored. A non-blank one is inserted
                // even when no account matched.
                if (!string.IsNullOrWhiteSpace(primeiroItem)) ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
            }
        }
    }
}
