/*
 * Creates the reversal of a prepaid-card movement. It copies the relationship, document and value
 * into a new record with the opposite movement type, a history that names the reversed entry, and
 * a back-reference to it. It saves that record through the given context and then links the
 * original entry to it. It returns false if adding or saving throws.
 */
using System;
using Titanium.Utilitarios;

namespace Cash.Movimento.CartaoPrePago {
   public class GerenciadorCartaoPrePago {

      /// <summary>
      /// Gera um lançamento de estorno para o lançamento informado
      /// </summary>
      /// <param name="contexto">O contexto dos lançamentos</param>
      /// <param name="lancamentoEstornado">O lançamento que será estornado</param>
      public static bool GeraEstorno(CashEntidades contexto, cash_cartao_prepago lancamentoEstornado) {

         // Only "D" becomes "C"; any other type, including null, becomes "D". For example, a "C"
         // credit of 50 is reversed by a "D" debit of 50.
         var tipoMovimento = lancamentoEstornado.tipo_movimento == "D" ? "C" : "D";
            string histo = "ESTORNO LANCTO " + lancamentoEstornado.codi_cartao_prepago + ": " + lancamentoEstornado.hist_movimento;

         var gerado = new cash_cartao_prepago {
            codi_relacionamento = lancamentoEstornado.codi_relacionamento,
            data_movimento = DateTime.Now,
            nume_documento = lancamentoEstornado.nume_documento,
            tipo_movimento = tipoMovimento,
            hist_movimento = TrataString.Trunca(histo, 150),
            valo_movimento = lancamentoEstornado.valo_movimento,
            codi_cartao_prepago_estornado = lancamentoEstornado.codi_cartao_prepago
         };

         try {
            contexto.cash_cartao_prepago.AddObject(gerado);
            contexto.SaveChanges();

            // The link is only set on the entity in memory. A later SaveChanges on the context
            // that tracks lancamentoEstornado stores it, as the list screen does after a true
            // result.
            lancamentoEstornado.codi_cartao_prepago_estorno = gerado.codi_cartao_prepago;
         }
         catch (Exception) {
            return false;
         }

         return true;
      }
   }
}
