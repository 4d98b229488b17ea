/*
 * Builds the EFD Contribuições text file for the logged-in company from its transmitted notes,
 * their items and its credit tables, and reports progress and errors back to the caller.
 * ExecutaGeracaoEfd raises the static ProcessoEmAndamento flag and hands over to GeraArquivo, and
 * each return in GeraArquivo lowers it again. GeraArquivo reads the period's notes and whole
 * lookup tables into memory and builds small lookup delegates over them. It then writes the blocks
 * through one ArquivoEfd in the order 0, A, C, D, F, I, M, P, 1, and calls Encerra before Grava.
 * The item lists gathered while writing block C feed ApuraContribuicao, which is called once for
 * PIS and once for COFINS with selectors that pick that contribution's fields.
 */
using Ralritor;
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Windows;
using System.Windows.Forms;
using Application = System.Windows.Application;
using Label = System.Windows.Controls.Label;
using MessageBox = System.Windows.MessageBox;

namespace Ralritor.Movimento.SpedFiscal.EfdContribuicoes
{
    public class GeradorEfdContribuicoes
    {
        /// <summary>
        /// Static, so it is shared by every instance. It is set true on entry to ExecutaGeracaoEfd
        /// and set back to false before each return of GeraArquivo, so its value tells whether a
        /// generation is under way.
        /// </summary>
        public static bool ProcessoEmAndamento;
        /// <summary>
        /// Holds the exception caught in GeraArquivo, whose message is also the returned string. A
        /// caller can tell an error from success only by the text not being "Sucesso". Nothing in
        /// this class sets it back to null.
        /// </summary>
        public Exception ErroOcorrido;
        /// <summary>
        /// Raised by the TarefaAtual setter on the generating thread, with empty arguments;
        /// handlers read TarefaAtual for the text.
        /// </summary>
        public event EventHandler TarefaAtualModificada;

        public string TarefaAtual
        {
            get { return tarefaAtual; }
            // Every assignment raises the event, even when the text is unchanged; with no
            // subscriber the null-conditional call does nothing.
            set
            {
                tarefaAtual = value;
                TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
            }
        }

        string tarefaAtual;

        public GeradorEfdContribuicoes()
        {
        }

        /// <summary>
        /// Writes the EFD Contribuições file of the logged-in company for the period (or for the
        /// note numeroNF alone): block 0 (company, accountant, regime, establishment, participants,
        /// units, items), C (C010, the notes with C170, or C175 for NFC-e), F (F120, the depreciation
        /// credits of CreditosDepreciacaoAmortizacao), M (credits M100/M105 and M500/M505 in the
        /// non-cumulative regime, contributions M200/M210 and M600/M610 less the credits and the
        /// earlier periods' credits used now, untaxed revenue M400/M410 and M800/M810), 1 (1100/1500,
        /// the earlier credits of CreditosPisCofins), the empty blocks A, D, I and P, and block 9.
        /// Returns "Sucesso", or the reason it refused; an exception is kept in ErroOcorrido.
        /// </summary>
        public string ExecutaGeracaoEfd(string arquivoTxt, int tipoArquivo, bool gerarSemMovimento, DateTime dataInicioEfd, DateTime dataFinalEfd, RalritorEntidades contexto, int numeroNF, string numeroReciboAnterior)
        {
            ProcessoEmAndamento = true;
            return GeraArquivo(arquivoTxt, tipoArquivo, gerarSemMovimento, dataInicioEfd, dataFinalEfd, contexto, numeroNF, numeroReciboAnterior);
        }

        private string GeraArquivo(string arquivoTxt, int tipoArquivo, bool gerarSemMovimento, DateTime dataInicioEfd, DateTime dataFinalEfd, RalritorEntidades contexto, int numeroNF, string numeroReciboAnterior)
        {
            // The company comes from the login session, not from the arguments, so the file is for
            // whichever company is logged in.
            var empresa = Titanium.Login.EmpresaRegistrada;
            // tipo_tributacao_lucro: 0 Simples Nacional, 1 Lucro Presumido (cumulative), 2 Lucro Real (non-cumulative).
            if (empresa.tipo_tributacao_lucro != "1" && empresa.tipo_tributacao_lucro != "2")
            {
                ProcessoEmAndamento = false;
                return "A empresa " + empresa.nome_razao_social + " não é do Lucro Presumido nem do Lucro Real: não gera o Sped Contribuições.";
            }
            // Everything from here is inside the try, so a failing query or write ends as a
            // returned message instead of a thrown exception; the regime check above is outside
            // it.
            try
            {
                // Only "2" runs as non-cumulative; "1" takes the cumulative path, which skips the
                // credits and leaves the data of blocks F and 1 empty.
                var naoCumulativo = empresa.tipo_tributacao_lucro == "2";
                TarefaAtual = "Sped Contribuições: lendo as Notas Fiscais...";
                // Notes count when their data_sped falls in the period with both ends included,
                // and when they are either marked "T" or transmitted; numeroNF 0 means any number.
                // The sort runs in memory after ToList, by model, then series, then number.
                var notas = contexto.fiscal_nfe.Where(p => p.codi_empresa == empresa.codi_empresa && p.data_sped >= dataInicioEfd && p.data_sped <= dataFinalEfd &&
                        (p.tipo_nfe_entrada_saida == "T" || p.situ_nfe == "TRANSMITIDA") && (numeroNF == 0 || p.ide_nNF == numeroNF))
                    .ToList().OrderBy(p => p.ide_mod).ThenBy(p => p.ide_serie).ThenBy(p => p.ide_nNF).ToList();
                // With no notes and gerarSemMovimento set, generation goes on: block C opens as
                // empty, and 0150, 0190 and 0200 have nothing to list.
                if (!notas.Any() && !gerarSemMovimento)
                {
                    ProcessoEmAndamento = false;
                    return "Não há Notas Fiscais no período. Marque 'Sem Movimento' para gerar o arquivo assim.";
                }
                var codigosNotas = notas.Select(p => p.codi_nfe).ToList();
                // One query fetches the items of all chosen notes; they are matched to each note
                // later, in memory, while block C is written.
                var itens = contexto.fiscal_nfe_item.Where(p => codigosNotas.Contains(p.codi_nfe.Value)).ToList();
                // Items without a product add code 0 to the list of product codes.
                var codigosProdutos = itens.Select(p => p.codi_produto ?? 0).Distinct().ToList();
                var produtos = contexto.ralritor_produto.Where(p => codigosProdutos.Contains(p.codi_produto)).ToList().ToDictionary(p => p.codi_produto);
                // Units, NCMs, municipalities, CFOPs, PIS/COFINS situation codes and revenue
                // natures are read whole, not filtered by company or period. ToDictionary throws
                // on a duplicate key, which would end in the catch.
                var unidades = contexto.geral_unidade_medida.ToList().ToDictionary(p => p.codi_unidade_medida);
                var ncms = contexto.fiscal_ncm.ToList();
                var municipios = contexto.sistema_municipio.ToList().ToDictionary(p => p.codi_municipio);
                var cfops = contexto.fiscal_cfop.ToList().ToDictionary(p => p.codi_cfop);
                var cstsPisCofins = contexto.fiscal_st_pis_cofins.ToList().ToDictionary(p => p.codi_st_pis_cofins, p => p.codi_situacao_tributaria);
                var naturezas = contexto.fiscal_natureza_receita_pis_cofins.ToList().ToDictionary(p => p.codi_natureza_receita_pis_cofins, p => p.nume_natureza_receita_pis_cofins);
                // Both lookups fall back instead of throwing. A null or unknown municipality gives
                // null. A null or unknown situation code gives an empty string, which then matches
                // none of the CST tests in ApuraContribuicao.
                Func<short?, sistema_municipio> municipio = c => c.HasValue && municipios.ContainsKey(c.Value) ? municipios[c.Value] : null;
                Func<short?, string> cst = c => c.HasValue && cstsPisCofins.ContainsKey(c.Value) ? cstsPisCofins[c.Value] : "";
                var munEmpresa = municipio(empresa.codi_municipio);
                var ufEmpresa = munEmpresa == null ? null : munEmpresa.esta_municipio;
                // doEmitente is true only for entries (tpNF "0") with tipo_ind_emit "1". For those
                // notes the participant data come from the emitter fields; for all other notes
                // they come from the recipient fields.
                Func<fiscal_nfe, bool> ehEntrada = n => n.ide_tpNF == "0";
                Func<fiscal_nfe, bool> doEmitente = n => ehEntrada(n) && n.tipo_ind_emit == "1";
                // NFC-e (model 65) get an empty participant code, so they add no 0150 record.
                // Other notes use the CNPJ, or the CPF when the CNPJ is null.
                Func<fiscal_nfe, string> codigoParticipante = n => n.ide_mod == "65" ? "" : doEmitente(n) ? (n.ide_emit_cnpj ?? n.ide_emit_cpf) : (n.ide_dest_cnpj ?? n.ide_dest_cpf);
                // Chooses the CFOP variant by comparing the other party's state with the
                // company's. A municipality in another state gives cfop_interestadual, a state of
                // "EX" gives cfop_internacional, and an unknown municipality falls back to the
                // company's own state, which gives cfop_estadual. An item with no CFOP, or one
                // missing from the table, gives null.
                Func<fiscal_nfe, fiscal_nfe_item, string> cfopItem = (n, i) =>
                {
                    if (!i.codi_cfop.HasValue || !cfops.ContainsKey(i.codi_cfop.Value)) return null;
                    var cfop = cfops[i.codi_cfop.Value];
                    var outraPonta = municipio(doEmitente(n) ? n.ide_emit_codi_municipio : n.ide_dest_codi_municipio);
                    var uf = outraPonta == null ? ufEmpresa : outraPonta.esta_municipio;
                    return uf == "EX" ? cfop.cfop_internacional : uf != ufEmpresa ? cfop.cfop_interestadual : cfop.cfop_estadual;
                };

                var arquivo = new ArquivoEfd();
                TarefaAtual = "Sped Contribuições: Bloco 0...";
                // The previous receipt number is written only when tipoArquivo is 1; for any other
                // type that field is empty.
                arquivo.Adiciona("0000", "006", tipoArquivo, "", tipoArquivo == 1 ? numeroReciboAnterior : "", dataInicioEfd, dataFinalEfd, empresa.nome_razao_social,
                    empresa.nume_cnpj, ufEmpresa, munEmpresa == null ? null : munEmpresa.codi_ibge, "", "00", "1");
                arquivo.AbreBloco("0", true);
                // Only the first accountant row is used, with no ordering; with no row, 0100 is
                // left out.
                var contabilista = contexto.fiscal_contabilista.FirstOrDefault();
                if (contabilista != null)
                {
                    var munContabilista = municipio(contabilista.codi_municipio);
                    arquivo.Adiciona("0100", contabilista.nome_contabilista, contabilista.nume_cpf, contabilista.nume_registro, contabilista.nume_cnpj, contabilista.ende_cep,
                        contabilista.ende_logradouro, contabilista.ende_numero, contabilista.ende_complemento, contabilista.ende_bairro, contabilista.nume_telefone,
                        contabilista.nume_fax, contabilista.mail_contabilista, munContabilista == null ? null : munContabilista.codi_ibge);
                }
                // The regime sets the 0110 fields: non-cumulative writes "1", "1", "1", "" and
                // cumulative writes "2", "", "1", "9".
                arquivo.Adiciona("0110", naoCumulativo ? "1" : "2", naoCumulativo ? "1" : "", "1", naoCumulativo ? "" : "9");
                // The state registration is cut down to its digits before it is written.
                arquivo.Adiciona("0140", empresa.codi_empresa, empresa.nome_razao_social, empresa.nume_cnpj, ufEmpresa,
                    Titanium.Utilitarios.TrataString.RemoveNaoNumeros(empresa.nume_inscricao_estadual), munEmpresa == null ? null : munEmpresa.codi_ibge, "", "");
                // Notes are grouped by participant code, and the first note of each group supplies
                // the name, address and registrations. If two notes carry different data for the
                // same CNPJ, only the first in model, series and number order is written.
                foreach (var nota in notas.Where(n => !string.IsNullOrEmpty(codigoParticipante(n))).GroupBy(codigoParticipante).Select(g => g.First()).OrderBy(codigoParticipante))
                {
                    var emitente = doEmitente(nota);
                    var mun = municipio(emitente ? nota.ide_emit_codi_municipio : nota.ide_dest_codi_municipio);
                    // The country field is a fixed code unless the municipality's state is "EX",
                    // which leaves it empty; an unknown municipality keeps the fixed code.
                    arquivo.Adiciona("0150", codigoParticipante(nota), emitente ? nota.ide_emit_xNome : nota.ide_dest_xNome, mun != null && mun.esta_municipio == "EX" ? "" : "1058",
                        emitente ? nota.ide_emit_cnpj : nota.ide_dest_cnpj, emitente ? nota.ide_emit_cpf : nota.ide_dest_cpf, emitente ? nota.ide_emit_ie : nota.ide_dest_ie,
                        mun == null ? null : mun.codi_ibge, "", emitente ? nota.ide_emit_xLgr : nota.ide_dest_xLgr, emitente ? nota.ide_emit_nro : nota.ide_dest_nro,
                        emitente ? nota.ide_emit_xCpl : nota.ide_dest_xCpl, emitente ? nota.ide_emit_xBairro : nota.ide_dest_xBairro);
                }
                // Only notes other than NFC-e list products in C170, so only their items decide
                // which products and units appear in 0190 and 0200. NFC-e items are summed into
                // C175 without a product code.
                var notasComItens = new HashSet<int>(notas.Where(n => n.ide_mod != "65").Select(n => n.codi_nfe));
                // A product is kept when any C170 item uses it. Its unit prefers the NF-e unit,
                // and its NCM is found by a linear search of the whole NCM list.
                var listaMercadorias = produtos.Values.Where(p => itens.Any(i => i.codi_produto == p.codi_produto && notasComItens.Contains(i.codi_nfe ?? 0))).Select(p => new itemMercadoria0200
                {
                    codigoEmpresa = empresa.codi_empresa, codigoProduto = p.codi_produto, codigoBarras = p.codi_barras, nomeProduto = p.nome_produto, tipoProduto = p.tipo_produto,
                    geralUnidadeMedidaNfe = p.codi_unidade_medida_nfe.HasValue && unidades.ContainsKey(p.codi_unidade_medida_nfe.Value) ? unidades[p.codi_unidade_medida_nfe.Value] : null,
                    geralUnidadeMedidaUnitaria = p.codi_unidade_medida_unitaria.HasValue && unidades.ContainsKey(p.codi_unidade_medida_unitaria.Value) ? unidades[p.codi_unidade_medida_unitaria.Value] : null,
                    fiscalNcm = ncms.FirstOrDefault(n => n.codi_ncm == p.codi_ncm)
                }).OrderBy(p => p.codigoProduto).ToList();
                // Units come both from the products and from the items themselves and are merged
                // by abbreviation, keeping the first description. Two table rows with the same
                // unid_medida therefore give one 0190 line.
                var listaUnidades = listaMercadorias.Select(p => p.geralUnidadeMedidaNfe ?? p.geralUnidadeMedidaUnitaria).Where(u => u != null)
                    .Concat(itens.Where(i => notasComItens.Contains(i.codi_nfe ?? 0) && i.codi_unidade_medida.HasValue && unidades.ContainsKey(i.codi_unidade_medida.Value)).Select(i => unidades[i.codi_unidade_medida.Value]))
                    .GroupBy(u => u.unid_medida).Select(g => new itemUnidadeMedida0190 { codigoEmpresa = empresa.codi_empresa, unidadeMedida = g.Key, descUnidadeMedida = g.First().desc_unidade_medida });
                foreach (var unidade in listaUnidades.OrderBy(u => u.unidadeMedida))
                    arquivo.Adiciona("0190", unidade.unidadeMedida, unidade.descUnidadeMedida);
                // Product type "S" writes "09" and any other type writes "00"; a product with
                // neither unit writes an empty unit.
                foreach (var mercadoria in listaMercadorias)
                    arquivo.Adiciona("0200", mercadoria.codigoProduto, mercadoria.nomeProduto, mercadoria.codigoBarras, "",
                        (mercadoria.geralUnidadeMedidaNfe ?? mercadoria.geralUnidadeMedidaUnitaria) == null ? "" : (mercadoria.geralUnidadeMedidaNfe ?? mercadoria.geralUnidadeMedidaUnitaria).unid_medida,
                        mercadoria.tipoProduto == "S" ? "09" : "00", mercadoria.fiscalNcm == null ? "" : mercadoria.fiscalNcm.nume_codigo_ncm, "", "", "", "");
                arquivo.FechaBloco("0");

                arquivo.AbreBloco("A", false);
                arquivo.FechaBloco("A");

                TarefaAtual = "Sped Contribuições: Bloco C...";
                // Both lists take the items of every note, NFC-e included, split by direction.
                // ApuraContribuicao later draws contributions from saidas and credits from
                // entradas.
                var saidas = new List<fiscal_nfe_item>();
                var entradas = new List<fiscal_nfe_item>();
                arquivo.AbreBloco("C", notas.Any());
                // C010 is written only when there is at least one note, in line with the flag
                // given to AbreBloco.
                if (notas.Any()) arquivo.Adiciona("C010", empresa.nume_cnpj, "2");
                foreach (var nota in notas)
                {
                    // Each note filters its items from the full list, in item-number order.
                    var itensNota = itens.Where(i => i.codi_nfe == nota.codi_nfe).OrderBy(i => i.nume_item).ToList();
                    (ehEntrada(nota) ? entradas : saidas).AddRange(itensNota);
                    // Null totals become 0, an empty payment indicator becomes "2", an empty
                    // freight mode becomes "9", and a missing exit date takes the emission date.
                    // The PIS-ST and COFINS-ST totals are passed unchanged, null included.
                    arquivo.Adiciona("C100", ehEntrada(nota) ? "0" : "1", nota.tipo_ind_emit == "1" ? "1" : "0", codigoParticipante(nota), nota.ide_mod, "00", nota.ide_serie,
                        nota.ide_nNF, nota.protNFe_infProt_chNFe, nota.ide_dEmi, nota.ide_dSaiEnt ?? nota.ide_dEmi, nota.total_ICMSTot_vNF ?? 0,
                        string.IsNullOrEmpty(nota.ide_indPag) ? "2" : nota.ide_indPag, nota.total_ICMSTot_vDesc ?? 0, 0m, nota.total_ICMSTot_vProd ?? 0,
                        string.IsNullOrEmpty(nota.transp_modFrete) ? "9" : nota.transp_modFrete, nota.total_ICMSTot_vFrete ?? 0, nota.total_ICMSTot_vSeg ?? 0,
                        nota.total_ICMSTot_vOutro ?? 0, nota.total_ICMSTot_vBC ?? 0, nota.total_ICMSTot_vICMS ?? 0, nota.total_ICMSTot_vBCST ?? 0, nota.total_ICMSTot_vST ?? 0,
                        nota.total_ICMSTot_vIPI ?? 0, nota.total_ICMSTot_vPIS ?? 0, nota.total_ICMSTot_vCOFINS ?? 0, nota.total_ICMSTot_vPISST, nota.total_ICMSTot_vCOFINSST);
                    if (nota.ide_mod == "65")
                    {
                        // NFC-e: one C175 per CFOP and PIS/COFINS code and rate.
                        var listaC175 = new List<ItemC175>();
                        foreach (var item in itensNota)
                        {
                            // Items merge when the CFOP, both CSTs and both rates match, with a
                            // null rate counted as 0. For example, two items of 10 and 15 with
                            // equal keys give one C175 with value 25 and their bases and taxes
                            // summed.
                            var c175 = listaC175.FirstOrDefault(p => p.cfopProduto == cfopItem(nota, item) && p.cstPis == cst(item.codi_cst_pis) && p.cstCofins == cst(item.codi_cst_cofins)
                                                                     && p.aliquotaPis == (item.perc_aliq_pis ?? 0) && p.aliquotaCofins == (item.perc_aliq_cofins ?? 0));
                            if (c175 == null)
                                listaC175.Add(c175 = new ItemC175 { cfopProduto = cfopItem(nota, item), cstPis = cst(item.codi_cst_pis), cstCofins = cst(item.codi_cst_cofins),
                                                                    aliquotaPis = item.perc_aliq_pis ?? 0, aliquotaCofins = item.perc_aliq_cofins ?? 0 });
                            c175.valorContabil += item.valo_total ?? 0;
                            c175.valorDesconto += item.valo_desconto ?? 0;
                            c175.valorBCPis += item.valo_bc_pis ?? 0;
                            c175.valorPis += item.valo_pis ?? 0;
                            c175.valorBCCofins += item.valo_bc_cofins ?? 0;
                            c175.valorCofins += item.valo_cofins ?? 0;
                        }
                        foreach (var c175 in listaC175)
                            arquivo.Adiciona("C175", c175.cfopProduto, c175.valorContabil, c175.valorDesconto, c175.cstPis, c175.valorBCPis, Tuple.Create(c175.aliquotaPis, 4), null, null,
                                c175.valorPis, c175.cstCofins, c175.valorBCCofins, Tuple.Create(c175.aliquotaCofins, 4), null, null, c175.valorCofins, "", "");
                        // Skips the C170 loop, so an NFC-e gets C175 lines and never item lines.
                        continue;
                    }
                    // One C170 per item; the unit is the table abbreviation when the code is
                    // known, otherwise the text stored on the item.
                    foreach (var item in itensNota)
                        arquivo.Adiciona("C170", item.nume_item, item.codi_produto, item.info_adicionais, Tuple.Create(item.qtde_item ?? 0, 5),
                            item.codi_unidade_medida.HasValue && unidades.ContainsKey(item.codi_unidade_medida.Value) ? unidades[item.codi_unidade_medida.Value].unid_medida : item.unid_medida,
                            item.valo_total ?? 0, item.valo_desconto ?? 0, "0", "", cfopItem(nota, item), "", item.valo_bc_icms ?? 0, item.perc_aliq_icms ?? 0, item.valo_icms ?? 0,
                            item.valo_bc_icms_st ?? 0, item.perc_aliq_icms_st ?? 0, item.valo_icms_st ?? 0, "", "", "", item.valo_bc_ipi ?? 0, item.perc_aliq_ipi ?? 0, item.valo_ipi ?? 0,
                            cst(item.codi_cst_pis), item.valo_bc_pis ?? 0, Tuple.Create(item.perc_aliq_pis ?? 0, 4), null, null, item.valo_pis ?? 0,
                            cst(item.codi_cst_cofins), item.valo_bc_cofins ?? 0, Tuple.Create(item.perc_aliq_cofins ?? 0, 4), null, null, item.valo_cofins ?? 0, "");
                }
                arquivo.FechaBloco("C");

                arquivo.AbreBloco("D", false);
                arquivo.FechaBloco("D");
                // Credits on the depreciation of fixed assets (CreditosDepreciacaoAmortizacao), non-cumulative regime only.
                var bens = naoCumulativo ? contexto.fiscal_cred_depreciacao_amortizacao.Where(p => p.codi_empresa == empresa.codi_empresa && p.data_operacao >= dataInicioEfd
                                                                                                     && p.data_operacao <= dataFinalEfd).ToList() : new List<fiscal_cred_depreciacao_amortizacao>();
                arquivo.AbreBloco("F", bens.Any());
                if (bens.Any()) arquivo.Adiciona("F010", empresa.nume_cnpj);
                // Each asset's single situation code and single base fill both the PIS and the
                // COFINS columns of F120.
                foreach (var bem in bens)
                    arquivo.Adiciona("F120", bem.natu_bc_credito, bem.iden_bem_imobilizado, bem.orig_credito, bem.tipo_utilizacao_bem, bem.valo_operacao, bem.parc_excluir_bc,
                        cst(bem.codi_st_pis_cofins), bem.valo_bc_pis_cofins, Tuple.Create(bem.perc_aliq_pis, 4), bem.valo_pis, cst(bem.codi_st_pis_cofins), bem.valo_bc_pis_cofins,
                        Tuple.Create(bem.perc_aliq_cofins, 4), bem.valo_cofins, "", "", bem.desc_bem_imobilizado);
                arquivo.FechaBloco("F");
                // Credits of earlier periods used in this one (CreditosPisCofins: tipo_tributo C for COFINS, else PIS).
                var creditosAnteriores = naoCumulativo ? contexto.fiscal_credito_pis_cofins.Where(p => p.codi_empresa == empresa.codi_empresa && p.data_utilizacao_credito >= dataInicioEfd
                                                                                                       && p.data_utilizacao_credito <= dataFinalEfd).ToList() : new List<fiscal_credito_pis_cofins>();
                arquivo.AbreBloco("I", false);
                arquivo.FechaBloco("I");

                TarefaAtual = "Sped Contribuições: Bloco M...";
                arquivo.AbreBloco("M", notas.Any());
                // PIS pass: the delegates pick each item's PIS fields, the assets become credits
                // at their PIS rate, and the earlier credits used now are the sum of rows whose
                // tipo_tributo is not "C".
                ApuraContribuicao(arquivo, "PIS", naoCumulativo, entradas, saidas, i => cst(i.codi_cst_pis), i => i.valo_bc_pis ?? 0, i => i.perc_aliq_pis ?? 0, i => i.valo_pis ?? 0, naturezas,
                    bens.Select(b => Tuple.Create(b.perc_aliq_pis, new ItemM105 { tipoBCCreditoPis = b.natu_bc_credito, cstPis = cst(b.codi_st_pis_cofins), valorBCPisTotal = b.valo_bc_pis_cofins, valorCreditoPis = b.valo_pis })),
                    creditosAnteriores.Where(p => p.tipo_tributo != "C").Sum(p => p.valo_utilizado_periodo));
                // COFINS pass: same shape with the COFINS fields. Here the ItemM105 fields named
                // Pis carry COFINS amounts, and only rows with tipo_tributo "C" count.
                ApuraContribuicao(arquivo, "COFINS", naoCumulativo, entradas, saidas, i => cst(i.codi_cst_cofins), i => i.valo_bc_cofins ?? 0, i => i.perc_aliq_cofins ?? 0, i => i.valo_cofins ?? 0, naturezas,
                    bens.Select(b => Tuple.Create(b.perc_aliq_cofins, new ItemM105 { tipoBCCreditoPis = b.natu_bc_credito, cstPis = cst(b.codi_st_pis_cofins), valorBCPisTotal = b.valo_bc_pis_cofins, valorCreditoPis = b.valo_cofins })),
                    creditosAnteriores.Where(p => p.tipo_tributo == "C").Sum(p => p.valo_utilizado_periodo));
                arquivo.FechaBloco("M");

                arquivo.AbreBloco("P", false);
                arquivo.FechaBloco("P");
                arquivo.AbreBloco("1", creditosAnteriores.Any());
                // PIS rows (1100) come before COFINS rows (1500), since false sorts before true;
                // within each, rows follow the period the credit arose in.
                foreach (var credito in creditosAnteriores.OrderBy(p => p.tipo_tributo == "C").ThenBy(p => p.peri_apuracao_credito))
                    arquivo.Adiciona(credito.tipo_tributo == "C" ? "1500" : "1100", credito.peri_apuracao_credito, "01", "", credito.tipo_credito, credito.valo_credito_total, 0m,
                        credito.valo_credito_total, credito.valo_utilizado_antes, 0m, 0m, credito.valo_credito_total - credito.valo_utilizado_antes, credito.valo_utilizado_periodo,
                        0m, 0m, 0m, 0m, credito.valo_saldo_disponivel);
                arquivo.FechaBloco("1");

                // Encerra follows the last block and comes before Grava writes the file at
                // arquivoTxt.
                arquivo.Encerra();
                TarefaAtual = "Sped Contribuições: gravando o arquivo...";
                arquivo.Grava(arquivoTxt);
                ProcessoEmAndamento = false;
                return "Sucesso";
            }
            catch (Exception erro)
            {
                // Grava is the last step, so a failure anywhere earlier means it was never called.
                ErroOcorrido = erro;
                ProcessoEmAndamento = false;
                return erro.Message;
            }
        }

        /// <summary>
        /// The M block of one contribution (PIS: M100/M105, M200/M210, M400/M410; COFINS: M500/M505,
        /// M600/M610, M800/M810). Credits (CST 50 to 56 of the entries, and the depreciation credits)
        /// only in the non-cumulative regime; the contribution is that of the exits with CST 01/02
        /// less the credits and the earlier credits; the exits with CST 04 to 09 are untaxed
        /// revenue, by nature of revenue.
        /// </summary>
        private static void ApuraContribuicao(ArquivoEfd arquivo, string contribuicao, bool naoCumulativo, List<fiscal_nfe_item> entradas, List<fiscal_nfe_item> saidas,
            Func<fiscal_nfe_item, string> cst, Func<fiscal_nfe_item, decimal> baseCalculo, Func<fiscal_nfe_item, decimal> aliquota, Func<fiscal_nfe_item, decimal> valor,
            Dictionary<short, string> naturezas, IEnumerable<Tuple<decimal, ItemM105>> creditosBens, decimal creditosAnteriores)
        {
            // Picks between the PIS and COFINS record codes; the same steps write both.
            var ehPis = contribuicao == "PIS";
            // Only exits with CST 01 or 02 are taxed. The contribution is the sum of the items'
            // own tax values and is not recomputed from base and rate.
            var tributadas = saidas.Where(i => cst(i) == "01" || cst(i) == "02").ToList();
            var contribuicaoApurada = tributadas.Sum(valor);
            // Running total of the current credits taken against the contribution; it stays 0 in
            // the cumulative regime.
            var creditoDescontado = 0m;
            // Goods bought (nature 01) with a credit CST, and the depreciation credits of block F.
            var creditos = entradas.Where(i => string.CompareOrdinal(cst(i), "50") >= 0 && string.CompareOrdinal(cst(i), "56") <= 0 && valor(i) > 0)
                .Select(i => Tuple.Create(aliquota(i), new ItemM105 { tipoBCCreditoPis = "01", cstPis = cst(i), valorBCPisTotal = baseCalculo(i), valorCreditoPis = valor(i) }))
                .Concat(creditosBens);
            // In the cumulative regime no M100/M105 is written and the credits go unused.
            if (naoCumulativo)
                foreach (var grupoAliquota in creditos.GroupBy(p => p.Item1))
                {
                    // Within a rate, credits merge by base nature and CST. The non-cumulative base
                    // and the linked base both get the full base, and the cumulative base stays 0.
                    var listaCreditos = grupoAliquota.Select(p => p.Item2).GroupBy(p => new { p.tipoBCCreditoPis, p.cstPis }).Select(g => new ItemM105
                    {
                        tipoBCCreditoPis = g.Key.tipoBCCreditoPis, cstPis = g.Key.cstPis, valorBCPisTotal = g.Sum(p => p.valorBCPisTotal), valorBCPisNCum = g.Sum(p => p.valorBCPisTotal),
                        valorBCPisVinculada = g.Sum(p => p.valorBCPisTotal), valorCreditoPis = g.Sum(p => p.valorCreditoPis)
                    }).ToList();
                    // Each credit is taken against the contribution while it lasts; the rest stays as balance.
                    var credito = listaCreditos.Sum(p => p.valorCreditoPis);
                    // For example, a contribution of 100 with credits of 70 and then 50 takes 70
                    // first, then 30, leaving 20.
                    var descontado = Math.Min(credito, contribuicaoApurada - creditoDescontado);
                    creditoDescontado += descontado;
                    // The indicator is "0" when the whole credit was taken and "1" when part of it
                    // remains.
                    arquivo.Adiciona(ehPis ? "M100" : "M500", "101", "0", listaCreditos.Sum(p => p.valorBCPisVinculada), Tuple.Create(grupoAliquota.Key, 4), null, null, credito,
                        0m, 0m, 0m, credito, descontado == credito ? "0" : "1", descontado, credito - descontado);
                    foreach (var m105 in listaCreditos)
                        arquivo.Adiciona(ehPis ? "M105" : "M505", m105.tipoBCCreditoPis, m105.cstPis, m105.valorBCPisTotal, m105.valorBCPisCum, m105.valorBCPisNCum,
                            m105.valorBCPisVinculada, null, null, "");
                }

            // Earlier-period credits fill only what the current credits left. A contribution of
            // 100 with current credits of 70 and earlier credits of 50 takes 30 of the earlier
            // credits and leaves 0 due.
            var creditoAnteriorDescontado = Math.Min(creditosAnteriores, contribuicaoApurada - creditoDescontado);
            var aRecolher = contribuicaoApurada - creditoDescontado - creditoAnteriorDescontado;
            // The non-cumulative columns get the contribution and the amount due only in that
            // regime. In the cumulative regime they are 0 and the contribution goes to the
            // cumulative column instead. The last field always carries the amount due.
            arquivo.Adiciona(ehPis ? "M200" : "M600", naoCumulativo ? contribuicaoApurada : 0m, creditoDescontado, creditoAnteriorDescontado, naoCumulativo ? aRecolher : 0m, 0m, 0m,
                naoCumulativo ? aRecolher : 0m, naoCumulativo ? 0m : contribuicaoApurada, 0m, 0m, naoCumulativo ? 0m : aRecolher, aRecolher);
            // One M210/M610 per rate among the taxed exits, coded "01" or "51" by regime. The
            // revenue is the items' total value, and the base and contribution are summed from the
            // selected fields.
            foreach (var grupo in tributadas.GroupBy(aliquota))
                arquivo.Adiciona(ehPis ? "M210" : "M610", naoCumulativo ? "01" : "51", grupo.Sum(i => i.valo_total ?? 0), grupo.Sum(baseCalculo), 0m, 0m, grupo.Sum(baseCalculo),
                    Tuple.Create(grupo.Key, 4), null, null, grupo.Sum(valor), 0m, 0m, 0m, 0m, grupo.Sum(valor));

            // Exits with CST 04 to 09 are grouped by CST, then by revenue nature number, with
            // "999" when the item has no code or an unknown one.
            var naoTributadas = saidas.Where(i => new[] { "04", "05", "06", "07", "08", "09" }.Contains(cst(i))).GroupBy(cst).Select(g => new ItemM400
            {
                cstPis = g.Key, valorReceitaBruta = g.Sum(i => i.valo_total ?? 0),
                listaM410 = g.GroupBy(i => i.codi_natureza_receita_pis_cofins.HasValue && naturezas.ContainsKey(i.codi_natureza_receita_pis_cofins.Value) ? naturezas[i.codi_natureza_receita_pis_cofins.Value] : "999")
                             .Select(n => new ItemM410M810 { codigoNatReceita = n.Key, valorReceitaBruta = n.Sum(i => i.valo_total ?? 0) }).ToList()
            });
            // Output is sorted by CST and then by nature code, so each M400/M800 is followed
            // directly by its own M410/M810 lines.
            foreach (var m400 in naoTributadas.OrderBy(p => p.cstPis))
            {
                arquivo.Adiciona(ehPis ? "M400" : "M800", m400.cstPis, m400.valorReceitaBruta, "", "");
                foreach (var m410 in m400.listaM410.OrderBy(p => p.codigoNatReceita))
                    arquivo.Adiciona(ehPis ? "M410" : "M810", m410.codigoNatReceita, m410.valorReceitaBruta, "", "");
            }
        }

        #region classes_auxiliares
        /// <summary>
        /// Holds one 0190 line, built for each distinct unit abbreviation.
        /// </summary>
        private class itemUnidadeMedida0190
        {
            public short codigoEmpresa;
            public string unidadeMedida;
            public string descUnidadeMedida;
        }

        /// <summary>
        /// Carries a product with both of its possible units; 0200 writes the NF-e unit when it is
        /// set, otherwise the unit one.
        /// </summary>
        private class itemMercadoria0200
        {
            public short codigoEmpresa;
            public int codigoProduto;
            public long codigoBarras;
            public string nomeProduto;
            public geral_unidade_medida geralUnidadeMedidaNfe;
            public geral_unidade_medida geralUnidadeMedidaUnitaria;
            public string tipoProduto;
            public fiscal_ncm fiscalNcm;
        }

        /// <summary>
        /// Accumulator for one C175 line: the five key fields identify it, and the amounts are
        /// summed over the matching items.
        /// </summary>
        private class ItemC175
        {
            public string cfopProduto;
            public decimal valorContabil;
            public decimal valorDesconto;
            public string cstPis;
            public decimal valorBCPis;
            public decimal aliquotaPis;
            public decimal quantidadeBCPis;
            public decimal aliquotaPisQuantidade;
            public decimal valorPis;
            public string cstCofins;
            public decimal valorBCCofins;
            public decimal aliquotaCofins;
            public decimal quantidadeBCCofins;
            public decimal aliquotaCofinsQuantidade;
            public decimal valorCofins;
        }

        /// <summary>
        /// One credit line for M105 or, in the COFINS pass, for M505; its Pis-named fields hold
        /// whichever contribution is being worked out.
        /// </summary>
        private class ItemM105
        {
            public string tipoBCCreditoPis;
            public string cstPis;
            public decimal valorBCPisTotal;
            public decimal valorBCPisCum;
            public decimal valorBCPisNCum;
            public decimal valorBCPisVinculada;
            public decimal valorCreditoPis;
            public decimal quantidadeBCPisTotal;
            public decimal quantidadeBCPisVinculada;
        }

        /// <summary>
        /// One untaxed CST with its revenue and per-nature lines, used for both M400 and M800.
        /// </summary>
        private class ItemM400
        {
            public string cstPis;
            public decimal valorReceitaBruta;
            public List<ItemM410M810> listaM410;
        }

        private class ItemM505
        {
            public string tipoBCCreditoCofins;
            public string cstCofins;
            public decimal valorBCCofinsTotal;
            public decimal valorBCCofinsCum;
            public decimal valorBCCofinsNCum;
            public decimal valorBCCofinsVinculada;
            public decimal valorCreditoCofins;
            public decimal quantidadeBCCofinsTotal;
            public decimal quantidadeBCCofinsVinculada;
        }

        private class ItemM800
        {
            public string cstCofins;
            public decimal valorReceitaBruta;
            public List<ItemM410M810> listaM810;
        }

        /// <summary>
        /// One revenue nature with its summed revenue, written as M410 or M810.
        /// </summary>
        private class ItemM410M810
        {
            public string codigoNatReceita;
            public decimal valorReceitaBruta;
        }
        #endregion
    }
}
