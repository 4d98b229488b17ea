/*
 * Registers a deletion rule with GerenciadorExclusao when constructed. When the item being deleted
 * is a cost center, the rule opens a fresh context and builds a message naming each
 * department/sector linked to that cost center. Items of any other type get no message.
 */
using System.Data.Objects;
using System.Linq;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.DepartamentoSetor
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if(itemAVerificar is cash_centro_custo)
                {
                    var centroDeCustos = itemAVerificar as cash_centro_custo;
                    const string sql = "";
                    var novoContexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
                    var listaRetorno =
                        novoContexto.geral_departamento_setor.Where(
                            p => p.codi_centro_custo == centroDeCustos.codi_centro_custo);
                    // Each linked record appends one sentence, so two linked departments yield two
                    // sentences joined in one string.
                    return listaRetorno.Aggregate(sql,(list, item) =>
                        list +("Centro de Custos vinculado ao Departamento/Setor de Funcionários "+ item.nome_departamento_setor));
                }
                return "";
            });
        }
    }
}
