/*
 * Registers a deletion check with GerenciadorExclusao. For a geral_relacionamento, it queries a
 * fresh context for cheques with the same codi_relacionamento and returns a message naming one.
 * For any other item, or when no cheque matches, it returns an empty string.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Cash.Movimento.ChequesRecebidos
{
    public class RegraExclusaoChequeRecebido : RegraExclusaoCreator
    {
        public RegraExclusaoChequeRecebido()
        {
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is geral_relacionamento == false) return "";
                var relacionamento = itemAVerificar as geral_relacionamento;
                var mensagem = "";
                // Each match overwrites mensagem, so only the last cheque enumerated is named.
                foreach (var c in from cc in new CashEntidades(Login.ConexaoStringCash).cash_cheque_recebido where cc.codi_relacionamento == relacionamento.codi_relacionamento select cc)
                    mensagem = "Este relacionamento é cliente do Cheque Recebido nº " + c.nume_cheque;
                return mensagem;
            });
        }
    }
}
