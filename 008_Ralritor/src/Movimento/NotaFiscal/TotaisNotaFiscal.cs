using System.Collections.Generic;
using System.Linq;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Os totais do grupo ICMSTot de uma nota a partir dos seus itens: produtos, bases e valores de
    /// ICMS, ICMS ST, IPI, PIS e COFINS somam os itens; frete, seguro, outras despesas e desconto
    /// são os digitados na nota. vNF = produtos + ST + IPI + outras + seguro + frete - desconto.
    /// </summary>
    public static class TotaisNotaFiscal
    {
        public static void Atualiza(fiscal_nfe nfe, IEnumerable<fiscal_nfe_item> itensNota)
        {
            var itens = itensNota.ToList();


            nfe.total_ICMSTot_vProd = itens.Sum(p => p.valo_total ?? 0);
            nfe.total_ICMSTot_vBC = itens.Sum(p => p.valo_bc_icms ?? 0);
            nfe.total_ICMSTot_vICMS = itens.Sum(p => p.valo_icms ?? 0);
            nfe.total_ICMSTot_vBCST = itens.Sum(p => p.valo_bc_icms_st ?? 0);
            nfe.total_ICMSTot_vST = itens.Sum(p => p.valo_icms_st ?? 0);
            nfe.total_ICMSTot_vIPI = itens.Sum(p => p.valo_ipi ?? 0);
            nfe.total_ICMSTot_vPIS = itens.Sum(p => p.valo_pis ?? 0);
            nfe.total_ICMSTot_vCOFINS = itens.Sum(p => p.valo_cofins ?? 0);

            nfe.total_ICMSTot_vNF = (nfe.total_ICMSTot_vProd ?? 0) + (nfe.total_ICMSTot_vST ?? 0) + (nfe.total_ICMSTot_vIPI ?? 0)
                                    + (nfe.total_ICMSTot_vOutro ?? 0) + (nfe.total_ICMSTot_vSeg ?? 0) + (nfe.total_ICMSTot_vFrete ?? 0)
                                    - (nfe.total_ICMSTot_vDesc ?? 0);
        }
    }
}
