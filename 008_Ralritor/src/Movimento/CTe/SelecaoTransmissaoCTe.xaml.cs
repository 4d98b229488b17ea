/*
 * Runs a single CT-e action (authorization or cancellation) from a WPF window and reports the
 * outcome. The constructor checks that the logged-in company is a registered emitter. It also
 * checks the common-files folder, CNPJ or state registration, tax regime and digital certificate,
 * then builds the per-emitter folder configuration shared through static fields. It writes the
 * request XML with XmlTextWriter and moves it into the Envio folder. A BackgroundWorker reads it
 * back, deserializes it into Unimake DFe types and sends it to SEFAZ, updating progress labels as
 * it goes. Resultado carries the outcome text between steps, the CTe entity is updated and saved
 * through Contexto, and the window closes itself on any failed check or when the worker finishes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Media;
using System.Xml;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Unimake.Business.DFe.Servicos;
using Ralritor.Movimento.NotaFiscal.Transmissor.Settings;

namespace Ralritor.Movimento.CTe
{
    public partial class SelecaoTransmissaoCTe : Window
    {
        /// <summary>
        /// Base folder, the "CTe" subfolder of the common-files folder; it stays empty when the
        /// constructor exits before that folder is resolved.
        /// </summary>
        private string                       PathPastaCTe;
        /// <summary>
        /// Emitter folder under PathPastaCTe, named after the emitter's CNPJ or the digits of its
        /// state registration; it is the same path as DadosEmitente.PastaEmpresa.
        /// </summary>
        private string                       PathPastaCTeEmissor;
        /// <summary>
        /// Context supplied by the caller; it is used for municipality, CFOP and relationship
        /// lookups, and every status change to the CTe entity is saved through it.
        /// </summary>
        private RalritorEntidades               Contexto;
        /// <summary>
        /// Static, so it is shared by every open instance of this window; it is reassigned in each
        /// constructor to the first emitter row whose codi_empresa matches the logged-in company.
        /// </summary>
        private static fiscal_emissor_nf     Emissor;
        /// <summary>
        /// Certificate looked up by the name stored on the emitter; the Closed handler calls Reset
        /// on it so the handle is released however the window closes.
        /// </summary>
        private X509Certificate2             CertificadoSelecionado;
        /// <summary>
        /// Static emitter configuration for the DFe library; after the constructor runs, it is the
        /// only entry in Empresa.Configuracoes.
        /// </summary>
        private static Empresa               DadosEmitente;
        /// <summary>
        /// Decides which branch at the end of the constructor runs; only TRANSMITIR and CANCELAR
        /// are acted on there.
        /// </summary>
        private          AcaoCTe AcaoCTeAtual;
        /// <summary>
        /// Justification text written into xJust of the cancellation event after accents are
        /// removed.
        /// </summary>
        private readonly string  MotivoCancelamentoCorrecaoInutilizacao;
        /// <summary>
        /// Correction letter whose items become infCorrecao groups; only GeraXMLCartaCorrecao and
        /// ValidarAssinarTransmitirCorrecao read it.
        /// </summary>
        private readonly fiscal_cte_carta_correcao CartaCorrecao;

        /// <summary>
        /// Outcome text read by the caller after the window closes; steps append to it or replace
        /// it, and the completion handlers choose the colour and wording of the final alert by
        /// searching it for words such as "Sucesso".
        /// </summary>
        public string    Resultado { get; set; }
        /// <summary>
        /// CT-e entity being processed; protocol number, dates and situ_cte are written back to it
        /// and saved on success or cancellation.
        /// </summary>
        public fiscal_cte    CTe      { get; set; }
        /// <summary>
        /// Path of the generated request; it first points into the emitter folder and is then
        /// replaced by the matching path inside the Envio folder, where the worker reads it.
        /// </summary>
        public string    PathXml   { get; set; }

        /// <summary>
        /// All of the work starts here: each check that fails sets Resultado, usually shows a red
        /// alert, closes the window and returns, so the caller has to read Resultado instead of
        /// relying on a completed action. When every check passes, the chosen action starts a
        /// background worker and the constructor returns while it runs.
        /// </summary>
        public SelecaoTransmissaoCTe(fiscal_cte cte, RalritorEntidades contexto, AcaoCTe acaoCte
                                    , string motivoCancelamentoCorrecaoInutilizacao = ""
                                    , fiscal_cte_carta_correcao cartaCorrecao = null
                                    , bool transmissaoAutomatica = false)
        {
            CTe          = cte;
            Contexto    = contexto;
            // The paths start empty instead of null so Path.Combine and string checks work even on
            // early exits.
            PathPastaCTe = "";
            PathPastaCTeEmissor = "";
            PathXml = "";
            MotivoCancelamentoCorrecaoInutilizacao = motivoCancelamentoCorrecaoInutilizacao;
            CartaCorrecao = cartaCorrecao;
            InitializeComponent();
            // Registered before any early return, so the certificate is reset on every path that
            // calls Close, including the checks below.
            Closed += (o, args) => CertificadoSelecionado?.Reset();

            // The company must have a row in fiscal_emissor_nf; without one, nothing else can be
            // configured.
            if (!Contexto.fiscal_emissor_nf.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, a Empresa atual NÃO está cadastrada como EMISSORA DE CT-e."
                                   , CorFundo.Vermelho);
                Resultado = "Opa. A Empresa atual NÃO está cadastrada como EMISSORA DE CT-e.";
                // Close inside the constructor ends the window before it is shown; the caller sees
                // only Resultado.
                Close();
                return;
            }

            // When several emitter rows match the company, the first one is used.
            Emissor = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);

            // Every folder below is built under this setting, so an empty value stops the whole
            // flow.
            if (string.IsNullOrEmpty(Login.PastaArquivosComunsValrazo))
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, a Pasta p/ Gravação de Arquivos Comuns Vextor ainda não foi definida !"
                                   , CorFundo.Vermelho);
                Resultado = "Opa! A Pasta p/ Gravação de Arquivos Comuns Vextor ainda não foi definida !";
                Close();
                return;
            }

            // Only the path is built here; the folder itself is created in the second try block
            // below.
            PathPastaCTe = System.IO.Path.Combine(Login.PastaArquivosComunsValrazo, "CTe");

            try
            {
                // The parent and the CTe subfolder are created in separate try blocks so each
                // failure message names the exact folder that could not be accessed.
                if (!Directory.Exists(Login.PastaArquivosComunsValrazo))  Directory.CreateDirectory(Login.PastaArquivosComunsValrazo);
            }
            catch (Exception)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, erro ao tentar acessar a pasta:\n{Login.PastaArquivosComunsValrazo}\n"
                                   , CorFundo.Vermelho);
                Resultado = $"Erro ao tentar acessar a pasta:\n{Login.PastaArquivosComunsValrazo}\n";
                Close();
                return;
            }

            try
            {
                if (!Directory.Exists(PathPastaCTe)) Directory.CreateDirectory(PathPastaCTe);
            }
            catch (Exception)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, erro ao tentar acessar a pasta:\n{PathPastaCTe}\n"
                                   , CorFundo.Vermelho);
                Resultado = $"Erro ao tentar acessar a pasta:\n{PathPastaCTe}\n";
                Close();
                return;
            }

            // The folder name and emitter identifier prefer the CNPJ as stored; otherwise the
            // digits of the state registration are used, for example "123.456.789" becomes
            // "123456789". Without either, the flow stops.
            var caminhoInformacoesCadastrais = "";
            if (!string.IsNullOrEmpty(Emissor.sistema_empresa.nume_cnpj))
                caminhoInformacoesCadastrais = Emissor.sistema_empresa.nume_cnpj;
            else
            if (!string.IsNullOrEmpty(Emissor.sistema_empresa.nume_inscricao_estadual))
                caminhoInformacoesCadastrais = TrataString.RemoveNaoNumeros(Emissor.sistema_empresa.nume_inscricao_estadual);
            else
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, falta informar o CNPJ ou Inscrição Estadual no Cadastro da Empresa."
                                   , CorFundo.Vermelho);
                Resultado = "Erro ! CNPJ, CPF ou Inscrição Estadual ausente.\n";
                Close();
                return;
            }
            
            // The tax regime is required because GeraXMLEnvioCTe uses it as the CRT when the CT-e
            // has none.
            if (string.IsNullOrEmpty(Emissor.sistema_empresa.codi_regime_tributario))
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, falta informar o Regime Tributário no Cadastro da Empresa Emitente."
                                   , CorFundo.Vermelho);
                Resultado = "Erro ! REGIME TRIBUTÁRIIO ausente.\n";
                Close();
                return;
            }
            PathPastaCTeEmissor = System.IO.Path.Combine(PathPastaCTe, caminhoInformacoesCadastrais);
            
            // Created here without a handler, so an I/O error on this call propagates out of the
            // constructor; the guarded block below checks the same folder again.
            if (!Directory.Exists(PathPastaCTeEmissor)) Directory.CreateDirectory(PathPastaCTeEmissor);
            // The certificate name is needed for the lookup further down.
            if (string.IsNullOrEmpty(Emissor.nome_certificado_digital))
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Falta informar o Certificado Digital no Cadastro do Emissor de CT-e."
                                   , CorFundo.Vermelho);
                Resultado = "Erro ! Certificado Digital NÃO INFORMADO.\n";
                Close();
                return;
            }

            DadosEmitente = new Empresa();
            // tpEmis comes from the CT-e and defaults to 1 when the CT-e or its value is null; a
            // non-numeric value makes Convert.ToInt32 throw.
            DadosEmitente.tpEmis = CTe != null ? Convert.ToInt32(CTe.ide_tpEmis ?? "1") : 1;
            DadosEmitente.CNPJ = caminhoInformacoesCadastrais;
            // The first two digits of the IBGE municipality code are the state code, so a code
            // starting with "51" gives 51.
            DadosEmitente.UnidadeFederativaCodigo = int.Parse(Emissor.sistema_empresa.sistema_municipio.codi_ibge.Substring(0, 2));
            // All library folders sit under PathPastaCTe/<identifier>, the same tree as
            // PathPastaCTeEmissor; Envio, Retorno and Enviado are used later by the transmission
            // and cleanup steps.
            DadosEmitente.PastaEmpresa  = Path.Combine(PathPastaCTe,                      DadosEmitente.CNPJ);
            DadosEmitente.PastaEnvio    = Path.Combine(PathPastaCTe, DadosEmitente.CNPJ, "Envio");
            DadosEmitente.PastaValidar  = Path.Combine(PathPastaCTe, DadosEmitente.CNPJ, "Validar");
            DadosEmitente.PastaErro     = Path.Combine(PathPastaCTe, DadosEmitente.CNPJ, "Erro");
            DadosEmitente.PastaRetorno  = Path.Combine(PathPastaCTe, DadosEmitente.CNPJ, "Retorno");
            DadosEmitente.PastaEnviado  = Path.Combine(PathPastaCTe, DadosEmitente.CNPJ, "Enviado");
            DadosEmitente.PastaBackup   = Path.Combine(PathPastaCTe, DadosEmitente.CNPJ, "Backup");
            DadosEmitente.UsaCertificado = true;
            // Both the environment code and tpAmb are set to 1, which matches the tpAmb=1 used
            // later in the situation query and the QR code URL.
            DadosEmitente.tpAmb = DadosEmitente.AmbienteCodigo = 1;
            // The numeric token id is left-padded to six characters, for example 7 becomes
            // "000007".
            DadosEmitente.TokenCSC = Emissor.nume_id_token_nfce.ToString().PadLeft(6, '0');
            DadosEmitente.IdentificadorCSC = Emissor.text_token_nfce;
            var uf = Empresa.GetUF(DadosEmitente.UnidadeFederativaCodigo);
            // The DFe consultation URL is loaded for the state resolved from the two-digit code
            // above.
            DadosEmitente.URLConsultaDFe = ConfiguracaoApp.CarregarURLConsultaDFe(uf);
            // Clearing first leaves the static library list holding this emitter alone, replacing
            // any configuration left by an earlier window.
            Empresa.Configuracoes.Clear();
            Empresa.Configuracoes.Add(DadosEmitente);

            // path always holds the folder currently being created, so the failure message names
            // the one that threw.
            var path = PathPastaCTe;
            try
            {
                if (!Directory.Exists(PathPastaCTe)) Directory.CreateDirectory(PathPastaCTe);
                path = PathPastaCTeEmissor;
                if (!Directory.Exists(PathPastaCTeEmissor)) Directory.CreateDirectory(PathPastaCTeEmissor);
                path = DadosEmitente.PastaErro;
                if (!Directory.Exists(DadosEmitente.PastaErro)) Directory.CreateDirectory(DadosEmitente.PastaErro);
                path = DadosEmitente.PastaEnvio;
                if (!Directory.Exists(DadosEmitente.PastaEnvio)) Directory.CreateDirectory(DadosEmitente.PastaEnvio);
                // The Temp folder path is built by appending "//Temp" to the Envio path.
                path = DadosEmitente.PastaEnvio + "//Temp";
                if (!Directory.Exists((DadosEmitente.PastaEnvio + "//Temp"))) Directory.CreateDirectory((DadosEmitente.PastaEnvio + "//Temp"));
                path = DadosEmitente.PastaRetorno;
                if (!Directory.Exists(DadosEmitente.PastaRetorno)) Directory.CreateDirectory(DadosEmitente.PastaRetorno);
                path = DadosEmitente.PastaEnviado;
                if (!Directory.Exists(DadosEmitente.PastaEnviado)) Directory.CreateDirectory(DadosEmitente.PastaEnviado);
                path = DadosEmitente.PastaBackup;
                if (!Directory.Exists(DadosEmitente.PastaBackup)) Directory.CreateDirectory(DadosEmitente.PastaBackup);
            }
            catch (Exception)
            {
                Resultado = $"Falha ao tentar acessar a Pasta\n{path}";
                Close();
                return;
            }

            // Returns null when no certificate with the stored name is found or selected.
            CertificadoSelecionado = GerenciadorCertificadoDigital.BuscaNome(Emissor.nome_certificado_digital, true);
            if (CertificadoSelecionado == null) Resultado = "Certificado Digital não reconhecido ou não selecionado";
            // DateTime.MinValue stands in when there is no certificate, but that case has already
            // set Resultado and is stopped just below.
            var validade = CertificadoSelecionado?.NotAfter ?? DateTime.MinValue;
            // The certificate counts as expired when NotAfter is before today, so the day
            // difference is negative.
            if (CertificadoSelecionado != null && validade.Subtract(DateTime.Today).TotalDays < 0) Resultado = $"Certificado Digital Vencido em {validade}";
            // At this point Resultado can only have been set by the two certificate checks above,
            // because every earlier failure has already returned.
            if (!string.IsNullOrEmpty(Resultado))
            {
                MensagemAlerta.Exibe(Resultado, CorFundo.Vermelho);
                Close();
                return;
            }

            // The validity date is stored on the emitter entity and is persisted the next time
            // SaveChanges runs on this context.
            Emissor.data_validade_certificado_digital = validade;
            validadeCertificadoLabel.Content = $"Certificado Digital Válido até {validade}";
            // Certificates with 15 days or fewer left are highlighted: one expiring in 10 days
            // shows red on yellow, and one with 40 days left keeps the default colours.
            if (validade.Subtract(DateTime.Today).TotalDays <= 15)
            {
                validadeCertificadoLabel.Foreground = Brushes.Red;
                validadeCertificadoLabel.Background = Brushes.Yellow;
            }

            // These static library versions must be set before any XML is generated or
            // deserialized.
            ConfiguracaoApp.VersaoXMLEvento = "1.00";
            ConfiguracaoApp.VersaoXMLEnvDownload = "1.01";
            ConfiguracaoApp.VersaoXMLCTe = "4.00";
            AcaoCTeAtual = acaoCte;

            // The blue panel marks authorization and the red panel below marks cancellation.
            if (AcaoCTeAtual == AcaoCTe.TRANSMITIR)
            {
                janelaPanel.Background = Brushes.SteelBlue;
                progressoStackPanel.Background = Brushes.DarkBlue;
                progressoLabel.Content = "0%";
                progressoProgressBar.Value = 0;
                acaoAtualLabel.Content = "Gerando XML";
                // The file name is the access key plus "-cte.xml"; the worker later strips those 8
                // characters to build the "-cte.err" name.
                PathXml = System.IO.Path.Combine(PathPastaCTeEmissor, CTe.protCTe_infProt_chCTe + "-cte.xml");
                
                // On failure, GeraXMLEnvioCTe has already appended the reason to Resultado.
                if (!GeraXMLEnvioCTe())
                {
                    MensagemAlerta.Exibe(Resultado, CorFundo.Vermelho);
                    Close();
                    return;
                }

                // The same file name is used inside Envio; the existing copy is deleted first
                // because File.Move throws when the destination exists.
                var pathXmlTemp = System.IO.Path.Combine(DadosEmitente.PastaEnvio, System.IO.Path.GetFileName(PathXml));
                GerenciadorArquivos.DeletarArquivo(pathXmlTemp);
                // The file is moved only if generation actually created it, and PathXml then
                // switches to the new location either way.
                if (File.Exists(PathXml)) File.Move(PathXml, pathXmlTemp);
                PathXml = pathXmlTemp;
                // Returns at once; the window stays open showing progress until the worker's
                // completion handler closes it.
                ValidarAssinarTransmitirEnvio();
            }
            else
            if (AcaoCTeAtual == AcaoCTe.CANCELAR)
            {
                janelaPanel.Background = Brushes.IndianRed;
                progressoStackPanel.Background = Brushes.DarkRed;
                progressoLabel.Content = "0%";
                progressoProgressBar.Value = 0;
                acaoAtualLabel.Content = "Gerando XML";
                // The cancellation request is named key + "-ped-eve.xml", a 12-character suffix
                // that the cancellation worker strips to build the "-eve.err" name.
                PathXml = System.IO.Path.Combine(PathPastaCTeEmissor, CTe.protCTe_infProt_chCTe + "-ped-eve.xml");
                if (!GeraXMLCancelamento())
                {
                    MensagemAlerta.Exibe(Resultado, CorFundo.Vermelho);
                    Close();
                    return;
                }

                var pathXmlTemp = System.IO.Path.Combine(DadosEmitente.PastaEnvio, System.IO.Path.GetFileName(PathXml));
                GerenciadorArquivos.DeletarArquivo(pathXmlTemp);
                if (File.Exists(PathXml)) File.Move(PathXml, pathXmlTemp);
                PathXml = pathXmlTemp;
                // The same delete-then-move step as authorization is applied before the background
                // send starts.
                ValidarAssinarTransmitirCancelamento();
            }
        }

        /// <summary>
        /// Writes the complete CT-e 4.00 document to PathXml and returns true. Missing emitter IE
        /// or CNPJ/CPF, a tomador that cannot be found, or any exception appends a message to
        /// Resultado and returns false. Lookups use FirstOrDefault, so a missing municipality, CFOP
        /// or relationship row throws when its fields are read, and ends in the catch with the
        /// exception message and formatted call stack.
        /// </summary>
        public bool GeraXMLEnvioCTe()
        {
            XmlTextWriter Gerador = null;

            if (string.IsNullOrEmpty(CTe.ide_emit_IE))
            {
                Resultado += "ERRO: Ausência da Inscrição Estadual do Emitente.\n Informe no Cadastro da Empresa (Ambiente).";
                return false;
            }

            if (string.IsNullOrEmpty(CTe.ide_emit_CNPJ) && string.IsNullOrEmpty(CTe.ide_emit_CPF))
            {
                Resultado += "ERRO: Ausência do CNPJ / CPF do Emitente.\n Informe no Cadastro da Empresa (Ambiente).";
                return false;
            }

            try
            {
                Gerador = new XmlTextWriter(PathXml, System.Text.Encoding.UTF8);
                var enusCultureInfo = new System.Globalization.CultureInfo("en-US");
                Gerador.Formatting = Formatting.Indented;
                // verProc is built from the system name, "Tit" and the version text before its
                // first 'd', with "Versão " shortened to "v", then cut to 20 characters and
                // trimmed; "Versão 3.1 d7" becomes "v3.1 ".
                CTe.ide_verProc = TrataString.Trunca($"{Login.NomeSistema} Tit {Login.VersaoSistema.Split('d')[0].Replace("Versão ", "v")}", 20).Trim();

                // The start and end municipalities are needed for the CFOP choice, for
                // origCalc/destCalc and for the ide fields.
                var municipioEnvio = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == CTe.codi_municipio_env);
                var municipioIde_emit = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == CTe.ide_emit_codi_municipio);
                var municipioIde_rem = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == CTe.ide_rem_codi_municipio);
                var municipioIde_dest = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == CTe.ide_dest_codi_municipio);
                var municipioIde_ini = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == CTe.codi_municipio_ini);
                var municipioIde_fim = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == CTe.codi_municipio_fim);
                var cfop = Contexto.fiscal_cfop.FirstOrDefault(p => p.codi_cfop == CTe.codi_cfop);
                // Iniciando
                Gerador.WriteStartDocument();
                Gerador.WriteStartElement("CTe");
                Gerador.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/cte");
                Gerador.WriteStartElement("infCte");
                Gerador.WriteAttributeString("versao", "4.00");
                // The Id is "CTe" followed by the access key already stored on the entity; it is
                // not calculated here.
                Gerador.WriteAttributeString("Id", "CTe" + CTe.protCTe_infProt_chCTe);

                // <ide>
                Gerador.WriteStartElement("ide");
                Gerador.WriteElementString("cUF", CTe.ide_cUF);
                Gerador.WriteElementString("cCT", CTe.ide_cCT);
                // When the start and end municipalities are in the same state, the intrastate CFOP
                // is used; otherwise the interstate one is used.
                Gerador.WriteElementString("CFOP"    , municipioIde_ini.esta_municipio == municipioIde_fim.esta_municipio ? cfop.cfop_estadual : cfop.cfop_interestadual);
                Gerador.WriteElementString("natOp", TrataString.RemoveAcentos(TrataString.Trunca(cfop.natu_operacao, 60), null));
                Gerador.WriteElementString("mod", CTe.ide_mod);
                Gerador.WriteElementString("serie", CTe.ide_serie);
                Gerador.WriteElementString("nCT", CTe.ide_nCT.ToString());
                // Combines the stored date and time and writes them with the local UTC offset, for
                // example "...T14:30:00-04:00".
                Gerador.WriteElementString("dhEmi", CTe.ide_dEmi.Value.Add(CTe.ide_hEmi.Value).ToString("yyyy-MM-ddTHH:mm:sszzz"));
                Gerador.WriteElementString("tpImp", "1");
                Gerador.WriteElementString("tpEmis", CTe.ide_tpEmis);
                Gerador.WriteElementString("cDV", CTe.ide_cDV);
                Gerador.WriteElementString("tpAmb", CTe.ide_tpAmb);
                Gerador.WriteElementString("tpCTe", CTe.ide_tpCTe);
                Gerador.WriteElementString("procEmi", CTe.ide_procEmi);
                Gerador.WriteElementString("verProc", CTe.ide_verProc);
                Gerador.WriteElementString("cMunEnv", municipioEnvio.codi_ibge ?? "");
                Gerador.WriteElementString("xMunEnv", TrataString.RemoveAcentos(municipioEnvio.nome_municipio.ToUpper(), null) ?? "");
                Gerador.WriteElementString("UFEnv", municipioEnvio.esta_municipio);
                // The modal code is prefixed with "0", so a tpModal of "1" is written as "01".
                Gerador.WriteElementString("modal"      , "0" + CTe.infModal_tpModal);
                Gerador.WriteElementString("tpServ", CTe.ide_tpServ);
                Gerador.WriteElementString("cMunIni", municipioIde_ini.codi_ibge ?? "");
                Gerador.WriteElementString("xMunIni", TrataString.RemoveAcentos(municipioIde_ini.nome_municipio.ToUpper(), null) ?? "");
                Gerador.WriteElementString("UFIni", municipioIde_ini.esta_municipio);
                Gerador.WriteElementString("cMunFim", municipioIde_fim.codi_ibge ?? "");
                Gerador.WriteElementString("xMunFim", TrataString.RemoveAcentos(municipioIde_fim.nome_municipio.ToUpper(), null) ?? "");
                Gerador.WriteElementString("UFFim", municipioIde_fim.esta_municipio);
                // The flag is inverted: a true retira value writes "0" and anything else writes
                // "1".
                Gerador.WriteElementString("retira", TrataBooleano.EhVerdadeiro(CTe.ide_retira) ? "0" : "1");

                var relacionamentoIde_rem = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == CTe.codi_relacionamento_remetente);
                var relacionamentoIde_dest = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == CTe.codi_relacionamento_destinatario);
                var relacionamentoIde_toma = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == CTe.codi_relacionamento_tomador);

                // The tomador's state registration is resolved only for tomador types 0 and 3; for
                // 1, 2 and 4 it stays empty, which makes indIEToma "9".
                var inscricaoEstadual = "";
                if (CTe.ide_tpTomador == "0") // Remetente
                {
                    if (relacionamentoIde_rem == null)
                    {
                        Resultado += "ERRO: o Tomador informado como Remetente NÃO FOI LOCALIZADO.";
                        return false;
                    }

                    inscricaoEstadual = relacionamentoIde_rem.nume_ie ?? "";
                }

                if (CTe.ide_tpTomador == "3") // Destinatario
                {
                    if (relacionamentoIde_dest == null)
                    {
                        Resultado += "ERRO: o Tomador informado como Destinatário NÃO FOI LOCALIZADO.";
                        return false;
                    }

                    inscricaoEstadual = relacionamentoIde_dest.nume_ie ?? "";
                }

                // indIEToma is "2" when the text contains "ISEN" (for example "ISENTO"), "1" when
                // it has any digit (for example "12.345"), and "9" otherwise, including when it is
                // empty.
                var indIEToma = "9";
                if (inscricaoEstadual.Contains("ISEN")) indIEToma = "2";
                else
                if (!string.IsNullOrEmpty(TrataString.RemoveNaoNumeros(inscricaoEstadual))) indIEToma = "1";
                Gerador.WriteElementString("indIEToma", indIEToma);
                
                // String.Contains tests for a substring, so each of "0" to "3" matches, as does an
                // empty tomador type, and a toma3 group is written.
                if ("0123".Contains(CTe.ide_tpTomador))
                {
                    Gerador.WriteStartElement("toma3");
                    Gerador.WriteElementString("toma", CTe.ide_tpTomador); // 0-Remetente; 1-Expedidor; 2-Recebedor; 3-Destinatario
                    Gerador.WriteEndElement();
                }

                // Type 4 ("Outros") needs its own identification and address group, and both the
                // relationship and the municipality must exist or generation stops.
                if (CTe.ide_tpTomador == "4")
                {
                    if (relacionamentoIde_toma == null)
                    {
                        Resultado += "ERRO: o Tomador informado NÃO FOI LOCALIZADO.";
                        return false;
                    }

                    var tomador_municipio = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == CTe.ide_toma_codi_municipio);
                    if (tomador_municipio == null)
                    {
                        Resultado += "ERRO: o Município do Tomador informado NÃO FOI LOCALIZADO.";
                        return false;
                    }

                    Gerador.WriteStartElement("toma4");
                    Gerador.WriteElementString("toma", CTe.ide_tpTomador); // 4-Outros
                    // Exactly one of CNPJ or CPF is written, and CNPJ wins when it is present.
                    if (!string.IsNullOrEmpty(CTe.ide_toma_CNPJ)) Gerador.WriteElementString("CNPJ", CTe.ide_toma_CNPJ);
                    else Gerador.WriteElementString("CPF", CTe.ide_toma_CPF);
                    Gerador.WriteElementString("IE", TrataString.RemoveNaoNumeros(CTe.ide_toma_IE));
                    Gerador.WriteElementString("xNome", TrataString.RemoveAcentos(CTe.ide_toma_xNome, null));
                    Gerador.WriteElementString("xFant", TrataString.RemoveAcentos(relacionamentoIde_toma.nome_fantasia, null));
                    // When the primary phone is empty, the mobile number is used instead.
                    Gerador.WriteElementString("fone", string.IsNullOrEmpty(relacionamentoIde_toma.fone_primario) ? relacionamentoIde_toma.fone_celular : relacionamentoIde_toma.fone_primario);

                    Gerador.WriteStartElement("enderToma");
                    Gerador.WriteElementString("xLgr", TrataString.RemoveAcentos(CTe.ide_toma_xLgr, null));
                    Gerador.WriteElementString("nro", TrataString.RemoveAcentos(CTe.ide_toma_nro, null));
                    if (!string.IsNullOrEmpty(CTe.ide_toma_xCpl)) Gerador.WriteElementString("xCpl", TrataString.RemoveAcentos(CTe.ide_toma_xCpl, null));
                    Gerador.WriteElementString("xBairro", TrataString.RemoveAcentos(CTe.ide_toma_xBairro, null));
                    Gerador.WriteElementString("cMun", tomador_municipio.codi_ibge ?? "");
                    Gerador.WriteElementString("xMun", TrataString.RemoveAcentos(tomador_municipio.nome_municipio.ToUpper(), null) ?? "");
                    Gerador.WriteElementString("CEP", CTe.ide_toma_CEP);
                    Gerador.WriteElementString("UF", tomador_municipio.esta_municipio ?? "");
                    if (!string.IsNullOrEmpty(CTe.ide_toma_email)) Gerador.WriteElementString("email", CTe.ide_toma_email);
                    Gerador.WriteEndElement();
                    Gerador.WriteEndElement();
                }

                Gerador.WriteEndElement(); // </ide>

                // <compl>
                Gerador.WriteStartElement("compl");

                Gerador.WriteElementString("xEmi", CTe.infAdic_xEmi);
                // origCalc and destCalc are the municipality name followed by the state
                // abbreviation, separated by a space.
                Gerador.WriteElementString("origCalc", municipioIde_ini.nome_municipio + " " + municipioIde_ini.esta_municipio);
                Gerador.WriteElementString("destCalc", municipioIde_fim.nome_municipio + " " + municipioIde_fim.esta_municipio);
                // xObs is written only when at least one of the two texts is non-empty; they are
                // joined with a space and accents are removed.
                if (!string.IsNullOrEmpty(CTe.infAdic_xObsl + CTe.infAdic_infCpl)) Gerador.WriteElementString("xObs", TrataString.RemoveAcentos(CTe.infAdic_xObsl + " " + CTe.infAdic_infCpl, null));

                Gerador.WriteEndElement(); // </compl>

                // <emit>
                Gerador.WriteStartElement("emit");
                if (!string.IsNullOrEmpty(CTe.ide_emit_CNPJ)) Gerador.WriteElementString("CNPJ", CTe.ide_emit_CNPJ);
                else Gerador.WriteElementString("CPF", CTe.ide_emit_CPF);
                Gerador.WriteElementString("IE", TrataString.RemoveNaoNumeros(CTe.ide_emit_IE));
                Gerador.WriteElementString("xNome", TrataString.RemoveAcentos(CTe.ide_emit_xNome, null));
                Gerador.WriteElementString("xFant", TrataString.RemoveAcentos(CTe.ide_emit_xFant, null));

                Gerador.WriteStartElement("enderEmit");
                Gerador.WriteElementString("xLgr", TrataString.RemoveAcentos(CTe.ide_emit_xLgr, null));
                Gerador.WriteElementString("nro", TrataString.RemoveAcentos(CTe.ide_emit_nro, null));
                if (!string.IsNullOrEmpty(CTe.ide_emit_xCpl)) Gerador.WriteElementString("xCpl", TrataString.RemoveAcentos(CTe.ide_emit_xCpl, null));
                Gerador.WriteElementString("xBairro", TrataString.RemoveAcentos(CTe.ide_emit_xBairro, null));
                Gerador.WriteElementString("cMun", municipioIde_emit.codi_ibge ?? "");
                Gerador.WriteElementString("xMun", TrataString.RemoveAcentos(municipioIde_emit.nome_municipio.ToUpper(), null) ?? "");
                Gerador.WriteElementString("CEP", CTe.ide_emit_CEP);
                Gerador.WriteElementString("UF", municipioIde_emit.esta_municipio ?? "");
                if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.fone_primario)) Gerador.WriteElementString("fone", TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.fone_primario));
                if (!string.IsNullOrEmpty(CTe.ide_emit_email)) Gerador.WriteElementString("email", CTe.ide_emit_email);
                Gerador.WriteEndElement(); // </enderEmit>

                // When the CT-e has no CRT, the emitter's regime is written back to the entity and
                // used; the constructor has already ensured that regime is present.
                if (string.IsNullOrEmpty(CTe.ide_emit_crt)) CTe.ide_emit_crt = Emissor.sistema_empresa.codi_regime_tributario;
                Gerador.WriteElementString("CRT", CTe.ide_emit_crt);
                Gerador.WriteEndElement(); // </emit>

                // <rem>
                Gerador.WriteStartElement("rem");
                if (!string.IsNullOrEmpty(CTe.ide_rem_CNPJ)) Gerador.WriteElementString("CNPJ", CTe.ide_rem_CNPJ);
                else Gerador.WriteElementString("CPF", CTe.ide_rem_CPF);
                // When the stored sender IE has no digits, it is replaced by the relationship's
                // IE; this also changes the entity, which is saved after authorization.
                if (string.IsNullOrEmpty(TrataString.RemoveNaoNumeros(CTe.ide_rem_IE))) CTe.ide_rem_IE = relacionamentoIde_rem.nume_ie;
                Gerador.WriteElementString("IE", TrataString.RemoveNaoNumeros(CTe.ide_rem_IE));
                Gerador.WriteElementString("xNome", TrataString.RemoveAcentos(CTe.ide_rem_xNome, null));

                Gerador.WriteStartElement("enderReme");
                Gerador.WriteElementString("xLgr", TrataString.RemoveAcentos(CTe.ide_rem_xLgr, null));
                Gerador.WriteElementString("nro", TrataString.RemoveAcentos(CTe.ide_rem_nro, null));
                if (!string.IsNullOrEmpty(CTe.ide_rem_xCpl)) Gerador.WriteElementString("xCpl", TrataString.RemoveAcentos(CTe.ide_rem_xCpl, null));
                Gerador.WriteElementString("xBairro", TrataString.RemoveAcentos(CTe.ide_rem_xBairro, null));
                Gerador.WriteElementString("cMun", municipioIde_rem.codi_ibge ?? "");
                Gerador.WriteElementString("xMun", TrataString.RemoveAcentos(municipioIde_rem.nome_municipio.ToUpper(), null) ?? "");
                Gerador.WriteElementString("CEP", CTe.ide_rem_CEP);
                Gerador.WriteElementString("UF", municipioIde_rem.esta_municipio ?? "");
                if (!string.IsNullOrEmpty(CTe.ide_rem_email)) Gerador.WriteElementString("email", CTe.ide_rem_email);
                Gerador.WriteEndElement(); // </enderReme>
                Gerador.WriteEndElement(); // </rem>

                // <dest>
                Gerador.WriteStartElement("dest");
                if (!string.IsNullOrEmpty(CTe.ide_dest_CNPJ)) Gerador.WriteElementString("CNPJ", CTe.ide_dest_CNPJ);
                else Gerador.WriteElementString("CPF", CTe.ide_dest_CPF);
                if (string.IsNullOrEmpty(TrataString.RemoveNaoNumeros(CTe.ide_dest_IE))) CTe.ide_dest_IE = relacionamentoIde_dest.nume_ie;
                Gerador.WriteElementString("IE", TrataString.RemoveNaoNumeros(CTe.ide_dest_IE));
                Gerador.WriteElementString("xNome", TrataString.RemoveAcentos(CTe.ide_dest_xNome, null));

                Gerador.WriteStartElement("enderDest");
                Gerador.WriteElementString("xLgr", TrataString.RemoveAcentos(CTe.ide_dest_xLgr, null));
                Gerador.WriteElementString("nro", TrataString.RemoveAcentos(CTe.ide_dest_nro, null));
                if (!string.IsNullOrEmpty(CTe.ide_dest_xCpl)) Gerador.WriteElementString("xCpl", TrataString.RemoveAcentos(CTe.ide_dest_xCpl, null));
                Gerador.WriteElementString("xBairro", TrataString.RemoveAcentos(CTe.ide_dest_xBairro, null));
                // A municipality code of -1 marks a recipient abroad: fixed code, name and state
                // for abroad are written, CEP is optional, and the country comes from the
                // relationship.
                if (CTe.ide_dest_codi_municipio == -1)
                {
                    Gerador.WriteElementString("cMun", "9999999");
                    Gerador.WriteElementString("xMun", "EXTERIOR");
                    Gerador.WriteElementString("UF", "EX");
                    if (!string.IsNullOrEmpty(CTe.ide_dest_CEP)) 
                        Gerador.WriteElementString("CEP", CTe.ide_dest_CEP);
                    Gerador.WriteElementString("cPais", relacionamentoIde_dest.codi_pais_exterior);
                    Gerador.WriteElementString("xPais", TrataString.RemoveAcentos(relacionamentoIde_dest.nome_pais_exterior, null));
                }
                else
                {
                    Gerador.WriteElementString("cMun", municipioIde_dest.codi_ibge ?? "");
                    Gerador.WriteElementString("xMun", TrataString.RemoveAcentos(municipioIde_dest.nome_municipio.ToUpper(), null));
                    Gerador.WriteElementString("CEP", CTe.ide_dest_CEP);
                    Gerador.WriteElementString("UF", municipioIde_dest.esta_municipio ?? "");
                }

                if (!string.IsNullOrEmpty(CTe.ide_dest_email)) Gerador.WriteElementString("email", CTe.ide_dest_email);
                Gerador.WriteEndElement(); // </enderDest>
                Gerador.WriteEndElement(); // </dest>

                Gerador.WriteStartElement("vPrest");
                // The en-US culture forces a dot as the decimal separator and the format always
                // gives two decimals, so 1234.5 becomes "1234.50"; the freight value fills
                // vTPrest, vRec and the single component.
                Gerador.WriteElementString("vTPrest" , String.Format(enusCultureInfo, "{0:#############0.00}", CTe.valo_frete));
                Gerador.WriteElementString("vRec"    , String.Format(enusCultureInfo, "{0:#############0.00}", CTe.valo_frete));
                Gerador.WriteStartElement("Comp");
                Gerador.WriteElementString("xNome"    , "Valor Frete");
                Gerador.WriteElementString("vComp"   , String.Format(enusCultureInfo, "{0:#############0.00}", CTe.valo_frete));
                Gerador.WriteEndElement(); // </Comp>
                Gerador.WriteEndElement(); //</vPrest>

                // <imp>
                Gerador.WriteStartElement("imp");

                Gerador.WriteStartElement("ICMS");
                // The logged-in company's regime decides the ICMS group: any value other than "3"
                // writes the ICMSSN block, and "3" writes ICMS90 with base, rate and tax amounts.
                if (Login.EmpresaRegistrada.codi_regime_tributario != "3")
                {
                    Gerador.WriteStartElement("ICMSSN");
                    Gerador.WriteElementString("CST", "90");
                    Gerador.WriteElementString("indSN", "1");
                    Gerador.WriteEndElement();
                }
                else
                {
                    Gerador.WriteStartElement("ICMS90");
                    Gerador.WriteElementString("CST", "90");
                    // pRedBC is written only when a base reduction is greater than zero.
                    if (CTe.perc_red_bc_icms > 0)
                        Gerador.WriteElementString("pRedBC", string.Format(enusCultureInfo, "{0:#############0.00}", CTe.perc_red_bc_icms));

                    Gerador.WriteElementString("vBC", string.Format(enusCultureInfo, "{0:#############0.00}", CTe.base_calc_icms));
                    Gerador.WriteElementString("pICMS", string.Format(enusCultureInfo, "{0:#############0.00}", CTe.aliq_icms));
                    Gerador.WriteElementString("vICMS", string.Format(enusCultureInfo, "{0:#############0.00}", CTe.valo_icms));
                    // vCred is always written as "0.00".
                    Gerador.WriteElementString("vCred", string.Format(enusCultureInfo, "{0:#############0.00}", 0));
                    Gerador.WriteEndElement();
                }
                Gerador.WriteEndElement();
                Gerador.WriteElementString("vTotTrib", String.Format(enusCultureInfo, "{0:#############0.00}", CTe.vTotTrib));
                Gerador.WriteEndElement(); //</imp>

                Gerador.WriteStartElement("infCTeNorm");

                // <infCarga>
                Gerador.WriteStartElement("infCarga");
                Gerador.WriteElementString("vCarga", String.Format(enusCultureInfo, "{0:#############0.00}", CTe.tot_vCarga));
                Gerador.WriteElementString("proPred", CTe.tot_prodPred);
                if (!string.IsNullOrEmpty(CTe.tot_outCat)) Gerador.WriteElementString("xOutCat", CTe.tot_outCat);

                // Gross and net weights are each written as a separate kg quantity with no
                // decimals, so 1234.6 becomes "1235"; a zero or negative weight is left out.
                if (CTe.tot_qBruto > 0)
                {
                    Gerador.WriteStartElement("infQ");
                    Gerador.WriteElementString("cUnid", "01");
                    Gerador.WriteElementString("tpMed", "Peso Bruto (KG)");
                    Gerador.WriteElementString("qCarga", String.Format(enusCultureInfo, "{0:#############0}", CTe.tot_qBruto));
                    Gerador.WriteEndElement();
                }

                if (CTe.tot_qLiquido > 0)
                {
                    Gerador.WriteStartElement("infQ");
                    Gerador.WriteElementString("cUnid", "01");
                    Gerador.WriteElementString("tpMed", "Peso Liquido (KG)");
                    Gerador.WriteElementString("qCarga", String.Format(enusCultureInfo, "{0:#############0}", CTe.tot_qLiquido));
                    Gerador.WriteEndElement();
                }

                // The "99" unit code skips this quantity; any other code is mapped to its label,
                // and an unknown code keeps "Unidades".
                if (CTe.tot_cUnid != "99")
                {
                    var UNIDADE = "Unidades";
                    if (CTe.tot_cUnid == "00") UNIDADE = "Metros Cubicos (m3)";
                    else if (CTe.tot_cUnid == "01") UNIDADE = "Kg";
                    else if (CTe.tot_cUnid == "02") UNIDADE = "Toneladas";
                    else if (CTe.tot_cUnid == "03") UNIDADE = "Unidades";
                    else if (CTe.tot_cUnid == "04") UNIDADE = "Litros (l)";
                    else if (CTe.tot_cUnid == "05") UNIDADE = "MMBTU";

                    Gerador.WriteStartElement("infQ");
                    Gerador.WriteElementString("cUnid", CTe.tot_cUnid);
                    Gerador.WriteElementString("tpMed", UNIDADE);
                    
                    // Cubic metres keep four decimals (2.5 becomes "2.5000"); every other unit is
                    // rounded to a whole number.
                    if (CTe.tot_cUnid == "00") Gerador.WriteElementString("qCarga", String.Format(enusCultureInfo, "{0:#############0.0000}", CTe.tot_qUnid));
                    else Gerador.WriteElementString("qCarga", String.Format(enusCultureInfo, "{0:#############0}", CTe.tot_qUnid));
                    Gerador.WriteEndElement();
                }

                // A volume description adds one more quantity with unit code "03" and the
                // description as tpMed.
                if (!string.IsNullOrEmpty(CTe.tot_descVolume))
                {
                    Gerador.WriteStartElement("infQ");
                    Gerador.WriteElementString("cUnid", "03");
                    Gerador.WriteElementString("tpMed", CTe.tot_descVolume);
                    Gerador.WriteElementString("qCarga", String.Format(enusCultureInfo, "{0:#############0}", CTe.tot_qVolume));
                    Gerador.WriteEndElement();
                }
                Gerador.WriteEndElement(); // </infCarga>

                // <infDoc>
                if (CTe.fiscal_cte_nfe.Any() || (!(string.IsNullOrEmpty(CTe.outr_doc_cte_nDoc)) && CTe.ide_tpServ != "1"))
                {
                    Gerador.WriteStartElement("infDoc");
                    foreach (var nfe in CTe.fiscal_cte_nfe)
                    {
                        Gerador.WriteStartElement("infNFe");
                        Gerador.WriteElementString("chave", nfe.chav_nfe);
                        Gerador.WriteEndElement();
                    }

                    if (!string.IsNullOrEmpty(CTe.outr_doc_cte_nDoc) && CTe.ide_tpServ != "1")
                    {
                        Gerador.WriteStartElement("infOutros");
                        Gerador.WriteElementString("tpDoc", "99");
                        Gerador.WriteElementString("descOutros", TrataString.RemoveAcentos(CTe.outr_doc_cte_descOutros, null));
                        Gerador.WriteElementString("nDoc", TrataString.RemoveAcentos(CTe.outr_doc_cte_nDoc, null));
                        // Both dates are read with .Value, so the other-document block needs them
                        // filled; a null date throws and ends in the catch.
                        Gerador.WriteElementString("dEmi", CTe.outr_doc_cte_dEmi.Value.ToString("yyyy-MM-dd"));
                        Gerador.WriteElementString("vDocFisc", String.Format(enusCultureInfo, "{0:#############0.00}", CTe.outr_doc_cte_vDocFisc));
                        Gerador.WriteElementString("dPrev", CTe.outr_doc_cte_dPrev.Value.ToString("yyyy-MM-dd"));
                        Gerador.WriteEndElement();
                    }

                    Gerador.WriteEndElement(); // </infDoc>
                }

                // Service type "1" references the previous CT-e through docAnt, using the original
                // emitter's identification and access key.
                if (CTe.ide_tpServ == "1")
                {
                    Gerador.WriteStartElement("docAnt");
                    Gerador.WriteStartElement("emiDocAnt");
                    // When neither CNPJ nor CPF of the original emitter is filled, neither element
                    // is written.
                    if (!string.IsNullOrEmpty(CTe.cte_original_emit_CNPJ)) Gerador.WriteElementString("CNPJ", CTe.cte_original_emit_CNPJ);
                    else if (!string.IsNullOrEmpty(CTe.cte_original_emit_CPF)) Gerador.WriteElementString("CPF", CTe.cte_original_emit_CPF);
                    Gerador.WriteElementString("IE", CTe.cte_original_emit_IE);
                    Gerador.WriteElementString("UF", CTe.cte_original_emit_UF);
                    Gerador.WriteElementString("xNome", CTe.cte_original_emit_nome);
                    Gerador.WriteStartElement("idDocAnt");
                    Gerador.WriteStartElement("idDocAntEle");
                    Gerador.WriteElementString("chCTe", CTe.cte_original_chave);
                    Gerador.WriteEndElement();
                    Gerador.WriteEndElement();
                    Gerador.WriteEndElement();
                    Gerador.WriteEndElement();
                }

                Gerador.WriteStartElement("infModal");
                Gerador.WriteAttributeString("versaoModal", "4.00");
                Gerador.WriteStartElement("rodo");
                // RNTRC is optional inside the road modal group, which is written even when it is
                // empty.
                if (!string.IsNullOrEmpty(CTe.ide_emit_rntrc)) Gerador.WriteElementString("RNTRC", CTe.ide_emit_rntrc);
                Gerador.WriteEndElement(); // </rodo>
                Gerador.WriteEndElement(); // </infModal>

                Gerador.WriteEndElement(); // </infCTeNorm>

                // The technical-responsible group is written with fixed values that do not depend
                // on the CT-e.
                Gerador.WriteStartElement("infRespTec");
                Gerador.WriteElementString("CNPJ", "00000000000000");
                Gerador.WriteElementString("xContato", "Vextor Software Ltda");
                Gerador.WriteElementString("email", "suporte@vextor.example");
                Gerador.WriteElementString("fone", "0000000000");
                Gerador.WriteEndElement(); // </infRespTec>

                Gerador.WriteEndElement(); // </infCte>

                // infCTeSupl sits after infCte and holds a fixed QR query URL carrying the access
                // key and tpAmb=1.
                Gerador.WriteStartElement("infCTeSupl");
                Gerador.WriteElementString("qrCodCTe", $"https://www.sefaz.mt.gov.br/cte/qrcode?chCTe={CTe.protCTe_infProt_chCTe}&tpAmb=1");
                Gerador.WriteEndElement(); // </infCTeSupl>

                Gerador.WriteEndDocument(); // </CTe>
                // Close flushes the file and releases it before the constructor moves it into
                // Envio.
                Gerador.Close();
            }
            catch (Exception e)
            {
                // Closing in the catch releases the file handle before Resultado gets the message
                // and call stack.
                if (Gerador != null) Gerador.Close();
                Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                Resultado += "Mensagem: " + e.Message + "\nLocal: " + Titanium.Utilitarios.ExcecaoValrazo.FormataPilhaChamada(e.StackTrace);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the authorization on a background thread and returns true at once. Because the
        /// worker is created on the UI thread, ProgressChanged and RunWorkerCompleted run there and
        /// can update the labels directly. The send uses Unimake AutorizacaoSinc with the
        /// deserialized file and the selected certificate. It records the protocol on the entity,
        /// saves the distribution XML for accepted cases, and leaves the outcome text in Resultado
        /// for the completion handler.
        /// </summary>
        private bool ValidarAssinarTransmitirEnvio()
        {
            var worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.ProgressChanged += (o, args) =>
                                      {
                                          progressoLabel.Content     = args.ProgressPercentage + "%";
                                          progressoProgressBar.Value = args.ProgressPercentage;
                                          acaoAtualLabel.Content     = args.UserState.ToString();
                                      };

            worker.DoWork += (o, args) =>
                             {
                                 worker.ReportProgress(20, "Solicitando autorização da Sefaz...");
                                 //__________________________________________________________________________________________

                                 var nomearquivo = System.IO.Path.GetFileName(PathXml);
                                 // Strips the 8-character "-cte.xml" suffix, so "KEY-cte.xml"
                                 // gives "KEY-cte.err" in the Retorno folder.
                                 var arquivoRetornoErro = nomearquivo.Substring(0, nomearquivo.Length - 8) + "-cte.err";
                                 var pathArquivoRetornoErro = Path.Combine(DadosEmitente.PastaRetorno, arquivoRetornoErro);
                                 GerenciadorArquivos.DeletarArquivo(pathArquivoRetornoErro);
                                 //__________________________________________________________________________________________

                                 Unimake.Business.DFe.Xml.CTe.CTe cteEnvio;
                                 // The file read here is the copy already moved into Envio;
                                 // deserialization happens outside the try, so a failure ends the
                                 // worker with Resultado still null and the completion handler
                                 // reports "Sem Resposta".
                                 using (var reader = new StringReader(File.ReadAllText(PathXml)))
                                 {
                                     var serializer = new System.Xml.Serialization.XmlSerializer(typeof(Unimake.Business.DFe.Xml.CTe.CTe));
                                     cteEnvio = (Unimake.Business.DFe.Xml.CTe.CTe)serializer.Deserialize(reader);
                                 }

                                 var configuracao = new Unimake.Business.DFe.Servicos.Configuracao
                                                        {
                                                            TipoDFe = TipoDFe.CTe,
                                                            TipoEmissao = TipoEmissao.Normal,
                                                            CertificadoDigital = CertificadoSelecionado
                                                        };
                                 try
                                 {
                                     // AutorizacaoSinc sends the CT-e and waits for the answer;
                                     // Resultado becomes "Retorno da SEFAZ -> " plus the status
                                     // code and reason, which the later text checks search.
                                     var autorizacao = new Unimake.Business.DFe.Servicos.CTe.AutorizacaoSinc(cteEnvio, configuracao);
                                     autorizacao.Executar();
                                     Resultado = "Retorno da SEFAZ -> " + autorizacao.Result.CStat + "-" + autorizacao.Result.XMotivo;

                                     // Status 100 means the CT-e was authorized.
                                     if (autorizacao.Result.CStat == 100)
                                     {
                                         // Receipt date and time, protocol number and digest are
                                         // copied from the protocol, and the emission date and
                                         // time are overwritten with the receipt moment.
                                         CTe.protCTe_infProt_dhRecbto = DateTime.Parse(autorizacao.Result.ProtCTe.InfProt.DhRecbto.ToString());
                                         CTe.protCTe_infProt_nProt = autorizacao.Result.ProtCTe.InfProt.NProt;
                                         CTe.protCTe_infProt_digVal = autorizacao.Result.ProtCTe.InfProt.DigVal;
                                         CTe.ide_dEmi = CTe.protCTe_infProt_dhRecbto;
                                         // The time is taken from the text after the first space
                                         // in the DateTime's string form, so this depends on the
                                         // current culture printing a date, a space and then the
                                         // time.
                                         CTe.ide_hEmi = TimeSpan.Parse(CTe.protCTe_infProt_dhRecbto.ToString().Split(' ')[1]);
                                         // The CT-e is marked TRANSMITIDO only when both the
                                         // access key and the protocol number are filled;
                                         // otherwise a contingency message is left and situ_cte is
                                         // not changed.
                                         if (!string.IsNullOrEmpty(CTe.protCTe_infProt_chCTe) && !string.IsNullOrEmpty(CTe.protCTe_infProt_nProt))
                                         {
                                             CTe.situ_cte = "TRANSMITIDO";
                                             Resultado = "CT-e Transmitido com Sucesso.";
                                         }
                                         else
                                         {
                                             Resultado = "CT-e gerado EM CONTINGÊNCIA com Sucesso.\nATENÇÃO !!! NÃO FOI TRANSMITIDO.";
                                         }

                                         // A save failure is appended to the success text, so
                                         // "Sucesso" is still present and the completion handler
                                         // shows the DACTE plus a separate database-error alert.
                                         try
                                         {
                                             Contexto.SaveChanges();
                                             worker.ReportProgress(100, Resultado);
                                         }
                                         catch (Exception e)
                                         {
                                             Resultado += "\n ERRO na atualização do Banco de Dados: " + e.Message;
                                         }

                                         DeletarXmlSemUtilidade();
                                     }
                                     else
                                     {
                                         // The decision is made from the reason text: a rejection
                                         // saying the CT-e is cancelled at SEFAZ marks it
                                         // CANCELADO, saves, and skips the rest of the worker.
                                         if (Resultado.Contains("CANCELADO NA BASE DE DADOS DA SEFAZ"))
                                         {
                                             CTe.situ_cte = "CANCELADO";
                                             Contexto.SaveChanges();
                                             return;
                                         }
                                         else
                                         if (Resultado.Contains("704"))
                                         {
                                             Resultado += "\nVerifique se a Data e/ou Fuso Horário do Computador estão corretos";
                                             return;
                                         }
                                     }

                                     // The distribution XML is stored for status 100 and also when
                                     // the text contains "539" or "204", all checked by substring.
                                     if (autorizacao.Result.CStat == 100 || Resultado.Contains("539") || Resultado.Contains("204"))
                                     {
                                         // Target folder: common folder/CTe/<company CNPJ, or
                                         // digits of its state
                                         // registration>/Enviado/Autorizados/<yyyyMM of the
                                         // receipt>; with no receipt date the last part is empty
                                         // and the file lands directly in Autorizados.
                                         var pasta = Path.Combine(Login.PastaArquivosComunsValrazo, "CTe", string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj) ? TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_inscricao_estadual) : Login.EmpresaRegistrada.nume_cnpj, "Enviado", "Autorizados",
                                                                   GerenciadorObjetos.EstaNullOuMinValue(CTe.protCTe_infProt_dhRecbto) ? "" : CTe.protCTe_infProt_dhRecbto.Value.ToString("yyyyMM"));
                                         Directory.CreateDirectory(pasta);


                                         // A protocol situation query in production is made with
                                         // the same certificate, and its result is added to the
                                         // authorization before GravarXmlDistribuicao writes the
                                         // distribution file into that folder.
                                         var cconsSit = new Unimake.Business.DFe.Xml.CTe.ConsSitCTe();
                                         cconsSit.Versao = "4.00";
                                         cconsSit.TpAmb = Unimake.Business.DFe.Servicos.TipoAmbiente.Producao;
                                         cconsSit.ChCTe = CTe.protCTe_infProt_chCTe;
                                         var configuracoes = new Unimake.Business.DFe.Servicos.Configuracao();
                                         configuracoes.TipoDFe = TipoDFe.CTe;
                                         configuracoes.CertificadoDigital = CertificadoSelecionado;
                                         var Servico = new Unimake.Business.DFe.Servicos.CTe.ConsultaProtocolo(cconsSit, configuracoes);
                                         Servico.Executar();
                                         autorizacao.RetConsSitCTe.Add(Servico.Result);

                                         autorizacao.GravarXmlDistribuicao(pasta);
                                     }
                                 }
                                 catch (Exception ex)
                                 {
                                     // Any exception from the send, the save or the query replaces
                                     // Resultado with the stack trace text, which the completion
                                     // handler then classifies like any other message.
                                     Resultado = ex.StackTrace.ToString();
                                 }

                                 // Runs for every path that did not return early, so after an
                                 // authorization it runs a second time following the call made
                                 // inside the status 100 branch.
                                 DeletarXmlSemUtilidade();
                             };
            worker.RunWorkerCompleted += (o, args) =>
                                         {
                                             // A null result or a text with "CATALOGADO",
                                             // "SERVIDOR REMOTO" or "CONGEST" is reported as not
                                             // transmitted, with the connection or SEFAZ-problem
                                             // wording added when those words appear; a text
                                             // without "Sucesso" is shown as it is; only a text
                                             // with "Sucesso" opens the DACTE.
                                             if (Resultado == null || Resultado.ToUpper().Contains("CATALOGADO") || Resultado.ToUpper().Contains("SERVIDOR REMOTO") || Resultado.ToUpper().Contains("CONGEST"))
                                             {
                                                 var msg = "O CT-e NÃO FOI TRANSMITIDO ";
                                                 if (Resultado != null && Resultado.ToUpper().Contains("SERVIDOR REMOTO")) msg += "devido a FALHA na CONEXÃO com a SEFAZ.";
                                                 else if (Resultado != null && Resultado.ToUpper().Contains("O CATALOGADO")) msg += "devido a PROBLEMAS TÉCNICOS na Sefaz.";
                                                 else msg += ".";
                                                 MensagemAlerta.Exibe(msg + "\n\n" + (Resultado == null ? "Sem Resposta" : Resultado), CorFundo.Vermelho);
                                             }
                                             else if (!Resultado.Contains("Sucesso"))
                                             {
                                                 MensagemAlerta.Exibe(Resultado, CorFundo.Vermelho);
                                             }
                                             else
                                             {
                                                 // "Duplicidade" and the database-error text are
                                                 // checked only inside the success branch, each
                                                 // adding its own red alert before the DACTE is
                                                 // shown.
                                                 if (Resultado.Contains("Duplicidade"))
                                                 {
                                                     MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, ATENÇÃO !!! Esse CT JÁ FOI TRANSMITIDO\n" + Resultado, CorFundo.Vermelho);
                                                 }

                                                 if (Resultado.Contains("ERRO na atualização do Banco de Dados"))
                                                 {
                                                     MensagemAlerta.Exibe(Resultado, CorFundo.Vermelho);
                                                 }

                                                 new Relatorios.GeradorDacte(CTe, Contexto).ExibeDacte();
                                             }

                                             // Cleanup runs again after the worker so leftovers
                                             // are removed whatever the outcome, and then Close
                                             // triggers the certificate reset.
                                             DeletarXmlSemUtilidade();
                                             Close();
                                         };
            worker.RunWorkerAsync();
            return true;
        }

        /// <summary>
        /// Writes the cancellation event XML to PathXml. The Id is "ID" + event type 110111 + the
        /// 44-digit key + sequence "01", 54 characters in all. The sequence is fixed at 1. The
        /// cancellation time is set to now on the entity, and the protocol number and justification
        /// are written into evCancCTe. It returns false with text in Resultado when the company has
        /// neither CNPJ nor CPF or when writing throws.
        /// </summary>
        public bool GeraXMLCancelamento()
        {
            XmlTextWriter Arquivo = null;
            try
            {
                Arquivo             = new XmlTextWriter(PathXml, System.Text.Encoding.UTF8);
                Arquivo.Formatting  = Formatting.Indented;
                
                Arquivo.WriteStartDocument();
                Arquivo.WriteStartElement("eventoCTe");
                Arquivo.WriteAttributeString("versao", "4.00");
                Arquivo.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/cte");

                const short Sequencia = 1;

                Arquivo.WriteStartElement("infEvento");
                Arquivo.WriteAttributeString("Id", "ID110111" + CTe.protCTe_infProt_chCTe + Sequencia.ToString().PadLeft(2, '0'));

                Arquivo.WriteElementString("cOrgao", CTe.ide_cUF);
                Arquivo.WriteElementString("tpAmb", CTe.ide_tpAmb);

                // The event author is the logged-in company, with CNPJ taking precedence over CPF.
                if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj)) Arquivo.WriteElementString("CNPJ", Login.EmpresaRegistrada.nume_cnpj);
                else if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cpf)) Arquivo.WriteElementString("CPF", Login.EmpresaRegistrada.nume_cpf);
                else
                {
                    Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                    Resultado += "Mensagem: o CNPJ e o CPF do Emitente NÃO ESTÃO PREENCHIDOS.";
                    return false;
                }

                Arquivo.WriteElementString("chCTe", CTe.protCTe_infProt_chCTe);
                // The timestamp is written to the entity before it goes into dhEvento; it is saved
                // only when a later SaveChanges runs on this context.
                CTe.cancCTe_dhCanc = DateTime.Now;
                Arquivo.WriteElementString("dhEvento", CTe.cancCTe_dhCanc.Value.ToString("yyyy-MM-ddTHH:mm:sszzz"));
                Arquivo.WriteElementString("tpEvento", "110111");
                Arquivo.WriteElementString("nSeqEvento", Sequencia.ToString().Trim());

                Arquivo.WriteStartElement("detEvento");
                Arquivo.WriteAttributeString("versaoEvento", "4.00");

                Arquivo.WriteStartElement("evCancCTe");
                Arquivo.WriteElementString("descEvento", "Cancelamento");
                Arquivo.WriteElementString("nProt", CTe.protCTe_infProt_nProt);
                Arquivo.WriteElementString("xJust", TrataString.RemoveAcentos(MotivoCancelamentoCorrecaoInutilizacao, null));

                // The four WriteEndElement calls close evCancCTe, detEvento, infEvento and
                // eventoCTe, in that order.
                Arquivo.WriteEndElement();

                Arquivo.WriteEndElement();
                Arquivo.WriteEndElement();
                Arquivo.WriteEndElement();
                Arquivo.WriteEndDocument();
                Arquivo.Close();
            }
            catch (Exception e)
            {
                if (Arquivo != null) Arquivo.Close();
                Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                Resultado += "Mensagem: " + e.Message + "\nLocal: " + Titanium.Utilitarios.ExcecaoValrazo.FormataPilhaChamada(e.StackTrace);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the cancellation event with Unimake RecepcaoEvento on a background thread and
        /// returns true at once. Statuses 135 and 631 mark the CT-e as CANCELADO and save it; any
        /// other status leaves the SEFAZ text in Resultado. The error-file name is computed before
        /// the worker starts by stripping the 12-character "-ped-eve.xml", so "KEY-ped-eve.xml"
        /// gives "KEY-eve.err".
        /// </summary>
        private bool ValidarAssinarTransmitirCancelamento()
        {
            var nomearquivo = System.IO.Path.GetFileName(PathXml);
            var pathArquivoRetornoErro = Path.Combine(DadosEmitente.PastaRetorno, nomearquivo.Substring(0, nomearquivo.Length - 12) + "-eve.err");

            var worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;

            worker.DoWork += (o, args) =>
                             {
                                 worker.ReportProgress(15, "Validando Arquivos.");
                                 
                                 GerenciadorArquivos.DeletarArquivo(pathArquivoRetornoErro);

                                 Unimake.Business.DFe.Xml.CTe.EventoCTe eventoEnvio;
                                 // Reads the copy moved into Envio and deserializes it into the
                                 // library's event type; this step is outside the try.
                                 using (var reader = new StringReader(File.ReadAllText(PathXml)))
                                 {
                                     var serializer = new System.Xml.Serialization.XmlSerializer(typeof(Unimake.Business.DFe.Xml.CTe.EventoCTe));
                                     eventoEnvio = (Unimake.Business.DFe.Xml.CTe.EventoCTe)serializer.Deserialize(reader);
                                 }

                                 var configuracao = new Unimake.Business.DFe.Servicos.Configuracao
                                                        {
                                                            TipoDFe = TipoDFe.CTe,
                                                            TipoEmissao = TipoEmissao.Normal,
                                                            CertificadoDigital = CertificadoSelecionado
                                                        };

                                 try
                                 {
                                     var recepcaoEventoCTe = new Unimake.Business.DFe.Servicos.CTe.RecepcaoEvento(eventoEnvio, configuracao);
                                     recepcaoEventoCTe.Executar();
                                     // Resultado is replaced with the status code and reason,
                                     // which stay as the message when the status is neither 631
                                     // nor 135.
                                     Resultado = "Retorno da SEFAZ -> " + recepcaoEventoCTe.Result.InfEvento.CStat + "-" + recepcaoEventoCTe.Result.InfEvento.XMotivo;

                                     var cStat = recepcaoEventoCTe.Result.InfEvento.CStat.ToString();
                                     // 135 is handled as a newly registered cancellation and 631
                                     // as a CT-e already cancelled; both lead to the CANCELADO
                                     // state below.
                                     if (cStat == "631" || cStat == "135")
                                     {
                                         if (cStat == "631")
                                         {
                                             var xMotivo = recepcaoEventoCTe.Result.InfEvento.XMotivo;
                                             // The reason text is parsed for bracketed fields, for
                                             // example "... [nProt:123] [dhRegEvento:...]":
                                             // splitting on '[' gives "nProt:123] " at index 1,
                                             // which becomes "123", and the date at index 2, which
                                             // is stored only if it parses.
                                             if (xMotivo.Contains("[")
                                              && xMotivo.Contains("]"))
                                             {
                                                 if (xMotivo.Contains("[nProt:"))
                                                 {
                                                     CTe.encCTe_nProt = xMotivo.Split('[')[1].Replace("]", "")
                                                                               .Replace("nProt:", "")
                                                                               .Trim();
                                                 }

                                                 if (xMotivo.Contains("[dhRegEvento:"))
                                                 {
                                                     DateTime preResultado = new DateTime();
                                                     String dataHoraRegistro = xMotivo.Split('[')[2].Replace("]", "")
                                                                               .Replace("dhRegEvento:", "")
                                                                               .Trim();
                                                     if (DateTime.TryParse(dataHoraRegistro, out preResultado))
                                                         CTe.encCTe_dhEnc = preResultado;
                                                 }
                                             }

                                             // When no date was parsed, encCTe_dhEnc may be empty,
                                             // and a null nullable prints as an empty string here.
                                             Resultado += $"\n\n\nO CT-e nº {CTe.ide_nCT} Série {CTe.ide_serie} JÁ FOI CANCELADO em {CTe.encCTe_dhEnc.ToString()}";
                                         }
                                         else
                                         {
                                             // The protocol number is stored; encCTe_dhEnc changes
                                             // only if that same text parses as a date and
                                             // otherwise keeps its previous value.
                                             CTe.encCTe_nProt = recepcaoEventoCTe.Result.InfEvento.NProt;
                                             DateTime preResultado = new DateTime();
                                             if (DateTime.TryParse(recepcaoEventoCTe.Result.InfEvento.NProt, out preResultado))
                                                 CTe.encCTe_dhEnc = preResultado;
                                             // Resultado becomes exactly "Sucesso", which the
                                             // completion handler looks for; in the 631 case it
                                             // keeps the SEFAZ text, so the user sees that as a
                                             // red alert.
                                             Resultado = "Sucesso";
                                             worker.ReportProgress(100, "Cancelamento Efetuado com Sucesso.");
                                         }

                                         // A failure in SaveChanges ends in the catch, which
                                         // replaces Resultado with the stack trace.
                                         CTe.situ_cte = "CANCELADO";
                                         Contexto.SaveChanges();
                                     }
                                 }
                                 catch (Exception e)
                                 {
                                     // The message keeps only the stack trace, formatted with the
                                     // invariant culture.
                                     Resultado = "OCORREU UM ERRO AO ENVIAR O CANCELAMENTO.\n" + e.StackTrace.ToString(System.Globalization.CultureInfo.InvariantCulture);
                                 }
                             };
            worker.ProgressChanged += (o, args) =>
                                      {
                                          progressoLabel.Content     = args.ProgressPercentage + "%";
                                          progressoProgressBar.Value = args.ProgressPercentage;
                                          acaoAtualLabel.Content     = args.UserState.ToString();
                                      };
            worker.RunWorkerCompleted += (o, args) =>
                                         {
                                             // An exception outside the try in DoWork arrives in args.Error
                                             // and is turned into text here, so Contains never sees null on
                                             // this path.
                                             if (args.Error != null) Resultado = "OCORREU UM ERRO AO ENVIAR O CANCELAMENTO.\n" + args.Error.Message;
                                             // Errors are shown before the window closes, and the
                                             // green success message is shown after Close.
                                             if (!Resultado.Contains("Sucesso")) MensagemAlerta.Exibe(Resultado, CorFundo.Vermelho);

                                             Close();
                                             if (Resultado.Contains("Sucesso")) MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Ok ! Nota Fiscal CANCELADA.", CorFundo.Verde);
                                             DeletarXmlSemUtilidade();
                                         };
            worker.RunWorkerAsync();
            return true;
        }

        /// <summary>
        /// Writes the correction-letter event XML to PathXml. The event type is 110110 and the
        /// sequence comes from the correction letter's number, so letter 3 gives the Id "ID110110"
        /// + key + "03" and nSeqEvento "3". Each correction item becomes an infCorrecao group,
        /// followed by the fixed conditions-of-use text. The event time is stored in encCTe_dhEnc.
        /// Failures append to Resultado and return false.
        /// </summary>
        public bool GeraXMLCartaCorrecao()
        {
            XmlTextWriter Arquivo = null;
            try
            {
                Arquivo             = new XmlTextWriter(PathXml, System.Text.Encoding.UTF8);
                Arquivo.Formatting  = Formatting.Indented;
                
                Arquivo.WriteStartDocument();
                Arquivo.WriteStartElement("eventoCTe");
                Arquivo.WriteAttributeString("versao", "4.00");
                Arquivo.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/cte");
                // With no correction letter passed in, this throws and ends in the catch.
                var sequencia = CartaCorrecao.nume_carta_correcao;
                Arquivo.WriteStartElement("infEvento");
                Arquivo.WriteAttributeString("Id", "ID110110" + CTe.protCTe_infProt_chCTe + sequencia.ToString().PadLeft(2, '0'));
                Arquivo.WriteElementString("cOrgao", CTe.ide_cUF);
                Arquivo.WriteElementString("tpAmb", CTe.ide_tpAmb);

                if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj)) Arquivo.WriteElementString("CNPJ", Login.EmpresaRegistrada.nume_cnpj);
                else if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cpf)) Arquivo.WriteElementString("CPF", Login.EmpresaRegistrada.nume_cpf);
                else
                {
                    Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                    Resultado += "Mensagem: o CNPJ e o CPF do Emitente NÃO ESTÃO PREENCHIDOS.";
                    return false;
                }

                Arquivo.WriteElementString("chCTe", CTe.protCTe_infProt_chCTe);
                CTe.encCTe_dhEnc = DateTime.Now;
                Arquivo.WriteElementString("dhEvento", CTe.encCTe_dhEnc.Value.ToString("yyyy-MM-ddTHH:mm:sszzz"));
                Arquivo.WriteElementString("tpEvento", "110110");
                Arquivo.WriteElementString("nSeqEvento", sequencia.ToString().Trim());

                Arquivo.WriteStartElement("detEvento");
                Arquivo.WriteAttributeString("versaoEvento", "4.00");
                Arquivo.WriteStartElement("evCCeCTe");
                Arquivo.WriteElementString("descEvento", "Carta de Correcao");

                // ToList loads the items before they are written; each item gives the group, the
                // field and the new value with accents removed.
                foreach (var item in CartaCorrecao.fiscal_cte_carta_correcao_item.ToList())
                {
                    Arquivo.WriteStartElement("infCorrecao");
                    Arquivo.WriteElementString("grupoAlterado", item.grup_alterado);
                    Arquivo.WriteElementString("campoAlterado", item.camp_alterado);
                    Arquivo.WriteElementString("valorAlterado", TrataString.RemoveAcentos(item.valo_alterado, null));
                    Arquivo.WriteEndElement();
                }

                // The conditions-of-use text is fixed and is written after the corrections, inside
                // evCCeCTe.
                Arquivo.WriteElementString("xCondUso", "A Carta de Correcao e disciplinada pelo Art. 58-B do CONVENIO/SINIEF 06/89: Fica permitida a utilizacao de carta de correcao, para regularizacao de erro ocorrido na emissao de documentos fiscais relativos a prestacao de servico de transporte, desde que o erro nao esteja relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de preco, quantidade, valor da prestacao;II - a correcao de dados cadastrais que implique mudanca do emitente, tomador, remetente ou do destinatario;III - a data de emissao ou de saida.");
                Arquivo.WriteEndElement();
                Arquivo.WriteEndElement();
                Arquivo.WriteEndElement();
                Arquivo.WriteEndElement();
                Arquivo.WriteEndDocument();
                Arquivo.Close();
            }
            catch (Exception e)
            {
                if (Arquivo != null) Arquivo.Close();
                Resultado += "OCORREU UM ERRO DURANTE A GERAÇÃO DO XML.\n";
                Resultado += "Mensagem: " + e.Message + "\nLocal: " + Titanium.Utilitarios.ExcecaoValrazo.FormataPilhaChamada(e.StackTrace);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Works out the correction result from files in the Retorno folder instead of calling the
        /// library. An ".err" file gives a certificate or validation message. A missing "-eve.xml"
        /// return gives a not-found message. Otherwise the last cStat decides: 135 stores the
        /// protocol on the correction row, and anything else is reported as a rejection. The
        /// outcome is shown in the completion handler, which also closes the window.
        /// </summary>
        private bool ValidarAssinarTransmitirCorrecao()
        {
            var worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.ProgressChanged += (o, args) =>
                                      {
                                          progressoLabel.Content     = args.ProgressPercentage + "%";
                                          progressoProgressBar.Value = args.ProgressPercentage;
                                          acaoAtualLabel.Content     = args.UserState.ToString();
                                      };

            worker.DoWork += (o, args) =>
                             {
                                 worker.ReportProgress(15, "Validando Arquivos.");
                                 var nomearquivo = System.IO.Path.GetFileName(PathXml);
                                 // The same 12-character suffix strip as the cancellation is used,
                                 // so the request name "KEY-ped-eve.xml" maps to "KEY-eve.err" and
                                 // "KEY-eve.xml".
                                 var arquivoRetornoErro = nomearquivo.Substring(0, nomearquivo.Length - 12) + "-eve.err";
                                 var pathArquivoRetornoErro = Path.Combine(DadosEmitente.PastaRetorno, arquivoRetornoErro);
                                 GerenciadorArquivos.DeletarArquivo(pathArquivoRetornoErro);
                                 //__________________________________________________________________________________________

                                 worker.ReportProgress(25, "Transmitindo Carta de Correção.");

                                 var arquivoRetornoArquivo = nomearquivo.Substring(0, nomearquivo.Length - 12) + "-eve.xml";
                                 var pathArquivoRetornoArquivo = Path.Combine(DadosEmitente.PastaRetorno, arquivoRetornoArquivo);
                                 GerenciadorArquivos.DeletarArquivo(pathArquivoRetornoArquivo);

                                 //__________________________________________________________________________________________
                                 
                                 worker.ReportProgress(27, "Transmitindo Carta de Correção.");

                                 if (File.Exists(pathArquivoRetornoErro))
                                 {
                                     // The error file's text is turned into a certificate-error
                                     // message by the certificate helper.
                                     var meuArquivo = new StreamReader(pathArquivoRetornoErro);
                                     var erroCertificado = GerenciadorCertificadoDigital.ErroCertificado(meuArquivo.ReadToEnd());
                                     meuArquivo.Close();
                                     Resultado = "OCORREU UM ERRO AO VALIDAR O XML.\n" + erroCertificado;
                                 }
                                 else if (!File.Exists(pathArquivoRetornoArquivo))
                                 {
                                     Resultado = "Arquivo de retorno da Sefaz NÃO LOCALIZADO :\n" + pathArquivoRetornoArquivo + ")";
                                 }
                                 else
                                 {
                                     var meuArquivo = new XmlDocument();
                                     meuArquivo.Load(pathArquivoRetornoArquivo);

                                     worker.ReportProgress(29, "Transmitindo Carta de Correção.");

                                     var cStat = "";
                                     var recSinal = meuArquivo.GetElementsByTagName("cStat");
                                     // When the return has several cStat elements, the last one is
                                     // used.
                                     if (recSinal.Count > 0) cStat = recSinal[recSinal.Count - 1].InnerText.ToString();
                                     if (cStat != "135")
                                     {
                                         // Status 573 additionally writes a situation query
                                         // request for this key into Envio as "KEY-ped-sit.xml";
                                         // the letter is still reported as rejected.
                                         if (cStat == "573")
                                         {
                                             var pedSit = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>"
                                                        + "<consSitCTe xmlns=\"http://www.portalfiscal.inf.br/cte\""
                                                        + " versao=\"4.00\">"
                                                        + "<tpAmb>1</tpAmb>"
                                                        + "<xServ>CONSULTAR</xServ>"
                                                        + "<chCTe>" + CTe.protCTe_infProt_chCTe + "</chCTe>"
                                                        + "</consSitCTe>";

                                             var chave = CTe.protCTe_infProt_chCTe + "-ped-sit.xml";
                                             var pathPedSit = Path.Combine(DadosEmitente.PastaEnvio, chave);

                                             worker.ReportProgress(31, "Solicitando situação do CT-e.");
                                             var gravador = new StreamWriter(pathPedSit);
                                             gravador.Write(pedSit);
                                             gravador.Close();
                                         }

                                         // The rejection text includes the status and the last
                                         // xMotivo, with the "Rejeicao :" prefix removed.
                                         Resultado = "A CARTA DE CORREÇÃO foi REJEITADA (Status " + cStat + ").\n\n";
                                         var rejeicao = meuArquivo.GetElementsByTagName("xMotivo");
                                         if (rejeicao.Count > 0)
                                         {
                                             var s = rejeicao[rejeicao.Count - 1].InnerText.ToString();
                                             Resultado += "Motivo: " + s.Replace("Rejeicao :", "");
                                         }
                                     }
                                     else
                                     {
                                         worker.ReportProgress(33, "Transmitindo Carta de Correção.");

                                         worker.ReportProgress(75, "Gravando Protocolo de Transmissão da Carta de Correção.");
                                         var erroProtocolo = "";
                                         try
                                         {
                                             // dhRegEvento stays DateTime.MinValue when the
                                             // element is missing or does not parse; nProt stays
                                             // empty when it is missing.
                                             var dhRegEvento = DateTime.MinValue;
                                             var nProt = "";
                                             var arqDhRegEvento = meuArquivo.GetElementsByTagName("dhRegEvento");
                                             if (arqDhRegEvento.Count > 0) DateTime.TryParse(arqDhRegEvento[arqDhRegEvento.Count - 1].InnerText, out dhRegEvento);
                                             var arqNProt = meuArquivo.GetElementsByTagName("nProt");
                                             if (arqNProt.Count > 0) nProt = arqNProt[arqNProt.Count - 1].InnerText;
                                             // The correction row is reloaded by id through the
                                             // context; when it is not found, the next line throws
                                             // and the message lands in erroProtocolo.
                                             var nfCartaCorrecao = Contexto.fiscal_cte_carta_correcao.FirstOrDefault(p => p.codi_cte_carta_correcao == CartaCorrecao.codi_cte_carta_correcao);
                                             // The event date is set to now only when it is null
                                             // or MinValue, so an existing date is kept.
                                             if (GerenciadorObjetos.EstaNullOuMinValue(nfCartaCorrecao.proc_eventoDhEvento)) nfCartaCorrecao.proc_eventoDhEvento = DateTime.Now;
                                             nfCartaCorrecao.proc_retNProt = nProt;
                                             nfCartaCorrecao.proc_retDhRegEvento = dhRegEvento;
                                             nfCartaCorrecao.proc_eventoStatus = cStat;
                                             Contexto.SaveChanges();
                                         }
                                         catch (Exception e)
                                         {
                                             erroProtocolo = e.Message;
                                         }

                                         worker.ReportProgress(36, "Transmitindo Carta de Correção.");

                                         // Only a clean save produces text with "Sucesso"; an
                                         // accepted letter whose protocol could not be saved is
                                         // shown as a red alert.
                                         Resultado = string.IsNullOrEmpty(erroProtocolo)
                                                         ? "Carta de Correção Transmitida com Sucesso."
                                                         : "A Carta de Correção foi aceita pela Sefaz, porém houve ERRO ao gravar o Protocolo: " + erroProtocolo;
                                         worker.ReportProgress(100, "Transmitido com Sucesso.");
                                     }
                                 }
                             };
            worker.RunWorkerCompleted += (o, args) =>
                                         {
                                             // An exception outside the handled code ends up in
                                             // args.Error and replaces Resultado, so the Contains
                                             // below always works on text.
                                             if (args.Error != null) Resultado = "OCORREU UM ERRO AO ENVIAR A CARTA DE CORREÇÃO.\n" + args.Error.Message;
                                             if (!Resultado.Contains("Sucesso"))
                                             {
                                                 MensagemAlerta.Exibe(Resultado, CorFundo.Vermelho);
                                             }
                                             else
                                             {
                                                 // A successful correction is shown on a blue
                                                 // background, unlike the green used for
                                                 // cancellation.
                                                 MensagemAlerta.Exibe(Resultado, CorFundo.Azul);
                                             }

                                             DeletarXmlSemUtilidade();
                                             Close();
                                         };
            worker.RunWorkerAsync();
            return true;
        }

        /// <summary>
        /// Removes leftover files for this key inside the emitter folder. When the authorized
        /// "-PROCcte.xml" exists in Enviado/Autorizados/&lt;yyyyMM&gt;, the plain "-cte.xml" in
        /// that folder and the copies in Erro and EmProcessamento are deleted. The Retorno
        /// "-sit.xml" is deleted in every case. With no receipt date, the month part is empty and
        /// the files are looked for directly under Autorizados.
        /// </summary>
        private void DeletarXmlSemUtilidade()
        {
            var dataemissao = CTe.protCTe_infProt_dhRecbto.HasValue ? CTe.protCTe_infProt_dhRecbto.Value.ToString("yyyyMM") : "";

            var procPathArquivo = System.IO.Path.Combine(PathPastaCTeEmissor, "Enviado", "Autorizados", dataemissao, CTe.protCTe_infProt_chCTe + "-PROCcte.xml");
            if (File.Exists(procPathArquivo))
            {
                var pathArquivoCteReferente = System.IO.Path.Combine(PathPastaCTeEmissor, "Enviado", "Autorizados", dataemissao, CTe.protCTe_infProt_chCTe + "-cte.xml");
                GerenciadorArquivos.DeletarArquivo(pathArquivoCteReferente);
                GerenciadorArquivos.DeletarArquivo(System.IO.Path.Combine(PathPastaCTeEmissor, "Erro", CTe.protCTe_infProt_chCTe + "-cte.xml"));
                GerenciadorArquivos.DeletarArquivo(System.IO.Path.Combine(PathPastaCTeEmissor, "EmProcessamento", CTe.protCTe_infProt_chCTe + "-cte.xml"));
            }

            // This deletion does not depend on the authorized file, so it also runs after
            // cancellations and failed sends.
            var pathArquivoSit = System.IO.Path.Combine(PathPastaCTeEmissor, "Retorno", CTe.protCTe_infProt_chCTe + "-sit.xml");
            GerenciadorArquivos.DeletarArquivo(pathArquivoSit);
        }
    }
}
