/*
 * Turns filtered operational-account rows into combo-box items ordered by extended code. The
 * caller's nivel chooses which of the four level numbers becomes each item's numeric key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class ItensContaOperacional
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public ItensContaOperacional(Func<cash_conta_operacional, bool> filtro, short nivel)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var dbc = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // filtro is a Func, so Where runs in memory over the whole table. Sorting by the
                // extended code is then a string sort.
                List<cash_conta_operacional> listaOrdenada = dbc.cash_conta_operacional.Where(filtro).OrderBy(p => p.nume_codigo_extendido).ToList();
                string texto;
                short valor;
                foreach (var item in listaOrdenada)
                {
                    texto = "";
                    // The label is the extended code plus ". " and then the name, for example
                    // "1.02. " followed by the name. Without a code, only the name is shown.
                    if (!string.IsNullOrEmpty(item.nume_codigo_extendido)) texto += item.nume_codigo_extendido + ". ";
                    valor = 0;
                    // Levels 1 to 3 are nullable, and .Value throws if the chosen level is unset,
                    // so filtered rows must carry it. Level 4 is read directly. Any other nivel
                    // leaves the key at 0.
                    if (nivel == 1) valor = item.nume_nivel_primeiro.Value;
                    else if (nivel == 2) valor = item.nume_nivel_segundo.Value;
                    else if (nivel == 3) valor = item.nume_nivel_terceiro.Value;
                    else if (nivel == 4) valor = item.nume_nivel_quarto;

                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = valor, texto = texto + item.nome_conta_operacional });
                }
            }
        }
    }
}
