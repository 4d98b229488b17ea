/*
 * Registers, once per instance, a deletion rule that blocks removing a financial institution still
 * used by sales-by-payment-method records. The rule builds one line for each referencing record
 * and adds its date when present. An empty string means no objection, and items of any other type
 * always pass.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;
using Cash;
using Ralritor;

namespace Ralritor.Movimento.SpedFiscal.VendasMeioPagamento
{
   public class RegraExclusao:RegraExclusaoCreator
   { 
      public RegraExclusao()
        {
         GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar=>
         {
            if(itemAVerificar is cash_instituicao_financeira)
            {
               cash_instituicao_financeira instituicao = itemAVerificar as cash_instituicao_financeira;
               string retorno="";
               RalritorEntidades contexto= new RalritorEntidades(Login.ConexaoStringRalritor);      
               // A new context is opened for each check, so the query sees only saved data.
               foreach (fiscal_venda_meio_pagamento card in contexto.fiscal_venda_meio_pagamento.Where(p => p.codi_instituicao_financeira == instituicao.codi_instituicao_financeira))
               {
                  retorno+="Essa Instituição faz parte da Venda por Meio de Pagamento "
                          +(card.data_movimento.HasValue ? " do dia "+card.data_movimento.Value.ToShortDateString() : "")+".\n";
               }

               return retorno;  
            }

            return "";
         });

        }
   }
	
}
