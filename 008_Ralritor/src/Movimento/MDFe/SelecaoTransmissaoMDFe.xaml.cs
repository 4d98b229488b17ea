/*
 * Builds, sends and records MDF-e documents from a WPF window whose constructor does the whole
 * job. It first checks that the logged company has an issuer row, prepares the folder tree, loads
 * the issuer's certificate and checks its expiry, and requires the SEFAZ status service to answer
 * 107. Then, depending on the chosen action, it writes an authorization, cancellation or closing
 * XML into the issuer folder, moves it to the Envio folder and hands it to a BackgroundWorker. The
 * worker deserializes that file into the Unimake type, sends it, updates the fiscal_mdfe entity
 * and saves the context while progress handlers update the labels. Failures before sending close
 * the window at once; otherwise the worker's completion handler closes it, and the caller reads
 * the outcome from Resultado.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Data;
using System.IO;
using System.Xml;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using Titanium.Utilitarios;
using Titanium.Controles;
using Titanium;
using System.Windows.Media;
using Ralritor.Utilitarios;
using Ralritor.Movimento.NotaFiscal.Transmissor.Settings;

namespace Ralritor.Movimento.MDFe
{
    public partial class SelecaoTransmissaoMDFe : Window
    {
        /// <summary>
        /// PathPastaMDFe is the MDFe subfolder of the shared files folder, and PathPastaMDFeEmissor
        /// adds the issuer's CNPJ, or the digits of its state registration, below it. Both start
        /// empty and are filled in the constructor before any XML path is built from them.
        /// </summary>
        private string PathPastaMDFe,
                         PathPastaMDFeEmissor;
        /// <summary>
        /// Entity context supplied by the caller. The issuer row is read from it, so each
        /// SaveChanges in the workers also writes fields changed here earlier, such as the
        /// certificate expiry set in the constructor.
        /// </summary>
        private RalritorEntidades Contexto;
        /// <summary>
        /// Static, so every instance of this window shares one value; each constructor run
        /// overwrites it with the first fiscal_emissor_nf row of the logged company.
        /// </summary>
        private static fiscal_emissor_nf Emissor;
        /// <summary>
        /// Certificate found by the name stored on the issuer row; every SEFAZ call in this window
        /// uses this instance, and the Closed handler resets it.
        /// </summary>
        private X509Certificate2 CertificadoSelecionado;
        /// <summary>
        /// Static settings object for the emitter. The constructor uses it for the working folders
        /// and the UF code, and also installs it as the only entry of Empresa.Configuracoes.
        /// </summary>
        private static Movimento.NotaFiscal.Transmissor.Settings.Empresa DadosEmitente;
        /// <summary>
        /// Action chosen by the caller; it is stored only after all checks pass, right before the
        /// switch to the transmit, cancel or close branch.
        /// </summary>
        private AcaoMDFe AcaoMDFeAtual;
        /// <summary>
        /// Justification text; only the cancellation XML reads it, writing it as xJust with accents
        /// removed.
        /// </summary>
        private string MotivoCancelamentoCorrecaoInutilizacao;

        /// <summary>
        /// Outcome message that the caller reads after the window closes. It also passes state
        /// between stages: validation errors are appended to it, the workers overwrite it with the
        /// SEFAZ reply, and the completion handlers decide success by searching it for words such
        /// as "Sucesso".
        /// </summary>
        public string Resultado
        {
            get;
            set;
        }

        /// <summary>
        /// The fiscal_mdfe record being sent, cancelled or closed; the XML writers read from it and
        /// the workers write protocol numbers, dates and situ_mdfe back into it.
        /// </summary>
        public fiscal_mdfe MDFe
        {
            get;
            set;
        }

        /// <summary>
        /// Full path of the XML being processed. It first points into the issuer folder, where the
        /// writer creates the file, and is then reassigned to the Envio folder after the move,
        /// which is where the worker reads it.
        /// </summary>
        public string PathXml
        {
            get;
            set;
        }

        /// <summary>
        /// Runs the whole flow in a fixed order. Each failed check sets Resultado, shows an alert
        /// in most cases, calls Close and returns, so every later step can rely on the issuer row,
        /// the folders, the certificate and the service status.
        /// </summary>
        public SelecaoTransmissaoMDFe(fiscal_mdfe mdfe, RalritorEntidades contexto, AcaoMDFe acaoMDFe, string motivoCancelamentoCorrecaoInutilizacao = "", int numeroInicial = 0, int numeroFinal = 0, string serieNf = "", bool transmissaoAutomatica = false)
        {
            // Properties and paths start as empty strings rather than null, so later appends with
            // += and the Contains checks in the completion handlers operate on real strings.
            Resultado = "";
            MDFe = mdfe;
            Contexto = contexto;
            PathPastaMDFe = "";
            PathPastaMDFeEmissor= "";
            PathXml = "";
            MotivoCancelamentoCorrecaoInutilizacao = motivoCancelamentoCorrecaoInutilizacao;

            // InitializeComponent runs before any check so that the named labels, panels and
            // progress bar exist when later steps write to them.
            InitializeComponent();

            // Resets the certificate when the window closes; the null test covers a window that
            // closes before any certificate was found.
            Closed += delegate
            {
                if (CertificadoSelecionado != null)
                    CertificadoSelecionado.Reset();
            };


            #region Verifica se a Empresa Atual é EMISSORA de MDF-E...
            // Without an issuer row for the logged company nothing below can run, because the
            // folder name, the certificate name and the UF code all come from that row.
            if (Contexto.fiscal_emissor_nf.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa) == false)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Empresa atual NÃO está cadastrada como EMISSORA DE MDF-e.", CorFundo.Vermelho);
                Resultado = "Opa. A Empresa atual NÃO está cadastrada como EMISSORA DE MDF-e.";
                Close();
                return;
            }

            // First takes the first matching row; if the same company has several rows, the others
            // are ignored.
            Emissor = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
            #endregion

            #region Cria as pastas principais necessárias para armazenar os arquivos de MDF-e...
            #region Pasta de Arquivos Comuns Valrazo...
            // Every MDF-e folder is built below this path, so an empty value stops the flow before
            // any directory is touched.
            if (String.IsNullOrEmpty(Login.PastaArquivosComunsValrazo))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Pasta p/ Gravação de Arquivos Comuns Valrazo ainda não foi definida !", CorFundo.Vermelho);
                Resultado = "Opa! A Pasta p/ Gravação de Arquivos Comuns Valrazo ainda não foi definida !";
                Close();
                return;
            }


            PathPastaMDFe = Path.Combine(Login.PastaArquivosComunsValrazo, "MDFe");

            try
            {
                // Directory.CreateDirectory also creates missing parent folders, so a nested
                // shared path is built in one call. Any IO or permission error becomes the alert
                // and an early return.
                if (!Directory.Exists(Login.PastaArquivosComunsValrazo))
                    Directory.CreateDirectory(Login.PastaArquivosComunsValrazo);
            }
            catch (Exception)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", erro ao tentar acessar a pasta:\n" + Login.PastaArquivosComunsValrazo + "\n", CorFundo.Vermelho);
                Resultado = "Erro ao tentar acessar a pasta:\n" + Login.PastaArquivosComunsValrazo + "\n";
                Close();
                return;
            }
            #endregion Pasta de Arquivos Comuns Valrazo
            #region Pasta principal para gravação dos arquivos de MDF-e
            // Same pattern for the MDFe subfolder, with a message that names that path.
            try
            {
                if (!Directory.Exists(PathPastaMDFe))
                    Directory.CreateDirectory(PathPastaMDFe);
            }
            catch (Exception)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", erro ao tentar acessar a pasta:\n" + PathPastaMDFe + "\n", CorFundo.Vermelho);
                Resultado = "Erro ao tentar acessar a pasta:\n" + PathPastaMDFe + "\n";
                Close();
                return;
            }
            #endregion Pasta principal para gravação dos arquivos de MDF-e
            #region Cria as pastas da Empresa Emissora
            // The issuer folder name is the company CNPJ when present, otherwise the digits of its
            // state registration; for example "12.345.678" becomes "12345678". With neither value
            // the flow stops.
            string cnpj = "";

            if (!String.IsNullOrEmpty(Emissor.sistema_empresa.nume_cnpj))
                cnpj = Emissor.sistema_empresa.nume_cnpj;
            else if (!String.IsNullOrEmpty(Emissor.sistema_empresa.nume_inscricao_estadual))
                cnpj = TrataString.RemoveNaoNumeros(Emissor.sistema_empresa.nume_inscricao_estadual);
            else
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", falta informar o CNPJ ou Inscrição Estadual no Cadastro da Empresa.", CorFundo.Vermelho);
                Resultado = "Erro ! CNPJ, CPF ou Inscrição Estadual ausente.\n";
                Close();
                return;
            }


            // The issuer folder is created outside any try block, so a failure here throws out of
            // the constructor instead of ending in an alert.
            PathPastaMDFeEmissor = Path.Combine(PathPastaMDFe, cnpj);

            if (!Directory.Exists(PathPastaMDFeEmissor))
                Directory.CreateDirectory(PathPastaMDFeEmissor);
            #endregion Cria as pastas da Empresa Emissora
            #region Verifica se existe um Certificado Digital definido
            // Only the presence of a name is checked here; whether a matching certificate exists
            // is checked after the folders are made.
            if (string.IsNullOrEmpty(Emissor.nome_certificado_digital))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Falta informar o Certificado Digital no Cadastro do Emissor de MDF-e.", CorFundo.Vermelho);
                Resultado = "Erro ! Certificado Digital NÃO IMDFORMADO.\n";
                Close();
                return;
            }
            #endregion Verifica se existe um Certificado Digital definido
            #region Cria o arquivo de configuração do Aplicativo
            // A new settings object is built on every run, so values from an earlier window are
            // not carried over.
            DadosEmitente = new Movimento.NotaFiscal.Transmissor.Settings.Empresa();

            // Emission type comes from the MDF-e's ide_tpEmis text. It defaults to 1 when that
            // field is null or when no MDF-e was passed, and Convert.ToInt32 throws on non-numeric
            // text.
            DadosEmitente.tpEmis = this.MDFe != null ? Convert.ToInt32(this.MDFe.ide_tpEmis ?? "1") : 1;
            DadosEmitente.CNPJ = cnpj;
            // The UF code is the first two characters of the issuer city's IBGE code, parsed as a
            // number; for example a code starting with "41" gives 41. A code shorter than two
            // characters makes Substring throw.
            DadosEmitente.UnidadeFederativaCodigo = int.Parse(Emissor.sistema_empresa.sistema_municipio.codi_ibge.Substring(0, 2));

            // All working folders sit under PathPastaMDFe\<cnpj>, which is the same folder as
            // PathPastaMDFeEmissor.
            DadosEmitente.PastaEmpresa = Path.Combine(PathPastaMDFe, DadosEmitente.CNPJ);
            DadosEmitente.PastaEnvio = Path.Combine(PathPastaMDFe, DadosEmitente.CNPJ, "Envio");
            DadosEmitente.PastaValidar = Path.Combine(PathPastaMDFe, DadosEmitente.CNPJ, "Validar");
            DadosEmitente.PastaErro = Path.Combine(PathPastaMDFe, DadosEmitente.CNPJ, "Erro");
            DadosEmitente.PastaRetorno = Path.Combine(PathPastaMDFe, DadosEmitente.CNPJ, "Retorno");
            DadosEmitente.PastaEnviado = Path.Combine(PathPastaMDFe, DadosEmitente.CNPJ, "Enviado");
            DadosEmitente.PastaBackup = Path.Combine(PathPastaMDFe, DadosEmitente.CNPJ, "Backup");

            DadosEmitente.UsaCertificado = true;
            // Both environment fields get 1 in one chained assignment; the SEFAZ requests below
            // set TipoAmbiente.Producao separately.
            DadosEmitente.tpAmb = DadosEmitente.AmbienteCodigo = 1;

            // GetUF turns the numeric UF code into the text form that the URL lookup takes.
            string UF = Movimento.NotaFiscal.Transmissor.Settings.Empresa.GetUF(DadosEmitente.UnidadeFederativaCodigo);
            DadosEmitente.URLConsultaDFe = ConfiguracaoApp.CarregarURLConsultaDFe(UF);

            // Clearing before Add leaves this emitter as the only entry in the shared static list,
            // so settings loaded earlier for another company do not stay behind.
            Movimento.NotaFiscal.Transmissor.Settings.Empresa.Configuracoes.Clear();
            Movimento.NotaFiscal.Transmissor.Settings.Empresa.Configuracoes.Add(DadosEmitente);
            #endregion Cria o arquivo de configuração do Aplicativo
            #region Pasta de geração das notas fiscais
            string PathDeGeracaoNFe = PathPastaMDFe;

            try
            {
                // Creates the tree in order, from the shared folder down. The Pasta values are
                // already full paths built from PathPastaMDFe, so when that folder is rooted
                // Path.Combine returns them unchanged. Any failure sets Resultado and closes the
                // window without an alert.
                string[] paths = { Login.PastaArquivosComunsValrazo,
                          PathPastaMDFe,
                          PathPastaMDFeEmissor,
                          Path.Combine(PathPastaMDFe, DadosEmitente.PastaErro),
                          Path.Combine(PathPastaMDFe, DadosEmitente.PastaEnvio),
                          Path.Combine(PathPastaMDFe, DadosEmitente.PastaEnvio, "Temp"),
                          Path.Combine(PathPastaMDFe, DadosEmitente.PastaRetorno),
                          Path.Combine(PathPastaMDFe, DadosEmitente.PastaEnviado),
                          Path.Combine(PathPastaMDFe, DadosEmitente.PastaBackup)
                        };

                // Existing folders are left alone; only missing ones are created.
                foreach (string path in paths)
                {
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                }
            }
            catch (Exception err)
            {
                Resultado = "Erro acessar a Pasta\n" + err.Message;
                Close();
                return;
            }
            #endregion Pasta de geração das notas fiscais
            #endregion
            #region Seleciona o Certificado Digital
            // The certificate is kept in a field, so the status query, all three transmissions and
            // the Closed handler use the same instance.
            this.CertificadoSelecionado = GerenciadorCertificadoDigital.BuscaNome(Emissor.nome_certificado_digital, true);

            if (CertificadoSelecionado == null)
            {
                Resultado = "Certificado Digital não reconhecido ou não selecionado";
                MensagemAlerta.Exibe(Resultado, CorFundo.Vermelho);
                Close();
                return;
            }

            // Expiry is measured against today's date at midnight. NotAfter minus Today below zero
            // days blocks the flow; for example, a NotAfter at noon yesterday gives about -0.5
            // days.
            DateTime validadeCertificado = CertificadoSelecionado.NotAfter;

            if (validadeCertificado.Subtract(DateTime.Today).TotalDays < 0)
                Resultado = "Certificado Digital Vencido em " + validadeCertificado.ToString();

            // On the normal path Resultado is still empty at this point, so only the expiry
            // message above can stop the flow here.
            if (String.IsNullOrEmpty(Resultado) == false)
            {
                MensagemAlerta.Exibe(Resultado, CorFundo.Vermelho);
                Close();
                return;
            }

            // Stored on the issuer row read from Contexto; it reaches the database with the next
            // Contexto.SaveChanges, which runs in the workers.
            Emissor.data_validade_certificado_digital = validadeCertificado;
            #endregion Seleciona o Certificado Digital
            #region Mostra a validade do Certificado Digital
            validadeCertificadoLabel.Content = "Certificado Digital Válido até " + validadeCertificado.ToString();

            // A certificate with 15 days or fewer left is shown red on yellow; with 16 days left
            // the label keeps its default colors.
            if (validadeCertificado.Subtract(DateTime.Today).TotalDays <= 15)
            {
                validadeCertificadoLabel.Foreground = Brushes.Red;
                validadeCertificadoLabel.Background = Brushes.Yellow;
            }
            #endregion Mostra a validade do Certificado Digital
            #region Status do Serviço
            #region Configuração da Nota
            // Status query for MDF-e version 3.00 in production; the configuration below carries
            // the issuer's UF code and the selected certificate.
            Unimake.Business.DFe.Xml.MDFe.ConsStatServMDFe consStatServ = new Unimake.Business.DFe.Xml.MDFe.ConsStatServMDFe()
            {
                Versao = "3.00",
                TpAmb = Unimake.Business.DFe.Servicos.TipoAmbiente.Producao
            };

            Unimake.Business.DFe.Servicos.Configuracao novaConfiguracao = new Unimake.Business.DFe.Servicos.Configuracao
            {
                TipoDFe = Unimake.Business.DFe.Servicos.TipoDFe.MDFe,
                TipoEmissao = Unimake.Business.DFe.Servicos.TipoEmissao.Normal,
                CodigoUF = DadosEmitente.UnidadeFederativaCodigo,
                CertificadoDigital = CertificadoSelecionado
            };

            Unimake.Business.DFe.Servicos.MDFe.StatusServico notaFiscal = new Unimake.Business.DFe.Servicos.MDFe.StatusServico(consStatServ, novaConfiguracao);
            // Executar runs synchronously on the UI thread, so the window waits for the SEFAZ
            // answer before any XML is generated.
            notaFiscal.Executar();
            #endregion Configuração da Nota

            statusServicoLabel.Content = "Status da Sefaz: " + notaFiscal.Result.CStat + " " + notaFiscal.Result.XMotivo;

            // Only status 107 lets the flow continue. Any other code is shown in the label, then
            // the window closes with a blue alert and Resultado stays empty.
            if (notaFiscal.Result.CStat != 107)
            {
                MensagemAlerta.Exibe("O Serviço da Sefaz não está em operação", CorFundo.Azul);
                Close();

                return;
            }
            #endregion Status do Serviço

            // Stored only after every check has passed, so the branches below always run with
            // folders, certificate and service status in place.
            AcaoMDFeAtual = acaoMDFe;


            #region Transmite o MDF-E
            // All three actions follow one pattern: color the panels, reset progress, write the
            // XML into the issuer folder, move it to Envio and start the background transmission.
            if (AcaoMDFeAtual == AcaoMDFe.TRANSMITIR)
            {

                janelaPanel.Background = Brushes.SteelBlue;
                progressoStackPanel.Background = Brushes.DarkBlue;
                progressoLabel.Content = "0%";
                progressoProgressBar.Value = 0;
                acaoAtualLabel.Content = "Gerando XML";

                // The authorization file is named after the stored access key, as
                // "<chave>-mdfe.xml".
                PathXml = Path.Combine(PathPastaMDFeEmissor, MDFe.protMDFe_infProt_chMDFe + "-mdfe.xml");

                // A failed generation has already appended its reason to Resultado, and that text
                // is what the alert shows.
                if (!GeraXMLEnvioMDFe())
                {
                    MensagemAlerta.Exibe(Resultado, CorFundo.Vermelho);
                    Close();
                    return;
                }

                #region Move o arquivo xml para a pasta de Envios\Temp
                // The target keeps the same file name in the Envio folder. Any old file there is
                // deleted first because File.Move throws when the target already exists.
                string newPath = Path.Combine(DadosEmitente.PastaEnvio, Path.GetFileName(PathXml));

                GerenciadorArquivos.DeletarArquivo(newPath);

                if (File.Exists(PathXml))
                    File.Move(PathXml, newPath);

                // PathXml now points at the copy in Envio, which is the file the worker
                // deserializes.
                PathXml = newPath;
                #endregion Envio => Temp
                #region Segunda Etapa - Validar o arquivo gerado e assiná-lo ....
                // Returns right after starting the worker; the result arrives in the worker's
                // completion handler, which also closes the window.
                ValidarAssinarTransmitirEnvioMDFe();
                #endregion Segunda Etapa - Validar o arquivo gerado e assiná-lo ....
            }
            #endregion Transmite o MDF-E
            #region Transmite o Cancelamento
            else if (AcaoMDFeAtual == AcaoMDFe.CANCELAR)
            {

                janelaPanel.Background = Brushes.IndianRed;
                progressoStackPanel.Background = Brushes.DarkRed;
                progressoLabel.Content = "0%";
                progressoProgressBar.Value = 0;
                acaoAtualLabel.Content = "Gerando XML";

                // Cancellation and closing both use the "-ped-eve.xml" suffix, so the two actions
                // for one key write to the same path.
                PathXml = Path.Combine(PathPastaMDFeEmissor, MDFe.protMDFe_infProt_chMDFe + "-ped-eve.xml");

                if (!GeraXMLCancelamento())
                {
                    MensagemAlerta.Exibe(Resultado, CorFundo.Vermelho);
                    Close();
                    return;
                }

                #region Move o arquivo xml para a pasta de Envios\Temp
                // Same move into Envio as for authorization; the cancellation worker reads the
                // moved file.
                string newPath = Path.Combine(DadosEmitente.PastaEnvio, Path.GetFileName(PathXml));

                GerenciadorArquivos.DeletarArquivo(newPath);

                if (File.Exists(PathXml))
                    File.Move(PathXml, newPath);

                PathXml = newPath;
                #endregion Envio => Temp
                #region Segunda Etapa - Validar o arquivo gerado e assiná-lo ....
                // The worker sends the event and updates situ_mdfe; the constructor returns
                // without waiting for it.
                ValidarAssinarTransmitirCancelamento();
                #endregion Segunda Etapa - Validar o arquivo gerado e assiná-lo ....
            }
            #endregion Transmite o Cancelamento
            #region Transmite o Encerramento
            else if (AcaoMDFeAtual == AcaoMDFe.ENCERRAR)
            {

                janelaPanel.Background = Brushes.CadetBlue;
                progressoStackPanel.Background = Brushes.DarkRed;
                progressoLabel.Content = "0%";
                progressoProgressBar.Value = 0;
                acaoAtualLabel.Content = "Gerando XML";

                // The closing event reuses the "-ped-eve.xml" name, and its transmitter strips
                // those 12 characters to build its return file names.
                PathXml = Path.Combine(PathPastaMDFeEmissor, MDFe.protMDFe_infProt_chMDFe + "-ped-eve.xml");

                if (!GeraXMLEncerramento())
                {
                    MensagemAlerta.Exibe(Resultado, CorFundo.Vermelho);
                    Close();
                    return;
                }

                #region Move o arquivo xml para a pasta de Envios\Temp
                string newPath = Path.Combine(DadosEmitente.PastaEnvio, Path.GetFileName(PathXml));

                GerenciadorArquivos.DeletarArquivo(newPath);

                if (File.Exists(PathXml))
                    File.Move(PathXml, newPath);

                PathXml = newPath;
                #endregion Envio => Temp
                #region Segunda Etapa - Validar o arquivo gerado e assiná-lo ....
                ValidarAssinarTransmitirEncerramento();
                #endregion Segunda Etapa - Validar o arquivo gerado e assiná-lo ....
            }
            #endregion Transmite o Encerramento
        }

        #region Definições do MDF-e
        /// <summary>
        /// Writes the authorization XML to PathXml by hand with XmlTextWriter, taking every value
        /// from the MDFe entity. Business checks run first and append their message to Resultado.
        /// Any exception while writing is caught, the writer is closed, and false is returned with
        /// the message and the formatted stack. True means the whole document, up to infMDFeSupl,
        /// was written. As a side effect, ide_verProc is reassigned on the entity.
        /// </summary>
        public bool GeraXMLEnvioMDFe()
        {
            XmlTextWriter oXmlGerado = null;

            // These checks run before the writer is created, so a failed check leaves no file
            // behind.
            if (String.IsNullOrEmpty(MDFe.ide_emit_IE))
            {
                Resultado += "ERRO: Ausência da Inscrição Estadual do Emitente.\n Informe no Cadastro da Empresa (Ambiente).";
                return false;
            }

            if ((String.IsNullOrEmpty(MDFe.ide_emit_CNPJ)) && (String.IsNullOrEmpty(MDFe.ide_emit_CPF)))
            {
                Resultado += "ERRO: Ausência do CNPJ / CPF do Emitente.\n Informe no Cadastro da Empresa (Ambiente).";
                return false;
            }

            // tpEmit "1" needs at least one CT-e and "2" at least one NF-e, because infDoc below
            // lists CT-e keys for "1" and NF-e keys for "2".
            if ((MDFe.ide_tpEmit == "1") && (!MDFe.fiscal_mdfe_cte.Any()))
            {
                Resultado += "ERRO: Se o Emitente for 'Prestador de Serviço de Frete' é necessário informar pelo menos 1 CT-e";
                return false;
            }

            if ((MDFe.ide_tpEmit == "2") && (!MDFe.fiscal_mdfe_nfe.Any()))
            {
                Resultado += "ERRO: Se o Emitente for 'NÃO Prestador de Serviço de Frete' é necessário informar pelo menos 1 NF-e";
                return false;
            }

            // The RNTRC check depends on a client parameter: a blank vehicle RNTRC is rejected
            // only when that parameter is "S".
            if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Parametros.C_BLOQUEAR_TRANSMISSAO_DE_MDF_E_COM_CAMINHAO_SEM_RNTRC_ANTT_SN) == "S" && string.IsNullOrEmpty(MDFe.veic_tracao_rntrc))
            {
                Resultado += "ERRO: Não foi informado o RNTRC do Veículo Transportador";
                return false;
            }

            try
            {
                oXmlGerado = new XmlTextWriter(PathXml, Encoding.UTF8);
                // String.Format uses an en-US culture so decimals always get a dot, whatever the
                // machine culture; the patterns have no group separators, so 1234.5 with
                // "#############0.00" becomes "1234.50".
                var formatProvider = new CultureInfo("en-US");

                oXmlGerado.Formatting = System.Xml.Formatting.Indented;
                oXmlGerado.WriteStartDocument();

                // Writing xmlns as an attribute of the root sets the default namespace, which
                // every child element below inherits.
                oXmlGerado.WriteStartElement("MDFe");
                oXmlGerado.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/mdfe");

                #region Tag infMDFe
                oXmlGerado.WriteStartElement("infMDFe");
                oXmlGerado.WriteAttributeString("versao", "3.00");
                // The Id is "MDFe" followed by the stored access key; the same key names the file
                // and is used in the later protocol query.
                oXmlGerado.WriteAttributeString("Id", "MDFe" + MDFe.protMDFe_infProt_chMDFe);

                #region Tag ide
                oXmlGerado.WriteStartElement("ide");


                oXmlGerado.WriteElementString("cUF", MDFe.ide_cUF);
                oXmlGerado.WriteElementString("tpAmb", MDFe.ide_tpAmb);
                oXmlGerado.WriteElementString("tpEmit", MDFe.ide_tpEmit);
                oXmlGerado.WriteElementString("mod", MDFe.ide_mod);
                oXmlGerado.WriteElementString("serie", MDFe.ide_serie);
                oXmlGerado.WriteElementString("nMDF", MDFe.ide_nMDF.ToString());
                oXmlGerado.WriteElementString("cMDF", MDFe.ide_cMDF.ToString());
                oXmlGerado.WriteElementString("cDV", MDFe.ide_cDV);
                oXmlGerado.WriteElementString("modal", "1");
                // Date and time are stored separately and added together here; either cast throws
                // when its field is null, which ends in the catch. The zzz specifier writes the
                // local offset, such as -03:00.
                oXmlGerado.WriteElementString("dhEmi", ((DateTime)MDFe.ide_dEmi + (TimeSpan)MDFe.ide_hEmi).ToString("yyyy-MM-ddTHH:mm:sszzz"));
                oXmlGerado.WriteElementString("tpEmis", MDFe.ide_tpEmis);
                oXmlGerado.WriteElementString("procEmi", MDFe.ide_procEmi);
                // ide_verProc is rebuilt and stored on the entity. The version text is cut at its
                // first "d", "Versão " becomes "v", and the whole string is truncated to 20
                // characters and trimmed. For example, "Versão 5.2 de ..." gives "v5.2 ", and with
                // system name "Abc" the result is "Abc Tit v5.2".
                MDFe.ide_verProc = TrataString.Trunca(Login.NomeSistema + " Tit " + Login.VersaoSistema.Split('d')[0].Replace("Versão ", "v"), 20).Trim();
                oXmlGerado.WriteElementString("verProc", MDFe.ide_verProc);
                oXmlGerado.WriteElementString("UFIni", MDFe.ide_UFIni);
                oXmlGerado.WriteElementString("UFFim", MDFe.ide_UFFim);


                // ncepCarga ends as the CEP of the last loading city in the loop below, and
                // ncepDescarga comes from the first unloading city. An empty unloading list makes
                // FirstOrDefault return null, the property read throws, and generation fails with
                // the caught message.
                string ncepCarga = "";
                string ncepDescarga = MDFe.fiscal_mdfe_municipio_descarga.FirstOrDefault().ncep_municipio;

                // Writes one infMunCarrega per loading city, with its IBGE code and its name
                // without accents.
                foreach (var itemCarga in MDFe.fiscal_mdfe_municipio_carga)
                {
                    ncepCarga = itemCarga.ncep_municipio;

                    oXmlGerado.WriteStartElement("infMunCarrega");

                    oXmlGerado.WriteElementString("cMunCarrega", itemCarga.sistema_municipio.codi_ibge);
                    oXmlGerado.WriteElementString("xMunCarrega", TrataString.RemoveAcentos(itemCarga.sistema_municipio.nome_municipio));

                    oXmlGerado.WriteEndElement();
                }

                // Writes one infPercurso per state crossed, in the collection's order.
                foreach (var itemPercurso in MDFe.fiscal_mdfe_uf_percurso)
                {
                    oXmlGerado.WriteStartElement("infPercurso");

                    oXmlGerado.WriteElementString("UFPer", itemPercurso.abre_uf_percurso);

                    oXmlGerado.WriteEndElement();
                }

                oXmlGerado.WriteEndElement();
                #endregion Tag ide
                #region Tag emit
                oXmlGerado.WriteStartElement("emit");

                // The CNPJ wins when both are filled; the earlier check guarantees at least one of
                // them.
                if (!String.IsNullOrEmpty(MDFe.ide_emit_CNPJ))
                    oXmlGerado.WriteElementString("CNPJ", MDFe.ide_emit_CNPJ);
                else
                    oXmlGerado.WriteElementString("CPF", MDFe.ide_emit_CPF);

                // Only the digits of the state registration are written.
                oXmlGerado.WriteElementString("IE", TrataString.RemoveNaoNumeros(MDFe.ide_emit_IE));

                // The issuer's city is looked up by code. If none is found, municipioEmpresa is
                // null and the address fields below throw into the catch.
                var municipioEmpresa = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == MDFe.ide_emit_codi_municipio);

                oXmlGerado.WriteElementString("xNome", TrataString.RemoveAcentos(MDFe.ide_emit_xNome));
                oXmlGerado.WriteElementString("xFant", TrataString.RemoveAcentos(MDFe.ide_emit_xFant));

                oXmlGerado.WriteStartElement("enderEmit");

                oXmlGerado.WriteElementString("xLgr", TrataString.RemoveAcentos(MDFe.ide_emit_xLgr));
                oXmlGerado.WriteElementString("nro", TrataString.RemoveAcentos(MDFe.ide_emit_nro));
                oXmlGerado.WriteElementString("xBairro", TrataString.RemoveAcentos(MDFe.ide_emit_xBairro));
                oXmlGerado.WriteElementString("cMun", municipioEmpresa.codi_ibge ?? "");
                oXmlGerado.WriteElementString("xMun", TrataString.RemoveAcentos(municipioEmpresa.nome_municipio.ToUpper()) ?? "");
                oXmlGerado.WriteElementString("CEP", MDFe.ide_emit_CEP);
                oXmlGerado.WriteElementString("UF", municipioEmpresa.esta_municipio ?? "");

                // The phone comes from the logged company, not from the MDF-e; it is written only
                // when present, with non-digits removed.
                if (!String.IsNullOrEmpty(Login.EmpresaRegistrada.fone_primario))
                    oXmlGerado.WriteElementString("fone", TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.fone_primario));

                if (!String.IsNullOrEmpty(MDFe.ide_emit_email))
                    oXmlGerado.WriteElementString("email", MDFe.ide_emit_email);

                oXmlGerado.WriteEndElement();

                oXmlGerado.WriteEndElement();
                #endregion Tag emit
                #region Tag infModal
                oXmlGerado.WriteStartElement("infModal");
                oXmlGerado.WriteAttributeString("versaoModal", "3.00");

                #region Tag rodo
                oXmlGerado.WriteStartElement("rodo");

                // The payment total is the sum of freight, toll voucher, taxes, bank charges,
                // other expenses and advance. For example, freight 1000 plus toll 50 gives 1050,
                // later written as vContrato "1050.00".
                decimal valotPag = MDFe.valo_frete + MDFe.valo_vale_pedagio + MDFe.valo_impostos_taxas + MDFe.valo_despesas_bancarias + MDFe.valo_outras_despesas + MDFe.valo_adiantamento;

                // infANTT is written for a freight provider (tpEmit "1"), when any payment value
                // is positive, or when a CIOT number is set; otherwise rodo goes straight to the
                // traction vehicle.
                if ((MDFe.ide_tpEmit == "1") ||  (valotPag >0) || (!String.IsNullOrEmpty(MDFe.nume_ciot)))
                {
                    #region Tag infANTT
                    oXmlGerado.WriteStartElement("infANTT");

                    // RNTRC is optional here; it is only enforced above when the blocking
                    // parameter is "S".
                    if (!String.IsNullOrEmpty(MDFe.veic_tracao_rntrc))
                        oXmlGerado.WriteElementString("RNTRC", MDFe.veic_tracao_rntrc);

                    if (!String.IsNullOrEmpty(MDFe.nume_ciot))
                    {
                        oXmlGerado.WriteStartElement("infCIOT");
                        oXmlGerado.WriteElementString("CIOT", MDFe.nume_ciot);

                        if (!string.IsNullOrEmpty(MDFe.ncpf_responsavel_ciot))
                            oXmlGerado.WriteElementString("CPF", MDFe.ncpf_responsavel_ciot);

                        if (!String.IsNullOrEmpty(MDFe.cnpj_responsavel_ciot))
                            oXmlGerado.WriteElementString("CNPJ", MDFe.cnpj_responsavel_ciot);

                        oXmlGerado.WriteEndElement();
                    }
                    // infContratante is always opened inside infANTT, even when neither name nor
                    // document is filled; CNPJ takes priority over CPF.
                    oXmlGerado.WriteStartElement("infContratante");

                    if (!string.IsNullOrEmpty(MDFe.nome_contratante))
                        oXmlGerado.WriteElementString("xNome", MDFe.nome_contratante);

                    if (!string.IsNullOrEmpty(MDFe.cnpj_contratante))
                        oXmlGerado.WriteElementString("CNPJ", MDFe.cnpj_contratante);
                    else if (!string.IsNullOrEmpty(MDFe.ncpf_contratante))
                        oXmlGerado.WriteElementString("CPF", MDFe.ncpf_contratante);

                    // A contract group is written only when a contract number exists; its global
                    // value has no decimals, so 1500.6 becomes "1501".
                    if (!string.IsNullOrEmpty(MDFe.nume_contrato))
                    {
                        oXmlGerado.WriteStartElement("infContrato");
                        oXmlGerado.WriteElementString("NroContrato", MDFe.nume_contrato);
                        oXmlGerado.WriteElementString("vContratoGlobal", String.Format(formatProvider, "{0:#############0}", MDFe.valo_global_contrato));
                        oXmlGerado.WriteEndElement();
                    }

                    oXmlGerado.WriteEndElement();

                    // infPag is written only when the payment total is positive, so a zero total
                    // keeps the ANTT data without payment details.
                    if (valotPag > 0)
                    {
                        oXmlGerado.WriteStartElement("infPag");

                        oXmlGerado.WriteElementString("xNome", TrataString.RemoveAcentos(MDFe.nome_pagador));

                        if (!String.IsNullOrEmpty(MDFe.cnpj_pagador))
                        {
                            oXmlGerado.WriteElementString("CNPJ", MDFe.cnpj_pagador);
                        }
                        else if (!String.IsNullOrEmpty(MDFe.ncpf_pagador))
                        {
                            oXmlGerado.WriteElementString("CPF", MDFe.ncpf_pagador);
                        }

                        // All payment components go inside one Comp element in a fixed order:
                        // toll, taxes, bank charges, freight, other. Each is written only when its
                        // value is positive, and only "other" carries a description.
                        oXmlGerado.WriteStartElement("Comp");

                        if (MDFe.valo_vale_pedagio > 0)
                        {
                            oXmlGerado.WriteElementString("tpComp", "01");
                            oXmlGerado.WriteElementString("vComp ", String.Format(formatProvider, "{0:#############0.00}", MDFe.valo_vale_pedagio));
                        }

                        if (MDFe.valo_impostos_taxas > 0)
                        {
                            oXmlGerado.WriteElementString("tpComp", "02");
                            oXmlGerado.WriteElementString("vComp ", String.Format(formatProvider, "{0:#############0.00}", MDFe.valo_impostos_taxas));
                        }

                        if (MDFe.valo_despesas_bancarias > 0)
                        {
                            oXmlGerado.WriteElementString("tpComp", "03");
                            oXmlGerado.WriteElementString("vComp ", String.Format(formatProvider, "{0:#############0.00}", MDFe.valo_despesas_bancarias));
                        }

                        if (MDFe.valo_frete > 0)
                        {
                            oXmlGerado.WriteElementString("tpComp", "04");
                            oXmlGerado.WriteElementString("vComp ", String.Format(formatProvider, "{0:#############0.00}", MDFe.valo_frete));
                        }

                        if (MDFe.valo_outras_despesas > 0)
                        {
                            oXmlGerado.WriteElementString("tpComp", "99");
                            oXmlGerado.WriteElementString("vComp ", String.Format(formatProvider, "{0:#############0.00}", MDFe.valo_outras_despesas));
                            oXmlGerado.WriteElementString("xComp ", TrataString.RemoveAcentos(MDFe.desc_outras_despesas));
                        }

                        oXmlGerado.WriteEndElement();

                        // vContrato is the full sum computed above, advance included.
                        oXmlGerado.WriteElementString("vContrato", String.Format(formatProvider, "{0:#############0.00}", valotPag));

                        if (TrataBooleano.EhVerdadeiro(MDFe.stat_alto_desempenho))
                            oXmlGerado.WriteElementString("indAltoDesemp", "1");

                        // indPag takes tipo_pagamento as stored; the advance is always written, as
                        // "0.00" when it is zero.
                        oXmlGerado.WriteElementString("indPag", MDFe.tipo_pagamento);
                        oXmlGerado.WriteElementString("vAdiant", String.Format(formatProvider, "{0:#############0.00}", MDFe.valo_adiantamento));

                        if (TrataBooleano.EhVerdadeiro(MDFe.stat_antecipa_adiantamento))
                            oXmlGerado.WriteElementString("indAntecipaAdiant", "1");

                        // Installments are listed only when tipo_pagamento is "1", sorted by due
                        // date and numbered from 001; a missing due date throws through .Value and
                        // ends in the catch.
                        if (MDFe.tipo_pagamento == "1")
                        {
                            short i = 1;

                            oXmlGerado.WriteStartElement("infPrazo");
                            foreach (var item in MDFe.fiscal_mdfe_parcelas_frete.OrderBy(p => p.data_vencimento).ToList())
                            {
                                // The counter is padded to three digits: 1 gives "001" and 12
                                // gives "012".
                                oXmlGerado.WriteElementString("nParcela", i.ToString().PadLeft(3, '0'));
                                oXmlGerado.WriteElementString("dVenc", item.data_vencimento.Value.ToString("yyyy-MM-dd"));
                                oXmlGerado.WriteElementString("vParcela", String.Format(formatProvider, "{0:#############0.00}", item.valo_parcela));
                                oXmlGerado.WriteElementString("tpAntecip", "1");
                                i++;
                            }
                            oXmlGerado.WriteEndElement();
                        }

                        // Bank data is written when any of bank code, PIX key or IPEF CNPJ is
                        // filled. Only one form is written, in priority order: PIX, then IPEF
                        // CNPJ, then bank code with agency.
                        if ((!String.IsNullOrEmpty(MDFe.nume_compe_banco)) || (!String.IsNullOrEmpty(MDFe.chav_pix_destino)) || (!String.IsNullOrEmpty(MDFe.cnpj_pef)))
                        {
                            oXmlGerado.WriteStartElement("infBanc");

                            if (!String.IsNullOrEmpty(MDFe.chav_pix_destino))
                                oXmlGerado.WriteElementString("PIX", MDFe.chav_pix_destino);
                            else if (!String.IsNullOrEmpty(MDFe.cnpj_pef))
                                oXmlGerado.WriteElementString("CNPJIPEF", MDFe.cnpj_pef);
                            else
                            {
                                oXmlGerado.WriteElementString("codBanco ", MDFe.nume_compe_banco);
                                oXmlGerado.WriteElementString("codAgencia", MDFe.nume_agencia);
                            }

                            oXmlGerado.WriteEndElement();
                        }



                        oXmlGerado.WriteEndElement();
                    }



                    oXmlGerado.WriteEndElement();
                    #endregion Tag infANTT
                }


                oXmlGerado.WriteStartElement("veicTracao");

                oXmlGerado.WriteElementString("placa", MDFe.veic_tracao_placa);
                oXmlGerado.WriteElementString("tara", MDFe.veic_tracao_tara.ToString());
                // Writes one condutor element per driver, inside veicTracao and before the
                // body-type and state fields.
                foreach (var motorista in MDFe.fiscal_mdfe_condutor)
                {
                    oXmlGerado.WriteStartElement("condutor");
                    oXmlGerado.WriteElementString("xNome", TrataString.RemoveAcentos(motorista.nome_condutor));
                    // A blank driver CPF is replaced by eleven '9' characters.
                    oXmlGerado.WriteElementString("CPF", (!string.IsNullOrEmpty(motorista.ncpf_condutor)) ? motorista.ncpf_condutor : new String('9', 11));
                    oXmlGerado.WriteEndElement();
                }

                oXmlGerado.WriteElementString("tpRod", MDFe.veic_tracao_tpRod);
                oXmlGerado.WriteElementString("tpCar", MDFe.veic_tracao_tpCar);
                oXmlGerado.WriteElementString("UF", MDFe.veic_tracao_placa_uf);

                oXmlGerado.WriteEndElement();

                // Each trailer becomes its own veicReboque after the traction vehicle; tare and
                // capacity are written with plain ToString.
                foreach (var itemReboque in MDFe.fiscal_mdfe_veiculo_reboque)
                {
                    oXmlGerado.WriteStartElement("veicReboque");

                    oXmlGerado.WriteElementString("placa", itemReboque.plac_reboque);
                    oXmlGerado.WriteElementString("tara", itemReboque.tara_reboque.ToString());
                    oXmlGerado.WriteElementString("capKG", itemReboque.capa_carga_kg_reboque.ToString());
                    oXmlGerado.WriteElementString("tpCar", itemReboque.tipo_carroceria_reboque);
                    oXmlGerado.WriteElementString("UF", itemReboque.plac_uf_reboque);

                    oXmlGerado.WriteEndElement();
                }

                oXmlGerado.WriteEndElement();
                #endregion Tag rodo
                oXmlGerado.WriteEndElement();
                #endregion Tag infModal
                #region Tag infDoc
                oXmlGerado.WriteStartElement("infDoc");

                // Groups documents by unloading city so that each city appears once in
                // infMunDescarga with all its keys. For example, two CT-e for city A and one for
                // city B give two groups, the first holding two keys.
                List<ItemDocMunicipioDescargaMDFe> lista = new List<ItemDocMunicipioDescargaMDFe>();

                if (MDFe.ide_tpEmit == "1")
                {
                    foreach (var item in MDFe.fiscal_mdfe_cte)
                    {
                        // Looks the group up by IBGE code and adds a new one on first sight; the
                        // second lookup after the if returns the group that was just found or
                        // added.
                        ItemDocMunicipioDescargaMDFe municipioDescarga = lista.FirstOrDefault(p => p.codigoMunicipioDescarga == item.sistema_municipio.codi_ibge);

                        if (municipioDescarga == null)
                        {
                            municipioDescarga = new ItemDocMunicipioDescargaMDFe
                            {
                                codigoMunicipioDescarga = item.sistema_municipio.codi_ibge,
                                nomeMunicipioDescarga = item.sistema_municipio.nome_municipio,
                                ListaDocumentoMDFe = new List<ItemDocDescargaMDFe>()
                            };

                            lista.Add(municipioDescarga);
                        }

                        municipioDescarga = lista.FirstOrDefault(p => p.codigoMunicipioDescarga == item.sistema_municipio.codi_ibge);
                        municipioDescarga.ListaDocumentoMDFe.Add(new ItemDocDescargaMDFe { chDocMDFe = item.chav_cte, tipoDocMDFe = "chCTe" });
                    }
                }
                else if (MDFe.ide_tpEmit == "2")
                {
                    foreach (var item in MDFe.fiscal_mdfe_nfe)
                    {
                        // An NF-e with city code -1 goes to a group with code "9999999" and name
                        // "Exterior", without reading sistema_municipio.
                        string codigoMunicipioIbge = item.codi_municipio == -1 ? "9999999" : item.sistema_municipio.codi_ibge;
                        string nomeMunicipio = item.codi_municipio == -1 ? "Exterior" : item.sistema_municipio.nome_municipio;

                        ItemDocMunicipioDescargaMDFe municipioDescarga = lista.FirstOrDefault(p => p.codigoMunicipioDescarga == codigoMunicipioIbge);

                        if (municipioDescarga == null)
                        {
                            municipioDescarga = new ItemDocMunicipioDescargaMDFe
                            {
                                codigoMunicipioDescarga = codigoMunicipioIbge,
                                nomeMunicipioDescarga = nomeMunicipio,
                                ListaDocumentoMDFe = new List<ItemDocDescargaMDFe>()
                            };

                            lista.Add(municipioDescarga);
                        }

                        municipioDescarga = lista.FirstOrDefault(p => p.codigoMunicipioDescarga == codigoMunicipioIbge);
                        municipioDescarga.ListaDocumentoMDFe.Add(new ItemDocDescargaMDFe { chDocMDFe = item.chav_nfe, tipoDocMDFe = "chNFe" });
                    }
                }

                // Groups are written in the order they were first seen.
                foreach (var item in lista)
                {
                    oXmlGerado.WriteStartElement("infMunDescarga");

                    oXmlGerado.WriteElementString("cMunDescarga", item.codigoMunicipioDescarga);
                    oXmlGerado.WriteElementString("xMunDescarga", TrataString.RemoveAcentos(item.nomeMunicipioDescarga));

                    foreach (var itemDocumento in item.ListaDocumentoMDFe)
                    {
                        // The wrapper name comes from the key type with "ch" removed: "chCTe"
                        // gives infCTe holding a chCTe element, and "chNFe" gives infNFe.
                        oXmlGerado.WriteStartElement("inf" + itemDocumento.tipoDocMDFe.Replace("ch", ""));

                        oXmlGerado.WriteElementString(itemDocumento.tipoDocMDFe, itemDocumento.chDocMDFe);

                        oXmlGerado.WriteEndElement();
                    }

                    oXmlGerado.WriteEndElement();
                }

                oXmlGerado.WriteEndElement();
                #endregion Tag infDoc
                #region Tag seg
                // Insurance data is written only for tpEmit "1". respSeg "1" uses the issuer's
                // CNPJ; any other value uses the contracting party's CNPJ, or its CPF when the
                // CNPJ is blank.
                if (MDFe.ide_tpEmit == "1")
                {
                    oXmlGerado.WriteStartElement("seg");

                    oXmlGerado.WriteStartElement("infResp");
                    oXmlGerado.WriteElementString("respSeg", MDFe.tipo_responsavel_seguro);

                    if (MDFe.tipo_responsavel_seguro == "1")
                        oXmlGerado.WriteElementString("CNPJ", MDFe.ide_emit_CNPJ);
                    else if (!string.IsNullOrEmpty(MDFe.cnpj_contratante))
                        oXmlGerado.WriteElementString("CNPJ", MDFe.cnpj_contratante);
                    else if (!string.IsNullOrEmpty(MDFe.ncpf_contratante))
                        oXmlGerado.WriteElementString("CPF", MDFe.ncpf_contratante);

                    oXmlGerado.WriteEndElement();

                    oXmlGerado.WriteStartElement("infSeg");
                    oXmlGerado.WriteElementString("xSeg", MDFe.nome_seguradora);
                    oXmlGerado.WriteElementString("CNPJ", MDFe.cnpj_seguradora);
                    oXmlGerado.WriteEndElement();

                    // A blank policy number becomes "00000" and a blank endorsement number
                    // "000000000"; a policy number longer than 20 characters is truncated.
                    oXmlGerado.WriteElementString("nApol", String.IsNullOrEmpty(MDFe.nume_apolice) ? "00000" : TrataString.Trunca(MDFe.nume_apolice, 20));
                    oXmlGerado.WriteElementString("nAver", String.IsNullOrEmpty(MDFe.nume_averbacao) ? "000000000" : MDFe.nume_averbacao);

                    oXmlGerado.WriteEndElement();
                }
                #endregion Tag seg
                #region Tag prodPred
                // For tpEmit "1" the predominant product is required; without it the writer is
                // closed and false returned, and the file written so far stays on disk.
                if (MDFe.ide_tpEmit == "1")
                {
                    if (String.IsNullOrEmpty(MDFe.prod_predominante))
                    {
                        Resultado += "ERRO: O Produto Predominante não foi informado.";
                        oXmlGerado.Close();
                        return false;
                    }

                    oXmlGerado.WriteStartElement("prodPred");

                    oXmlGerado.WriteElementString("tpCarga", MDFe.tipo_carga);

                    if (!String.IsNullOrEmpty(MDFe.prod_predominante))
                        oXmlGerado.WriteElementString("xProd", TrataString.RemoveAcentos(MDFe.prod_predominante));

                    if (!String.IsNullOrEmpty(MDFe.gtin_ean_produto))
                        oXmlGerado.WriteElementString("cEAN", MDFe.gtin_ean_produto);

                    if (!String.IsNullOrEmpty(MDFe.nume_ncm_produto))
                        oXmlGerado.WriteElementString("NCM", MDFe.nume_ncm_produto);

                    // infLotacao, with the loading and unloading CEPs, is written only when there
                    // is exactly one CT-e. Each CEP needs at least 8 digits after non-digits are
                    // removed, so "12345-678" passes and "1234" fails.
                    if (MDFe.fiscal_mdfe_cte.Count == 1)
                    {

                        if ((TrataString.RemoveNaoNumeros(ncepCarga).Length < 8) || (TrataString.RemoveNaoNumeros(ncepDescarga ?? "").Length < 8))
                        {
                            Resultado += "ERRO: O CEP do Município do Carregamento ou Descarregamento não foi informado corretamente.";
                            oXmlGerado.Close();
                            return false;
                        }

                        oXmlGerado.WriteStartElement("infLotacao");

                        oXmlGerado.WriteStartElement("infLocalCarrega");
                        oXmlGerado.WriteElementString("CEP", ncepCarga);
                        oXmlGerado.WriteEndElement();

                        oXmlGerado.WriteStartElement("infLocalDescarrega");
                        oXmlGerado.WriteElementString("CEP", ncepDescarga);
                        oXmlGerado.WriteEndElement();

                        oXmlGerado.WriteEndElement();
                    }

                    oXmlGerado.WriteEndElement();
                }
                #endregion Tag prodPred
                #region Tag tot

                // qCTe and qNFe are written only when their count is positive.
                int qtdeNFe = MDFe.fiscal_mdfe_nfe.Count();
                int qtdeCTe = MDFe.fiscal_mdfe_cte.Count();

                oXmlGerado.WriteStartElement("tot");

                if (qtdeCTe > 0)
                { oXmlGerado.WriteElementString("qCTe", String.Format(formatProvider, "{0:#############0}", qtdeCTe)); }

                if (qtdeNFe > 0)
                    oXmlGerado.WriteElementString("qNFe", String.Format(formatProvider, "{0:#############0}", qtdeNFe));

                // Cargo value is written with two decimals, unit code with none and quantity with
                // four, so a quantity of 12.5 becomes "12.5000".
                oXmlGerado.WriteElementString("vCarga", String.Format(formatProvider, "{0:#############0.00}", MDFe.tot_vCarga));
                oXmlGerado.WriteElementString("cUnid", String.Format(formatProvider, "{0:#############0}", MDFe.tot_cUnid));
                oXmlGerado.WriteElementString("qCarga", String.Format(formatProvider, "{0:#############0.0000}", MDFe.tot_qCarga));

                oXmlGerado.WriteEndElement();
                #endregion Tag tot
                #region Tag infAdic
                // The additional-info block is written only if the free text or the fiscal text
                // has non-whitespace content; each part is then written only if it has content of
                // its own.
                string cinicioInfAdic = TrataString.RemoveAcentos(MDFe.infAdic_infCpl);

                if (!String.IsNullOrWhiteSpace(cinicioInfAdic + MDFe.infAdic_infAdFisco))
                {
                    oXmlGerado.WriteStartElement("infAdic");

                    if (!String.IsNullOrWhiteSpace(MDFe.infAdic_infAdFisco))
                        oXmlGerado.WriteElementString("infAdFisco", TrataString.RemoveAcentos(MDFe.infAdic_infAdFisco));

                    if (!String.IsNullOrWhiteSpace(cinicioInfAdic))
                        oXmlGerado.WriteElementString("infCpl", cinicioInfAdic.Trim());

                    oXmlGerado.WriteEndElement();
                }
                #endregion Tag infAdic

                oXmlGerado.WriteEndElement();
                #endregion Tag infMDFe
                #region Tag infMDFeSupl
                // infMDFeSupl comes after infMDFe and carries the QR code address built from the
                // key, with tpAmb fixed to 1.
                oXmlGerado.WriteStartElement("infMDFeSupl");

                oXmlGerado.WriteElementString("qrCodMDFe", "https://dfe-portal.svrs.rs.gov.br/mdfe/qrCode?chMDFe=" + MDFe.protMDFe_infProt_chMDFe + "&tpAmb=1");

                oXmlGerado.WriteEndElement();
                #endregion Tag infMDFeSupl

                // WriteEndDocument closes any elements still open before Close flushes the file.
                oXmlGerado.WriteEndDocument();
                oXmlGerado.Close();
            }
            catch (Exception err)
            {
                // Closing the writer releases the file handle before the caller moves or rewrites
                // the file.
                if (oXmlGerado != null)
                    oXmlGerado.Close();

                Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                Resultado += "Mensagem: " + err.Message + "\nLocal: " + ExcecaoValrazo.FormataPilhaChamada(err.StackTrace);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the generated file on a BackgroundWorker and returns true at once. The worker
        /// deserializes the file and calls synchronous authorization. It then queries the protocol
        /// by key and uses that answer to fill the protocol number, dates and situ_mdfe before
        /// saving, and finally writes the distribution XML into the authorized folder. The
        /// completion handler, raised on the UI thread, reads Resultado to choose the message,
        /// shows the DAMDFE on success and closes the window.
        /// </summary>
        private bool ValidarAssinarTransmitirEnvioMDFe()
        {
            string idNota = Path.Combine(DadosEmitente.PastaRetorno, MDFe.protMDFe_infProt_chMDFe);
            // The return file name ends in "-pro-rec.xml" under the Retorno folder; any previous
            // file with that name is deleted before sending.
            string pathArquivoRetornoTransmitido = Path.Combine(DadosEmitente.PastaRetorno, idNota + "-pro-rec.xml");

            GerenciadorArquivos.DeletarArquivo(pathArquivoRetornoTransmitido);

            #region Inicializa o Worker de Transmissão
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;

            // ProgressChanged runs on the UI thread, so it is where labels and the bar can be
            // updated safely from the worker; every ReportProgress call in this worker passes a
            // string as user state.
            worker.ProgressChanged += delegate(Object o, ProgressChangedEventArgs args)
            {
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
                acaoAtualLabel.Content = args.UserState.ToString();
            };


            worker.DoWork += delegate(object o, DoWorkEventArgs args)
            {
                worker.ReportProgress(20, "Solicitando autorização da Sefaz...");

                #region Carrega o Xml da Nota Fiscal ....
                // The file on disk is deserialized back into the library's MDFe type, so the
                // object sent is exactly what the writer produced.
                Unimake.Business.DFe.Xml.MDFe.MDFe oDadosMDFe = null;

                try
                {
                    using (StringReader leitor = new StringReader(File.ReadAllText(PathXml)))
                    {
                        var serializerNotaFiscal = new XmlSerializer(typeof(Unimake.Business.DFe.Xml.MDFe.MDFe));
                        oDadosMDFe = (Unimake.Business.DFe.Xml.MDFe.MDFe)serializerNotaFiscal.Deserialize(leitor);
                    }
                }
                catch (Exception errDeserializacao)
                {
                    // XmlSerializer wraps parse failures in an outer exception, so the inner
                    // message is the one shown; Resultado replaces any earlier text.
                    Resultado = "Erro ao Validar o arquivo XML:\n" + errDeserializacao.InnerException.Message;
                    Close();
                    return;
                }
                #endregion Carrega o Xml da Nota Fiscal ....
                #region Envia o XML para Sefaz

                try
                {
                    Unimake.Business.DFe.Servicos.Configuracao conf = new Unimake.Business.DFe.Servicos.Configuracao
                    {
                        TipoDFe = Unimake.Business.DFe.Servicos.TipoDFe.MDFe,
                        TipoEmissao = Unimake.Business.DFe.Servicos.TipoEmissao.Normal,
                        CertificadoDigital = CertificadoSelecionado
                    };

                    // AutorizacaoSinc sends the document and waits for the reply in the same call;
                    // Result then holds the status and reason that become Resultado.
                    Unimake.Business.DFe.Servicos.MDFe.AutorizacaoSinc mdfe = new Unimake.Business.DFe.Servicos.MDFe.AutorizacaoSinc(oDadosMDFe, conf);
                    mdfe.Executar();

                    Resultado = "Retorno da SEFAZ -> " + mdfe.Result.CStat + "-" + mdfe.Result.XMotivo;

                    // When the reply text says the document is already cancelled in the SEFAZ
                    // database, the entity is marked CANCELADO and saved, and the worker stops
                    // before the protocol query.
                    if (Resultado.Contains("CANCELADO NA BASE DE DADOS DA SEFAZ"))
                    {
                        MDFe.situ_mdfe = "CANCELADO";
                        Contexto.SaveChanges();

                        return;
                    }

                    // Authorized files go under MDFe\<CNPJ or IE digits>\Enviado\Autorizados,
                    // named from the logged company.
                    string PathPastaAutorizados = Path.Combine(Login.PastaArquivosComunsValrazo, "MDFe", string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj) ? TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_inscricao_estadual) : Login.EmpresaRegistrada.nume_cnpj, "Enviado", "Autorizados");

                    // A month subfolder in yyyyMM form is added only when the entity already holds
                    // a receipt time; the field is read before the protocol query below overwrites
                    // it.
                    if (MDFe.protMDFe_infProt_dhRecbto != null)
                        PathPastaAutorizados = Path.Combine(PathPastaAutorizados, MDFe.protMDFe_infProt_dhRecbto.Value.ToString("yyyyMM"));

                    Directory.CreateDirectory(PathPastaAutorizados);

                    #region  Condulta o status da Nota Fiscal Enviada ....
                    // The protocol query by key returns the stored protocol and any events for the
                    // document; its answer, not the authorization reply, drives the status update
                    // below.
                    Unimake.Business.DFe.Xml.MDFe.ConsSitMDFe consSitCte = new Unimake.Business.DFe.Xml.MDFe.ConsSitMDFe
                    {
                        Versao = "3.00",
                        TpAmb = Unimake.Business.DFe.Servicos.TipoAmbiente.Producao,
                        ChMDFe = MDFe.protMDFe_infProt_chMDFe
                    };

                    conf = new Unimake.Business.DFe.Servicos.Configuracao
                    {
                        TipoDFe = Unimake.Business.DFe.Servicos.TipoDFe.MDFe,
                        CertificadoDigital = CertificadoSelecionado
                    };

                    Unimake.Business.DFe.Servicos.MDFe.ConsultaProtocolo consulta = new Unimake.Business.DFe.Servicos.MDFe.ConsultaProtocolo(consSitCte, conf);
                    consulta.Executar();

                    // The query result is appended to the authorization object's RetConsSitMDFe
                    // list before GravarXmlDistribuicao is called on that same object.
                    mdfe.RetConsSitMDFe.Add(consulta.Result);
                    #endregion  Condulta o status da Nota Fiscal Enviada ....

                    int status = consulta.Result.CStat;

                    #region Atualiza o Status da Nota Fiscal ....

                    try
                    {
                        // The receipt time is parsed from the string form of the library value, so
                        // it follows the current culture's date format.
                        MDFe.protMDFe_infProt_dhRecbto = DateTime.Parse(consulta.Result.ProtMDFe.InfProt.DhRecbto.ToString());
                        // The emission time is the text after the first space of the receipt
                        // time's string; with a format like "dd/MM/yyyy HH:mm:ss" that part is
                        // "HH:mm:ss". ide_dEmi then gets the full receipt time.
                        MDFe.ide_hEmi = TimeSpan.Parse(MDFe.protMDFe_infProt_dhRecbto.ToString().Split(' ')[1]);

                        MDFe.protMDFe_infProt_nProt = consulta.Result.ProtMDFe.InfProt.NProt;
                        MDFe.protMDFe_infProt_chMDFe = consulta.Result.ProtMDFe.InfProt.ChMDFe;
                        MDFe.protMDFe_infProt_digVal = consulta.Result.ProtMDFe.InfProt.DigVal;

                        MDFe.ide_dEmi = MDFe.protMDFe_infProt_dhRecbto;


                        // The status is set and saved only when both key and protocol number came
                        // back; otherwise situ_mdfe keeps its value and nothing is saved here.
                        if ((String.IsNullOrEmpty(MDFe.protMDFe_infProt_chMDFe) == false) && (String.IsNullOrEmpty(MDFe.protMDFe_infProt_nProt) == false))
                        {
                            // For status 101 the code takes the event whose Id contains ID110111,
                            // the prefix the cancellation writer uses, to get the protocol and
                            // time, and marks the MDF-e CANCELADO. First throws when no such event
                            // exists, which lands in the catch below.
                            if (status == 101)
                            {
                                Unimake.Business.DFe.Xml.MDFe.ProcEventoMDFe procEvento = consulta.Result.ProcEventoMDFe.ToList().First(p => p.EventoMDFe.InfEvento.Id.Contains("ID110111"));

                                MDFe.cancMDFe_nProt = procEvento.RetEventoMDFe.InfEvento.NProt;

                                DateTime data;
                                if (DateTime.TryParse(procEvento.RetEventoMDFe.InfEvento.DhRegEvento.ToString(), out data))
                                    MDFe.cancMDFe_dhCanc = data;

                                MDFe.situ_mdfe = "CANCELADO";
                                Resultado = "MDF-e Transmitido e JÁ CANCELADO com Sucesso.";
                            }
                            else if (status == 132)
                            {
                                // Status 132 is handled the same way with ID110112, the prefix
                                // written by GeraXMLEncerramento, and marks the MDF-e ENCERRADO.
                                Unimake.Business.DFe.Xml.MDFe.ProcEventoMDFe procEvento = consulta.Result.ProcEventoMDFe.ToList().First(p => p.EventoMDFe.InfEvento.Id.Contains("ID110112"));

                                MDFe.encMDFe_nProt = procEvento.RetEventoMDFe.InfEvento.NProt;

                                DateTime data;
                                if (DateTime.TryParse(procEvento.RetEventoMDFe.InfEvento.DhRegEvento.ToString(), out data))
                                    MDFe.encMDFe_dhEnc = data;

                                MDFe.situ_mdfe = "ENCERRADO";
                                Resultado = "MDF-e Transmitido e JÁ ENCERRADO com Sucesso.";
                            }
                            else
                            {
                                // Any other status with key and protocol present counts as
                                // transmitted; the "Sucesso" in this text is what later triggers
                                // the DAMDFE.
                                MDFe.situ_mdfe = "TRANSMITIDO";
                                Resultado = "MDF-e Transmitido com Sucesso.";
                            }

                            // One save writes the protocol fields, dates, situ_mdfe and any other
                            // pending changes in the context, such as the certificate expiry.
                            Contexto.SaveChanges();
                        }
                    }
                    catch (Exception err)
                    {
                        // Failures while reading the protocol data, such as a missing ProtMDFe,
                        // only append text. For tpEmis "2" that text says the document was
                        // generated but will not be sent while contingency is on.
                        if (MDFe.ide_tpEmis == "2")
                            Resultado += "\n\nEste MDF-e foi gerado com Sucesso mas,\nNÃO será TRANSMITIDO enquanto a Contingência estiver ATIVADA.";
                        else
                            Resultado += "\n\n" + err.Message;
                    }

                    #endregion Atualiza o Status da Nota Fiscal ....
                    #region Gera o proc Nota Fiscal

                    try
                    {
                        // The distribution XML is written into the authorized folder; the progress
                        // report runs only if that write succeeds.
                        mdfe.GravarXmlDistribuicao(PathPastaAutorizados);

                        worker.ReportProgress(100, Resultado);
                    }
                    catch (Exception err)
                    {
                        Resultado += "\nERRO ao Gerar o procMDFe.XML" + err.Message;
                    }

                    #endregion Gera o proc Nota Fiscal
                }
                catch (Exception err)
                {
                    // Any failure while sending or querying replaces Resultado with the message
                    // and stack trace, which then reaches the completion handler.
                    Resultado = err.Message + "\n" + err.StackTrace;
                }
                #endregion Envia o XML para Sefaz
            };

            // Runs on the UI thread after DoWork ends, so it sees the final Resultado.
            worker.RunWorkerCompleted += delegate(object o, RunWorkerCompletedEventArgs args)
              {
                  // Connection and service words in the reply, such as "SERVIDOR REMOTO",
                  // "CATALOGADO" or "CONGEST", produce a "not transmitted" message with an
                  // explanation; any other text is judged by the word "Sucesso".
                  if ((Resultado == null) || Resultado.ToUpper().Contains("CATALOGADO") || Resultado.ToUpper().Contains("SERVIDOR REMOTO") || Resultado.ToUpper().Contains("CONGEST"))
                  {
                      string msg = "MDF-e NÃO TRANSMITIDO ";

                      if (Resultado.ToUpper().Contains("SERVIDOR REMOTO"))
                          msg += "devido a FALHA na CONEXÃO com a SEFAZ.";
                      else if (Resultado.ToUpper().Contains("O CATALOGADO"))
                          msg += "devido a PROBLEMAS TÉCNICOS na Sefaz.";
                      else
                          msg += ".";

                      MensagemAlerta.Exibe(msg + "\n\n" + (Resultado ?? "Sem Resposta"), CorFundo.Vermelho);
                  }
                  else
                  {
                      // Only texts containing "Sucesso", from the three status branches above,
                      // lead to the DAMDFE; errors and other SEFAZ replies are shown as red
                      // alerts.
                      if (Resultado.Contains("Sucesso") == false)
                      {
                          MensagemAlerta.Exibe(Resultado, CorFundo.Vermelho);
                      }
                      else
                      {
                          // A success text that also mentions "Duplicidade" gets an extra warning,
                          // and the DAMDFE is still shown afterwards.
                          if (Resultado.Contains("Duplicidade"))
                          {
                              MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", ATENÇÃO !!! Este MDF-e JÁ FOI TRANSMITIDO\n" + Resultado, CorFundo.Vermelho);
                          }

                          // The report is built from the updated entity and the same context after
                          // the protocol data was saved.
                          Movimento.MDFe.Relatorios.GeradorDamdfe ger = new Movimento.MDFe.Relatorios.GeradorDamdfe(MDFe, Contexto);
                          ger.ExibeDamdfe();
                      }
                  }

                  // Closing here ends the flow for every outcome of this worker.
                  Close();
              };

            // DoWork runs on a pool thread, so the window stays responsive while SEFAZ answers.
            worker.RunWorkerAsync();
            #endregion Inicializa o Worker de Transmissão


            return true;
        }

        /// <summary>
        /// Writes the cancellation event XML: an eventoMDFe root with one infEvento holding
        /// sequence number 1, event type 110111, the stored key and protocol, and the
        /// justification. It also sets cancMDFe_dhCanc to the current time on the entity; that
        /// value is stored only if the worker later saves.
        /// </summary>
        public bool GeraXMLCancelamento()
        {
            XmlTextWriter oXmlGerado = null;

            try
            {
                oXmlGerado = new XmlTextWriter(PathXml, Encoding.UTF8);

                oXmlGerado.Formatting = System.Xml.Formatting.Indented;
                oXmlGerado.WriteStartDocument();

                #region Nó eventoMDFe
                oXmlGerado.WriteStartElement("eventoMDFe");
                oXmlGerado.WriteAttributeString("versao", "3.00");
                oXmlGerado.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/mdfe");

                // The sequence number is always 1, so every cancellation request for a key carries
                // the same event Id.
                int numeroSequencial = 1;

                #region Nó infEvento
                oXmlGerado.WriteStartElement("infEvento");
                // The Id joins the event prefix, the access key and the two-digit sequence:
                // "ID110111" + key + "01".
                oXmlGerado.WriteAttributeString("Id", "ID110111" + MDFe.protMDFe_infProt_chMDFe + numeroSequencial.ToString().PadLeft(2, '0'));

                oXmlGerado.WriteElementString("cOrgao", MDFe.ide_cUF);
                oXmlGerado.WriteElementString("tpAmb", MDFe.ide_tpAmb);

                // The author document comes from the logged company, CNPJ first and then CPF; with
                // neither, false is returned with a message.
                if (!String.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj))
                    oXmlGerado.WriteElementString("CNPJ", Login.EmpresaRegistrada.nume_cnpj);
                else if (!String.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cpf))
                    oXmlGerado.WriteElementString("CPF", Login.EmpresaRegistrada.nume_cpf);
                else
                {
                    Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                    Resultado += "Mensagem: o CNPJ e o CPF do Emitente NÃO ESTÃO PREENCHIDOS.";
                    return false;
                }

                oXmlGerado.WriteElementString("chMDFe", MDFe.protMDFe_infProt_chMDFe);
                MDFe.cancMDFe_dhCanc = DateTime.Now; //Atribuir este valor antes de gerar o XML.
                // The same timestamp goes into dhEvento here and stays on the entity; for reply
                // 631 the worker may replace it with the time parsed from the reply.
                oXmlGerado.WriteElementString("dhEvento", ((DateTime)MDFe.cancMDFe_dhCanc).ToString("yyyy-MM-ddTHH:mm:sszzz"));
                oXmlGerado.WriteElementString("tpEvento", "110111");
                oXmlGerado.WriteElementString("nSeqEvento", numeroSequencial.ToString().Trim());
                #region Nó detEvento
                oXmlGerado.WriteStartElement("detEvento");
                oXmlGerado.WriteAttributeString("versaoEvento", "3.00");
                #region Nó evCancMDFe
                oXmlGerado.WriteStartElement("evCancMDFe");
                oXmlGerado.WriteElementString("descEvento", "Cancelamento");
                oXmlGerado.WriteElementString("nProt", MDFe.protMDFe_infProt_nProt);
                // The justification given to the constructor is written without accents; nProt is
                // the authorization protocol stored on the entity.
                oXmlGerado.WriteElementString("xJust", TrataString.RemoveAcentos(MotivoCancelamentoCorrecaoInutilizacao));
                // The four closes unwind evCancMDFe, detEvento, infEvento and the root, in that
                // order.
                oXmlGerado.WriteEndElement();
                #endregion Nó evCancMDFe
                oXmlGerado.WriteEndElement();
                #endregion Nó detEvento
                oXmlGerado.WriteEndElement();
                #endregion Nó infEvento
                oXmlGerado.WriteEndElement();
                #endregion Nó eventoMDFe

                oXmlGerado.WriteEndDocument();
                oXmlGerado.Close();

            }
            catch (Exception err)
            {
                if (oXmlGerado != null)
                    oXmlGerado.Close();

                Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                Resultado += "Mensagem: " + err.Message + "\nLocal: " + ExcecaoValrazo.FormataPilhaChamada(err.StackTrace);

                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the cancellation event on a BackgroundWorker and returns true at once. The worker
        /// deserializes the moved file as EventoMDFe and sends it through RecepcaoEvento. For reply
        /// 631 or 135 it fills the cancellation protocol, marks the MDF-e CANCELADO and saves. The
        /// completion handler shows an alert unless Resultado contains "Sucesso", closes the window
        /// and deletes the return files.
        /// </summary>
        private bool ValidarAssinarTransmitirCancelamento()
        {
            #region Primeiro validar o arquivo XML de Cancelamento
            #region Nomes para fazer trabalho com arquivos retorno do cancelamento
            // The file name is "<chave>-ped-eve.xml". Removing its last 12 characters, exactly the
            // length of "-ped-eve.xml", leaves the key, and "-eve.xml" or "-eve.err" is then
            // appended.
            string nomeArquivoRetorno = Path.GetFileName(PathXml);
            string pathArquivoRetornoTransmitido = Path.Combine(DadosEmitente.PastaRetorno, @nomeArquivoRetorno.Substring(0, nomeArquivoRetorno.Length - 12) + "-eve.xml");
            GerenciadorArquivos.DeletarArquivo(pathArquivoRetornoTransmitido);

            string pathArquivoRetornoErro = Path.Combine(DadosEmitente.PastaRetorno, @nomeArquivoRetorno.Substring(0, nomeArquivoRetorno.Length - 12) + "-eve.err");
            string pathArquivoResultadoPedSit = "";
            #endregion Nomes para fazer trabalho com arquivos retorno do cancelamento

            #region Inicializa o Worker de Transmissão
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;

            worker.DoWork += delegate(object o, DoWorkEventArgs args)
            {
                worker.ReportProgress(15, "Validando Arquivos.");

                // The old return files are deleted again inside the worker, right before sending.
                GerenciadorArquivos.DeletarArquivo(pathArquivoRetornoErro);
                GerenciadorArquivos.DeletarArquivo(pathArquivoRetornoTransmitido);

                Unimake.Business.DFe.Xml.MDFe.EventoMDFe oDadosEventoMDFe;

                // Deserialization sits outside the try, so an unreadable file ends DoWork with an
                // exception, which BackgroundWorker passes to RunWorkerCompleted in args.Error.
                using (StringReader leitor = new StringReader(File.ReadAllText(PathXml)))
                {
                    var serializerCancMDFe = new XmlSerializer(typeof(Unimake.Business.DFe.Xml.MDFe.EventoMDFe));
                    oDadosEventoMDFe = (Unimake.Business.DFe.Xml.MDFe.EventoMDFe)serializerCancMDFe.Deserialize(leitor);
                }

                #region Enviar Cancelamento de MDFe
                try
                {
                    Unimake.Business.DFe.Servicos.Configuracao conf = new Unimake.Business.DFe.Servicos.Configuracao
                    {
                        TipoDFe = Unimake.Business.DFe.Servicos.TipoDFe.MDFe,
                        TipoEmissao = Unimake.Business.DFe.Servicos.TipoEmissao.Normal,
                        CertificadoDigital = CertificadoSelecionado
                    };

                    Unimake.Business.DFe.Servicos.MDFe.RecepcaoEvento mdfeRecepcaoEvento = new Unimake.Business.DFe.Servicos.MDFe.RecepcaoEvento(oDadosEventoMDFe, conf);
                    mdfeRecepcaoEvento.Executar();


                    // Resultado is replaced by the reply status and reason, and it stays the
                    // message for any code other than 631 or 135.
                    Resultado = "Retorno da SEFAZ -> " + mdfeRecepcaoEvento.Result.InfEvento.CStat + "-" + mdfeRecepcaoEvento.Result.InfEvento.XMotivo;

                    string codigoRetorno = mdfeRecepcaoEvento.Result.InfEvento.CStat.ToString();

                    // Codes 631 and 135 both end with CANCELADO and a save; any other code leaves
                    // the entity unchanged here.
                    if ((codigoRetorno == "631") || (codigoRetorno == "135"))
                    {

                        if (codigoRetorno == "631")
                        {
                            string motivo = mdfeRecepcaoEvento.Result.InfEvento.XMotivo;

                            // Protocol and time are read from bracketed parts of the reason.
                            // Splitting on '[' puts the first bracket at index 1 and the second at
                            // index 2, so nProt is expected before dhRegEvento: "x
                            // [nProt:123][dhRegEvento:T]" gives "123" and "T".
                            if (motivo.Contains("[") && (motivo.Contains("]")))
                            {
                                if (motivo.Contains("[nProt:"))
                                    MDFe.cancMDFe_nProt = motivo.Split('[')[1].Replace("]", "").Replace("nProt:", "").Trim();

                                if (motivo.Contains("[dhRegEvento:"))
                                {
                                    DateTime data;
                                    string valor = motivo.Split('[')[2].Replace("]", "").Replace("dhRegEvento:", "").Trim();

                                    if (DateTime.TryParse(valor, out data))
                                        MDFe.cancMDFe_dhCanc = data;
                                }

                            }

                            // For 631, Resultado gains a "JÁ FOI CANCELADO" line but no "Sucesso",
                            // so the completion handler shows it as a red alert even though the
                            // status is saved.
                            Resultado += "\n\n\nO MDF-e nº " + MDFe.ide_nMDF + " Série " + MDFe.ide_serie + " JÁ FOI CANCELADO em " + MDFe.cancMDFe_dhCanc.ToString();
                        }
                        else
                        {
                            // For 135 the protocol comes straight from the reply, and Resultado
                            // becomes exactly "Sucesso", which the completion handler turns into
                            // the green confirmation.
                            MDFe.cancMDFe_nProt = mdfeRecepcaoEvento.Result.InfEvento.NProt;

                            DateTime data;
                            if (DateTime.TryParse(mdfeRecepcaoEvento.Result.InfEvento.NProt, out data))
                                MDFe.cancMDFe_dhCanc = data;

                            Resultado = "Sucesso";
                            worker.ReportProgress(100, "Cancelamento Efetuado com Sucesso.");
                        }

                        MDFe.situ_mdfe = "CANCELADO";
                        Contexto.SaveChanges();
                    }
                }
                catch (Exception errCancelar)
                {
                    // Any failure while sending or saving replaces Resultado with the stack trace
                    // text.
                    Resultado = "OCORREU UM ERRO AO ENVIAR O CANCELAMENTO.\n" + errCancelar.StackTrace.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }

                #endregion
            };

            // Same UI update as in the authorization worker, running on the UI thread.
            worker.ProgressChanged += delegate(Object o, ProgressChangedEventArgs args)
            {
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
                acaoAtualLabel.Content = args.UserState.ToString();
            };

            // The order is alert, then Close, then removal of the return files; the green
            // confirmation appears only after the window has closed.
            worker.RunWorkerCompleted += delegate(object o, RunWorkerCompletedEventArgs args)
            {
                if (Resultado.Contains("Sucesso") == false)
                    MensagemAlerta.Exibe(Resultado, CorFundo.Vermelho);

                Close();

                GerenciadorArquivos.DeletarArquivo(pathArquivoRetornoErro);
                GerenciadorArquivos.DeletarArquivo(pathArquivoResultadoPedSit);
                GerenciadorArquivos.DeletarArquivo(pathArquivoRetornoTransmitido);

                if (Resultado.Contains("Sucesso"))
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok ! Nota Fiscal CANCELADA.", CorFundo.Verde);
            };

            worker.RunWorkerAsync();
            #endregion Inicializa o Worker de Transmissão

            #endregion Validar o arquivo XML enviado....

            return true;
        }

        /// <summary>
        /// Writes the closing event XML with the same envelope as cancellation, but with event type
        /// 110112 and an evEncMDFe body holding protocol, closing date, state and city.
        /// encMDFe_dhEnc is set to the current time on the entity and supplies both dhEvento and
        /// dtEnc.
        /// </summary>
        public bool GeraXMLEncerramento()
        {
            XmlTextWriter oXmlGerado = null;

            try
            {
                oXmlGerado = new XmlTextWriter(PathXml, Encoding.UTF8);

                oXmlGerado.Formatting = System.Xml.Formatting.Indented;
                oXmlGerado.WriteStartDocument();

                oXmlGerado.WriteStartElement("eventoMDFe");
                oXmlGerado.WriteAttributeString("versao", "3.00");
                oXmlGerado.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/mdfe");

                int numeroSequencial = 1;

                oXmlGerado.WriteStartElement("infEvento");
                // The Id is "ID110112" + key + "01"; the sequence number is always 1.
                oXmlGerado.WriteAttributeString("Id", "ID110112" + MDFe.protMDFe_infProt_chMDFe + numeroSequencial.ToString().PadLeft(2, '0'));
                oXmlGerado.WriteElementString("cOrgao", MDFe.ide_cUF);
                oXmlGerado.WriteElementString("tpAmb", MDFe.ide_tpAmb);

                // Same author rule as for cancellation: the logged company's CNPJ, else its CPF,
                // else false.
                if (!String.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj))
                    oXmlGerado.WriteElementString("CNPJ", Login.EmpresaRegistrada.nume_cnpj);
                else if (!String.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cpf))
                    oXmlGerado.WriteElementString("CPF", Login.EmpresaRegistrada.nume_cpf);
                else
                {
                    Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                    Resultado += "Mensagem: o CNPJ e o CPF do Emitente NÃO ESTÃO PREENCHIDOS.";
                    return false;
                }

                oXmlGerado.WriteElementString("chMDFe", MDFe.protMDFe_infProt_chMDFe);
                MDFe.encMDFe_dhEnc = DateTime.Now; //Atribuir este valor antes de gerar o XML.
                oXmlGerado.WriteElementString("dhEvento", ((DateTime)MDFe.encMDFe_dhEnc).ToString("yyyy-MM-ddTHH:mm:sszzz"));
                oXmlGerado.WriteElementString("tpEvento", "110112");
                oXmlGerado.WriteElementString("nSeqEvento", numeroSequencial.ToString().Trim());
                oXmlGerado.WriteStartElement("detEvento");
                oXmlGerado.WriteAttributeString("versaoEvento", "3.00");
                oXmlGerado.WriteStartElement("evEncMDFe");
                oXmlGerado.WriteElementString("descEvento", "Encerramento");
                oXmlGerado.WriteElementString("nProt", MDFe.protMDFe_infProt_nProt);
                // dtEnc is the date part of the same timestamp written in dhEvento.
                oXmlGerado.WriteElementString("dtEnc", ((DateTime)MDFe.encMDFe_dhEnc).ToString("yyyy-MM-dd"));
                // ConversorUfCodigo turns the final state text into the value written as cUF; it
                // is called directly, outside any binding, with null target type, parameter and
                // culture.
                oXmlGerado.WriteElementString("cUF", new ConversorUfCodigo().Convert(MDFe.ide_UFFim, null, null, null).ToString());

                // For ide_UFFim "EX" the city is fixed to "9999999". Otherwise it is the IBGE code
                // of the first unloading city, and First throws into the catch when that list is
                // empty.
                if (MDFe.ide_UFFim == "EX")
                {
                    oXmlGerado.WriteElementString("cMun", "9999999");
                }
                else
                {
                    oXmlGerado.WriteElementString("cMun", MDFe.fiscal_mdfe_municipio_descarga.First().sistema_municipio.codi_ibge);
                }

                // The four closes unwind evEncMDFe, detEvento, infEvento and the root.
                oXmlGerado.WriteEndElement();
                oXmlGerado.WriteEndElement();
                oXmlGerado.WriteEndElement();
                oXmlGerado.WriteEndElement();

                oXmlGerado.WriteEndDocument();
                oXmlGerado.Close();

            }
            catch (Exception err)
            {
                if (oXmlGerado != null)
                    oXmlGerado.Close();

                Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                Resultado += "Mensagem: " + err.Message + "\nLocal: " + ExcecaoValrazo.FormataPilhaChamada(err.StackTrace);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the closing event on a BackgroundWorker and returns true at once. The worker
        /// deserializes the moved file and sends it; for reply 631 or 135 it fills the closing
        /// protocol and time and marks the MDF-e ENCERRADO, then saves. The completion handler
        /// shows an alert unless Resultado contains "Sucesso", closes the window, deletes the
        /// return files and confirms in green on success.
        /// </summary>
        private bool ValidarAssinarTransmitirEncerramento()
        {
            #region Primeiro validar o arquivo XML de Cancelamento
            #region Nomes para fazer trabalho com arquivos retorno do cancelamento
            // Same naming rule as for cancellation: the 12-character "-ped-eve.xml" suffix is
            // replaced by "-eve.xml" and "-eve.err".
            string nomeArquivoRetorno = Path.GetFileName(PathXml);
            string pathArquivoRetornoTransmitido = Path.Combine(DadosEmitente.PastaRetorno, @nomeArquivoRetorno.Substring(0, nomeArquivoRetorno.Length - 12) + "-eve.xml");
            GerenciadorArquivos.DeletarArquivo(pathArquivoRetornoTransmitido);

            string pathArquivoRetornoErro = Path.Combine(DadosEmitente.PastaRetorno, @nomeArquivoRetorno.Substring(0, nomeArquivoRetorno.Length - 12) + "-eve.err");
            #endregion Nomes para fazer trabalho com arquivos retorno do cancelamento

            #region Inicializa o Worker de Transmissão
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;

            worker.DoWork += delegate(object o, DoWorkEventArgs args)
            {
                worker.ReportProgress(15, "Validando Arquivos.");

                #region Deleta os arquivos de Retorno
                GerenciadorArquivos.DeletarArquivo(pathArquivoRetornoErro);
                GerenciadorArquivos.DeletarArquivo(pathArquivoRetornoTransmitido);

                #endregion
                #region Encerrar MDFe
                // Progress goes to 15 and then 25 before sending, and to 100 after the reply.
                worker.ReportProgress(25, "Transmitindo Encerramento.");

                Unimake.Business.DFe.Xml.MDFe.EventoMDFe oDadosEventoMDFe;

                // Deserialization sits outside the try, as in cancellation, so a bad file reaches
                // the completion handler through args.Error.
                using (StringReader leitor = new StringReader(File.ReadAllText(PathXml)))
                {
                    var serializerCancMDFe = new XmlSerializer(typeof(Unimake.Business.DFe.Xml.MDFe.EventoMDFe));
                    oDadosEventoMDFe = (Unimake.Business.DFe.Xml.MDFe.EventoMDFe)serializerCancMDFe.Deserialize(leitor);
                }

                try
                {
                    Unimake.Business.DFe.Servicos.Configuracao conf = new Unimake.Business.DFe.Servicos.Configuracao
                    {
                        TipoDFe = Unimake.Business.DFe.Servicos.TipoDFe.MDFe,
                        TipoEmissao = Unimake.Business.DFe.Servicos.TipoEmissao.Normal,
                        CertificadoDigital = CertificadoSelecionado
                    };

                    Unimake.Business.DFe.Servicos.MDFe.RecepcaoEvento mdfeRecepcaoEvento = new Unimake.Business.DFe.Servicos.MDFe.RecepcaoEvento(oDadosEventoMDFe, conf);
                    mdfeRecepcaoEvento.Executar();

                    Resultado = "Retorno da SEFAZ -> " + mdfeRecepcaoEvento.Result.InfEvento.CStat + "-" + mdfeRecepcaoEvento.Result.InfEvento.XMotivo;

                    string codigoRetorno = mdfeRecepcaoEvento.Result.InfEvento.CStat.ToString();

                    // Reply 631 reads the bracketed nProt and dhRegEvento from the reason, taking
                    // the first bracket as protocol and the second as time. It then marks
                    // ENCERRADO and adds a "JÁ FOI ENCERRADO" line that does not contain
                    // "Sucesso".
                    if (codigoRetorno == "631")
                    {
                        string motivo = mdfeRecepcaoEvento.Result.InfEvento.XMotivo;

                        if (motivo.Contains("[") && (motivo.Contains("]")))
                        {
                            if (motivo.Contains("[nProt:"))
                                MDFe.encMDFe_nProt = motivo.Split('[')[1].Replace("]", "").Replace("nProt:", "").Trim();

                            if (motivo.Contains("[dhRegEvento:"))
                            {
                                DateTime data;
                                string valor = motivo.Split('[')[2].Replace("]", "").Replace("dhRegEvento:", "").Trim();

                                if (DateTime.TryParse(valor, out data))
                                    MDFe.encMDFe_dhEnc = data;
                            }
                        }

                        MDFe.situ_mdfe = "ENCERRADO";
                        Resultado += "\n\n\nO MDF-e nº " + MDFe.ide_nMDF + " Série " + MDFe.ide_serie + " JÁ FOI ENCERRADO em " + MDFe.encMDFe_dhEnc.ToString();
                    }
                    else if (codigoRetorno == "135")
                    {
                        // For 135 the protocol comes from the reply, and Resultado becomes
                        // "Sucesso", the only text that produces the green message.
                        MDFe.encMDFe_nProt = mdfeRecepcaoEvento.Result.InfEvento.NProt;
                        DateTime data;

                        if (DateTime.TryParse(mdfeRecepcaoEvento.Result.InfEvento.NProt, out data))
                            MDFe.encMDFe_dhEnc = data;

                        Resultado = "Sucesso";
                        MDFe.situ_mdfe = "ENCERRADO";
                    }

                    worker.ReportProgress(100, "Encerramento Efetuado com Sucesso.");

                    // Saving also writes encMDFe_dhEnc, which GeraXMLEncerramento had already set
                    // to the request time, along with any other pending changes in the context.
                    Contexto.SaveChanges();
                }
                catch (Exception errEncerrar)
                {
                    // Failures replace Resultado with the stack trace, which the completion
                    // handler shows as an alert.
                    Resultado = "OCORREU UM ERRO AO ENVIAR O ENCERRAMENTO.\n" + errEncerrar.StackTrace.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                #endregion
            };

            worker.ProgressChanged += delegate(Object o, ProgressChangedEventArgs args)
            {
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
                acaoAtualLabel.Content = args.UserState.ToString();
            };

            // Same order as for cancellation: alert, close, remove the return files, then the
            // green message on success.
            worker.RunWorkerCompleted += delegate(object o, RunWorkerCompletedEventArgs args)
              {
                  if (Resultado.Contains("Sucesso") == false)
                      MensagemAlerta.Exibe(Resultado, CorFundo.Vermelho);

                  Close();

                  GerenciadorArquivos.DeletarArquivo(pathArquivoRetornoErro);
                  GerenciadorArquivos.DeletarArquivo(pathArquivoRetornoTransmitido);

                  if (Resultado.Contains("Sucesso"))
                      MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o MDF-e foi ENCERRADO.", CorFundo.Verde);
              };

            worker.RunWorkerAsync();
            #endregion Inicializa o Worker de Transmissão
            #endregion Validar o arquivo XML enviado....

            return true;
        }
        #endregion Definições do MDF-e
    }
}
