using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Classe que cria a collection de empresas emissoras de NF para uso nas caixas de combinação onde o usuário pode selecionar a empresa.
    /// </summary>
    public class EmpresasEmissorasItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Every NF-issuing company is listed in load order. There is no filter and no leading
        /// entry.
        /// </summary>
        public EmpresasEmissorasItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades dc = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var empresasEmissorasNF = (from p in dc.fiscal_emissor_nf
                                           select p).AsNoTracking().ToList();

                foreach (var empresa in empresasEmissorasNF)
                {
                    // The key goes in the numeric slot, not the integer one. This assumes every
                    // issuer has a company code and a linked company record, because Value is read
                    // without a null check.
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = empresa.codi_empresa.Value, texto = empresa.sistema_empresa.nome_razao_social });
                }
            }
        }
    }
}
