/*
 * When constructed, registers a deletion check with GerenciadorExclusao. For a ralritor_produto,
 * the check looks for stock transfer items with the same codi_produto and returns a message naming
 * a transfer if one is found. Any other object, or a product with no such item, yields an empty
 * string.
 */
using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;
using System.Linq;

namespace Ralritor.Movimento.Estoque.TransferenciaEstoque
{
    public class RegraExclusao : RegraExclusaoCreator
    {

        public RegraExclusao()
        {
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                // Verifica se algum item de movimento de estoque usa o item como base p/ concluir exclusao
                if (itemAVerificar is ralritor_produto produto)
                {
                    string mensagem = "";
                    // A fresh context is opened for each check and disposed of before the message
                    // is returned.
                    using (var db = new RalritorEntidades(Login.ConexaoStringRalritor))
                    {
                        foreach (var transferencia_produto in db.ralritor_transferencia_estoque_item.Where(p => p.codi_produto == produto.codi_produto))
                        {
                            // Each match overwrites the message, so only the transfer number of
                            // the last item enumerated is reported.
                            mensagem = $"Produto usado na Transferência nº {transferencia_produto.codi_transferencia}";
                        }
                    }
                    return mensagem;
                }

                return "";
            });
        }
    }
}
