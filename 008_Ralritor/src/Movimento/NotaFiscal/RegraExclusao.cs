/*
 * Registers three deletion checks with GerenciadorExclusao, two for relationships and one for
 * products. Each check receives the item about to be deleted and queries a fresh RalritorEntidades
 * context for fiscal notes that reference it. It returns one line per reference, or an empty
 * string when nothing matches or the item is of another type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Ralritor;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            // Lists notes where the relationship is recipient. For note 15 dated and note 16
            // undated, the text is the line for nº 15 with " de " and the short date, then the
            // line for nº 16.
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is geral_relacionamento)
                {
                    var relacionamento = itemAVerificar as geral_relacionamento;
                    RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
                    // Builds the query lazily, and AsEnumerable on the next line runs it so
                    // concatenation happens in memory.
                    IQueryable<fiscal_nfe> listaNotas = contexto.fiscal_nfe.Where(p => p.codi_relacionamento_destinatario == relacionamento.codi_relacionamento);
                    // A null ide_nNF is concatenated as empty text here, whereas the emitter rule
                    // prints 0.
                    string mensagem = listaNotas.AsEnumerable().Aggregate("",
                        (current, NotaFiscalAoRelacionamento) => current + ("Este relacionamento é Destinatário da Nota Fiscal nº " + NotaFiscalAoRelacionamento.ide_nNF + (NotaFiscalAoRelacionamento.ide_dEmi.HasValue ? " de " + NotaFiscalAoRelacionamento.ide_dEmi.Value.ToShortDateString() : "") + ".\n"));
                    return mensagem;
                }
                return "";
            });
            // Same check as above, matching notes whose emitter is the relationship.
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is geral_relacionamento)
                {
                    var relacionamento = itemAVerificar as geral_relacionamento;
                    RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
                    IQueryable<fiscal_nfe> listaNotas = contexto.fiscal_nfe.Where(p => p.codi_relacionamento_emitente == relacionamento.codi_relacionamento);
                    string mensagem = listaNotas.AsEnumerable().Aggregate("",
                        (current, NotaFiscalAoRelacionamento) => current + ("Este relacionamento é Emitente da Nota Fiscal nº " + (NotaFiscalAoRelacionamento.ide_nNF ?? 0) + (NotaFiscalAoRelacionamento.ide_dEmi.HasValue ? " de " + NotaFiscalAoRelacionamento.ide_dEmi.Value.ToShortDateString() : "") + ".\n"));
                    return mensagem;
                }
                return "";
            });
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is ralritor_produto)
                {
                    var produto = itemAVerificar as ralritor_produto;
                    RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
                    // ToList loads every item line using the product, so a product appearing twice
                    // in one note yields two identical lines.
                    List<fiscal_nfe_item> produtoNotaFiscal =
                        contexto.fiscal_nfe_item.Where(p => p.codi_produto == produto.codi_produto).ToList();
                    // Items without a linked fiscal_nfe are skipped, because the message needs its
                    // number.
                    string mensagem = produtoNotaFiscal.Where(produtoNf => produtoNf.fiscal_nfe != null)
                        .Aggregate("",
                            (current, produtoNf) => current + ("Este Produto faz parte da Nota Fiscal nº " + (produtoNf.fiscal_nfe.ide_nNF ?? 0) + ".\n"));
                    return mensagem;
                }
                return "";
            });
        }
    }
}
