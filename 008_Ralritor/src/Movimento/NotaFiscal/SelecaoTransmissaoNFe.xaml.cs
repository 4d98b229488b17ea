/*
 * Drives one fiscal-document request to the state tax service from a WPF window whose constructor
 * does all the work. It checks that the company is registered as an NF-e emitter, checks totals
 * and payments when transmitting, resolves the working folders and the digital certificate, then
 * dispatches on the requested AcaoNfe: transmit, cancel, correction letter, DFe download,
 * manifestation or inutilization of a number range. Each branch builds a file path, calls a
 * matching Gera... method to produce the request XML, moves that file into the emitter's Envio
 * folder and hands it to the matching ValidarAssinarTransmitir... method. Emitter settings are
 * shared through static fields and the static Transmissor.Settings.Empresa.Configuracoes list.
 * Most failures store a message in Resultado and close the window before the next step runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Ralritor.Movimento.NotaFiscal.Transmissor;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Xml.NFe;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class SelecaoTransmissaoNFe : Window
    {
        /// <summary>
        /// Message describing why the operation stopped; starts empty, and several checks below
        /// both set it and read it to decide whether to close.
        /// </summary>
        public string Resultado { get; set; }
        /// <summary>
        /// Starts at 0 in the constructor.
        /// </summary>
        public short ManifestacaoAdicionada { get; set; }
        public fiscal_nfe NFe { get; set; }

        /// <summary>
        /// PathPastaNfe is the root NF-e folder, and PathPastaNFeEmissor is the per-emitter
        /// subfolder named after the CNPJ or state registration held in CnpjInscricaoEmissor.
        /// </summary>
        private string PathPastaNfe,
            CnpjInscricaoEmissor,
            PathPastaNFeEmissor;

        public string PathXml { get; set; }

        /// <summary>
        /// Certificate found by the name in the emitter's record; it is reset when the window
        /// closes.
        /// </summary>
        private System.Security.Cryptography.X509Certificates.X509Certificate2 CertificadoSelecionado;
        private RalritorEntidades Contexto;
        /// <summary>
        /// These three are static, so every new window overwrites the values seen by any other
        /// instance.
        /// </summary>
        private static Titanium.sistema_empresa EmpresaEmitente;
        private static fiscal_emissor_nf Emissor;
        private static Transmissor.Settings.Empresa DadosEmitente;

        /// <summary>
        /// Requested operation, fixed at construction; the acao property exposes it read-only.
        /// </summary>
        private readonly AcaoNfe AcaoNfeAtual;
        public AcaoNfe acao => AcaoNfeAtual;
        private readonly string Justificativa;
        /// <summary>
        /// Number range and series used only to build the inutilization identifier.
        /// </summary>
        private readonly int NumeroInicial,
            NumeroFinal;
        private readonly string SerieNf;
        private readonly bool TransmissaoAutomatica;

        /// <summary>
        /// Configuration and request object for a status query on a single access key; both are
        /// filled in only after the certificate passes its checks.
        /// </summary>
        private readonly Configuracao ConfiguracaoAutSit;
        private readonly ConsSitNFe XmlPedSit;

        private List<string> erros;

        /// <summary>
        /// Parameters that only some actions use default to empty or zero: the justification, the
        /// number range, the series and the manifestation type. A null empresaEmitente falls back
        /// to the logged-in company.
        /// </summary>
        public SelecaoTransmissaoNFe(fiscal_nfe nfe, RalritorEntidades contexto, AcaoNfe acao = AcaoNfe.TRANSMITIR, string justificativa = "", int numeroInicial = 0, int numeroFinal = 0, string serieNf = "", bool transmissaoAutomatica = false, Utilitarios.TipoManifestacaoNFe tipoManifestacao = Utilitarios.TipoManifestacaoNFe.Ciencia, Titanium.sistema_empresa empresaEmitente = null)
        {
            NFe = nfe;
            EmpresaEmitente = empresaEmitente ?? Titanium.Login.EmpresaRegistrada;
            AcaoNfeAtual = acao;
            NumeroInicial = numeroInicial;
            NumeroFinal = numeroFinal;
            TransmissaoAutomatica = transmissaoAutomatica;
            SerieNf = serieNf;
            Contexto = contexto;
            PathPastaNfe = "";
            PathPastaNFeEmissor = "";
            PathXml = "";
            Resultado = "";
            // A null justification becomes empty so the DOWNLOAD branch can call Contains on it
            // safely.
            Justificativa = justificativa ?? "";
            ManifestacaoAdicionada = 0;

            InitializeComponent();
            // Registered right after InitializeComponent so that every later Close() path,
            // including early validation failures, releases the certificate if one was loaded.
            Closed += (o, args) => { if (CertificadoSelecionado != null) CertificadoSelecionado.Reset(); };


            // This existence check must come before the First call further down, which would throw
            // if no emitter row matched the company.
            if (!Contexto.fiscal_emissor_nf.Any(p => p.codi_empresa == EmpresaEmitente.codi_empresa))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Empresa atual NÃO está cadastrada como EMISSORA DE NF-e.", CorFundo.Vermelha);
                Resultado = "Opa. A Empresa atual NÃO está cadastrada como EMISSORA DE NF-e.";
                Close();
                return;
            }

            if (AcaoNfeAtual == AcaoNfe.TRANSMITIR)
            {
                // Payment code treated as "no payment"; a note whose payment modalities all use it
                // skips the total comparison.
                var codigoSemPagamento = 90;

                // A zero or null product total is allowed only if the user confirms; otherwise the
                // window closes with "Nota Fiscal sem Valor !".
                if (Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(NFe.total_ICMSTot_vProd))
                {
                    if (MensagemAlerta.Pergunta("Posso TRANSMITIR a NF com Valor TOTAL igual a R$ 0,00 ?", CorFundo.Amarela) ==
                        BotaoSelecao.Nao)
                    {
                        Resultado = "Nota Fiscal sem Valor !";
                        Close();
                        return;
                    }
                }
                else
                {
                    // Only outgoing notes ("S") that have payment rows are checked; all other
                    // notes pass. Example: vNF 100 with modalities 60 and 40 sums to 100 and
                    // passes; 60 and 30 fails unless every row carries code 90.
                    var totalPagamentos = ((NFe.tipo_nfe_entrada_saida == "S") && NFe.fiscal_nfe_modalidade_pagamento.Any()) ? (NFe.total_ICMSTot_vNF == @NFe.fiscal_nfe_modalidade_pagamento.Sum(p => p.valo_modalidade)) || (NFe.fiscal_nfe_modalidade_pagamento.All(p => p.nume_modalidade == codigoSemPagamento)) : true;

                    if (!totalPagamentos)
                    {
                        Resultado = "O Valor dos Meios de Pagamento está diferente do Valor LÍQUIDO da NF-e.";
                        MensagemAlerta.Exibe(Resultado, CorFundo.Vermelha);
                        Close();
                        return;
                    }
                }
            }

            // Safe to use First here because the Any check above already proved a matching emitter
            // exists.
            Emissor = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == EmpresaEmitente.codi_empresa);
            // The common folder is required because it is the fallback base for the NF-e folder
            // and is also created below.
            if ( string.IsNullOrEmpty(Titanium.Login.PastaArquivosComunsValrazo))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Pasta p/ Gravação de Arquivos Comuns Valrazo ainda não foi definida !", CorFundo.Vermelha);
                Resultado = "Opa! A Pasta p/ Gravação de Arquivos Comuns Valrazo ainda não foi definida !";
                Close();
                return;
            }

            CnpjInscricaoEmissor = "";
            // The CNPJ is preferred; otherwise the state registration, reduced to its digits,
            // names the emitter folder. With neither, the window closes without setting Resultado.
            if (!string.IsNullOrEmpty(Emissor.sistema_empresa.nume_cnpj))
                CnpjInscricaoEmissor = Emissor.sistema_empresa.nume_cnpj;
            else if (!string.IsNullOrEmpty(Emissor.sistema_empresa.nume_inscricao_estadual))
                CnpjInscricaoEmissor = TrataString.RemoveNaoNumeros(Emissor.sistema_empresa.nume_inscricao_estadual);
            else
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", falta informar o CNPJ ou Inscrição Estadual no Cadastro do Emitente da NF-e.", CorFundo.Vermelha);
                Close();
                return;
            }

            // A certificate name must be on the emitter record, because it is the only key used to
            // look the certificate up below.
            if (string.IsNullOrEmpty(Emissor.nome_certificado_digital))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Falta informar o Certificado Digital no Cadastro do Emissor de NF-e.", CorFundo.Vermelha);
                Resultado = "Erro ! Certificado Digital NÃO INFORMADO.\n";
                Close();
                return;
            }

            // Definindo o caminho da pasta Nfe com base nos parametros
            var PastaCertificado = System.IO.Path.Combine(
                        Titanium.Utilitarios.GerenciadorParametros.ObterParametro(EmpresaEmitente,
                            Titanium.Parametros.Diretorio_NFe_Env_Recibo_Canc_Consulta_Inutilizacao));

            // Uses the configured NF-e directory parameter unless it is empty or equal to the
            // common folder; in those cases the folder becomes a "Nfe" subfolder of the common
            // folder.
            if (!string.IsNullOrEmpty(PastaCertificado) && PastaCertificado != Titanium.Login.PastaArquivosComunsValrazo)
                this.PathPastaNfe = PastaCertificado;
            else
                this.PathPastaNfe = System.IO.Path.Combine(Titanium.Login.PastaArquivosComunsValrazo, "Nfe");

            // Same path as DadosEmitente.PastaEmpresa below, because both combine PathPastaNfe
            // with the same identifier.
            PathPastaNFeEmissor = System.IO.Path.Combine(PathPastaNfe, CnpjInscricaoEmissor);

            DadosEmitente = new Transmissor.Settings.Empresa();
            
            // Synchronous mode is switched on only when a note was passed in.
            if (this.NFe != null)
                DadosEmitente.IndSinc = true;

            // Emission type comes from the note's ide_tpEmis string, defaulting to 1 when the note
            // or the field is null; a non-numeric string makes Convert.ToInt32 throw.
            DadosEmitente.tpEmis = (NFe != null) ? Convert.ToInt32((NFe.ide_tpEmis == null) ? "1" : NFe.ide_tpEmis) : 1;

            DadosEmitente.CNPJ = CnpjInscricaoEmissor;
            // The first two digits of the emitter municipality's IBGE code are the state code.
            DadosEmitente.UnidadeFederativaCodigo = int.Parse(Emissor.sistema_empresa.sistema_municipio.codi_ibge.Substring(0, 2));
            DadosEmitente.PastaEmpresa = System.IO.Path.Combine(PathPastaNfe, DadosEmitente.CNPJ);
            DadosEmitente.PastaEnvio = System.IO.Path.Combine(PathPastaNfe, DadosEmitente.CNPJ, "Envio");
            DadosEmitente.PastaValidar = System.IO.Path.Combine(PathPastaNfe, DadosEmitente.CNPJ, "Validar");
            DadosEmitente.PastaErro = System.IO.Path.Combine(PathPastaNfe, DadosEmitente.CNPJ, "Erro");
            DadosEmitente.PastaRetorno = System.IO.Path.Combine(PathPastaNfe, DadosEmitente.CNPJ, "Retorno");
            DadosEmitente.PastaEnviado = System.IO.Path.Combine(PathPastaNfe, DadosEmitente.CNPJ, "Enviado");
            DadosEmitente.PastaBackup = System.IO.Path.Combine(PathPastaNfe, DadosEmitente.CNPJ, "Backup");
            DadosEmitente.PastaDownloadNFeDest = System.IO.Path.Combine(PathPastaNfe, DadosEmitente.CNPJ, "DownloadNFeDest");
            DadosEmitente.UsaCertificado = true;
            // Both ambient fields are fixed to 1, matching the production ambient used in the
            // status and situation requests below.
            DadosEmitente.tpAmb = DadosEmitente.AmbienteCodigo = 1;
            // The numeric token id is padded to six characters, e.g. 12 becomes "000012"; the
            // NFC-e branch later converts it back to an int.
            DadosEmitente.TokenCSC = Emissor.nume_id_token_nfce.ToString().PadLeft(6, '0');
            DadosEmitente.IdentificadorCSC = Emissor.text_token_nfce;

            // The settings list is static, so it is cleared first to leave exactly one entry: the
            // current emitter.
            Transmissor.Settings.Empresa.Configuracoes.Clear();
            Transmissor.Settings.Empresa.Configuracoes.Add(DadosEmitente);

            try
            {
                // Every working folder is created if it is missing; any exception while checking
                // or creating them, such as an invalid path or missing permission, closes the
                // window with the exception message.
                string[] pastas = {
                                      Titanium.Login.PastaArquivosComunsValrazo,
                                      PathPastaNfe,
                                      PathPastaNFeEmissor,
                                      System.IO.Path.Combine(PathPastaNfe, DadosEmitente.PastaErro),
                                      System.IO.Path.Combine(PathPastaNfe, DadosEmitente.PastaEnvio),
                                      System.IO.Path.Combine(PathPastaNfe, DadosEmitente.PastaEnvio, "Temp"),
                                      System.IO.Path.Combine(PathPastaNfe, DadosEmitente.PastaRetorno),
                                      System.IO.Path.Combine(PathPastaNfe, DadosEmitente.PastaEnviado),
                                      System.IO.Path.Combine(PathPastaNfe, DadosEmitente.PastaBackup),
                                      System.IO.Path.Combine(PathPastaNfe, DadosEmitente.PastaDownloadNFeDest)
                                  };

                foreach (var pasta in pastas)
                {
                    if (!Directory.Exists(pasta)) Directory.CreateDirectory(pasta);
                }
            }
            catch (Exception e)
            {
                Resultado = "Falha ao tentar acessar a Pasta\n" + e.Message;
                Close();
                return;
            }

            DateTime validadeCertificado;
            try
            {
                // Any exception while finding the certificate by name or reading its NotAfter date
                // ends the operation with the same message.
                CertificadoSelecionado = GerenciadorCertificadoDigital.BuscaNome(Emissor.nome_certificado_digital, true);
                validadeCertificado = CertificadoSelecionado.NotAfter;
            }
            catch (Exception)
            {
                Resultado = "Certificado Digital não reconhecido ou não selecionado";
                Close();
                return;
            }

            // TotalDays compares against midnight today, so a certificate that expires later today
            // still counts as valid.
            if ((validadeCertificado.Subtract(DateTime.Today).TotalDays < 0))
                Resultado = "Certificado Digital Vencido em " + validadeCertificado.ToString();

            // At this point Resultado can be non-empty only because of the expiry check just
            // above, since every earlier failure has already returned.
            if (!string.IsNullOrEmpty(Resultado))
            {
                MensagemAlerta.Exibe(Resultado, CorFundo.Vermelha);
                Close();
                return;
            }

            // Stores the certificate's expiry date on the emitter entity held by the shared
            // context.
            Emissor.data_validade_certificado_digital = validadeCertificado;

            validadeCertificadoLabel.Content = "Certificado Digital Válido até " +
                                               validadeCertificado.ToString();

            // Highlights the expiry label when 15 days or fewer remain; for example, 10 days left
            // turns it red on yellow.
            if ((validadeCertificado.Subtract(DateTime.Today).TotalDays <= 15))
            {
                validadeCertificadoLabel.Foreground = Brushes.Red;
                validadeCertificadoLabel.Background = Brushes.Yellow;
            }

            if ((validadeCertificado.Subtract(DateTime.Today).TotalDays < 0))
            {
                Resultado = "Certificado Digital Vencido em " + validadeCertificado;

                MensagemAlerta.Exibe(Resultado, CorFundo.Vermelha);
                Close();
                return;
            }

            // Built after the certificate checks so it always carries a loaded certificate.
            ConfiguracaoAutSit = new Configuracao
            {
                TipoEmissao = TipoEmissao.Normal,
                CertificadoDigital = CertificadoSelecionado
            };

            XmlPedSit = new ConsSitNFe
            {
                Versao = "4.00",
                TpAmb = TipoAmbiente.Producao
            };

            // Both model images are hidden first, and at most one is shown again based on the
            // note's model.
            nfeImage.Visibility = nfceImage.Visibility = Visibility.Collapsed;

            if (NFe != null)
            {
                // Model "55" maps to NFe and any other non-null model to NFCe; a null model leaves
                // TipoDFe unset. Only model "65" also receives the CSC data.
                if (NFe.ide_mod != null) ConfiguracaoAutSit.TipoDFe = ((NFe.ide_mod == "55") ? TipoDFe.NFe : TipoDFe.NFCe);
                if (NFe.ide_mod == "65")
                {
                    ConfiguracaoAutSit.CSC = DadosEmitente.IdentificadorCSC;
                    ConfiguracaoAutSit.CSCIDToken =  Convert.ToInt32(DadosEmitente.TokenCSC);
                }

                // The protocol access key becomes the key of the situation query.
                XmlPedSit.ChNFe = NFe.protNFe_infProt_chNFe;

                if (NFe.ide_mod == "55") nfeImage.Visibility = Visibility.Visible;
                else if (NFe.ide_mod == "65") nfceImage.Visibility = Visibility.Visible;
            }

            progressoLabel.Content = "0%";
            progressoProgressBar.Value = 0;

            acaoAtualLabel.Content = "Gerando XML";


            // Transmission first asks the service for its status and goes on only when the
            // returned cStat is 107; a model other than "55" or "65" leaves statusAux at 0 and
            // therefore also closes the window.
            if (AcaoNfeAtual == AcaoNfe.TRANSMITIR)
            {
                // Verificar se o servico esta em operacao
                var consStatServ = new ConsStatServ
                {
                    TpAmb = TipoAmbiente.Producao,
                    CUF = (UFBrasil)DadosEmitente.UnidadeFederativaCodigo,
                    Versao = "4.00"
                };

                var configuracao = new Configuracao
                {
                    TipoDFe = ((NFe.ide_mod == "55") ? TipoDFe.NFe : TipoDFe.NFCe),
                    TipoEmissao = TipoEmissao.Normal,
                    CertificadoDigital = CertificadoSelecionado
                };

                var statusAux = 0;
                var cstat = "";

                if (NFe.ide_mod == "55")
                {
                    var statusServico55 = new Unimake.Business.DFe.Servicos.NFe.StatusServico(consStatServ, configuracao);
                    statusServico55.Executar();
                    statusAux = statusServico55.Result.CStat;
                    cstat = "Status da Sefaz: " + statusServico55.Result.CStat + " " + statusServico55.Result.XMotivo;
                }
                else if (NFe.ide_mod == "65")
                {
                    var statusServico65 = new Unimake.Business.DFe.Servicos.NFCe.StatusServico(consStatServ, configuracao);
                    statusServico65.Executar();
                    statusAux = statusServico65.Result.CStat;
                    cstat = "Status da Sefaz: " + statusServico65.Result.CStat + " " + statusServico65.Result.XMotivo;
                }

                statusServicoLabel.Content = cstat;

                if (statusAux != 107)
                {
                    MensagemAlerta.Exibe("O Serviço da Sefaz não está em operação", CorFundo.Amarela);
                    Close();
                    return;
                }

                janelaPanel.Background = Brushes.SteelBlue;
                progressoStackPanel.Background = Brushes.DarkBlue;

                // The generated XML is named after the note's access key inside the emitter
                // folder.
                PathXml = System.IO.Path.Combine(PathPastaNFeEmissor, this.NFe.protNFe_infProt_chNFe + "-NFe.xml");

                // On failure, whatever is in Resultado is shown only for interactive runs;
                // automatic transmission closes silently.
                if (!GeraXMLEnvioNFe())
                {
                    if (!TransmissaoAutomatica)
                        MensagemAlerta.Exibe(Resultado, CorFundo.Vermelha);
                    Close();
                    return;
                }

                // Any old file of the same name in Envio is deleted before the move, because
                // File.Move fails when the target exists. PathXml is repointed to Envio even when
                // no file was moved, so the next step always reads from Envio.
                var pathEnviado = System.IO.Path.Combine(DadosEmitente.PastaEnvio, Path.GetFileName(PathXml));
                Titanium.Utilitarios.GerenciadorArquivos.DeletarArquivo(pathEnviado);
                if (File.Exists(PathXml)) File.Move(PathXml, pathEnviado);
                PathXml = pathEnviado;

                // Validation, signing and sending work on the file at the updated PathXml.
                ValidarAssinarTransmitirNFe();
            }
            else if (AcaoNfeAtual == AcaoNfe.CANCELAR)
            {
                janelaPanel.Background = Brushes.IndianRed;
                progressoStackPanel.Background = Brushes.DarkRed;

                // Cancellation events use a "-ped-eve.xml" name built from the access key.
                PathXml = System.IO.Path.Combine(PathPastaNFeEmissor, this.NFe.protNFe_infProt_chNFe + "-ped-eve.xml");

                if (!GeraXMLCancelamento())
                {
                    if (!TransmissaoAutomatica)
                        MensagemAlerta.Exibe(Resultado, CorFundo.Vermelha);
                    Close();
                    return;
                }

                var pathEnviado = System.IO.Path.Combine(DadosEmitente.PastaEnvio, Path.GetFileName(PathXml));
                Titanium.Utilitarios.GerenciadorArquivos.DeletarArquivo(pathEnviado);
                if (File.Exists(PathXml)) File.Move(PathXml, pathEnviado);
                PathXml = pathEnviado;

                ValidarAssinarTransmitirCancelamento();
            }
            else if (AcaoNfeAtual == AcaoNfe.CARTA_CORRECAO)
            {
                janelaPanel.Background = Brushes.Tan;
                progressoStackPanel.Background = Brushes.Green;

                // The correction letter uses the same "-NFe.xml" name as a transmission.
                PathXml = System.IO.Path.Combine(PathPastaNFeEmissor, this.NFe.protNFe_infProt_chNFe + "-NFe.xml");

                if (!GeraXMLCartaCorrecao())
                {
                    if (!TransmissaoAutomatica)
                        MensagemAlerta.Exibe(Resultado, CorFundo.Vermelha);
                    Close();
                    return;
                }

                var pathEnviado = System.IO.Path.Combine(DadosEmitente.PastaEnvio, Path.GetFileName(PathXml));
                Titanium.Utilitarios.GerenciadorArquivos.DeletarArquivo(pathEnviado);
                if (File.Exists(PathXml)) File.Move(PathXml, pathEnviado);
                PathXml = pathEnviado;

                ValidarAssinarTransmitirCorrecao();
            }
            else if (AcaoNfeAtual == AcaoNfe.DOWNLOAD)
            {
                janelaPanel.Background = Brushes.IndianRed;
                progressoStackPanel.Background = Brushes.DarkRed;
                nfceImage.Visibility = Visibility.Collapsed;
                nfeImage.Visibility = Visibility.Visible;

                // The request is identified by the emitter's CNPJ, or its CPF when there is no
                // CNPJ.
                string cnpjCpf = "";

                if (!string.IsNullOrEmpty(Emissor.sistema_empresa.nume_cnpj))
                    cnpjCpf = Emissor.sistema_empresa.nume_cnpj;
                else if (!string.IsNullOrEmpty(Emissor.sistema_empresa.nume_cpf))
                    cnpjCpf = Emissor.sistema_empresa.nume_cpf;
                else
                {
                    MensagemAlerta.Exibe("Falta CNPJ ou CPF do Emitente", CorFundo.Vermelha);
                    // This branch and the manifestation branch return here without calling Close,
                    // so the window stays open after the message.
                    return;
                }

                // The download request file is named after the CNPJ or CPF rather than an access
                // key.
                PathXml = System.IO.Path.Combine(PathPastaNFeEmissor, cnpjCpf + "-con-dist-dfe.xml");

                // A justification containing "NSU=0" sends an empty last-NSU, while any other
                // value resumes from the company's stored nume_ultNSU.
                var ultimoNSU = Justificativa.Contains("NSU=0")
                    ? ""
                    : EmpresaEmitente.nume_ultNSU;

                if (!GeraXMLDownloadDFe(this.NFe.protNFe_infProt_chNFe, ultimoNSU, cnpjCpf))
                {
                    MensagemAlerta.Exibe(Resultado, CorFundo.Vermelha);
                    return;
                }

                var pathEnviado = System.IO.Path.Combine(DadosEmitente.PastaEnvio, Path.GetFileName(PathXml));
                Titanium.Utilitarios.GerenciadorArquivos.DeletarArquivo(pathEnviado);
                if (File.Exists(PathXml)) File.Move(PathXml, pathEnviado);
                PathXml = pathEnviado;

                // The manifestation type is passed on to the download step as well.
                ValidarAssinarTransmitirDownloadDFe(tipoManifestacao);
            }
            else if (AcaoNfeAtual == AcaoNfe.MANIFESTACAODFE)
            {
                janelaPanel.Background = Brushes.IndianRed;
                progressoStackPanel.Background = Brushes.DarkRed;
                nfceImage.Visibility = Visibility.Collapsed;
                nfeImage.Visibility = Visibility.Visible;

                // This file name uses DadosEmitente.CNPJ, which may be a state registration, while
                // the request itself uses cnpjCpf.
                PathXml = System.IO.Path.Combine(PathPastaNFeEmissor,
                    DadosEmitente.CNPJ + "-con-dist-dfe.xml");

                string cnpjCpf = "";
                if (!string.IsNullOrEmpty(Emissor.sistema_empresa.nume_cnpj))
                    cnpjCpf = Emissor.sistema_empresa.nume_cnpj;
                else if (!string.IsNullOrEmpty(Emissor.sistema_empresa.nume_cpf))
                    cnpjCpf = Emissor.sistema_empresa.nume_cpf;
                else
                {
                    MensagemAlerta.Exibe("Falta CNPJ ou CPF do Emitente", CorFundo.Vermelha);
                    return;
                }

                // Ambient 1, the same value placed in DadosEmitente.tpAmb.
                const short tpAmb = 1;
                if (!GeraXMLManifestacaoDFe(this.NFe.protNFe_infProt_chNFe, cnpjCpf, tpAmb, tipoManifestacao))
                {
                    MensagemAlerta.Exibe(Resultado, CorFundo.Vermelha);
                    return;
                }

                var pathEnviado = System.IO.Path.Combine(DadosEmitente.PastaEnvio, Path.GetFileName(PathXml));
                Titanium.Utilitarios.GerenciadorArquivos.DeletarArquivo(pathEnviado);
                if (File.Exists(PathXml)) File.Move(PathXml, pathEnviado);
                PathXml = pathEnviado;

                ValidarAssinarTransmitirManifestacaoDFe(tipoManifestacao);

            }
            else if (AcaoNfeAtual == AcaoNfe.INUTILIZAR)
            {
                janelaPanel.Background = Brushes.IndianRed;
                progressoStackPanel.Background = Brushes.DarkRed;

                // The state code comes from the logged-in or passed company's municipality, not
                // from the emitter record.
                var statusIBGE = EmpresaEmitente.sistema_municipio;
                // Identifier layout, each part appended in order: state code, last two digits of
                // the current year, CNPJ or zero-padded 14-digit CPF, model, 3-digit series,
                // 9-digit start number and 9-digit end number. Example: series "1" with numbers 15
                // to 20 adds "001", "000000015" and "000000020".
                var idInutilizacao = new Utilitarios.ConversorUfCodigo().Convert(statusIBGE.esta_municipio, null, null, null).ToString();
                // Ano da inutilização
                idInutilizacao += DateTime.Today.Year.ToString().Substring(2, 2);
                // Cnpj do Emissor
                if (!string.IsNullOrEmpty(Emissor.sistema_empresa.nume_cnpj))
                    idInutilizacao += Emissor.sistema_empresa.nume_cnpj;
                else
                    idInutilizacao += Emissor.sistema_empresa.nume_cpf.PadLeft(14, '0');
                // Modelo da Nota Fiscal
                idInutilizacao += ListaNotasFiscais.ModeloNotaFiscal;
                // Série da Nota Fiscal
                idInutilizacao += SerieNf.PadLeft(3, '0');
                // Número NF inicial da Inutilização
                idInutilizacao += NumeroInicial.ToString().PadLeft(9, '0');
                // Número NF final da Inutilização
                idInutilizacao += NumeroFinal.ToString().PadLeft(9, '0');

                PathXml = System.IO.Path.Combine(
                                        PathPastaNFeEmissor,
                                        idInutilizacao + "-ped-inu.xml");

                // The same identifier names the "-ped-inu.xml" file and is passed to the
                // generator.
                if (!GeraXMLInutilizacao(idInutilizacao))
                {
                    MensagemAlerta.Exibe(Resultado, CorFundo.Vermelha);
                    Close();
                    return;
                }

                var pathEnviado = System.IO.Path.Combine(DadosEmitente.PastaEnvio, Path.GetFileName(PathXml));
                Titanium.Utilitarios.GerenciadorArquivos.DeletarArquivo(pathEnviado);
                if (File.Exists(PathXml)) File.Move(PathXml, pathEnviado);
                PathXml = pathEnviado;

                ValidarAssinarTransmitirInutilizacao();
            }
        }
    }
}
