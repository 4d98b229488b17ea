/*
 * Reads every NCM record into combo-box items keyed by codi_ncm and labelled with desc_ncm,
 * ordered by description. The single constructor uses a short-lived context and fetches just the
 * two needed columns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Security.Permissions;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    public class NcmItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Construtor básico que busca todos os NCM (sem filtro)
        /// </summary>
        public NcmItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // OrderBy comes before the projection, so sorting happens in the database on
                // desc_ncm, and only codi_ncm and desc_ncm are transferred.
                var lista = conexao.fiscal_ncm.OrderBy(p => p.desc_ncm).Select(q => new {codi_ncm = q.codi_ncm, desc_ncm = q.desc_ncm}).AsNoTracking().ToList();
                foreach (var ncm in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = ncm.codi_ncm, texto = ncm.desc_ncm });
            }
        }
    }
}
