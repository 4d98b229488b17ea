/*
 * Adds a rule to the shared GerenciadorExclusao.RegrasExclusao list. The rule receives an item
 * being deleted and returns a justification string, which is empty both for geral_veiculo_maquina
 * items and for all others.
 */
using System.Data.Objects;
using System.Windows.Controls;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.VendaToras {
    public class RegraExclusao : Titanium.Utilitarios.RegraExclusaoCreator {
        public RegraExclusao() {
            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) => {

                if (!(itemAVerificar is Titanium.geral_veiculo_maquina))
                    return "";

                Titanium.geral_veiculo_maquina veiculomaquina = itemAVerificar as Titanium.geral_veiculo_maquina;

                string strJustificativaAdicional = "";

                return strJustificativaAdicional;
            });
        }
    }
}
