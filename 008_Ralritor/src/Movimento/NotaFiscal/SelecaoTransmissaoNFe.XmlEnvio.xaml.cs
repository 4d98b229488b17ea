/*
 * Validates the nota fiscal held in NFe and writes it, element by element, to the XML file at
 * PathXml with an XmlTextWriter, returning true only after the whole document is written.
 * GeraXMLEnvioNFe first gathers header and recipient errors into erros and stops before any file
 * exists if there are any. For a note not yet TRANSMITIDA it then refreshes dates and the
 * recipient snapshot on the entity, and later it changes item discounts, ANP data and payment
 * values, so the method both reads and changes NFe. The item loop writes the product and tax
 * groups while summing monophasic and UF-destination amounts for the total group. Any later
 * failure appends to Resultado and returns false; finally closes the partly written file.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using System.Diagnostics;
using Ralritor.Utilitarios;
using Titanium.Utilitarios;
using System.Text;
using System.Xml.Serialization;
using Cash.Utilitarios;
using System.Data.Objects;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Utility;
using Unimake.Business.DFe.Xml.NFe;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Interaction logic for SelecaoTransmissaoNFe.xaml
    /// </summary>
    public partial class SelecaoTransmissaoNFe : Window
    {
        #region Métodos
        /// <summary>
        /// Returns false with the reason appended to Resultado, or true once the file is complete.
        /// The verification block runs before the try, so an exception raised there reaches the
        /// caller instead of becoming a message in Resultado.
        /// </summary>
        public bool GeraXMLEnvioNFe()
        {
            #region Verificações

            // A new list on every call, so errors from an earlier attempt do not carry over;
            // Resultado, by contrast, is only ever appended to.
            erros = new List<string>();

            // The emitter checks report a missing IE or tax regime but do not stop, so all
            // remaining rules are still evaluated and listed together.
            if (String.IsNullOrEmpty(NFe.ide_emit_ie))
                AddErro("Ausência da Inscrição Estadual do Emitente.\nCorrija o Cadastro da Empresa (Ambiente).");

            // Fails only when both identifiers are short after RemoveNaoNumeros: a CNPJ of at
            // least 14 digits or a CPF of at least 11 digits is enough on its own.
            if (TrataString.RemoveNaoNumeros(NFe.ide_emit_cnpj).Length < 14 && TrataString.RemoveNaoNumeros(NFe.ide_emit_cpf).Length < 11)
                AddErro("Inconsistência no CNPJ / CPF do Emitente.\nCorrija o Cadastro da Empresa (Ambiente).");

            if (String.IsNullOrEmpty(Emissor.sistema_empresa.codi_regime_tributario))
                AddErro("Ausência do Regime Tributário do Emitente.\nCorrija o Cadastro da Empresa (Ambiente).");

            // destinatario may be null; every check below guards it with a null test or ?., and
            // the state calculation treats a null relationship as the emitter's own state.
            geral_relacionamento destinatario = NFe.geral_relacionamento_destinatario;

            // The emitting company must have a municipality here, since this line runs before the
            // try and dereferences it directly.
            string estado_empresa_emitente = NFe.sistema_empresa_emitente.sistema_municipio.esta_municipio;

            // Three cases: no relationship gives the emitter's state, so the note counts as
            // in-state; codi_municipio -1 yields "EX", which later selects idEstrangeiro, the
            // foreign address and the exporta group; otherwise the relationship's municipality
            // state, or null when it has no municipality.
            string estado_empresa_destinatario = (destinatario != null ? (destinatario.codi_municipio != -1 ? destinatario.sistema_municipio?.esta_municipio : "EX") : estado_empresa_emitente);

            // Recipient rules are enforced only while the note can still change (not TRANSMITIDA)
            // and only for finNFe "1"; other purposes and regeneration of a transmitted note go
            // straight to the error check.
            if (NFe.situ_nfe != "TRANSMITIDA" && NFe.ide_finNFe == "1")
            {
                // The test is strictly greater: an NFC-e of exactly 1000.00 is not checked, while
                // 1000.01 requires an identified buyer.
                if (NFe.total_ICMSTot_vNF > 1000 && NFe.ide_mod == "65") // Só NFC-e
                {
                    bool naoInformouNome = String.IsNullOrEmpty(NFe.ide_dest_cpf) && String.IsNullOrEmpty(NFe.ide_dest_cnpj);

                    // A name equal to any relationship whose nume_codigo_reduzido is below 11
                    // counts as not informed, the same reserved range the NF-e message below
                    // refers to. Example: a CPF typed on the note with the name of such a record
                    // still fails.
                    bool informouNomeAntigo = Contexto.geral_relacionamento.Where(p => p.nume_codigo_reduzido < 11).
                        Any(q => q.nome_razao_social == NFe.ide_dest_xNome);

                    if (naoInformouNome || informouNomeAntigo)
                        AddErro("A SEFAZ exige o Nome e CPF/CNPJ do Destinatário de NFC-e acima de R$ 1.000,00");
                }

                // Only a model 55 note whose recipient is not another system company goes through
                // these checks; each failed rule adds its own message so the user sees every
                // problem at once.
                if (NFe.sistema_empresa_destinatario == null && NFe.ide_mod == "55")
                {
                    // A null destinatario triggers this message, and the following checks then
                    // also add the bairro, street, municipality and CEP messages, since a missing
                    // relationship has none of them.
                    if (destinatario == null || destinatario.nume_codigo_reduzido < 11)
                        AddErro("O Destinatário de NF-e NÃO pode ter Código Reduzido menor que 11 (Reservado pelo Sistema)");

                    if (String.IsNullOrEmpty(destinatario?.ende_bairro))
                        AddErro("Falta informar o Bairro no Endereço do Destinatário.");

                    if (String.IsNullOrEmpty(destinatario?.ende_logradouro))
                        AddErro("Falta informar o Endereço do Destinatário.");

                    if (estado_empresa_destinatario != "EX" && (destinatario == null || destinatario.sistema_municipio == null))
                        AddErro("Falta informar o Município/UF do Endereço do Destinatário.");

                    // The CEP rule checks length only; ?? "" turns a missing value into length 0
                    // so it fails. Foreign recipients (EX) are exempt.
                    if (estado_empresa_destinatario != "EX" && ((destinatario?.ende_cep ?? "").Length < 8))
                        AddErro("CEP inválido no Endereço do Destinatário.");

                    // The CPF length is taken from the stored text as it is, without removing any
                    // formatting characters.
                    if (destinatario != null && destinatario.tipo_fisica_juridica == "F" && (destinatario.nume_cpf == null || destinatario.nume_cpf.Length < 11))
                            AddErro("O CPF do Destinatário não foi informado corretamente.");

                    // Foreign legal entities (EX) skip the CNPJ rule, whereas the CPF rule above
                    // applies whatever the state.
                    if (destinatario != null && destinatario.tipo_fisica_juridica == "J" && estado_empresa_destinatario != "EX" && (destinatario.nume_cnpj == null || destinatario.nume_cnpj.Length < 14))
                            AddErro("O CNPJ do Destinatário não foi informado corretamente.");
                }
            }

            // Errors are reported together, one per line; nothing has been written to disk on this
            // path because the file is only created further down.
            if (erros.Any())
            {
                Resultado += String.Join("\n", erros);
                return false;
            }

            #endregion

            #region Gera o XML da NF

            // Declared before the try so that both catch and finally can close it after an
            // exception or an early return.
            XmlTextWriter xw = null;

            // Transmitted notes keep their stored dates, time and key; only a note still open gets
            // today's date and the current time, so regenerating a transmitted note reproduces the
            // same dhEmi.
            if(!NFe.situ_nfe.Equals("TRANSMITIDA"))
            {
                // Emission, exit/entry and SPED dates all receive the same date at midnight; the
                // time of day is kept separately in ide_hSaiEnt and added back when dhEmi is
                // written.
                NFe.ide_dEmi     = NFe.ide_dSaiEnt = NFe.data_sped = System.DateTime.Today;
                // The seconds are dropped from the time.
                NFe.ide_hSaiEnt = System.TimeSpan.FromMinutes(System.Math.Floor(System.DateTime.Now.TimeOfDay.TotalMinutes));

                // Called only after the date and time fields have been refreshed, and skipped for
                // transmitted notes; the Id attribute below reads protNFe_infProt_chNFe as stored
                // on the entity.
                GeradorNFe.MontaChave(NFe);
            }

            try
            {
                // Payment modality 90 marks notes without payment: any payment with it suppresses
                // the cobr group and makes pag carry a single zero-value detPag with tPag "90".
                int codigoSemPagamento = 90;
                // After the item loop, cfop holds the value of the last item processed, and the
                // pag section tests it; it keeps its initial value when the note has no items.
                string cfop = "";
                // Creates the file at PathXml, replacing any existing one; from here on every
                // return false leaves the part already written, which finally closes.
                xw = new XmlTextWriter(PathXml, Encoding.UTF8);
                // en-US makes every String.Format below use a decimal point whatever the machine's
                // regional settings; for example 1234.5 with {0:#########0.00} becomes 1234.50.
                CultureInfo culture = new CultureInfo("en-US");
                // tipoIe classifies the operation as "E", "I" or "N"; it drives idDest and, for
                // each item, which of the three CFOP columns is written.
                string tipoIe = "";

                // NFC-e is always "E". For model 55, no destination municipality gives "N"; "I"
                // needs different states, no counter pickup, no item whose interstate CFOP is
                // 5667, and either no item whose interstate CFOP is contained in the text
                // 6102_6404 or a login whose AtividadePostoCombustivel flag is off. Example:
                // different states with one 6102 item under that flag falls through to "E".
                if (NFe.ide_mod == "65")
                    tipoIe = "E";
                else if (NFe.sistema_municipio_destinatario == null)
                    tipoIe = "N";
                else if (estado_empresa_emitente != estado_empresa_destinatario && !NFe.stat_retirada_balcao && !NFe.fiscal_nfe_item.Any(p => p.fiscal_cfop.cfop_interestadual == "5667") &&
                            (!NFe.fiscal_nfe_item.Any(p => "6102_6404".Contains(p.fiscal_cfop.cfop_interestadual)) || !Titanium.Login.AtividadePostoCombustivel))
                    tipoIe = "I";
                else
                    tipoIe = "E";

                xw.Formatting = System.Xml.Formatting.Indented;

                // Writes the XML declaration using the UTF-8 encoding given to the writer's
                // constructor.
                xw.WriteStartDocument();

                xw.WriteStartElement("NFe");

                // Written as an attribute named xmlns so NFe carries the default namespace; the
                // child elements are written without a prefix and belong to it.
                xw.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

                xw.WriteStartElement("infNFe");

                xw.WriteAttributeString("versao", "4.00");

                // Id joins the literal NFe with protNFe_infProt_chNFe, which is only rebuilt above
                // for notes not yet transmitted.
                xw.WriteAttributeString("Id", "NFe" + NFe.protNFe_infProt_chNFe);

                xw.WriteStartElement("ide");

                xw.WriteElementString("cUF", NFe.ide_cUF);

                xw.WriteElementString("cNF", NFe.ide_cNF);
                // natOp loses accents and is cut to 60 characters in a local copy; the entity
                // field keeps its original text.
                string ide_natOp = TrataString.Trunca(TrataString.RemoveAcentos(NFe.ide_natOp), 60);

                xw.WriteElementString("natOp", ide_natOp);

                // tpImp is stored back on the entity as well as written: "1" for model 55 and "4"
                // for any other model.
                NFe.ide_tpImp = NFe.ide_mod == "55" ? "1" : "4";
                
                xw.WriteElementString("mod", NFe.ide_mod);
                
                // Parsing through Int16 drops leading zeros, so a stored series "001" is written
                // as 1; a non-numeric series throws and ends in the catch.
                xw.WriteElementString("serie", (Int16.Parse(NFe.ide_serie)).ToString());

                xw.WriteElementString("nNF", NFe.ide_nNF.ToString());

                // Date plus the truncated time, with zzz appending the local UTC offset; a time of
                // 14:37 is written as yyyy-MM-ddT14:37:00 followed by an offset such as -03:00.
                xw.WriteElementString("dhEmi", ((DateTime)NFe.ide_dEmi).Add((TimeSpan)NFe.ide_hSaiEnt).ToString("yyyy-MM-ddTHH:mm:sszzz"));

               xw.WriteElementString("tpNF", NFe.ide_tpNF);

                // NFC-e always writes idDest "1"; otherwise "N" maps to "3", "I" to "2" and "E" to
                // "1".
                if (NFe.ide_mod == "65")
                    xw.WriteElementString("idDest", "1");
                else
                    xw.WriteElementString("idDest", (tipoIe == "N" ? "3" : (tipoIe == "I" ? "2" : "1")));

                xw.WriteElementString("cMunFG", NFe.ide_codi_cMunFG.ToString());

                xw.WriteElementString("tpImp", NFe.ide_tpImp);

                xw.WriteElementString("tpEmis", NFe.ide_tpEmis);

                xw.WriteElementString("cDV", NFe.ide_cDV);

                xw.WriteElementString("tpAmb", NFe.ide_tpAmb);

                xw.WriteElementString("finNFe", NFe.ide_finNFe);

                // A note without a relationship is treated as a legal entity ("J"); this default
                // affects indFinal, the CNPJ/CPF snapshot and indIEDest below.
                string tipo_destinatario = NFe.geral_relacionamento_destinatario == null ? "J" : NFe.geral_relacionamento_destinatario.tipo_fisica_juridica;

                if (NFe.ide_mod == "65")
                {
                    xw.WriteElementString("indFinal", "1");
                }
                else
                {
                     
                    // For legal entities and finNFe 2, 3 or 4, indFinal is "1" when the recipient
                    // IE is empty or contains ISEN and "0" when a real IE is present; natural
                    // persons always get "1". Example: IE "ISENTO" gives "1", IE "123456" gives
                    // "0".
                    if (tipo_destinatario == "J" || "234".Contains(NFe.ide_finNFe))
                    {
                        xw.WriteElementString("indFinal", !(!String.IsNullOrEmpty(NFe.ide_dest_ie) && !NFe.ide_dest_ie.Contains("ISEN")) ? "1" : "0");
                    }
                    else
                    {
                        xw.WriteElementString("indFinal", "1");
                    }

                    // Foreign recipients and finNFe 2, 3 or 4 overwrite tipo_operacao_presencial
                    // with "0" on the entity before indPres is written below.
                    if (estado_empresa_destinatario == "EX" || "234".Contains(NFe.ide_finNFe))
                        NFe.tipo_operacao_presencial = "0";
                }

                // indPres comes from the entity, possibly just overwritten by the model 55 branch
                // above.
                xw.WriteElementString("indPres", NFe.tipo_operacao_presencial);

                // indIntermed is emitted only for tpNF "1" with indPres among 2, 3, 4 or 9, and
                // always as "0"; the comma-separated text is searched with Contains.
                if(NFe.ide_tpNF == "1" && "2,3,4,9".Contains(NFe.tipo_operacao_presencial))
                {
                    xw.WriteElementString("indIntermed", "0");
                }

                xw.WriteElementString("procEmi", NFe.ide_procEmi);
                // Identificação da versão do sistema emissor da NF-e
                NFe.ide_verProc = TrataString.Trunca(Titanium.Login.NomeSistema + " Tit " + Titanium.Login.VersaoSistema.Split('d')[0].Replace("Versão ", "v"), 20).Trim();
                // verProc is the login's system name, " Tit " and the part of VersaoSistema before
                // its first lowercase d, with "Versão " shortened to "v", then cut to 20
                // characters and trimmed; the same value is stored in ide_verProc.
                xw.WriteElementString("verProc", NFe.ide_verProc);

                // Every referenced document that has an access key becomes its own NFref/refNFe,
                // whatever its mode_doc_ref; the mode-based blocks below then add mode 01 and 04
                // documents again by their fields.
                foreach (fiscal_nfe_doc_referenciado item in NFe.fiscal_nfe_doc_referenciado)
                {
                    // Essa NFe referencia outra NFe ?
                    if (!String.IsNullOrEmpty(item.nume_chave_nfe_referenciada))
                    {
                        xw.WriteStartElement("NFref");

                        xw.WriteElementString("refNFe", (item.nume_chave_nfe_referenciada));

                        xw.WriteEndElement();
                    }
                }

                // Referenciando NFs ?
                if (NFe.fiscal_nfe_doc_referenciado.Any(p => p.mode_doc_ref == "01"))
                {
                    // All mode 01 documents share a single NFref/refNF pair opened here; each
                    // document's cUF, AAMM, CNPJ, mod, serie and nNF are written one after another
                    // inside it.
                    xw.WriteStartElement("NFref");
                    xw.WriteStartElement("refNF");

                    foreach (fiscal_nfe_doc_referenciado item in NFe.fiscal_nfe_doc_referenciado.Where(p => p.mode_doc_ref == "01"))
                    {
                        // The UF abbreviation goes through ConversorUfCodigo with the other three
                        // Convert arguments null, and the result's ToString is written as cUF.
                        xw.WriteElementString("cUF", new ConversorUfCodigo().Convert(item.emit_nf_ref_uf, null, null, null).ToString());

                        // AAMM takes two characters from index 5 and two from index 0 of
                        // emis_nf_ref_mes_ano, so a value shaped MM/YYYY yields the last two year
                        // digits followed by the month; a shorter string throws into the catch.
                        xw.WriteElementString("AAMM", item.emis_nf_ref_mes_ano.Substring(5, 2) + item.emis_nf_ref_mes_ano.Substring(0, 2));

                        xw.WriteElementString("CNPJ", item.emit_nf_ref_cnpj);

                        xw.WriteElementString("mod", "01");

                        xw.WriteElementString("serie", item.seri_nf_ref);

                        xw.WriteElementString("nNF", (item.nume_nf_ref).ToString());
                    }

                    xw.WriteEndElement();
                    xw.WriteEndElement();
                }

                // Referenciando NFPs ?
                if (NFe.fiscal_nfe_doc_referenciado.Any(p => p.mode_doc_ref == "04"))
                {
                    // Mode 04 references follow the same single-wrapper pattern, adding IE and
                    // preferring CNPJ over CPF; when both are empty neither element is written.
                    xw.WriteStartElement("NFref");
                    xw.WriteStartElement("refNFP");

                    foreach (fiscal_nfe_doc_referenciado item in NFe.fiscal_nfe_doc_referenciado.Where(p => p.mode_doc_ref == "04"))
                    {
                        xw.WriteElementString("cUF", new ConversorUfCodigo().Convert(item.emit_nf_ref_uf, null, null, null).ToString());

                        xw.WriteElementString("AAMM", item.emis_nf_ref_mes_ano.Substring(5, 2) + item.emis_nf_ref_mes_ano.Substring(0, 2));

                        if (!String.IsNullOrEmpty(item.emit_nf_ref_cnpj))
                            xw.WriteElementString("CNPJ", item.emit_nf_ref_cnpj);
                        else if (!String.IsNullOrEmpty(item.emit_nf_ref_cpf))
                            xw.WriteElementString("CPF", item.emit_nf_ref_cpf);

                        xw.WriteElementString("IE", item.emit_nf_ref_ie);

                        xw.WriteElementString("mod", "04");

                        xw.WriteElementString("serie", item.seri_nf_ref);

                        xw.WriteElementString("nNF", (item.nume_nf_ref).ToString());
                    }

                    xw.WriteEndElement();
                    xw.WriteEndElement();
                }

                // Closes ide; emit follows as its sibling inside infNFe.
                xw.WriteEndElement();

                #region Grupo de Informações do Emitente da NFe

                xw.WriteStartElement("emit");

                // CNPJ is written whenever it is present; CPF is written only when the CNPJ field
                // is null or empty.
                if (!String.IsNullOrEmpty(NFe.ide_emit_cnpj))
                    xw.WriteElementString("CNPJ", NFe.ide_emit_cnpj);
                else
                {
                    xw.WriteElementString("CPF", NFe.ide_emit_cpf);
                }

                // Name and trade name are cut to 60 characters after accent removal; the address
                // lines below are only stripped of accents, not truncated.
                xw.WriteElementString("xNome", TrataString.Trunca(TrataString.RemoveAcentos(NFe.ide_emit_xNome),60));

                xw.WriteElementString("xFant", TrataString.Trunca(TrataString.RemoveAcentos(NFe.ide_emit_xFant), 60));

                xw.WriteStartElement("enderEmit");

                xw.WriteElementString("xLgr", TrataString.RemoveAcentos(NFe.ide_emit_xLgr));

                xw.WriteElementString("nro", TrataString.RemoveAcentos(NFe.ide_emit_nro));

                xw.WriteElementString("xBairro", TrataString.RemoveAcentos(NFe.ide_emit_xBairro));

                xw.WriteElementString("cMun", NFe.sistema_municipio_emitente.codi_ibge ?? "");

                xw.WriteElementString("xMun", TrataString.RemoveAcentos(NFe.sistema_municipio_emitente.nome_municipio.ToUpper()) ?? "");

                xw.WriteElementString("UF", estado_empresa_emitente ?? "");

                xw.WriteElementString("CEP", NFe.ide_emit_cep);

                // The emitter's country is constant; only the foreign-recipient branch below
                // writes a different cPais and xPais.
                xw.WriteElementString("cPais", "1058");

                xw.WriteElementString("xPais", "BRASIL");

                xw.WriteEndElement();

                // The IE is written with every non-digit removed, while the check at the start
                // only tested that it is not empty.
                xw.WriteElementString("IE", TrataString.RemoveNaoNumeros(NFe.ide_emit_ie));

                xw.WriteElementString("CRT", NFe.ide_emit_crt);

                // Final do Grupo de Informações do Emitente da NFe
                xw.WriteEndElement();

                #endregion

                #region Identificação do Destinatário nas NF-e, modelo 55 ou 65 (id 04):

                // NF modelo 55 ou destinatário com CNPJ/CPF preenchido
                if ((NFe.ide_mod == "55" || (destinatario?.nume_codigo_reduzido > 10 && (!String.IsNullOrEmpty(destinatario.nume_cnpj) || !String.IsNullOrEmpty(destinatario.nume_cpf))))
                    || (destinatario != null && (!String.IsNullOrEmpty(destinatario.nume_cnpj)  || !String.IsNullOrEmpty(destinatario.nume_cpf))))
                {
                    #region Grupo de Dados do Destinatrio da NF-e

                    // Reached for every model 55 note and for other models whenever the linked
                    // relationship has a CNPJ or CPF; an NFC-e buyer typed only on the note falls
                    // to the else-if branch further down.
                    xw.WriteStartElement("dest");

                    // While the note is open, the recipient snapshot on the entity is refreshed
                    // from the relationship; a transmitted note keeps the snapshot it was sent
                    // with, so later edits to the relationship do not reach its regenerated XML.
                    if (NFe.situ_nfe != "TRANSMITIDA" && destinatario != null)
                    {
                        NFe.ide_dest_xNome = TrataString.Trunca(destinatario.nome_razao_social, 60);

                        // Only one of CNPJ and CPF is refreshed, chosen by tipo_fisica_juridica;
                        // the other keeps whatever value was stored before.
                        if (tipo_destinatario.Equals("J"))
                            NFe.ide_dest_cnpj = destinatario.nume_cnpj;
                        else
                            NFe.ide_dest_cpf = destinatario.nume_cpf;

                        // IE normalisation: empty stays "", anything containing ISEN becomes
                        // "ISENTO", otherwise only the digits are kept, so "123.456.789" becomes
                        // "123456789".
                        NFe.ide_dest_ie     = String.IsNullOrEmpty(destinatario.nume_ie) ? "" : destinatario.nume_ie.Contains("ISEN") ? "ISENTO" : TrataString.RemoveNaoNumeros(destinatario.nume_ie);
                        NFe.ide_dest_xLgr   = TrataString.Trunca(destinatario.ende_logradouro, 60);
                        NFe.ide_dest_xCpl   = destinatario.ende_complemento;
                        // A missing house number is stored as "SN", and the nro element below
                        // applies the same default.
                        NFe.ide_dest_nro    = String.IsNullOrEmpty(destinatario.ende_nume) ? "SN" : destinatario.ende_nume;
                        NFe.ide_dest_xBairro = destinatario.ende_bairro;
                        NFe.ide_dest_cep    = destinatario.ende_cep;

                        NFe.ide_dest_codi_municipio = destinatario.codi_municipio;
                    }

                    // Identification order: foreign recipients get idEstrangeiro from the digits
                    // of the relationship's IE; otherwise CNPJ only when it has exactly 14
                    // characters, else CPF only when it has exactly 11. When neither length
                    // matches, no identifier element is written.
                    if (estado_empresa_destinatario == "EX")
                        xw.WriteElementString("idEstrangeiro", TrataString.RemoveNaoNumeros(NFe.geral_relacionamento_destinatario.nume_ie));
                    else if (!string.IsNullOrEmpty(NFe.ide_dest_cnpj) && NFe.ide_dest_cnpj.Length == 14)
                        xw.WriteElementString("CNPJ", NFe.ide_dest_cnpj);
                    else if (!string.IsNullOrEmpty(NFe.ide_dest_cpf) && NFe.ide_dest_cpf.Length == 11)
                        xw.WriteElementString("CPF", NFe.ide_dest_cpf);

                    xw.WriteElementString("xNome", TrataString.RemoveAcentos(NFe.ide_dest_xNome));

                    // The whole enderDest group is skipped when street or neighbourhood is empty.
                    if (!string.IsNullOrEmpty(NFe.ide_dest_xLgr) && !string.IsNullOrEmpty(NFe.ide_dest_xBairro))
                    {
                        xw.WriteStartElement("enderDest");

                        xw.WriteElementString("xLgr", TrataString.RemoveAcentos(NFe.ide_dest_xLgr));

                        xw.WriteElementString("nro", string.IsNullOrEmpty(NFe.ide_dest_nro) ? "SN" : TrataString.RemoveAcentos(NFe.ide_dest_nro));

                        xw.WriteElementString("xBairro", TrataString.RemoveAcentos(NFe.ide_dest_xBairro));

                        // Foreign recipients get constant municipality, UF EX and the
                        // relationship's country code and name; their CEP is written only when
                        // present.
                        if (estado_empresa_destinatario == "EX")
                        {
                            xw.WriteElementString("cMun", "9999999");

                            xw.WriteElementString("xMun", "EXTERIOR");

                            xw.WriteElementString("UF", "EX");

                            if (!String.IsNullOrEmpty(NFe.ide_dest_cep))
                                xw.WriteElementString("CEP", NFe.ide_dest_cep);

                            xw.WriteElementString("cPais", NFe.geral_relacionamento_destinatario.codi_pais_exterior);

                            xw.WriteElementString("xPais", TrataString.RemoveAcentos(NFe.geral_relacionamento_destinatario.nome_pais_exterior));
                        }
                        else
                        {
                            // The municipality is looked up by ide_dest_codi_municipio with First,
                            // which throws when no row matches and sends the run to the catch.
                            sistema_municipio municipio_destinatario = Contexto.sistema_municipio.Where(p => p.codi_municipio == NFe.ide_dest_codi_municipio).First();

                            xw.WriteElementString("cMun", municipio_destinatario.codi_ibge);

                            xw.WriteElementString("xMun", TrataString.RemoveAcentos(municipio_destinatario.nome_municipio.ToUpper()));

                            xw.WriteElementString("UF", estado_empresa_destinatario);

                            xw.WriteElementString("CEP", NFe.ide_dest_cep);

                            xw.WriteElementString("cPais", "1058");

                            xw.WriteElementString("xPais", "BRASIL");
                        }

                        // The relationship's primary phone is preferred, then the destination
                        // company's; only digits are written and the element is omitted when
                        // neither has one.
                        if (NFe.geral_relacionamento_destinatario != null && !String.IsNullOrWhiteSpace(NFe.geral_relacionamento_destinatario.fone_primario))
                            xw.WriteElementString("fone", TrataString.RemoveNaoNumeros(NFe.geral_relacionamento_destinatario.fone_primario));
                        else if(NFe.sistema_empresa_destinatario != null && !String.IsNullOrWhiteSpace(NFe.sistema_empresa_destinatario.fone_primario))
                            xw.WriteElementString("fone", TrataString.RemoveNaoNumeros(NFe.sistema_empresa_destinatario.fone_primario));

                        xw.WriteEndElement();
                    }

                    // "9" for a natural person without IE, for any IE containing ISENT, for NFC-e
                    // and for foreign recipients; otherwise "2" when the IE contains ISEN, "9"
                    // when it is empty and "1" for a real number. The normalised value ISENTO
                    // contains ISENT and therefore yields "9".
                    xw.WriteElementString("indIEDest", (tipo_destinatario == "F" && String.IsNullOrEmpty(NFe.ide_dest_ie)) || NFe.ide_dest_ie.Contains("ISENT") || NFe.ide_mod == "65" || estado_empresa_destinatario == "EX" ? "9" : (NFe.ide_dest_ie.Contains("ISEN") ? "2" : (String.IsNullOrEmpty(NFe.ide_dest_ie) ? "9" : "1")));

                    // The IE element accompanies only the case of a real number: in-country,
                    // non-empty, not containing ISENT and not NFC-e.
                    if (estado_empresa_destinatario != "EX" && !String.IsNullOrEmpty(NFe.ide_dest_ie) && !NFe.ide_dest_ie.Contains("ISENT") && NFe.ide_mod != "65")
                        xw.WriteElementString("IE", TrataString.RemoveNaoNumeros(NFe.ide_dest_ie));

                    xw.WriteEndElement();
                    #endregion

                    #region Entrega

                    // For counter pickup by an out-of-state buyer, an entrega group carries the
                    // emitter's own identification and address.
                    if (estado_empresa_emitente != estado_empresa_destinatario && NFe.stat_retirada_balcao)
                    {
                        xw.WriteStartElement("entrega");

                        if (!String.IsNullOrEmpty(NFe.ide_emit_cnpj))
                            xw.WriteElementString("CNPJ", NFe.ide_emit_cnpj);
                        else
                            xw.WriteElementString("CPF", NFe.ide_emit_cpf);
                        
                        xw.WriteElementString("xLgr", TrataString.RemoveAcentos(NFe.ide_emit_xLgr));

                        xw.WriteElementString("nro", TrataString.RemoveAcentos(NFe.ide_emit_nro));
                        
                        xw.WriteElementString("xBairro", TrataString.RemoveAcentos(NFe.ide_emit_xBairro));

                        xw.WriteElementString("cMun", NFe.sistema_municipio_emitente.codi_ibge ?? "");

                        xw.WriteElementString("xMun", TrataString.RemoveAcentos(NFe.sistema_municipio_emitente.nome_municipio.ToUpper()) ?? "");

                        xw.WriteElementString("UF", estado_empresa_emitente ?? "");

                        xw.WriteEndElement();
                    }

                    // A stored delivery place adds an entrega group from its first row only; its
                    // municipality comes from FirstOrDefault, so a missing one throws at cMun and
                    // ends in the catch.
                    if (NFe.fiscal_nfe_local_entrega.Any())
                    {
                        fiscal_nfe_local_entrega localEntregaExistente = NFe.fiscal_nfe_local_entrega.First();
                        sistema_municipio municipio = Contexto.sistema_municipio.Where(p => p.codi_municipio == localEntregaExistente.codi_municipio).FirstOrDefault();
                        
                        xw.WriteStartElement("entrega");

                        if (!String.IsNullOrEmpty(localEntregaExistente.nume_cnpj))
                            xw.WriteElementString("CNPJ", localEntregaExistente.nume_cnpj);
                        else
                            xw.WriteElementString("CPF", localEntregaExistente.nume_cpf);

                        xw.WriteElementString("xLgr", TrataString.RemoveAcentos(localEntregaExistente.ende_logradouro));

                        xw.WriteElementString("nro", TrataString.RemoveAcentos(localEntregaExistente.ende_nume));

                        xw.WriteElementString("xBairro", TrataString.RemoveAcentos(localEntregaExistente.ende_bairro));

                        xw.WriteElementString("cMun", municipio.codi_ibge);

                        xw.WriteElementString("xMun", TrataString.RemoveAcentos(municipio.nome_municipio.ToUpper()) ?? "");

                        xw.WriteElementString("UF", municipio.esta_municipio);

                        xw.WriteEndElement();
                    }
                    #endregion
                }
                else if (!string.IsNullOrEmpty(NFe.ide_dest_cnpj) || !string.IsNullOrEmpty(NFe.ide_dest_cpf))
                // Modelo 65
                {
                    // An NFC-e buyer identified only on the note gets CNPJ when present, else CPF,
                    // plus the name; no address is written.
                    xw.WriteStartElement("dest");

                    if (!string.IsNullOrEmpty(NFe.ide_dest_cnpj))
                        xw.WriteElementString("CNPJ", NFe.ide_dest_cnpj);
                    else
                        xw.WriteElementString("CPF", NFe.ide_dest_cpf);

                    xw.WriteElementString("xNome", TrataString.RemoveAcentos(NFe.ide_dest_xNome));

                    // Model 55 notes never reach this branch, so for model 65 the NFe.ide_mod test
                    // always makes indIEDest "9".
                    xw.WriteElementString("indIEDest", (tipo_destinatario == "F" && (String.IsNullOrEmpty(NFe.ide_dest_ie) || NFe.ide_dest_ie.Contains("ISENT"))) ||
                        (NFe.ide_mod == "65") ? "9" : (NFe.ide_dest_ie.Contains("ISEN") ? "2" : "1"));

                    xw.WriteEndElement();
                }
                #endregion

                #region Totais - NÃO MEXER

                // Running totals for the item loop: ICMSTot_vDesc holds a header discount to
                // spread over the items and ICMSTot_vDescRateado what has been spread so far; the
                // rest sum UF-destination and monophasic ICMS amounts for the total group.
                decimal ICMSTot_vDesc = 0, ICMSTot_vDescRateado = 0, ICMSTot_vFCPUFDest = 0, ICMSTot_vICMSUFDest = 0, ICMSTot_vICMSMono = 0, ICMSTot_vICMSMonoReten = 0, ICMSTot_vICMSMonoRet = 0, ICMSTot_qBCMono = 0, ICMSTot_qBCMonoReten = 0, ICMSTot_qBCMonoRet = 0;

                // desconto is the discount already present on the items; the header discount is
                // spread only when the items carry none, so existing item discounts are left as
                // they are.
                decimal desconto = Math.Round(NFe.fiscal_nfe_item.Sum(p => p.valo_desconto) ?? 0,2);

                if (NFe.total_ICMSTot_vDesc > 0 && desconto == 0)
                    ICMSTot_vDesc = NFe.total_ICMSTot_vDesc ?? 0;    

                // Both parameters are read once for the emitting company; desativarValidacaoDoCest
                // is true when the parameter is anything other than "S".
                bool utilizaUnidadeDeMedidaComercial = GerenciadorParametros.ObterParametro(EmpresaEmitente, Parametros.E_UTILIZA_UNIDADE_DE_MEDIDA_COMERCIAL_DIFERENTE_DA_TRIBUTADA_SN) == "S";

                bool desativarValidacaoDoCest = GerenciadorParametros.ObterParametro(EmpresaEmitente, Parametros.E_DESATIVAR_VALIDACAO_DO_CEST_SN) != "S";

                // i numbers the det elements from 1 and is incremented only after the NCM and CFOP
                // checks, so while the discount is spread it still equals the current item's
                // position.
                int i = 1;

                // codi_regime_tributario "3" selects the CST tables below; any other value selects
                // the CSOSN tables.
                string cst_empresa = Emissor.sistema_empresa.codi_regime_tributario;
                string tipoTributarioPessoaJuridica = Emissor.sistema_empresa.tipo_tributacao_lucro;

                // Items are written in the collection's order; each det holds prod and imposto,
                // then the optional infAdProd and agropecuario.
                foreach (fiscal_nfe_item item in NFe.fiscal_nfe_item)
                {
                    if (ICMSTot_vDesc > 0)
                    {
                        // Each item gets a proportional share rounded to cents, stored on the item
                        // entity, and the last item absorbs the remainder. Example: 10.00 over
                        // items of 33.33, 33.33 and 33.34 (vProd 100.00) gives 3.33 each, 9.99
                        // spread, so the third becomes 3.34.
                        item.valo_desconto = Math.Round((ICMSTot_vDesc * (item.valo_total/NFe.total_ICMSTot_vProd)).Value,2);

                        ICMSTot_vDescRateado += (decimal)item.valo_desconto;

                        if (i == NFe.fiscal_nfe_item.Count && ICMSTot_vDesc != ICMSTot_vDescRateado)
                        {
                            item.valo_desconto += (ICMSTot_vDesc - ICMSTot_vDescRateado);
                        }
                    }

                    xw.WriteStartElement("det");

                    xw.WriteAttributeString("nItem", (i).ToString());

                    xw.WriteStartElement("prod");

                    xw.WriteElementString("cProd",  item.nume_codigo_barras_produto);

                    // A barcode counts as a GTIN only when VerificaDigitoEan accepts it and it
                    // starts with 789 or 790; otherwise SEM GTIN is written.
                    bool codigoEanValido = TrataString.VerificaDigitoEan(item.nume_codigo_barras_produto) && (item.nume_codigo_barras_produto.StartsWith("789") || item.nume_codigo_barras_produto.StartsWith("790"));

                    xw.WriteElementString("cEAN", codigoEanValido ? item.nume_codigo_barras_produto : "SEM GTIN");
                    
                    xw.WriteElementString("xProd", TrataString.RemoveAcentos(item.nome_produto));

                    // An item without NCM aborts the generation; returning inside the try still
                    // runs finally, which closes the partly written file.
                    if (String.IsNullOrEmpty(item.nume_ncm))
                    {
                        Resultado += "ERRO: O item " + item.nume_item + " :  " + item.nume_codigo_barras_produto + "-" + item.nome_produto + "\nEstá sem NCM ou com NCM inválido.\n";
                        return false;
                    }

                    // Short NCMs are padded on the left to 8 digits, so "1234567" becomes
                    // "01234567".
                    xw.WriteElementString("NCM", item.nume_ncm.PadLeft(8,'0'));

                    if (item.fiscal_cfop == null)
                    {
                        Resultado += "ERRO: Item:" + item.nume_item + " Produto " + item.ralritor_produto.codi_barras + " faltando CFOP.\n";
                        return false;
                    }

                    i++;

                    // CFOP per item: international for "N"; for "E" the in-state column unless
                    // this item meets the same interstate conditions used for tipoIe, which
                    // switches it to the interstate column; "I" always takes the interstate
                    // column. Example: an "E" note that differs in state because of a 6102 item
                    // under the fuel-station flag keeps cfop_estadual for that item.
                    cfop = tipoIe == "N" ? item.fiscal_cfop.cfop_internacional : (tipoIe == "E" && !(estado_empresa_emitente != estado_empresa_destinatario && !NFe.stat_retirada_balcao && (!"6404_6102".Contains(item.fiscal_cfop.cfop_interestadual) || !Titanium.Login.AtividadePostoCombustivel)) ? item.fiscal_cfop.cfop_estadual : item.fiscal_cfop.cfop_interestadual);

                    // The regime decides which situation table must be filled; a missing one
                    // aborts with the item number and the product barcode.
                    if (cst_empresa == "3" && item.fiscal_st_icms_nf == null)
                    {
                        Resultado += "ERRO: Item:" + item.nume_item + " Produto " + item.ralritor_produto.codi_barras + " faltando CST.\n";
                        return false;
                    }

                    if (cst_empresa != "3" && item.fiscal_st_csosn == null)
                        {
                        Resultado += "ERRO: Item:" + item.nume_item + " Produto " + item.ralritor_produto.codi_barras + " faltando CSOSN.\n";
                        return false;
                    }

                    // Only one of cst_icms and csosn is filled; the other stays "", which matches
                    // no case in the switch that reads it.
                    string cst_icms = cst_empresa == "3" ? item.fiscal_st_icms_nf.codi_situacao_tributaria : "";
                    string csosn = cst_empresa != "3" ? item.fiscal_st_csosn.codi_situacao_tributaria : "";

                    if (cst_icms == "61" && desativarValidacaoDoCest)
                    {
                        if (cst_empresa != "3")
                        {
                            if ("201_202_203_500".Contains(csosn) || (csosn == "900" && item.valo_icms_st > 0))
                            {
                                string retorno = String.Empty;
                                string cest = item.nume_ncm.PadLeft(8, '0');
                                int counter = cest.Length;

                                // Longest-prefix search: the padded NCM is shortened one digit at
                                // a time until fiscal_cest has a row for that prefix. Example:
                                // 22030000 tries 22030000, 2203000, 220300 and so on down to 2;
                                // the first hit supplies nume_cest, and no hit writes no CEST.
                                while (counter > 0)
                                {
                                    string numeroNcm = cest.Substring(0, counter );

                                    var codigoCest = Contexto.fiscal_cest.FirstOrDefault(p => p.nume_ncm == numeroNcm);

                                    if (codigoCest != null)
                                    {
                                        retorno = codigoCest.nume_cest;
                                        break;
                                    }
                                    counter--;
                                }

                                if (!String.IsNullOrEmpty(retorno))
                                {
                                    xw.WriteElementString("CEST", retorno);
                                }
                            }
                        }
                        else
                        {
                            // The CST branch runs the same longest-prefix CEST lookup for the
                            // listed CST codes and for 90 with a positive ST value.
                            if ("10_30_60_70".Contains(cst_icms) || (cst_icms == "90" && item.valo_icms_st > 0))
                            {
                                string retorno = String.Empty;
                                string cest = item.nume_ncm.PadLeft(8, '0');
                                int counter = cest.Length;

                                while (counter > 0)
                                {
                                    string numeroNcm = cest.Substring(0, counter );

                                    var codigoCest = Contexto.fiscal_cest.FirstOrDefault(p => p.nume_ncm == numeroNcm);

                                    if (codigoCest != null)
                                    {
                                        retorno = codigoCest.nume_cest;
                                        break;
                                    }
                                    counter--;
                                }

                                if (!String.IsNullOrEmpty(retorno))
                                {
                                    xw.WriteElementString("CEST", retorno);
                                }
                            }
                        }
                    }

                    // CFOP is written after the optional CEST, keeping the element order of prod.
                    xw.WriteElementString("CFOP", cfop);

                    // Value throws when the unit price is null, which ends in the catch.
                    decimal valo_unitario = item.valo_unitario.Value;

                    // When unit price times quantity, rounded to cents, misses the stored total by
                    // more than 0.01, the unit price is recomputed from the total to 10 decimals
                    // so vUnCom agrees with vProd. Example: qty 3, unit 3.30, total 10.00 gives
                    // 9.90, off by 0.10, so the unit becomes 3.3333333333.
                    if (valo_unitario > 0 && item.qtde_item > 0 && Math.Abs((item.valo_total ?? 0) - Math.Round((item.qtde_item * valo_unitario) ?? 0, 2)) > 0.01m)
                    {
                        valo_unitario = Math.Round((item.valo_total ?? 0) / (item.qtde_item ?? 0), 10);
                    }

                    xw.WriteElementString("uCom", TrataString.RemoveAcentos(item.unid_medida));

                    // Quantities are written with four decimals and unit prices with ten, so a
                    // quantity of 2.5 becomes 2.5000.
                    xw.WriteElementString("qCom", String.Format(culture, "{0:#########0.0000}", item.qtde_item));

                    xw.WriteElementString("vUnCom", String.Format(culture, "{0:#########0.0000000000}", valo_unitario));

                    xw.WriteElementString("vProd", String.Format(culture, "{0:#########0.00}", item.valo_total));

                    // cEANTrib uses the product's codi_barras, whereas cEAN used the item's
                    // barcode; both fall back to SEM GTIN under the same test.
                    xw.WriteElementString("cEANTrib", codigoEanValido ? item.ralritor_produto.codi_barras.ToString() : "SEM GTIN");

                    // With the parameter on and a tax unit set on the product, the taxable
                    // quantity is multiplied by qtde_unidade_nfe and the unit price divided by it.
                    // Example: 2 boxes at 24.00 with a factor of 12 give qTrib 24.0000 and vUnTrib
                    // 2.0000000000, still totalling 48.00.
                    if (utilizaUnidadeDeMedidaComercial && item.ralritor_produto.geral_unidade_medida_nfe != null)
                    {
                        xw.WriteElementString("uTrib", TrataString.RemoveAcentos(item.ralritor_produto.geral_unidade_medida_nfe.unid_medida));

                        xw.WriteElementString("qTrib", String.Format(culture, "{0:#########0.0000}", item.qtde_item * item.ralritor_produto.qtde_unidade_nfe));

                        xw.WriteElementString("vUnTrib", String.Format(culture, "{0:#########0.0000000000}", valo_unitario / item.ralritor_produto.qtde_unidade_nfe));
                    }
                    else
                    {
                        xw.WriteElementString("uTrib", TrataString.RemoveAcentos(item.unid_medida));

                        xw.WriteElementString("qTrib", String.Format(culture, "{0:#########0.0000}", item.qtde_item));

                        xw.WriteElementString("vUnTrib", String.Format(culture, "{0:#########0.0000000000}", valo_unitario));
                    }

                    // Freight, insurance, discount and other charges are written only when
                    // positive; the discount includes any share spread above.
                    if (item.valo_frete > 0)
                        xw.WriteElementString("vFrete", String.Format(culture, "{0:#########0.00}", item.valo_frete));

                    if (item.valo_seguro > 0)
                        xw.WriteElementString("vSeg", String.Format(culture, "{0:#########0.00}", item.valo_seguro));

                    if (item.valo_desconto > 0)
                        xw.WriteElementString("vDesc", String.Format(culture, "{0:#########0.00}", item.valo_desconto));

                    if (item.valo_outro > 0)
                        xw.WriteElementString("vOutro", String.Format(culture, "{0:#########0.00}", item.valo_outro));

                    // indTot is the constant "1" for every item.
                    xw.WriteElementString("indTot", "1");

                    // The purchase order reference needs both the order number and the order item
                    // number.
                    if (!String.IsNullOrEmpty(item.nume_pedido_compra) && item.qtde_item_pedido_compra != null)
                    {
                        xw.WriteElementString("xPed", item.nume_pedido_compra);
                        xw.WriteElementString("nItemPed", String.Format(culture, "{0:#########0}", item.qtde_item_pedido_compra));
                    }

                    // The import declaration group is written only for CFOP 3551 and only from the
                    // first DI row that has a number; its adi block always uses addition and
                    // sequence 1.
                    if (cfop == "3551")
                    {
                        if (item.fiscal_nfe_item_d_i.Any())
                        {
                            fiscal_nfe_item_d_i doc = item.fiscal_nfe_item_d_i.First();

                            if (!string.IsNullOrEmpty(doc.nume_d_i))
                            {
                                xw.WriteStartElement("DI");

                                xw.WriteElementString("nDI", doc.nume_d_i);

                                // Registration and clearance dates are cast from nullable, so a
                                // missing one throws into the catch.
                                xw.WriteElementString("dDI", ((DateTime)doc.data_registro_d_i).ToString("yyyy-MM-dd"));

                                xw.WriteElementString("xLocDesemb", doc.cida_desembaraco);

                                xw.WriteElementString("UFDesemb", doc.esta_uf_desembaraco);

                                xw.WriteElementString("dDesemb", ((DateTime)doc.data_desembaraco).ToString("yyyy-MM-dd"));

                                xw.WriteElementString("tpViaTransp", doc.tipo_via_transporte);

                                // vAFRMM is written only when tipo_via_transporte is "1".
                                if (doc.tipo_via_transporte == "1")
                                {
                                    xw.WriteElementString("vAFRMM", String.Format(culture, "{0:#########0.00}", doc.valo_afrmm));
                                }

                                xw.WriteElementString("tpIntermedio", doc.tipo_intermedio_importacao);

                                xw.WriteElementString("cExportador", doc.codi_exportador);

                                xw.WriteStartElement("adi");

                                xw.WriteElementString("nAdicao", "1");

                                xw.WriteElementString("nSeqAdic", "1");

                                xw.WriteElementString("cFabricante", doc.codi_fabricante);

                                xw.WriteEndElement();
                                xw.WriteEndElement();
                            }
                        }
                    }

                    // When the item has no ANP code, the product's ANP data is copied onto the
                    // item entity, not just into the XML.
                    if(item.ralritor_produto != null && !String.IsNullOrEmpty(item.ralritor_produto.nume_produto_anp) && String.IsNullOrEmpty(item.nume_codigo_anp))
                    {
                        item.nume_codigo_anp              = item.ralritor_produto.nume_produto_anp;
                        item.desc_produto_anp             = item.ralritor_produto.desc_produto_anp;
                        item.perc_mistura_biodiesel       = item.ralritor_produto.perc_mistura_biodiesel;
                        item.indi_importacao_combustivel  = item.ralritor_produto.indi_importacao_combustivel;
                        item.abre_uf_produtor_importador  = item.ralritor_produto.abre_uf_produtor_importador;
                    }

                    double status;
                    // The comb group is written only when the ANP code parses as a number greater
                    // than zero, so blank or non-numeric codes skip it.
                    if (double.TryParse(item.nume_codigo_anp, out status) && status > 0)
                    {
                        // Grupo de Informações do Combustível
                        xw.WriteStartElement("comb");
                        xw.WriteElementString("cProdANP", item.nume_codigo_anp);

                        xw.WriteElementString("descANP", item.desc_produto_anp);
                        // This one ANP code gets constant pGLP, pGNn and vPart values.
                        if (item.nume_codigo_anp == "210203001")
                        {
                            xw.WriteElementString("pGLP", String.Format(culture, "{0:#########0.0000}", 0));
                            xw.WriteElementString("pGNn", String.Format(culture, "{0:#########0.0000}", 100));
                            xw.WriteElementString("vPart", String.Format(culture, "{0:#########0.00}", 7.34m));
                        }
                        // UFCons prefers the item's consumption state and falls back to the
                        // emitter's.
                        xw.WriteElementString("UFCons", !String.IsNullOrEmpty(item.abre_uf_consumo) ? item.abre_uf_consumo : estado_empresa_emitente ?? "");

                        // A zero biodiesel percentage on the item is replaced by the product's;
                        // pBio is the percentage divided by 100, so 14 becomes 0.14.
                        if (item.perc_mistura_biodiesel == 0 && item.ralritor_produto != null){
                            item.perc_mistura_biodiesel = item.ralritor_produto.perc_mistura_biodiesel;

                        }

                        if (item.perc_mistura_biodiesel > 0)
                            xw.WriteElementString("pBio", String.Format(culture, "{0:#########0.00}", item.perc_mistura_biodiesel / 100));
                        
                        // An import indicator of 9 on the item is refreshed from the product;
                        // origComb follows only for non-NFC-e notes whose indicator is not 9, with
                        // pOrig constant at 100.
                        if (item.indi_importacao_combustivel == 9 && item.ralritor_produto != null){
                           item.indi_importacao_combustivel = item.ralritor_produto.indi_importacao_combustivel;
                           item.abre_uf_produtor_importador = item.ralritor_produto.abre_uf_produtor_importador;
                        }       

                        if (NFe.ide_mod != "65" && item.indi_importacao_combustivel != 9)
                        {
                            xw.WriteStartElement("origComb");
                            xw.WriteElementString("indImport",   item.indi_importacao_combustivel.ToString());
                            xw.WriteElementString("cUFOrig", new ConversorUfCodigo().Convert(item.abre_uf_produtor_importador, null, null, null).ToString());
                            xw.WriteElementString("pOrig", "100");
                            xw.WriteEndElement();
                        }
                        // Final do Grupo de Informações do Combustível
                        xw.WriteEndElement();
                    }

                    // Traceability uses the first rastro row only; its fabrication and expiry
                    // dates are cast from nullable.
                    if (item.fiscal_nfe_item_rastro_medicamento.Any())
                    {
                        fiscal_nfe_item_rastro_medicamento especificacaoProduto = item.fiscal_nfe_item_rastro_medicamento.First();

                        xw.WriteStartElement("rastro");
                        xw.WriteElementString("nLote", especificacaoProduto.nume_lote_produto);
                        xw.WriteElementString("qLote", String.Format(culture, "{0:#########0.000}", especificacaoProduto.qtde_produto_lote));
                        xw.WriteElementString("dFab", ((DateTime)especificacaoProduto.data_fabricacao).ToString("yyyy-MM-dd"));
                        xw.WriteElementString("dVal", ((DateTime)especificacaoProduto.data_vencimento).ToString("yyyy-MM-dd"));
                        xw.WriteEndElement();

                        // Grupo de Informações do detalhamento de Produtos e Serviços da NFe
                        int codigoNcmSemMascara = Int32.Parse(item.nume_ncm.PadLeft(8, '0').Substring(0, 4));

                        // The med group depends on the first four digits of the padded NCM lying
                        // between 3001 and 3006: NCM 30049099 gives 3004 and is included, 30070000
                        // gives 3007 and is not.
                        if (codigoNcmSemMascara > 3000 && codigoNcmSemMascara < 3007)
                        {
                            xw.WriteStartElement("med");
                            xw.WriteElementString("cProdANVISA", especificacaoProduto.nume_codigo_produto_anvisa);

                            // An ANVISA code containing ISENT adds the constant exemption reason
                            // after cProdANVISA.
                            if(especificacaoProduto.nume_codigo_produto_anvisa.Contains("ISENT"))
                                xw.WriteElementString("xMotivoIsencao", "medicamentoIsentoAnvisa");

                            xw.WriteElementString("vPMC", String.Format(culture, "{0:#########0.00}", especificacaoProduto.prec_maximo_consumidor));
                            xw.WriteEndElement();
                        }
                    }

                    // Closes prod; imposto follows as its sibling inside det.
                    xw.WriteEndElement();

                    #region Tributos incidentes no Produto ou Serviço

                    xw.WriteStartElement("imposto");

                    #region  ICMS ICMS00, ICMS10, ICMS20, ICMS40, ICMS51, ICMS60, ICMS70 e ICMS90
                    // Grupo de Informações do ICMS da Operação Própria e ST
                    xw.WriteStartElement("ICMS");

                    // cst60 is reset for each item; when case 60 writes ICMSST instead of ICMS60
                    // it also suppresses that item's ICMSUFDest group.
                    bool cst60 = false;

                    // Path for regimes other than "3": the CSOSN picks the ICMSSN group, and a
                    // CSOSN outside the listed cases leaves the ICMS element empty.
                    if (cst_empresa != "3")
                    {
                        switch (csosn)
                        {
                        case ("101"):
                            xw.WriteStartElement("ICMSSN" + csosn);

                            xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                            xw.WriteElementString("CSOSN", csosn);

                            xw.WriteElementString("pCredSN", String.Format(culture, "{0:###0.00}", item.perc_aliq_icms_credito_sn));

                            xw.WriteElementString("vCredICMSSN", String.Format(culture, "{0:###0.00}", item.valo_icms_credito_sn));

                            xw.WriteEndElement();

                            break;

                        // These four codes share the ICMSSN102 element, which carries only origin
                        // and CSOSN.
                        case "102":
                        case "103":
                        case "300":
                        case "400":
                            xw.WriteStartElement("ICMSSN102");

                            xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                            xw.WriteElementString("CSOSN", csosn);
                            
                            xw.WriteEndElement();

                            break;

                        case "201":
                            xw.WriteStartElement("ICMSSN" + csosn);

                            xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                            xw.WriteElementString("CSOSN", csosn);

                            // MVA and base-reduction percentages appear only when positive; ST
                            // base, rate and value are always written.
                            xw.WriteElementString("modBCST", item.codi_modalidade_bc_icms_st.ToString());

                            if (item.perc_valor_agregado_icms_st > 0)
                                xw.WriteElementString("pMVAST", String.Format(culture, "{0:##0.00}", item.perc_valor_agregado_icms_st));

                            if (item.perc_reducao_bc_icms_st > 0)
                                xw.WriteElementString("pRedBCST", String.Format(culture, "{0:##0.00}", item.perc_reducao_bc_icms_st));

                            xw.WriteElementString("vBCST", String.Format(culture, "{0:#############0.00}", item.valo_bc_icms_st));

                            xw.WriteElementString("pICMSST", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms_st));

                            xw.WriteElementString("vICMSST", String.Format(culture, "{0:#############0.00}", item.valo_icms_st));

                            xw.WriteElementString("pCredSN", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms_credito_sn));

                            xw.WriteElementString("vCredICMSSN", String.Format(culture, "{0:#############0.00}", item.valo_icms_credito_sn));

                            xw.WriteEndElement();

                            break;

                        case "202":
                        case "203":
                            xw.WriteStartElement("ICMSSN" + csosn);

                            xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                            xw.WriteElementString("CSOSN", csosn);

                            xw.WriteElementString("modBCST", item.codi_modalidade_bc_icms_st.ToString());

                            if (item.perc_valor_agregado_icms_st > 0)
                                xw.WriteElementString("pMVAST", String.Format(culture, "{0:##0.00}", item.perc_valor_agregado_icms_st));

                            if (item.perc_reducao_bc_icms_st > 0)
                                xw.WriteElementString("pRedBCST", String.Format(culture, "{0:##0.00}", item.perc_reducao_bc_icms_st));

                            xw.WriteElementString("vBCST", String.Format(culture, "{0:#############0.00}", item.valo_bc_icms_st));

                            xw.WriteElementString("pICMSST", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms_st));

                            xw.WriteElementString("vICMSST", String.Format(culture, "{0:#############0.00}", item.valo_icms_st));

                            xw.WriteEndElement();

                            break;

                        case "500":
                            xw.WriteStartElement("ICMSSN" + csosn);

                            xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                            xw.WriteElementString("CSOSN", csosn);

                            // pST is derived: retained ST value over its base, times 100. Example:
                            // base 100.00 and ST 18.00 give 18.00; a zero base gives 0 instead of
                            // dividing.
                            decimal valoBaseCalculoIcms = item.valo_bc_icms_st ?? 0;
                            decimal valoBaseEfetivaCalculoIcmsSt =  (valoBaseCalculoIcms > 0 ? (((item.valo_icms_st ?? 0)) / valoBaseCalculoIcms) : 0);

                            valoBaseEfetivaCalculoIcmsSt *= 100;

                            xw.WriteElementString("vBCSTRet", String.Format(culture, "{0:##0.00}", item.valo_bc_icms_st));

                            xw.WriteElementString("pST", String.Format(culture, "{0:##0.00}", valoBaseEfetivaCalculoIcmsSt));

                            xw.WriteElementString("vICMSSTRet", String.Format(culture, "{0:##0.00}", item.valo_icms_st ?? 0));

                            xw.WriteEndElement();

                            break;

                        case "900":
                            xw.WriteStartElement("ICMSSN" + csosn);

                            xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                            xw.WriteElementString("CSOSN", csosn);

                            // CSOSN 900 writes the own-ICMS fields with nulls as 0, adds the ST
                            // fields only when the ST base is positive and the credit fields only
                            // when a credit value exists.
                            xw.WriteElementString("modBC", item.codi_modalidade_bc_icms.ToString());

                            xw.WriteElementString("vBC", String.Format(culture, "{0:#############0.00}", item.valo_bc_icms ?? 0));
                            
                            xw.WriteElementString("pRedBC", String.Format(culture, "{0:##0.00}", item.perc_reducao_bc_icms ?? 0));

                            xw.WriteElementString("pICMS", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms ?? 0));

                            xw.WriteElementString("vICMS", String.Format(culture, "{0:#############0.00}", item.valo_icms ?? 0));

                            if (item.valo_bc_icms_st > 0)
                            {
                                xw.WriteElementString("modBCST", item.codi_modalidade_bc_icms_st.ToString());

                                if (item.perc_valor_agregado_icms_st > 0)
                                    xw.WriteElementString("pMVAST", String.Format(culture, "{0:##0.00}", item.perc_valor_agregado_icms_st));

                                if (item.perc_reducao_bc_icms_st > 0)
                                    xw.WriteElementString("pRedBCST", String.Format(culture, "{0:##0.00}", item.perc_reducao_bc_icms_st));

                                xw.WriteElementString("vBCST", String.Format(culture, "{0:#############0.00}", item.valo_bc_icms_st));

                                xw.WriteElementString("pICMSST", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms_st));

                                xw.WriteElementString("vICMSST", String.Format(culture, "{0:##0.00}", item.valo_icms_st));

                            }

                            if (item.valo_icms_credito_sn > 0)
                            {
                                xw.WriteElementString("pCredSN", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms_credito_sn));

                                xw.WriteElementString("vCredICMSSN", String.Format(culture, "{0:##0.00}", item.valo_icms_credito_sn));
                            }

                            xw.WriteEndElement();

                            break;
                        }
                    }

                    if (cst_empresa == "3")
                    {
                        #region Fator
                        // fator is the quantity, or 1 when it is null or zero, and multiplies the
                        // per-unit monophasic amounts. Example: quantity 50 with adRemICMS 1.2200
                        // gives vICMSMono 61.00.
                        decimal fator = (item.qtde_item == 0 || item.qtde_item == null ? 1 : (decimal)item.qtde_item);

                        switch (cst_icms)
                        {
                            case ("00"):
                                xw.WriteStartElement("ICMS"+cst_icms);

                                xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                                xw.WriteElementString("CST", cst_icms);

                                xw.WriteElementString("modBC", item.codi_modalidade_bc_icms.ToString());

                                xw.WriteElementString("vBC", String.Format(culture, "{0:#############0.00}", item.valo_bc_icms));

                                xw.WriteElementString("pICMS", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms));

                                xw.WriteElementString("vICMS", String.Format(culture, "{0:#############0.00}", item.valo_icms ?? 0));

                                xw.WriteEndElement();

                                break;

                            case ("02"):
                                xw.WriteStartElement("ICMS" + cst_icms);

                                xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                                xw.WriteElementString("CST", cst_icms);

                                xw.WriteElementString("qBCMono", String.Format(culture, "{0:#########0.0000}", item.qtde_item));

                                xw.WriteElementString("adRemICMS", String.Format(culture, "{0:#############0.0000}", item.valo_icms_mono_un));

                                xw.WriteElementString("vICMSMono", String.Format(culture, "{0:#############0.00}", fator * item.valo_icms_mono_un));

                                xw.WriteEndElement();

                                // Adds the cent-rounded item value and the item quantity; these
                                // sums are written as vICMSMono and qBCMono in total.
                                ICMSTot_vICMSMono += Math.Round(fator * item.valo_icms_mono_un, 2);

                                ICMSTot_qBCMono += item.qtde_item ?? 0;

                                break;

                            case ("10"):
                            
                                xw.WriteStartElement("ICMS" + cst_icms);

                                xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                                xw.WriteElementString("CST", cst_icms);

                                xw.WriteElementString("modBC", item.codi_modalidade_bc_icms.ToString());

                                xw.WriteElementString("vBC", String.Format(culture, "{0:#############0.00}", item.valo_bc_icms));

                                xw.WriteElementString("pICMS", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms));

                                xw.WriteElementString("vICMS", String.Format(culture, "{0:#############0.00}", item.valo_icms ?? 0));

                                xw.WriteElementString("modBCST", item.codi_modalidade_bc_icms_st.ToString());

                                if (item.perc_valor_agregado_icms_st > 0)
                                    xw.WriteElementString("pMVAST", String.Format(culture, "{0:##0.00}", item.perc_valor_agregado_icms_st));

                                if (item.perc_reducao_bc_icms_st > 0)
                                    xw.WriteElementString("pRedBCST", String.Format(culture, "{0:##0.00}", item.perc_reducao_bc_icms_st));

                                xw.WriteElementString("vBCST", String.Format(culture, "{0:#############0.00}", item.valo_bc_icms_st));

                                xw.WriteElementString("pICMSST", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms_st ?? 0));

                                xw.WriteElementString("vICMSST", String.Format(culture, "{0:#############0.00}", item.valo_icms_st ?? 0));
                        
                                xw.WriteEndElement();
                                break;

                            case ("15"):
                                xw.WriteStartElement("ICMS" + cst_icms);

                                xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                                xw.WriteElementString("CST", cst_icms);

                                xw.WriteElementString("qBCMono", String.Format(culture, "{0:#########0.0000}", item.qtde_item));

                                xw.WriteElementString("adRemICMS", String.Format(culture, "{0:#############0.0000}", item.valo_icms_mono_un));

                                xw.WriteElementString("vICMSMono", String.Format(culture, "{0:#############0.00}", fator * item.valo_icms_mono_un));

                                xw.WriteElementString("qBCMonoReten", String.Format(culture, "{0:#########0.0000}", item.qtde_item));

                                xw.WriteElementString("adRemICMSReten", String.Format(culture, "{0:#############0.0000}", item.valo_icms_mono_retencao_un));

                                xw.WriteElementString("vICMSMonoReten", String.Format(culture, "{0:#############0.00}", fator * item.valo_icms_mono_retencao_un));

                                xw.WriteEndElement();

                                // CST 15 feeds both the own and the retention monophasic totals.
                                ICMSTot_vICMSMono += Math.Round(fator * item.valo_icms_mono_un, 2);

                                ICMSTot_qBCMono += item.qtde_item ?? 0;

                                ICMSTot_vICMSMonoReten += Math.Round(fator * item.valo_icms_mono_retencao_un, 2);

                                ICMSTot_qBCMonoReten += item.qtde_item ?? 0;

                                break;

                            case ("20"):
                                xw.WriteStartElement("ICMS" + cst_icms);

                                xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                                xw.WriteElementString("CST", cst_icms);

                                xw.WriteElementString("modBC", item.codi_modalidade_bc_icms.ToString());

                                // CST 20 requires a positive base reduction; otherwise generation
                                // stops with the item number.
                                if (item.perc_reducao_bc_icms <= 0)
                                {
                                    Resultado += "ERRO: para ST=20, informar o % de Redução da Base de Calculo no item " + item.nume_item;
                                    return false;
                                }

                                xw.WriteElementString("pRedBC", String.Format(culture, "{0:##0.00}", item.perc_reducao_bc_icms ?? 0));

                                xw.WriteElementString("vBC", String.Format(culture, "{0:#############0.00}", item.valo_bc_icms));

                                xw.WriteElementString("pICMS", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms));

                                xw.WriteElementString("vICMS", String.Format(culture, "{0:#############0.00}", item.valo_icms ?? 0));

                                xw.WriteEndElement();
                                break;

                            case ("30"):
                                xw.WriteStartElement("ICMS" + cst_icms);

                                xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                                xw.WriteElementString("CST", cst_icms);

                                xw.WriteElementString("modBCST", item.codi_modalidade_bc_icms_st.ToString());

                                if (item.perc_valor_agregado_icms_st > 0)
                                    xw.WriteElementString("pMVAST", String.Format(culture, "{0:##0.00}", item.perc_valor_agregado_icms_st));

                                if (item.perc_reducao_bc_icms_st > 0)
                                    xw.WriteElementString("pRedBCST", String.Format(culture, "{0:##0.00}", item.perc_reducao_bc_icms_st));

                                xw.WriteElementString("vBCST", String.Format(culture, "{0:#############0.00}", item.valo_bc_icms_st));

                                // CST 30 writes pICMSST and vICMSST only when an ST rate is set.
                                if ((item.perc_aliq_icms_st ?? 0) > 0)
                                {
                                    xw.WriteElementString("pICMSST", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms_st));

                                    xw.WriteElementString("vICMSST", String.Format(culture, "{0:#############0.00}", item.valo_icms_st));
                                }
                                
                                xw.WriteEndElement();

                                break;

                            case ("40"):
                            case ("41"):
                            case ("50"):
                                // 40, 41 and 50 share the ICMS40 element, carrying origin and CST
                                // only.
                                xw.WriteStartElement("ICMS40");

                                xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                                xw.WriteElementString("CST", cst_icms);
                            
                                xw.WriteEndElement();

                                break;

                            case ("51"):
                                xw.WriteStartElement("ICMS" + cst_icms);

                                xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                                xw.WriteElementString("CST", cst_icms);

                                xw.WriteElementString("modBC", item.codi_modalidade_bc_icms.ToString());

                                if (item.perc_reducao_bc_icms > 0)
                                    xw.WriteElementString("pRedBC", String.Format(culture, "{0:##0.00}", item.perc_reducao_bc_icms));

                                // CST 51 writes base, rate and value only when a rate is set; the
                                // reduction is written independently of it.
                                if (item.perc_aliq_icms > 0)
                                {
                                    xw.WriteElementString("vBC", String.Format(culture, "{0:#############0.00}", item.valo_bc_icms));

                                    xw.WriteElementString("pICMS", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms));

                                    xw.WriteElementString("vICMS", String.Format(culture, "{0:#############0.00}", item.valo_icms ?? 0));
                                }

                                xw.WriteEndElement();

                                break;

                            case ("53"):
                                xw.WriteStartElement("ICMS" + cst_icms);

                                xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                                xw.WriteElementString("CST", cst_icms);

                                // CST 53 uses the Dif element names and fator like the other
                                // monophasic cases, and it adds nothing to the running totals.
                                xw.WriteElementString("qBCMonoDif", String.Format(culture, "{0:#########0.0000}", item.qtde_item));

                                xw.WriteElementString("adRemICMSDif", String.Format(culture, "{0:#############0.0000}", item.valo_icms_mono_un));

                                xw.WriteElementString("vICMSMonoDif", String.Format(culture, "{0:#############0.00}", fator * item.valo_icms_mono_un));

                                xw.WriteEndElement();
                                break;

                            case ("60"):
                                // For model 55 items whose ANP code is contained in the
                                // underscore-joined list, CST 60 becomes the ICMSST group,
                                // repeating the retained base and value as the destination ones,
                                // and cst60 is set.
                                if (NFe.ide_mod == "55" && !String.IsNullOrEmpty(item.nume_codigo_anp))
                                {
                                    string codigosAnpIcmsSt = "210203001_320101001_320101002_320102002_320102001_320102003_320102005_320201001_320103001_220102001_320301001_320103002_820101032_820101026_820101027_820101004_820101005_820101022_820101031_820101030_820101014_820101006_820101016_820101015_820101025_820101017_820101018_820101019_820101020_820101021_420105001_420101005_420101004_420102005_420102004_420104001_820101033_820101034_420106001_820101011_820101003_820101013_820101012_420106002_830101001_420301004_420202001_420301001_420301002_410103001_410101001_410102001_430101004_510101001_510101002_510102001_510102002_510201001_510201003_510301003_510103001_510301001";

                                    if (codigosAnpIcmsSt.Contains(item.nume_codigo_anp))
                                    {
                                        cst60 = true;
                                        xw.WriteStartElement("ICMSST");

                                        xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                                        xw.WriteElementString("CST", cst_icms);

                                        xw.WriteElementString("vBCSTRet", String.Format(culture, "{0:##0.00}", item.valo_bc_icms_st));

                                        xw.WriteElementString("vICMSSTRet", String.Format(culture, "{0:##0.00}", item.valo_icms_st ?? 0));

                                        xw.WriteElementString("vBCSTDest", String.Format(culture, "{0:##0.00}", item.valo_bc_icms_st));

                                        xw.WriteElementString("vICMSSTDest", String.Format(culture, "{0:##0.00}", item.valo_icms_st ?? 0));
                                        
                                        xw.WriteEndElement();
                                    }
                                }

                                if (!cst60)
                                {
                                    xw.WriteStartElement("ICMS" + cst_icms);

                                    xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                                    xw.WriteElementString("CST", cst_icms);

                                    // When the login's AtividadeAtacadistaDistribuidor flag is set
                                    // for an in-state sale to a legal entity, not counter pickup,
                                    // with a substitute value, vICMSSTRet is the retained base
                                    // times its rate, rounded, minus that value. Example: base
                                    // 200.00 at 18 gives 36.00, minus 10.00 gives 26.00.
                                    if (Titanium.Login.AtividadeAtacadistaDistribuidor && estado_empresa_emitente == estado_empresa_destinatario && tipo_destinatario == "J" && !NFe.stat_retirada_balcao && item.valo_icms_st_substituto > 0)
                                    {
                                        xw.WriteElementString("vBCSTRet", String.Format(culture, "{0:##0.00}", item.valo_bc_icms_st_retido));

                                        xw.WriteElementString("pST", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms_st_retido));

                                        xw.WriteElementString("vICMSSubstituto", String.Format(culture, "{0:##0.00}", item.valo_icms_st_substituto));

                                        decimal valorIcmsProprioSubstituto = Math.Round((item.valo_bc_icms_st_retido * (item.perc_aliq_icms_st_retido))/100, 2);
                                        decimal valorIcmsStRetido = valorIcmsProprioSubstituto - item.valo_icms_st_substituto;

                                        xw.WriteElementString("vICMSSTRet", String.Format(culture, "{0:##0.00}", valorIcmsStRetido));

                                    }
                                    else
                                    {
                                        // Otherwise pST is the effective rate derived as in CSOSN
                                        // 500.
                                        decimal valoBaseCalculoIcms = item.valo_bc_icms_st ?? 0;
                                        decimal valoBaseEfetivaCalculoIcmsSt = (valoBaseCalculoIcms > 0 ? (((item.valo_icms_st ?? 0)) / valoBaseCalculoIcms) : 0);

                                        valoBaseEfetivaCalculoIcmsSt *= 100;

                                        xw.WriteElementString("vBCSTRet", String.Format(culture, "{0:##0.00}", item.valo_bc_icms_st));

                                        xw.WriteElementString("pST", String.Format(culture, "{0:##0.00}", valoBaseEfetivaCalculoIcmsSt));
                               
                                        xw.WriteElementString("vICMSSTRet", String.Format(culture, "{0:##0.00}", item.valo_icms_st ?? 0));
                                    }

                                    xw.WriteEndElement();
                                }
                                break;

                            case ("61"):
                                // The retained monophasic value is rounded once, and that same
                                // number is written and added to the totals.
                                decimal valorIcmsMonoRetido = Math.Round(fator * item.valo_icms_mono_un, 2);

                                xw.WriteStartElement("ICMS" + cst_icms);

                                xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                                xw.WriteElementString("CST", cst_icms);

                                xw.WriteElementString("qBCMonoRet", String.Format(culture, "{0:#########0.0000}", item.qtde_item));

                                xw.WriteElementString("adRemICMSRet", String.Format(culture, "{0:#############0.0000}", item.valo_icms_mono_un));

                                xw.WriteElementString("vICMSMonoRet", String.Format(culture, "{0:#############0.00}", valorIcmsMonoRetido));

                                xw.WriteEndElement();

                                ICMSTot_vICMSMonoRet += valorIcmsMonoRetido;

                                ICMSTot_qBCMonoRet += item.qtde_item ?? 0;

                                break;

                            case ("70"):
                                xw.WriteStartElement("ICMS" + cst_icms);

                                xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                                xw.WriteElementString("CST", cst_icms);

                                xw.WriteElementString("modBC", item.codi_modalidade_bc_icms.ToString());

                                if (item.perc_reducao_bc_icms > 0)
                                    xw.WriteElementString("pRedBC", String.Format(culture, "{0:##0.00}", item.perc_reducao_bc_icms));

                                xw.WriteElementString("vBC", String.Format(culture, "{0:#############0.00}", item.valo_bc_icms));

                                xw.WriteElementString("pICMS", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms));

                                xw.WriteElementString("vICMS", String.Format(culture, "{0:#############0.00}", item.valo_icms ?? 0));

                                xw.WriteElementString("modBCST", item.codi_modalidade_bc_icms_st.ToString());

                                if (item.perc_valor_agregado_icms_st > 0)
                                    xw.WriteElementString("pMVAST", String.Format(culture, "{0:##0.00}", item.perc_valor_agregado_icms_st));

                                if (item.perc_reducao_bc_icms_st > 0)
                                    xw.WriteElementString("pRedBCST", String.Format(culture, "{0:##0.00}", item.perc_reducao_bc_icms_st));

                                xw.WriteElementString("vBCST", String.Format(culture, "{0:#############0.00}", item.valo_bc_icms_st));

                                xw.WriteElementString("pICMSST", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms_st));

                                xw.WriteElementString("vICMSST", String.Format(culture, "{0:#############0.00}", item.valo_icms_st ?? 0));
                                
                                xw.WriteEndElement();

                                break;

                            case ("90"):
                                xw.WriteStartElement("ICMS" + cst_icms);

                                xw.WriteElementString("orig", item.fiscal_st_origem_mercadoria.codi_origem_mercadoria);

                                xw.WriteElementString("CST", cst_icms);

                                xw.WriteElementString("modBC", item.codi_modalidade_bc_icms.ToString());

                                xw.WriteElementString("vBC", String.Format(culture, "{0:#############0.00}", item.valo_bc_icms));

                                if (item.perc_reducao_bc_icms > 0)
                                    xw.WriteElementString("pRedBC", String.Format(culture, "{0:##0.00}", item.perc_reducao_bc_icms ?? 0));

                                xw.WriteElementString("pICMS", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms ?? 0));

                                xw.WriteElementString("vICMS", String.Format(culture, "{0:#############0.00}", item.valo_icms ?? 0));

                                // For NFC-e, CST 90 stops after the own-ICMS fields and omits the
                                // ST fields.
                                if (NFe.ide_mod != "65")
                                {
                                    xw.WriteElementString("modBCST", item.codi_modalidade_bc_icms_st.ToString());

                                    if (item.perc_valor_agregado_icms_st > 0)
                                        xw.WriteElementString("pMVAST", String.Format(culture, "{0:##0.00}", item.perc_valor_agregado_icms_st));

                                    if (item.perc_reducao_bc_icms_st > 0)
                                        xw.WriteElementString("pRedBCST", String.Format(culture, "{0:##0.00}", item.perc_reducao_bc_icms_st));

                                    xw.WriteElementString("vBCST", String.Format(culture, "{0:#############0.00}", item.valo_bc_icms_st));

                                    xw.WriteElementString("pICMSST", String.Format(culture, "{0:##0.00}", item.perc_aliq_icms_st ?? 0));

                                    xw.WriteElementString("vICMSST", String.Format(culture, "{0:#############0.00}", item.valo_icms_st));
                                }

                                xw.WriteEndElement();

                                break;
                        }
                    #endregion
                    }
                    #endregion
                    // Fim do Grupo do ICMS
                    xw.WriteEndElement();

                    // IPI is emitted only for model 55, with a constant cEnq; a CST outside the
                    // two lists leaves IPI holding only cEnq. fiscal_st_ipi is dereferenced, so
                    // every model 55 item needs it.
                    if (NFe.ide_mod == "55")
                    {
                        string cst_ipi = item.fiscal_st_ipi.codi_situacao_tributaria;

                        #region Grupo do IPI

                        xw.WriteStartElement("IPI");

                        // Código de seleção do Enquadramento IPI se for CNPJ Informar o Cód. Selo de controle IPI (cEnq)
                        xw.WriteElementString("cEnq", "999");

                        switch (cst_ipi)
                        {
                            case "00":
                            case "49":
                            case "50":
                            case "99":
                                xw.WriteStartElement("IPITrib");
                                xw.WriteElementString("CST", cst_ipi);
                                xw.WriteElementString("vBC", String.Format(culture, "{0:#############0.00}", item.valo_bc_ipi ?? 0));
                                xw.WriteElementString("pIPI", String.Format(culture, "{0:##0.00}", item.perc_aliq_ipi ?? 0));
                                xw.WriteElementString("vIPI", String.Format(culture, "{0:#############0.00}", item.valo_ipi ?? 0));
                                xw.WriteEndElement();
                                break;

                            case "51":
                            case "52":
                            case "53":
                            case "54":
                            case "55":
                                xw.WriteStartElement("IPINT");
                                xw.WriteElementString("CST", cst_ipi);
                                xw.WriteEndElement();
                                break;
                        }

                        // Final do Grupo Tributação do IPI
                        xw.WriteEndElement();

                        #endregion
                    }

                    #region Grupo do II (Imposto de Importação)
                    // Items whose CFOP starts with 3 get an II group with every value constant at
                    // zero.
                    if(cfop.StartsWith("3"))
                    {
                        // Grupo do II
                        xw.WriteStartElement("II");
                        xw.WriteElementString("vBC", String.Format(culture, "{0:#############0.00}", 0));
                        xw.WriteElementString("vDespAdu", String.Format(culture, "{0:#############0.00}", 0));
                        xw.WriteElementString("vII", String.Format(culture, "{0:#############0.00}", 0));
                        xw.WriteElementString("vIOF", String.Format(culture, "{0:#############0.00}", 0));
                        xw.WriteEndElement();
                    }
                    #endregion

                    #region Grupo PIS

                    // PIS rates are checked against tipo_tributacao_lucro: "0" allows none, "1"
                    // only 0.65 and "2" only 1.65; a zero rate or another type passes. ICMS and
                    // IPI are already written at this point.
                    decimal aliquotaPis = item.perc_aliq_pis ?? 0;

                    if (aliquotaPis > 0)
                    {
                        if (tipoTributarioPessoaJuridica == "0")
                        {
                            Resultado += "ERRO: Item:" + item.nume_item + " Produto " + item.ralritor_produto.codi_barras + " PIS > 0 é inválido para SIMPLES NACIONAL.\n";
                            return false;   
                        }
                        else if (tipoTributarioPessoaJuridica == "1" && aliquotaPis != 0.65m)
                        {
                            Resultado += "ERRO: Item:" + item.nume_item + " Produto " + item.ralritor_produto.codi_barras + " PIS diferente de 0.65% é inválido para LUCRO PRESUMIDO.\n";
                            return false;
                        }
                        else if (tipoTributarioPessoaJuridica == "2" && aliquotaPis != 1.65m)
                        {
                            Resultado += "ERRO: Item:" + item.nume_item + " Produto " + item.ralritor_produto.codi_barras + " PIS diferente de 1.65% é inválido para LUCRO REAL.\n";
                            return false;
                        }
                    }

                    // The PIS CST selects the Aliq, Qtde, NT or Outr group; a CST outside the
                    // cases leaves an empty PIS element.
                    string cst_pis = item.fiscal_st_pis.codi_situacao_tributaria;

                    xw.WriteStartElement("PIS");

                    switch (cst_pis)
                    {
                        case "01":
                        case "02":
                            xw.WriteStartElement("PISAliq");
                            xw.WriteElementString("CST", cst_pis);
                            xw.WriteElementString("vBC", String.Format(culture, "{0:#############0.00}", item.valo_bc_pis ?? 0));
                            xw.WriteElementString("pPIS", String.Format(culture, "{0:##0.00}", item.perc_aliq_pis ?? 0));
                            xw.WriteElementString("vPIS", String.Format(culture, "{0:#############0.00}", item.valo_pis ?? 0));
                            xw.WriteEndElement();
                            break;

                        case "03":
                            xw.WriteStartElement("PISQtde");
                            xw.WriteElementString("CST", cst_pis);
                            // For CST 03, vPIS is written only when positive.
                            if (item.valo_pis > 0)
                                xw.WriteElementString("vPIS", String.Format(culture, "{0:#############0.00}", item.valo_pis ));
                            xw.WriteEndElement();
                            break;

                        case "04":
                        case "05":
                        case "06":
                        case "07":
                        case "08":
                        case "09":
                            xw.WriteStartElement("PISNT");
                            xw.WriteElementString("CST", cst_pis);
                            xw.WriteEndElement();
                            break;
                        

                        case "49":
                        case "50":
                        case "51":
                        case "52":
                        case "53":
                        case "54":
                        case "55":
                        case "56":
                        case "60":
                        case "61":
                        case "62":
                        case "63":
                        case "64":
                        case "65":
                        case "66":
                        case "67":
                        case "70":
                        case "71":
                        case "72":
                        case "73":
                        case "74":
                        case "75":
                        case "98":
                        case "99":
                            xw.WriteStartElement("PISOutr");
                            xw.WriteElementString("CST", cst_pis);
                            xw.WriteElementString("vBC", String.Format(culture, "{0:#############0.00}", item.valo_bc_pis ?? 0));
                            xw.WriteElementString("pPIS", String.Format(culture, "{0:##0.00}", item.perc_aliq_pis ?? 0));
                            xw.WriteElementString("vPIS", String.Format(culture, "{0:#############0.00}", item.valo_pis ?? 0));
                            xw.WriteEndElement();
                            break;
                    }
                    
                    xw.WriteEndElement();
                    #endregion

                    #region Grupo COFINS

                    // The same rule for COFINS, with 3.0 for type "1" and 7.6 for type "2".
                    decimal aliquotaCofins = item.perc_aliq_cofins ?? 0;

                    if (aliquotaCofins > 0)
                    {
                        if (tipoTributarioPessoaJuridica == "0")
                        {
                            Resultado += "ERRO: Item:" + item.nume_item + " Produto " + item.ralritor_produto.codi_barras + " COFINS > 0 é inválido para SIMPLES NACIONAL.\n";
                            return false;   
                        }
                        else if (tipoTributarioPessoaJuridica == "1" && aliquotaCofins != 3.0m)
                        {
                            Resultado += "ERRO: Item:" + item.nume_item + " Produto " + item.ralritor_produto.codi_barras + " COFINS diferente de 3% é inválido para LUCRO PRESUMIDO.\n";
                            return false;
                        }
                        else if (tipoTributarioPessoaJuridica == "2" && aliquotaCofins != 7.6m)
                        {
                            Resultado += "ERRO: Item:" + item.nume_item + " Produto " + item.ralritor_produto.codi_barras + " COFINS diferente de 7.6% é inválido para LUCRO REAL.\n";
                            return false;
                        }
                    }

                    string cst_cofins = item.fiscal_st_cofins.codi_situacao_tributaria;

                    xw.WriteStartElement("COFINS");

                    switch (cst_cofins)
                    {
                        case "01":
                            xw.WriteStartElement("COFINSAliq");
                            xw.WriteElementString("CST", cst_cofins);
                            xw.WriteElementString("vBC", String.Format(culture, "{0:#############0.00}", item.valo_bc_cofins));
                            xw.WriteElementString("pCOFINS", String.Format(culture, "{0:##0.00}", item.perc_aliq_cofins));
                            xw.WriteElementString("vCOFINS", String.Format(culture, "{0:#############0.00}", item.valo_cofins));
                            xw.WriteEndElement();
                            break;

                        case "02":
                            xw.WriteStartElement("COFINSAliq");
                            xw.WriteElementString("CST", cst_cofins);
                            xw.WriteElementString("vBC", String.Format(culture, "{0:#############0.00}", item.valo_bc_cofins));
                            xw.WriteElementString("pCOFINS", String.Format(culture, "{0:##0.00}", item.perc_aliq_cofins));
                            xw.WriteElementString("vCOFINS", String.Format(culture, "{0:#############0.00}", item.valo_cofins));
                            xw.WriteEndElement();
                            break;

                        case "03":
                            // COFINS 03 always writes vCOFINS, whereas the PIS 03 case omits a
                            // non-positive value.
                            xw.WriteStartElement("COFINSQtde");
                            xw.WriteElementString("CST", cst_cofins);
                            xw.WriteElementString("vCOFINS", String.Format(culture, "{0:#############0.00}", item.valo_cofins));
                            xw.WriteEndElement();
                            break;

                        case "04":
                        case "05":
                        case "06":
                        case "07":
                        case "08":
                        case "09":
                            xw.WriteStartElement("COFINSNT");
                            xw.WriteElementString("CST", cst_cofins);
                            xw.WriteEndElement();
                            break;
                        

                        case "49":
                        case "50":
                        case "51":
                        case "52":
                        case "53":
                        case "54":
                        case "55":
                        case "56":
                        case "60":
                        case "61":
                        case "62":
                        case "63":
                        case "64":
                        case "65":
                        case "66":
                        case "67":
                        case "70":
                        case "71":
                        case "72":
                        case "73":
                        case "74":
                        case "75":
                        case "98":
                        case "99":
                            xw.WriteStartElement("COFINSOutr");
                            xw.WriteElementString("CST", cst_cofins);
                            xw.WriteElementString("vBC", String.Format(culture, "{0:#############0.00}", item.valo_bc_cofins ?? 0));
                            xw.WriteElementString("pCOFINS", String.Format(culture, "{0:##0.00}", item.perc_aliq_cofins ?? 0));
                            xw.WriteElementString("vCOFINS", String.Format(culture, "{0:#############0.00}", item.valo_cofins ?? 0));
                            xw.WriteEndElement();
                            break;
                    }

                    // Final do Grupo PISCOFINS
                    xw.WriteEndElement();

                    #endregion
                    #endregion

                    // Skipped when cst60 produced ICMSST or no destination rate exists. Example:
                    // base 1000.00, FCP 2, destination 18 and interstate 12 give vFCPUFDest 20.00
                    // and vICMSUFDest 60.00; a negative difference is written as 0.
                    if (!cst60 && item.perc_icms_uf_destino > 0)
                    {
                        xw.WriteStartElement("ICMSUFDest");

                        // The value written as vFCPUFDest is calculated from pFCPUFDest.
                        decimal valor_fcp_destino = Math.Round((item.valo_bc_icms_uf_destino * (item.perc_fcp_uf_destino / 100)), 2);

                        decimal valor_icms_destino = Math.Round(item.valo_bc_icms_uf_destino * ((item.perc_icms_uf_destino - item.perc_icms_interestadual)/ 100), 2);

                        if (valor_icms_destino < 0)
                            valor_icms_destino = 0;

                        ICMSTot_vFCPUFDest += valor_fcp_destino;

                        ICMSTot_vICMSUFDest += valor_icms_destino;

                        xw.WriteElementString("vBCUFDest", String.Format(culture, "{0:##0.00}", (item.valo_bc_icms_uf_destino)));
                        
                        xw.WriteElementString("pFCPUFDest", String.Format(culture, "{0:##0.00}", (item.perc_fcp_uf_destino)));
                        
                        xw.WriteElementString("pICMSUFDest", String.Format(culture, "{0:##0.00}", (item.perc_icms_uf_destino)));
                        
                        xw.WriteElementString("pICMSInter", String.Format(culture, "{0:##0.00}", (item.perc_icms_interestadual)));
                        
                        // The sharing percentage is constant at 100 and the sender's value at 0.
                        xw.WriteElementString("pICMSInterPart", String.Format(culture, "{0:##0.00}", 100));

                        xw.WriteElementString("vFCPUFDest", String.Format(culture, "{0:##0.00}", valor_fcp_destino));

                        xw.WriteElementString("vICMSUFDest", String.Format(culture, "{0:##0.00}", valor_icms_destino));

                        xw.WriteElementString("vICMSUFRemet",     String.Format(culture, "{0:##0.00}", 0));

                        xw.WriteEndElement();
                    }

                    // Closes imposto; infAdProd and agropecuario follow inside the same det.
                    xw.WriteEndElement();

                    #region Informações adicionais
                    
                    if (!string.IsNullOrEmpty(item.info_adicionais))
                    {
                        xw.WriteElementString("infAdProd", TrataString.RemoveAcentos(item.info_adicionais));
                    }
                    #endregion

                    #region  Guia de Trânsito
                    // The transit guides belong to the note, not the item, so every det repeats
                    // the same agropecuario group; several guides write their four fields one
                    // after another inside one guiaTransito.
                    if (NFe.fiscal_nfe_guia_transito.Any())
                    {
                        xw.WriteStartElement("agropecuario");

                        xw.WriteStartElement("guiaTransito");

                        foreach (fiscal_nfe_guia_transito guia in NFe.fiscal_nfe_guia_transito.ToList())
                        {
                            xw.WriteElementString("tpGuia", guia.tipo_guia);

                            xw.WriteElementString("UFGuia", guia.esta_uf_guia);

                            xw.WriteElementString("serieGuia", guia.seri_guia);

                            xw.WriteElementString("nGuia", guia.nume_guia);
                        }

                        xw.WriteEndElement();

                        xw.WriteEndElement();
                    }
                    #endregion

                    // #Final do produto

                    xw.WriteEndElement();
                }

                // Apart from the monophasic and UF-destination totals built in the loop, the
                // totals come from the stored NFe fields. They are not recalculated from the items
                // written above.
                xw.WriteStartElement("total");
                xw.WriteStartElement("ICMSTot");

                xw.WriteElementString("vBC", String.Format(culture, "{0:#############0.00}", (NFe.total_ICMSTot_vBC ?? 0)));

                xw.WriteElementString("vICMS", String.Format(culture, "{0:#############0.00}", (NFe.total_ICMSTot_vICMS ?? 0)));

                // vICMSDeson, vFCP, vFCPST, vFCPSTRet and vIPIDevol are constant zeros.
                xw.WriteElementString("vICMSDeson", String.Format(culture, "{0:#############0.00}", 0));

                // The UF-destination totals appear only when some item produced a positive amount.
                if (ICMSTot_vFCPUFDest > 0 || ICMSTot_vICMSUFDest > 0)
                {
                    xw.WriteElementString("vFCPUFDest", String.Format(culture, "{0:#############0.00}", ICMSTot_vFCPUFDest));

                    xw.WriteElementString("vICMSUFDest", String.Format(culture, "{0:#############0.00}", ICMSTot_vICMSUFDest));
                }

                xw.WriteElementString("vFCP", String.Format(culture, "{0:#############0.00}", 0));

                xw.WriteElementString("vBCST", String.Format(culture, "{0:#############0.00}", (NFe.total_ICMSTot_vBCST ?? 0)));

                xw.WriteElementString("vST", String.Format(culture, "{0:#############0.00}", (NFe.total_ICMSTot_vST ?? 0)));

                xw.WriteElementString("vFCPST", String.Format(culture, "{0:#############0.00}", 0));

                xw.WriteElementString("vFCPSTRet", String.Format(culture, "{0:#############0.00}", 0));

                // Monophasic quantity totals are formatted with two decimals here, while each item
                // wrote its quantity with four.
                xw.WriteElementString("qBCMono", String.Format(culture, "{0:#############0.00}", ICMSTot_qBCMono));

                xw.WriteElementString("vICMSMono", String.Format(culture, "{0:#############0.00}", ICMSTot_vICMSMono));

                xw.WriteElementString("qBCMonoReten", String.Format(culture, "{0:#############0.00}", ICMSTot_qBCMonoReten));

                xw.WriteElementString("vICMSMonoReten", String.Format(culture, "{0:#############0.00}", ICMSTot_vICMSMonoReten));

                xw.WriteElementString("qBCMonoRet", String.Format(culture, "{0:#############0.00}", ICMSTot_qBCMonoRet));

                xw.WriteElementString("vICMSMonoRet", String.Format(culture, "{0:#############0.00}", ICMSTot_vICMSMonoRet));

                xw.WriteElementString("vProd", String.Format(culture, "{0:#############0.00}", (NFe.total_ICMSTot_vProd ?? 0)));

                xw.WriteElementString("vFrete", String.Format(culture, "{0:#############0.00}", (NFe.total_ICMSTot_vFrete ?? 0)));

                xw.WriteElementString("vSeg", String.Format(culture, "{0:#############0.00}", (NFe.total_ICMSTot_vSeg ?? 0)));

                // vDesc is the stored header discount; the per-item shares spread above are not
                // re-summed.
                xw.WriteElementString("vDesc", String.Format(culture, "{0:#############0.00}", (NFe.total_ICMSTot_vDesc ?? 0)));

                xw.WriteElementString("vII", String.Format(culture, "{0:#############0.00}", (NFe.total_ICMSTot_vII ?? 0)));

                xw.WriteElementString("vIPI", String.Format(culture, "{0:#############0.00}", (NFe.total_ICMSTot_vIPI ?? 0)));

                xw.WriteElementString("vIPIDevol", String.Format(culture, "{0:#############0.00}", 0));

                xw.WriteElementString("vPIS", String.Format(culture, "{0:#############0.00}", (NFe.total_ICMSTot_vPIS ?? 0)));

                xw.WriteElementString("vCOFINS", String.Format(culture, "{0:#############0.00}", (NFe.total_ICMSTot_vCOFINS ?? 0)));

                xw.WriteElementString("vOutro", String.Format(culture, "{0:#############0.00}", (NFe.total_ICMSTot_vOutro ?? 0)));

                xw.WriteElementString("vNF", String.Format(culture, "{0:#############0.00}", (NFe.total_ICMSTot_vNF ?? 0)));

                xw.WriteEndElement();

                xw.WriteEndElement();

                #endregion

                // permitirCriacao lets transporta be written without a registered transporter,
                // using identity fields filled below.
                bool permitirCriacao = false;

                if (NFe.ide_mod == "55")
                {
                    // Model 55 counter pickup by an out-of-state buyer sets transp_modFrete to "9"
                    // on the entity.
                    if (estado_empresa_emitente != estado_empresa_destinatario && NFe.stat_retirada_balcao)
                    {
                        NFe.transp_modFrete = "9";
                    }
                    else if (NFe.fiscal_nfe_item.Any(p => "5656_5667".Contains(p.fiscal_cfop.cfop_estadual)))
                    {
                        permitirCriacao = true;

                        // With qualifying items and no transporter, modFrete 9 becomes 4, and the
                        // identity is taken from the recipient when modFrete is 1 or 4, else from
                        // the emitter (trade name for xNome). Example: 9 becomes 4, so the
                        // recipient's CNPJ, CPF and name are copied.
                        if (NFe.geral_transportador == null)
                        {
                            if (NFe.transp_modFrete == "9")
                                NFe.transp_modFrete = "4";

                            NFe.transp_cnpj = "1_4".Contains(NFe.transp_modFrete) ? NFe.ide_dest_cnpj : NFe.ide_emit_cnpj;

                            NFe.transp_cpf = "1_4".Contains(NFe.transp_modFrete) ? NFe.ide_dest_cpf : NFe.ide_emit_cpf;

                            NFe.transp_xNome = "1_4 ".Contains(NFe.transp_modFrete) ? NFe.ide_dest_xNome : NFe.ide_emit_xFant;
                        }
                    }
                }

                #region  Informações do Transporte da NFe 
                xw.WriteStartElement("transp");
                
                // NFC-e always writes modFrete 9 here, but the transporta test below reads the
                // stored transp_modFrete.
                xw.WriteElementString("modFrete", (NFe.ide_mod == "55" ? NFe.transp_modFrete : "9"));
                
                if (NFe.transp_modFrete != "9" && (NFe.geral_transportador != null || permitirCriacao))
                {
                    xw.WriteStartElement("transporta");

                    if (!String.IsNullOrWhiteSpace(NFe.transp_cnpj))
                        xw.WriteElementString("CNPJ", NFe.transp_cnpj);
                    else if (!String.IsNullOrWhiteSpace(NFe.transp_cpf))
                        xw.WriteElementString("CPF", NFe.transp_cpf);

                    if (!String.IsNullOrWhiteSpace(NFe.transp_xNome))
                        xw.WriteElementString("xNome", TrataString.RemoveAcentos(NFe.transp_xNome));

                    if (!String.IsNullOrWhiteSpace(NFe.transp_ie))
                        xw.WriteElementString("IE", TrataString.RemoveNaoNumeros(NFe.transp_ie));

                    if (!String.IsNullOrWhiteSpace(NFe.transp_xEnder))
                        xw.WriteElementString("xEnder", TrataString.RemoveAcentos(NFe.transp_xEnder));

                    // A plate state of EX writes a constant foreign municipality and UF; otherwise
                    // the transporter's municipality is used when present, and neither element
                    // when absent.
                    if (NFe.transp_ufPlaca == "EX")
                    {
                        xw.WriteElementString("xMun", "Exterior");

                        xw.WriteElementString("UF", "EX");
                    }
                    else if (NFe.sistema_municipio_transportador != null)
                    {
                        xw.WriteElementString("xMun", TrataString.RemoveAcentos(NFe.sistema_municipio_transportador.nome_municipio.ToUpper()));

                        xw.WriteElementString("UF", NFe.sistema_municipio_transportador.esta_municipio);
                    }


                    xw.WriteEndElement();
                }

                // Retention is written only when a service value exists; cMunFG is then written
                // even if empty.
                if (NFe.transp_vServ > 0)
                {
                    xw.WriteStartElement("retTransp");

                    xw.WriteElementString("vServ",  String.Format(culture, "{0:##########0.00}", NFe.transp_vServ));

                    xw.WriteElementString("vBCRet", String.Format(culture, "{0:##########0.00}", NFe.transp_vBCRet));
                    
                    xw.WriteElementString("pICMSRet", String.Format(culture, "{0:##0.00}", NFe.transp_pICMSRet));
                    
                    xw.WriteElementString("vICMSRet", String.Format(culture, "{0:##########0.00}", NFe.transp_vICMSRet));
                    
                    if (!String.IsNullOrWhiteSpace(NFe.transp_CFOP))
                        xw.WriteElementString("CFOP", TrataString.RemoveAcentos(NFe.transp_CFOP));

                    xw.WriteElementString("cMunFG", NFe.transp_cMunFG);

                    xw.WriteEndElement();
                }

                // vol appears when volume count, gross or net weight is positive; each child is
                // still optional on its own.
                if ((NFe.transp_qVol > 0 || NFe.transp_pesoB > 0 || NFe.transp_pesoL > 0))
                {
                    xw.WriteStartElement("vol");

                    if (NFe.transp_qVol > 0)
                        xw.WriteElementString("qVol", String.Format(culture, "{0:#############0}", NFe.transp_qVol));

                    if (!String.IsNullOrWhiteSpace(NFe.transp_esp))
                        xw.WriteElementString("esp", TrataString.RemoveAcentos(TrataString.Trunca(NFe.transp_esp, 60).ToUpper()));

                    if (NFe.transp_pesoL > 0)
                        xw.WriteElementString("pesoL", String.Format(culture, "{0:##############0.000}", NFe.transp_pesoL));

                    if (NFe.transp_pesoB > 0)
                        xw.WriteElementString("pesoB", String.Format(culture, "{0:##############0.000}", NFe.transp_pesoB));

                    xw.WriteEndElement();
                }
                
                // # Final
                xw.WriteEndElement();

                #endregion

                #region Cobrança

                // cobr is written only for model 55 notes of type "S" with at least one payment,
                // none of which uses modality 90.
                if (NFe.ide_mod == "55" && NFe.tipo_nfe_entrada_saida == "S" && NFe.fiscal_nfe_modalidade_pagamento.Any() && NFe.fiscal_nfe_modalidade_pagamento.All(p => p.nume_modalidade != codigoSemPagamento))
                {
                    #region Cobrança // Somente NF-e (modelo 55) com, pelo menos, uma duplicata/prestacao
                    // preenche "Cobrança"

                    decimal? valorDeTroco = NFe.total_ICMSTot_vNF - NFe.fiscal_nfe_modalidade_pagamento.Sum(p => p.valo_modalidade);

                    // The difference between vNF and the sum of payments is added to the last
                    // payment on the entity. Example: vNF 100.00 with payments 60.00 and 30.00
                    // leaves 10.00, so the last becomes 40.00; an overpayment shrinks it instead.
                    var fatura = NFe.fiscal_nfe_modalidade_pagamento.Last();
                    fatura.valo_modalidade += valorDeTroco ?? 0;

                    // Fatura
                    int cont_par = 0;
                    foreach (fiscal_nfe_modalidade_pagamento parcela in NFe.fiscal_nfe_modalidade_pagamento)
                    {
                        // Due dates earlier than the emission date are moved to it on the entity.
                        if(parcela.data_vencimento < NFe.ide_dEmi)
                            parcela.data_vencimento = NFe.ide_dEmi;

                        // fat is written once, before the first dup; vOrig is vNF plus the
                        // discount and vLiq is vNF.
                        if (cont_par == 0) // Executa em apenas 1ª vez.
                        {
                            // # Inclui o início da seção de Cobrança
                            xw.WriteStartElement("cobr");

                            xw.WriteStartElement("fat");
                            xw.WriteElementString("nFat", NFe.ide_nNF.ToString());
                            xw.WriteElementString("vOrig", String.Format(culture, "{0:#############0.00}", NFe.total_ICMSTot_vNF + NFe.total_ICMSTot_vDesc));
                            xw.WriteElementString("vDesc", String.Format(culture, "{0:#############0.00}", NFe.total_ICMSTot_vDesc));
                            xw.WriteElementString("vLiq", String.Format(culture, "{0:#############0.00}", NFe.total_ICMSTot_vNF));
                            xw.WriteEndElement();
                        }
                        cont_par++;
                        xw.WriteStartElement("dup");

                        // Duplicates are numbered 001, 002 and so on in payment order.
                        xw.WriteElementString("nDup", cont_par.ToString().PadLeft(3, '0'));
                        xw.WriteElementString("dVenc", ((DateTime)parcela.data_vencimento).ToString("yyyy-MM-dd"));
                        xw.WriteElementString("vDup", String.Format(culture, "{0:#############0.00}", (parcela.valo_modalidade)));
                        xw.WriteEndElement();
                    }
                    // Closes cobr; cont_par is always positive here because the block requires
                    // payments.
                    if (cont_par > 0)
                        xw.WriteEndElement();
                    #endregion
                }

                #endregion

                #region Detalhe do Pagamento

                xw.WriteStartElement("pag");

                // One zero-value detPag with tPag 90 is written for finNFe 3 or 4, when the cfop
                // left from the last item contains any listed code, or when any payment uses
                // modality 90; otherwise each payment gets its own detPag.
                if (NFe.ide_finNFe == "3" || NFe.ide_finNFe == "4" || cfop.Contains("908") || cfop.Contains("502") || cfop.Contains("411") || cfop.Contains("910") || cfop.Contains("911") || NFe.fiscal_nfe_modalidade_pagamento.Any(p => p.nume_modalidade == codigoSemPagamento))
                {
                    #region Detalhe dos pagamentos - Indica Meio de Pagamento = SISTEMA CONSIDERA Meio 90 = SEM PAGAMENTO
                    // Inclui Modalidade de pagamento (novo mundo) - SEM PAGAMENTO no caso de troca 
                    xw.WriteStartElement("detPag");

                    xw.WriteElementString("tPag", "90"); // 90 = Meio de Pagamento = SEM PAGAMENTO

                    xw.WriteElementString("vPag", String.Format(culture, "{0:#############0.00}", 0));

                    xw.WriteEndElement();
                    #endregion
                    // FINALIZANDO detPAG

                }
                else // # lista com as NF-e modelo 55 (NFe) ou 65 (NFc-e)
                {
                    foreach (fiscal_nfe_modalidade_pagamento parcela in NFe.fiscal_nfe_modalidade_pagamento)
                    {
                        #region Detalhe dos pagamentos - Indica Meio de Pagamento
                        // Inclui Modalidade de pagamento (novo mundo) - tPag = Meio de Pagamento)
                        xw.WriteStartElement("detPag");

                        // The modality number becomes tPag through
                        // ConversorMeioDePagamentotPagNfe; tPag 99 also needs the free-text
                        // description.
                        string tPag = (string) new ConversorMeioDePagamentotPagNfe().Convert(parcela.nume_modalidade, null, null, null);

                        xw.WriteElementString("tPag", tPag);

                        if(tPag == "99")
                            xw.WriteElementString("xPag", parcela.desc_modalidade_outros);

                        // A payment above vNF is capped to vNF on the entity before writing, so
                        // vPag never exceeds the note total.
                        parcela.valo_modalidade = parcela.valo_modalidade > NFe.total_ICMSTot_vNF ? (decimal)NFe.total_ICMSTot_vNF : parcela.valo_modalidade;

                        xw.WriteElementString("vPag", String.Format(culture, "{0:#############0.00}", parcela.valo_modalidade));

                        string autorizacaoMeioEletronico = parcela.nume_autorizacao_meio_eletronico;

                        // tPag 03, 04 and 17 add the card group.
                        if (tPag == "03" || tPag == "04" || tPag == "17")
                        {
                            
                            short codigoBandeiraCartao = parcela.codi_bandeira_cartao_nfe;
                            // With no stored flag code for tPag 03 or 04, it is traced through the
                            // note's sale, the installment with the same authorization, its
                            // receivable and the card flag; the flag's NFe code is used only when
                            // every step is found, otherwise 0 stays.
                            if (codigoBandeiraCartao == 0 && (tPag == "03" || tPag == "04"))
                            {
                                ralritor_venda venda = Contexto.ralritor_venda.FirstOrDefault(p =>p.codi_nfce == NFe.codi_nfe || p.codi_nfe == NFe.codi_nfe);

                                if(venda != null)
                                {
                                    ralritor_venda_parcela parcelaVenda = venda.ralritor_venda_parcela.FirstOrDefault(p => p.nume_autorizacao_meio_eletronico == parcela.nume_autorizacao_meio_eletronico);

                                    if(parcelaVenda != null)
                                    {
                                        autorizacaoMeioEletronico = parcelaVenda.nume_autorizacao_meio_eletronico;

                                        var contaReceberCartao = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == parcelaVenda.codi_conta_receber);

                                        if(contaReceberCartao != null)
                                        {
                                            var bandeiraCartao = Contexto.cash_bandeira_cartao.FirstOrDefault(p => p.codi_bandeira_cartao == contaReceberCartao.codi_bandeira_cartao);

                                            if(bandeiraCartao != null)
                                                codigoBandeiraCartao = bandeiraCartao.codi_bandeira_cartao_nfe;
                                        }
                                    }
                                }
                            }

                            xw.WriteStartElement("card");

                            // tpIntegra is 1 when an authorization code exists and 2 otherwise.
                            xw.WriteElementString("tpIntegra", String.IsNullOrEmpty(autorizacaoMeioEletronico) ? "2" : "1");

                            if (!String.IsNullOrEmpty(autorizacaoMeioEletronico))
                            {
                                // With an authorization, the CNPJ of the financial institution on
                                // the first item of the company's payment method is required; the
                                // using block disposes the Cash context even on the early return.
                                using (Cash.CashEntidades cash = new Cash.CashEntidades(Titanium.Login.ConexaoStringCash))
                                {
                                    int codigoMeioPagto = parcela.nume_modalidade;

                                    var meioPagtoEletronico = cash.cash_meio_pagamento.FirstOrDefault(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa && p.nume_modalidade == codigoMeioPagto);
                                    bool informouCnpj = false;

                                    if (meioPagtoEletronico != null && meioPagtoEletronico.cash_meio_pagamento_item.Any())
                                    {
                                        var itemMeioPagtoEletronico = meioPagtoEletronico.cash_meio_pagamento_item.First();

                                        if (!String.IsNullOrEmpty(itemMeioPagtoEletronico.cash_instituicao_financeira.nume_cnpj))
                                        {
                                            xw.WriteElementString("CNPJ", itemMeioPagtoEletronico.cash_instituicao_financeira.nume_cnpj);
                                            informouCnpj = true;
                                        }
                                    }

                                    if (meioPagtoEletronico == null || !informouCnpj)
                                    {
                                        Resultado += "ERRO: Falta o CNPJ da Instituição Financeira responsável pelo Meio de Pagamento Eletrônico (Cartão Débito,Crédito,PIX).\n";
                                        return false;
                                    }
                                }
                            }

                            // tBand is padded to two digits for 03 and 04 only, so flag 2 becomes
                            // 02.
                            if (tPag == "03" || tPag == "04")
                                xw.WriteElementString("tBand", codigoBandeiraCartao.ToString().PadLeft(2, '0'));

                            if (!String.IsNullOrEmpty(autorizacaoMeioEletronico))
                                xw.WriteElementString("cAut", autorizacaoMeioEletronico);

                            // CNPJReceb is the emitter CNPJ; idTermPag is the access-point name
                            // without accents, cut to 40 characters.
                            xw.WriteElementString("CNPJReceb", NFe.ide_emit_cnpj);

                            xw.WriteElementString("idTermPag", TrataString.RemoveAcentos(TrataString.Trunca(Titanium.Login.PontoDeAcesso.nome_ponto_de_acesso,40)));

                            xw.WriteEndElement();
                        }
                        xw.WriteEndElement();
                    }
                    #endregion
                }

                // Closes pag, which is written even when no payment exists.
                xw.WriteEndElement();

                #endregion

                #region Informações Adicionais da NFe: NF-e, modelo 55 ou 65 (id J01):
                // # Informações Adicionais
                // # indicar as NF de devolução ?
                string infAdic_infCpl = TrataString.RemoveAcentos(NFe.infAdic_infCpl);
                // References are appended unless the text already contains REF NF in any case.
                // Example: references 120 and 98 give "Ref NFs 98, 120"; a single one gives "Ref
                // NF 98". The line break added to an empty text is removed by the Trim when
                // written.
                if (NFe.fiscal_nfe_doc_referenciado.Any() && !infAdic_infCpl.ToUpper().Contains("REF NF"))
                {
                    int qtdNFsDevolvidas = NFe.fiscal_nfe_doc_referenciado.Count;

                    infAdic_infCpl += (String.IsNullOrEmpty(infAdic_infCpl) ? "\n" : "") + "Ref NF" + (qtdNFsDevolvidas > 1 ? "s " : " ");
                    
                    int contador = 1;

                    foreach (fiscal_nfe_doc_referenciado item in NFe.fiscal_nfe_doc_referenciado.OrderBy(p => p.nume_nfe_referenciada))
                    {
                        // Each reference prints nume_nfe_referenciada unless it is null or zero,
                        // else nume_nf_ref.
                        if (!GerenciadorObjetos.EstaNuloOuZero(item.nume_nfe_referenciada))
                            infAdic_infCpl += item.nume_nfe_referenciada;
                        else
                            infAdic_infCpl += item.nume_nf_ref;

                        if (contador < qtdNFsDevolvidas)
                            infAdic_infCpl += ", ";

                        contador++;
                    }
                }

                //# finalizar o Grupo de Informações Adicionais - infAdic:
                if (!String.IsNullOrWhiteSpace(NFe.infAdic_infAdFisco + infAdic_infCpl))
                {
                    // infAdic is opened only when the fisco text or the complementary text has
                    // content; each child then checks its own text.
                    xw.WriteStartElement("infAdic");

                    if (!String.IsNullOrWhiteSpace(NFe.infAdic_infAdFisco))
                        xw.WriteElementString("infAdFisco", TrataString.RemoveAcentos(NFe.infAdic_infAdFisco));

                    if (!String.IsNullOrWhiteSpace(infAdic_infCpl))
                    xw.WriteElementString("infCpl", infAdic_infCpl.Trim());

                    xw.WriteEndElement();
                }

                // Foreign recipients of outgoing notes get exporta, with the emitter's state and
                // municipality name as exit and dispatch place.
                if (estado_empresa_destinatario == "EX" && NFe.tipo_nfe_entrada_saida == "S")
                {
                    xw.WriteStartElement("exporta");

                    xw.WriteElementString("UFSaidaPais", estado_empresa_emitente);

                    xw.WriteElementString("xLocExporta", TrataString.RemoveAcentos(NFe.sistema_municipio_emitente.nome_municipio.ToUpper()));

                    xw.WriteElementString("xLocDespacho", TrataString.RemoveAcentos(NFe.sistema_municipio_emitente.nome_municipio.ToUpper()));

                    xw.WriteEndElement();
                }
                #endregion

                #region Responsavel Tecnico

                // infRespTec is written only for cUF 50, filled from the emitting company's CNPJ,
                // contact, mail and phone digits.
                if (NFe.ide_cUF == "50")
                {
                    xw.WriteStartElement("infRespTec");

                    xw.WriteElementString("CNPJ", NFe.ide_emit_cnpj);

                    xw.WriteElementString("xContato", TrataString.RemoveAcentos(NFe.sistema_empresa_emitente.nome_contato));

                    xw.WriteElementString("email", NFe.sistema_empresa_emitente.mail_empresa);

                    xw.WriteElementString("fone", TrataString.RemoveNaoNumeros(NFe.sistema_empresa_emitente.fone_primario));

                    xw.WriteEndElement();
                }

                #endregion

                // Closes infNFe; WriteEndDocument then closes the still-open NFe root.
                xw.WriteEndElement();

                xw.WriteEndDocument();
                // Close flushes the finished file; finally calls Close again on every path.
                xw.Close();
            }
            catch (Exception ex)
            {
                // An exception is reported three ways: message and formatted stack appended to
                // Resultado, a dialog through ExcecaoValrazo.mostrarMensagem, and the false
                // result.
                if (xw != null)
                    xw.Close();

                Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";

                Resultado += "Mensagem: " + ex.Message + "\nLocal: " + ExcecaoValrazo.FormataPilhaChamada(ex.StackTrace);
                ExcecaoValrazo.mostrarMensagem("Erro ao Gerar o XML da NF-e", null, ex, false);
                return false;
            }
            finally
            {
                if (xw != null)
                    xw.Close();
            }

            #endregion
            // Reached only when the try ran to its end without an early return.
            return true;
        }
        #endregion

    }
}
