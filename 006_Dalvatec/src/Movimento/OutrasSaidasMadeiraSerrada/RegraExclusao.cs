/*
 * Registers three checks with GerenciadorExclusao.RegrasExclusao that report a stock yard, a wood
 * species or a sawn-timber type that other sawn-timber outputs still reference. Each check
 * receives the item about to be deleted and returns an empty string when the item is not its type.
 * Otherwise it returns one line per referencing record. Each check opens its own short-lived
 * DalvatecEntidades context and loads the matching rows with ToList before that context is
 * disposed. The message is built only after that.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using Titanium;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.OutrasSaidasMadeiraSerrada
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            //verifica se o patio de estoque de madeira serrada esta associado a alguma outra saida de madeira serrada
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                // Items of any other type are not this rule's concern, and the empty string adds
                // no text.
                if (!(itemAVerificar is dalvatec_patio_estoque_madeira_serrada))
                    return "";

                var itemDoCadastro = itemAVerificar as dalvatec_patio_estoque_madeira_serrada;
                string mensagem = "";

                var outrasSaidasMadeiraSerrada = new List<dalvatec_outra_saida_madeira_serrada>();

                //obtem os pos do banco de dados
                using (var db = new DalvatecEntidades(Login.ConexaoStringDalvatec))
                {
                    // Matches shipments by yard code, and every shipment using the yard yields one
                    // line.
                    outrasSaidasMadeiraSerrada = db.dalvatec_outra_saida_madeira_serrada.Where(p => p.codi_patio_estoque_madeira_serrada ==
                                                                                    itemDoCadastro.codi_patio_estoque_madeira_serrada).ToList();
                }

                foreach (var item in outrasSaidasMadeiraSerrada)
                {
                    // A shipment of this yard with no date is listed without it.
                    mensagem += "Pátio/Estoque usado em Outras Saídas de Madeira Serrada nº " + item.codi_outra_saida_madeira_serrada +
                               (item.data_outra_saida.HasValue ? " de " + item.data_outra_saida.Value.ToShortDateString() : "") + ".\n";
                }
                // An empty result means no shipment uses this yard.
                return mensagem;
            });

            //verifica se a especie esta associada em outras saidas de madeira serrada
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is dalvatec_especie_madeira))
                    return "";

                var itemDoCadastro = itemAVerificar as dalvatec_especie_madeira;
                string mensagem = "";
                var itensOutrasSaidasMadeiraSerrada = new List<dalvatec_outra_saida_madeira_serrada_item>();

                //obtem os ps do banco de dados
                using (var db = new DalvatecEntidades(Login.ConexaoStringDalvatec))
                {
                    // The query runs on item rows, so a shipment with several rows of the same
                    // species comes back several times.
                    itensOutrasSaidasMadeiraSerrada = db.dalvatec_outra_saida_madeira_serrada_item.Where(
                                                p => p.codi_especie_madeira == itemDoCadastro.codi_especie_madeira).ToList();
                }


                foreach (var item in itensOutrasSaidasMadeiraSerrada)
                {
                    string novaMensagem = "Espécie usada na Produção de Madeira Serrada nº " + item.codi_outra_saida_madeira_serrada + ".\n";
                    // The Contains check keeps one line per shipment: three rows of shipment 7
                    // produce a single "nº 7" line.
                    if (!mensagem.Contains(novaMensagem))
                        mensagem += novaMensagem;
                }
                return mensagem;
            });

            //verifica se o tipo de madeira esta associado em outras saidas de madeira serrada
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is dalvatec_madeira_serrada))
                    return "";

                var itemDoCadastro = itemAVerificar as dalvatec_madeira_serrada;
                string mensagem = "";
                var itensOutrasSaidasMadeiraSerrada = new List<dalvatec_outra_saida_madeira_serrada_item>();

                //obtem os ps do banco de dados
                using (var db = new DalvatecEntidades(Login.ConexaoStringDalvatec))
                {
                    // Follows the species rule's pattern, matching on the sawn-timber type code.
                    itensOutrasSaidasMadeiraSerrada = db.dalvatec_outra_saida_madeira_serrada_item.Where(
                                                p => p.codi_madeira_serrada == itemDoCadastro.codi_madeira_serrada).ToList();
                }


                foreach (var item in itensOutrasSaidasMadeiraSerrada)
                {
                    string novaMensagem = "Tipo de Madeira usado na Produção de Madeira Serrada nº " + item.codi_outra_saida_madeira_serrada + ".\n";
                    // Repeated item rows of one shipment collapse into a single line here as well.
                    if (!mensagem.Contains(novaMensagem))
                        mensagem += novaMensagem;
                }
                return mensagem;
            });
        }
    }
}
