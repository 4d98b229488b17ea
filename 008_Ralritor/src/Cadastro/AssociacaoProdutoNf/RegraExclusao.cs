/*
 * Registers a deletion rule with GerenciadorExclusao that blocks deleting a product still
 * referenced by any product/NF-e association, returning a message in that case. Items of other
 * types always pass with an empty string.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.AssociacaoProdutoNf
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            RalritorEntidades Contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is ralritor_produto)) return "";
                var produto = itemAVerificar as ralritor_produto;
                var resultado = "";

                // If the query throws, the empty catch leaves resultado empty and the product is
                // not blocked.
                try
                {
                    if (Contexto.ralritor_associacao_produto.Any(p => p.codi_produto == produto.codi_produto))
                        resultado += "Produto vinculado a Associação de Produtos importados de NF-e.";
                }

                catch { }

                return resultado;

            });
        }
    }
}
