/*
 * Registers two reference checks with GerenciadorExclusao that report fuel sales still pointing at
 * a pump or a relationship record about to be deleted. Each check returns an empty string for
 * objects of other types, opens its own context, and returns one line per referencing sale, empty
 * when none.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.Data.SqlClient;
using Titanium;

namespace Frota.Movimento.BombaCombustivel.VendaCombustivel
{
    public class RegraExclusao:Titanium.Utilitarios.RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            // Adds both checks each time an instance is built; they are static and read no
            // instance state.
            Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(BombaCombustivel);
            Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(relacionamento);
        }

        private static string BombaCombustivel(object itemAVerificar)
        {

            if (!(itemAVerificar is frota_bomba_combustivel))
                return "";

            frota_bomba_combustivel itemDoCadastro = itemAVerificar as frota_bomba_combustivel;
            string r = "";

            FrotaEntidades Contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);
            // Example: a pump used by sales 7 and 9 yields two lines, one per sale, each ending in
            // a newline.
            foreach (var item in Contexto.frota_venda_combustivel.Where(p => p.codi_bomba_combustivel == itemDoCadastro.codi_bomba_combustivel))
            {
                // A matching sale with no date is listed without it.
                r += "Bomba de Combustível usada no lançto de Venda de Combustível nº " + item.codi_venda_combustivel + (item.data_venda_combustivel.HasValue ? " de " + item.data_venda_combustivel.Value.ToShortDateString() : "") + ".\n";
            }

            return r;
        }

        private static string relacionamento(object itemAVerificar)
        {

            if (!(itemAVerificar is geral_relacionamento))
                return "";

            geral_relacionamento itemDoCadastro = itemAVerificar as geral_relacionamento;
            string r = "";

            FrotaEntidades Contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);
            // Same pattern as the pump check, keyed on codi_relacionamento.
            foreach (var item in Contexto.frota_venda_combustivel.Where(p => p.codi_relacionamento == itemDoCadastro.codi_relacionamento))
            {
                r += "Relacionamento em uso no lançto de Venda nº " + item.codi_venda_combustivel + (item.data_venda_combustivel.HasValue ? " de " + item.data_venda_combustivel.Value.ToShortDateString() : "") + ".\n";
            }

            return r;
        }
    }
}
