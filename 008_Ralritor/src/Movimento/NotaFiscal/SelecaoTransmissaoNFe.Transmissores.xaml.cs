/*
 * Runs the Sefaz web-service steps for the invoice open in this window: authorization,
 * cancellation, correction letter, distribution download, recipient manifestation and number
 * voiding. Each method only builds and returns a BackgroundWorker; the caller must hook its events
 * and call RunWorkerAsync. Inside DoWork, each worker reads a request XML from PathXml and
 * deserializes it into the Unimake type. It then picks the NF-e or NFC-e service by model "55" and
 * executes it with ConfiguracaoAutSit. The outcome goes into the shared Resultado text, and
 * changes to NFe or other records are persisted through Contexto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Titanium;
using Titanium.Utilitarios;
using Unimake.Business.DFe;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Servicos.NFe;
using Unimake.Business.DFe.Xml.NFe;
using System.Xml;
using System.Xml.Serialization;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class SelecaoTransmissaoNFe : Window
    {

        #region Transmissão / Manifestação

        /// <summary>
        /// Transmite a NF-e / NFC-e gerada em PathXml e consulta o protocolo que a Sefaz registrou.
        /// </summary>
        private BackgroundWorker TransmitirNFe()
        {
            BackgroundWorker worker = new BackgroundWorker();
            // ReportProgress throws InvalidOperationException unless this flag is set, and every
            // DoWork below reports progress.
            worker.WorkerReportsProgress = true;

            // DoWork runs on a thread-pool thread and nothing in it catches exceptions, so a bad
            // file or a failed call surfaces as the Error of RunWorkerCompleted.
            worker.DoWork += (o, args) =>
            {
                worker.ReportProgress(15, "Validando Arquivos.");

                Unimake.Business.DFe.Xml.NFe.NFe xmlNFe;
                // PathXml must hold a complete NFe element here; any other root makes Deserialize
                // throw InvalidOperationException before anything is sent.
                using (var stream = new StreamReader(PathXml))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Unimake.Business.DFe.Xml.NFe.NFe));
                    xmlNFe = (Unimake.Business.DFe.Xml.NFe.NFe)serializer.Deserialize(stream);
                }

                // IdLote is the invoice code left-padded to 15 digits, so codi_nfe 123 becomes
                // "000000000000123"; the batch always carries just this one invoice.
                var enviNFe = new EnviNFe
                {
                    Versao = "4.00",
                    IdLote = NFe.codi_nfe.ToString().PadLeft(15, '0'),
                    IndSinc = DadosEmitente.IndSinc ? SimNao.Sim : SimNao.Nao,
                    NFe = new List<Unimake.Business.DFe.Xml.NFe.NFe> { xmlNFe }
                };

                worker.ReportProgress(40, "Transmitindo a " + (NFe.ide_mod == "55" ? "NF-e." : "NFC-e."));

                Autorizacao autorizacao;

                // Only model "55" uses the NF-e service; any other model goes to the NFC-e class,
                // held in the same variable so the steps below don't care which was chosen.
                if (NFe.ide_mod == "55")
                    autorizacao = new Autorizacao(enviNFe, ConfiguracaoAutSit);
                else
                    autorizacao = new Unimake.Business.DFe.Servicos.NFCe.Autorizacao(enviNFe, ConfiguracaoAutSit);

                // Executar performs the round trip to Sefaz; Result is only read after it returns.
                autorizacao.Executar();

                // The key was rebuilt with the XML, so the query asks for the one just sent; its
                // status decides the invoice's situation and brings the protocol.
                XmlPedSit.ChNFe = NFe.protNFe_infProt_chNFe;
                ConsultaProtocolo consultaProtocolo;

                if (NFe.ide_mod == "55")
                    consultaProtocolo = new ConsultaProtocolo(XmlPedSit, ConfiguracaoAutSit);
                else
                    consultaProtocolo = new Unimake.Business.DFe.Servicos.NFCe.ConsultaProtocolo(XmlPedSit, ConfiguracaoAutSit);

                consultaProtocolo.Executar();

                worker.ReportProgress(70, "Gravando o Protocolo de Autorização.");

                // ProtNFe is null when the reply carries no protocol, and the message then falls
                // back to the batch-level status, in both cases as "cStat-xMotivo".
                var protocolo = autorizacao.Result.ProtNFe?.InfProt;
                TratarStatusSit(consultaProtocolo.Result.CStat, protocolo == null
                    ? autorizacao.Result.CStat + "-" + autorizacao.Result.XMotivo
                    : protocolo.CStat + "-" + protocolo.XMotivo, NFe);
                // The protocol is applied to the entity before SaveChanges, so the saved row
                // already holds it.
                AplicaProtocoloTransmitida(consultaProtocolo);
                Contexto.SaveChanges();

                // The situation tested here is the one left on NFe by the two calls just above;
                // any other outcome writes no XML file.
                if (NFe.situ_nfe == "TRANSMITIDA")
                {
                    // Authorized files are grouped by emission month, for example
                    // "Enviado\Autorizados\yyyyMM" under the emitter folder; ide_dEmi must have a
                    // value or .Value throws.
                    var caminhoXmlAutorizado = Path.Combine(PathPastaNFeEmissor, "Enviado", "Autorizados", NFe.ide_dEmi.Value.ToString("yyyyMM"));

                    if (!Directory.Exists(caminhoXmlAutorizado))
                        Directory.CreateDirectory(caminhoXmlAutorizado);

                    // The query reply is added to the authorization's RetConsSitNFe before the
                    // distribution XML is written, so it is in the list when GravarXmlDistribuicao
                    // runs.
                    autorizacao.RetConsSitNFe.Add(consultaProtocolo.Result);
                    autorizacao.GravarXmlDistribuicao(caminhoXmlAutorizado);
                }

                worker.ReportProgress(100, "Transmissão concluída.");
            };
            return worker;
        }

        /// <summary>
        /// Consultar uma Nota Fiscal.
        /// </summary>
        public BackgroundWorker TransmitirConsultarNF()
        {
            // Queries the invoice's protocol first. Only when the query returns 100 does it send
            // the cancellation event read from PathXml. A query status of 101 only marks the
            // invoice as cancelled locally. In both cancelled cases, the event date and text come
            // from the query reply.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;

            worker.DoWork += (o, args) =>
            {
                worker.ReportProgress(15, "Validando Arquivos.");

                ConsultaProtocolo consultaProtocolo;

                if (NFe.ide_mod == "55")
                    consultaProtocolo = new ConsultaProtocolo(XmlPedSit, ConfiguracaoAutSit);
                else
                    consultaProtocolo = new Unimake.Business.DFe.Servicos.NFCe.ConsultaProtocolo(XmlPedSit, ConfiguracaoAutSit);

                consultaProtocolo.Executar();

                // Resultado starts as the query's status text and is replaced later only by the
                // event reply or by the cancelled outcome.
                Resultado = consultaProtocolo.Result.CStat + "-" + consultaProtocolo.Result.XMotivo;

                if (consultaProtocolo.Result.CStat == 100)
                {
                    Evento pedCanc = null;
                    // On this path PathXml must hold a single Evento, not the invoice itself.
                    using (var stream = new StreamReader(PathXml))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Evento));
                        pedCanc = (Evento)serializer.Deserialize(stream);
                    }

                    var envEvento = new EnvEvento()
                    {
                        Versao = "1.00",
                        IdLote = NFe.codi_nfe.ToString().PadLeft(15, '0'),
                        Evento = new List<Evento> { pedCanc }
                    };

                    RecepcaoEvento recepcaoCanc;

                    if (NFe.ide_mod == "55")
                        recepcaoCanc = new RecepcaoEvento(envEvento, ConfiguracaoAutSit);
                    else
                        recepcaoCanc = new Unimake.Business.DFe.Servicos.NFCe.RecepcaoEvento(envEvento, ConfiguracaoAutSit);

                    recepcaoCanc.Executar();
                    // The batch carries one event, so its answer is the first RetEvento; an empty
                    // list would throw here.
                    int status = recepcaoCanc.Result.RetEvento[0].InfEvento.CStat;

                    Resultado = status + "-" + recepcaoCanc.Result.RetEvento[0].InfEvento.XMotivo;

                    // Both 135 and 155 count as a registered cancellation; any other status leaves
                    // situ_nfe as it was and skips the file writing.
                    if (status == 135 || status == 155)//Cancelado
                    {
                        NFe.situ_nfe = "CANCELADA";
                        // The query made before the event doesn't hold it yet; asked again, it
                        // brings the cancellation read below.
                        consultaProtocolo.Executar();
                        // Same month folder as authorized invoices, so the cancellation
                        // distribution XML sits beside the invoice it cancels.
                        var caminhoXmlAutorizado = Path.Combine(PathPastaNFeEmissor, "Enviado", "Autorizados", NFe.ide_dEmi.Value.ToString("yyyyMM"));

                        if (!Directory.Exists(caminhoXmlAutorizado))
                            Directory.CreateDirectory(caminhoXmlAutorizado);

                        recepcaoCanc.GravarXmlDistribuicao(caminhoXmlAutorizado);
                    }
                    else if (status == 501 && NFe.ide_mod == "65" && DadosEmitente.UnidadeFederativaCodigo == 51)//MT, prazo de 30 minutos
                    {
                        Resultado += "\nEm Mato Grosso o prazo para Cancelamento é de 30 Minutos após a Emissão";
                    }
                }
                else if (consultaProtocolo.Result.CStat == 101)
                {
                    NFe.situ_nfe = "CANCELADA";
                }

                // Reached from the 135/155 branch and from a query status of 101; the cancellation
                // event is looked up in the query reply, which is the one re-executed above on the
                // first path.
                if (NFe.situ_nfe == "CANCELADA")
                {
                    var cancelamento = consultaProtocolo.Result.ProcEventoNFe.ToList().FirstOrDefault(p => p.RetEvento.InfEvento.TpEvento == TipoEventoNFe.Cancelamento);

                    DateTime dhRetorno;
                    // The register time is turned into text and parsed back; when parsing fails,
                    // cancNFe_dhRetorno keeps its earlier value.
                    if (DateTime.TryParse(cancelamento.RetEvento.InfEvento.DhRegEvento.ToString(), out dhRetorno))
                        NFe.cancNFe_dhRetorno = dhRetorno;

                    // The event's reply message is stored as the justification field.
                    NFe.cancNFe_xJust = cancelamento.RetEvento.InfEvento.XMotivo;
                    Contexto.SaveChanges();
                    // Only a cancelled invoice turns Resultado into "Sucesso"; otherwise the last
                    // status text stays for the caller to show.
                    Resultado = "Sucesso";
                }
                // Reported on every path that gets here, whether or not anything was cancelled.
                worker.ReportProgress(100, "Transmitido com Sucesso.");

            };
            return worker;
        }

        public BackgroundWorker TransmitirCartaCorrecao()
        {
            // Sends a correction-letter event only when the protocol query returns 100. The local
            // fiscal_nfe_carta_correcao row keyed by NumeroInicial is then updated with date,
            // protocol and status. The row is updated for status 135, or, for 573, from the
            // matching event already registered at Sefaz. Any other status leaves only the status
            // text in Resultado and reports no final progress.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;

            worker.DoWork += (o, args) =>
            {
                worker.ReportProgress(25, "Verificando o status da NF-e...");

                ConsultaProtocolo consultaProtocolo;

                if (NFe.ide_mod == "55")
                    consultaProtocolo = new ConsultaProtocolo(XmlPedSit, ConfiguracaoAutSit);
                else
                    consultaProtocolo = new Unimake.Business.DFe.Servicos.NFCe.ConsultaProtocolo(XmlPedSit, ConfiguracaoAutSit);

                consultaProtocolo.Executar();

                // This text stays as the result when the invoice is not in status 100 and no event
                // is sent.
                Resultado = consultaProtocolo.Result.CStat + "-" + consultaProtocolo.Result.XMotivo;

                if (consultaProtocolo.Result.CStat == 100)
                {
                    worker.ReportProgress(50, "Transmitindo a Carta de Correção...");
                    Evento pedCanc = null;
                    try
                    {

                        // PathXml must hold the correction-letter Evento; reading errors are
                        // swallowed by the empty catch below.
                        using (var stream = new StreamReader(PathXml))
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(Evento));
                            pedCanc = (Evento)serializer.Deserialize(stream);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    var envEvento = new EnvEvento()
                    {
                        Versao = "1.00",
                        IdLote = NFe.codi_nfe.ToString().PadLeft(15, '0'),
                        Evento = new List<Evento> { pedCanc }
                    };

                    RecepcaoEvento recepcaoCorrecao;

                    if (NFe.ide_mod == "55")
                        recepcaoCorrecao = new RecepcaoEvento(envEvento, ConfiguracaoAutSit);
                    else
                        recepcaoCorrecao = new Unimake.Business.DFe.Servicos.NFCe.RecepcaoEvento(envEvento, ConfiguracaoAutSit);

                    recepcaoCorrecao.Executar();

                    int status = recepcaoCorrecao.Result.RetEvento[0].InfEvento.CStat;

                    // Replaced by the success message further down only when the status is 135 or
                    // 573.
                    Resultado = status + "-" + recepcaoCorrecao.Result.RetEvento[0].InfEvento.XMotivo;

                    if (status == 135 || status == 573)
                    {
                        // The row is chosen by NumeroInicial; its nume_carta_correcao is the
                        // sequence used below to find the already-registered event.
                        var cartaCorrecao = Contexto.fiscal_nfe_carta_correcao.FirstOrDefault(p => p.codi_nfe_carta_correcao == NumeroInicial);

                        DateTime dataEvento = DateTime.MinValue;
                        string protocolo = recepcaoCorrecao.Result.RetEvento[0].InfEvento.NProt;

                        //A Sefaz rejeita por erro do sequencial do evento.
                        //Caso aconteça erro de duplicidade de sequencial, efetua consulta na Sefaz para obter os dados da ultima carta de correcao autorizada.
                        if (status == 573)
                        {
                            var busca = consultaProtocolo.Result.ProcEventoNFe.ToList();

                            // The event is matched on type and on a sequence equal to the local
                            // letter number. Its date, protocol, status and correction text then
                            // overwrite what this reply said, so the row mirrors what Sefaz holds.
                            var correcaoAutorizada = busca.FirstOrDefault(p => p.RetEvento.InfEvento.TpEvento == TipoEventoNFe.CartaCorrecao && p.RetEvento.InfEvento.NSeqEvento == cartaCorrecao.nume_carta_correcao);

                            DateTime.TryParse(correcaoAutorizada.RetEvento.InfEvento.DhRegEvento.ToString(), out dataEvento);
                            protocolo = correcaoAutorizada.RetEvento.InfEvento.NProt;
                            // After this the saved status is the registered event's own status,
                            // not 573.
                            status = (int)correcaoAutorizada.RetEvento.InfEvento.CStat;
                            cartaCorrecao.proc_eventoXCorrecao = ((DetEventoCCE)correcaoAutorizada.Evento.InfEvento.DetEvento).XCorrecao;

                        }
                        else
                        {
                            // For status 135 the reply's own register time is used.
                            dataEvento = recepcaoCorrecao.Result.RetEvento[0].InfEvento.DhRegEvento.DateTime;
                        }
                        // The same time is stored as both event time and register time.
                        cartaCorrecao.proc_eventoDhEvento = dataEvento;
                        cartaCorrecao.proc_retNProt = protocolo;
                        cartaCorrecao.proc_retDhRegEvento = dataEvento;
                        cartaCorrecao.proc_eventoStatus = status.ToString();
                        Contexto.SaveChanges();

                        worker.ReportProgress(75, "Gravando o XML da Carta de Correção...");

                        //Salvar o XML
                        var caminhoPastaAutorizados = Path.Combine(PathPastaNFeEmissor, "Enviado", "Autorizados", NFe.ide_dEmi.Value.ToString("yyyyMM"));
                        if (!Directory.Exists(caminhoPastaAutorizados))
                            Directory.CreateDirectory(caminhoPastaAutorizados);

                        // Written to the emission-month Autorizados folder, as with the authorized
                        // invoice.
                        recepcaoCorrecao.GravarXmlDistribuicao(caminhoPastaAutorizados);

                        Resultado = "Carta de Correção Transmitida com Sucesso.";

                        worker.ReportProgress(100, "Transmitido com Sucesso.");

                    }
                }
            };
            return worker;
        }

        /// <summary>
        /// Transmissão de DistribuicaoDFe.
        /// </summary>
        private BackgroundWorker TransmitirDownloadNf()
        {
            // Sends the distribution request from PathXml and updates the emitter's NSU marks when
            // it succeeds. The returned documents are unpacked into PastaRetorno. Invoice and
            // summary files are then moved to PastaDownloadNFeDest, with one
            // fiscal_manifestacao_destinatario row staged for each access key not yet known. Event
            // files are moved, and "-eve" files are deleted.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;

            worker.DoWork += (o, args) =>
            {
                worker.ReportProgress(15, "Validando Arquivos.");

                // An empty access key means a batch request, and the message then shows the stored
                // last and max NSU; otherwise it reads as a single-invoice download.
                worker.ReportProgress(25, "Transmitindo Pedido de Download " + (string.IsNullOrEmpty(NFe.protNFe_infProt_chNFe) ? "Em Lote "
                    + "\nNSU:" + EmpresaEmitente.nume_ultNSU
                    + " / " + EmpresaEmitente.nume_maxNSU : "Individual"));

                //Ler o último NSU para executar o Pedido de Download
                DistDFeInt ddfeint;
                using (var stream = new StreamReader(PathXml))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(DistDFeInt));
                    ddfeint = (DistDFeInt)serializer.Deserialize(stream);
                }

                // Only the NF-e distribution service is used here, whatever the invoice model.
                var distDFe = new DistribuicaoDFe(ddfeint, ConfiguracaoAutSit);
                distDFe.Executar();
                int status = distDFe.Result.CStat;
                var motivo = distDFe.Result.XMotivo;
                string ultNSU = distDFe.Result.UltNSU;
                string maxNSU = distDFe.Result.MaxNSU;

                //Atualizar o nume_ultNSU na base de dados.
                if (status == 138)
                {
                    if (!String.IsNullOrEmpty(ultNSU))
                    {
                        EmpresaEmitente.nume_ultNSU = ultNSU;
                        // When the max NSU equals the last one, or is fifteen zeros, nume_maxNSU
                        // stores the current time as text instead. With "000000000000500" for
                        // both, the field gets a timestamp, which the 656 message below prints
                        // after "às". The save goes through ContextoTitanium, not Contexto.
                        EmpresaEmitente.nume_maxNSU = maxNSU == ultNSU || maxNSU == "0".PadLeft(15, '0') ? System.DateTime.Now.ToString() : maxNSU;
                        Titanium.Login.ContextoTitanium.SaveChanges();
                    }
                }

                // Status 656 still unpacks whatever documents came back, but Resultado carries the
                // rejection text instead of "Sucesso".
                if (status == 138 || status == 656)
                {
                    Resultado = status != 138 ? ("Download rejeitado (STATUS " + status + ")\nNSU Ult:" + ultNSU + " às " + EmpresaEmitente.nume_maxNSU + ").\n\nMotivo: " + motivo.Replace("Rejeicao:", "")) : "Sucesso";

                    // Files are only unpacked when the reply carried a last NSU; without one the
                    // return folder is not cleared, so the moves below work on whatever it
                    // already holds.
                    if (!String.IsNullOrEmpty(ultNSU))
                    {
                        //Processar os retornos para respectivas pastas.
                        try
                        {
                            // The return folder is emptied first, so the scan and moves below only
                            // see this reply's files.
                            foreach (var file in Directory.GetFileSystemEntries(DadosEmitente.PastaRetorno))
                                GerenciadorArquivos.DeletarArquivo(file);

                            //Gravar o .zip
                            distDFe.GravarXMLDocZIP(DadosEmitente.PastaRetorno, true);


                            //Tratar a pasta Retorno.

                            foreach (var file in Directory.GetFileSystemEntries(DadosEmitente.PastaRetorno))
                            {
                                // Any entry whose path contains "resNFe" turns the result into
                                // "Sucesso Resumo", also overriding the 656 rejection text.
                                if (file.Contains("resNFe"))
                                    Resultado = "Sucesso Resumo";
                            }

                        }
                        catch (Exception ex)
                        {
                            // The error text replaces Resultado, but the file handling below still
                            // runs on whatever the folder holds.
                            Resultado = "Erro ao processar o Retorno da distribuição de DFe" + ex.StackTrace.ToString();
                        }

                    }
                }
                else
                {
                    Resultado = "Download rejeitado (STATUS " + status + ")\nNSU Ult:" + ultNSU + "  Max:" + maxNSU + ").\n\nMotivo: " + motivo.Replace("Rejeicao:", "");

                    // For 137, a single-key request gets a note about older invoices, while a
                    // batch request gets the motive with " Sucesso 137".
                    if (status == 137)
                    {
                        if (!String.IsNullOrEmpty(NFe.protNFe_infProt_chNFe))
                            Resultado += "\nSe a NF foi emitida a mais de 90 dias, NÃO ESTARÁ disponível para Download.";
                        else
                            Resultado = motivo.Replace("Rejeicao:", "") + " Sucesso 137";
                    }
                    else if (status == 999)
                    {
                        Resultado = "Falha no  Download (STATUS " + status + ") - Erro na Sefaz.\nNSU Ult:" + ultNSU + "  Max:" + maxNSU + ").\n\nMotivo: " + motivo.Replace("Rejeicao:", "");
                    }
                }

                //Mover resNFe para pasta estatica de Download.
                var arquivosRetornados = Directory.GetFiles(DadosEmitente.PastaRetorno, "*NFe.xml", SearchOption.TopDirectoryOnly);
                foreach (var arquivo in arquivosRetornados)
                {
                    var nomeArquivoRetorno = Path.GetFileName(arquivo);

                    // Event files are handled by the two loops further down, not here.
                    if (nomeArquivoRetorno.Contains("procEvento") || nomeArquivoRetorno.Contains("eve"))
                        continue;

                    var outroLocal = Path.Combine(DadosEmitente.PastaDownloadNFeDest, nomeArquivoRetorno);
                    var fiscalManifestacao = new fiscal_manifestacao_destinatario();

                    // The full-invoice test below is case-sensitive: only "-nfe.xml" is renamed,
                    // while other full-invoice names keep their own names.
                    bool nfeResumida = nomeArquivoRetorno.Contains("-resNFe.xml");
                    bool nfeRenomeada = false;
                    string chaveNfe = "";

                    var xmlRetorno = new XmlDocument();
                    if (nomeArquivoRetorno.Contains("-nfe.xml"))    //É a NF
                    {
                        xmlRetorno.Load(arquivo);

                        // The last chNFe element in the document supplies the key, and the file is
                        // renamed to "<key>-procNFe.xml" in the download folder.
                        var chave = xmlRetorno.GetElementsByTagName("chNFe");
                        if (chave.Count > 0)
                            chaveNfe = chave[chave.Count - 1].InnerText.ToString();

                        nomeArquivoRetorno = chaveNfe + "-procNFe.xml";
                        outroLocal = Path.Combine(DadosEmitente.PastaDownloadNFeDest, nomeArquivoRetorno);
                        nfeRenomeada = true;
                    }

                    // A summary or renamed invoice whose target already exists is not moved and
                    // stays in the return folder; every other file is moved, whether or not the
                    // target exists.
                    if (!((nfeResumida || nfeRenomeada) && File.Exists(outroLocal)))
                        GerenciadorArquivos.MoverArquivo(arquivo, outroLocal);

                    // The record key is the first 44 characters of the target file name, the
                    // length of an NF-e access key, so every moved name must start with one.
                    chaveNfe = GerenciadorArquivos.ObterNomeDoArquivo(outroLocal).Substring(0, 44);

                    // Keys already registered are skipped, so downloading the same invoice twice
                    // adds no second row.
                    if (!Contexto.fiscal_manifestacao_destinatario.Any(p => p.chav_nfe == chaveNfe))
                    {
                        // The file is read from its new place, which for a skipped move is the
                        // copy already in the download folder.
                        xmlRetorno.Load(outroLocal);

                        fiscalManifestacao.codi_empresa = EmpresaEmitente.codi_empresa;
                        fiscalManifestacao.chav_nfe = chaveNfe;
                        fiscalManifestacao.data_inclusao = System.DateTime.Now;
                        fiscalManifestacao.data_manifestacao = System.DateTime.Now;
                        // Access point and user names are cut to 20 characters before storing.
                        fiscalManifestacao.nome_ponto_de_acesso = Titanium.Login.PontoDeAcesso.nome_ponto_de_acesso.Trunca(20);
                        fiscalManifestacao.nome_usuario = Titanium.Login.UsuarioRegistrado.nome_usuario.Trunca(20);

                        DateTime dtEmissao = DateTime.MinValue;

                        if (nfeResumida)    //É a NFE Resumida - resNFe.xml
                        {
                            var emissao = xmlRetorno.GetElementsByTagName("dhEmi");
                            if (emissao.Count > 0)
                                DateTime.TryParse(emissao[emissao.Count - 1].InnerText.ToString(), out dtEmissao);

                            fiscalManifestacao.data_emissao = dtEmissao;
                            // In the 44-digit access key, the three digits from index 22 are the
                            // series and the nine from index 25 are the number; for example, a key
                            // carrying "001" then "000001234" gives series "001" and number 1234.
                            fiscalManifestacao.seri_nfe = chaveNfe.Substring(22, 3);
                            fiscalManifestacao.nume_nfe = int.Parse(chaveNfe.Substring(25, 9));

                            var valor_nf = xmlRetorno.GetElementsByTagName("vNF");
                            if (valor_nf.Count > 0)
                                fiscalManifestacao.valo_nfe = decimal.Parse(valor_nf[valor_nf.Count - 1].InnerText.ToString()) / 100;

                            // The last CNPJ element in the summary is used; only when none gives a
                            // value does the CPF element fill the same field.
                            var emitenteCnpj = xmlRetorno.GetElementsByTagName("CNPJ");
                            if (emitenteCnpj.Count > 0)
                                fiscalManifestacao.cnpj_cpf_emitente = emitenteCnpj[emitenteCnpj.Count - 1].InnerText.ToString();

                            if (String.IsNullOrEmpty(fiscalManifestacao.cnpj_cpf_emitente))
                            {
                                var emitenteCpf = xmlRetorno.GetElementsByTagName("CPF");
                                if (emitenteCpf.Count > 0)
                                    fiscalManifestacao.cnpj_cpf_emitente = emitenteCpf[emitenteCpf.Count - 1].InnerText.ToString();

                            }

                            var emitenteRazaoSocial = xmlRetorno.GetElementsByTagName("xNome");
                            if (emitenteRazaoSocial.Count > 0)
                                fiscalManifestacao.nome_razao_social_emitente = emitenteRazaoSocial[emitenteRazaoSocial.Count - 1].InnerText.ToString();
                        }
                        else  //É a NFE completa - nfeProc.xml ou NFE.xml
                        {
                            // Full invoices are read by parent and child element, so ide/dhEmi,
                            // ide/nNF, ICMSTot/vNF and emit/CNPJ come from their own sections, not
                            // the last match in the file.
                            DateTime.TryParse(GerenciadorXml.TryGetElementValue("ide", "dhEmi", xmlRetorno), out dtEmissao);
                            fiscalManifestacao.data_emissao = dtEmissao;
                            fiscalManifestacao.nume_nfe = int.Parse(GerenciadorXml.TryGetElementValue("ide", "nNF", xmlRetorno));
                            // The series is padded to three digits, "1" becoming "001", the same
                            // form the summary branch takes from the key.
                            fiscalManifestacao.seri_nfe = GerenciadorXml.TryGetElementValue("ide", "serie", xmlRetorno).PadLeft(3, '0');
                            fiscalManifestacao.valo_nfe = decimal.Parse(GerenciadorXml.TryGetElementValue("ICMSTot", "vNF", xmlRetorno)) / 100;

                            fiscalManifestacao.cnpj_cpf_emitente = GerenciadorXml.TryGetElementValue("emit", "CNPJ", xmlRetorno);

                            if (String.IsNullOrEmpty(fiscalManifestacao.cnpj_cpf_emitente))
                                fiscalManifestacao.cnpj_cpf_emitente = GerenciadorXml.TryGetElementValue("emit", "CPF", xmlRetorno);

                            // The emitter name is upper-cased and cut to 60 characters.
                            fiscalManifestacao.nome_razao_social_emitente = GerenciadorXml.TryGetElementValue("emit", "xNome", xmlRetorno).ToUpper().Trunca(60);
                        }

                        // 0 marks a summary-only record and 1 a full invoice; files renamed from
                        // "-nfe.xml" are full invoices, so they are stored with 1 and parsed by
                        // the full-invoice branch.
                        fiscalManifestacao.situ_manifestacao = (sbyte)(nfeResumida ? 0 : 1);

                        // The row is only staged on the context here; ManifestacaoAdicionada
                        // counts the rows added in this run.
                        Contexto.fiscal_manifestacao_destinatario.AddObject(fiscalManifestacao);
                        ManifestacaoAdicionada++;
                    }
                }
                //Mover procEventoNFe para respectiva pasta estatica.
                var arquivosRetornadosEventoNFe = Directory.GetFiles(DadosEmitente.PastaRetorno, "*-procEventoNFe.xml", SearchOption.TopDirectoryOnly);
                foreach (var arquivo in arquivosRetornadosEventoNFe)
                {
                    // Event files keep their names and are moved into the same download folder.
                    var outroLocal = Path.Combine(DadosEmitente.PastaDownloadNFeDest, Path.GetFileName(arquivo));
                    GerenciadorArquivos.MoverArquivo(arquivo, outroLocal);
                }

                //Deletar arquivos *-eve.xml que sao conciliacao de manifestacao feita no site da Receita
                var arquivosRetornadosEve = Directory.GetFiles(DadosEmitente.PastaRetorno, "*-eve.xml", SearchOption.TopDirectoryOnly);
                foreach (var arquivo in arquivosRetornadosEve)
                {
                    GerenciadorArquivos.DeletarArquivo(arquivo);
                }
                worker.ReportProgress(100, "Operação concluída.");

            };
            return worker;
        }

        public BackgroundWorker TransmitirManifestacao(Ralritor.Utilitarios.TipoManifestacaoNFe tipoManifestacao)
        {
            // Sends one recipient-manifestation event read from PathXml, always through the NF-e
            // event service whatever the invoice model. Only a batch status of 128 leads to
            // reading the event answer, and only event status 135 gives "Sucesso" and writes the
            // distribution XML into PastaDownloadNFeDest.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;

            worker.DoWork += (o, args) =>
            {
                worker.ReportProgress(15, "Validando Arquivos.");

                // The manifestation type is passed to the converter as its numeric value in text,
                // and the returned description is only used in the progress message.
                var descricaoManifestacao = (string)new Ralritor.Utilitarios.ConversorManifestacaoNFe().Convert(((sbyte)tipoManifestacao).ToString(), null, null, null);

                worker.ReportProgress(25, "Transmitindo " + descricaoManifestacao + "...");

                Evento pedCanc;
                using (var stream = new StreamReader(PathXml))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Evento));
                    pedCanc = (Evento)serializer.Deserialize(stream);
                }

                var envEvento = new EnvEvento()
                {
                    Versao = "1.00",
                    IdLote = NFe.codi_nfe.ToString().PadLeft(15, '0'),
                    Evento = new List<Evento> { pedCanc }
                };

                RecepcaoEvento recepcaoEvento;

                recepcaoEvento = new RecepcaoEvento(envEvento, ConfiguracaoAutSit);

                recepcaoEvento.Executar();

                // With any other batch status, Resultado is not touched here and keeps whatever it
                // held before.
                if (recepcaoEvento.Result.CStat == 128)
                {
                    int status = recepcaoEvento.Result.RetEvento[0].InfEvento.CStat;

                    Resultado = status + "-" + recepcaoEvento.Result.RetEvento[0].InfEvento.XMotivo;

                    if (status == 135)
                    {
                        Resultado = "Sucesso";
                        //Criação do xml na pasta de downloads.
                        var pastaDownloads = Path.Combine(DadosEmitente.PastaDownloadNFeDest);

                        recepcaoEvento.GravarXmlDistribuicao(Path.Combine(pastaDownloads));

                    }
                    else
                    {
                        // A rejected event keeps its "cStat-xMotivo" text, prefixed with "Rejeição
                        // ".
                        Resultado = "Rejeição " + Resultado;
                    }
                }
                worker.ReportProgress(100, "Operação concluída.");
            };
            return worker;
        }

        #endregion
        /// <summary>
        /// Inutilizar Notas Fiscais.
        /// </summary>
        private BackgroundWorker TransmitirInutilizacao()
        {
            // Voids a range of numbers using the InutNFe request read from PathXml. The model
            // comes from ListaNotasFiscais.ModeloNotaFiscal rather than the selected invoice. The
            // listed success statuses save the distribution XML under the Inutilizadas folder, and
            // any other status leaves its "cStat-xMotivo" text in Resultado.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;

            worker.DoWork += (o, args) =>
            {
                worker.ReportProgress(25, "Transmitindo Inutilização.");

                InutNFe inutNfe;
                using (var stream = new StreamReader(PathXml))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(InutNFe));
                    inutNfe = (InutNFe)serializer.Deserialize(stream);
                }

                Unimake.Business.DFe.Servicos.NFe.Inutilizacao Inutilizacao;

                // As elsewhere, "55" selects the NF-e service and any other model the NFC-e one.
                if (ListaNotasFiscais.ModeloNotaFiscal == "55")
                    Inutilizacao = new Inutilizacao(inutNfe, ConfiguracaoAutSit);
                else
                    Inutilizacao = new Unimake.Business.DFe.Servicos.NFCe.Inutilizacao(inutNfe, ConfiguracaoAutSit);

                Inutilizacao.Executar();

                // The status is read from InfInut, the voiding answer itself, not from a batch
                // level.
                switch (Inutilizacao.Result.InfInut.CStat)
                {
                    // Statuses 102, 563 and 256 are all treated as done and saved the same way.
                    case 102: //Inutilização de número homologado
                    case 563:
                    case 256: //Rejeição: Uma NF-e da faixa já está inutilizada na Base de dados da SEFAZ
                        {
                            Resultado = "Sucesso";
                            // The folder is created on first use under the emitter folder, with no
                            // month subfolder.
                            var pastaInutilizadas = Path.Combine(PathPastaNFeEmissor, "Inutilizadas");
                            if (!Directory.Exists(pastaInutilizadas))
                                Directory.CreateDirectory(pastaInutilizadas);

                            Inutilizacao.GravarXmlDistribuicao(Path.Combine(pastaInutilizadas));
                            break;
                        }
                    default:
                        {
                            Resultado = Inutilizacao.Result.InfInut.CStat + "-" + Inutilizacao.Result.InfInut.XMotivo; ;
                            break;
                        }
                }


                // Reported after either branch, so the caller tells success from failure only by
                // Resultado.
                worker.ReportProgress(100, "Transmissão concluída.");

            };
            return worker;
        }

    }


}
