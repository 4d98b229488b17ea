/*
 * Constructing the class adds two deletion rules to GerenciadorExclusao.RegrasExclusao. One blocks
 * deleting a fuel pump still referenced by fuel entries. The other blocks deleting a relationship
 * record used as the supplier of any fuel entry. Each rule returns an empty string when the item
 * is of another type or nothing references it.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Frota.Movimento.BombaCombustivel.EntradaCombustivel
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is frota_bomba_combustivel))
                    return "";

                var itemDoCadastro = itemAVerificar as frota_bomba_combustivel;

                string erro = "";
                var consulta = new FrotaEntidades(Login.ConexaoStringFrota);
                // A new FrotaEntidades queries the saved rows. Each matching entry adds one line
                // ending in a period and a newline, so entries 3 and 9 produce two lines.
                var entradaCombustivel = from p in consulta.frota_entrada_combustivel
                                  where p.codi_bomba_combustivel == itemDoCadastro.codi_bomba_combustivel
                                  select p;

                foreach (var item in entradaCombustivel)
                {
                    // data_entrada_combustivel is nullable, so an entry saved without a date is
                    // listed without it.
                    erro = erro + "Bomba de Combustível usada no lançto de Entrada de Combustível nº " + item.codi_entrada_combustivel + (item.data_entrada_combustivel.HasValue ? " de " + item.data_entrada_combustivel.Value.ToShortDateString() : "") +".\n";
                }
                return erro;

            });

            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is geral_relacionamento))
                    return "";

                var itemDoCadastro = itemAVerificar as geral_relacionamento;

                string erro = "";
                var consulta = new FrotaEntidades(Login.ConexaoStringFrota);
                // A geral_relacionamento is matched by comparing codi_fornecedor with its
                // codi_relacionamento. The dates use ToShortDateString, so their format follows
                // the current culture.
                var entradaCombustivel = from p in consulta.frota_entrada_combustivel
                                  where p.codi_fornecedor == itemDoCadastro.codi_relacionamento 
                                  select p;

                foreach (var item in entradaCombustivel)
                {
                    erro = erro + "Fornecedor em uso no lançto de Entrada nº " + item.codi_entrada_combustivel + (item.data_entrada_combustivel.HasValue ? " de " + item.data_entrada_combustivel.Value.ToShortDateString() : "")+ ".\n";
                }
                return erro;

            });
        }
    }
}
