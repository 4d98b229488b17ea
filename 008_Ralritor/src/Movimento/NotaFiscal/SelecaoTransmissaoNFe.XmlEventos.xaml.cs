/*
 * Builds the request XML files for NF-e fiscal events (cancellation, correction letter, recipient
 * manifestation), for document distribution queries and for number voiding, then runs the matching
 * background transmission and reports its outcome on this window. Each Gera* method streams one
 * XML document with XmlTextWriter to PathXml, reading the NFe entity and window fields such as
 * Justificativa, NumeroInicial and PathPastaNFeEmissor. On failure it appends a message to
 * Resultado and returns false. Each ValidarAssinarTransmitir* method wires progress and completion
 * handlers onto the worker it is given, starts it and returns true at once. Its completion handler
 * shows Resultado, calls DeletarXmlSemUtilidade and closes the window.
 */
using BarcodeLib;
using MouseKeyboardLibrary;
using Ralritor.Movimento.NotaFiscal.Relatorios;
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using DrawingBitmap = System.Drawing.Bitmap;
using DrawingGraphics = System.Drawing.Graphics;
using DrawingPoint = System.Drawing.Point;
using ImagingImage = System.Windows.Controls.Image;
using TipoManifestacaoNFe = Ralritor.Utilitarios.TipoManifestacaoNFe;
using System.Xml;
using System.Xml.Serialization;
using System.Web.Services.Description;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class SelecaoTransmissaoNFe : Window
    {
        /// <summary>
        /// Writes the cancellation event (type 110111) to whatever path PathXml already holds, with
        /// sequence number 1, the authorisation protocol and the accent-free justification; returns
        /// false with Resultado extended when the emitter document or authorisation data is
        /// missing, or when writing throws.
        /// </summary>
        public bool GeraXMLCancelamento()
        {
            XmlTextWriter textWriter = null;

            try
            {
                textWriter = new XmlTextWriter(PathXml, System.Text.Encoding.UTF8);

                textWriter.Formatting = System.Xml.Formatting.Indented;

                textWriter.WriteStartDocument();

                textWriter.WriteStartElement("evento");
                textWriter.WriteAttributeString("versao", "1.00");
                textWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                // Cancellation is always written as the first event of its kind for the key, so
                // the sequence is fixed at 1 rather than read from the database.
                int intnSeqEvento = 1;

                textWriter.WriteStartElement("infEvento");
                // The Id concatenates "ID", the event type, the access key and the sequence padded
                // to two digits, so sequence 1 gives a suffix of "01".
                textWriter.WriteAttributeString("Id", "ID" + "110111" + NFe.protNFe_infProt_chNFe + intnSeqEvento.ToString().PadLeft(2, '0'));

                textWriter.WriteElementString("cOrgao", NFe.ide_cUF);
                textWriter.WriteElementString("tpAmb", NFe.ide_tpAmb);

                // CNPJ wins over CPF when both are filled; with neither, no author element can be
                // written and the method stops.
                if (!string.IsNullOrEmpty(NFe.ide_emit_cnpj))
                    textWriter.WriteElementString("CNPJ", NFe.ide_emit_cnpj);
                else if (!string.IsNullOrEmpty(NFe.ide_emit_cpf))
                    textWriter.WriteElementString("CPF", NFe.ide_emit_cpf);
                else
                {
                    Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                    Resultado += "Mensagem: o CNPJ e o CPF do Emitente NÃO ESTÃO PREENCHIDOS.";
                    return false;
                }

                textWriter.WriteElementString("chNFe", NFe.protNFe_infProt_chNFe);

                // The send time is stored on the entity before the protocol check below, so it is
                // set even when that check fails.
                NFe.cancNFe_dhEnvio = DateTime.Now;

                // A cancellation must cite the authorisation, so both the protocol number and a
                // real receipt time (not null or DateTime.MinValue) are required before any time
                // is formatted.
                if (string.IsNullOrEmpty(NFe.protNFe_infProt_nProt) || GerenciadorObjetos.EstaNullOuMinValue(NFe.protNFe_infProt_dhRecbto))
                {
                    Resultado += "Erro: os dados da Autorização da NF-e estão incompletos:PROTOCOLO DE AUTORIZAÇÃO ou DATA DA AUTORIZAÇÃO.";
                    return false;
                }
                // With the "zzz" format both strings end in an offset like "-03:00", six
                // characters long.
                var dhEvento = NFe.cancNFe_dhEnvio.Value.ToString("yyyy-MM-ddTHH:mm:sszzz");
                var dhEmi = NFe.protNFe_infProt_dhRecbto.Value.ToString("yyyy-MM-ddTHH:mm:sszzz");

                // Keeps everything up to the offset hours from the event time and takes the last
                // three characters from the authorisation time; an event offset "-03:00" and an
                // authorisation offset "-03:30" give "-03:30".
                dhEvento = dhEvento.Substring(0, dhEvento.Length - 3) + dhEmi.Substring(dhEmi.Length - 3, 3);

                textWriter.WriteElementString("dhEvento", dhEvento);
                textWriter.WriteElementString("tpEvento", "110111");
                textWriter.WriteElementString("nSeqEvento", intnSeqEvento.ToString().Trim());
                textWriter.WriteElementString("verEvento", "1.00");

                textWriter.WriteStartElement("detEvento");
                textWriter.WriteAttributeString("versao", "1.00");

                textWriter.WriteElementString("descEvento", "Cancelamento");
                textWriter.WriteElementString("nProt", NFe.protNFe_infProt_nProt);
                // Accents are stripped from the justification before it is written.
                textWriter.WriteElementString("xJust", Justificativa.RemoveAcentos());

                // Closes detEvento, infEvento and evento in that order; the count must match the
                // three WriteStartElement calls above.
                textWriter.WriteEndElement();
                textWriter.WriteEndElement();
                textWriter.WriteEndElement();
                textWriter.WriteEndDocument();
                textWriter.Close();

            }
            catch (Exception ex)
            {
                // The writer may still be null if its constructor threw, so it is only closed when
                // it was created.
                if (textWriter != null)
                    textWriter.Close();

                // Resultado is appended to, not replaced, so earlier text from the same run is
                // kept ahead of this error.
                Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                Resultado += "Mensagem: " + ex.Message + "\nLocal: " + ExcecaoValrazo.FormataPilhaChamada(ex.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the correction letter event (type 110110) to a file named after the access key in
        /// the emitter folder, taking the sequence number from the correction letter row whose code
        /// equals NumeroInicial.
        /// </summary>
        public bool GeraXMLCartaCorrecao()
        {
            XmlTextWriter textWriter = null;

            try
            {

                // Unlike cancellation, this method sets PathXml itself, so later steps that read
                // PathXml see the "-01-env-cce.xml" file.
                PathXml = System.IO.Path.Combine(PathPastaNFeEmissor, NFe.protNFe_infProt_chNFe + "-01-env-cce.xml");

                textWriter = new XmlTextWriter(PathXml, System.Text.Encoding.UTF8);

                textWriter.Formatting = System.Xml.Formatting.Indented;

                textWriter.WriteStartDocument();

                textWriter.WriteStartElement("evento");
                textWriter.WriteAttributeString("versao", "1.00");
                textWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

                // NumeroInicial is used here as the correction letter's row code; if no row
                // matches, carta is null, the next line throws and the catch reports it through
                // Resultado.
                var carta = Contexto.fiscal_nfe_carta_correcao.FirstOrDefault(p => p.codi_nfe_carta_correcao == NumeroInicial);

                // A null nume_carta_correcao becomes an empty string in ToString, which PadLeft
                // turns into "00" in the Id and which stays empty in nSeqEvento.
                int? intnSeqEvento = carta.nume_carta_correcao;

                textWriter.WriteStartElement("infEvento");
                // Same Id layout as cancellation: with sequence 3 the Id ends in the key followed
                // by "03".
                textWriter.WriteAttributeString("Id", "ID" + "110110" + NFe.protNFe_infProt_chNFe + intnSeqEvento.ToString().PadLeft(2, '0'));

                textWriter.WriteElementString("cOrgao", NFe.ide_cUF);
                textWriter.WriteElementString("tpAmb", NFe.ide_tpAmb);

                if (!string.IsNullOrEmpty(NFe.ide_emit_cnpj))
                    textWriter.WriteElementString("CNPJ", NFe.ide_emit_cnpj);
                else if (!string.IsNullOrEmpty(NFe.ide_emit_cpf))
                    textWriter.WriteElementString("CPF", NFe.ide_emit_cpf);
                else
                {
                    Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                    Resultado += "Mensagem: o CNPJ e o CPF do Emitente NÃO ESTÃO PREENCHIDOS.";
                    return false;
                }

                textWriter.WriteElementString("chNFe", NFe.protNFe_infProt_chNFe);

                // The event time is taken straight from the clock; no send time is stored on the
                // entity here.
                var dhEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                // Requires an authorisation receipt time; when it is null, Value throws and the
                // catch turns it into a generation error.
                var dhEmi = NFe.protNFe_infProt_dhRecbto.Value.ToString("yyyy-MM-ddTHH:mm:sszzz");

                // Same offset splice as in cancellation: the event keeps its own offset hours and
                // takes the final three characters from the authorisation time.
                dhEvento = dhEvento.Substring(0, dhEvento.Length - 3) + dhEmi.Substring(dhEmi.Length - 3, 3);

                textWriter.WriteElementString("dhEvento", dhEvento);
                textWriter.WriteElementString("tpEvento", "110110");
                textWriter.WriteElementString("nSeqEvento", intnSeqEvento.ToString().Trim());
                textWriter.WriteElementString("verEvento", "1.00");

                textWriter.WriteStartElement("detEvento");
                textWriter.WriteAttributeString("versao", "1.00");

                textWriter.WriteElementString("descEvento", "Carta de Correcao");
                textWriter.WriteElementString("xCorrecao", Justificativa.RemoveAcentos());

                // Fixed legal text of the correction letter's conditions of use, written without
                // accents to match the other written values.
                var xCondUso = "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, de 15 de dezembro de 1970 e pode ser utilizada para regularizacao de erro ocorrido na emissao de documento fiscal, desde que o erro nao esteja relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de preco, quantidade, valor da operacao ou da prestacao; II - a correcao de dados cadastrais que implique mudanca do remetente ou do destinatario; III - a data de emissao ou de saida.";
                textWriter.WriteElementString("xCondUso", xCondUso);

                textWriter.WriteEndElement();
                textWriter.WriteEndElement();
                textWriter.WriteEndElement();
                textWriter.WriteEndDocument();
                textWriter.Close();

            }
            catch (Exception ex)
            {
                if (textWriter != null)
                    textWriter.Close();

                Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                Resultado += "Mensagem: " + ex.Message + "\nLocal: " + ExcecaoValrazo.FormataPilhaChamada(ex.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes a distribution request (distDFeInt) to PathXml: with no key it asks for documents
        /// after the last NSU, otherwise it asks for one access key; on failure it also closes this
        /// window.
        /// </summary>
        public bool GeraXMLDownloadDFe(string chaveNf, string ultNsu, string cnpjCpfEmissor)
        {
            XmlTextWriter textWriter = null;

            try
            {
                textWriter = new XmlTextWriter(PathXml, System.Text.Encoding.UTF8);

                textWriter.Formatting = System.Xml.Formatting.Indented;

                textWriter.WriteStartDocument();

                // The distribution request is versioned 1.01, not 1.00 like the event files.
                textWriter.WriteStartElement("distDFeInt");
                textWriter.WriteAttributeString("versao", "1.01");
                textWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

                // Environment and author state come from DadosEmitente, not from the NFe entity,
                // because a distribution query need not refer to a note of this emitter.
                textWriter.WriteElementString("tpAmb", DadosEmitente.tpAmb.ToString());
                textWriter.WriteElementString("cUFAutor", DadosEmitente.UnidadeFederativaCodigo.ToString());

                // Only a 14-character value is taken as a CNPJ; every other length, including
                // empty, is written as CPF.
                if (cnpjCpfEmissor.Length == 14)
                    textWriter.WriteElementString("CNPJ", cnpjCpfEmissor);
                else
                    textWriter.WriteElementString("CPF", cnpjCpfEmissor);

                // chaveNf only chooses the branch; the key written in the else branch is read from
                // NFe.
                if (string.IsNullOrEmpty(chaveNf))
                {
                    textWriter.WriteStartElement("distNSU");
                    // A missing last NSU is sent as fifteen zeros, the starting point of the
                    // sequence.
                    textWriter.WriteElementString("ultNSU", string.IsNullOrEmpty(ultNsu) ? "000000000000000" : ultNsu);
                }
                else
                {
                    textWriter.WriteStartElement("consChNFe");
                    textWriter.WriteElementString("chNFe", NFe.protNFe_infProt_chNFe);
                }

                // Closes whichever of distNSU or consChNFe was opened, then distDFeInt.
                textWriter.WriteEndElement();
                textWriter.WriteEndElement();
                textWriter.WriteEndDocument();
                textWriter.Close();
            }
            catch (Exception ex)
            {
                if (textWriter != null)
                    textWriter.Close();

                Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                Resultado += "Mensagem: " + ex.Message + "\nLocal: " + ExcecaoValrazo.FormataPilhaChamada(ex.StackTrace);
                // Close here closes this window, not the writer.
                Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes a recipient manifestation event to "&lt;key&gt;-envConfRecebto.xml" in the
        /// emitter folder, choosing the event type and description from tipoManifestacao, with the
        /// caller supplying the sequence number.
        /// </summary>
        public bool GeraXMLManifestacaoDFe(string chaveNf, string cnpjCpfEmissor, short nseqEvento, TipoManifestacaoNFe tipoManifestacao)
        {
            XmlTextWriter textWriter = null;

            try
            {
                // Assigns both the local path and PathXml in one statement, so the transmission
                // step reads the same file.
                var path = PathXml = Path.Combine(PathPastaNFeEmissor, chaveNf + "-envConfRecebto.xml");

                textWriter = new XmlTextWriter(path, System.Text.Encoding.UTF8);

                textWriter.Formatting = System.Xml.Formatting.Indented;

                textWriter.WriteStartDocument();

                textWriter.WriteStartElement("evento");
                textWriter.WriteAttributeString("versao", "1.00");
                textWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

                textWriter.WriteStartElement("infEvento");

                // Any manifestation kind not matched below, including acknowledgement, keeps the
                // type 210210 and "Ciencia da Operacao".
                var tpEvento = "210210";
                var desEvento = "Ciencia da Operacao";

                if (tipoManifestacao == TipoManifestacaoNFe.Confirmacao)
                { tpEvento = "210200"; desEvento = "Confirmacao da Operacao"; }
                else if (tipoManifestacao == TipoManifestacaoNFe.Desconhecimento)
                { tpEvento = "210220"; desEvento = "Desconhecimento da Operacao"; }
                else if (tipoManifestacao == TipoManifestacaoNFe.Recusa)
                { tpEvento = "210240"; desEvento = "Operacao nao Realizada"; }

                // nseqEvento is a short; sequence 1 gives "01" at the end of the Id.
                textWriter.WriteAttributeString("Id", "ID" + tpEvento + NFe.protNFe_infProt_chNFe + nseqEvento.ToString().PadLeft(2, '0'));

                // The issuing body is fixed at "91" instead of the note's state code used by
                // cancellation and correction.
                textWriter.WriteElementString("cOrgao", "91");
                textWriter.WriteElementString("tpAmb", DadosEmitente.tpAmb.ToString());

                // Unlike the distribution request, only lengths 14 and 11 are accepted here; any
                // other length stops with an error.
                if (cnpjCpfEmissor.Length == 14)
                    textWriter.WriteElementString("CNPJ", cnpjCpfEmissor);
                else if (cnpjCpfEmissor.Length == 11)
                    textWriter.WriteElementString("CPF", cnpjCpfEmissor);
                else
                {
                    Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                    Resultado += "Mensagem: o CNPJ e o CPF do Destinatário NÃO ESTÃO PREENCHIDOS.";
                    return false;
                }

                textWriter.WriteElementString("chNFe", NFe.protNFe_infProt_chNFe);
                textWriter.WriteElementString("dhEvento", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz"));
                textWriter.WriteElementString("tpEvento", tpEvento);
                textWriter.WriteElementString("nSeqEvento", nseqEvento.ToString().Trim());
                textWriter.WriteElementString("verEvento", "1.00");

                textWriter.WriteStartElement("detEvento");
                textWriter.WriteAttributeString("versao", "1.00");

                textWriter.WriteElementString("descEvento", desEvento);

                // Only the refusal carries a justification, and it is written without removing
                // accents.
                if (tipoManifestacao == TipoManifestacaoNFe.Recusa)
                {
                    textWriter.WriteElementString("xJust", Justificativa);
                }

                textWriter.WriteEndElement();
                textWriter.WriteEndElement();
                textWriter.WriteEndElement();
                textWriter.WriteEndDocument();
                textWriter.Close();
            }
            catch (Exception ex)
            {
                if (textWriter != null)
                    textWriter.Close();

                Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                Resultado += "Mensagem: " + ex.Message + "\nLocal: " + ExcecaoValrazo.FormataPilhaChamada(ex.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the number voiding request (inutNFe version 4.00) to PathXml, using
        /// nomeArquivoXml both as the Id suffix and as the source of the state code and year.
        /// </summary>
        public bool GeraXMLInutilizacao(string nomeArquivoXml)
        {
            XmlTextWriter textWriter = null;
            try
            {
                // CNPJ is preferred over CPF from the emitter's company record; with both empty
                // the value stays "" and fails the length check below.
                var cnpjCpfEmissor = "";
                if (!string.IsNullOrEmpty(Emissor.sistema_empresa.nume_cnpj))
                    cnpjCpfEmissor = Emissor.sistema_empresa.nume_cnpj;
                else if (!string.IsNullOrEmpty(Emissor.sistema_empresa.nume_cpf))
                    cnpjCpfEmissor = Emissor.sistema_empresa.nume_cpf;

                textWriter = new XmlTextWriter(PathXml, System.Text.Encoding.UTF8);

                textWriter.Formatting = System.Xml.Formatting.Indented;

                textWriter.WriteStartDocument();

                textWriter.WriteStartElement("inutNFe");
                textWriter.WriteAttributeString("versao", "4.00");
                textWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

                textWriter.WriteStartElement("infInut");
                // The Id is "ID" followed by nomeArquivoXml as given, so its layout must match
                // what the voiding request expects.
                textWriter.WriteAttributeString("Id", "ID" + nomeArquivoXml);

                // The environment is written as "1" regardless of the emitter's configured
                // environment.
                textWriter.WriteElementString("tpAmb", "1");
                textWriter.WriteElementString("xServ", "INUTILIZAR");
                // The first two characters of nomeArquivoXml are taken as the state code and the
                // next two as the year, so it must have at least four characters or Substring
                // throws and the catch reports it.
                textWriter.WriteElementString("cUF", nomeArquivoXml.Substring(0, 2));
                textWriter.WriteElementString("ano", nomeArquivoXml.Substring(2, 2));

                if (cnpjCpfEmissor.Length == 14)
                    textWriter.WriteElementString("CNPJ", cnpjCpfEmissor);
                else if (cnpjCpfEmissor.Length == 11)
                    textWriter.WriteElementString("CPF", cnpjCpfEmissor);
                else
                {
                    Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                    Resultado += "Mensagem: o CNPJ e o CPF do Emitente NÃO ESTÃO PREENCHIDOS.";
                    return false;
                }

                // The voided range runs from NumeroInicial to NumeroFinal of the given model and
                // series.
                textWriter.WriteElementString("mod", ListaNotasFiscais.ModeloNotaFiscal);
                textWriter.WriteElementString("serie", SerieNf);
                textWriter.WriteElementString("nNFIni", NumeroInicial.ToString());
                textWriter.WriteElementString("nNFFin", NumeroFinal.ToString());

                textWriter.WriteElementString("xJust", Justificativa.RemoveAcentos());

                textWriter.WriteEndElement();
                textWriter.WriteEndElement();
                textWriter.WriteEndDocument();
                textWriter.Close();
            }
            catch (Exception ex)
            {
                if (textWriter != null)
                    textWriter.Close();

                Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                Resultado += "Mensagem: " + ex.Message + "\nLocal: " + ExcecaoValrazo.FormataPilhaChamada(ex.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Starts the NF-e or NFC-e transmission worker and, when it finishes, decides from the
        /// text of Resultado whether the note was sent, fell back to contingency or failed, and
        /// what to print.
        /// </summary>
        private bool ValidarAssinarTransmitirNFe()
        {
            var worker = TransmitirNFe();
            // The handler reads UserState with ToString, so every progress report from the worker
            // must carry a non-null state.
            worker.ProgressChanged += delegate (object o, ProgressChangedEventArgs args)
            {
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
                acaoAtualLabel.Content = args.UserState.ToString();
            };

            worker.RunWorkerCompleted += delegate (object o, RunWorkerCompletedEventArgs args)
            {
                // An exception in the background work takes the place of the result.
                if (args.Error != null)
                    Resultado = "OCORREU UM ERRO DURANTE A TRANSMISSÃO.\nMensagem: " + args.Error.Message;

                // In automatic mode no message or printing happens; only the file clean-up and
                // window close below run.
                if (!TransmissaoAutomatica)
                {
                    // A null result or one naming the remote server, "CATALOGADO" or congestion is
                    // treated as not transmitted; the checks use ToUpper so the wording's case
                    // does not matter.
                    if (Resultado == null || Resultado.ToUpper().Contains("CATALOGADO") || Resultado.ToUpper().Contains("SERVIDOR REMOTO") || Resultado.ToUpper().Contains("CONGEST"))
                    {
                        var mensagemNaoTransmitida = "A " + (NFe.ide_mod == "55" ? "NF-e" : "NFC-e") + " NÃO FOI TRANSMITIDA ";
                        // The null checks are repeated because Resultado may be null on this path.
                        if (Resultado != null && Resultado.ToUpper().Contains("SERVIDOR REMOTO"))
                            mensagemNaoTransmitida += "devido a FALHA na CONEXÃO com a SEFAZ.";
                        else if (Resultado != null && Resultado.ToUpper().Contains("O CATALOGADO"))
                            mensagemNaoTransmitida += "devido a PROBLEMAS TÉCNICOS na Sefaz.";
                        else
                            mensagemNaoTransmitida += ".";

                        MensagemAlerta.Exibe(mensagemNaoTransmitida + "\n\n" + (Resultado ?? "Sem Resposta"), Titanium.Controles.CorFundo.Vermelha);

                        // Model 65 (NFC-e) is marked as being in contingency and saved, so the
                        // sale can be printed without authorisation; model 55 only gets the alert.
                        if (NFe.ide_mod == "65")
                        {
                            Resultado = "Sucesso / Contingência";
                            // The new situation is persisted right away through the shared
                            // Contexto, before any printing that could fail.
                            this.NFe.situ_nfe = "EM CONTINGÊNCIA";
                            this.Contexto.SaveChanges();

                            var danfce = new GeradorDanfce(this.NFe, Contexto);

                            // When the ask-before-print parameter is anything other than "S", the
                            // consumer copy prints without a question; with "S" it prints only if
                            // the user answers yes.
                            if (GerenciadorParametros.ObterParametro(EmpresaEmitente, Parametros.E_PERGUNTA_DESEJA_IMPRIMIR_NFCE_SN) != "S" || MensagemAlerta.Pergunta("Deseja IMPRIMIR o DANFCE em CONTINGÊNCIA - via do CONSUMIDOR ?", CorFundo.Rosa, BotoesVisiveis.SimNao) == Titanium.Controles.BotaoSelecao.Sim)
                            {
                                danfce.ImprimeDanfceTermica(false, "Via Consumidor");

                                // The establishment copy needs both its own parameter set to "S"
                                // and a yes from the user, and is only offered after the consumer
                                // copy was printed.
                                if (GerenciadorParametros.ObterParametro(EmpresaEmitente, Parametros.E_EMITIR_VIA_ESTABELECIMENTO_NFCE_CONTINGENCIA_SN) == "S" &&
                                    MensagemAlerta.Pergunta("Deseja IMPRIMIR o DANFCE em CONTINGÊNCIA - via do ESTABELECIMENTO ?", CorFundo.Rosa, BotoesVisiveis.SimNao) == Titanium.Controles.BotaoSelecao.Sim)
                                    danfce.ImprimeDanfceTermica(false, "Via Estabelecimento");
                            }
                        }
                    }
                    else
                    {
                        // Here Resultado is non-null, since the null case went to the branch
                        // above.
                        if (!Resultado.Contains("Sucesso"))
                        {
                            // Messages about searching by month or transmitting again are shown
                            // with a display time of 3, all others with 0.
                            short tempoExibicao = (Resultado.Contains("Vou tentar localizá-la no Mês.") || Resultado.Contains("transmitir novamente")) ? (short)3 : (short)0;
                            MensagemAlerta.Exibe(Resultado, CorFundo.Vermelha, tempoExibicao);
                        }
                        else if (Resultado.Contains("Duplicidade"))
                        {
                            // This test is reached only when Resultado also contains "Sucesso", so
                            // a duplicate reported as success gets a red warning instead of the
                            // DANFE options.
                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", ATENÇÃO !!! Essa NF JÁ FOI TRANSMITIDA\n" + Resultado, CorFundo.Vermelha);
                        }
                        else if (NFe.ide_mod == "55")
                        {
                            // For model 55 the user chooses to view, print or do nothing with the
                            // DANFE; any other answer skips it.
                            var retornoPerguntaImprimirDanfe = MensagemAlerta.Pergunta("O que você deseja fazer com o DANFE ?", CorFundo.Azul, BotoesVisiveis.Todos);
                            if (retornoPerguntaImprimirDanfe == Titanium.Controles.BotaoSelecao.Exibir)
                                new GeradorDanfe(NFe, Contexto).ExibeDanfe();
                            else if (retornoPerguntaImprimirDanfe == Titanium.Controles.BotaoSelecao.Imprimir)
                                new GeradorDanfe(NFe, Contexto).ImprimeDanfe();
                        }
                        else if (NFe.ide_mod == "65")
                        {
                            // A normally authorised NFC-e follows the same ask-before-print
                            // parameter as the contingency case, with a blank copy label.
                            if (GerenciadorParametros.ObterParametro(EmpresaEmitente, Parametros.E_PERGUNTA_DESEJA_IMPRIMIR_NFCE_SN) != "S" || MensagemAlerta.Pergunta("Deseja IMPRIMIR o DANFCE ?", CorFundo.Rosa, BotoesVisiveis.SimNao) == Titanium.Controles.BotaoSelecao.Sim)
                            {
                                new GeradorDanfce(NFe, Contexto).ImprimeDanfceTermica(false, "");
                            }
                        }
                    }
                }

                // Clean-up and close run after every outcome, including automatic mode.
                DeletarXmlSemUtilidade();

                Close();
            };

            worker.RunWorkerAsync();

            return true;
        }

        /// <summary>
        /// Starts the cancellation worker and, when it finishes, reports failure before closing the
        /// window or success after closing it, unless transmission is automatic.
        /// </summary>
        private bool ValidarAssinarTransmitirCancelamento()
        {
            // path is the cancellation's file in the month folder of the emitter's authorised XML.
            var path = Path.Combine(PathPastaNFeEmissor, "Enviado", "Autorizados", NFe.ide_dEmi.Value.ToString("yyyyMM"), NFe.protNFe_infProt_chNFe + "_110111_01-procEventoNFe.xml");

            // Cancellation uses the shared TransmitirConsultarNF worker.
            var worker = TransmitirConsultarNF();


            worker.ProgressChanged += delegate (object o, ProgressChangedEventArgs args)
            {
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
                acaoAtualLabel.Content = args.UserState.ToString();
            };

            // Executa algo quando a tarefa em background é finalizada
            worker.RunWorkerCompleted += delegate (object o, RunWorkerCompletedEventArgs args)
            {
                // An exception in the background work takes the place of the result.
                if (args.Error != null)
                    Resultado = "OCORREU UM ERRO DURANTE A TRANSMISSÃO.\nMensagem: " + args.Error.Message;

                // Failure messages are skipped in automatic mode.
                if (!Resultado.Contains("Sucesso")&& !TransmissaoAutomatica)
                    MensagemAlerta.Exibe(Resultado, CorFundo.Vermelha);

                // The window is closed between the failure and success checks, so the success
                // message appears after the window is gone.
                Close();
                if (Resultado.Contains("Sucesso")&& !TransmissaoAutomatica)
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Ok ! Nota Fiscal CANCELADA.", CorFundo.Azul);

                DeletarXmlSemUtilidade();
            };

            worker.RunWorkerAsync();

            return true;
        }

        /// <summary>
        /// Starts the correction letter worker and shows Resultado green on success or red
        /// otherwise, whatever the transmission mode.
        /// </summary>
        private bool ValidarAssinarTransmitirCorrecao()
        {
            //Pre início

            var worker = TransmitirCartaCorrecao();
            worker.ProgressChanged += delegate (object o, ProgressChangedEventArgs args)
            {
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
                acaoAtualLabel.Content = args.UserState.ToString();
            };

            // Executa algo quando a tarefa em background é finalizada
            worker.RunWorkerCompleted += delegate (object o, RunWorkerCompletedEventArgs args)
            {
                // An exception in the background work takes the place of the result.
                if (args.Error != null)
                    Resultado = "OCORREU UM ERRO DURANTE A TRANSMISSÃO.\nMensagem: " + args.Error.Message;

                // Success is detected only by the text "Sucesso" in Resultado.
                if (Resultado.Contains("Sucesso"))
                {
                    MensagemAlerta.Exibe(Resultado, CorFundo.Verde);
                }
                else
                    MensagemAlerta.Exibe(Resultado, CorFundo.Vermelha);

                DeletarXmlSemUtilidade();

                Close();

            };

            worker.RunWorkerAsync();

            return true;
        }

        /// <summary>
        /// Starts the distribution download worker and only reports failures; on success the window
        /// closes without a message.
        /// </summary>
        private bool ValidarAssinarTransmitirDownloadDFe(TipoManifestacaoNFe tipoManifestacaoNFe)
        {
            //Pre início
            var nomeArquivo = System.IO.Path.GetFileName(PathXml);

            // The worker reads the request from PathXml, so GeraXMLDownloadDFe is expected to have
            // written it first.
            var worker = TransmitirDownloadNf();

            worker.ProgressChanged += delegate (object o, ProgressChangedEventArgs args)
            {
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
                acaoAtualLabel.Content = args.UserState.ToString();
            };
            worker.RunWorkerCompleted += delegate (object o, RunWorkerCompletedEventArgs args)
            {
                // An exception in the background work takes the place of the result.
                if (args.Error != null)
                    Resultado = "OCORREU UM ERRO DURANTE A TRANSMISSÃO.\nMensagem: " + args.Error.Message;

                // Any result without "Sucesso" is shown in red, with no check of the automatic
                // mode.
                if (!Resultado.Contains("Sucesso"))
                    MensagemAlerta.Exibe(Resultado, CorFundo.Vermelha);

                DeletarXmlSemUtilidade();
                Close();
            };

            worker.RunWorkerAsync();

            return true;
        }

        /// <summary>
        /// Starts the manifestation worker for the given kind and, when it finishes, shows
        /// Resultado in red unless it reports success or a case listed in the check below.
        /// </summary>
        private bool ValidarAssinarTransmitirManifestacaoDFe(TipoManifestacaoNFe tipoManifestacao)
        {

            //Pre início
            var worker = TransmitirManifestacao(tipoManifestacao);

            worker.ProgressChanged += delegate (object o, ProgressChangedEventArgs args)
            {
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
                acaoAtualLabel.Content = args.UserState.ToString();
            };
            worker.RunWorkerCompleted += delegate (object o, RunWorkerCompletedEventArgs args)
            {
                // An exception in the background work takes the place of the result.
                if (args.Error != null)
                    Resultado = "OCORREU UM ERRO DURANTE A TRANSMISSÃO.\nMensagem: " + args.Error.Message;

                // Results containing "Sucesso", "596" or "Duplicidade de evento" are not shown, so
                // a repeated manifestation closes quietly.
                if (!Resultado.Contains("Sucesso") && !Resultado.Contains("596") && !Resultado.Contains("Duplicidade de evento"))
                    MensagemAlerta.Exibe(Resultado, CorFundo.Vermelha);

                DeletarXmlSemUtilidade();
                Close();
            };

            worker.RunWorkerAsync();

            return true;
        }

        /// <summary>
        /// Starts the number voiding worker and reports the outcome the same way as cancellation,
        /// without a check of the automatic mode.
        /// </summary>
        private bool ValidarAssinarTransmitirInutilizacao()
        {
            //Pre início

            var worker = TransmitirInutilizacao();
            worker.ProgressChanged += delegate (object o, ProgressChangedEventArgs args)
            {
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
                acaoAtualLabel.Content = args.UserState.ToString();
            };

            // Executa algo quando a tarefa em background é finalizada
            worker.RunWorkerCompleted += delegate (object o, RunWorkerCompletedEventArgs args)
            {
                // An exception in the background work takes the place of the result.
                if (args.Error != null)
                    Resultado = "OCORREU UM ERRO DURANTE A TRANSMISSÃO.\nMensagem: " + args.Error.Message;

                // A failure is shown while the window is still open.
                if (!Resultado.Contains("Sucesso"))
                    MensagemAlerta.Exibe(Resultado, CorFundo.Vermelha);

                // Closing before the success message means the confirmation appears after the
                // window is gone.
                Close();

                if (Resultado.Contains("Sucesso"))
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Ok ! Numeração INUTILIZADA.", CorFundo.Azul);

                DeletarXmlSemUtilidade();

            };

            worker.RunWorkerAsync();

            return true;
        }

        /// <summary>
        /// Removes working copies of the note's XML once its processed file exists in the
        /// authorised folder, and always removes the status query return file.
        /// </summary>
        private void DeletarXmlSemUtilidade()
        {
            // Other operations can leave NFe null, and every path below needs its access key.
            if (NFe == null)
                return;

            // The month folder follows the authorisation receipt time, or today when there is
            // none; a receipt late on the last day of a month points to that month, not the
            // current one.
            var mes = !NFe.protNFe_infProt_dhRecbto.HasValue ? DateTime.Today.ToString("yyyyMM") : NFe.protNFe_infProt_dhRecbto.Value.ToString("yyyyMM");
            var pathArqEnvio = System.IO.Path.Combine(PathPastaNFeEmissor, "Enviado", "Autorizados", mes, NFe.protNFe_infProt_chNFe + "-PROCnfe.xml");
            // The "-nfe.xml" copies in the authorised, error and in-process folders are deleted
            // only when the "-PROCnfe.xml" file is found, so an unauthorised note keeps its XML
            // for a new attempt.
            if (System.IO.File.Exists(pathArqEnvio))
            {
                GerenciadorArquivos.DeletarArquivo(System.IO.Path.Combine(PathPastaNFeEmissor, "Enviado", "Autorizados", mes, NFe.protNFe_infProt_chNFe + "-nfe.xml"));
                GerenciadorArquivos.DeletarArquivo(System.IO.Path.Combine(PathPastaNFeEmissor, "Erro", NFe.protNFe_infProt_chNFe + "-nfe.xml"));
                GerenciadorArquivos.DeletarArquivo(System.IO.Path.Combine(PathPastaNFeEmissor, "EmProcessamento", NFe.protNFe_infProt_chNFe + "-nfe.xml"));
            }
            // The "-sit.xml" return file is deleted whether or not the note was authorised.
            GerenciadorArquivos.DeletarArquivo(System.IO.Path.Combine(PathPastaNFeEmissor, "Retorno", NFe.protNFe_infProt_chNFe + "-sit.xml"));
        }
    }
}
