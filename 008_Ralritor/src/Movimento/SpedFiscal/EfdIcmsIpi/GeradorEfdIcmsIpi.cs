/*
 * Builds an EFD ICMS/IPI text file from the database for the logged-in company and one period.
 * ExecutaGeracaoEfd raises the static ProcessoEmAndamento flag and hands over to GeraArquivo.
 * GeraArquivo first asks ProcessarBlocoC for the notes, all their items and the items that get
 * C170 detail, then loads the lookup tables into dictionaries and writes each block in order into
 * one ArquivoEfd before saving it. Sums gathered while writing block C (ItemC190 per note,
 * ItemE200 per state) feed the totals of block E, and the card sales and inventory read during
 * block 0 are reused in blocks 1 and H. Progress is reported through TarefaAtual and its event,
 * and failures come back as the exception message.
 */
using Titanium;
using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Titanium.Utilitarios;
using System.Collections.Generic;

namespace Ralritor.Movimento.SpedFiscal.EfdIcmsIpi
{
    /// <summary>
    /// Holds the state of one run. ErroOcorrido and MensagemRetorno are set only on the failing or
    /// refusing paths and are not cleared here, so an instance reused for a second run keeps the
    /// earlier values.
    /// </summary>
    public class GeradorEfdIcmsIpi
    {
        /// <summary>
        /// Static, so it is shared by every instance in the process. It is set true on entry and
        /// set back to false on each return path of GeraArquivo (refusal, success and exception),
        /// which lets a caller poll it while a run is under way.
        /// </summary>
        public static bool ProcessoEmAndamento;
        public Exception ErroOcorrido;
        public string MensagemRetorno;
        private string tarefaAtual;

        /// <summary>
        /// Each assignment raises TarefaAtualModificada, even when the text is unchanged. Handlers
        /// run synchronously on the thread doing the generation, before the next step starts.
        /// </summary>
        public string TarefaAtual
        {
            get
            {
                return tarefaAtual;
            }
            set
            {
                tarefaAtual = value;
                // With no subscriber the event is simply not raised.
                if (TarefaAtualModificada != null)
                    TarefaAtualModificada(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised by the TarefaAtual setter with EventArgs.Empty; handlers read the new text from
        /// TarefaAtual itself.
        /// </summary>
        public event EventHandler TarefaAtualModificada;

        /// <summary>
        /// Writes the EFD ICMS/IPI file of the logged-in company for the period (one month at
        /// most): block 0 (company, accountant, participants, units, items), C (the notes of
        /// ProcessarBlocoC with C170 and C190), E (ICMS apuração with the adjustments of AjusteIcms,
        /// and ICMS-ST by state), H (the fiscal inventory of 31/12 in February's file), 1 (1010, and
        /// 1600 with the card sales of VendasCartaoDebitoCredito by administrator),
        /// the empty blocks B, D, G and K, and block 9.
        /// Returns "Sucesso", or the reason it refused; an exception is kept in ErroOcorrido.
        /// </summary>
        public string ExecutaGeracaoEfd(string arquivoTxt, int tipoArquivo, bool gerarSemMovimento, DateTime dataInicioEfd, DateTime dataFinalEfd, RalritorEntidades contexto)
        {
            // Set before the call so the flag is already up while ProcessarBlocoC is querying;
            // GeraArquivo clears it on every exit.
            ProcessoEmAndamento = true;
            return GeraArquivo(arquivoTxt, tipoArquivo, gerarSemMovimento, dataInicioEfd, dataFinalEfd, contexto);
        }

        /// <summary>
        /// Does all the work inside one try block, so any exception, whether from a query or from
        /// writing the file, becomes the returned message and is kept in ErroOcorrido. The lookups
        /// below are local lambdas over dictionaries loaded once, so each note and item is resolved
        /// in memory rather than with a query per row.
        /// </summary>
        private string GeraArquivo(string arquivoTxt, int tipoArquivo, bool gerarSemMovimento, DateTime dataInicioEfd, DateTime dataFinalEfd, RalritorEntidades contexto)
        {
            try
            {
                // The company supplies codi_empresa, which filters the card sales, adjustments and
                // inventory, and it also supplies the fields of 0000 and 0005.
                var empresa = Titanium.Login.EmpresaRegistrada;
                TarefaAtual = "Sped Icms/Ipi: lendo as Notas Fiscais...";
                List<fiscal_nfe> notas;
                List<fiscal_nfe_item> itens, itensC170;
                // Must run before anything is written. Its notes decide whether the file is
                // refused, and its item lists feed 0190, 0200, C170 and C190.
                ProcessarBlocoC(contexto, dataInicioEfd, dataFinalEfd, out notas, out itens, out itensC170);
                // With no notes and gerarSemMovimento false, the run stops here and returns the
                // refusal text, which is also stored in MensagemRetorno. With gerarSemMovimento
                // true, the file is written with block C empty.
                if (!notas.Any() && !gerarSemMovimento)
                {
                    ProcessoEmAndamento = false;
                    return MensagemRetorno = "Não há Notas Fiscais no período. Marque 'Sem Movimento' para gerar o arquivo assim.";
                }

                // Each table is read whole and keyed by its code. ToDictionary throws on a
                // duplicate key, and the catch turns that into the returned message.
                var municipios = contexto.sistema_municipio.ToList().ToDictionary(p => p.codi_municipio);
                var cfops = contexto.fiscal_cfop.ToList().ToDictionary(p => p.codi_cfop);
                // These dictionaries map the keys stored on items to the situation codes printed
                // in the file. The codigo lambda returns null when the item has no key or the key
                // is not in the table.
                var cstsIcms = contexto.fiscal_st_icms_nf.ToList().ToDictionary(p => p.codi_st_icms_nf, p => p.codi_situacao_tributaria);
                var csosns = contexto.fiscal_st_csosn.ToList().ToDictionary(p => p.codi_st_csosn, p => p.codi_situacao_tributaria);
                var origens = contexto.fiscal_st_origem_mercadoria.ToList().ToDictionary(p => p.codi_st_origem_mercadoria, p => p.codi_origem_mercadoria);
                var cstsIpi = contexto.fiscal_st_ipi.ToList().ToDictionary(p => p.codi_st_ipi, p => p.codi_situacao_tributaria);
                var cstsPisCofins = contexto.fiscal_st_pis_cofins.ToList().ToDictionary(p => p.codi_st_pis_cofins, p => p.codi_situacao_tributaria);
                var unidades = contexto.geral_unidade_medida.ToList();
                // Returns null for a missing or unknown municipality instead of throwing, so each
                // caller checks for null before reading esta_municipio or codi_ibge.
                Func<short?, sistema_municipio> municipio = c => c.HasValue && municipios.ContainsKey(c.Value) ? municipios[c.Value] : null;
                Func<Dictionary<short, string>, short?, string> codigo = (d, c) => c.HasValue && d.ContainsKey(c.Value) ? d[c.Value] : null;
                // Null when the company's municipality is unknown; cfopItem then compares the
                // other side's state against null.
                var ufEmpresa = municipio(empresa.codi_municipio) == null ? null : municipio(empresa.codi_municipio).esta_municipio;

                // Items are grouped by note key and sorted by nume_item, so C170 and C190 follow
                // item order. An item with no note key lands under key 0.
                var itensPorNota = itens.GroupBy(p => p.codi_nfe).ToDictionary(g => g.Key ?? 0, g => g.OrderBy(i => i.nume_item).ToList());
                // Keys of notes that have at least one item in the C170 list; only these notes
                // print C170 lines.
                var notasC170 = new HashSet<int>(itensC170.Select(p => p.codi_nfe ?? 0));
                // ide_tpNF "0" marks an entry; any other value, null included, counts as an exit.
                Func<fiscal_nfe, bool> ehEntrada = n => n.ide_tpNF == "0";
                // Cancelled and voided notes are written as a bare C100 and are kept out of the
                // participants, C190 and the apuração.
                Func<fiscal_nfe, bool> ehRegular = n => n.situ_nfe != "CANCELADA" && n.situ_nfe != "INUTILIZADA";
                // The participant is the other side of the note: the issuer of an entry, the recipient of an exit.
                Func<fiscal_nfe, string> codigoParticipante = n => n.ide_mod == "65" ? "" :
                    ehEntrada(n) && n.tipo_ind_emit == "1" ? (n.ide_emit_cnpj ?? n.ide_emit_cpf) : (n.ide_dest_cnpj ?? n.ide_dest_cpf);
                // Chooses one of three CFOP columns by the state of the other side: "EX" takes
                // cfop_internacional, a state different from the company's takes
                // cfop_interestadual, and the same state takes cfop_estadual. When that side's
                // municipality is unknown, the company's own state is assumed, so the estadual
                // column is used. Returns null when the item's CFOP is not registered.
                Func<fiscal_nfe, fiscal_nfe_item, string> cfopItem = (n, i) =>
                {
                    var cfop = i.codi_cfop.HasValue && cfops.ContainsKey(i.codi_cfop.Value) ? cfops[i.codi_cfop.Value] : null;
                    if (cfop == null) return null;
                    var outraPonta = municipio(ehEntrada(n) && n.tipo_ind_emit == "1" ? n.ide_emit_codi_municipio : n.ide_dest_codi_municipio);
                    var uf = outraPonta == null ? ufEmpresa : outraPonta.esta_municipio;
                    return uf == "EX" ? cfop.cfop_internacional : uf != ufEmpresa ? cfop.cfop_interestadual : cfop.cfop_estadual;
                };
                // Concatenates the origin code (default "0") with the CST or, when the item has no
                // CST, its CSOSN. For example, origin "0" with CST "00" gives "000", and origin
                // "1" with CSOSN "102" gives "1102". With neither code, only the origin is
                // returned.
                Func<fiscal_nfe_item, string> cstIcms = i => (codigo(origens, i.codi_origem_mercadoria) ?? "0") +
                    (codigo(cstsIcms, i.codi_cst_icms) ?? codigo(csosns, i.codi_csosn_icms) ?? "");

                // Records are appended in the order they appear in the file. The blocks are opened
                // and closed in the sequence 0, B, C, D, E, G, H, K, 1, and Encerra is called
                // after block 1.
                var arquivo = new ArquivoEfd();
                TarefaAtual = "Sped Icms/Ipi: Bloco 0...";
                var munEmpresa = municipio(empresa.codi_municipio);
                // The first field is the start year minus 2006, padded to three digits: a period
                // starting in 2020 gives "014". The CPF is written only when the company has no
                // CNPJ, and the state registration is reduced to its digits.
                arquivo.Adiciona("0000", (dataInicioEfd.Year - 2006).ToString("000"), tipoArquivo, dataInicioEfd, dataFinalEfd, empresa.nome_razao_social,
                    empresa.nume_cnpj, string.IsNullOrEmpty(empresa.nume_cnpj) ? empresa.nume_cpf : "", ufEmpresa, Titanium.Utilitarios.TrataString.RemoveNaoNumeros(empresa.nume_inscricao_estadual),
                    munEmpresa == null ? null : munEmpresa.codi_ibge, "", "", "A", "1");
                // The second argument is true for block 0, for C when there are notes, for E, for
                // H when there is inventory and for 1. It is false for the blocks written empty.
                arquivo.AbreBloco("0", true);
                arquivo.Adiciona("0005", empresa.nome_fantasia, empresa.ende_cep, empresa.ende_logradouro, empresa.ende_numero, empresa.ende_complemento, empresa.ende_bairro,
                    empresa.fone_primario, "", empresa.mail_empresa);
                // Only the first accountant row is used; with none, no 0100 is written.
                var contabilista = contexto.fiscal_contabilista.FirstOrDefault();
                if (contabilista != null)
                {
                    var munContabilista = municipio(contabilista.codi_municipio);
                    arquivo.Adiciona("0100", contabilista.nome_contabilista, contabilista.nume_cpf, contabilista.nume_registro, contabilista.nume_cnpj, contabilista.ende_cep,
                        contabilista.ende_logradouro, contabilista.ende_numero, contabilista.ende_complemento, contabilista.ende_bairro, contabilista.nume_telefone,
                        contabilista.nume_fax, contabilista.mail_contabilista, munContabilista == null ? null : munContabilista.codi_ibge);
                }
                // Writes one 0150 per distinct participant code among regular notes, in code
                // order, and takes the name and address from the first note with that code. Model
                // "65" notes give an empty code and are left out. For example, ten notes sent to
                // the same CNPJ produce a single record.
                foreach (var nota in notas.Where(n => ehRegular(n) && !string.IsNullOrEmpty(codigoParticipante(n))).GroupBy(codigoParticipante).Select(g => g.First()).OrderBy(codigoParticipante))
                {
                    // Must match the test in codigoParticipante, so that the name, address and
                    // documents come from the same side as the code.
                    var doEmitente = ehEntrada(nota) && nota.tipo_ind_emit == "1";
                    var mun = municipio(doEmitente ? nota.ide_emit_codi_municipio : nota.ide_dest_codi_municipio);
                    arquivo.Adiciona("0150", codigoParticipante(nota), doEmitente ? nota.ide_emit_xNome : nota.ide_dest_xNome, mun != null && mun.esta_municipio == "EX" ? "" : "1058",
                        doEmitente ? nota.ide_emit_cnpj : nota.ide_dest_cnpj, doEmitente ? nota.ide_emit_cpf : nota.ide_dest_cpf, doEmitente ? nota.ide_emit_ie : nota.ide_dest_ie,
                        mun == null ? null : mun.codi_ibge, "", doEmitente ? nota.ide_emit_xLgr : nota.ide_dest_xLgr, doEmitente ? nota.ide_emit_nro : nota.ide_dest_nro,
                        doEmitente ? nota.ide_emit_xCpl : nota.ide_dest_xCpl, doEmitente ? nota.ide_emit_xBairro : nota.ide_dest_xBairro);
                }
                // The card sales of the period (VendasCartaoDebitoCredito) go to 1600 by card
                // administrator, each a participant of its own.
                var vendasCartao = contexto.fiscal_venda_cartao.Where(p => p.codi_empresa == empresa.codi_empresa && p.data_movimento >= dataInicioEfd && p.data_movimento <= dataFinalEfd)
                    .ToList().GroupBy(p => p.codi_bandeira_cartao).ToList();
                // A sales group with no administrator key becomes 0 here and is dropped by the
                // filter below.
                var codigosBandeiras = vendasCartao.Select(g => g.Key ?? 0).ToList();
                // Only the administrators that appear in the period's sales are read.
                var bandeiras = contexto.cash_bandeira_cartao.Where(p => codigosBandeiras.Contains(p.codi_bandeira_cartao)).ToList().ToDictionary(p => p.codi_bandeira_cartao);
                // Keeps only groups whose administrator is registered and has a CNPJ, sorted by
                // that CNPJ. This list drives both the extra 0150 records and the 1600 lines, so a
                // sale without an administrator CNPJ appears in neither.
                var gruposCartao = vendasCartao.Where(g => g.Key.HasValue && bandeiras.ContainsKey(g.Key.Value) && !string.IsNullOrEmpty(bandeiras[g.Key.Value].nume_cnpj))
                    .OrderBy(g => bandeiras[g.Key.Value].nume_cnpj).ToList();
                // Codes already written as note participants, so an administrator that is also a
                // note participant is not written twice in 0150.
                var participantesNotas = new HashSet<string>(notas.Where(ehRegular).Select(codigoParticipante));
                // Several administrators sharing one CNPJ give one 0150, built from the first of
                // them.
                foreach (var bandeira in gruposCartao.Select(g => bandeiras[g.Key.Value]).Where(b => !participantesNotas.Contains(b.nume_cnpj)).GroupBy(b => b.nume_cnpj).Select(g => g.First()))
                {
                    var mun = municipio(bandeira.codi_municipio);
                    arquivo.Adiciona("0150", bandeira.nume_cnpj, bandeira.nome_razao_social ?? bandeira.nome_bandeira_cartao, "1058", bandeira.nume_cnpj, "", bandeira.nume_ie,
                        mun == null ? null : mun.codi_ibge, "", bandeira.ende_logradouro, bandeira.ende_numero, bandeira.ende_complemento, bandeira.ende_bairro);
                }
                // Stays empty outside February. This leaves block H without records and keeps
                // inventory units and products out of 0190 and 0200.
                var itensInventario = new List<fiscal_inventario>();
                if (dataInicioEfd.Month == 2)
                {
                    // A February 2021 period reads the inventory dated 31/12/2020, and only rows
                    // with a positive final quantity are kept.
                    var dataInventario = new DateTime(dataInicioEfd.Year - 1, 12, 31);
                    itensInventario = contexto.fiscal_inventario.Where(p => p.codi_empresa == empresa.codi_empresa && p.data_inventario == dataInventario && p.qtde_final > 0).ToList();
                }
                // Inventory units are looked up by key in the unit table; a row whose unit key is
                // not registered adds no unit.
                var unidadesInventario = itensInventario.Select(p => unidades.FirstOrDefault(u => u.codi_unidade_medida == p.codi_unidade_medida_unitaria)).Where(u => u != null).Select(u => u.unid_medida);
                // Lists each distinct non-empty unit used by C170 items or by the inventory,
                // sorted. A unit missing from the table uses its own code as the description.
                foreach (var unidade in itensC170.Select(p => p.unid_medida).Concat(unidadesInventario).Where(u => !string.IsNullOrEmpty(u)).Distinct().OrderBy(u => u))
                {
                    var cadastrada = unidades.FirstOrDefault(u => u.unid_medida == unidade);
                    arquivo.Adiciona("0190", unidade, cadastrada == null ? unidade : cadastrada.desc_unidade_medida);
                }
                // Products are gathered from C170 items first and from the inventory second.
                // Grouping by code keeps the first occurrence, so a product found in both takes
                // its name, barcode, unit and NCM from an item, and an inventory-only product has
                // no NCM. A missing product code becomes 0.
                var produtos = itensC170.Select(p => new { codigo = p.codi_produto ?? 0, nome = p.nome_produto, barras = p.nume_codigo_barras_produto, unidade = p.unid_medida, ncm = p.nume_ncm })
                    .Concat(itensInventario.Select(p => new { codigo = p.codi_produto ?? 0, nome = p.nome_produto, barras = p.codi_barras.ToString(),
                        unidade = unidades.Where(u => u.codi_unidade_medida == p.codi_unidade_medida_unitaria).Select(u => u.unid_medida).FirstOrDefault(), ncm = (string)null }));
                // Written in product code order. Apart from the code, name, barcode, unit, the
                // fixed "00" and the NCM, the fields are left empty.
                foreach (var produto in produtos.GroupBy(p => p.codigo).Select(g => g.First()).OrderBy(p => p.codigo))
                    arquivo.Adiciona("0200", produto.codigo, produto.nome, produto.barras, "", produto.unidade, "00", produto.ncm, "", "", "", "", "");
                arquivo.FechaBloco("0");

                // Blocks B, D, G and K are opened with false and closed at once, so they carry no
                // records of their own.
                arquivo.AbreBloco("B", false);
                arquivo.FechaBloco("B");

                TarefaAtual = "Sped Icms/Ipi: Bloco C...";
                // Collect the C190 rows of each regular note, split by direction; their ICMS
                // totals become the debits and credits of E110.
                var listaC190Saidas = new List<ItemC190>();
                var listaC190Entradas = new List<ItemC190>();
                // Keyed by the other side's state, with an empty string when there is none, so
                // each state gets one E200.
                var listaE200 = new Dictionary<string, ItemE200>();
                arquivo.AbreBloco("C", notas.Any());
                // Notes are written in model, series and number order.
                foreach (var nota in notas.OrderBy(n => n.ide_mod).ThenBy(n => n.ide_serie).ThenBy(n => n.ide_nNF))
                {
                    var codigoSituacao = nota.situ_nfe == "CANCELADA" ? "02" : nota.situ_nfe == "INUTILIZADA" ? "05" : "00";
                    var indEmit = nota.tipo_ind_emit == "1" ? "1" : "0";
                    var indOper = ehEntrada(nota) ? "0" : "1";
                    // A cancelled or voided note gets only its identifying fields: no participant,
                    // dates or values, no C170 or C190, and it adds nothing to E110 or E200.
                    if (!ehRegular(nota))
                    {
                        arquivo.Adiciona("C100", indOper, indEmit, "", nota.ide_mod, codigoSituacao, nota.ide_serie, nota.ide_nNF, nota.protNFe_infProt_chNFe,
                            null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
                        continue;
                    }
                    // Missing totals are written as zero, and a missing exit date takes the issue
                    // date. An empty payment indicator becomes "2" and an empty freight mode
                    // becomes "9". The PIS-ST and COFINS-ST totals are passed as stored, null
                    // included.
                    arquivo.Adiciona("C100", indOper, indEmit, codigoParticipante(nota), nota.ide_mod, codigoSituacao, nota.ide_serie, nota.ide_nNF, nota.protNFe_infProt_chNFe,
                        nota.ide_dEmi, nota.ide_dSaiEnt ?? nota.ide_dEmi, nota.total_ICMSTot_vNF ?? 0, string.IsNullOrEmpty(nota.ide_indPag) ? "2" : nota.ide_indPag,
                        nota.total_ICMSTot_vDesc ?? 0, 0m, nota.total_ICMSTot_vProd ?? 0, string.IsNullOrEmpty(nota.transp_modFrete) ? "9" : nota.transp_modFrete,
                        nota.total_ICMSTot_vFrete ?? 0, nota.total_ICMSTot_vSeg ?? 0, nota.total_ICMSTot_vOutro ?? 0, nota.total_ICMSTot_vBC ?? 0, nota.total_ICMSTot_vICMS ?? 0,
                        nota.total_ICMSTot_vBCST ?? 0, nota.total_ICMSTot_vST ?? 0, nota.total_ICMSTot_vIPI ?? 0, nota.total_ICMSTot_vPIS ?? 0, nota.total_ICMSTot_vCOFINS ?? 0,
                        nota.total_ICMSTot_vPISST, nota.total_ICMSTot_vCOFINSST);

                    List<fiscal_nfe_item> itensNota;
                    // A note without items gets an empty list, so it prints neither C170 nor C190.
                    if (!itensPorNota.TryGetValue(nota.codi_nfe, out itensNota)) itensNota = new List<fiscal_nfe_item>();
                    // C170 is written only for notes that are not model "65" and that
                    // ProcessarBlocoC listed for C170. Each item of such a note is printed from
                    // the full item list. The IPI indicator is "0" only when the item has IPI and
                    // is empty otherwise.
                    if (nota.ide_mod != "65" && notasC170.Contains(nota.codi_nfe))
                        foreach (var item in itensNota)
                            arquivo.Adiciona("C170", item.nume_item, item.codi_produto, item.info_adicionais, Tuple.Create(item.qtde_item ?? 0, 5), item.unid_medida,
                                item.valo_total ?? 0, item.valo_desconto ?? 0, "0", cstIcms(item), cfopItem(nota, item), "", item.valo_bc_icms ?? 0, item.perc_aliq_icms ?? 0,
                                item.valo_icms ?? 0, item.valo_bc_icms_st ?? 0, item.perc_aliq_icms_st ?? 0, item.valo_icms_st ?? 0, (item.valo_ipi ?? 0) > 0 ? "0" : "",
                                codigo(cstsIpi, item.codi_cst_ipi), "", item.valo_bc_ipi ?? 0, item.perc_aliq_ipi ?? 0, item.valo_ipi ?? 0,
                                codigo(cstsPisCofins, item.codi_cst_pis), item.valo_bc_pis ?? 0, Tuple.Create(item.perc_aliq_pis ?? 0, 4), null, null, item.valo_pis ?? 0,
                                codigo(cstsPisCofins, item.codi_cst_cofins), item.valo_bc_cofins ?? 0, Tuple.Create(item.perc_aliq_cofins ?? 0, 4), null, null, item.valo_cofins ?? 0, "", 0m);

                    // Items that share CST, CFOP and ICMS rate fold into one C190 row. For
                    // example, two items with CST "000" and the same CFOP at 18% add into one row,
                    // while a third item at 12% starts a second row.
                    var listaC190Nota = new List<ItemC190>();
                    foreach (var item in itensNota)
                    {
                        var chave = listaC190Nota.FirstOrDefault(p => p.cstProduto == cstIcms(item) && p.cfopProduto == cfopItem(nota, item) && p.aliquotaIcms == (item.perc_aliq_icms ?? 0));
                        if (chave == null)
                            listaC190Nota.Add(chave = new ItemC190 { cstProduto = cstIcms(item), cfopProduto = cfopItem(nota, item), aliquotaIcms = item.perc_aliq_icms ?? 0 });
                        // An item adds total minus discount, plus freight, insurance, other
                        // expenses, ICMS-ST and IPI. For example, a total of 100 with a discount
                        // of 10, freight of 5 and IPI of 8 adds 103.
                        chave.valorContabil += (item.valo_total ?? 0) - (item.valo_desconto ?? 0) + (item.valo_frete ?? 0) + (item.valo_seguro ?? 0) + (item.valo_outro ?? 0) + (item.valo_icms_st ?? 0) + (item.valo_ipi ?? 0);
                        chave.baseCalcIcms += item.valo_bc_icms ?? 0;
                        chave.valorIcms += item.valo_icms ?? 0;
                        chave.baseCalcIcmsSubst += item.valo_bc_icms_st ?? 0;
                        chave.valorIcmsSubst += item.valo_icms_st ?? 0;
                        // Only items with a base reduction contribute, and each adds its total
                        // minus its ICMS base; for example, an item of 100 with a base of 60 adds
                        // 40.
                        chave.valorNaoTributado += (item.perc_reducao_bc_icms ?? 0) > 0 ? (item.valo_total ?? 0) - (item.valo_bc_icms ?? 0) : 0;
                        chave.valorIpi += item.valo_ipi ?? 0;
                    }
                    foreach (var c190 in listaC190Nota)
                        arquivo.Adiciona("C190", c190.cstProduto, c190.cfopProduto, c190.aliquotaIcms, c190.valorContabil, c190.baseCalcIcms, c190.valorIcms,
                            c190.baseCalcIcmsSubst, c190.valorIcmsSubst, c190.valorNaoTributado, c190.valorIpi, "");
                    (indOper == "0" ? listaC190Entradas : listaC190Saidas).AddRange(listaC190Nota);

                    // ICMS-ST by the state of the other side: retained on exits, credited on entries.
                    var stNota = listaC190Nota.Sum(p => p.valorIcmsSubst);
                    // A note without ICMS-ST skips the E200 step.
                    if (stNota == 0) continue;
                    // Entries use the issuer's municipality and exits use the recipient's. An
                    // unknown municipality falls back to the company's state.
                    var outra = municipio(indOper == "0" ? nota.ide_emit_codi_municipio : nota.ide_dest_codi_municipio);
                    var uf = outra == null ? ufEmpresa : outra.esta_municipio;
                    ItemE200 e200;
                    if (!listaE200.TryGetValue(uf ?? "", out e200)) listaE200[uf ?? ""] = e200 = new ItemE200 { ufStApurar = uf };
                    // ST on an entry counts as a credit. An exit with any CFOP ending in "411"
                    // counts its whole ST as a purchase return, and any other exit counts it as
                    // another debit.
                    if (indOper == "0") e200.valorIcmsStOutrosCred += stNota;
                    else if (listaC190Nota.Any(p => p.cfopProduto != null && p.cfopProduto.EndsWith("411"))) e200.valorIcmsStDevolucaoCompras += stNota;
                    else e200.valorIcmsStOutrosDeb += stNota;
                }
                arquivo.FechaBloco("C");

                arquivo.AbreBloco("D", false);
                arquivo.FechaBloco("D");

                TarefaAtual = "Sped Icms/Ipi: Bloco E...";
                arquivo.AbreBloco("E", true);
                arquivo.Adiciona("E100", dataInicioEfd, dataFinalEfd);
                // Debits are the ICMS of the exit C190 rows, and credits are the ICMS of the entry
                // rows.
                var debitos = listaC190Saidas.Sum(p => p.valorIcms);
                var creditos = listaC190Entradas.Sum(p => p.valorIcms);
                // The adjustments of AjusteIcms used in the period (E111); the 4th character of the
                // adjustment code says where it counts: 0 other debits, 1 credit reversals, 2 other
                // credits, 3 debit reversals, 4 deductions, 5 special debits.
                var ajustes = contexto.fiscal_ajuste_icms.Where(p => p.codi_empresa == empresa.codi_empresa && p.data_utilizacao >= dataInicioEfd && p.data_utilizacao <= dataFinalEfd
                                                                     && p.valo_utilizado_periodo > 0).ToList().Where(p => p.nume_ajuste_icms != null && p.nume_ajuste_icms.Length == 8).ToList();
                // Sums the used value of the adjustments whose fourth character equals tipo; the
                // sum is recomputed on each call.
                Func<char, decimal> ajuste = tipo => ajustes.Where(p => p.nume_ajuste_icms[3] == tipo).Sum(p => p.valo_utilizado_periodo);
                // With debits of 1000, credits of 700 and 100 of type '2' adjustments, the balance
                // is 200. A negative balance means credits exceed debits.
                var saldo = debitos + ajuste('0') + ajuste('1') - creditos - ajuste('2') - ajuste('3');
                // With a balance of 200 and deductions of 50, the record prints 200 as the
                // balance, 150 as due and 0 carried over. With a balance of -80, it prints 0, 0
                // and 80.
                arquivo.Adiciona("E110", debitos, 0m, ajuste('0'), ajuste('1'), creditos, 0m, ajuste('2'), ajuste('3'), 0m, Math.Max(0, saldo), ajuste('4'),
                    Math.Max(0, Math.Max(0, saldo) - ajuste('4')), Math.Max(0, -saldo), ajuste('5'));
                // Writes one E111 per adjustment, sorted by code.
                foreach (var item in ajustes.OrderBy(p => p.nume_ajuste_icms))
                    arquivo.Adiciona("E111", item.nume_ajuste_icms, item.hist_lancamento, item.valo_utilizado_periodo);
                // Writes one E200 and E210 pair per state, in state order; the entry under the
                // empty key has a null state.
                foreach (var e200 in listaE200.Values.OrderBy(p => p.ufStApurar))
                {
                    arquivo.Adiciona("E200", e200.ufStApurar, dataInicioEfd, dataFinalEfd);
                    // Exit debits plus returns, weighed against entry credits. For example, 300 of
                    // debits against 120 of credits gives 180 in both the balance and due fields
                    // and 0 carried over, while 100 against 250 gives 0, 0 and 150.
                    var debitosSt = e200.valorIcmsStOutrosDeb + e200.valorIcmsStDevolucaoCompras;
                    arquivo.Adiciona("E210", "1", 0m, 0m, 0m, e200.valorIcmsStOutrosCred, 0m, e200.valorIcmsStOutrosDeb, e200.valorIcmsStDevolucaoCompras, 0m,
                        Math.Max(0, debitosSt - e200.valorIcmsStOutrosCred), 0m, Math.Max(0, debitosSt - e200.valorIcmsStOutrosCred),
                        Math.Max(0, e200.valorIcmsStOutrosCred - debitosSt), 0m);
                }
                arquivo.FechaBloco("E");

                arquivo.AbreBloco("G", false);
                arquivo.FechaBloco("G");

                arquivo.AbreBloco("H", itensInventario.Any());
                if (itensInventario.Any())
                {
                    // Dated 31/12 of the year before the period, with the sum of all row totals.
                    arquivo.Adiciona("H005", new DateTime(dataInicioEfd.Year - 1, 12, 31), itensInventario.Sum(p => p.valo_total), "01");
                    // One H010 per inventory row, in product order. The unit code is looked up by
                    // key and is null when it is not registered.
                    foreach (var item in itensInventario.OrderBy(p => p.codi_produto))
                        arquivo.Adiciona("H010", item.codi_produto, unidades.Where(u => u.codi_unidade_medida == item.codi_unidade_medida_unitaria).Select(u => u.unid_medida).FirstOrDefault(),
                            Tuple.Create(item.qtde_final, 3), Tuple.Create(item.valo_unitario, 6), item.valo_total, "0", "", "", "", 0m);
                }
                arquivo.FechaBloco("H");

                arquivo.AbreBloco("K", false);
                arquivo.FechaBloco("K");

                arquivo.AbreBloco("1", true);
                // The seventh indicator is "S" only when some card sales group has an
                // administrator with a CNPJ, matching the 1600 lines below.
                arquivo.Adiciona("1010", "N", "N", "N", "N", "N", "N", gruposCartao.Any() ? "S" : "N", "N", "N", "N", "N", "N", "N");
                // Groups whose administrators share a CNPJ are merged, and the credit and debit
                // sales of all their rows are summed, with missing values counted as zero.
                foreach (var grupo in gruposCartao.GroupBy(g => bandeiras[g.Key.Value].nume_cnpj))
                    arquivo.Adiciona("1600", grupo.Key, grupo.SelectMany(g => g).Sum(p => p.venda_credito ?? 0), grupo.SelectMany(g => g).Sum(p => p.venda_debito ?? 0));
                arquivo.FechaBloco("1");

                // Encerra follows the last block and precedes Grava, which writes the result to
                // arquivoTxt.
                arquivo.Encerra();
                TarefaAtual = "Sped Icms/Ipi: gravando o arquivo...";
                arquivo.Grava(arquivoTxt);
                ProcessoEmAndamento = false;
                return "Sucesso";
            }
            catch (Exception erro)
            {
                // A failure anywhere before Grava means this method does not write arquivoTxt.
                ErroOcorrido = erro;
                ProcessoEmAndamento = false;
                return erro.Message;
            }
        }

        #region Bloco C

        /// <summary>
        /// Selects the period's notes and items from one of two sources: the archive tables when
        /// the period starts before the client's active period, and the live tables otherwise. Both
        /// paths select notes by the same date and status filter. The C170 list narrows the items
        /// to notes of type "T", or of type "S" with tipo_ind_emit "1". All reads use AsNoTracking,
        /// and archive rows are copied into the live entity types so the caller handles one shape.
        /// </summary>
        private void ProcessarBlocoC(RalritorEntidades contexto, DateTime dataInicioEfd, DateTime dataFinalEfd, out List<fiscal_nfe> listaNotasFiscais, out List<fiscal_nfe_item> listaNotasFiscaisItens, out List<fiscal_nfe_item> listaItensC170)
        {
            // A period starting on or after the client's active-period date reads the live tables.
            var ehDataEfdRetroativa = (dataInicioEfd < Titanium.Login.ClienteValrazo.data_periodo_ativo);
            listaNotasFiscais = new List<fiscal_nfe>();
            listaNotasFiscaisItens = new List<fiscal_nfe_item>();
            listaItensC170 = new List<fiscal_nfe_item>();

            short empresaId = Titanium.Login.EmpresaRegistrada.codi_empresa;

            if (ehDataEfdRetroativa)
            {
                // A note is selected when its data_sped falls in the period, or when data_sped is
                // earlier but ide_dSaiEnt falls in the period. Only type "T" notes or those whose
                // situ_nfe is TRANSMITIDA, CANCELADA or INUTILIZADA (as JanelaEfdIcmsIpi selects
                // them) are kept.
                var notasFiscaisTemp = contexto.fiscal_nfe_arquivo.Where(p => p.codi_empresa == empresaId &&
                     ((p.data_sped >= dataInicioEfd && p.data_sped <= dataFinalEfd) ||
                      ((p.data_sped < dataInicioEfd) && (p.ide_dSaiEnt >= dataInicioEfd && p.ide_dSaiEnt <= dataFinalEfd))) &&
                      (p.tipo_nfe_entrada_saida == "T" || "TRANSMITIDA_CANCELADA_INUTILIZADA".Contains(p.situ_nfe))).AsNoTracking().ToList();

                // Each archive row is copied into a new fiscal_nfe, so the generator works with
                // the same type either way.
                listaNotasFiscais = notasFiscaisTemp.Select(nfe =>
                    {
                        var notaFiscal = new fiscal_nfe();
                        GerenciadorObjetos.CopiarObjeto(nfe, notaFiscal);
                        return notaFiscal;
                    }).ToList();

                // The same filter, applied through each item's archived note, because items are
                // read in a separate query.
                var itensNotasFiscaisTemp = contexto.fiscal_nfe_item_arquivo.Where(p => p.fiscal_nfe_arquivo != null && p.fiscal_nfe_arquivo.codi_empresa == empresaId &&
                        ((p.fiscal_nfe_arquivo.data_sped >= dataInicioEfd && p.fiscal_nfe_arquivo.data_sped <= dataFinalEfd) ||
                        ((p.fiscal_nfe_arquivo.data_sped < dataInicioEfd) && (p.fiscal_nfe_arquivo.ide_dSaiEnt >= dataInicioEfd && p.fiscal_nfe_arquivo.ide_dSaiEnt <= dataFinalEfd))) &&
                        (p.fiscal_nfe_arquivo.tipo_nfe_entrada_saida == "T" || "TRANSMITIDA_CANCELADA_INUTILIZADA".Contains(p.fiscal_nfe_arquivo.situ_nfe))).AsNoTracking().ToList();

                listaNotasFiscaisItens = itensNotasFiscaisTemp.Select(i =>
                {
                    var item = new fiscal_nfe_item();
                    GerenciadorObjetos.CopiarObjeto(i, item);
                    return item;
                }).ToList();

                // Filtered in memory from the items already read and copied again, so these
                // objects are distinct from those in listaNotasFiscaisItens.
                listaItensC170 = itensNotasFiscaisTemp.Where(p => p.fiscal_nfe_arquivo.tipo_nfe_entrada_saida == "T" || (p.fiscal_nfe_arquivo.tipo_nfe_entrada_saida == "S" && p.fiscal_nfe_arquivo.tipo_ind_emit == "1")).Select(i =>
                    {
                        var item = new fiscal_nfe_item();
                        GerenciadorObjetos.CopiarObjeto(i, item);
                        return item;
                    }).ToList();
            }
            else
            {
                // Include loads the recipient and emitter relations together with the notes.
                listaNotasFiscais = contexto.fiscal_nfe.Include(p => p.geral_relacionamento_destinatario).
                    Include(p => p.geral_relacionamento_emitente).
                    Where(p => p.codi_empresa == empresaId &&
                     ((p.data_sped >= dataInicioEfd && p.data_sped <= dataFinalEfd) ||
                      ((p.data_sped < dataInicioEfd) && (p.ide_dSaiEnt >= dataInicioEfd && p.ide_dSaiEnt <= dataFinalEfd))) &&
                      (p.tipo_nfe_entrada_saida == "T" || "TRANSMITIDA_CANCELADA_INUTILIZADA".Contains(p.situ_nfe))).AsNoTracking().ToList();

                // Items of the notes selected above, read in their own query with the same filter.
                listaNotasFiscaisItens = contexto.fiscal_nfe_item.Where(p => p.fiscal_nfe != null && p.fiscal_nfe.codi_empresa == empresaId &&
                       ((p.fiscal_nfe.data_sped >= dataInicioEfd && p.fiscal_nfe.data_sped <= dataFinalEfd) ||
                       ((p.fiscal_nfe.data_sped < dataInicioEfd) && (p.fiscal_nfe.ide_dSaiEnt >= dataInicioEfd && p.fiscal_nfe.ide_dSaiEnt <= dataFinalEfd))) &&
                       (p.fiscal_nfe.tipo_nfe_entrada_saida == "T" || "TRANSMITIDA_CANCELADA_INUTILIZADA".Contains(p.fiscal_nfe.situ_nfe))).AsNoTracking().ToList();

                // Queried separately from listaNotasFiscaisItens, with the type test taking the
                // place of the status test.
                listaItensC170 = contexto.fiscal_nfe_item.Where(p => p.fiscal_nfe != null && p.fiscal_nfe.codi_empresa == empresaId &&
                        ((p.fiscal_nfe.data_sped >= dataInicioEfd && p.fiscal_nfe.data_sped <= dataFinalEfd) ||
                        ((p.fiscal_nfe.data_sped < dataInicioEfd) && (p.fiscal_nfe.ide_dSaiEnt >= dataInicioEfd && p.fiscal_nfe.ide_dSaiEnt <= dataFinalEfd))) &&
                        (p.fiscal_nfe.tipo_nfe_entrada_saida == "T" || (p.fiscal_nfe.tipo_nfe_entrada_saida == "S" && p.fiscal_nfe.tipo_ind_emit == "1"))).AsNoTracking().ToList();
            }
        }

        /// <summary>
        /// Accumulator for one C190 row: the first three fields identify the group within a note,
        /// and the decimals add up its items.
        /// </summary>
        private class ItemC190
        {
            public string cstProduto;
            public string cfopProduto;
            public decimal aliquotaIcms;
            public decimal valorContabil;
            public decimal baseCalcIcms;
            public decimal valorIcms;
            public decimal baseCalcIcmsSubst;
            public decimal valorIcmsSubst;
            public decimal valorNaoTributado;
            public decimal valorIpi;
        }

        private class ItemC197
        {
            public int codigoProduto;
            public decimal baseCalcIcmsSubst;
            public decimal percAliqIcmsSubst;
            public decimal valorIcmsSubst;
            public decimal baseCalcIcms;
        }

        #endregion

        #region Bloco E

        /// <summary>
        /// Per-state ICMS-ST totals gathered while writing block C and printed as E200 and E210 in
        /// block E.
        /// </summary>
        private class ItemE200
        {
            public string ufStApurar { get; set; }
            public decimal valorIcmsStOutrosDeb { get; set; }
            public decimal valorIcmsStDevolucaoCompras { get; set; }
            public decimal valorIcmsStOutrosCred { get; set; }
        }

        #endregion
    }
}
