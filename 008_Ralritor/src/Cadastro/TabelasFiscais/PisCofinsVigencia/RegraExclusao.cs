/*
 * Registers three deletion rules in GerenciadorExclusao.RegrasExclusao, each taking a candidate
 * object and returning an error text, or "" when it has no objection. The rules handle
 * relationships, products and departments, and list every promotion that references the item.
 * Items of other types get "". All three lambdas capture one context built in the constructor, so
 * their queries run against it each time a rule is evaluated. Each new instance adds three more
 * rules.
 */
using System.Linq;
using Frota;
using Titanium;
using Titanium.Utilitarios;
using Ralritor;
using System.Data.Entity;

namespace Ralritor.Cadastro.TabelasFiscais.PisCofinsVigencia
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            // This context stays alive as long as the rules list holds the lambdas that capture
            // it.
            var Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is geral_relacionamento)
                {
                    var relacionamento = itemAVerificar as geral_relacionamento;
                    var Erro = "";

                    // One message is appended per linked promotion with no extra separator:
                    // promotions 3 and 7 give "...nº 3.Relacionamento ... nº 7.".
                    foreach (var promocao in from x in Contexto.ralritor_promocao_produto where x.codi_relacionamento == relacionamento.codi_relacionamento select x)
                        Erro += "Relacionamento vinculado a Regra de Preço / Promoção nº " + promocao.codi_ralritor_promocao_produto.ToString() + ".";

                    return Erro;
                }
                else
                    return "";
            });

            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is ralritor_produto)
                {
                    var produto = itemAVerificar as ralritor_produto;
                    var Erro = "";
                    // Any query failure sets Erro, which blocks the product from being deleted.
                    try
                    {
                        // The Any check runs first, then the same predicate is queried again to
                        // name each promotion; a failure in either replaces any partial text in
                        // Erro.
                        if (Contexto.ralritor_promocao_produto.Any(p => p.ralritor_promocao_produto_associacao.Any(q => q.codi_produto == produto.codi_produto)))
                            foreach (var promocao in from x in Contexto.ralritor_promocao_produto where x.ralritor_promocao_produto_associacao.Any(q => q.codi_produto == produto.codi_produto) select x)
                                Erro += "Produto vinculado a Regra de Preço / Promoção nº " + promocao.codi_ralritor_promocao_produto.ToString() + ".";
                    }
                    catch
                    {
                        Erro = "Não foi possível verificar se o produto está vinculado a Regra de Preço / Promoção.";
                    }

                    return Erro;
                }
                else
                    return "";
            });

            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is ralritor_departamento_produto)
                {
                    var departamento = itemAVerificar as ralritor_departamento_produto;
                    var Erro = "";

                    // Departments are matched through the promotion's codi_departamento against
                    // the department's codi_departamento_produto.
                    foreach (var promocao in from x in Contexto.ralritor_promocao_produto where x.codi_departamento == departamento.codi_departamento_produto select x)
                        Erro += "Departamento vinculado a Regra de Preço / Promoção nº " + promocao.codi_ralritor_promocao_produto.ToString() + ".";

                    return Erro;
                }
                else
                    return "";
            });
        }
    }
}
