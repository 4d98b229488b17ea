/*
 * Polls a configured folder and turns the TXT exports it finds into NF-e (model 55) or NFC-e
 * (model 65) records in the database, then sends them on for transmission or printing. A timer
 * fires every five seconds and marshals each pass onto the UI thread, where
 * ProcessarConversaoTxtNfe stops the timer, works through every TXT file and restarts the timer
 * when it ends. For each file the converter's result is matched to an existing note or a new one,
 * and the emitter, recipient, products, items, totals, transport and installments are filled in
 * before saving. Files ending in "-can" are handled in a second loop that opens the cancellation
 * dialog for the note whose access key starts the file name. The window's close, Escape and
 * activation handlers stop the timer, close the window and dim the owner window while this one is
 * active.
 */
using System;
using System.Linq;
using System.Windows;
using System.Data;
using System.Globalization;
using System.Timers;
using System.Windows.Input;
using System.Windows.Threading;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Ralritor.Movimento.NotaFiscal.Relatorios;
using Ralritor.Movimento.NotaFiscal.ConvertTxt;
using System.IO;
using Ralritor.Utilitarios;

#pragma warning disable 108

namespace Ralritor.Movimento.NotaFiscal.ImportacaoTxt
{
    public partial class ConversorTxtNfe
    {
        /// <summary>
        /// Nothing in this class assigns this field; each pass creates, uses and disposes a local
        /// context of the same name instead.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Drives the polling: each Elapsed tick runs one conversion pass, and the pass itself
        /// stops and restarts the timer so ticks do not pile up while files are processed.
        /// </summary>
        public Timer TemporizadorDeLeitura;

        /// <summary>
        /// Builds the window and starts polling at once, so conversion begins without any button
        /// press.
        /// </summary>
        public ConversorTxtNfe()
        {
            InitializeComponent();
            // AutoReset keeps the timer firing every 5000 ms; setting Enabled to true already
            // starts it, and the Start call below leaves it running.
            TemporizadorDeLeitura = new Timer { Interval = 5000, Enabled = true, AutoReset = true };
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the pass is sent to
            // the window's Dispatcher, because it touches WPF windows, dialogs and alerts that
            // belong to the UI thread.
            TemporizadorDeLeitura.Elapsed += delegate
            {
                // Compares against the 5000 set above, so with the interval left unchanged every
                // tick goes on to run a pass; Dispatcher.Invoke blocks the timer thread until the
                // pass, including any modal dialogs it opens, returns.
                if (TemporizadorDeLeitura.Interval == 5000)
                    Dispatcher.Invoke(DispatcherPriority.Normal,
                        new Action(ProcessarConversaoTxtNfe));
            };
            TemporizadorDeLeitura.Start();
            // The start button stays hidden while the timer drives conversion;
            // iniciarButton_OnClick shows it again only when its own loop is cancelled.
            iniciarButton.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Runs one full pass over the import folder: checks the folder parameter, converts and
        /// stores every non-cancellation TXT file, deletes each file once it is handled, and then
        /// runs the cancellation files. Any return after the try block starts still goes through
        /// the finally, which disposes the context and restarts the timer. A file left in the
        /// folder after an early return or a failed conversion is picked up again on the next tick.
        /// </summary>
        private void ProcessarConversaoTxtNfe()
        {

            // Stopped first so the timer does not fire again while alerts, dialogs and database
            // work from this pass are still running.
            TemporizadorDeLeitura.Stop();
            // The folder comes from the registered company's E_CAMINHO_PARA_LEITURA_TXT_NFE
            // parameter, so each company can point at its own drop folder.
            string caminhoImportacao = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_CAMINHO_PARA_LEITURA_TXT_NFE);
            // These two returns come before the try block, so the finally that restarts the timer
            // does not cover them; each restarts the timer itself, and the check repeats on the
            // next tick until the parameter or folder is fixed.
            if (string.IsNullOrEmpty(caminhoImportacao))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Pasta/Caminho para Importação dos Arquivos TXT p/ NF-e, NFC-e não foi definida !", CorFundo.Vermelho);
                TemporizadorDeLeitura.Start();
                return;
            }
            if (!Directory.Exists(caminhoImportacao))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Pasta para importação dos Arquivos TXT p/ NF-e, NFC-e\n" + caminhoImportacao + "\nnão encontrada.", CorFundo.Vermelho);
                TemporizadorDeLeitura.Start();
                return;
            }

            // A fresh context per pass, disposed in the finally, so nothing tracked in one pass
            // carries over into the next.
            var Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            try
            {
                // The pattern also matches "-can" files, because Windows matches file names
                // without regard to case.
                var entradasDir = Directory.GetFileSystemEntries(caminhoImportacao, "*.TXT");
                foreach (var caminhoTxt in entradasDir)
                {
                    // Cancellation files are skipped here and handled in the second loop below,
                    // after all notes in the folder have been stored.
                    if (caminhoTxt.ToUpper().Contains("-CAN")) continue;
                    // A null result means the file could not be read as a note; it is reported in
                    // the else branch and left in the folder.
                    var NfeTxt = new ConversaoTXT().Converter(caminhoTxt, caminhoImportacao);
                    if (NfeTxt != null)
                    {
                        // Model "65" is chosen when the text of the converted model value contains
                        // "NFCE" in any case; every other value gives "55".
                        string modeloNfe = (NfeTxt.ide.mod).ToString().ToUpper().Contains("NFCE") ? "65" : "55";
                        // A note already stored with the same number, model and emitter CNPJ is
                        // reused and rebuilt from the file; otherwise a new record is filled in.
                        var nfe = Contexto.fiscal_nfe.FirstOrDefault(p => p.ide_nNF == NfeTxt.ide.nNF && p.ide_mod == modeloNfe && p.ide_emit_cnpj == NfeTxt.emit.CNPJ) ?? new fiscal_nfe();
                        // Keeps only the part after the last backslash, so only the file name is
                        // stored on the note.
                        var arquivoTxt = caminhoTxt.Split('\\').Last();
                        nfe.nome_txt_importacao = arquivoTxt;
                        // Errors from one file are caught per file and reported, and the loop
                        // moves on to the next file; a file whose processing throws before the
                        // delete call stays in the folder.
                        try
                        {
                            // The note is rebuilt only while its status is null or a substring of
                            // "EM CONTINGÊNCIA_GRAVADA", such as "GRAVADA" or "EM CONTINGÊNCIA". A
                            // note already "TRANSMITIDA" is left as it is, and the code skips
                            // straight to the file deletion and transmission steps below.
                            if (nfe.situ_nfe == null ||
                                "EM CONTINGÊNCIA_GRAVADA".Contains(nfe.situ_nfe))
                            {
                                // Old items and payment rows are deleted before new ones are
                                // built, so a re-imported file replaces them instead of adding to
                                // them; ToList takes a copy first because DeleteObject changes the
                                // collection being walked.
                                nfe.fiscal_nfe_item.ToList().ForEach(Contexto.fiscal_nfe_item.DeleteObject);
                                nfe.fiscal_nfe_modalidade_pagamento.ToList().ForEach(Contexto.fiscal_nfe_modalidade_pagamento.DeleteObject);

                                var emitente = Contexto.fiscal_emissor_nf.FirstOrDefault(p => p.sistema_empresa.nume_cnpj == NfeTxt.emit.CNPJ);
                                // With no emitter registered for the file's CNPJ, the file is
                                // skipped and not deleted, so it is tried again on every tick.
                                if (emitente == null) continue;
                                string regimeTributario = emitente.sistema_empresa.codi_regime_tributario;
                                nfe.sistema_empresa_emitente = emitente.sistema_empresa;
                                var empresa = emitente.sistema_empresa;
                                nfe.codi_empresa = emitente.sistema_empresa.codi_empresa;
                                nfe.ide_emit_xNome = empresa.nome_razao_social;
                                nfe.ide_emit_xFant = empresa.nome_fantasia;
                                nfe.ide_emit_cnpj = empresa.nume_cnpj;
                                // The state registration is stored without dashes and dots.
                                nfe.ide_emit_ie = empresa.nume_inscricao_estadual.Replace("-", "").Replace(".", "");
                                nfe.ide_emit_crt = empresa.codi_regime_tributario;
                                nfe.ide_emit_xLgr = empresa.ende_logradouro;
                                nfe.ide_emit_xCpl = empresa.ende_complemento;
                                // Street number "SN" when the company has none registered.
                                nfe.ide_emit_nro = string.IsNullOrEmpty(empresa.ende_numero) ? "SN" : empresa.ende_numero;
                                nfe.ide_emit_xBairro = empresa.ende_bairro;
                                nfe.ide_emit_cep = empresa.ende_cep;
                                nfe.ide_emit_codi_municipio = empresa.codi_municipio;

                                // An unnamed recipient is stored as "CLIENTE A VISTA", and the
                                // name is then passed through TrataString.Trunca with a limit of
                                // 60.
                                if (string.IsNullOrEmpty(NfeTxt.dest.xNome)) NfeTxt.dest.xNome = "CLIENTE A VISTA";
                                NfeTxt.dest.xNome = TrataString.Trunca(NfeTxt.dest.xNome, 60);

                                // The recipient is found by CNPJ, else by CPF, else by name. For
                                // CNPJ and CPF the stored state registration must not be null and
                                // must either equal the file's value or contain "ISEN" while the
                                // file's value is empty.
                                geral_relacionamento destinatario;
                                if (!string.IsNullOrEmpty(NfeTxt.dest.CNPJ))
                                    destinatario = Contexto.geral_relacionamento.FirstOrDefault(p => p.nume_cnpj == NfeTxt.dest.CNPJ && p.nume_ie != null && (p.nume_ie == NfeTxt.dest.IE || (p.nume_ie.Contains("ISEN") && NfeTxt.dest.IE == "")));
                                else if (!string.IsNullOrEmpty(NfeTxt.dest.CPF))
                                    destinatario = Contexto.geral_relacionamento.FirstOrDefault(p => p.nume_cpf == NfeTxt.dest.CPF && p.nume_ie != null && (p.nume_ie == NfeTxt.dest.IE || (p.nume_ie.Contains("ISEN") && NfeTxt.dest.IE == "")));
                                else
                                    destinatario = Contexto.geral_relacionamento.FirstOrDefault(p => p.nome_razao_social == NfeTxt.dest.xNome);

                                // A new recipient gets the next short code after the highest one
                                // in use, with 11 as the floor: a highest code of 40 gives 41, and
                                // no codes at all, or a highest of 5, gives 11.
                                if (destinatario == null)
                                {
                                    destinatario = new geral_relacionamento();
                                    destinatario.stat_checar_debito_online = false;
                                    destinatario.stat_restricao = false;
                                    var maiorCod = Contexto.geral_relacionamento.Max(p => p.nume_codigo_reduzido);
                                    if (maiorCod == null || maiorCod < 11) destinatario.nume_codigo_reduzido = 11; else destinatario.nume_codigo_reduzido = (short?)(maiorCod + 1);
                                }

                                // These fields are overwritten from the file on every import, also
                                // for a recipient that already existed.
                                destinatario.nome_fantasia = destinatario.nome_razao_social = NfeTxt.dest.xNome;
                                destinatario.mail_relacionamento = NfeTxt.dest.email;
                                destinatario.nume_cnpj = NfeTxt.dest.CNPJ;
                                destinatario.nume_cpf = NfeTxt.dest.CPF;
                                // State registration: empty becomes "", anything containing "ISEN"
                                // becomes "ISENTO", and any other value keeps only its digits, so
                                // "123.456-78" becomes "12345678".
                                destinatario.nume_ie = string.IsNullOrEmpty(NfeTxt.dest.IE) ? "" : NfeTxt.dest.IE.ToUpper().Contains("ISEN") ? "ISENTO" : TrataString.RemoveNaoNumeros(NfeTxt.dest.IE);

                                destinatario.ende_logradouro = NfeTxt.dest.enderDest.xLgr;
                                // The number is padded or cut to exactly five characters: "12"
                                // becomes "12" followed by three spaces, and "123456" becomes
                                // "12345".
                                destinatario.ende_nume = NfeTxt.dest.enderDest.nro.PadRight(5).Substring(0, 5);
                                destinatario.ende_bairro = NfeTxt.dest.enderDest.xBairro;
                                destinatario.ende_complemento = NfeTxt.dest.enderDest.xCpl;
                                // The postal code is left-padded with zeros to eight digits, so
                                // 1310100 becomes "01310100".
                                destinatario.ende_cep = NfeTxt.dest.enderDest.CEP.ToString().PadLeft(8, '0');
                                destinatario.fone_primario = NfeTxt.dest.enderDest.fone;
                                // The municipality is looked up by the file's IBGE code; when that
                                // code is not registered, the emitter company's municipality is
                                // used instead.
                                var ibgeMunicipio = NfeTxt.dest.enderDest.cMun.ToString(CultureInfo.InvariantCulture);
                                var munDest = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_ibge == ibgeMunicipio);
                                destinatario.codi_municipio = munDest == null ? emitente.sistema_empresa.codi_municipio : munDest.codi_municipio;
                                destinatario.data_cadastro = DateTime.Today;
                                destinatario.codi_empresa = emitente.codi_empresa;
                                destinatario.stat_ativo = true;
                                // A recipient without a CNPJ is stored as a natural person ("F"),
                                // any other as a legal entity ("J").
                                destinatario.tipo_fisica_juridica = string.IsNullOrEmpty(destinatario.nume_cnpj) ? "F" : "J";
                                destinatario.tipo_relacionamento = "C";
                                destinatario.esta_civil = "N";
                                destinatario.stat_restricao = false;
                                destinatario.stat_checar_debito_online = false;

                                nfe.geral_relacionamento_destinatario = destinatario;

                                nfe.ide_dest_xNome = destinatario.nome_razao_social;
                                // For model 55 a CPF shorter than 11 characters, or a CNPJ shorter
                                // than 14, ends the whole pass through the finally. Nothing for
                                // this file has been saved yet, so it stays in the folder and the
                                // alert comes back on each tick until the data is corrected.
                                if (destinatario.tipo_fisica_juridica == "F")
                                {
                                    nfe.ide_dest_cpf = destinatario.nume_cpf;
                                    if (modeloNfe == "55" && (nfe.ide_dest_cpf == null || nfe.ide_dest_cpf.Length < 11))
                                    {
                                        MensagemAlerta.Exibe("Opa ! O CPF do Destinatário não foi informado corretamente.", CorFundo.Vermelho);
                                        TemporizadorDeLeitura.Start();
                                        return;
                                    }

                                }
                                else
                                {
                                    nfe.ide_dest_cnpj = destinatario.nume_cnpj;
                                    if (modeloNfe == "55" && (nfe.ide_dest_cnpj == null || nfe.ide_dest_cnpj.Length < 14))
                                    {
                                        MensagemAlerta.Exibe("Opa ! O CNPJ do Destinatário não foi informado corretamente.", CorFundo.Vermelho);
                                        TemporizadorDeLeitura.Start();
                                        return;
                                    }
                                }
                                nfe.ide_dest_ie = destinatario.nume_ie;
                                nfe.ide_dest_xLgr = destinatario.ende_logradouro;
                                nfe.ide_dest_xCpl = destinatario.ende_complemento;
                                nfe.ide_dest_nro = string.IsNullOrEmpty(destinatario.ende_nume) ? "SN" : destinatario.ende_nume;
                                nfe.ide_dest_xBairro = destinatario.ende_bairro;
                                nfe.ide_dest_cep = destinatario.ende_cep;
                                nfe.ide_dest_codi_municipio = destinatario.codi_municipio;

                                // Fixed values mark the note as an outgoing sale ("S", tpNF "1")
                                // to recipient type "R", with CFOP code 0 on the header.
                                nfe.ide_mod = modeloNfe;
                                nfe.ide_nNF = NfeTxt.ide.nNF;
                                nfe.codi_cfop = 0;
                                nfe.tipo_nfe_entrada_saida = "S";
                                nfe.tipo_destinatario = "R";
                                nfe.ide_tpNF = "1";

                                // NF-e dates come from the file, with a departure time in the
                                // future clamped to now; NFC-e always uses today's date.
                                if (modeloNfe == "55")
                                {
                                    // DateTime.Parse uses the current culture, so the text in
                                    // dhEmi and dhSaiEnt has to be in a format that culture
                                    // accepts; a parse error is caught by the per-file handler.
                                    nfe.ide_dEmi = DateTime.Parse(NfeTxt.ide.dhEmi).Date;
                                    nfe.ide_dSaiEnt = DateTime.Parse(NfeTxt.ide.dhSaiEnt);
                                    if (nfe.ide_dSaiEnt > DateTime.Now) nfe.ide_dSaiEnt = DateTime.Now;
                                }
                                else
                                {
                                    nfe.ide_dEmi = DateTime.Now.Date;
                                    nfe.ide_dSaiEnt = DateTime.Now.Date;
                                }

                                // The exit time is the current time, with the seconds dropped.
                                nfe.ide_hSaiEnt = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
                                // Production environment ("1"); print type "1" for NF-e and "4"
                                // for NFC-e.
                                nfe.ide_serie = NfeTxt.ide.serie.ToString();
                                nfe.ide_tpAmb = "1";
                                nfe.ide_tpImp = nfe.ide_mod == "55" ? "1" : "4";
                                nfe.tipo_nfe_origem = "M";
                                // Builds the issuing-program text from the system name, " Tit "
                                // and the version text before its first 'd', with "Versão " turned
                                // into "v". A version of "Versão 5.1 de" gives "v5.1 ", and the
                                // whole string then goes through Trunca with 20 and Trim.
                                nfe.ide_verProc = TrataString.Trunca(Login.NomeSistema + " Tit " + Login.VersaoSistema.Split('d')[0].Replace("Versão ", "v"), 20).Trim();
                                nfe.ide_procEmi = "0";
                                nfe.tipo_operacao_presencial = "1";
                                nfe.ide_tpEmis = "1";
                                nfe.ide_finNFe = "1";
                                nfe.tipo_ind_emit = "0";
                                // The payment indicator is mapped from the enum's name: cash "01",
                                // installments "05", other "99"; any other value leaves the note's
                                // previous indicator in place.
                                if (NfeTxt.ide.indPag.ToString().Equals("ipVista")) nfe.ide_indPag = "01";
                                else if (NfeTxt.ide.indPag.ToString().Equals("ipPrazo")) nfe.ide_indPag = "05";
                                else if (NfeTxt.ide.indPag.ToString().Equals("ipOutras")) nfe.ide_indPag = "99";

                                nfe.codi_empresa = emitente.codi_empresa;
                                // The emitter municipality's IBGE code supplies cMunFG, and its
                                // first two digits are the state code: 5103403 gives "51".
                                // int.Parse throws if the code is missing, and the per-file catch
                                // reports it.
                                nfe.ide_codi_cMunFG = int.Parse(emitente.sistema_empresa.sistema_municipio.codi_ibge);
                                nfe.ide_cUF = nfe.ide_codi_cMunFG.ToString().Substring(0, 2);
                                nfe.ide_natOp = NfeTxt.ide.natOp;

                                // Builds one note item per item in the file. A missing NCM, CFOP,
                                // CSOSN/CST, origin, IPI CST or PIS/COFINS CST ends the whole
                                // pass, so this file is not saved and stays in the folder.
                                foreach (var itemNfeTxt in NfeTxt.det.ToList())
                                {
                                    // The barcode is the numeric EAN; when the EAN is not a number
                                    // or is zero, the product code is parsed instead, so an EAN of
                                    // "SEM GTIN" with product code "1234" gives 1234, and both
                                    // failing leave 0.
                                    long codigoBarras;
                                    long.TryParse(itemNfeTxt.Prod.cEAN, out codigoBarras);
                                    if (codigoBarras == 0)
                                        long.TryParse(itemNfeTxt.Prod.cProd, out codigoBarras);
                                    // An unknown unit code gets a new unit whose code and
                                    // description are both that code.
                                    geral_unidade_medida unidadeMedida = new geral_unidade_medida();
                                    if (Contexto.geral_unidade_medida.Any(p => p.unid_medida == itemNfeTxt.Prod.uCom))
                                        unidadeMedida = Contexto.geral_unidade_medida.First(p => p.unid_medida == itemNfeTxt.Prod.uCom);
                                    else
                                    {
                                        unidadeMedida.desc_unidade_medida = unidadeMedida.unid_medida = itemNfeTxt.Prod.uCom;
                                    }
                                    // The NCM must already be registered; it is not created
                                    // automatically.
                                    var ncmProduto = Contexto.fiscal_ncm.FirstOrDefault(p => p.nume_codigo_ncm == itemNfeTxt.Prod.NCM);
                                    if (ncmProduto == null)
                                    {
                                        MensagemAlerta.Exibe("Opa ! O NCM " + itemNfeTxt.Prod.NCM + " NÃO está cadastrado no G-Doc Titanium.", CorFundo.Vermelho);
                                        TemporizadorDeLeitura.Start();
                                        return;
                                    }
                                    // The CFOP can match either the intrastate or the interstate
                                    // column of the table.
                                    var cfopNfe =
                                        Contexto.fiscal_cfop.FirstOrDefault(
                                            p =>
                                                p.cfop_estadual == itemNfeTxt.Prod.CFOP ||
                                                p.cfop_interestadual == itemNfeTxt.Prod.CFOP);
                                    if (cfopNfe == null)
                                    {
                                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a CFOP " + itemNfeTxt.Prod.CFOP + " NÃO está cadastrada no G-Doc Titanium.", CorFundo.Vermelho);
                                        TemporizadorDeLeitura.Start();
                                        return;
                                    }
                                    // Products are matched by barcode only when it is above zero,
                                    // then by exact name; if both fail, a new product is created
                                    // with defaults.
                                    ralritor_produto produto = null;
                                    if (codigoBarras > 0)
                                        produto =
                                            Contexto.ralritor_produto.FirstOrDefault(
                                                p => p.codi_barras == codigoBarras);
                                    if (produto == null)
                                        produto =
                                            Contexto.ralritor_produto.FirstOrDefault(
                                                p => p.nome_produto == itemNfeTxt.Prod.xProd);
                                    if (produto == null)
                                    {
                                        // The date and time fields go through string formatting
                                        // and parsing, which keeps only the date or the whole
                                        // seconds of the current moment.
                                        produto = new ralritor_produto
                                        {
                                            data_cadastro = DateTime.Parse(DateTime.Now.ToString("dd/MM/yyyy")),
                                            hora_cadastro = TimeSpan.Parse(DateTime.Now.ToString("HH:mm:ss")),
                                            data_preco = DateTime.Parse(DateTime.Now.ToString("dd/MM/yyyy")),
                                            hora_preco = TimeSpan.Parse(DateTime.Now.ToString("HH:mm:ss")),
                                            nume_referencia_fabricante = "",
                                            indi_importacao_combustivel = 9,
                                            stat_atual_imovel = "D",
                                            data_estoque_atual = DateTime.Parse(DateTime.Now.ToString("dd/MM/yyyy")),
                                            codi_unidade_medida_embalagem = null
                                        };
                                        // Every stock, cost, percentage and measurement field
                                        // starts at zero.
                                        produto.stat_unidade_fracionavel = produto.stat_produto_balanca = false;
                                        produto.qtde_estoque_balcao = produto.qtde_estoque_deposito =
                                            produto.qtde_estoque_total =
                                                produto.qtde_estoque_inicial = produto.qtde_estoque_ralritor_plus =
                                                    produto.prec_compra =
                                                        produto.prec_custo_atual_unitario =
                                                            produto.prec_custo_medio_unitario =
                                                                produto.perc_ipi = produto.perc_frete = produto.perc_custo_fixo =
                                                                    produto.perc_icms_st =
                                                                        produto.perc_icms_credito = produto.perc_seguros =
                                                                            produto.perc_outras =
                                                                                produto.metr_frente = produto.metr_fundo =
                                                                                    produto.metr_direita =
                                                                                        produto.metr_esquerda =
                                                                                            produto.area_imovel =
                                                                                                produto.prox_troca_km = 0;
                                        // The unitary unit defaults to "UN" when that unit exists;
                                        // the item's own unit is assigned a few lines below.
                                        var un = Contexto.geral_unidade_medida.FirstOrDefault(p => p.unid_medida == "UN");
                                        if (un != null) produto.codi_unidade_medida_unitaria = un.codi_unidade_medida;
                                        produto.qtde_unidade_embalagem = 1;
                                        produto.qtde_unidade_nfe = 1;
                                        var departamento = new ralritor_departamento_produto();
                                        // A new product takes the first registered department, or
                                        // a new one named "NÃO INFORMADO" when none exists; the
                                        // brand below follows the same rule.
                                        if (Contexto.ralritor_departamento_produto.Any()) departamento = Contexto.ralritor_departamento_produto.First(); else departamento.nome_departamento_produto = "NÃO INFORMADO";
                                        produto.ralritor_departamento_produto = departamento;

                                        var marca = new geral_marca_fabricante();
                                        if (Contexto.geral_marca_fabricante.Any())
                                        {
                                            marca = Contexto.geral_marca_fabricante.First();
                                        }
                                        else
                                        {
                                            marca.nome_marca_fabricante = "NÃO INFORMADA";
                                        }
                                        produto.geral_marca_fabricante = marca;
                                    }
                                    // These fields are overwritten on every import, also for an
                                    // existing product, so its name, barcode, NCM, unit and first
                                    // price follow the latest file.
                                    produto.codi_barras = codigoBarras;
                                    produto.nome_produto = itemNfeTxt.Prod.xProd;
                                    produto.tipo_produto = "P";
                                    produto.tipo_controle_estoque = "P";
                                    produto.codi_ncm = ncmProduto.codi_ncm;
                                    produto.geral_unidade_medida_unitaria = unidadeMedida;
                                    produto.prec_unitario1 = (decimal)itemNfeTxt.Prod.vUnCom;
                                    // A quantity with a fraction left after rounding marks the
                                    // product as fractional: 2.3 minus 2 is 0.3, so the flag is
                                    // set, while 3 leaves it as it was.
                                    if (itemNfeTxt.Prod.qCom - Math.Round(itemNfeTxt.Prod.qCom, 0) > 0) produto.stat_unidade_fracionavel = true;
                                    if (produto.fiscal_ncm == null) produto.fiscal_ncm = ncmProduto;
                                    fiscal_st_csosn stCsosn = null;
                                    fiscal_st_icms_nf stIcmsNf = null;
                                    // Any regime other than "3" is looked up by CSOSN, and regime
                                    // "3" by ICMS CST. Exactly one of stCsosn and stIcmsNf is set,
                                    // and the other stays null on the item.
                                    if (regimeTributario != "3")
                                    {
                                        var csosnString = itemNfeTxt.Imposto.ICMS.CSOSN.ToString(CultureInfo.InvariantCulture);
                                        stCsosn = Contexto.fiscal_st_csosn.FirstOrDefault(p => p.codi_situacao_tributaria == csosnString);
                                        if (stCsosn == null)
                                        {
                                            // A CSOSN of 0 is reported as not filled in; any other
                                            // value as not registered.
                                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", arquivo " + arquivoTxt + "\nErro: o CSOSN " + itemNfeTxt.Imposto.ICMS.CSOSN + " do Item " + itemNfeTxt.Prod.nItem + (itemNfeTxt.Imposto.ICMS.CSOSN == 0 ? " não foi informado corretamente." : " não está Cadastrado no G-Doc."), CorFundo.Vermelho);
                                            TemporizadorDeLeitura.Start();
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        stIcmsNf = Contexto.fiscal_st_icms_nf.FirstOrDefault(p => p.codi_situacao_tributaria == itemNfeTxt.Imposto.ICMS.CST);
                                        if (stIcmsNf == null)
                                        {
                                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", arquivo " + arquivoTxt + "\nErro: a CST " + itemNfeTxt.Imposto.ICMS.CST + " do Item " + itemNfeTxt.Prod.nItem + (string.IsNullOrEmpty(itemNfeTxt.Imposto.ICMS.CST) ? " não foi informada corretamente." : " não está Cadastrada no G-Doc."), CorFundo.Vermelho);
                                            TemporizadorDeLeitura.Start();
                                            return;
                                        }
                                    }

                                    // Maps the origin enum's name to its code "0" through "7". A
                                    // name not listed leaves the code empty; no alert is raised
                                    // then, and the item's origin ends up as whatever the lookup
                                    // with "" returns.
                                    var origemString = "";
                                    switch (itemNfeTxt.Imposto.ICMS.orig.ToString())
                                    {
                                        case "oeNacional":
                                            origemString = "0";
                                            break;
                                        case "oeEstrangeiraImportacaoDireta":
                                            origemString = "1";
                                            break;
                                        case "oeEstrangeiraAdquiridaBrasil":
                                            origemString = "2";
                                            break;
                                        case "oeNacional_Mercadoria_ou_bem_com_Conteúdo_de_Importação_superior_a_40":
                                            origemString = "3";
                                            break;
                                        case "oeNacional_Cuja_produção_tenha_sido_feita_em_conformidade_com_o_PPB":
                                            origemString = "4";
                                            break;
                                        case "oeNacional_Mercadoria_com_bem_ou_conteúdo_de_importação_inferior_a_40":
                                            origemString = "5";
                                            break;
                                        case "oeEstrangeira_Importação_direta_sem_similar_nacional":
                                            origemString = "6";
                                            break;
                                        case "oeEstrangeira_Adquirida_no_mercado_interno_com_similar_nacional":
                                            origemString = "7";
                                            break;
                                    }
                                    var stOrigemMercadoria =
                                        Contexto.fiscal_st_origem_mercadoria.FirstOrDefault(
                                            p => p.codi_origem_mercadoria == origemString);
                                    if (stOrigemMercadoria == null && !string.IsNullOrEmpty(origemString))
                                    {
                                        MensagemAlerta.Exibe("Atenção ! A ORIGEM " + itemNfeTxt.Imposto.ICMS.orig + " ainda não foi Cadastrada.", CorFundo.Vermelho);
                                        TemporizadorDeLeitura.Start();
                                        return;
                                    }

                                    // A missing IPI CST is looked up as "99". Only a CST that came
                                    // in the file and is not registered stops the pass; a missing
                                    // lookup result for the default "99" just leaves the item
                                    // without an IPI situation.
                                    var codigoStIpi = itemNfeTxt.Imposto.IPI.CST ?? "99";


                                    var stIpi = Contexto.fiscal_st_ipi.FirstOrDefault(p => p.codi_situacao_tributaria == codigoStIpi);
                                    if (stIpi == null && !string.IsNullOrEmpty(itemNfeTxt.Imposto.IPI.CST))
                                    {
                                        MensagemAlerta.Exibe("Atenção ! A CST do IPI " + itemNfeTxt.Imposto.IPI.CST + " ainda não foi Cadastrada.", CorFundo.Vermelho);
                                        TemporizadorDeLeitura.Start();
                                        return;
                                    }

                                    // PIS CST "99" is replaced by "49" before the lookup, and the
                                    // single PIS/COFINS entry found is used for both taxes on the
                                    // item.
                                    if (itemNfeTxt.Imposto.PIS.CST == "99") itemNfeTxt.Imposto.PIS.CST = "49";

                                    var stPisCofins = Contexto.fiscal_st_pis_cofins.FirstOrDefault(p => p.codi_situacao_tributaria == itemNfeTxt.Imposto.PIS.CST);
                                    if (stPisCofins == null && !string.IsNullOrEmpty(itemNfeTxt.Imposto.PIS.CST))
                                    {
                                        MensagemAlerta.Exibe("Atenção ! A CST do PIS/COFINS " + itemNfeTxt.Imposto.PIS.CST + " ainda não foi Cadastrada.", CorFundo.Vermelho);
                                        TemporizadorDeLeitura.Start();
                                        return;
                                    }

                                    // Linking the item to the note through fiscal_nfe adds it to
                                    // nfe.fiscal_nfe_item, which the totals below are summed from.
                                    var novoItem = new fiscal_nfe_item
                                    {
                                        fiscal_nfe = nfe,
                                        nume_item = (short)itemNfeTxt.Prod.nItem,
                                        ralritor_produto = produto,
                                        nome_produto = produto.nome_produto,
                                        nume_codigo_barras_produto = produto.codi_barras.ToString()
                                    };

                                    if (ncmProduto != null) novoItem.codi_ncm = ncmProduto.codi_ncm;

                                    novoItem.nume_ncm = itemNfeTxt.Prod.NCM;
                                    novoItem.fiscal_cfop = cfopNfe;
                                    novoItem.geral_unidade_medida = unidadeMedida;
                                    novoItem.unid_medida = unidadeMedida.unid_medida;
                                    novoItem.qtde_item = (decimal)itemNfeTxt.Prod.qCom;
                                    novoItem.valo_unitario = (decimal)itemNfeTxt.Prod.vUnCom;
                                    novoItem.valo_total = (decimal)itemNfeTxt.Prod.vProd;

                                    // The default tax combination is the first whose description
                                    // contains "NORMAL"; it is replaced by the first "SUBST"
                                    // combination when the CFOP or the NCM calls for it.
                                    var combPadrao =
                                        Contexto.fiscal_st_combinacao.FirstOrDefault(
                                            p => p.desc_situacao_tributaria.Contains("NORMAL"));

                                    // Characters 1 to 3 of the intrastate CFOP are searched in
                                    // this list, so "5405" gives "405" and counts as a match; the
                                    // CFOP must have at least four characters.
                                    const string codigosCfopTransferencia = "401_402_403_405_406_407";
                                    var cfopTransferencia = codigosCfopTransferencia.Contains(cfopNfe.cfop_estadual.Substring(1, 3));
                                    // Without a matching CFOP, the NCM, padded to eight digits, is
                                    // tried against the tax substitution table from longest prefix
                                    // to shortest. "22021000" tries "22021000", then "2202100",
                                    // and so on down to "2"; the first hit switches to the "SUBST"
                                    // combination.
                                    if (!cfopTransferencia)
                                    {
                                        string ncmTratado = ncmProduto.nume_codigo_ncm.PadLeft(8, '0');
                                        for (int contChar = ncmTratado.Length; contChar > 0; contChar--)
                                        {
                                            string numeroNcm = ncmTratado.Substring(0, contChar);
                                            var ncm = Contexto.fiscal_subst_trib_mt.FirstOrDefault(p => p.nume_ncm == numeroNcm);
                                            if (ncm == null) continue;
                                            cfopTransferencia = true;
                                            break;
                                        }
                                    }
                                    if (cfopTransferencia)
                                    {
                                        combPadrao =
                                            Contexto.fiscal_st_combinacao.FirstOrDefault(
                                                p => p.desc_situacao_tributaria.Contains("SUBST"));
                                    }
                                    // Whichever combination was chosen has to exist in the table
                                    // for this line to run.
                                    novoItem.codi_combinacao_tributaria = combPadrao.codi_st_combinacao;

                                    novoItem.fiscal_st_origem_mercadoria = stOrigemMercadoria;
                                    novoItem.fiscal_st_icms_nf = stIcmsNf;
                                    novoItem.fiscal_st_csosn = stCsosn;

                                    // The ICMS base modality is mapped from the enum's name to 0
                                    // through 3; an unmatched name leaves the field unset.
                                    switch (itemNfeTxt.Imposto.ICMS.modBC.ToString())
                                    {
                                        case "dbiMargemValorAgregado":
                                            novoItem.codi_modalidade_bc_icms = 0;
                                            break;
                                        case "dbiPauta":
                                            novoItem.codi_modalidade_bc_icms = 1;
                                            break;
                                        case "dbiPrecoTabelado":
                                            novoItem.codi_modalidade_bc_icms = 2;
                                            break;
                                        case "dbiValorOperacao":
                                            novoItem.codi_modalidade_bc_icms = 3;
                                            break;
                                    }
                                    novoItem.valo_bc_icms = (decimal)itemNfeTxt.Imposto.ICMS.vBC;
                                    novoItem.perc_aliq_icms = (decimal)itemNfeTxt.Imposto.ICMS.pICMS;
                                    novoItem.perc_reducao_bc_icms = (decimal)itemNfeTxt.Imposto.ICMS.pRedBC;
                                    novoItem.valo_icms = (decimal)itemNfeTxt.Imposto.ICMS.vICMS;
                                    // The ICMS-ST base modality maps the same way to 0 through 5.
                                    switch (itemNfeTxt.Imposto.ICMS.modBCST.ToString())
                                    {
                                        case "dbisPrecoTabelado":
                                            novoItem.codi_modalidade_bc_icms_st = 0;
                                            break;
                                        case "dbisListaNegativa":
                                            novoItem.codi_modalidade_bc_icms_st = 1;
                                            break;
                                        case "dbisListaPositiva":
                                            novoItem.codi_modalidade_bc_icms_st = 2;
                                            break;
                                        case "dbisListaNeutra":
                                            novoItem.codi_modalidade_bc_icms_st = 3;
                                            break;
                                        case "dbisMargemValorAgregado":
                                            novoItem.codi_modalidade_bc_icms_st = 4;
                                            break;
                                        case "dbisPauta":
                                            novoItem.codi_modalidade_bc_icms_st = 5;
                                            break;
                                    }
                                    novoItem.valo_bc_icms_st = (decimal)itemNfeTxt.Imposto.ICMS.vBCST;
                                    novoItem.perc_aliq_icms_st = (decimal)itemNfeTxt.Imposto.ICMS.pICMSST;
                                    novoItem.perc_reducao_bc_icms_st = (decimal)itemNfeTxt.Imposto.ICMS.pRedBCST;
                                    novoItem.valo_icms_st = (decimal)itemNfeTxt.Imposto.ICMS.vICMSST;

                                    novoItem.fiscal_st_ipi = stIpi;
                                    novoItem.valo_bc_ipi = (decimal)itemNfeTxt.Imposto.IPI.vBC;
                                    novoItem.perc_aliq_ipi = (decimal)itemNfeTxt.Imposto.IPI.pIPI;
                                    novoItem.valo_ipi = (decimal)itemNfeTxt.Imposto.IPI.vIPI;

                                    novoItem.fiscal_st_pis = stPisCofins;
                                    novoItem.valo_bc_pis = (decimal)itemNfeTxt.Imposto.PIS.vBC;
                                    novoItem.perc_aliq_pis = (decimal)itemNfeTxt.Imposto.PIS.pPIS;
                                    novoItem.valo_pis = (decimal)itemNfeTxt.Imposto.PIS.vPIS;

                                    novoItem.fiscal_st_cofins = stPisCofins;
                                    novoItem.valo_bc_cofins = (decimal)itemNfeTxt.Imposto.COFINS.vBC;
                                    novoItem.perc_aliq_cofins = (decimal)itemNfeTxt.Imposto.COFINS.pCOFINS;
                                    novoItem.valo_cofins = (decimal)itemNfeTxt.Imposto.COFINS.vCOFINS;

                                    novoItem.valo_desconto = (decimal)itemNfeTxt.Prod.vDesc;
                                    novoItem.valo_frete = (decimal)itemNfeTxt.Prod.vFrete;
                                    novoItem.valo_seguro = (decimal)itemNfeTxt.Prod.vSeg;
                                    novoItem.valo_outro = (decimal)itemNfeTxt.Prod.vOutro;

                                    // Fuel data (ANP code, description, consumption state) is
                                    // copied to every item, whether or not the product is a fuel.
                                    novoItem.nume_codigo_anp = itemNfeTxt.Prod.comb.cProdANP.ToString(CultureInfo.InvariantCulture);
                                    novoItem.desc_produto_anp = itemNfeTxt.Prod.comb.descANP;
                                    novoItem.abre_uf_consumo = itemNfeTxt.Prod.comb.UFCons;

                                    // When the first four NCM digits are 3001 to 3006, the batch
                                    // trace of the most recent earlier item of the same product is
                                    // copied onto the new item. This only happens when the item
                                    // already carries a product code.
                                    var subsNcm = int.Parse(ncmProduto.nume_codigo_ncm.PadLeft(8, '0').Substring(0, 4));
                                    if (subsNcm > 3000 && subsNcm < 3007)
                                    {
                                        if (!GerenciadorObjetos.EstaNuloOuZero(novoItem.codi_produto))
                                        {
                                            var mdItem = Contexto.fiscal_nfe_item.Where(p => p.codi_produto == novoItem.codi_produto).OrderByDescending(q => q.codi_nfe_item).FirstOrDefault();
                                            if (mdItem != null)
                                            {

                                                var rastroOriginal = mdItem.fiscal_nfe_item_rastro_medicamento.FirstOrDefault();
                                                if (rastroOriginal != null)
                                                {
                                                    novoItem.fiscal_nfe_item_rastro_medicamento.Add(new fiscal_nfe_item_rastro_medicamento
                                                    {
                                                        data_fabricacao = rastroOriginal.data_fabricacao,
                                                        data_vencimento = rastroOriginal.data_vencimento,
                                                        nume_codigo_produto_anvisa = rastroOriginal.nume_codigo_produto_anvisa,
                                                        nume_lote_produto = rastroOriginal.nume_lote_produto,
                                                        prec_maximo_consumidor = rastroOriginal.prec_maximo_consumidor,
                                                        qtde_produto_lote = rastroOriginal.qtde_produto_lote
                                                    });
                                                }

                                            }
                                        }
                                    }
                                }
                                // Header totals are sums over every item now linked to the note,
                                // with a null sum counted as 0.
                                nfe.total_ICMSTot_vProd = nfe.fiscal_nfe_item.Sum(p => p.valo_total);
                                nfe.total_ICMSTot_vIPI = nfe.fiscal_nfe_item.Sum(p => p.valo_ipi) ?? 0;
                                nfe.total_ICMSTot_vPIS = nfe.fiscal_nfe_item.Sum(p => p.valo_pis) ?? 0;
                                nfe.total_ICMSTot_vCOFINS = nfe.fiscal_nfe_item.Sum(p => p.valo_cofins) ?? 0;
                                nfe.total_ICMSTot_vBC = nfe.fiscal_nfe_item.Sum(p => p.valo_bc_icms) ?? 0;
                                nfe.total_ICMSTot_vBCST = nfe.fiscal_nfe_item.Sum(p => p.valo_bc_icms_st) ?? 0;
                                nfe.total_ICMSTot_vICMS = nfe.fiscal_nfe_item.Sum(p => p.valo_icms) ?? 0;
                                nfe.total_ICMSTot_vST = nfe.fiscal_nfe_item.Sum(p => p.valo_icms_st) ?? 0;
                                nfe.total_ICMSTot_vOutro = nfe.fiscal_nfe_item.Sum(p => p.valo_outro) ?? 0;
                                nfe.total_ICMSTot_vSeg = nfe.fiscal_nfe_item.Sum(p => p.valo_seguro) ?? 0;
                                nfe.total_ICMSTot_vFrete = nfe.fiscal_nfe_item.Sum(p => p.valo_frete) ?? 0;
                                nfe.total_ICMSTot_vDesc = nfe.fiscal_nfe_item.Sum(p => p.valo_desconto) ?? 0;
                                // Invoice total = products + ST + IPI + other + insurance +
                                // freight - discount: 100 + 10 + 5 + 0 + 0 + 3 - 8 gives 110.
                                nfe.total_ICMSTot_vNF = nfe.total_ICMSTot_vProd + nfe.total_ICMSTot_vST + nfe.total_ICMSTot_vIPI + nfe.total_ICMSTot_vOutro + nfe.total_ICMSTot_vSeg + nfe.total_ICMSTot_vFrete - nfe.total_ICMSTot_vDesc;
                                nfe.total_ICMSTot_vII = 0;
                                // Freight responsibility codes: emitter "0", recipient "1", third
                                // parties "2", no freight "9"; an unmatched value leaves the field
                                // unset.
                                switch (NfeTxt.Transp.modFrete.ToString())
                                {
                                    case "mfContaEmitente":
                                        nfe.transp_modFrete = "0";
                                        break;
                                    case "mfContaDestinatario":
                                        nfe.transp_modFrete = "1";
                                        break;
                                    case "mfContaTerceiros":
                                        nfe.transp_modFrete = "2";
                                        break;
                                    case "mfSemFrete":
                                        nfe.transp_modFrete = "9";
                                        break;
                                }
                                // Only the first volume is used; an empty volume list makes First
                                // throw, and the per-file handler reports it.
                                nfe.transp_qVol = (decimal?)NfeTxt.Transp.Vol.First().qVol;
                                nfe.transp_esp = NfeTxt.Transp.Vol.First().esp;
                                nfe.transp_pesoB = (decimal?)NfeTxt.Transp.Vol.First().pesoB;
                                nfe.transp_pesoL = (decimal?)NfeTxt.Transp.Vol.First().pesoL;
                                nfe.transp_CFOP = NfeTxt.Transp.retTransp.CFOP;
                                nfe.transp_vBCRet = (decimal?)NfeTxt.Transp.retTransp.vBCRet;
                                nfe.transp_pICMSRet = (decimal?)NfeTxt.Transp.retTransp.pICMSRet;
                                nfe.transp_vICMSRet = (decimal?)NfeTxt.Transp.retTransp.vICMSRet;
                                nfe.transp_vServ = (decimal?)NfeTxt.Transp.retTransp.vServ;
                                nfe.transp_placa = NfeTxt.Transp.veicTransp.placa;
                                nfe.transp_ufPlaca = NfeTxt.Transp.veicTransp.UF;
                                nfe.transp_xNome = NfeTxt.Transp.Transporta.xNome;
                                nfe.transp_xEnder = NfeTxt.Transp.Transporta.xEnder;

                                // The transporter carries the municipality's name and UF, not its IBGE code.
                                var munTransp = Contexto.sistema_municipio.FirstOrDefault(p => p.esta_municipio == NfeTxt.Transp.Transporta.UF && p.nome_municipio == NfeTxt.Transp.Transporta.xMun);
                                // A municipality not found is stored as 0.
                                var codMunTransp = munTransp != null ? munTransp.codi_municipio : 0;
                                nfe.transp_codi_municipio = (short)codMunTransp;
                                // The carrier is matched by exact name; a new carrier takes its
                                // documents, address, municipality and RNTC from the file, while
                                // an existing one is linked as it stands.
                                if (!string.IsNullOrEmpty(NfeTxt.Transp.Transporta.xNome))
                                {
                                    var transp = new geral_transportador();
                                    if (Contexto.geral_transportador.Any(p => p.nome_transportador == NfeTxt.Transp.Transporta.xNome))
                                        transp =
                                            Contexto.geral_transportador.First(p => p.nome_transportador == NfeTxt.Transp.Transporta.xNome);
                                    else
                                    {
                                        transp.nome_transportador = NfeTxt.Transp.Transporta.xNome;
                                        transp.nume_cpf = NfeTxt.Transp.Transporta.CPF;
                                        transp.nume_cnpj_proprietario = NfeTxt.Transp.Transporta.CNPJ;
                                        transp.ende_transportador = NfeTxt.Transp.Transporta.xEnder;
                                        transp.codi_municipio = (short)codMunTransp;
                                        transp.nume_rntrc_veiculo = NfeTxt.Transp.veicTransp.RNTC;
                                    }
                                    nfe.geral_transportador = transp;
                                }

                                // Each duplicate becomes a payment row numbered from 1, capped at
                                // the invoice total. Its payment type is taken from the pag entry
                                // at the same position: with three duplicates and two pag entries,
                                // the third row gets no type.
                                short numDuplicata = 1;
                                foreach (var duplicata in NfeTxt.Cobr.Dup.ToList())
                                {
                                    var nfeModalidadePagamento = new fiscal_nfe_modalidade_pagamento
                                    {
                                        nume_parcela = numDuplicata,
                                        nume_duplicata = duplicata.nDup,
                                        data_vencimento = duplicata.dVenc,
                                        valo_modalidade = (decimal)duplicata.vDup
                                    };
                                    if (nfeModalidadePagamento.valo_modalidade > nfe.total_ICMSTot_vNF)
                                        nfeModalidadePagamento.valo_modalidade = nfe.total_ICMSTot_vNF ?? 0;
                                    short numPagamento = 1;
                                    foreach (var pagamento in NfeTxt.pag.ToList())
                                    {
                                        if (numPagamento == numDuplicata)
                                        {
                                            nfeModalidadePagamento.nume_modalidade = (short)pagamento.tPag;
                                            break;
                                        }
                                        numPagamento++;
                                    }
                                    nfe.fiscal_nfe_modalidade_pagamento.Add(nfeModalidadePagamento);
                                    numDuplicata++;
                                }
                                // A stored NFC-e starts as "EM CONTINGÊNCIA" and an NF-e as
                                // "GRAVADA"; both statuses let the note be rebuilt if the file
                                // comes in again.
                                nfe.situ_nfe = (modeloNfe == "65" ? "EM CONTINGÊNCIA" : "GRAVADA");
                                // The file's fisco information becomes the complementary text,
                                // with each ';' turned into a line break. For NF-e the emitter's
                                // contributor text is appended, and the emitter's fisco text is
                                // stored as the fisco field.
                                nfe.infAdic_infCpl = NfeTxt.InfAdic.infAdFisco.Replace(";", "\n");
                                if (modeloNfe != "65" && !string.IsNullOrWhiteSpace(emitente.info_adicionais_contribuinte))
                                    nfe.infAdic_infCpl += " " + emitente.info_adicionais_contribuinte;
                                nfe.infAdic_infAdFisco = emitente.info_adicionais_fisco;
                                // The key and taxes are computed on the filled-in note and its
                                // item list before the single save that stores the note,
                                // recipient, products and items together.
                                GeradorNFe.MontaChave(nfe);
                                var itensNfe = nfe.fiscal_nfe_item.ToList();
                                GeradorNFe.CalculaTributosNfe(nfe, itensNfe, Contexto);
                                Contexto.SaveChanges();
                            }

                            // A recipient still without a short code takes its generated id, which
                            // is only known after the first save, so a second save follows.
                            if (nfe.geral_relacionamento_destinatario != null && GerenciadorObjetos.EstaNuloOuZero(nfe.geral_relacionamento_destinatario.nume_codigo_reduzido))
                            {
                                nfe.geral_relacionamento_destinatario.nume_codigo_reduzido =
                                    nfe.geral_relacionamento_destinatario.codi_relacionamento;
                                Contexto.SaveChanges();
                            }

                            // caminhoTxt already carries the folder as returned by
                            // GetFileSystemEntries, and when it is rooted Path.Combine returns it
                            // unchanged. The file is deleted here also when the rebuild was
                            // skipped because the note was already transmitted.
                            GerenciadorArquivos.DeletarArquivo(Path.Combine(caminhoImportacao, caminhoTxt));
                            // With the NFC-e contingency parameter set to "S", the NFC-e is only
                            // printed, consumer copy and optionally the establishment copy, and
                            // left in contingency for later transmission.
                            if (modeloNfe == "65" && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_EMITIR_NFCE_CONTINGENCIA_PARA_DEPOIS_TRANSMITIR_SN) == "S")
                            {
                                if (NfeTxt.ide.tpImp == TpcnTipoImpressao.tiDANFENFCe)
                                {
                                    var geradorNfce = new GeradorDanfce(nfe, Contexto);
                                    geradorNfce.ImprimeDanfceTermica(false, "Via Consumidor");
                                    if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_EMITIR_VIA_ESTABELECIMENTO_NFCE_CONTINGENCIA_SN) == "S")
                                        geradorNfce.ImprimeDanfceTermica(false, "Via Estabelecimento");
                                }
                            }
                            else
                            {
                                // Any status found in "GRAVADA_EM CONTINGÊNCIA_TRANSMITIDA" opens
                                // the transmission dialog modally.
                                if ("GRAVADA_EM CONTINGÊNCIA_TRANSMITIDA".Contains(nfe.situ_nfe))
                                {
                                    var selecaoGeracaoXml = new SelecaoTransmissaoNFe(nfe, Contexto, AcaoNfe.TRANSMITIR, null, 0, 0, null, true, TipoManifestacaoNFe.Ciencia, null) { Owner = GetWindow(this) };
                                    // On close, a result containing "Sucesso" updates the status
                                    // to "EM CONTINGÊNCIA" or "TRANSMITIDA", depending on whether
                                    // it also mentions "Contingência", and an NFC-e whose file
                                    // asks for that print type gets its consumer copy printed.
                                    selecaoGeracaoXml.Closed += delegate
                                    {
                                        if (selecaoGeracaoXml.Resultado != null && selecaoGeracaoXml.Resultado.Contains("Sucesso"))
                                        {
                                            nfe.situ_nfe = (selecaoGeracaoXml.Resultado.Contains("Contingência") ? "EM CONTINGÊNCIA" : "TRANSMITIDA");
                                            Contexto.SaveChanges();
                                        }
                                        if (modeloNfe == "65" && NfeTxt.ide.tpImp == TpcnTipoImpressao.tiDANFENFCe)
                                        {
                                            var geradorNfce = new GeradorDanfce(nfe, Contexto);
                                            geradorNfce.ImprimeDanfceTermica(false, "Via Consumidor");
                                        }

                                    };
                                    // Exceptions from showing the dialog are swallowed so the loop
                                    // carries on with the next file.
                                    try
                                    {
                                        selecaoGeracaoXml.ShowDialog();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The message includes the inner exception when there is one. The text
                            // about setting Owner to a closed window is the one error kept silent,
                            // so it does not raise an alert.
                            var mensagemErro = "OCORREU UM ERRO DURANTE A CONVERSÃO da " + (modeloNfe == "65" ? "NFC-e" : "NF-e") + ".\nMensagem: " + ex.Message + "\n";
                            if (ex.InnerException != null) mensagemErro += ex.InnerException + "\n";
                            if (!mensagemErro.Contains("definir a propriedade Owner para uma Janela fechada"))
                                MensagemAlerta.Exibe(mensagemErro, CorFundo.Vermelho);
                        }
                    }
                    else
                    {
                        // The file is not deleted, so this alert repeats on every tick until the
                        // file is removed or corrected.
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", NÃO foi possível Converver o arquivo \n" + caminhoTxt + "\npara uma NF-e válida.", CorFundo.Vermelho);
                    }
                }

                // Handled after the main loop, so a note and its cancellation dropped in together
                // are stored before the cancellation runs.
                var entradasDirCanc = Directory.GetFileSystemEntries(caminhoImportacao, "*-can.TXT");
                foreach (var caminhoTxt in entradasDirCanc)
                {
                    var arquivoTxt = caminhoTxt.Split('\\').Last();

                    // The access key is the file name up to the first '_'.
                    var canc = new
                    {
                        chaveNfe = arquivoTxt.Split('_')[0]
                    };
                    // The whole file content is passed to the cancellation dialog as the
                    // cancellation data.
                    var sr = new StreamReader(caminhoTxt);
                    var dadosArquivo = sr.ReadToEnd();
                    sr.Close();
                    var registroNfe = Contexto.fiscal_nfe.FirstOrDefault(p => p.protNFe_infProt_chNFe == canc.chaveNfe);
                    if (registroNfe != null)
                    {
                        var selecaoCancelamento = new SelecaoTransmissaoNFe(registroNfe, Contexto, AcaoNfe.CANCELAR, dadosArquivo, 0, 0, null, true, TipoManifestacaoNFe.Ciencia, null);
                        selecaoCancelamento.Owner = Window.GetWindow(this);
                        selecaoCancelamento.Closed += delegate { };
                        selecaoCancelamento.ShowDialog();
                    }
                    // The cancellation file is deleted whether or not a note with that key was
                    // found.
                    GerenciadorArquivos.DeletarArquivo(caminhoTxt);
                }
            }
            finally
            {
                // Runs on normal completion and on every early return inside the try, so the
                // context is always released and polling resumes.
                if (Contexto != null) Contexto.Dispose();
                TemporizadorDeLeitura.Start();
            }

            // The timer is also restarted here when the pass finishes without an early return.
            TemporizadorDeLeitura.Start();
        }

        /// <summary>
        /// Close stops and releases the timer before the window closes, so no further pass is sent
        /// to a closed window.
        /// </summary>
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (TemporizadorDeLeitura != null)
                TemporizadorDeLeitura.Close();
            Close();
        }

        /// <summary>
        /// Escape is marked handled and acts as the cancel button.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// The owner window goes back to full opacity when this window loses focus and is dimmed to
        /// half while it is active; both handlers need Owner to be set.
        /// </summary>
        private void Window_Deactivated(object sender, EventArgs e)
        {
            Owner.Opacity = 1;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            Owner.Opacity = 0.5;
        }

        /// <summary>
        /// Runs passes back to back on the UI thread, each followed by a five-second prompt.
        /// Choosing the button the prompt reports as Acima3 ends the loop and shows the start and
        /// cancel buttons again.
        /// </summary>
        private void iniciarButton_OnClick(object sender, RoutedEventArgs e)
        {
            var conversaoLoop = true;
            while (conversaoLoop)
            {
                ProcessarConversaoTxtNfe();
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Pausa de 5 segundos para reiniciar a Conversão...", CorFundo.Amarela, BotoesVisiveis.Cancelar, 5) == BotaoSelecao.Acima3)
                {
                    conversaoLoop = false;
                    iniciarButton.Visibility = Visibility.Visible;
                    cancelarButton.Visibility = Visibility.Visible;
                }
            }
        }
    }
}
