/*
 * On construction, adds a rule to GerenciadorExclusao.RegrasExclusao that objects to deleting a
 * product still linked to fuel nozzles. The rule returns one message per linked nozzle, or an
 * empty string otherwise.
 */
using System.Linq;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.BombaCombustivel
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            // Created once and captured by the rule, so every later check reuses this context.
            RalritorEntidades Contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is ralritor_produto)) return "";
                ralritor_produto produto = itemAVerificar as ralritor_produto;

                string retorno = "";

                try
                {
                    foreach (ralritor_bomba_combustivel item in Contexto.ralritor_bomba_combustivel.Where(p => p.codi_produto == produto.codi_produto))
                    {
                        retorno += "Produto vinculado ao Bico de Combustíveis nº " + item.nume_bico + ".";
                    }
                }
                catch { }
                return retorno;
            });
        }
    }
}
