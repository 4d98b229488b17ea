/*
 * Registers, on construction, a deletion check that lists the MDF-e records linked to an NFe being
 * deleted. The check returns an empty message for any other type. For an NFe, it opens a fresh
 * RalritorEntidades on the login connection string and returns one line per link row that has an
 * MDF-e code.
 */
using System.Collections.Generic;
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.MDFe
{
    public class RegraExclusaoMDFe : RegraExclusaoCreator
    {
        public RegraExclusaoMDFe()
        {
            // Each construction appends one more rule to the shared
            // GerenciadorExclusao.RegrasExclusao list.
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>

            {
                // verifica se é esta classe(nfe) manda classe vazia, devido o construto ser assim
                switch (itemAVerificar)
                {
                    case fiscal_nfe _: break;
                    default: return "";
                }

                var nfe = itemAVerificar as fiscal_nfe;
                var menssagemRetorno = "";

                var mdfeNfes =
                    new RalritorEntidades(Login.ConexaoStringRalritor).fiscal_mdfe_nfe.Where(p => p.codi_nfe == nfe.codi_nfe).ToList();

                    foreach (var fiscal_mdfe_nfe in mdfeNfes)
                    {
                        // Link rows without an MDF-e code add nothing, so an NFe with only such
                        // rows gets an empty message.
                        if (fiscal_mdfe_nfe.codi_mdfe.HasValue)
                            menssagemRetorno += "Esta Nota Fiscal está vinculada ao MDF-e nº " + fiscal_mdfe_nfe.codi_mdfe.GetValueOrDefault() + ".\n";
                    }

                return menssagemRetorno;
            });
        }
    }
}
