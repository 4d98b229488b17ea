/*
 * Adds four deletion checks to the shared GerenciadorExclusao.RegrasExclusao list, one each for
 * sawmills, shifts, wood species and sawn-wood types. Each check receives the item about to be
 * deleted and tests its type. On a match, it opens a new DalvatecEntidades context and queries the
 * production entries or production item rows that reference the item's code. It returns one text
 * line per referencing entry, or an empty string if nothing references the item or the type does
 * not match.
 */
using System;
using System.Linq;
using Dalvatec;

namespace Dalvatec.Movimento.ProducaoMadeiraSerrada
{
    public class RegraExclusao : Titanium.Utilitarios.RegraExclusaoCreator
    {
        /// <summary>
        /// The list is static and shared, so the rules exist only after an instance is built, and
        /// each new instance appends four more delegates.
        /// </summary>
        public RegraExclusao()
        {
            //Itens Produção Serrada e Serraria
            Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                // Returning "" for any other type lets every rule be run on every item, with only
                // the matching rule adding text.
                if (itemAVerificar is dalvatec_serraria_producao)
                {
                    var itemDoCadastro = itemAVerificar as dalvatec_serraria_producao;
                    var mensagemRetorno = "";

                    // The new context queries the database, so only saved production entries are
                    // found. For example, entries 7 and 9 using the sawmill give two lines, one
                    // per entry.
                    foreach (var itemFilho in (new DalvatecEntidades(Titanium.Login.ConexaoStringDalvatec))
                        .dalvatec_producao_madeira_serrada.Where(p => p.codi_serraria_producao == itemDoCadastro.codi_serraria_producao))
                    {
                        // An entry using this sawmill with no production date is listed without it.
                        mensagemRetorno += "Serraria usada na Produção de Madeira Serrada nº " + itemFilho.codi_producao_madeira_serrada.ToString() + (itemFilho.data_producao_madeira_serrada.HasValue ? " de " + itemFilho.data_producao_madeira_serrada.Value.ToShortDateString() : "") + ".\n";
                    }

                    // Empty when no production entry uses this sawmill.
                    return mensagemRetorno;
                }
                else
                    return "";
            });

            //Itens Produção Serrada e Turno
            Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is dalvatec_turno_producao)
                {
                    var itemDoCadastro = itemAVerificar as dalvatec_turno_producao;
                    var mensagemRetorno = "";

                    // Same as the sawmill rule, matched on codi_turno_producao.
                    foreach (var itemFilho in (new DalvatecEntidades(Titanium.Login.ConexaoStringDalvatec))
                        .dalvatec_producao_madeira_serrada.Where(p => p.codi_turno_producao == itemDoCadastro.codi_turno_producao))
                    {
                        // As with the sawmill, a null production date is left out.
                        mensagemRetorno += "Turno usado na Produção de Madeira Serrada nº " + itemFilho.codi_producao_madeira_serrada.ToString() + (itemFilho.data_producao_madeira_serrada.HasValue ? " de " + itemFilho.data_producao_madeira_serrada.Value.ToShortDateString() : "") + ".\n";
                    }

                    return mensagemRetorno;
                }
                else
                    return "";
            });

            //Itens Produção Serrada - Espécie de Madeira
            Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is dalvatec_especie_madeira)
                {
                    var itemDoCadastro = itemAVerificar as dalvatec_especie_madeira;
                    var mensagemRetorno = "";

                    // These are item rows, so one production entry can match several times when
                    // several of its items use the same species.
                    foreach (var itemFilho in (new DalvatecEntidades(Titanium.Login.ConexaoStringDalvatec))
                        .dalvatec_producao_madeira_serrada_item.Where(p => p.codi_especie_madeira == itemDoCadastro.codi_especie_madeira))
                    {
                        string mens = "Espécie usada na Produção de Madeira Serrada nº " + itemFilho.codi_producao_madeira_serrada.ToString() + ".\n";
                        // The check keeps one line per entry. If entry 12 has three items of this
                        // species, the first adds the line and the next two find it already
                        // present.
                        if (!mensagemRetorno.Contains(mens))
                            mensagemRetorno += mens;
                    }

                    return mensagemRetorno;
                }
                else
                    return "";
            });

            //Itens Produção Serrada - Tipo de Madeira
            Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is dalvatec_madeira_serrada)
                {
                    var itemDoCadastro = itemAVerificar as dalvatec_madeira_serrada;
                    var mensagemRetorno = "";

                    // Same as the species rule, matched on codi_madeira_serrada, with the same
                    // per-entry check.
                    foreach (var itemFilho in (new DalvatecEntidades(Titanium.Login.ConexaoStringDalvatec))
                        .dalvatec_producao_madeira_serrada_item.Where(p => p.codi_madeira_serrada == itemDoCadastro.codi_madeira_serrada))
                    {
                        string mens = "Tipo de Madeira usado na Produção de Madeira Serrada nº " + itemFilho.codi_producao_madeira_serrada.ToString() + ".\n";
                        if (!mensagemRetorno.Contains(mens))
                            mensagemRetorno += mens;
                    }

                    return mensagemRetorno;
                }
                else
                    return "";
            });
        }
    }
}
