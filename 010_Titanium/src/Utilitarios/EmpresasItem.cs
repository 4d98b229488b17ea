/*
 * Loads every sistema_empresa row into combo-box items keyed by codi_empresa, in the order the
 * query returns them. Each label is built from the code, nome_fantasia and nome_razao_social.
 */
using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class EmpresasItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public EmpresasItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (var dbc = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var emp = dbc.sistema_empresa.AsNoTracking().ToList();
                // The "code-" prefix is dropped only when at most one company exists and its code
                // is 1. " / razão social" is appended only when it differs from nome_fantasia.
                // Example: code 2, fantasia X, razão Y gives "2-X / Y".
                foreach (var item in emp)
                    ListaItens.Add(new ItemCaixaCombinacao
                    {
                        chaveNumerica = item.codi_empresa,
                        texto = (emp.Count <= 1 && item.codi_empresa == 1 ? "" : item.codi_empresa + "-") + item.nome_fantasia + (item.nome_fantasia == item.nome_razao_social ? "" : " / " + item.nome_razao_social)
                    });
            }
        }
    }
}
