/*
 * Registers a deletion rule with GerenciadorExclusao when the class is constructed. For a
 * geral_relacionamento, the rule returns a heading followed by one line per prepaid-card movement
 * that uses it. For any other item, or when no movement uses it, the rule returns "". The context
 * is created once and shared by every call to the rule.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Cash.Movimento.CartaoPrePago {
   public class RegraExclusao : RegraExclusaoCreator
   {
      public RegraExclusao() {
         var contexto = new CashEntidades(Login.ConexaoStringCash);

         GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar => {

            #region Relacionamento

            if (!(itemAVerificar is geral_relacionamento)) return "";
            var itemExitstente = itemAVerificar as geral_relacionamento;
            string item = "";

            var cartao = contexto.cash_cartao_prepago.Where(p => p.codi_relacionamento == itemExitstente.codi_relacionamento);
            foreach (var cont in cartao) {
               // The heading is added only once, before the first movement line.
               if (item == "") {
                  item += @"Relacionamento utilizado no Cartão Pré-Pago:";
               }
               item += @"Movimento "+cont.codi_relacionamento+" de "+cont.data_movimento+"\n";
            }
            
            return item;

            #endregion

         });
      }
   }
}
