/*
 * Registers four deletion checks in GerenciadorExclusao.RegrasExclusao when the class is
 * constructed. Each check is a lambda that receives the item about to be deleted and, only for one
 * entity type, looks up price rules or promotions in ralritor_promocao_produto that reference it.
 * It returns one sentence per referencing promotion, or an empty string when nothing links to the
 * item or the type does not match. All four lambdas capture the same RalritorEntidades context,
 * created once in the constructor.
 */
using System.Data.Entity;
using System.Linq;
using Gourmet;
using Titanium;
using Titanium.Utilitarios;
using Frota;
using System.Windows;
using System.Windows.Controls;

namespace Ralritor.Cadastro.PromocaoProduto
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
            : base()
        {
            // The lambdas capture this context, so it stays alive as long as the rules remain in
            // the shared list, and every check queries through it.
            RalritorEntidades Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            /*Exemplo de criação de regra com codigo direto na linha */
            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                // Items of any other type return an empty string, so this rule raises no objection
                // for them.
                if (itemAVerificar is Titanium.geral_relacionamento) // condição para aplicar a regra
                {
                    var relacionamento = itemAVerificar as Titanium.geral_relacionamento;
                    string msg = "";

                    // The query runs on each check, when ToList executes it, so the result
                    // reflects the promotions stored at the moment of deletion.
                    var promocoes = Contexto.ralritor_promocao_produto.Where(p => p.codi_relacionamento == relacionamento.codi_relacionamento).ToList();
                    foreach (var promo in promocoes)
                    {
                        // Messages are appended without a separator after the period. For example,
                        // promotions 5 and 9 give "…Promoção nº 5.Relacionamento vinculado a … nº
                        // 9.".
                        msg = msg + "Relacionamento vinculado a Regra de Preço / Promoção nº " + promo.codi_ralritor_promocao_produto + ".";
                    }

                    return msg;

                }
                else
                    return "";
            });

            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                if (itemAVerificar is Cash.cash_forma_pagamento) // condição para aplicar a regra
                {
                    var formaPagamento = itemAVerificar as Cash.cash_forma_pagamento;
                    string msg = "";

                    // Matches promotions restricted to this payment method through their
                    // codi_forma_pagamento field.
                    var promocoes = Contexto.ralritor_promocao_produto.Where(p => p.codi_forma_pagamento == formaPagamento.codi_forma_pagamento).ToList();
                    foreach (var promo in promocoes)
                    {
                        msg = msg + "Forma de Pagamento vinculado a Regra de Preço / Promoção nº " + promo.codi_ralritor_promocao_produto + ".";
                    }

                    return msg;

                }
                else
                    return "";
            });

            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                if (itemAVerificar is ralritor_produto) // condição para aplicar a regra
                {
                    var produto = itemAVerificar as ralritor_produto;
                    string msg = "";

                    // Any failure while querying the associations returns a message, so the
                    // deletion is blocked by this rule when the links cannot be checked.
                    try
                    {
                        // Products are linked through each promotion's association collection
                        // rather than a direct column, so a promotion matches when any of its
                        // associations carries this product code.
                        var promocoes = Contexto.ralritor_promocao_produto.Where(p => p.ralritor_promocao_produto_associacao.Any(q => q.codi_produto == produto.codi_produto)).ToList();
                        foreach (var promo in promocoes)
                        {
                            msg = msg + "Produto vinculado a Regra de Preço / Promoção nº " + promo.codi_ralritor_promocao_produto + ".";
                        }
                    }
                    catch
                    {
                        msg = msg + "Não foi possível verificar vínculos do Produto com Regra de Preço / Promoção.";
                    }
                    return msg;

                }
                else
                    return "";
            });

            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                if (itemAVerificar is ralritor_departamento_produto) // condição para aplicar a regra
                {
                    var departamento = itemAVerificar as ralritor_departamento_produto;
                    string msg = "";

                    // The department key is compared against the promotion's codi_departamento
                    // field.
                    var promocoes = Contexto.ralritor_promocao_produto.Where(p => p.codi_departamento == departamento.codi_departamento_produto).ToList();
                    foreach (var promo in promocoes)
                    {
                        msg = msg + "Departamento vinculado a Regra de Preço / Promoção nº " + promo.codi_ralritor_promocao_produto + ".";
                    }

                    return msg;

                }
                else
                    return "";
            });

        }



    }

}
