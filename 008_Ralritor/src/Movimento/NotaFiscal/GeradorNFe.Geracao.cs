/*
 * Turns a sale into a saved fiscal invoice record, model "55" for tipoNfe "NFE" or "65" for
 * "NFCE", and then may hand it to the transmission dialog. GeraNFe checks the emitter and the
 * recipient and fills the header. It converts each sale line into invoice lines with tax values
 * from CarregaParametrosDaCombinacao and CalculaIcmsPorCSOSN or CalculaIcmsPorCST, adds
 * unregistered lines, totals them and builds the payment entries. Dialogs for the consumer
 * document, transport and payment method can stop it, and the number is reserved in a separate
 * context before CalculaTributosNfe, MontaChave and the final save. The outcome text is left in
 * the shared ResultadoGeracaoNFe beside the boolean result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using Cash.Utilitarios;
using Ralritor.Utilitarios;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class GeradorNFe
    {
        /// <summary>
        /// Returns true once the invoice is saved, whether or not it is then transmitted, and false
        /// on a rejection, with the reason in ResultadoGeracaoNFe. tipoNfe is compared with "NFE"
        /// and "NFCE" throughout. codigoTransportador, pesoProduto, quantidadeVolumes and
        /// especieVolumes go straight into the transport fields, and a false
        /// transmitirNFeAutomaticamente stops right after the save. owner parents the transport and
        /// transmission dialogs.
        /// </summary>
        public static bool GeraNFe(ralritor_venda venda, List<ralritor_venda_item> listaItensVenda, RalritorEntidades contexto,
            Window owner, string tipoNfe, short codigoTransportador = 0, bool transmitirNFeAutomaticamente = true, decimal pesoProduto = 0,
            decimal quantidadeVolumes = 0, string especieVolumes = "")
        {
            // Default message, so an exit that writes no reason of its own still reports a
            // failure.
            ResultadoGeracaoNFe = "Erro ao gerar NF";
            // The context is kept in the class-wide Contexto, and every query and save below goes
            // through it. Each call replaces whatever the previous call stored there.
            Contexto = contexto;
            // First throws when the logged-in company has no emitter row. This line and the checks
            // up to the try block run outside the catch below, so such an exception reaches the
            // caller instead of becoming a message.
            fiscal_emissor_nf emissor = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
            decimal aliquotaOutorgado = 0;
            // A missing or unparsable parameter leaves the rate at 0, and that value is then
            // passed to every CarregaParametrosDaCombinacao call.
            decimal.TryParse(GerenciadorParametros.ObterParametro(
                    Login.EmpresaRegistrada, Parametros.E_PERCENTUAL_DE_CREDITO_OUTORGADO_ICMS_MT),
                out aliquotaOutorgado);

            // Only the exact value "S" turns the flag on; any other text, empty included, leaves
            // it off.
            bool utilizaMVAPorSegmento = GerenciadorParametros.ObterParametro(
                    Login.EmpresaRegistrada, Parametros.E_UTILIZA_MVA_MARGEM_DE_VALOR_AGREGADO_POR_SEGMENTO_SUBST_TRIB_SN) ==
                                                              "S";

            // The emitter's state registration must keep at least one character after
            // RemoveNaoNumeros; otherwise the generation stops here.
            if (string.IsNullOrEmpty(Titanium.Utilitarios.TrataString.RemoveNaoNumeros(emissor.sistema_empresa.nume_inscricao_estadual)))
            {
                ResultadoGeracaoNFe = "ERRO: Ausência da Inscrição Estadual do emissor.sistema_empresa.\nCorrija o Cadastro da Empresa (Ambiente).";
                return false;
            }
            // The emitter is rejected only when both documents are short. An empty CNPJ passes
            // when the CPF has 11 digits, and an empty CPF passes when the CNPJ has 14.
            if (Titanium.Utilitarios.TrataString.RemoveNaoNumeros(emissor.sistema_empresa.nume_cnpj).Length <
                14 &&
                Titanium.Utilitarios.TrataString.RemoveNaoNumeros(emissor.sistema_empresa.nume_cpf).Length <
                11)
            {
                ResultadoGeracaoNFe = "ERRO: CNPJ/CPF do Emitente inconsistentes.\nCorrija o Cadastro da Empresa (Ambiente).";
                return false;
            }
            // An empty regime code is refused because the regime later chooses between the "3"
            // path and the other path for every line.
            if (string.IsNullOrEmpty(emissor.sistema_empresa.codi_regime_tributario))
            {
                ResultadoGeracaoNFe = "ERRO: Ausência do Regime Tributário do emissor.sistema_empresa.\n Informe no Cadastro da Empresa (Ambiente).";
                return false;
            }
            geral_relacionamento destinatario = venda.geral_relacionamento;
            // A recipient whose reduced code is 10 or less is treated as generic and keeps "F", so
            // its lines take the "pf" CFOP and tax codes. Only registered recipients supply their
            // own person type.
            var pessoaFisicaJuridica = "F";
            if (venda.geral_relacionamento.nume_codigo_reduzido > 10)
            {
                var gerarNfe = destinatario.stat_usa_credito_outorgado_mt;
                pessoaFisicaJuridica = destinatario.tipo_fisica_juridica;
                if (tipoNfe == "NFE")
                {
                    if (pessoaFisicaJuridica == "J")
                    {
                        // The length test runs on the stored text, not on its digits alone, so a
                        // CNPJ stored with punctuation also passes. An NFC-e skips these checks
                        // entirely.
                        if ((string.IsNullOrEmpty(destinatario.nume_cnpj)) ||
                            (destinatario.nume_cnpj.Length < 14))
                        {
                            ResultadoGeracaoNFe = "Opa ! O CNPJ do Destinatário não foi informado corretamente.";
                            return false;
                        }
                    }
                    else
                    {
                        if ((string.IsNullOrEmpty(destinatario.nume_cpf)) ||
                            (destinatario.nume_cpf.Length < 11))
                        {
                            ResultadoGeracaoNFe = "Opa ! O CPF do Destinatário não foi informado corretamente.";
                            return false;
                        }
                    }
                }
            }
            else
            {
                // Generic recipients are refused only for "NFE"; an NFC-e goes on without a
                // registered recipient.
                if (tipoNfe == "NFE")
                {
                    ResultadoGeracaoNFe = "Opa ! Para NF-e NÃO será aceito Destinatário genérico (com Código Reservado de 1 a 10).";
                    return false;
                }
            }

            // The document typed on the sale wins: 11 digits become a CPF, 14 become a CNPJ, and
            // any other length fills neither. When the sale has none, the registered recipient's
            // document is copied by person type and written back onto the sale.
            string cpfDestinatario = "";
            string cnpjDestinatario = "";
            if (!string.IsNullOrEmpty(venda.nume_cpf_cnpj))
            {
                if (Titanium.Utilitarios.TrataString.RemoveNaoNumeros(venda.nume_cpf_cnpj).Length == 11)
                    cpfDestinatario = Titanium.Utilitarios.TrataString.RemoveNaoNumeros(venda.nume_cpf_cnpj);
                if (Titanium.Utilitarios.TrataString.RemoveNaoNumeros(venda.nume_cpf_cnpj).Length == 14)
                    cnpjDestinatario = Titanium.Utilitarios.TrataString.RemoveNaoNumeros(venda.nume_cpf_cnpj);
            }
            else
            {
                if (pessoaFisicaJuridica == "F")
                {
                    cpfDestinatario = Titanium.Utilitarios.TrataString.RemoveNaoNumeros(destinatario.nume_cpf);
                    venda.nume_cpf_cnpj = cpfDestinatario;
                }
                else
                {
                    cnpjDestinatario = Titanium.Utilitarios.TrataString.RemoveNaoNumeros(destinatario.nume_cnpj);
                    venda.nume_cpf_cnpj = cnpjDestinatario;
                }
            }

            // An NFC-e whose net value is 1000 or more and that has neither document asks the
            // operator for a CPF and a name. For example, 999.99 skips the dialog while 1000.00
            // opens it.
            if (tipoNfe == "NFCE" && venda.valo_liquido >= 1000 && string.IsNullOrEmpty(cpfDestinatario) &&
                string.IsNullOrEmpty(cnpjDestinatario))
            {
                var selecao = new SelecaoNomeCpfConsumidor();
                // PadLeft guarantees 11 characters, so Substring cannot run past the end. A stored
                // "123" shows as eight spaces followed by "123", and a longer value is cut to its
                // first 11 characters.
                selecao.cpfTextBox.Text = Titanium.Utilitarios.TrataString.RemoveNaoNumeros(venda.nume_cpf_cnpj)
                    .PadLeft(11, ' ').Substring(0, 11);
                selecao.nomeConsumidorTextBox.Text = venda.nome_consumidor;
                selecao.SelecaoSucesso += delegate
                {
                    // The dialog accepts only a blank box or a valid 11-digit CPF, so a blank one
                    // leaves the document empty and the generation is cancelled below.
                    cpfDestinatario =
                        Titanium.Utilitarios.TrataString.RemoveNaoNumeros(selecao.cpfTextBox.Text);
                    venda.nume_cpf_cnpj = cpfDestinatario;
                    if (!string.IsNullOrEmpty(selecao.nomeConsumidorTextBox.Text))
                    {
                        // The typed name is uppercased, trimmed and cut to 60 characters before it
                        // replaces the sale's consumer name; a blank name keeps the old one.
                        venda.nome_consumidor = Titanium.Utilitarios.TrataString.Trunca(
                            selecao.nomeConsumidorTextBox.Text.ToUpper().Trim(), 60);
                    }
                };
                selecao.ShowDialog();
                // The handler runs only on a successful selection, so closing the dialog any other
                // way leaves both documents empty and the generation ends here.
                if (string.IsNullOrEmpty(cpfDestinatario) && string.IsNullOrEmpty(cnpjDestinatario))
                {
                    ResultadoGeracaoNFe = "CPF ou CNPJ do Cliente OBRIGATÓRIO, para NFC-e a partir  R$ 1.000,00 !";
                    return false;
                }
            }

            // From here on any exception is caught at the end and turned into a message with the
            // exception text and stack trace, and the method returns false.
            try
            {
                // Emitter names fall back to the company's own names when the emitter-specific
                // ones are empty, and the street number becomes "SN" when blank. Only hyphens and
                // dots are removed from the state registration, which the check above already
                // showed is not empty.
                fiscal_nfe nfe = new fiscal_nfe
                {
                    codi_empresa = venda.codi_empresa,
                    sistema_empresa_emitente = emissor.sistema_empresa,
                    ide_emit_xNome = string.IsNullOrEmpty(emissor.sistema_empresa.nome_razao_social_emitente) ? emissor.sistema_empresa.nome_razao_social : emissor.sistema_empresa.nome_razao_social_emitente,
                    ide_emit_xFant = string.IsNullOrEmpty(emissor.sistema_empresa.nome_fantasia_emitente) ? emissor.sistema_empresa.nome_fantasia : emissor.sistema_empresa.nome_fantasia_emitente,
                    ide_emit_cnpj = emissor.sistema_empresa.nume_cnpj,
                    ide_emit_cpf = emissor.sistema_empresa.nume_cpf,
                    ide_emit_ie = emissor.sistema_empresa.nume_inscricao_estadual.Replace("-", "").Replace(".", ""),
                    ide_emit_crt = emissor.sistema_empresa.codi_regime_tributario,
                    ide_emit_xLgr = emissor.sistema_empresa.ende_logradouro,
                    ide_emit_xCpl = emissor.sistema_empresa.ende_complemento,
                    ide_emit_nro = string.IsNullOrEmpty(emissor.sistema_empresa.ende_numero) ? "SN" : emissor.sistema_empresa.ende_numero,
                    ide_emit_xBairro = emissor.sistema_empresa.ende_bairro,
                    ide_emit_cep = emissor.sistema_empresa.ende_cep,
                    ide_emit_codi_municipio = emissor.sistema_empresa.codi_municipio,
                };
                // "??" marks a municipality that was not found. It never equals "EX", so it still
                // takes part in the state comparison below.
                string ufMunicipio = "??";
                string ufMunicipioDest = "??";
                if (nfe.ide_emit_codi_municipio == -1)
                    ufMunicipio = "EX";
                else
                {
                    var municipio =
                        Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == emissor.sistema_empresa.codi_municipio);
                    if (municipio != null)
                        ufMunicipio = municipio.esta_municipio;
                }

                // podeGerarNfe stays false for generic recipients. For registered ones it copies
                // the recipient's stat_usa_credito_outorgado_mt and is handed to
                // CarregaParametrosDaCombinacao for each line.
                var podeGerarNfe = false;
                // A consumer name counts only when it does not contain "CLIENTE"; otherwise the
                // registered recipient's name or "NÃO IDENTIFICADO" is used below.
                if (!string.IsNullOrEmpty(venda.nome_consumidor) &&
                    !(venda.nome_consumidor.Contains("CLIENTE")))
                    nfe.ide_dest_xNome = venda.nome_consumidor;
                // This reads venda.nume_cpf_cnpj after the steps above may have filled it from the
                // recipient or from the consumer dialog.
                if (!string.IsNullOrEmpty(venda.nume_cpf_cnpj))
                {
                    if (Titanium.Utilitarios.TrataString.RemoveNaoNumeros(venda.nume_cpf_cnpj).Length == 11)
                        nfe.ide_dest_cpf = Titanium.Utilitarios.TrataString.RemoveNaoNumeros(venda.nume_cpf_cnpj);
                    if (Titanium.Utilitarios.TrataString.RemoveNaoNumeros(venda.nume_cpf_cnpj).Length == 14)
                        nfe.ide_dest_cnpj = Titanium.Utilitarios.TrataString.RemoveNaoNumeros(venda.nume_cpf_cnpj);
                }                    
                if (venda.geral_relacionamento.nume_codigo_reduzido > 10)
                {
                    nfe.geral_relacionamento_destinatario = venda.geral_relacionamento;
                    podeGerarNfe = venda.geral_relacionamento.stat_usa_credito_outorgado_mt;
                    if (string.IsNullOrEmpty(venda.nome_consumidor) || venda.nome_consumidor.Contains("CLIENTE"))
                        nfe.ide_dest_xNome =
                            Titanium.Utilitarios.TrataString.Trunca(venda.geral_relacionamento.nome_razao_social,
                                60);
                    // Counter pickup is copied only for an "NFE" to a legal entity and is not set
                    // here in other cases. When true, it later selects the "pf" CSOSN and keeps
                    // the retained-ST block from running.
                    if (tipoNfe == "NFE" && pessoaFisicaJuridica=="J")
                        nfe.stat_retirada_balcao = venda.geral_relacionamento.stat_nf_consumo;
                    // An empty registration gives "", any text containing "ISEN" becomes "ISENTO",
                    // and anything else keeps only its digits.
                    nfe.ide_dest_ie = string.IsNullOrEmpty(venda.geral_relacionamento.nume_ie)
                        ? ""
                        : venda.geral_relacionamento.nume_ie.Contains("ISEN")
                            ? "ISENTO"
                            : Titanium.Utilitarios.TrataString.RemoveNaoNumeros(venda.geral_relacionamento.nume_ie);
                    nfe.ide_dest_xLgr = venda.geral_relacionamento.ende_logradouro;
                    nfe.ide_dest_xCpl = venda.geral_relacionamento.ende_complemento;
                    nfe.ide_dest_nro = string.IsNullOrEmpty(venda.geral_relacionamento.ende_nume)
                        ? "SN"
                        : venda.geral_relacionamento.ende_nume;
                    nfe.ide_dest_xBairro = venda.geral_relacionamento.ende_bairro;
                    nfe.ide_dest_cep = venda.geral_relacionamento.ende_cep;
                    nfe.ide_dest_codi_municipio = venda.geral_relacionamento.codi_municipio;
                    // Code -1 marks the recipient as "EX" without a lookup, and an unknown code
                    // leaves "??".
                    if (nfe.ide_dest_codi_municipio == -1)
                        ufMunicipioDest = "EX";
                    else
                    {
                        var municipios =
                            Contexto.sistema_municipio.FirstOrDefault(
                                p => p.codi_municipio == venda.geral_relacionamento.codi_municipio);
                        if (municipios != null)
                            ufMunicipioDest = municipios.esta_municipio;
                    }
                }
                else
                {
                    // A generic recipient inherits the emitter's state, so the operation is "E"
                    // unless the emitter itself is "EX".
                    nfe.ide_dest_xNome = "NÃO IDENTIFICADO";
                    if (!string.IsNullOrEmpty(venda.nome_consumidor) &&
                        !(venda.nome_consumidor.Contains("CLIENTE")))
                        nfe.ide_dest_xNome = venda.nome_consumidor;
                    if (!string.IsNullOrEmpty(venda.nume_cpf_cnpj))
                    {
                        nfe.ide_dest_cpf = cpfDestinatario;
                        nfe.ide_dest_cnpj = cnpjDestinatario;
                    }
                    ufMunicipioDest = ufMunicipio;
                }

                // Example: emitter "MT" and recipient "MT" give "E", and either side being "EX"
                // gives "N". "MT" against "GO" gives "I", as does a known state against an
                // unresolved "??". This code picks the CST columns and fills the "*" in the nature
                // of operation.
                string estDoc = "??";
                if (ufMunicipioDest != "EX" && ufMunicipioDest == ufMunicipio)
                    estDoc = "E";
                else if (ufMunicipioDest == "EX" || ufMunicipio == "EX")
                    estDoc = "N";
                else
                    estDoc = "I";

                // The header CFOP starts at 0, so unless something changes it, the nature of
                // operation is taken from the lines' most frequent CFOP after the item loop.
                nfe.codi_cfop = 0;
                nfe.tipo_destinatario = "R";
                nfe.tipo_nfe_entrada_saida = "S";
                nfe.ide_tpNF = "1";
                // Emission, exit and bookkeeping dates all get today's date at midnight, while the
                // exit time keeps whole minutes only: 14:37:52 is 877 minutes, that is 14:37.
                nfe.ide_dEmi = nfe.ide_dSaiEnt = nfe.data_sped = DateTime.Today;
                nfe.ide_hSaiEnt = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
                // Model and series follow tipoNfe. Any other value leaves both unset, and the
                // print type below then falls to "4".
                if (tipoNfe == "NFCE")
                {
                    nfe.ide_mod = "65";
                    nfe.ide_serie = emissor.nume_serie_nfce;
                }
                else if (tipoNfe == "NFE")
                {
                    nfe.ide_serie = emissor.nume_serie_nfe;
                    nfe.ide_mod = "55";
                }
                
                nfe.ide_tpAmb = "1";
                nfe.ide_tpImp = nfe.ide_mod == "55" ? "1" : "4";
                nfe.tipo_nfe_origem = "M";
                nfe.tipo_operacao_presencial = "1";
                // The version text joins the system name, " Tit " and the part of VersaoSistema
                // before its first 'd', with "Versão " shortened to "v". The result is cut to 20
                // characters and trimmed, so "Versão 2.7 de" contributes "v2.7 ".
                nfe.ide_verProc = Titanium.Utilitarios.TrataString.Trunca(Login.NomeSistema + " Tit " + Login.VersaoSistema.Split('d')[0].Replace("Versão ", "v"), 20).Trim();
                nfe.tipo_ind_emit = "0";
                nfe.ide_procEmi = "0";
                nfe.ide_tpEmis = "1";
                nfe.ide_finNFe = "1";
                nfe.ide_indPag = "01";
                nfe.transp_modFrete = "0";
				// The company code is overwritten with the logged-in company, replacing the sale's
				// value set in the initializer.
				nfe.codi_empresa = Login.EmpresaRegistrada.codi_empresa;                

				// Only model "55" reads the default freight parameter, keeping "0" when it is
				// empty, and sets the presential indicator to "0" for a recipient marked "EX".
				if (nfe.ide_mod == "55")
                {
                    var tipoFrete = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                        Parametros.E_TIPO_FRETE_PADRAO_NFE);
                    if (!string.IsNullOrEmpty(tipoFrete))
                    {
                        nfe.transp_modFrete = tipoFrete;
                    }
                    if (ufMunicipioDest == "EX")
                        nfe.tipo_operacao_presencial = "0";
                    if ("234".Contains(nfe.ide_finNFe))
                        nfe.tipo_operacao_presencial = "0";            
                }
                
                // The place of the taxable event comes from the logged-in company's municipality,
                // not from the emitter row.
                Titanium.sistema_municipio emp = Login.EmpresaRegistrada.sistema_municipio;
                // Int32.Parse throws on a non-numeric IBGE code, which the outer catch reports.
                // The state code is the first two digits, so "1234567" yields "12".
                nfe.ide_codi_cMunFG = Int32.Parse(emp.codi_ibge);
                nfe.ide_cUF = nfe.ide_codi_cMunFG.ToString().Substring(0, 2);
                nfe.ide_natOp = "VENDA DE MERCADORIAS";
                nfe.codi_transportador = codigoTransportador;
                // One weight value fills both net and gross weight.
                nfe.transp_pesoL = nfe.transp_pesoB = pesoProduto;
                nfe.transp_qVol = quantidadeVolumes;
                nfe.transp_esp = especieVolumes;

                // When the sale has a discount but no line carries one, the sale discount is
                // spread over the lines by their share of the gross value. Each share is rounded
                // to cents and the last counted line takes the remainder: a 10.00 discount on a
                // 30.00 gross with lines of 10.00 and 20.00 gives 3.33, then 10.00 − 3.33 = 6.67.
                decimal descontoReal = 0;
                bool descontoZeroNosItens = venda.valo_desconto > 0 && listaItensVenda.Sum(p => p.valo_desconto) == 0;
                decimal descontoAcumulado = 0;
                short contItensProd = 1;
                int contItensTotal = 1;
                // Lines whose product is a service or has stock control "E" are skipped here.
                // Their value is instead taken out of the payments below through total_serv.
                foreach (ralritor_venda_item itemVenda in listaItensVenda.Where(p => p.ralritor_produto.tipo_controle_estoque != "E" && p.ralritor_produto.tipo_produto != "S"))
                {
                    Func<fiscal_nfe_item, bool> pred;
                    // The lambdas below read this local rather than the loop variable.
                    ralritor_venda_item itemVendaVarrido = itemVenda;
                    // A product without a tax combination stops the whole invoice, since every tax
                    // step below reads that combination.
                    if (itemVenda.ralritor_produto.fiscal_st_combinacao == null)
                    {
                        ResultadoGeracaoNFe = "Erro: Falta a Combinação Tributária do Produto " +
                                              itemVenda.ralritor_produto.codi_barras;
                        return false;
                    }
                    fiscal_nfe_item novoItem = new fiscal_nfe_item();

                    // Any exception while these fields are copied, such as a missing unit of
                    // measure, becomes a message naming the product's barcode.
                    try
                    {
                        novoItem.nume_item = contItensProd;
                        novoItem.fiscal_st_origem_mercadoria = itemVenda.ralritor_produto.fiscal_st_combinacao.fiscal_st_origem_mercadoria;
                        novoItem.ralritor_produto = itemVenda.ralritor_produto;
                        novoItem.nume_codigo_barras_produto = itemVenda.ralritor_produto.codi_barras.ToString();
                        novoItem.nome_produto = itemVenda.ralritor_produto.nome_produto;
                        novoItem.info_adicionais = itemVenda.info_adicionais;
                        novoItem.codi_natureza_receita_pis_cofins = itemVenda.ralritor_produto.codi_natureza_receita_pis_cofins;
                        novoItem.unid_medida = itemVenda.geral_unidade_medida.unid_medida;
                        // A missing origin code in the combination defaults to 1.
                        novoItem.codi_origem_mercadoria = itemVenda.ralritor_produto.fiscal_st_combinacao.codi_st_origem_mercadoria ?? 1;
                        novoItem.fiscal_st_combinacao = itemVenda.ralritor_produto.fiscal_st_combinacao;
                        novoItem.valo_unitario = itemVenda.valo_unitario;
                        // Freight and other charges are set to zero on each line, matching the
                        // zeroed header totals.
                        novoItem.valo_frete = 0;
                        novoItem.valo_outro = 0;
                        novoItem.valo_desconto = 0;
                        novoItem.nume_pedido_compra = itemVenda.nume_pedido_compra;
                        novoItem.qtde_item_pedido_compra = itemVenda.qtde_item_pedido_compra;

                        if (itemVenda.ralritor_produto.fiscal_ncm != null)
                            novoItem.nume_ncm = itemVenda.ralritor_produto.fiscal_ncm.nume_codigo_ncm;
                    }
                    catch (Exception ex)
                    {
                        ResultadoGeracaoNFe = "Opa ! Erro no Item " + itemVenda.ralritor_produto.codi_barras + ":\n" + ex.Message;
                        return false;
                    }

                    // contItensTotal moves only in the spreading case and counts the processed
                    // lines, so the line whose count equals listaItensVenda.Count receives the
                    // remainder.
                    if (descontoZeroNosItens)
                    {
                        if (contItensTotal == listaItensVenda.Count)
                            novoItem.valo_desconto = venda.valo_desconto - descontoAcumulado;
                        else
                        {
                            novoItem.valo_desconto = venda.valo_desconto *
                                (itemVenda.valo_total / venda.valo_bruto);
                            novoItem.valo_desconto = Math.Round(novoItem.valo_desconto.Value, 2);
                        }
                        descontoAcumulado += novoItem.valo_desconto.Value;
                        contItensTotal++;
                    }
                    else
                    {
                        novoItem.valo_desconto = itemVenda.valo_desconto;
                    }
                    // descontoReal collects the discount of each line, merged or not, and becomes
                    // the header discount total.
                    descontoReal += novoItem.valo_desconto ?? 0;
                    // The invoice line carries the gross value: a sale line of 90.00 with a 10.00
                    // discount gives 100.00, and discounts are taken off only in the header total.
                    novoItem.valo_total = itemVenda.valo_total + (itemVenda.valo_desconto ?? 0);
                    // The CFOP depends only on the person type; counter pickup does not change it.
                    novoItem.codi_cfop = pessoaFisicaJuridica == "F"
                        ? novoItem.fiscal_st_combinacao.codi_cfop_saida_pf
                        : novoItem.fiscal_st_combinacao.codi_cfop_saida_pj;

                    decimal qtdeItem;
                    // Units are converted only when the product has both a unitary and an invoice
                    // unit and the sale used a unit other than the invoice unit.
                    if (itemVenda.ralritor_produto.geral_unidade_medida_unitaria != null
                        && itemVenda.ralritor_produto.geral_unidade_medida_nfe != null
                        && itemVenda.codi_unidade_medida
                        != itemVenda.ralritor_produto.codi_unidade_medida_nfe)
                    {
                        // Temos o código da NFe diferente do código de venda.
                        if (itemVenda.codi_unidade_medida
                            == itemVenda.ralritor_produto.codi_unidade_medida_embalagem)
                        {
                            // A sale in packaging units is first turned into unitary units, so 2
                            // boxes of 12 give 24.
                            qtdeItem = itemVenda.qtde_produto.Value *
                                        itemVenda.ralritor_produto.qtde_unidade_embalagem;
                        }
                        else
                        {
                            qtdeItem = itemVenda.qtde_produto.Value;
                        }

                        // When the unitary unit is the invoice unit, the converted quantity is
                        // used as is. Otherwise it is scaled by qtde_unidade_nfe and the unit
                        // price is divided by the same factor, so 2 units at 5.00 with a factor of
                        // 1000 become 2000 at 0.005.
                        if (itemVenda.ralritor_produto.codi_unidade_medida_unitaria
                            == itemVenda.ralritor_produto.codi_unidade_medida_nfe)
                        {
                            novoItem.codi_unidade_medida =
                                itemVenda.ralritor_produto.codi_unidade_medida_unitaria;
                            novoItem.qtde_item = qtdeItem;
                        }
                        else
                        {
                            novoItem.codi_unidade_medida =
                                itemVenda.ralritor_produto.codi_unidade_medida_nfe;
                            novoItem.qtde_item = qtdeItem * itemVenda.ralritor_produto.qtde_unidade_nfe;
                            novoItem.valo_unitario = itemVenda.valo_unitario / itemVenda.ralritor_produto.qtde_unidade_nfe;
                        }
                    }
                    else
                    {
                        // Without conversion, the sale's unit and quantity are used unchanged.
                        novoItem.codi_unidade_medida = itemVenda.codi_unidade_medida;
                        novoItem.qtde_item = itemVenda.qtde_produto;
                    }

                    // A later sale line merges into an existing invoice line when product,
                    // purchase order, order item, unit, unit price and the tax-exempt flag all
                    // match. This keeps the same product from appearing twice on the invoice.
                    bool stat_item_nf_repetido = nfe.fiscal_nfe_item.Any(p =>
                        p.codi_produto == itemVendaVarrido.ralritor_produto.codi_produto
                        && p.nume_pedido_compra == itemVendaVarrido.nume_pedido_compra
                        && p.qtde_item_pedido_compra == itemVendaVarrido.qtde_item_pedido_compra
                        && p.codi_unidade_medida == novoItem.codi_unidade_medida
                        && p.valo_unitario == novoItem.valo_unitario
                        && p.ralritor_produto.stat_gera_nfe_sem_impostos ==
                        itemVendaVarrido.ralritor_produto.stat_gera_nfe_sem_impostos);
                    // itemNf is the line the taxes are computed on. When merging it is the
                    // existing line, so its taxes are recomputed from the accumulated quantity,
                    // discount and total; otherwise it is the new line.
                    fiscal_nfe_item itemNf;
                    if (stat_item_nf_repetido)           
                    {
                        // The line to merge into is looked up by the same fields as the check
                        // above, so First finds the line that check found.
                        pred = p =>
                            p.codi_produto ==
                            itemVendaVarrido.ralritor_produto.codi_produto
                            && p.nume_pedido_compra == itemVendaVarrido.nume_pedido_compra
                            && p.qtde_item_pedido_compra == itemVendaVarrido.qtde_item_pedido_compra
                            && p.valo_unitario == novoItem.valo_unitario
                            && p.codi_unidade_medida == novoItem.codi_unidade_medida
                            && p.ralritor_produto.stat_gera_nfe_sem_impostos ==
                            itemVendaVarrido.ralritor_produto.stat_gera_nfe_sem_impostos;
                        itemNf = nfe.fiscal_nfe_item.First(pred);
                        // The new line's quantity, discount and gross total are added to the
                        // merged line, and the new line object itself is then dropped.
                        itemNf.qtde_item += novoItem.qtde_item;
                        itemNf.valo_desconto += novoItem.valo_desconto;
                        itemNf.valo_total += novoItem.valo_total;
                    }
                    else
                    {
                        itemNf = novoItem;
                    }

                    var combinacao = itemNf.fiscal_st_combinacao;
                    // CarregaParametrosDaCombinacao fills the line from its tax combination first.
                    // The branches below then set the codes and values that depend on the
                    // emitter's regime.
                    CarregaParametrosDaCombinacao(Contexto, itemNf, combinacao,
                        pessoaFisicaJuridica, estDoc, aliquotaOutorgado,
                        utilizaMVAPorSegmento, podeGerarNfe);

                    // As the code's own comment further down states, any regime other than "3" is
                    // handled as Simples Nacional. IPI, PIS and COFINS bases, rates and values are
                    // zeroed, and ICMS is taken from a CSOSN.
                    if (emissor.sistema_empresa.codi_regime_tributario != "3")
                    {
                        itemNf.valo_bc_ipi = itemNf.perc_aliq_ipi = itemNf.valo_bc_pis = itemNf.perc_aliq_pis =
                            itemNf.valo_bc_cofins = itemNf.perc_aliq_cofins =
                                itemNf.valo_ipi = itemNf.valo_pis = itemNf.valo_cofins = 0;

                        // The "pf" CSOSN is used for natural persons and also for counter pickup.
                        // A missing or zero CSOSN stops the invoice, naming the combination's
                        // description.
                        itemNf.codi_csosn_icms = (pessoaFisicaJuridica == "F" || nfe.stat_retirada_balcao) ? combinacao.codi_st_csosn_saida_pf : combinacao.codi_st_csosn_saida_pj;
                        if (itemNf.codi_csosn_icms.EstaNuloOuZero())
                        {
                            ResultadoGeracaoNFe = "Erro: Falta o CSOSN de Saída para Pessoa " +
                                                  (pessoaFisicaJuridica == "J" ? "JURÍDICA" : "Física") +
                                                  " na Combinação Tributária " +
                                                  combinacao.desc_situacao_tributaria;
                            return false;
                        }

                        // The CSOSN row supplies the situation code that CalculaIcmsPorCSOSN works
                        // from.
                        var situacoesTributarias = Contexto.fiscal_st_csosn.FirstOrDefault(
                                p => p.codi_st_csosn == itemNf.codi_csosn_icms)
                            .codi_situacao_tributaria;
                        CalculaIcmsPorCSOSN(combinacao, itemNf, situacoesTributarias);                                                 
                    }
                    else
                    {
                        // Regime "3" takes the PIS and COFINS rates from the combination and
                        // computes each value as base times rate over 100, rounded to cents, so a
                        // base of 100.00 at 1.65 gives 1.65. A null base makes .Value throw, which
                        // the outer catch reports.
                        itemNf.perc_aliq_cofins = itemNf.fiscal_st_combinacao.perc_aliq_cofins_saida;
                        itemNf.perc_aliq_pis = itemNf.fiscal_st_combinacao.perc_aliq_pis_saida;
                        itemNf.valo_pis = Math.Round((itemNf.valo_bc_pis * itemNf.perc_aliq_pis / 100).Value, 2);
                        itemNf.valo_cofins = Math.Round((itemNf.valo_bc_cofins * itemNf.perc_aliq_cofins / 100).Value, 2);
                        
                        // Same-state operations use the "_est" CST columns, and both "I" and "N"
                        // use the "_int" ones.
                        if (estDoc == "E")
                        {
                            itemNf.codi_cst_icms = pessoaFisicaJuridica == "F"
                                ? combinacao.codi_st_icms_nf_saida_pf_est
                                : combinacao.codi_st_icms_nf_saida_pj_est;
                        }
                        else
                        {
                            itemNf.codi_cst_icms = pessoaFisicaJuridica == "F"
                                ? combinacao.codi_st_icms_nf_saida_pf_int
                                : combinacao.codi_st_icms_nf_saida_pj_int;
                        }

                        // A CST code with no matching row stops the invoice, naming the person
                        // type and the combination.
                        fiscal_st_icms_nf codiSitTributSaida =
                            Contexto.fiscal_st_icms_nf.FirstOrDefault(
                                p => p.codi_st_icms_nf == itemNf.codi_cst_icms);
                        if (codiSitTributSaida == null)
                        {
                            ResultadoGeracaoNFe = "Erro: Falta o CST de Saída para Pessoa " +
                                                  (pessoaFisicaJuridica == "J" ? "JURÍDICA" : "Física") +
                                                  " na Combinação Tributária " +
                                                  combinacao.desc_situacao_tributaria;
                            return false;
                        }                                      

                        string situacoesTributarias = codiSitTributSaida.codi_situacao_tributaria;
                        CalculaIcmsPorCST(Contexto, combinacao, itemNf, situacoesTributarias, nfe.tipo_nfe_entrada_saida);
                        // The retained-ST fields are filled from the purchase price for situation
                        // "60" in a wholesale or distributor company, in the same state, for a
                        // legal-entity buyer without counter pickup. Purchase price 10.00 and
                        // quantity 3 give a base of 30.00, and ICMS at the fixed 17 gives 5.10.
                        // With a 40 margin the retained base is 42.00.
                        if (situacoesTributarias == "60" && Login.AtividadeAtacadistaDistribuidor && estDoc == "E" && pessoaFisicaJuridica == "J" && !nfe.stat_retirada_balcao)
                        {
                            itemNf.valo_bc_icms_st_proprio = (itemVendaVarrido.ralritor_produto.prec_compra * itemNf.qtde_item).Value;
                            itemNf.perc_aliq_icms_st_retido = 17;
                            itemNf.valo_icms_st_substituto = Math.Round(itemNf.valo_bc_icms_st_proprio * itemNf.perc_aliq_icms_st_retido / 100, 2);
                            itemNf.valo_bc_icms_st_retido = Math.Round(itemNf.valo_bc_icms_st_proprio * (1 + (itemNf.perc_valor_agregado_icms_st ?? 0) / 100), 2);                                
                        }
                    }
                    // Only new lines are added and advance the number; a merged line keeps the
                    // number it got when first added.
                    if (!stat_item_nf_repetido)
                    {
                        nfe.fiscal_nfe_item.Add(itemNf);
                        contItensProd++;
                    }

                   
                }

                // With the header CFOP left at 0, the nature comes from the most common line CFOP.
                // A tie goes to the CFOP met first, so lines with 100, 200, 200 and 100 pick 100,
                // and when nothing is found the default "VENDA DE MERCADORIAS" stays.
                if (nfe.codi_cfop != 0)
                    nfe.ide_natOp = Contexto.fiscal_cfop.First(p => p.codi_cfop == nfe.codi_cfop).natu_operacao;
                else if (nfe.fiscal_nfe_item.Count > 0)
                {
                    var codigoCfopMaisFrequente = nfe.fiscal_nfe_item
                        .GroupBy(p => p.codi_cfop)
                        .OrderByDescending(p => p.Count())
                        .First().Key;
                    if (codigoCfopMaisFrequente != null)
                    {
                        var codi_cfop =
                            Contexto.fiscal_cfop.FirstOrDefault(p => p.codi_cfop == codigoCfopMaisFrequente);
                        if (codi_cfop != null)
                            nfe.ide_natOp = codi_cfop.natu_operacao;
                    }
                }

                // A "*" in the nature text is filled according to estDoc.
                if (estDoc == "E")
                    nfe.ide_natOp = nfe.ide_natOp.Replace("*", "DENTRO DO ESTADO");
                else if (estDoc == "I")
                    nfe.ide_natOp = nfe.ide_natOp.Replace("*", "PARA FORA DO ESTADO");
                else if (estDoc == "N")
                    nfe.ide_natOp = nfe.ide_natOp.Replace("*", "INTERNACIONAL");

                // Items not registered as products are numbered on from the registered items
                // already added.
                contItensProd = (short)(nfe.fiscal_nfe_item.Count + 1);
                // Only unregistered lines flagged for the invoice are included.
                var listaItensVendaNaoCadastrados = venda.ralritor_venda_item_nao_cad.Where(
                    p =>
                        p.stat_nota_fiscal
                ).ToList();
                foreach (ralritor_venda_item_nao_cad itemVenda in listaItensVendaNaoCadastrados)
                {
                    // Both the tax combination and the NCM must exist for an unregistered line;
                    // otherwise the invoice is stopped with the line's description.
                    fiscal_st_combinacao combinacao = Contexto.fiscal_st_combinacao.FirstOrDefault(
                        p => p.codi_st_combinacao == itemVenda.codi_combinacao_tributaria);
                    if (combinacao == null)
                    {
                        ResultadoGeracaoNFe =
                            "Opa ! Erro na Combinação Tributária do Produto NÃO CADASTRADO" +
                            itemVenda.desc_produto_servico;
                        return false;
                    }
                    fiscal_ncm codigoNcm =
                        Contexto.fiscal_ncm.FirstOrDefault(p => p.codi_ncm == itemVenda.codi_ncm);
                    if (codigoNcm == null)
                    {
                        ResultadoGeracaoNFe =
                            "Opa ! Erro no NCM do Produto NÃO CADASTRADO" +
                            itemVenda.desc_produto_servico;
                        return false;
                    }
                    fiscal_nfe_item novoItem = new fiscal_nfe_item();

                    // Unregistered lines get product code 0 and an empty barcode, and they are
                    // never merged with other lines.
                    novoItem.nume_item = contItensProd;
                    novoItem.codi_produto = 0;
                    novoItem.fiscal_st_origem_mercadoria = combinacao.fiscal_st_origem_mercadoria;
                    novoItem.nome_produto = itemVenda.desc_produto_servico;
                    novoItem.nume_codigo_barras_produto = "";
                    novoItem.nume_ncm = codigoNcm.nume_codigo_ncm;
                    novoItem.codi_unidade_medida = itemVenda.codi_unidade_medida;
                    novoItem.unid_medida = itemVenda.geral_unidade_medida.unid_medida;
                    novoItem.codi_origem_mercadoria = combinacao.codi_st_origem_mercadoria ?? 1;
                    novoItem.fiscal_st_combinacao = combinacao;
                    novoItem.qtde_item = itemVenda.qtde_produto;
                    novoItem.valo_unitario = itemVenda.valo_unitario;
                    novoItem.valo_total = itemVenda.valo_total;
                    novoItem.codi_cfop = pessoaFisicaJuridica == "F" ? combinacao.codi_cfop_saida_pf : combinacao.codi_cfop_saida_pj;

                    var novoItemNota = novoItem;

                    CarregaParametrosDaCombinacao(Contexto, novoItemNota, combinacao,
                       pessoaFisicaJuridica, estDoc, aliquotaOutorgado,
                       utilizaMVAPorSegmento,podeGerarNfe);

                    // Here the CSOSN depends on the person type alone, and the matching row is
                    // linked to the line before CalculaIcmsPorCSOSN runs.
                    if (nfe.ide_emit_crt != "3")
                    {                           
                        var codigoCsosnSaida = pessoaFisicaJuridica == "F" ? combinacao.codi_st_csosn_saida_pf : combinacao.codi_st_csosn_saida_pj;
                        novoItemNota.fiscal_st_csosn = Contexto.fiscal_st_csosn.FirstOrDefault(p => p.codi_st_csosn == codigoCsosnSaida);
                        CalculaIcmsPorCSOSN(combinacao, novoItemNota, novoItemNota.fiscal_st_csosn.codi_situacao_tributaria); 
                    }
                    else
                    {
                        // The PIS and COFINS values computed here use whatever bases
                        // CarregaParametrosDaCombinacao left. They are computed again below once
                        // the bases are set to the line total.
                        novoItemNota.perc_aliq_cofins = novoItemNota.fiscal_st_combinacao.perc_aliq_cofins_saida;
                        novoItemNota.perc_aliq_pis = novoItemNota.fiscal_st_combinacao.perc_aliq_pis_saida;
                        novoItemNota.valo_pis = Math.Round((novoItemNota.valo_bc_pis ?? 0) * (novoItemNota.perc_aliq_pis ?? 0) / 100, 2);
                        novoItemNota.valo_cofins = Math.Round((novoItemNota.valo_bc_cofins ?? 0) * (novoItemNota.perc_aliq_cofins ?? 0) / 100, 2);
                        if (estDoc == "E")
                        {
                            novoItemNota.codi_cst_icms = pessoaFisicaJuridica == "F"
                                ? combinacao.codi_st_icms_nf_saida_pf_est : combinacao.codi_st_icms_nf_saida_pj_est;
                        }
                        else
                        {
                            novoItemNota.codi_cst_icms = pessoaFisicaJuridica == "F"
                                ? combinacao.codi_st_icms_nf_saida_pf_int : combinacao.codi_st_icms_nf_saida_pj_int;
                        }

                        fiscal_st_icms_nf codiSitTributSaida = Contexto.fiscal_st_icms_nf.FirstOrDefault(p =>
                            p.codi_st_icms_nf == novoItemNota.codi_cst_icms);
                       
                        novoItemNota.fiscal_st_icms_nf = codiSitTributSaida;
                        // The CST row is linked to the line, and its situation code drives
                        // CalculaIcmsPorCST.
                        CalculaIcmsPorCST(Contexto, combinacao, novoItemNota, codiSitTributSaida.codi_situacao_tributaria, nfe.tipo_nfe_entrada_saida);
                    }

                    //Campos obrigatórios aplicados para qualquer optante (S/N) do Simples Nacional
                    novoItemNota.codi_cst_ipi = novoItemNota.fiscal_st_combinacao.codi_st_ipi_saida;
                    novoItemNota.codi_cst_pis = novoItemNota.fiscal_st_combinacao.codi_st_pis_saida;
                    novoItemNota.codi_cst_cofins = novoItemNota.fiscal_st_combinacao.codi_st_pis_saida;
                    novoItemNota.perc_aliq_ipi = novoItemNota.fiscal_st_combinacao.perc_aliq_ipi ?? 0;
                    // IPI, PIS and COFINS bases all equal the line total, and IPI is computed
                    // under every regime, so a total of 200.00 at 5 gives 10.00.
                    novoItemNota.valo_bc_cofins = novoItemNota.valo_bc_pis = novoItemNota.valo_bc_ipi = novoItemNota.valo_total;
                    novoItemNota.valo_ipi =
                        Math.Round(
                            (novoItemNota.valo_bc_ipi ?? 0) * (novoItemNota.perc_aliq_ipi ?? 0) / 100, 2);

                    // Não gera a aliquota do Pis e Cofins caso seja Simples Nacional
                    if (nfe.ide_emit_crt != "3")
                    {
                        // Simples Nacional lines keep their IPI but lose all PIS and COFINS
                        // values, while regime "3" recomputes them on the new base.
                        novoItemNota.valo_bc_pis = 0;
                        novoItemNota.valo_bc_cofins = 0;
                        novoItemNota.perc_aliq_pis = 0;
                        novoItemNota.perc_aliq_cofins = 0;
                        novoItemNota.valo_pis = 0;
                        novoItemNota.valo_cofins = 0;
                    }
                    else
                    {
                        novoItemNota.perc_aliq_cofins = novoItemNota.fiscal_st_combinacao.perc_aliq_cofins_saida;
                        novoItemNota.perc_aliq_pis = novoItemNota.fiscal_st_combinacao.perc_aliq_pis_saida;
                        novoItemNota.valo_pis = Math.Round((novoItemNota.valo_bc_pis ?? 0) * (novoItemNota.perc_aliq_pis ?? 0) / 100, 2);
                        novoItemNota.valo_cofins = Math.Round((novoItemNota.valo_bc_cofins ?? 0) * (novoItemNota.perc_aliq_cofins ?? 0) / 100, 2);
                    }
                    nfe.fiscal_nfe_item.Add(novoItemNota);
                    contItensProd++;
                }
                //Obtém a lista de itens para poder calcular e atualizar os totais da NF-e antes de inserir as inf. das parcelas das contas a receber
                List<fiscal_nfe_item> listaItemAdicionadaNoContexto = nfe.fiscal_nfe_item.ToList();

                // The totals are rebuilt from scratch over all lines, with null values counted as
                // 0.
                nfe.total_ICMSTot_vProd = 0;
                nfe.total_ICMSTot_vIPI = 0;
                nfe.total_ICMSTot_vPIS = 0;
                nfe.total_ICMSTot_vCOFINS = 0;
                nfe.total_ICMSTot_vBC = 0;
                nfe.total_ICMSTot_vICMS = 0;
                nfe.total_ICMSTot_vBCST = 0;
                nfe.total_ICMSTot_vST = 0;
                foreach (fiscal_nfe_item itemNota in listaItemAdicionadaNoContexto)
                {
                    nfe.total_ICMSTot_vProd += itemNota.valo_total ?? 0;
                    nfe.total_ICMSTot_vIPI += itemNota.valo_ipi ?? 0;
                    nfe.total_ICMSTot_vPIS += itemNota.valo_pis ?? 0;
                    nfe.total_ICMSTot_vCOFINS += itemNota.valo_cofins ?? 0;
                    nfe.total_ICMSTot_vBC += itemNota.valo_bc_icms ?? 0;
                    nfe.total_ICMSTot_vICMS += itemNota.valo_icms ?? 0;
                    nfe.total_ICMSTot_vBCST += itemNota.valo_bc_icms_st ?? 0;
                    nfe.total_ICMSTot_vST += itemNota.valo_icms_st ?? 0;
                }

                nfe.total_ICMSTot_vOutro = 0;
                nfe.total_ICMSTot_vSeg = 0;
                nfe.total_ICMSTot_vFrete = 0;
                // Only the registered lines' discounts reach the header; unregistered lines carry
                // none.
                nfe.total_ICMSTot_vDesc = descontoReal;
                // Example: products 100.00, ST 5.00, IPI 0 and a 10.00 discount give an invoice
                // total of 95.00.
                nfe.total_ICMSTot_vNF = (nfe.total_ICMSTot_vProd + nfe.total_ICMSTot_vST +
                    nfe.total_ICMSTot_vIPI + nfe.total_ICMSTot_vOutro +
                    nfe.total_ICMSTot_vSeg + nfe.total_ICMSTot_vFrete) -
                    nfe.total_ICMSTot_vDesc;
                nfe.total_ICMSTot_vII = 0;

                // Cálculo para Serviço ou Produtos com tipo_controle_estoque na tabela de Produtos igual a "E" Entrega.

                //Para Serviço
                var total_serv = venda.ralritor_venda_item.Where(p => p.ralritor_produto.tipo_produto == "S" || p.ralritor_produto.tipo_controle_estoque == "E").Sum(q => q.valo_total);
                //Para valo_taxa_servico
                total_serv += venda.valo_taxa_servico ?? 0;
                //Para valo_total_couvert_artistico
                total_serv += venda.valo_total_couvert_artistico ?? 0;

                // Each installment, in due-date order, becomes a payment entry that leaves out its
                // share of the service amount. The share is the installment divided by the sale's
                // net value, capped at 1: with net 200.00, services 20.00 and installments of
                // 120.00 and 80.00, the entries are 120 − 12 = 108.00 and 80 − 8 = 72.00.
                decimal acum = 0;
                foreach (ralritor_venda_parcela itemPar in venda.ralritor_venda_parcela.OrderBy(p => p.data_vencimento))
                {
                    ralritor_venda_parcela itemParcela = itemPar;
                    int codigoBandeira = 0;
                    // The card brand comes from the linked receivable when it has one; otherwise
                    // it stays 0.
                    if (!itemParcela.codi_conta_receber.EstaNuloOuZero())
                    {
                        cash_conta_receber conta =
                            Contexto.cash_conta_receber.FirstOrDefault(
                                p => p.codi_conta_receber == itemParcela.codi_conta_receber);
                        if (conta != null && conta.codi_bandeira_cartao != null)
                            codigoBandeira = conta.codi_bandeira_cartao ?? 0;
                    }

                    decimal? proporcaoParcela = itemParcela.valo_parcela / venda.valo_liquido;
                    // A proportion above 1, or a null one, is forced to 1. A net value of 0 makes
                    // the division throw, which the outer catch reports.
                    if (!(proporcaoParcela < 1))
                        proporcaoParcela = 1;

                    fiscal_nfe_modalidade_pagamento modPagamento = new fiscal_nfe_modalidade_pagamento
                    {
                        codi_bandeira_cartao_nfe = (short)codigoBandeira,
                        nume_parcela = itemParcela.nume_parcela.Value,
                        nume_modalidade = itemParcela.nume_modalidade.Value,
                        nume_autorizacao_meio_eletronico = itemParcela.nume_autorizacao_meio_eletronico,
                        nume_duplicata = "",
                        data_vencimento = itemParcela.data_vencimento,
                        valo_modalidade =
                            (itemParcela.valo_parcela - Math.Round((total_serv * proporcaoParcela).Value, 2)).Value
                    };

                    // No single entry may exceed the invoice total.
                    if (modPagamento.valo_modalidade > nfe.total_ICMSTot_vNF)
                    {
                        modPagamento.valo_modalidade = nfe.total_ICMSTot_vNF ?? 0;
                    }
                    nfe.fiscal_nfe_modalidade_pagamento.Add(modPagamento);
                    acum += modPagamento.valo_modalidade;

                }
                // Any gap between the entries and the invoice total, from rounding or from
                // capping, goes onto the first entry with modality 1, or onto the first entry when
                // there is none. For example, entries summing 180.00 against a total of 180.01 get
                // 0.01 added.
                if (acum != nfe.total_ICMSTot_vNF && nfe.fiscal_nfe_modalidade_pagamento.Any())
                {
                    fiscal_nfe_modalidade_pagamento ultParcela = nfe.fiscal_nfe_modalidade_pagamento
                                            .FirstOrDefault(
                                                p =>
                                                    p.nume_modalidade == 1);
                    if (ultParcela == null)
                        ultParcela = nfe.fiscal_nfe_modalidade_pagamento.First();
                    ultParcela.valo_modalidade += (nfe.total_ICMSTot_vNF ?? 0) - acum;
                }

                // The invoice is marked as recorded before the dialogs and the numbering below.
                nfe.situ_nfe = "GRAVADA";

                var gerarXmlModelo1 = GerenciadorParametros.ObterParametro(
                    Login.EmpresaRegistrada, Titanium.Parametros.E_GERA_NFERECEBIMENTO_E_XMLNFE_MODELO_1_SN) == "S";
                
                if (tipoNfe == "NFE")
                {
                    #region Tela transporte frete
                    // Unless the modelo 1 parameter is on, an NF-e needs the transport dialog to
                    // report success. Otherwise the generation stops before any number is
                    // reserved.
                    if (!gerarXmlModelo1)
                    {
                        bool resultadoSelecaoTransporte = false;
                        SelecaoTransporteNotaFiscal selecaoTransporte = new SelecaoTransporteNotaFiscal(nfe, Contexto, true);
                        selecaoTransporte.Owner = owner;

                        selecaoTransporte.SelecaoSucesso += delegate
                        {
                            resultadoSelecaoTransporte = true;
                        };
                        selecaoTransporte.ShowDialog();
                        if (!resultadoSelecaoTransporte)
                        {
                            ResultadoGeracaoNFe = "Dados de transporte não foram informados.";
                            return false;
                        }
                    }
                    #endregion Final da tela transporte
                }


                // The sale's notes start the additional information. With the modelo 1 parameter,
                // each product line's first plate is appended on its own line, with the city and
                // state taken from the plate's municipality.
                nfe.infAdic_infCpl = venda.obse_venda ?? "";
                if (gerarXmlModelo1)
                {
                    foreach (ralritor_venda_item itemVenda in venda.ralritor_venda_item.Where(p => p.ralritor_produto.tipo_controle_estoque != "E" && p.ralritor_produto.tipo_produto != "S"))
                    {
                        ralritor_venda_item_placa itemPlaca = itemVenda.ralritor_venda_item_placa.FirstOrDefault();
                        if (itemPlaca != null)
                        {
                            if (!string.IsNullOrEmpty(nfe.infAdic_infCpl))
                                nfe.infAdic_infCpl += "\n";
                            nfe.infAdic_infCpl += "Placa:" + itemPlaca.nume_placa ?? "";
                            if (!Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(itemPlaca.codi_municipio))
                            {
                                var municipioPlaca = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == itemPlaca.codi_municipio);
                                if (municipioPlaca != null)
                                {
                                    nfe.infAdic_infCpl += " - " + municipioPlaca.nome_municipio.ToUpper() +
                                                          " / " + municipioPlaca.esta_municipio;
                                }
                            }
                            else
                            {                                    
                                if (!Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(itemPlaca.codi_municipio) || (itemPlaca.codi_relacionamento ?? 0) > 0)
                                {
                                    // When the plate has no municipality, the city and state come
                                    // from the plate's linked relationship instead, provided it
                                    // has a municipality.
                                    var relacionamentoPlaca = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemPlaca.codi_relacionamento);
                                    if (relacionamentoPlaca != null && !Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(relacionamentoPlaca.codi_municipio))
                                    {                                            
                                        nfe.infAdic_infCpl += " - " + relacionamentoPlaca.sistema_municipio.nome_municipio.ToUpper() +
                                                              " / " + relacionamentoPlaca.sistema_municipio.esta_municipio;
                                    }
                                }                                   
                            }
                        }
                    }                       
                }                   
                
                #region Confirmação do Meio de Pagamento da Operação Presencial
                // When OperacaoPresencialxMeioDePagamentoOk rejects the invoice, the operator must
                // confirm the payment method and the presential indicator. The first entry with
                // modality 2, 3 or 15 and no authorization number is offered as the preselected
                // method.
                if (!OperacaoPresencialxMeioDePagamentoOk(nfe))
                {                        
                    // That option is hidden when no access point has a prov_tef greater than 0.
                    MeioDePagamentoItem.OcultaMeioDePagamentoTef = !Login.ContextoTitanium.sistema_ponto_de_acesso.Any(p => p.prov_tef > 0);
                    short meioPagamento = 0;
                    foreach (var itemMod in nfe.fiscal_nfe_modalidade_pagamento)
                    {
                        if ((itemMod.nume_modalidade == 3 || itemMod.nume_modalidade == 2 || itemMod.nume_modalidade == 15)
                            && string.IsNullOrEmpty(itemMod.nume_autorizacao_meio_eletronico))
                        {
                            meioPagamento = itemMod.nume_modalidade;
                            break;
                        }
                    }                        
                    var selecao = new SelecaoMeioDePagamentoOperacaoPresencial(nfe.ide_mod, nfe.tipo_operacao_presencial, meioPagamento);                        
                    var selecaoConfirmada = false;                        
                    // The dialog confirms the payment method and the presential indicator that the
                    // operator chose; only a confirmed choice lets the invoice go on.
                    selecao.SelecaoSucesso += (sender, e) => selecaoConfirmada = true;
                    selecao.ShowDialog();
                    if (!selecaoConfirmada)
                    {
                        // The invoice is removed from the context, so a later save of this context
                        // does not write it.
                        Contexto.DeleteObject(nfe);
                        ResultadoGeracaoNFe = "ERRO: Em Operação Presencial, a SEFAZ/MT exige que Pagamento por Cartão ou Pix, seja integrado ao EMISSOR DE NFe/NFCe.\n" +
                                              "A confirmação das suas escolhas é OBRIGATÓRIA !";
                        return false;
                    }
                   
                }
                #endregion Confirmação do Meio de Pagamento da Operação Presencial

                nfe.infAdic_infAdFisco = emissor.info_adicionais_fisco;
                if (tipoNfe == "NFCE")
                {
                    // An NFC-e whose product total is zero or null is removed from the context and
                    // refused.
                    if (nfe.total_ICMSTot_vProd.EstaNuloOuZero())
                    {
                        Contexto.DeleteObject(nfe);
                        ResultadoGeracaoNFe = "O valor da NFC-e de Venda está igual a R$ 0,00.";
                        return false;
                    }
                    if (!string.IsNullOrEmpty(emissor.info_adicionais_nfce))
                    {
                        nfe.infAdic_infCpl += " " + emissor.info_adicionais_nfce;
                    }

                    // A sale without an NFC-e number gets the emitter's next number through a
                    // separate context, which increments and saves the counter at once, apart from
                    // Contexto; a null counter starts at 0. After that save the number stays taken
                    // even if a later step fails. A sale that already has a number reuses it.
                    if (venda.nume_nfce.EstaNuloOuZero())
                    {
                        using (var contextoNumeracao = new RalritorEntidades(Login.ConexaoStringRalritor))
                        {
                            emissor =
                                contextoNumeracao.fiscal_emissor_nf.First(
                                    p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                            int novoNumero = emissor.nume_proxima_nfce ?? 0;
                            emissor.nume_proxima_nfce = novoNumero + 1;
                            contextoNumeracao.SaveChanges();
                            nfe.ide_nNF = novoNumero;
                        }

                        venda.nume_nfce = nfe.ide_nNF;
                    }
                    else
                        nfe.ide_nNF = venda.nume_nfce;
                    // This save writes the invoice before its codi_nfe is copied onto the sale.
                    Contexto.SaveChanges();

                    venda.codi_nfce = nfe.codi_nfe;
                }
                else if (tipoNfe == "NFE")
                {
                    if (!string.IsNullOrWhiteSpace(emissor.info_adicionais_contribuinte))
                    {
                        nfe.infAdic_infCpl += " " + emissor.info_adicionais_contribuinte;
                    }

                    // The numbering works as for the NFC-e, but it uses nume_proxima_nfe and the
                    // sale's nume_nfe.
                    if (venda.nume_nfe.EstaNuloOuZero())
                    {
                        using (var contextoNumeracao = new RalritorEntidades(Login.ConexaoStringRalritor))
                        {
                            emissor =
                                contextoNumeracao.fiscal_emissor_nf.First(
                                    p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                            int novoNumero = emissor.nume_proxima_nfe ?? 0;
                            emissor.nume_proxima_nfe = novoNumero + 1;
                            contextoNumeracao.SaveChanges();
                            nfe.ide_nNF = novoNumero;
                        }

                        venda.nume_nfe = nfe.ide_nNF;
                    }
                    else
                        nfe.ide_nNF = venda.nume_nfe;
                    Contexto.SaveChanges();

                    venda.codi_nfe = nfe.codi_nfe;

                    // Duplicate labels: modality 1 gets "A VISTA", and each modality 6 entry gets
                    // the invoice number with its own sequence, e.g. "DUPL. 150/1" and "DUPL.
                    // 150/2". Other modalities get their converted description, cut to 20
                    // characters.
                    var listaModPag = new List<fiscal_nfe_modalidade_pagamento>(nfe.fiscal_nfe_modalidade_pagamento);
                    short contPar = 1;
                    foreach (fiscal_nfe_modalidade_pagamento itemModPag in listaModPag)
                    {
                        if (itemModPag.nume_modalidade == 1)
                        {
                            itemModPag.nume_duplicata = "A VISTA";
                        }
                        else if (itemModPag.nume_modalidade == 6)
                        {
                            itemModPag.nume_duplicata = "DUPL. " + nfe.ide_nNF + "/" + contPar;
                            contPar++;
                        }
                        else
                        {
                            itemModPag.nume_duplicata = Titanium.Utilitarios.TrataString.Trunca((string)new ConversorMeioDePagamentoDescricao().Convert(itemModPag.nume_modalidade, null, null, null), 20);
                        }
                    }
                }

                // Each receivable linked to an installment is tagged with the invoice number and
                // gets the whole invoice total as its invoice and duplicate value. Its order reads
                // "number/total installments".
                foreach (var parc in venda.ralritor_venda_parcela.Where(p => p.cash_conta_receber != null).ToList())
                {
                    var conta = parc.cash_conta_receber;
                    conta.nume_nfe = nfe.ide_nNF.Value;
                    conta.nume_fatura = nfe.ide_nNF.ToString();
                    conta.valo_fatura = conta.valo_duplicata = nfe.total_ICMSTot_vNF ?? 0;
                    conta.nume_ordem_duplicata = conta.nume_fatura + "/" + conta.nume_parcela_total;
                    conta.prac_pagamento = Login.EmpresaRegistrada.sistema_municipio.nome_municipio +
                        "/" + Login.EmpresaRegistrada.sistema_municipio.esta_municipio;
                    // When the installment value changed, the receivable's net value is rebuilt as
                    // the document value plus the "M", "J", "A" and "S" amounts minus the "D" and
                    // "U" ones, and its open value is the net value minus all receipts. Document
                    // 100.00, an "A" of 5.00, a "D" of 10.00 and 40.00 received give 95.00 net and
                    // 55.00 open.
                    if (conta.valo_documento != parc.valo_parcela)
                    {
                        conta.valo_documento = parc.valo_parcela;
                        decimal descontoFin = 0;
                        decimal acrescimoFin = 0;
                        decimal acrescimo = 0;
                        decimal desconto = 0;
                        foreach (cash_conta_receber_dedu_acres dedArc in conta.cash_conta_receber_dedu_acres.ToList())
                        {
                            if (dedArc.tipo_dedu_acres == "A" || dedArc.tipo_dedu_acres == "S")
                                acrescimoFin += dedArc.valo_dedu_acres;
                            else if (dedArc.tipo_dedu_acres == "D" || dedArc.tipo_dedu_acres == "U")
                                descontoFin += dedArc.valo_dedu_acres;
                            else if (dedArc.tipo_dedu_acres == "M")
                                acrescimo += dedArc.valo_dedu_acres;
                            else if (dedArc.tipo_dedu_acres == "J")
                                desconto += dedArc.valo_dedu_acres;
                        }

                        conta.valo_liquido = conta.valo_documento + acrescimo + desconto + acrescimoFin -
                                             descontoFin;
                        conta.valo_liquidado =
                            conta.cash_conta_receber_recebimento.Sum(p => p.valo_recebimento);
                        conta.valo_aberto = conta.valo_liquido - conta.valo_liquidado;
                        // The status becomes partially received when something was received and
                        // something remains, "LIQUIDADA" when nothing remains, and "A RECEBER"
                        // when nothing was received. A negative open value after receipts leaves
                        // the status unchanged.
                        if (conta.valo_liquidado > 0 && conta.valo_aberto > 0)
                            conta.situ_conta = "REC.PARCIAL";
                        else
                        {
                            if (conta.valo_aberto == 0)
                                conta.situ_conta = "LIQUIDADA";
                            else if (conta.valo_liquidado == 0)
                                conta.situ_conta = "A RECEBER";

                        }
                    }
                }

                // The tax totals and the access key are built only after the number, model, series
                // and dates are set, and the save after them stores the finished invoice.
                CalculaTributosNfe(nfe, listaItemAdicionadaNoContexto, Contexto);

                MontaChave(nfe);

                Contexto.SaveChanges();

                ResultadoGeracaoNFe = "Sucesso ao gravar a " + tipoNfe + ".";

                // With automatic transmission off, the method ends here with the saved invoice and
                // the success message above.
                if (!transmitirNFeAutomaticamente)
                {
                    return true;
                }                    
                // When this parameter is "S" and the operator does not answer yes, the invoice
                // stays saved and is not transmitted.
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_SOLICITA_CONFIRMACAO_PARA_TRANSMITIR_NF_GERADA_NA_VENDA_SN) == "S")
                {
                    if (MensagemAlerta.Pergunta(@"Posso TRANSMITIR a " + tipoNfe + " AGORA ?",
                            CorFundo.Laranja) != Titanium.Controles.BotaoSelecao.Sim)
                    {
                        return true;
                    }
                }

                bool transmitida = false;
                bool acaoTransmissaoNFeSucesso = true;
                // Under the contingency parameter an NFC-e is not transmitted now; it is marked
                // for contingency instead. The consumer copy is printed unless the print question
                // is enabled and answered no, and the establishment copy needs both its own
                // parameter and a yes.
                if (tipoNfe == "NFCE" && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_EMITIR_NFCE_CONTINGENCIA_PARA_DEPOIS_TRANSMITIR_SN) == "S")
                {
                    nfe.situ_nfe = "EM CONTINGÊNCIA";
                    if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERGUNTA_DESEJA_IMPRIMIR_NFCE_SN) != "S" || MensagemAlerta.Pergunta(@"Deseja IMPRIMIR o DANFCE em CONTINGÊNCIA - via do CONSUMIDOR ?", CorFundo.Laranja) == Titanium.Controles.BotaoSelecao.Sim)
                    {
                        var imprimeDanfce = new Ralritor.Movimento.NotaFiscal.Relatorios.GeradorDanfce(nfe, Contexto);
                        imprimeDanfce.ImprimeDanfceTermica(false, "Via Consumidor");
                        if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_EMITIR_VIA_ESTABELECIMENTO_NFCE_CONTINGENCIA_SN) == "S" &&
                            MensagemAlerta.Pergunta(@"Deseja IMPRIMIR o DANFCE em CONTINGÊNCIA - via do ESTABELECIMENTO ?", CorFundo.Laranja) == Titanium.Controles.BotaoSelecao.Sim)                           
                            imprimeDanfce.ImprimeDanfceTermica(false, "Via Estabelecimento");                            
                    }
                    // After printing, the status message is cleared and a Tab key press is
                    // simulated.
                    MensagemStatus.LimpaMensagemStatus();
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                }
                else
                {                        
                    #region Parte do SEFAZ
                    var transmitirNF = true;
                    // The invoice is transmitted again until it succeeds, the dialog cancels, the
                    // operator declines to retry a refused invoice, or the result reports a problem
                    // with the certificate or the folder.
                    while (transmitirNF)
                    {
                        // Each pass opens a new transmission dialog for the same invoice and
                        // context.
                        SelecaoTransmissaoNFe selecaoGeracaoXml = new SelecaoTransmissaoNFe(nfe, Contexto, AcaoNfe.TRANSMITIR);
                        selecaoGeracaoXml.Owner = owner;
                        selecaoGeracaoXml.Closed += delegate
                        {
                            // With modelo 1, the version text is reread from the stored invoice
                            // through an Entity SQL query, or rebuilt without the system name when
                            // no row is found. A refused invoice is retried only if the operator
                            // answers yes.
                            if (gerarXmlModelo1)
                            {
                                IList cons = Contexto.CreateQuery<fiscal_nfe>("SELECT P FROM ProjetoEntidades.FISCAL_NFE P WHERE P.codi_nfe = @codi_nfe",
                                    new ObjectParameter("codi_nfe", nfe.codi_nfe)).ToList();
                                var nfetemp = cons.Count > 0 ? cons[0] as fiscal_nfe : null;
                                if (nfetemp == null)
                                    nfe.ide_verProc = "Tit " + Login.VersaoSistema.Split('d')[0].Replace("Versão ", "v");
                                else
                                    nfe.ide_verProc = nfetemp.ide_verProc;
                                if (nfe.situ_nfe == "RECUSADA" && MensagemAlerta.Pergunta("Nota Fiscal Recusada. Deseja Tentar Novamente ?", CorFundo.Laranja) != Titanium.Controles.BotaoSelecao.Sim)
                                    transmitirNF = false;
                            }
                            else
                            {
                                // Otherwise, from the closing handler, only a cancelled dialog
                                // ends the loop.
                                if (selecaoGeracaoXml.acao == AcaoNfe.CANCELAR)
                                    transmitirNF = false;                                   
                            }                                                                         
                        };
                        // Exceptions from the transmission dialog are shown to the user, and the
                        // loop still decides on its own whether to retry.
                        try
                        {                                
                            selecaoGeracaoXml.ShowDialog();                                                                        
                        }
                        catch (Exception exception)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", ocorreu um erro ao processar a transmissão: " + exception.Message, CorFundo.Vermelho);
                        }
                        // A transmitted invoice, or one left in contingency, ends the retries.
                        transmitida = nfe.situ_nfe == "TRANSMITIDA";
                        // The result text is matched by substrings: "Sucesso" ends the loop, as do
                        // messages about the certificate or about reaching the folder. Any other
                        // text starts another pass, unless the dialog's closing already ended the
                        // loop.
                        if (selecaoGeracaoXml.Resultado.Contains("Sucesso"))
                            transmitirNF = false;
                        if (selecaoGeracaoXml.Resultado.Contains("Certificado Digital") ||
                            selecaoGeracaoXml.Resultado.Contains("Erro ao tentar acessar a pasta:"))
                            transmitirNF = false;
                    }
                    #endregion Final Parte do SEFAZ
                }

                // The final message names the number, e.g. "Sucesso ao GRAVAR e TRANSMITIR a NFE
                // nº 150". " e TRANSMITIR" appears only when the last pass left the invoice
                // "TRANSMITIDA", and the save keeps the status changes from transmission or
                // contingency.
                if (acaoTransmissaoNFeSucesso)
                {
                    ResultadoGeracaoNFe = "Sucesso ao GRAVAR";
                    if (transmitida)
                        ResultadoGeracaoNFe += " e TRANSMITIR";
                    ResultadoGeracaoNFe += " a " + tipoNfe + " nº " + nfe.ide_nNF;    
                    Contexto.SaveChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The message lists the exception text, the full inner exception and the stack
                // trace, and the method then falls through to return false.
                ResultadoGeracaoNFe = "ERRO DURANTE A GERAÇÃO DA nfe.\n";
                ResultadoGeracaoNFe += "Mensagem: " + ex.Message + "\n";
                if (ex.InnerException != null)
                    ResultadoGeracaoNFe += ex.InnerException + "\n";
                if (ex.StackTrace != null)
                    ResultadoGeracaoNFe += ex.StackTrace + "\n";
            }
            return false;
        }
    }
}
