/*
 * Adds a deletion rule to GerenciadorExclusao when constructed. For a vehicle or machine, the rule
 * lists each log transport load that uses it, one line per load, with the date when set. Other
 * item types, or a vehicle with no loads, give an empty string.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.TransporteToras
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
             {
                 string regras = "";
                 if (itemAVerificar is Titanium.geral_veiculo_maquina)
                 {
                     var itemEspecifico = itemAVerificar as Titanium.geral_veiculo_maquina;
                     // A new context is queried on each check, so it reads saved rows, not the
                     // caller's pending changes.
                     foreach (dalvatec_transporte_tora item in new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_transporte_tora.Where(p => p.codi_veiculo_maquina == itemEspecifico.codi_veiculo_maquina))
                         regras += "Veículo/máquina usado no Transporte de Toras n.º " + item.codi_transporte_tora.ToString() + (item.data_transporte_tora.HasValue ? " de " + item.data_transporte_tora.Value.ToShortDateString() : "") + ".\n";
                 }
                 return regras;
             });
        }
    }
}
