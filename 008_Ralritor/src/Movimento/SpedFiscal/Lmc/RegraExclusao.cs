/*
 * On construction, registers a deletion check that blocks removal of a fuel pump still used by LMC
 * nozzle movements and lists those movements' LMCs. Any other object yields an empty string.
 */
using System;
using System.Linq;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.SpedFiscal.Lmc
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            var contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);
            Func<object, string> VerificaExclusao = (itemAVerificar) =>
            {
                if (!(itemAVerificar is ralritor_bomba_combustivel)) return "";
                var itemExitstente = itemAVerificar as ralritor_bomba_combustivel;
                var erroExistencia = "";
                var itemCriado = contexto.fiscal_lmc_movimento_bico.Where((p) => p.codi_bomba_combustivel == itemExitstente.codi_bomba_combustivel);
                foreach (var item in itemCriado)
                {
                    if (erroExistencia == "")
                    {
                        erroExistencia += "Bomba de Combustível utilizada no LMC:";
                    }
                    erroExistencia += "Movimento " + item.codi_lmc + "\n";
                }
                return erroExistencia;
            };
            // Each new RegraExclusao adds another check to the shared list, and every call reuses
            // the captured context. Example: a pump used in LMCs 7 and 9 yields "...no
            // LMC:Movimento 7\nMovimento 9\n".
            GerenciadorExclusao.RegrasExclusao.Add(VerificaExclusao);
        }

    }
}
