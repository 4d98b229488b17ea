/*
 * Loads every CFOP with tipo_entrada_saida equal to "E" into combo-box items keyed by codi_cfop.
 * The constructor queries through a short-lived context and labels each item as estadual code,
 * slash, interestadual code, dash, description.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Security.Permissions;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    public class CfopEntradaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Construtor básico que busca todos os CFOP de entrada
        /// </summary>
        public CfopEntradaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (var conexao = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The anonymous-type projection fetches only four columns; there is no OrderBy, so
                // item order is whatever the database returns.
                var lista = conexao.fiscal_cfop.Where(p => p.tipo_entrada_saida == "E").Select(q => 
                    new { codi_cfop = q.codi_cfop, cfop_estadual = q.cfop_estadual, cfop_interestadual = q.cfop_interestadual, desc_cfop = q.desc_cfop}).AsNoTracking().ToList();

                foreach (var cfop in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = cfop.codi_cfop, texto = cfop.cfop_estadual + "/" + cfop.cfop_interestadual + "-" + cfop.desc_cfop });
            }
        }
    }
}
