/*
 * Works out the ICMS, ICMS-ST, PIS and COFINS figures of one invoice item in place, from the rates
 * and values already set on it. A switch on the CST first sets or clears the own-ICMS and ST
 * bases. For the monophasic codes 02, 15, 53 and 61 it also copies per-unit amounts from the
 * product record. Shared steps after the switch then apply base reductions, keep base and rate
 * consistent, compute the ICMS value, adjust the ST base by its reduction and added-value
 * percentages, and net the own ICMS out of the ST value. PIS and COFINS come last because their
 * bases can subtract the ICMS just computed.
 */
using System;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using System.Security.Cryptography;

using System.Data.Objects;
using System.Net.Http;
using System.Runtime.Serialization.Json;

using Gourmet;
using Ralritor;
using Titanium;
using Frota;
using Cash;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class GeradorNFe
    {
        /// <summary>
        /// Mutates itemNf directly and returns nothing. The caller must have filled valo_total,
        /// valo_desconto and the rate and reduction percentages beforehand. contexto is only read,
        /// for the product lookups. entradaPropriaTerceirosSaida only affects the PIS/COFINS bases.
        /// </summary>
        internal static void CalculaIcmsPorCST(RalritorEntidades contexto, fiscal_st_combinacao combTrib, fiscal_nfe_item itemNf, string cst, string entradaPropriaTerceirosSaida)
        {
            // A CST matching no case skips the switch, but every step after it still runs on
            // whatever values the item already carries.
            switch (cst)
            {
                // The own base is the net total (total minus discount) when there is an ICMS rate.
                // All ST fields are cleared, so the later ST steps yield zero.
                case "00": // Tributado integralmente - CST 00
                case "02": // Monofásico próprio - CST 02
                    itemNf.valo_bc_icms = (itemNf.perc_aliq_icms == 0 ? 0 : (itemNf.valo_total - itemNf.valo_desconto));
                    itemNf.perc_reducao_bc_icms = 0;

                    itemNf.valo_bc_icms_st = 0;
                    itemNf.valo_icms_st = 0;
                    itemNf.perc_aliq_icms_st = 0;
                    itemNf.perc_valor_agregado_icms_st = 0;
                    itemNf.perc_reducao_bc_icms_st = 0;

                    // An item carrying a credit rate in perc_aliq_icms_credito_sn gets no own
                    // ICMS: base, rate and value are all zeroed here.
                    if (itemNf.perc_aliq_icms_credito_sn > 0)
                        itemNf.valo_bc_icms = itemNf.perc_aliq_icms = itemNf.valo_icms = 0;

                    if (cst == "02")
                    {
                        // Looked up by product code; if no product matches, valo_icms_mono_un
                        // keeps its previous value.
                        var produto = contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemNf.codi_produto);
                        if (produto != null) itemNf.valo_icms_mono_un = produto.valo_icms_mono_un;
                    }
                    break;

                case "10": // Tributado e com cobrança por ST - CST 10
                case "15": // Monofásico com retenção - CST 15
                    // The ST base starts from the net total and is only grown by the added-value
                    // percentage further down, after the own ICMS is known.
                    itemNf.valo_bc_icms = (itemNf.perc_aliq_icms == 0 ? 0 : itemNf.valo_total - itemNf.valo_desconto);

                    itemNf.perc_reducao_bc_icms = 0;

                    itemNf.valo_bc_icms = (itemNf.perc_aliq_icms == 0 ? 0 : itemNf.valo_total - itemNf.valo_desconto);

                    itemNf.valo_bc_icms_st = (itemNf.perc_aliq_icms_st == 0 ? 0 : itemNf.valo_total - itemNf.valo_desconto);

                    if (cst == "15")
                    {
                        // Both per-unit monophasic amounts come from the product; a missing
                        // product leaves both untouched.
                        var produto = contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemNf.codi_produto);
                        if (produto != null)
                        {
                            itemNf.valo_icms_mono_un = produto.valo_icms_mono_un;
                            itemNf.valo_icms_mono_retencao_un = produto.valo_icms_mono_retencao_un;
                        }
                    }
                    break;

                // Example: total 100, discount 10 and reduction 40 give 90 × 0.60 = 54.00. The
                // nullable result needs total, discount and reduction all set for .Value to
                // succeed.
                case "20": // Com redução de BC
                    itemNf.valo_bc_icms = (itemNf.perc_aliq_icms == 0 ? 0 : Math.Round(((itemNf.valo_total - itemNf.valo_desconto) * ((100 - itemNf.perc_reducao_bc_icms) / 100)).Value, 2));
                    itemNf.valo_bc_icms_st = 0;
                    itemNf.valo_icms_st = 0;
                    itemNf.perc_valor_agregado_icms_st = 0;
                    itemNf.perc_aliq_icms_st = 0;
                    itemNf.perc_reducao_bc_icms_st = 0;
                    break;

                case "30": // Isenta ou não tributado e com cobrança por ST - CST 30
                    itemNf.valo_bc_icms = 0;
                    itemNf.valo_icms = 0;
                    itemNf.perc_reducao_bc_icms = 0;
                    itemNf.perc_aliq_icms = 0;

                    // The ST base starts from the net total, as in the CST 10/15 cases, and is
                    // zeroed when there is no ST rate.
                    itemNf.valo_bc_icms_st = itemNf.valo_total - (itemNf.valo_desconto ?? 0);
                    itemNf.valo_bc_icms_st = (itemNf.perc_aliq_icms_st == 0 ? 0 : itemNf.valo_bc_icms_st);
                    break;

                // Every ICMS and ST field is zeroed, so the shared steps below compute zero tax
                // for these codes.
                case "40": // Demais
                case "41":
                case "50":
                    itemNf.valo_bc_icms = 0;
                    itemNf.valo_icms = 0;
                    itemNf.perc_reducao_bc_icms = 0;
                    itemNf.perc_aliq_icms = 0;

                    itemNf.valo_bc_icms_st = 0;
                    itemNf.valo_icms_st = 0;
                    itemNf.perc_valor_agregado_icms_st = 0;
                    itemNf.perc_aliq_icms_st = 0;
                    itemNf.perc_reducao_bc_icms_st = 0;
                    break;

                // valo_icms is not cleared here, but with the rate at zero the shared step below
                // recomputes it as 0.
                case "51":
                    itemNf.valo_bc_icms = 0;
                    itemNf.perc_aliq_icms = 0;

                    itemNf.valo_bc_icms_st = 0;
                    itemNf.valo_icms_st = 0;
                    itemNf.perc_valor_agregado_icms_st = 0;
                    itemNf.perc_aliq_icms_st = 0;
                    itemNf.perc_reducao_bc_icms_st = 0;
                    break;

                case "53": // Monofásico com recolhimento diferido - CST 53
                    itemNf.valo_bc_icms = 0;
                    itemNf.perc_aliq_icms = 0;

                    itemNf.valo_bc_icms_st = 0;
                    itemNf.valo_icms_st = 0;
                    itemNf.perc_valor_agregado_icms_st = 0;
                    itemNf.perc_aliq_icms_st = 0;
                    itemNf.perc_reducao_bc_icms_st = 0;
                    // The reduction percentage is not cleared for this code. The shared reduction
                    // step may rebuild a base, but the zero rate then clears that base again.
                    if (cst == "53")
                    {
                        var produto = contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemNf.codi_produto);
                        if (produto != null) itemNf.valo_icms_mono_un = produto.valo_icms_mono_un;
                    }
                    break;

                // The added-value percentage is kept, but with the ST base at zero no amount is
                // added and the ST value ends at zero.
                case "60": // ICMS cobrado anteriormente por ST - CST 60
                case "61":
                    itemNf.valo_bc_icms = 0;
                    itemNf.valo_icms = 0;
                    itemNf.perc_reducao_bc_icms = 0;
                    itemNf.perc_aliq_icms = 0;

                    itemNf.valo_bc_icms_st = 0;
                    itemNf.perc_aliq_icms_st = 0;
                    itemNf.valo_icms_st = 0;
                    itemNf.perc_reducao_bc_icms_st = 0;
                    if (cst == "61")
                    {
                        var produto = contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemNf.codi_produto);
                        if (produto != null) itemNf.valo_icms_mono_un = produto.valo_icms_mono_un;
                    }
                    break;

                // The ST base is not derived from the total here. The value already on the item is
                // kept, and cleared only when there is no ST rate.
                case "70": // Com redução de BC do ICMS E ICMS cobrado por ST  - CST 70
                    itemNf.valo_bc_icms = (itemNf.perc_aliq_icms == 0 ? 0 : Math.Round(((itemNf.valo_total - itemNf.valo_desconto) * ((100 - itemNf.perc_reducao_bc_icms) / 100)).Value, 2));
                    itemNf.perc_reducao_bc_icms_st = 0;
                    itemNf.valo_bc_icms_st = (itemNf.perc_aliq_icms_st == 0 ? 0 : itemNf.valo_bc_icms_st);
                    break;

                case "90": // Outras - CST 90
                    itemNf.valo_bc_icms = (itemNf.perc_aliq_icms == 0 ? 0 : Math.Round(((itemNf.valo_total - itemNf.valo_desconto) * ((100 - itemNf.perc_reducao_bc_icms) / 100)).Value, 2));
                    itemNf.perc_reducao_bc_icms_st = 0;
                    itemNf.valo_bc_icms_st = (itemNf.perc_aliq_icms_st == 0 ? 0 : itemNf.valo_bc_icms_st);
                    break;
            }

            // Aplica redução de base de cálculo, se houver
            if (itemNf.perc_reducao_bc_icms > 0)
                itemNf.valo_bc_icms = Math.Round(((itemNf.valo_total - itemNf.valo_desconto) * ((100 - itemNf.perc_reducao_bc_icms) / 100)).Value, 2);

            // A 100% reduction has just produced a 0.00 base, so the rate is cleared to match.
            if (itemNf.perc_reducao_bc_icms == 100)
                itemNf.perc_aliq_icms = 0;

            // Keeps base and rate consistent: after this, either both are non-zero or both are
            // zero.
            if (itemNf.valo_bc_icms == 0)
                itemNf.perc_aliq_icms = 0;
            else
                if (itemNf.perc_aliq_icms == 0)
                    itemNf.valo_bc_icms = 0;

            // Example: base 54.00 at 18% gives 9.72; a null base or rate counts as zero.
            itemNf.valo_icms = Math.Round((itemNf.valo_bc_icms ?? 0) * (itemNf.perc_aliq_icms ?? 0) / 100, 2);

            // Comparisons with a null percentage are false, so an item with no ST rate, added
            // value or reduction has its ST base cleared.
            if (itemNf.perc_aliq_icms_st > 0 || itemNf.perc_valor_agregado_icms_st > 0 || itemNf.perc_reducao_bc_icms_st > 0)
            {
                // The reduction is taken first. Example: base 100 with a 10% reduction becomes
                // 90.00.
                if (itemNf.perc_reducao_bc_icms_st > 0 && itemNf.valo_bc_icms_st > 0)
                {
                    var valorReducaoSt = Math.Round((itemNf.valo_bc_icms_st * itemNf.perc_reducao_bc_icms_st / 100).Value, 2);
                    itemNf.valo_bc_icms_st -= valorReducaoSt;
                }

                // The added value applies to the already reduced base: 90.00 with 40% becomes
                // 126.00.
                if (itemNf.perc_valor_agregado_icms_st > 0 && itemNf.valo_bc_icms_st > 0)
                {
                    var valorAgregadoSt = Math.Round((itemNf.valo_bc_icms_st * itemNf.perc_valor_agregado_icms_st / 100).Value, 2);
                    itemNf.valo_bc_icms_st += valorAgregadoSt;
                }
            }
            else
            {
                itemNf.valo_bc_icms_st = 0;
            }

            // A null base does not compare equal to 0 and is treated as zero in the formula below.
            if (itemNf.valo_bc_icms_st == 0)
            {
                itemNf.valo_icms_st = 0;
                itemNf.perc_aliq_icms_st = 0;
            }

            // ST due is the ST tax on the grown base minus the own ICMS. Example: base 140 at 18%
            // is 25.20, minus own ICMS 18.00, gives 7.20.
            var vIcmsSt = Math.Round((decimal)(((itemNf.valo_bc_icms_st ?? 0) * (itemNf.perc_aliq_icms_st / 100)) - itemNf.valo_icms), 2);
            // A negative difference, where own ICMS exceeds the ST tax, is stored as zero.
            itemNf.valo_icms_st = (vIcmsSt > 0 ? vIcmsSt : 0);

            // PIS/COFINS
            itemNf.valo_bc_pis = (itemNf.perc_aliq_pis > 0 ?
                (itemNf.valo_total - itemNf.valo_desconto) - (Titanium.Login.EmpresaRegistrada.codi_regime_tributario == "3" && entradaPropriaTerceirosSaida != "T" && Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_ABATER_ICMS_NORMAL_DA_BASE_DE_CALCULO_DO_PIS_E_COFINS_SN) == "S" ? itemNf.valo_icms : 0) : 0);
            // Like the PIS base above, the base is the net total when a rate exists. The own ICMS
            // is subtracted only under regime code "3", when the flag is not "T" and the company
            // parameter is "S".
            itemNf.valo_bc_cofins = (itemNf.perc_aliq_cofins > 0 ?
                (itemNf.valo_total - itemNf.valo_desconto) - (Titanium.Login.EmpresaRegistrada.codi_regime_tributario == "3" && entradaPropriaTerceirosSaida != "T" && Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_ABATER_ICMS_NORMAL_DA_BASE_DE_CALCULO_DO_PIS_E_COFINS_SN) == "S" ? itemNf.valo_icms : 0) : 0);

            // When a base or a rate is null, the value is zero.
            itemNf.valo_pis = Math.Round((itemNf.valo_bc_pis * itemNf.perc_aliq_pis / 100) ?? 0, 2);
            // Both values are rounded to two places after multiplying base by rate.
            itemNf.valo_cofins = Math.Round((itemNf.valo_bc_cofins * itemNf.perc_aliq_cofins / 100) ?? 0, 2);
        }
    }
}
