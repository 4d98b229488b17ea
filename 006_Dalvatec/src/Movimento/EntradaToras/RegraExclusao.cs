/*
 * Registers three deletion checks in GerenciadorExclusao.RegrasExclusao. Each check receives an
 * object about to be deleted and returns an empty string when the object is of another type or is
 * not used. For a supplier relationship, a vehicle or machine, or a yard, the check opens a new
 * context, finds the log entries that reference the object's id and builds one line per entry with
 * its number and, when present, its date. Every call of the constructor adds the three rules
 * again.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.EntradaToras
{
    public class RegraExclusao
        : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            #region -- FORNECEDOR DA ENTRADA DE TORA --
            GerenciadorExclusao.RegrasExclusao.Add(delegate(object itemAVerificar)
            {
                if (!(itemAVerificar is geral_relacionamento))
                    return ""; // não comparar coisas diferentes.
                geral_relacionamento itemDoCadastro = itemAVerificar as geral_relacionamento;
                // AsEnumerable ends the database query, so Aggregate and ToShortDateString run in
                // memory over the rows fetched. The seed is empty, so no matching entries gives
                // "". For example, entries 4 and 9, with only the first dated, give two lines, the
                // second without " de " and a date.
                string sAggregate = new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_entrada_tora
                    .Where(entratoras => entratoras.codi_relacionamento == itemDoCadastro.codi_relacionamento)
                    .AsEnumerable().Aggregate("",
                        (current, movimentoAoCadastro) =>
                            current + "Relacionamento é FORNECEDOR na Entrada de Toras nº " +
                            movimentoAoCadastro.codi_entrada_tora +
                            (movimentoAoCadastro.data_entrada_tora.HasValue ? " de " + movimentoAoCadastro.data_entrada_tora.Value.ToShortDateString() : "") + ".\n");
                return sAggregate;
            });
            #endregion

            #region -- VEICULO/MÁQUINA --
            GerenciadorExclusao.RegrasExclusao.Add(delegate(object itemAVerificar)
            {
                if (!(itemAVerificar is geral_veiculo_maquina))
                    return ""; // não comparar coisas diferentes.
                geral_veiculo_maquina itemDoCadastro = itemAVerificar as geral_veiculo_maquina;
                // Same pattern as the supplier check, matched on the vehicle or machine id.
                string sAggregate =
                    new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_entrada_tora
                    .Where(entratoras => entratoras.codi_veiculo_maquina == itemDoCadastro.codi_veiculo_maquina)
                    .AsEnumerable().Aggregate("",
                        (current, movimentoAoCadastro) =>
                            current + "Veículo/máquina usado na Entrada de Toras nº " +
                            movimentoAoCadastro.codi_entrada_tora +
                            (movimentoAoCadastro.data_entrada_tora.HasValue ? " de " + movimentoAoCadastro.data_entrada_tora.Value.ToShortDateString() : "") + ".\n");
                return sAggregate;
            });
            #endregion

            #region -- PÁTIO/ESTOQUE --
            GerenciadorExclusao.RegrasExclusao.Add(delegate(object itemAVerificar)
            {
                if (!(itemAVerificar is dalvatec_patio_estoque_tora))
                    return ""; // não comparar coisas diferentes.
                dalvatec_patio_estoque_tora itemDoCadastro = itemAVerificar as dalvatec_patio_estoque_tora;
                // Same pattern again, matched on the yard id. Its message writes "n.º" where the
                // other two checks write "nº".
                string sAggregate =
                    new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_entrada_tora
                    .Where(entratoras => entratoras.codi_patio_estoque_tora == itemDoCadastro.codi_patio_estoque_tora)
                    .AsEnumerable().Aggregate("",
                        (current, movimentoAoCadastro) =>
                            current + "Pátio/Estoque usado na Entrada de Toras n.º " +
                            movimentoAoCadastro.codi_entrada_tora +
                            (movimentoAoCadastro.data_entrada_tora.HasValue ? " de " + movimentoAoCadastro.data_entrada_tora.Value.ToShortDateString() : "") + ".\n");
                return sAggregate;
            });
            #endregion
        }
    }
}
