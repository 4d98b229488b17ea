/*
 * Registers three checks in GerenciadorExclusao.RegrasExclusao that describe where a yard, species
 * or wood type record is still referenced by refiling production. Each check returns an empty
 * string for any other record type and opens its own DalvatecEntidades. Otherwise it returns one
 * line per referencing entry, so an empty result means no reference was found. The yard check
 * reads entry headers, while the species and wood-type checks read entry items.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.ProducaoRefilamentoMadeiraSerrada
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            //Regra para Pátio/Estoque de Madeira Serrada
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is dalvatec_patio_estoque_madeira_serrada)) return "";
                // A fresh context is queried, so the check sees what is saved in the database
                // rather than changes pending in another context.
                var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
                var itemDoCadastro = itemAVerificar as dalvatec_patio_estoque_madeira_serrada;

                string validacao = "";
                foreach (var producaoMadeiraSerrada in contexto.dalvatec_producao_madeira_serrada_refilamento.Where(p => p.codi_patio_estoque_madeira_serrada == itemDoCadastro.codi_patio_estoque_madeira_serrada))
                {
                    // Every entry stored in this yard adds one line; an entry with no date is
                    // listed without it.
                    validacao += "Pátio/Estoque usado em Produção do Refilamento Madeira Serrada nº " + producaoMadeiraSerrada.codi_producao_madeira_serrada_refilamento.ToString() + (producaoMadeiraSerrada.data_producao_refilamento.HasValue ? " de " + producaoMadeiraSerrada.data_producao_refilamento.Value.ToShortDateString() : "") + ".\n";
                }

                return validacao;
            });

            //Regra para Espécie de madeira
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is dalvatec_especie_madeira)) return "";
                var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
                var itemDoCadastro = itemAVerificar as dalvatec_especie_madeira;

                string validacao = "";
                // Several items of one entry can use the same species, so the line for an entry
                // number is added only once; three items of entry 12 with this species yield one
                // line.
                foreach (var producaoMadeiraSerrada in contexto.dalvatec_producao_madeira_serrada_refilamento_item.Where(p => p.codi_especie_madeira == itemDoCadastro.codi_especie_madeira))
                {
                    string txtValidacao = "Espécie usada na Produção do Refilamento de Madeira Serrada nº " + producaoMadeiraSerrada.codi_producao_madeira_serrada_refilamento.ToString() + ".\n";
                    if (!validacao.Contains(txtValidacao))
                        validacao += txtValidacao;
                }

                return validacao;
            });

            //Regra para Tipo de Madeira
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is dalvatec_madeira_serrada)) return "";
                var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
                var itemDoCadastro = itemAVerificar as dalvatec_madeira_serrada;

                string validacao = "";
                // Uses the same per-entry de-duplication as the species check, matched on
                // codi_madeira_serrada.
                foreach (var producaoMadeiraSerrada in contexto.dalvatec_producao_madeira_serrada_refilamento_item.Where(p => p.codi_madeira_serrada == itemDoCadastro.codi_madeira_serrada))
                {
                    string txtValidacao = "Tipo de Madeira usado na Produção de Madeira Serrada nº " + producaoMadeiraSerrada.codi_producao_madeira_serrada_refilamento.ToString() + ".\n";
                    if( !validacao.Contains(txtValidacao))
                        validacao += txtValidacao;
                }

                return validacao;
            });
        }
    }
}
