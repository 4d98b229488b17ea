/*
 * Reports when a driver/operator, a vehicle/machine or a tire is still referenced by a tire
 * movement, as deletion checks. Constructing RegraExclusao adds the three checks to the shared
 * GerenciadorExclusao.RegrasExclusao list. Each check receives the item about to be deleted and
 * returns an empty string if the item is not its type. Otherwise it queries
 * frota_movimentacao_pneu by the matching code and returns one message per movement found.
 */
using System.Data;
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Frota.Movimento.ControlePneu
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        /// <summary>
        /// The checks take effect only after this constructor has run.
        /// </summary>
        public RegraExclusao()
        {
            GerenciadorExclusao.RegrasExclusao.Add(PessoaFisica);
            GerenciadorExclusao.RegrasExclusao.Add(Caminhao);
            GerenciadorExclusao.RegrasExclusao.Add(Pneu);
        }

        private static string PessoaFisica(object itemAVerificar)
        {
            // An empty result means either another type or no referencing movement.
            if (!(itemAVerificar is Titanium.geral_motorista_operador))
                return "";

            var itemDoCadastro = itemAVerificar as Titanium.geral_motorista_operador;
            var Mensagens = "";
            // Opens a new FrotaEntidades context per call and matches the movement's
            // codi_motorista against the driver's codi_motorista_operador.
            foreach (frota_movimentacao_pneu item in new FrotaEntidades(Login.ConexaoStringFrota).frota_movimentacao_pneu.Where(p => p.codi_motorista == itemDoCadastro.codi_motorista_operador))
            {
                // A matching movement with no date is listed without it.
                Mensagens += "Motorista esta sendo usado na Movimentação de Pneu nº  " + item.codi_movimentacao_pneu + (item.data_movimentacao_pneu.HasValue ? " de " + item.data_movimentacao_pneu.Value.ToShortDateString() : "") + ".\n\n";
            }
            return Mensagens;
        }

        private static string Caminhao(object itemAVerificar)
        {
            if (!(itemAVerificar is Titanium.geral_veiculo_maquina))
                return "";

            var itemDoCadastro = itemAVerificar as Titanium.geral_veiculo_maquina;
            var Mensagens = "";
            foreach (frota_movimentacao_pneu item in new FrotaEntidades(Login.ConexaoStringFrota).frota_movimentacao_pneu.Where(p => p.codi_veiculo_maquina == itemDoCadastro.codi_veiculo_maquina))
            {
                // Example: a vehicle used in movements 7 and 9 yields two sentences, each followed
                // by two newlines.
                Mensagens += "VEÍCULO/MÁQUINA usado na Movimentação de Pneu nº  " + item.codi_movimentacao_pneu + (item.data_movimentacao_pneu.HasValue ? " de " + item.data_movimentacao_pneu.Value.ToShortDateString() : "") + ".\n\n";
            }
            return Mensagens;
        }

        private static string Pneu(object itemAVerificar)
        {
            if (!(itemAVerificar is frota_pneu))
                return "";

            var itemDoCadastro = itemAVerificar as frota_pneu;
            var Mensagens = "";
            // Matches on codi_pneu, the same key in both records.
            foreach (frota_movimentacao_pneu item in new FrotaEntidades(Login.ConexaoStringFrota).frota_movimentacao_pneu.Where(p => p.codi_pneu == itemDoCadastro.codi_pneu))
            {
                Mensagens += "PNEU usado na Movimentação de Pneu nº  " + item.codi_movimentacao_pneu + (item.data_movimentacao_pneu.HasValue ? " de " + item.data_movimentacao_pneu.Value.ToShortDateString() : "") + ".\n\n";
            }
            return Mensagens;
        }

    }

}
