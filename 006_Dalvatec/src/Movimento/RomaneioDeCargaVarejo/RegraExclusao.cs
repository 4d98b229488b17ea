/*
 * Registers four deletion checks in the shared GerenciadorExclusao.RegrasExclusao list, one each
 * for yards, wood species, sawn wood types and sales. Each check returns an empty string for any
 * object outside its own type. For its own type, it opens a fresh context and lists the retail
 * load manifests or manifest items that reference that object. The text it returns holds one line
 * per referencing manifest.
 */
namespace Dalvatec.Movimento.RomaneioDeCargaVarejo
{
    using System.Linq;
    using Titanium;
    using Titanium.Utilitarios;
    using System;

    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            // Exclusão do Pátio/Estoque
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                // An empty string means the rule does not object to the deletion, which lets
                // unrelated entity types pass through every rule.
                if (!(itemAVerificar is dalvatec_patio_estoque_madeira_serrada))
                    return "";

                var itemDoCadastro = itemAVerificar as dalvatec_patio_estoque_madeira_serrada;

                var lista = "";
                // Each check uses its own short-lived context, disposed when the using block ends.
                // The query is enumerated inside the block, so the context is still open while
                // rows are read.
                using (var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec))
                {
                    var consulta = contexto.dalvatec_romaneio_carga_varejo.Where(p => p.codi_patio_estoque_madeira_serrada == itemDoCadastro.codi_patio_estoque_madeira_serrada);
                    
                    foreach (var item in consulta)
                    {
                        // A matching manifest with no date is listed without it.
                        lista += "Pátio/Estoque usado no Romaneio de Carga p/ Varejo nº " + item.nume_romaneio_carga_varejo + (item.data_romaneio_carga_varejo.HasValue ? " de " + item.data_romaneio_carga_varejo.Value.ToShortDateString() : "") + ".\n";
                    }
                }

                return lista;                
            });

            // Exclusão da Espécie
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is dalvatec_especie_madeira))
                    return "";

                var itemDoCadastro = itemAVerificar as dalvatec_especie_madeira;

                var lista = "";
                using (var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec))
                {
                    // Items are matched here, and several items of one manifest produce the same
                    // message. The Contains test keeps a single line per manifest code, so three
                    // items of manifest 12 yield one line.
                    var consulta = contexto.dalvatec_romaneio_carga_varejo_item.Where(p => p.codi_especie_madeira == itemDoCadastro.codi_especie_madeira);

                    foreach (var item in consulta)
                    {
                        var msg = "Espécie usada na Produção de Madeira Serrada nº " + item.codi_romaneio_carga_varejo + ".\n";
                        if (!lista.Contains(msg))
                            lista += msg;
                    }
                }

                return lista;
            });

            // Exclusão do Tipo de Madeira
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is dalvatec_madeira_serrada))
                    return "";

                var itemDoCadastro = itemAVerificar as dalvatec_madeira_serrada;

                var lista = "";
                using (var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec))
                {
                    // Same per-manifest deduplication as the species rule, applied to items that
                    // use this sawn wood type.
                    var consulta = contexto.dalvatec_romaneio_carga_varejo_item.Where(p => p.codi_madeira_serrada == itemDoCadastro.codi_madeira_serrada);

                    foreach (var item in consulta)
                    {
                        var msg = "Tipo de Madeira usado na Produção de Madeira Serrada nº " + item.codi_romaneio_carga_varejo + ".\n";
                        if (!lista.Contains(msg))
                            lista += msg;
                    }
                }

                return lista;
            });

            // Exclusão do Venda
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is ralritor_venda))
                    return "";

                var itemDoCadastro = itemAVerificar as ralritor_venda;

                var lista = "";
                using (var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec))
                {
                    // Matches whole manifests by sale code and keeps one line per manifest code.
                    var consulta = contexto.dalvatec_romaneio_carga_varejo.Where(p => p.codi_venda == itemDoCadastro.codi_venda);

                    foreach (var item in consulta)
                    {
                        var msg = "Venda já vinculada ao Romaneio de Carga nº " + item.codi_romaneio_carga_varejo + ".\n";
                        if (!lista.Contains(msg))
                            lista += msg;
                    }
                }

                return lista;
            });
        }
    }
}
