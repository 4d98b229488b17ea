/*
 * Registers four deletion checks that each take an object, ignore it unless it is of their own
 * entity type, and query the fleet database for wood load manifests or manifest items that
 * reference its key. Each check returns the reference messages joined together, or an empty string
 * when nothing refers to the item. The constructor adds the checks as delegates to
 * GerenciadorExclusao.RegrasExclusao, so each new instance adds all four again. Every check opens
 * its own FrotaEntidades context from Login.ConexaoStringFrota, and its query runs only when the
 * foreach enumerates it.
 */
using System;
using System.Data.Objects;
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Frota.Movimento.RomaneioDeCargaMadeira
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            // The lambda parameter names do not restrict anything; every rule receives any object
            // and filters by type itself.
            GerenciadorExclusao.RegrasExclusao.Add(geral_transportador => VerificaTransportador(geral_transportador));
            GerenciadorExclusao.RegrasExclusao.Add(geral_especie_madeira => VerificaEspecie(geral_especie_madeira));
            GerenciadorExclusao.RegrasExclusao.Add(geral_madeira_serrada => VerificaMadeira(geral_madeira_serrada));
            GerenciadorExclusao.RegrasExclusao.Add(geral_pedido_venda_madeira => VerificaPedido(geral_pedido_venda_madeira));
        }

        private static string VerificaTransportador(Object itemAVerificar)
        {
            // The is test is false for null and for any other type, so those inputs get an empty
            // string and no database access.
            if (!(itemAVerificar is geral_transportador))
                return "";

            var itemDoCadastro = itemAVerificar as geral_transportador;

            var mensagemRetorno = "";

            var Contxt = new FrotaEntidades(Login.ConexaoStringFrota);

            // The query is deferred: it runs against the database when the loop below enumerates
            // it, matching manifests by carrier code.
            IQueryable<frota_romaneio_carga_madeira> lstRomaneioCargaMadeira = from p in Contxt.frota_romaneio_carga_madeira
                                                                               where p.codi_transportador == itemDoCadastro.codi_transportador
                                                                               select p;

            // This loop adds one line per manifest and does not remove repeats, so manifests 12
            // and 15 give two lines.
            foreach (var itemPesquisado in lstRomaneioCargaMadeira)
            {
                // A manifest linked to the carrier with no date is listed without it.
                mensagemRetorno += "Transportador usado no Romaneio de Carga p/ Atacado nº " + itemPesquisado.nume_romaneio_carga_madeira + (itemPesquisado.data_romaneio_carga_madeira.HasValue ? " de " + itemPesquisado.data_romaneio_carga_madeira.Value.ToShortDateString() : "") + ".\n";
            }

            return mensagemRetorno;
        }

        private static string VerificaEspecie(Object itemAVerificar)
        {
            if (!(itemAVerificar is frota_especie_madeira))
                return "";

            var itemDoCadastro = itemAVerificar as frota_especie_madeira;

            var mensagemRetorno = "";

            var Contxt = new FrotaEntidades(Login.ConexaoStringFrota);

            // The query matches manifest items, not manifests, so one manifest holding several
            // items of this species returns several rows.
            IQueryable<frota_romaneio_carga_madeira_item> lstProducaoMadeira = from p in Contxt.frota_romaneio_carga_madeira_item
                                                                               where p.codi_especie_madeira == itemDoCadastro.codi_especie_madeira
                                                                               select p;

            foreach (var itemPesquisado in lstProducaoMadeira)
            {
                var mensagemNova = "Espécie usada na Produção de Madeira Serrada nº " + itemPesquisado.codi_romaneio_carga_madeira + ".\n";
                // Items of the same manifest build identical text, so the Contains test keeps one
                // line per manifest code; items from manifests 7, 7 and 9 give two lines.
                if (!mensagemRetorno.Contains(mensagemNova)) mensagemRetorno += mensagemNova;
            }

            return mensagemRetorno;
        }

        private static string VerificaMadeira(Object itemAVerificar)
        {
            if (!(itemAVerificar is frota_madeira_serrada))
                return "";

            var itemDoCadastro = itemAVerificar as frota_madeira_serrada;

            var mensagemRetorno = "";

            var Contxt = new FrotaEntidades(Login.ConexaoStringFrota);

            // The query matches manifest items by sawn wood code, so one manifest can appear once
            // per matching item.
            IQueryable<frota_romaneio_carga_madeira_item> lstProducaoMadeira = from p in Contxt.frota_romaneio_carga_madeira_item
                                                                               where p.codi_madeira_serrada == itemDoCadastro.codi_madeira_serrada
                                                                               select p;

            foreach (var itemPesquisado in lstProducaoMadeira)
            {
                var mensagemNova = "Tipo de Madeira usado na Produção de Madeira Serrada nº " + itemPesquisado.codi_romaneio_carga_madeira + ".\n";
                // The same Contains test as the species check collapses repeated manifest codes
                // into a single line.
                if (!mensagemRetorno.Contains(mensagemNova)) mensagemRetorno += mensagemNova;
            }

            return mensagemRetorno;
        }

        private static string VerificaPedido(Object itemAVerificar)
        {
            if (!(itemAVerificar is frota_pedido_venda_madeira))
                return "";

            var itemDoCadastro = itemAVerificar as frota_pedido_venda_madeira;

            var mensagemRetorno = "";

            var Contxt = new FrotaEntidades(Login.ConexaoStringFrota);

            // The query matches manifests by sales order code; the message below shows each
            // manifest's code field.
            IQueryable<frota_romaneio_carga_madeira> lstProducaoMadeira = from p in Contxt.frota_romaneio_carga_madeira
                                                                          where p.codi_pedido_venda_madeira == itemDoCadastro.codi_pedido_venda_madeira
                                                                          select p;

            foreach (var itemPesquisado in lstProducaoMadeira)
            {
                var mensagemNova = "Pedido de Venda já vinculado ao Romaneio de Carga nº " + itemPesquisado.codi_romaneio_carga_madeira + ".\n";
                // The Contains test keeps one line per manifest code, even if the same code comes
                // back more than once.
                if (!mensagemRetorno.Contains(mensagemNova)) mensagemRetorno += mensagemNova;
            }

            return mensagemRetorno;
        }
    }
}
