/*
 * Registers rules in GerenciadorExclusao.RegrasExclusao that report where an item about to be
 * deleted is still used by wholesale load manifests. Each of the five rules returns an empty
 * string for item types it does not handle. Otherwise it queries manifests or manifest items that
 * reference the item and returns one line per reference; an empty result means no reference was
 * found. The rules for yard and transporter list every manifest by number and date. The rules for
 * species, sawn wood and sales order identify manifests by code and skip repeated lines.
 */
using System;
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.RomaneioDeCargaAtacado
{
    public class RegraExclusao : RegraExclusaoCreator
    {

        public RegraExclusao()
        {
            // Rule for stock yards: lists each manifest that loads from the yard being deleted.
            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {

                if (!(itemAVerificar is dalvatec_patio_estoque_madeira_serrada))
                    return "";

                var itemDoCadastro = itemAVerificar as dalvatec_patio_estoque_madeira_serrada;
                string mensagem = "";

                // Each rule opens its own context on the login connection, so it sees only what
                // has been saved to the database, not unsaved changes held by an open screen.
                foreach (dalvatec_romaneio_carga_atacado romaneioAtual in new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_romaneio_carga_atacado
                                                         .Where(p => p.codi_patio_estoque_madeira_serrada == itemDoCadastro.codi_patio_estoque_madeira_serrada))
                {

                    // The date is appended only when the manifest has one; each reference ends
                    // with a line break.
                    mensagem += "Pátio/Estoque usado no Romaneio de Carga p/ Atacado nº " +
                                    romaneioAtual.nume_romaneio_carga_atacado + (romaneioAtual.data_romaneio_carga_atacado.HasValue ? " de " + romaneioAtual.data_romaneio_carga_atacado.Value.ToShortDateString() : "") + ".\n";

                }

                return mensagem;
            });


            // Rule for transporters: lists each manifest that names the transporter being deleted.
            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {

                if (!(itemAVerificar is geral_transportador))
                    return "";

                var itemDoCadastro = itemAVerificar as geral_transportador;
                string mensagem = "";

                foreach (dalvatec_romaneio_carga_atacado romaneioAtual in new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_romaneio_carga_atacado
                                                         .Where(p => p.codi_transportador == itemDoCadastro.codi_transportador))
                {

                    mensagem += "Transportador usado no Romaneio de Carga p/ Atacado nº " +
                                    romaneioAtual.nume_romaneio_carga_atacado + (romaneioAtual.data_romaneio_carga_atacado.HasValue ? " de " + romaneioAtual.data_romaneio_carga_atacado.Value.ToShortDateString() : "") + ".\n";

                }

                return mensagem;
            });

            // Rule for wood species, checked against manifest items rather than manifest headers.
            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {

                if (!(itemAVerificar is dalvatec_especie_madeira))
                    return "";

                var itemDoCadastro = itemAVerificar as dalvatec_especie_madeira;
                string mensagem = "";

                // Several items of one manifest can match. Example: three items of manifest 7
                // produce the same text three times, and the Contains check keeps a single line.
                foreach (dalvatec_romaneio_carga_atacado_item romaneioItemAtual in new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_romaneio_carga_atacado_item
                                                         .Where(p => p.codi_especie_madeira == itemDoCadastro.codi_especie_madeira))
                {
                    string texto = "Espécie usada na Produção de Madeira Serrada nº " +
                                    romaneioItemAtual.codi_romaneio_carga_atacado.ToString() + ".\n";

                    if (!mensagem.Contains(texto))
                        mensagem += texto;
                }

                return mensagem;
            });


            // Rule for sawn wood types, also checked against manifest items, with the same
            // per-manifest deduplication.
            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {

                if (!(itemAVerificar is dalvatec_madeira_serrada))
                    return "";

                var itemDoCadastro = itemAVerificar as dalvatec_madeira_serrada;
                string mensagem = "";

                foreach (dalvatec_romaneio_carga_atacado_item romaneioItemAtual in new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_romaneio_carga_atacado_item
                                                         .Where(p => p.codi_madeira_serrada == itemDoCadastro.codi_madeira_serrada))
                {
                    string texto = "Tipo de Madeira usado na Produção de Madeira Serrada nº " +
                                    romaneioItemAtual.codi_romaneio_carga_atacado.ToString() + ".\n";

                    if (!mensagem.Contains(texto))
                        mensagem += texto;
                }

                return mensagem;
            });


            // Rule for wholesale sales orders: blocks deletion of an order that any manifest is
            // already linked to.
            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {

                if (!(itemAVerificar is dalvatec_pedido_venda_atacado))
                    return "";

                var itemDoCadastro = itemAVerificar as dalvatec_pedido_venda_atacado;
                string mensagem = "";

                foreach (dalvatec_romaneio_carga_atacado romaneioItemAtual in new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_romaneio_carga_atacado
                                                         .Where(p => p.codi_pedido_venda_atacado == itemDoCadastro.codi_pedido_venda_atacado))
                {
                    // Manifests are identified here by code, not by the number field used in the
                    // yard and transporter rules.
                    string texto = "Pedido de Venda já vinculado ao Romaneio de Carga nº " +
                                    romaneioItemAtual.codi_romaneio_carga_atacado.ToString() + ".\n";

                    if (!mensagem.Contains(texto))
                        mensagem += texto;
                }

                return mensagem;
            });
        }
    }
}
