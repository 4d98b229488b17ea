/*
 * Prepares an NF-e or NFC-e record before sending: it checks card payments on in-person sales,
 * builds the 44-digit access key, writes tax notes into the additional-info fields and copies tax
 * rates from a tax combination onto an item. Every method works by changing the passed entity in
 * place, not by returning a new one. CalculaTributosNfe reads item values that
 * CarregaParametrosDaCombinacao sets on each item, and MontaChave needs emission date, series,
 * number and model filled in. Each note block is found by fixed start and end texts and swapped in
 * place, so running a step again replaces its note instead of adding a second copy.
 */
using Cash;
using Frota;
using Gourmet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Titanium;
using Titanium.Utilitarios;
using static Cash.Parametros;
using static Ralritor.Parametros;
using static Titanium.Utilitarios.GerenciadorParametros;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class GeradorNFe
    {       
        /// <summary>
        /// Verifica se tipo de pagamento é compatível com a operação. Apenas para NFce !
        /// </summary>
        /// <param name="NFe"></param>
        /// <returns></returns>
        public static bool OperacaoPresencialxMeioDePagamentoOk(fiscal_nfe NFe)
        {
            // Verifica se nfce é presencial e não é emissão por qrcode.
            if (NFe.tipo_operacao_presencial != "1" || NFe.tipo_nfe_entrada_saida != "S" || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, E_DESATIVAR_VALIDACAO_CARTAO_OPERACAO_PRESENCIAL_NFCE) == "S")
                return true;            

            // A sale that is not in-person ("1"), not an output ("S"), or has the validation
            // turned off by company parameter has already passed above; an empty payment list also
            // ends as true.
            bool Tem_Cartao = false;
            bool Cartao_Falta_Codigo = false;

            foreach (var fiscalNfeModalidadePagamento in NFe.fiscal_nfe_modalidade_pagamento)
            {
                // Modalities 2, 3 and 15 count as card; the flag is set again for each payment, so
                // only the current one matters.
                Tem_Cartao = fiscalNfeModalidadePagamento.nume_modalidade == 3 || fiscalNfeModalidadePagamento.nume_modalidade == 2 || 
                    fiscalNfeModalidadePagamento.nume_modalidade == 15;  //No caso de outros, só verifica o meio online bancario.

                // The first card payment with no authorization code stops the loop and fails the
                // check.
                if (Tem_Cartao && string.IsNullOrEmpty(fiscalNfeModalidadePagamento.nume_autorizacao_meio_eletronico))
                {
                    Cartao_Falta_Codigo = true;
                    break;
                }
            }

            // SE ENCONTROU CARTÃO E O CODIGO ESTÁ VAZIO RETORNA FALSO.
            if (Tem_Cartao && Cartao_Falta_Codigo) return false;

            return true;
        }

        public static void MontaChave(fiscal_nfe nfe)
        {
            // A key that is already 44 characters long and has the emission date's yyMM at
            // positions 2 to 5 is kept as it is, so calling this again does not change cNF or cDV.
            if (nfe.protNFe_infProt_chNFe != null && nfe.protNFe_infProt_chNFe.Length == 44 && nfe.protNFe_infProt_chNFe.Substring(2, 4) == nfe.ide_dEmi.Value.ToString("yyMM")) return; // Chave está montada corretamente.            

            // Força tipo online para 55.
            if (nfe.ide_mod == "55")
            {
                // Only model 55 gets its emission type from the company parameter: "7" when it is
                // "S", otherwise "1"; other models keep their current ide_tpEmis.
                nfe.ide_tpEmis = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, E_ATIVAR_EMISSAO_DE_NFE_EM_CONTINGENCIA_NO_SVC_RS_SN) == "S" ? "7" : "1"; // obs ! atualmente não tem para selecionar o tipo de emissao, portanto, pega direto da configuração que o sistema ja fez.
            }

            // Field widths: UF 2 + yyMM 4 + CNPJ or zero-padded CPF 14 + model 2 + series 3 +
            // number 9 + emission type 1 = 35 characters; the 8-digit code and the check digit
            // bring it to 44.
            string chaveMontada = nfe.ide_cUF + nfe.ide_dEmi.Value.ToString("yyMM") +
                (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj) ? Login.EmpresaRegistrada.nume_cnpj : Login.EmpresaRegistrada.nume_cpf.PadLeft(14, '0'))
                + nfe.ide_mod.Substring(0, 2) + nfe.ide_serie.PadLeft(3, '0') + nfe.ide_nNF.Value.ToString().PadLeft(9, '0') + nfe.ide_tpEmis;

            // The code comes from model × number × model + product total, with every non-digit
            // removed; e.g. model 65, number 123, total 10.50 gives 519675 + 10.50 = 519685.50,
            // which gives "51968550".
            var codigoAleatorio = TrataString.RemoveNaoNumeros((((long)int.Parse(nfe.ide_mod) * nfe.ide_nNF.Value * int.Parse(nfe.ide_mod)) + nfe.total_ICMSTot_vProd)
                .ToString());
            // Longer results keep their first 8 digits and shorter ones get leading zeros, so the
            // code is always 8 characters.
            codigoAleatorio = codigoAleatorio.Length > 8 ? codigoAleatorio.Substring(0, 8) : codigoAleatorio.PadLeft(8, '0');

            chaveMontada += codigoAleatorio;

            // The check digit is computed over the first 43 characters, so it has to come after
            // the code is added.
            int digitoVerificador = DigitoValidador.DigitoModulo11(chaveMontada);
            chaveMontada += digitoVerificador;

            // cDV and cNF are saved in their own fields so they match the digits inside the stored
            // key.
            nfe.ide_cDV = digitoVerificador.ToString();
            nfe.ide_cNF = codigoAleatorio;

            nfe.protNFe_infProt_chNFe = chaveMontada;
        }

        /// <summary>
        /// No link https://zeus.fazenda.pr.gov.br/nfce/seNumeros, existe 3 exemplos de como montar o código Numerico. Pegamos um terço do Md5 e convertemos para números para fazer a soma.
        /// </summary>
        /// <param name="chave"></param>
        /// <returns></returns>
        public static string GeraCodigoNumerico(string chave)
        {
            // The key is hashed to MD5 first, and that hash, not the key itself, is turned into
            // the 8-digit code.
            string md5 = GeradorHash.GerarMd5(chave);
            
            return GeradorHash.GerarCodigoNumerico8Posicoes(md5);
        }

        public static void CalculaTributosNfe(fiscal_nfe nfe, List<fiscal_nfe_item> listaFiscalNfeItens, RalritorEntidades contexto)
        {
            // Only outputs with a positive product total go on, which also keeps the percentage
            // divisions further down from dividing by zero.
            if (nfe.tipo_nfe_entrada_saida != "S" || nfe.total_ICMSTot_vProd <= 0) return;

            // This total is shared: the monophase ICMS is added first and the approximate state
            // taxes are added on top later.
            var valorImpostoEstadual = 0m;

            // LC 123
            if (Login.EmpresaRegistrada.codi_regime_tributario != "3")
            {
                // Any regime other than "3" sums the Simples Nacional credit over the entity's own
                // item collection, not the list that was passed in.
                var valorCreditoLc123 = nfe.fiscal_nfe_item.Sum(p => p.valo_icms_credito_sn);
                if (valorCreditoLc123 > 0)
                {
                    // The rate shown is taken from the first item that has a credit, even when
                    // items use different rates.
                    var percAliquota = nfe.fiscal_nfe_item.First(p => p.valo_icms_credito_sn > 0).perc_aliq_icms_credito_sn;

                    var msg = "PERMITE APROVEITAMENTO DE CREDITO DE ICMS NO VALOR DE " + $"{valorCreditoLc123:c}" +
                              " CORRESPONDENTE A ALIQUOTA DE " + $"{percAliquota:n2}" + "% NOS TERMOS DO ARTIGO 23 DA LC 123/2006.";

                    if (string.IsNullOrEmpty(nfe.infAdic_infAdFisco))
                    {
                        nfe.infAdic_infAdFisco = msg;
                    }
                    else
                    {
                        if (nfe.infAdic_infAdFisco.Contains("PERMITE APROVEITAMENTO DE CREDITO DE ICMS NO VALOR DE"))
                        {
                            // The old credit note runs from its opening text to the end of
                            // "123/2006." (9 characters, hence +9), and only that part is swapped
                            // for the new message.
                            var posInicial = nfe.infAdic_infAdFisco.IndexOf("PERMITE APROVEITAMENTO DE CREDITO DE ICMS NO VALOR DE", 0, StringComparison.Ordinal);
                            var posFinal = (nfe.infAdic_infAdFisco.IndexOf("123/2006.", 0, StringComparison.Ordinal) + 9);

                            var strTemp = "";

                            // At position 0 there is nothing in front to keep; text before or
                            // after the old note stays in place.
                            if (posInicial > 0)
                                strTemp = nfe.infAdic_infAdFisco.Substring(0, posInicial);

                            strTemp += msg;

                            if (posFinal < nfe.infAdic_infAdFisco.Length)
                                strTemp += nfe.infAdic_infAdFisco.Substring(posFinal, nfe.infAdic_infAdFisco.Length - posFinal);

                            nfe.infAdic_infAdFisco = strTemp;
                        }
                        else
                            nfe.infAdic_infAdFisco = nfe.infAdic_infAdFisco + "\n" + msg;
                    }
                }
            }
            // REGIME NORMAL
            else
            {
                // Regime "3" only writes a note when at least one item has a monophase ICMS
                // per-unit value.
                if (listaFiscalNfeItens.Any(p => p.valo_icms_mono_un > 0))
                {
                    var classificacoesNfMonofaseico = "Combustível(is) sujeito(s) à Tributação Monofásica de ICMS:\n";

                    foreach (var itemNfe in listaFiscalNfeItens)
                    {
                        if (itemNfe.valo_icms_mono_un > 0)
                        {
                            classificacoesNfMonofaseico += itemNfe.nome_produto + " -  " + TrataString.FormataDecimais(itemNfe.valo_icms_mono_un, 9, 2) +
                                                           " por " + itemNfe.geral_unidade_medida.desc_unidade_medida + "\n";

                            // Monophase ICMS is the unit value × quantity, with a null quantity
                            // counted as 0; e.g. 1.2 per litre × 50 litres adds 60.
                            valorImpostoEstadual += itemNfe.valo_icms_mono_un * (itemNfe.qtde_item ?? 0);
                        }
                    }

                    classificacoesNfMonofaseico += "ICMS Monofásico Retido: R$ " + TrataString.FormataDecimais(valorImpostoEstadual, 2, 2) + " - CV.ICMS 199/2022.\n";
                    // Inserir na nota fiscal.

                    if (nfe.infAdic_infCpl == null) nfe.infAdic_infCpl = "";

                    if (nfe.infAdic_infCpl.Contains("Combustível(is) sujeito(s) à Tributação Monofásica de ICMS:\n"))
                    {
                        var posInicial = nfe.infAdic_infCpl.IndexOf("Combustível(is) sujeito(s) à Tributação Monofásica de ICMS:\n", 0, StringComparison.Ordinal);
                        // 21 is the length of " - CV.ICMS 199/2022.\n", so the cut ends just after
                        // the old block's closing line.
                        var posFinal = (nfe.infAdic_infCpl.IndexOf(" - CV.ICMS 199/2022.\n", 0, StringComparison.Ordinal) + 21);

                        var strTemp = "";

                        if (posInicial > 0)
                            strTemp = nfe.infAdic_infCpl.Substring(0, posInicial);

                        strTemp += classificacoesNfMonofaseico;

                        if (posFinal < nfe.infAdic_infCpl.Length)
                            strTemp += nfe.infAdic_infCpl.Substring(posFinal, nfe.infAdic_infCpl.Length - posFinal);

                        nfe.infAdic_infCpl = strTemp;
                    }
                    else
                        nfe.infAdic_infCpl = nfe.infAdic_infCpl + "\n" + classificacoesNfMonofaseico;
                }
            }

            // Obs !  01/01/2022 - A partir desta data, deve ser adicionado na observação complementar o valor aproximado de tributos da nota fiscal, para isto ocorrer, tem que realizar outros ajustes, como cadastro do NCM e virada do arquivo que atualiza na empresa.
            var percentualMedioFederal = 4.20m;
            var percentualMedioEstadual = 17.00m;

            var codigoSemPagamento = 90;
            // When the company turns the message off, or any payment uses the no-payment code 90,
            // the method stops here after the notes above have already been written.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, E_DESATIVAR_MENSAGEM_VALOR_APROX_TRIBUTOS_NFE_SN) == "S" || nfe.fiscal_nfe_modalidade_pagamento.Any(p => p.nume_modalidade == codigoSemPagamento)) return;

            var valorTributoFederal = 0m;
            var valorTributoMunicipal = 0m;
            // Items with monophase ICMS are skipped here, because their state value was already
            // added above.
            foreach (var item in listaFiscalNfeItens)
            {
                // Quando ICMS monofasico, NÃO SOMA VALOR APROXIMADO DE IMPOSTOS.
                if (item.valo_icms_mono_un > 0) continue;

                var percentualFederal = 4.2M;
                var percentualEstadual = 17M;
                // One NCM lookup is made per item, and an NCM that is not registered uses the
                // default 4.2% federal and 17% state.
                var ncm = contexto.fiscal_ncm.FirstOrDefault(p => p.nume_codigo_ncm == item.nume_ncm);
                if (ncm == null)
                {
                    valorTributoFederal += ((item.valo_total ?? 0) * (percentualFederal / 100));
                    valorImpostoEstadual += ((item.valo_total ?? 0) * (percentualEstadual / 100));
                    continue;
                }

                // Origin "0" uses the national rate and any other origin uses the import rate; a
                // null field keeps 4.2, and a value that cannot be parsed after "." is changed to
                // "," also falls back to 4.2.
                if (item.fiscal_st_origem_mercadoria.codi_origem_mercadoria == "0" && ncm.perc_imposto_nacional != null)
                    if (!decimal.TryParse(ncm.perc_imposto_nacional.Replace(".", ","), out percentualFederal))
                    {
                        // Se nao conseguir converter... colocar valor 4,2 para não ficar zerado.
                        percentualFederal = percentualMedioFederal;
                    }

                if (item.fiscal_st_origem_mercadoria.codi_origem_mercadoria != "0" && ncm.perc_imposto_importacao != null)
                    if (!decimal.TryParse(ncm.perc_imposto_importacao.Replace(".", ","), out percentualFederal))
                    {
                        // Se nao conseguir converter... colocar valor 4,2 para não ficar zerado.
                        percentualFederal = percentualMedioFederal;
                    }

                // The state rate falls back to 17 when the field is null or cannot be parsed.
                if (ncm.perc_imposto_estadual != null && decimal.TryParse(ncm.perc_imposto_estadual.Replace(".", ","), out var percEstadual))
                    percentualEstadual = percEstadual;
                else
                    percentualEstadual = percentualMedioEstadual;

                // For example, an item total of 100 at 4.2% and 17% adds 4.20 federal and 17.00
                // state.
                valorTributoFederal += ((item.valo_total ?? 0) * (percentualFederal / 100));
                valorImpostoEstadual += ((item.valo_total ?? 0) * (percentualEstadual / 100));
            }

            if (valorTributoFederal + valorImpostoEstadual <= 0) return;

            // Percentages are each amount divided by the product total, formatted with "p"; e.g.
            // 4.20 over 100 shows about 4.20%.
            var msgValoresAproximadosImpostos = "Valor aproximado dos Tributos: Federais=" + $"{valorTributoFederal:c}" + " (" +
                $"{(valorTributoFederal / nfe.total_ICMSTot_vProd):p}" + ") Estaduais= " + $"{valorImpostoEstadual:c}" + " (" +
                $"{(valorImpostoEstadual / nfe.total_ICMSTot_vProd):p}" + ") Municipais= " + $"{valorTributoMunicipal:c}" + " (" +
                $"{(valorTributoMunicipal / nfe.total_ICMSTot_vProd):p}" + ") - Fonte: IBPT";

            if (string.IsNullOrEmpty(nfe.infAdic_infCpl))
            {
                nfe.infAdic_infCpl = msgValoresAproximadosImpostos;
            }
            else if (nfe.infAdic_infCpl.Contains("Valor aproximado") && nfe.infAdic_infCpl.Contains("Fonte: IBPT"))
            {
                // An earlier tax note is spotted only when both "Valor aproximado" and "Fonte:
                // IBPT" are present, and it is cut from the first up to 11 characters after the
                // second.
                var posInicial = nfe.infAdic_infCpl.IndexOf("Valor aproximado", 0, StringComparison.Ordinal);
                var posFinal = (nfe.infAdic_infCpl.IndexOf("Fonte: IBPT", 0, StringComparison.Ordinal) + 11);

                var strTemp = "";

                if (posInicial > 0)
                    strTemp = nfe.infAdic_infCpl.Substring(0, posInicial);

                strTemp += msgValoresAproximadosImpostos;

                if (posFinal < nfe.infAdic_infCpl.Length)
                    strTemp += nfe.infAdic_infCpl.Substring(posFinal, nfe.infAdic_infCpl.Length - posFinal);


                nfe.infAdic_infCpl = strTemp;
            }
            else
                nfe.infAdic_infCpl = nfe.infAdic_infCpl + "\n" + msgValoresAproximadosImpostos;
        }

        /// <summary>
        /// Fills one item's ICMS, ST, IPI, PIS and COFINS fields from a tax combination; the CFOP
        /// that gets checked depends on whether the recipient is a person ("F") or a company.
        /// </summary>
        public static void CarregaParametrosDaCombinacao(RalritorEntidades contexto, fiscal_nfe_item itemNf, fiscal_st_combinacao combTrib, string destPessoaFisicaJuridica, 
            string tipoCfopEstadualInter, decimal percCreditoOutorgadoEmitente, bool utilizaMVAPorSegmento, bool destinatarioNfUsaCreditoOutorgado)
        {
            var percMvaImposto = 0m;

            var codigoCfopSaida = (destPessoaFisicaJuridica == "F" ? combTrib.codi_cfop_saida_pf : combTrib.codi_cfop_saida_pj);            

            var cfop = contexto.fiscal_cfop.FirstOrDefault(p => p.codi_cfop == codigoCfopSaida);

            const string codigosSubistituicaoTributaria = "101_103_105_109_111_113_116_118_122_401_402";
            // The last three digits of each CFOP are looked for in the underscore-joined list;
            // e.g. "5401" gives "401", which is in the list, and a CFOP shorter than 4 characters
            // gives "???", which never matches.
            var cfopEstadual = cfop.cfop_estadual != null && cfop.cfop_estadual.Length >= 4 ? cfop.cfop_estadual.Substring(1, 3) : "???";
            var cfopInterestadual = cfop.cfop_interestadual != null && cfop.cfop_interestadual.Length >= 4 ? cfop.cfop_interestadual.Substring(1, 3) : "???";

            if (Login.AtividadeAtacadistaDistribuidor || codigosSubistituicaoTributaria.Contains(cfopEstadual) || codigosSubistituicaoTributaria.Contains(cfopInterestadual))
            {
                // Busca MVA por NCM. Se não encontra o ncm no cadastro, pesquisa os primeiros numeros do código, a partir de 8 digitos e vai diminuindo.
                var numeroNcm = itemNf.nume_ncm;

                // The NCM is shortened one digit at a time; e.g. "27101259", then "2710125", and
                // so on, until a registered MVA is found; if none is found the MVA stays 0.
                for (var i = numeroNcm.Length; i > 0; i--)
                {
                    var mvaStTemp = contexto.fiscal_subst_trib_mt.FirstOrDefault(p => p.nume_ncm == numeroNcm.Substring(0, i));

                    if (mvaStTemp != null)
                    {
                        // With no granted credit on the issuer and no per-segment MVA, the NCM's
                        // own MVA is used; otherwise it is the granted-credit MVA when the
                        // recipient uses that credit, and the segment MVA when not.
                        percMvaImposto = (percCreditoOutorgadoEmitente == 0 && !utilizaMVAPorSegmento) ? mvaStTemp.perc_mva_ncm_mt :
                            (destinatarioNfUsaCreditoOutorgado ? mvaStTemp.perc_mva_cred_outorgado_mt : mvaStTemp.perc_mva_segmento_mt);

                        break;
                    }
                }
            }

            // "E" uses in-state rates and "I" uses interstate rates; any other value leaves these
            // four fields as they were.
            if (tipoCfopEstadualInter == "E")
            {
                itemNf.perc_aliq_icms = combTrib.perc_aliq_icms ?? 0;
                itemNf.perc_reducao_bc_icms = combTrib.perc_reducao_icms ?? 0;

                itemNf.perc_aliq_icms_st = combTrib.perc_aliq_icms_st ?? 0;
                itemNf.perc_reducao_bc_icms_st = combTrib.perc_reducao_icms_st ?? 0;
            }
            else if (tipoCfopEstadualInter == "I")
            {
                itemNf.perc_aliq_icms = combTrib.perc_aliq_icms_interestadual ?? 0;
                itemNf.perc_reducao_bc_icms = combTrib.perc_reducao_icms_interestadual ?? 0;

                itemNf.perc_aliq_icms_st = combTrib.perc_aliq_icms_st_interestadual ?? 0;
                itemNf.perc_reducao_bc_icms_st = combTrib.perc_reducao_icms_st_interestadual ?? 0;
            }
            else if (tipoCfopEstadualInter == "N")
            {
                // Para uso N, só soma a aliquota de icms caso tenha
                itemNf.perc_aliq_icms = combTrib.perc_aliq_icms_interestadual ?? 0;
                itemNf.perc_reducao_bc_icms = combTrib.perc_reducao_icms_interestadual ?? 0;
                itemNf.perc_reducao_bc_icms_st = combTrib.perc_reducao_icms_st_interestadual ?? 0;
            }

            // A null or zero ICMS base modality becomes 3, and a null ST modality becomes 4.
            itemNf.codi_modalidade_bc_icms = combTrib.codi_modalidade_icms.EstaNuloOuZero() ? 3 : combTrib.codi_modalidade_icms;
            itemNf.perc_aliq_icms_credito_sn = combTrib.perc_aliq_icms_credito_sn;
            itemNf.codi_modalidade_bc_icms_st = combTrib.codi_modalidade_icms_st ?? 4;
            itemNf.perc_valor_agregado_icms_st = percMvaImposto;

            // These CST and IPI values come from the item's own combination, not from the combTrib
            // that was passed in.
            itemNf.codi_cst_ipi = itemNf.fiscal_st_combinacao.codi_st_ipi_saida;
            itemNf.codi_cst_pis = itemNf.fiscal_st_combinacao.codi_st_pis_saida;
            itemNf.codi_cst_cofins = itemNf.fiscal_st_combinacao.codi_st_pis_saida;

            itemNf.perc_aliq_ipi = itemNf.fiscal_st_combinacao.perc_aliq_ipi ?? 0;
            // The PIS, COFINS and IPI bases are all the item total, so they need valo_total to be
            // set first.
            itemNf.valo_bc_cofins = itemNf.valo_bc_pis = itemNf.valo_bc_ipi = itemNf.valo_total;
            // IPI is rounded to 2 decimals; e.g. a base of 200 at 10% gives 20.00, and a null base
            // or rate counts as 0.
            itemNf.valo_ipi = Math.Round(((itemNf.valo_bc_ipi ?? 0) * (itemNf.perc_aliq_ipi ?? 0)) / 100, 2);
        }
    }
}
