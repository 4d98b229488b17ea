/*
 * Registers a deletion check with GerenciadorExclusao when constructed. The check ignores anything
 * that is not a fiscal_nfe, returning an empty string. For an NF-e it looks up its fiscal_cte_nfe
 * links and builds a message naming each linked CT-e.
 */
using System;
using System.Linq;

namespace Ralritor.Movimento.CTe
{
    public class RegraExclusaoCTe : Titanium.Utilitarios.RegraExclusaoCreator
    {
        public RegraExclusaoCTe()
        {
            Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {                
                String Mensagem = "";

                if (!(itemAVerificar is fiscal_nfe)) return "";

                var nfe = itemAVerificar as fiscal_nfe;

                RalritorEntidades instanciaRalritor = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);
 
                // Links whose codi_cte is null add nothing, so an NF-e with no linked CT-e yields
                // an empty message.
                foreach (fiscal_cte_nfe itemNfe in instanciaRalritor.fiscal_cte_nfe.Where(p => p.codi_nfe == nfe.codi_nfe).ToList())
                { 
                    if (itemNfe.codi_cte!=null)
                        Mensagem += "Esta Nota Fiscal está vinculada ao CT-e nº " + itemNfe.codi_cte + ".\n";
                } 

                return Mensagem;
            }
            );
        }
    }
}
