/*
 * Adds four deletion checks to GerenciadorExclusao.RegrasExclusao each time the constructor runs:
 * one each for relationship records, motorists/operators, vehicles/machines and replacement parts.
 * Each check receives the object being deleted and returns an empty string when the object is not
 * its own type. Otherwise it opens a new FrotaEntidades on Login.ConexaoStringFrota and looks for
 * maintenance rows that point at that object. When rows exist it returns a header line followed by
 * one entry per row; when none exist it returns an empty string.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Frota.Movimento.ManutencaoVeiculoMaquina
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            // A relationship record counts as used when its codi_relacionamento appears as
            // codi_fornecedor on a maintenance row.
            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                var resultado = "";

                // The type guard lets every registered rule receive every object: a rule meant for
                // another type answers with an empty string instead of failing the cast.
                if (!(itemAVerificar is geral_relacionamento)) return "";

                var itemDoCadastro = itemAVerificar as geral_relacionamento;

                // The query reaches the database only when the foreach starts enumerating, and the
                // context created here is separate from the ones the other checks create.
                foreach (var item in from p in new FrotaEntidades(Login.ConexaoStringFrota).frota_manutencao
                                     where p.codi_fornecedor == itemDoCadastro.codi_relacionamento
                                     select p)
                {
                    // The header is written only before the first entry, so an object with no
                    // matching rows keeps the empty result.
                    if (resultado == "") resultado = "Relacionamento usado na Manutenção Veículo/Máquinário:\n";

                    // data_manutencao is nullable, so the date is shown only when the record has
                    // one.
                    resultado += "Lçto." + item.codi_manutencao + (item.data_manutencao.HasValue ? " de " + item.data_manutencao.Value.ToShortDateString() : "") + ", ";

                    // The length is checked after appending, so the text can end slightly above
                    // 400 characters: 390 characters plus a 20-character entry gives 410 before
                    // the loop stops.
                    if (resultado.Length > 400)
                    {
                        break;
                    }
                }

                return resultado;
            });

            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                var resultado = "";

                if (!(itemAVerificar is geral_motorista_operador)) return "";

                var itemDoCadastro = itemAVerificar as geral_motorista_operador;

                // A motorist/operator matches on the codi_motorista column of the maintenance row.
                foreach (var item in from p in new FrotaEntidades(Login.ConexaoStringFrota).frota_manutencao
                                     where p.codi_motorista == itemDoCadastro.codi_motorista_operador
                                     select p)
                {
                    if (resultado == "") resultado = "Motorista/Operador usado na Manutenção Veículo/Máquinário:\n";

                    resultado += "Lçto." + item.codi_manutencao + (item.data_manutencao.HasValue ? " de " + item.data_manutencao.Value.ToShortDateString() : "") + ", ";

                    if (resultado.Length > 400)
                    {
                        break;
                    }
                }

                return resultado;
            });

            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                var resultado = "";

                if (!(itemAVerificar is geral_veiculo_maquina)) return "";

                var itemDoCadastro = itemAVerificar as geral_veiculo_maquina;

                foreach (var item in from p in new FrotaEntidades(Login.ConexaoStringFrota).frota_manutencao
                                     where p.codi_veiculo_maquina == itemDoCadastro.codi_veiculo_maquina
                                     select p)
                {
                    if (resultado == "") resultado = "Veículo/máquina usado na Manutenção Veículo/Máquinário:\n";

                    resultado += "Lçto." + item.codi_manutencao + (item.data_manutencao.HasValue ? " de " + item.data_manutencao.Value.ToShortDateString() : "") + ", ";

                    if (resultado.Length > 400)
                    {
                        break;
                    }
                }

                return resultado;
            });

            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                var resultado = "";

                if (!(itemAVerificar is frota_peca_reposicao)) return "";

                var pecaReposicao = itemAVerificar as frota_peca_reposicao;

                // Parts are checked against maintenance item rows, and only items whose parent
                // maintenance has tipo_interno_externo equal to "E" count; entries here carry only
                // the maintenance code, without a date.
                foreach (var item in from p in new FrotaEntidades(Login.ConexaoStringFrota).frota_manutencao_item
                                     where p.codi_peca_reposicao == pecaReposicao.codi_peca_reposicao
                                     && p.frota_manutencao.tipo_interno_externo == "E"
                                     select p)
                {
                    if (resultado == "") resultado = "Peça usada na Manutenção Veículo/Máquinário:\n";

                    resultado += "Lçto." + item.codi_manutencao;

                    if (resultado.Length > 400)
                    {
                        break;
                    }
                }

                return resultado;
            });
        }
    }
}
