/*
 * Registers a deletion rule when constructed. The rule is added to
 * GerenciadorExclusao.RegrasExclusao and accepts any item. For a cost center set as the default
 * cost center of an operational account, it returns a message naming that account. For anything
 * else it returns an empty string.
 */
using System.Data.Entity;
using System.Linq;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.ContaOperacional
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        /// <summary>
        /// Construtor padrão da classe RegraExclusao
        /// </summary>
        public RegraExclusao()
        {            
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                string stringExclusao = "";

                if (!(itemAVerificar is cash_centro_custo))
                    return "";

                cash_centro_custo centroCusto = itemAVerificar as cash_centro_custo;
                stringExclusao = "";

                TitaniumEntidades context = new TitaniumEntidades(Login.ConexaoStringTitanium);
                // Every matching account overwrites the message, so it names the last one
                // returned; no match leaves it empty.
                foreach (var conta in context.cash_conta_operacional.Where(p => p.codi_centro_custo_padrao == centroCusto.codi_centro_custo))
                {
                    stringExclusao = "Centro de Custos usado no Cadastro da Conta Operacional " + conta.nome_conta_operacional;
                }
                return stringExclusao;
            });

        }
    }
}
