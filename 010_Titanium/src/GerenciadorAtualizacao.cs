/*
 * Keeps the installed program current from a .rar archive named after the running process.
 * AutoUpdate does its work on a BackgroundWorker. It uses a log file in the shared Log folder as a
 * per-day lock between access points and asks ExisteAtualizacaoPribenix for the server file's
 * headers. It then downloads the archive into TMP, copies it into the shared Atualizacao folder
 * and calls ExecutaAtualizacaoLocal, which unpacks it, starts setup.exe elevated and ends the
 * process. ChecarArquivosComuns must run before AutoUpdate, because it sets
 * Login.PastaArquivosComunsValrazo, creates the subfolders and prunes old files. The static
 * constructor fills the names and paths that every method shares.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium
{
    /// <summary>
    /// Holds all update state in static fields, which are set by the static constructor and by
    /// AutoUpdate; an instance is created only to call ExisteAtualizacaoPribenix.
    /// </summary>
    public class GerenciadorAtualizacao
    {
        /// <summary>
        /// Empty, or the upper-cased database name written as "/NAME//" when the database address
        /// contains REDIRECTME; it is inserted into the download path.
        /// </summary>
        private static readonly string NomeRedirectme;
        /// <summary>
        /// Process name up to its first dot, so a name like Titanium.vshost still gives Titanium;
        /// it names the exe and the .rar, and it selects the Application Files entries searched
        /// during install.
        /// </summary>
        private static readonly string ProgramaAtual;
        private static readonly FileInfo ArquivoExecutavelLocal;
        private static readonly string NomeArquivoRar;
        /// <summary>
        /// Remote archive path, rebuilt on every AutoUpdate call and read by
        /// ExisteAtualizacaoPribenix and the download dialog, so it must be set before either of
        /// them runs.
        /// </summary>
        private static string PathArquivoRarPribenix;
        /// <summary>
        /// Shared Atualizacao folder; AutoUpdate recomputes it because the static constructor may
        /// run before the shared folder is known.
        /// </summary>
        private static string PastaServidorLocal;
        private static FileInfo InfoArquivoRarServidorLocal;
        /// <summary>
        /// Value of the TMP environment variable; the completion handler in AutoUpdate looks for
        /// the downloaded archive in this folder.
        /// </summary>
        private static readonly string PastaTempLocal;
        private static Window _owner = null;
        public static Window Owner { get { return _owner; } set { _owner = value; } }


        //Retorna última data e hora de Publicação
        public static DateTime VerificaDataHoraVersao()
        {
            // Starts from the last write time of the running assembly. The first line of
            // datapublicacao.txt beside the assembly overrides it when GerenciadorData.ExtrairData
            // yields a value that GerenciadorObjetos.EstaPreenchido accepts.
            FileInfo infoArquivoLocal = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string arqDataPublicacao = Path.Combine(infoArquivoLocal.DirectoryName, "datapublicacao.txt");
            DateTime dataUltimaModificacao = infoArquivoLocal.LastWriteTime;
            if (File.Exists(arqDataPublicacao))
            {
                string dataLeitura = "";
                StreamReader sr = new StreamReader(@arqDataPublicacao);
                dataLeitura = sr.ReadLine();
                sr.Close();
                var dataExtraida = Titanium.Utilitarios.GerenciadorData.ExtrairData(dataLeitura);
                // When ExtrairData gives no value, EstaPreenchido receives DateTime.MinValue.
                DateTime dataRetorno = dataExtraida.HasValue ? dataExtraida.GetValueOrDefault() : DateTime.MinValue;
                if (GerenciadorObjetos.EstaPreenchido(dataRetorno))
                    dataUltimaModificacao = dataRetorno;
            }

            // ApplicationDeployment.CurrentDeployment throws when the program was not started as a
            // network deployment, so VersaoSistema is only set here for a deployed copy. Its
            // dotted version number is what other methods test with Contains(".").
            try
            {
                var currentVersion = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion;
                Login.VersaoSistema = string.Format("Versão {0}.{1}.{2}.{3} de {4}", currentVersion.Major, currentVersion.Minor, currentVersion.Build, currentVersion.Revision, dataUltimaModificacao.ToString());
            }
            catch (Exception)
            {
            }


            // Casting TotalDays to int truncates it, so the publication date must lie at least a
            // full day past midnight today. Published tomorrow at 15:00 gives 1.625, which casts
            // to 1 and shuts down; published today at 15:00 gives 0.625, which casts to 0 and
            // continues.
            if ((int)dataUltimaModificacao.Subtract(DateTime.Today).TotalDays > 0)
            {
                MessageBox.Show("A data do Computador/Ponto de Acesso (" + DateTime.Today.ToShortDateString() + ") está anterior à Data da Publicação do Sistema que é " + dataUltimaModificacao.ToShortDateString() + ". É necessário corrigir a Data desse Computador/Ponto de Acesso.");
                Application.Current.Shutdown();
            }

            // A date older than 365 days only produces a warning; the date is still returned.
            if (dataUltimaModificacao.AddDays(365) < DateTime.Today)
            {
                MessageBox.Show("Aparentemente essa versão do sistema foi atualizada a mais de 1 ano, em " + dataUltimaModificacao.ToShortDateString()+
                    "\nPode ser que a data do Computador/Ponto de Acesso esteja errada." + DateTime.Today.ToShortDateString());
            }
            return dataUltimaModificacao;
        }


        /// <summary>
        /// Returns as soon as the worker starts, and the download, copy and install happen later in
        /// RunWorkerCompleted. If Login.PastaArquivosComunsValrazo is empty, it returns after
        /// setting the paths and does nothing else.
        /// </summary>
        public static void AutoUpdate(string origemAtualizacao="AutoUpdate")
        {
            // Only the exact value "DriveTPS" selects that server folder, and that folder is used
            // without the NomeRedirectme prefix.
            PathArquivoRarPribenix = "http://atualizacao.example:8080/AutoUpdate/" + NomeRedirectme + NomeArquivoRar;
            if (origemAtualizacao == "DriveTPS") PathArquivoRarPribenix = "http://atualizacao.example:8080/DriveTPS/" + NomeArquivoRar;

            // PastaServidorLocal and InfoArquivoRarServidorLocal are rebuilt here because the
            // static constructor may have run before the shared folder was set.
            PastaServidorLocal = Path.Combine(Login.PastaArquivosComunsValrazo ?? string.Empty, "Atualizacao");
            InfoArquivoRarServidorLocal = new FileInfo(PastaServidorLocal + "\\" + NomeArquivoRar);
            if (string.IsNullOrEmpty(Login.PastaArquivosComunsValrazo)) return;

            // Downloads stay on unless the company parameter that blocks automatic updates is
            // exactly "S". When downloads are off, DoWork does nothing and the completion handler
            // falls through to ExecutaAtualizacaoLocal(false).
            var downloadRarPribenix = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.C_BLOQUEAR_ATUALIZACAO_AUTOMATICA_SN) != "S";

            //Se AutoUpdate em andamento por outro PA, não faz download
            var arquivoProcessando = Path.Combine(Login.PastaArquivosComunsValrazo, "Log", Login.NomeSistema + "_AutoUpdateEmAndamento.log");
            if (downloadRarPribenix)
            {
                // The lock log holds "date|access point" and blocks this access point only when
                // the date parses as today and the name differs from its own. A line without "|"
                // keeps this point's own name and never blocks. An unparsable date becomes
                // MinValue and never blocks. An empty file is deleted.
                if (File.Exists(arquivoProcessando))
                {
                    StreamReader sr = new StreamReader(@arquivoProcessando);
                    string leitura = sr.ReadLine();

                    if (!string.IsNullOrEmpty(leitura))
                    {
                        DateTime dataArqProcessando;
                        string dataTxt = leitura, nomePontoDeAcesso = Login.PontoDeAcesso.nome_ponto_de_acesso; ;
                        if (leitura.Contains("|")) { dataTxt = leitura.Split('|')[0]; nomePontoDeAcesso = leitura.Split('|')[1]; }
                        DateTime.TryParse(dataTxt, out dataArqProcessando);
                        if (dataArqProcessando == DateTime.Today && nomePontoDeAcesso != Login.PontoDeAcesso.nome_ponto_de_acesso) downloadRarPribenix = false;
                    }
                    sr.Close();
                    if (string.IsNullOrEmpty(leitura)) Titanium.Utilitarios.GerenciadorArquivos.DeletarArquivo(arquivoProcessando);
                }
            }

            //No arquivo NomeArquivoRar contém a versão mais atualizada. Extrai o arquivo no diretório temporário TMP, instala, re-inicia e exclui a pasta temporária
            var resultado = "";
            // resultado is the only value passed from DoWork to RunWorkerCompleted, read through
            // the captured local. The dialog and the file copies happen in the completion handler,
            // not on the worker thread.
            BackgroundWorker backgroundWorkerPribenix = new BackgroundWorker { WorkerReportsProgress = true };
            GerenciadorAtualizacao gerenciadorAtualizacao = new GerenciadorAtualizacao();
            backgroundWorkerPribenix.DoWork += delegate
            {
                resultado = "";
                if (downloadRarPribenix)
                {
                    // Both times are converted to the same zone, so they compare in the same order
                    // as their UTC values.
                    var brt = TimeZoneInfo.FindSystemTimeZoneById("E. South America Standard Time");
                    DateTime infoArquivoPribenix = TimeZoneInfo.ConvertTimeFromUtc(InfoArquivoRarServidorLocal.LastWriteTime.ToUniversalTime(), brt);
                    DateTime infoArquivoLocal = TimeZoneInfo.ConvertTimeFromUtc(ArquivoExecutavelLocal.LastWriteTime.ToUniversalTime(), brt);

                    // The server is queried only when the shared archive is older than the local
                    // exe. The lock line is written first, so other access points skip the
                    // download for the rest of the day.
                    if (infoArquivoPribenix < infoArquivoLocal)
                    {
                        Titanium.Utilitarios.GerenciadorArquivos.GravarArquivoTxt(DateTime.Today.ToShortDateString()+"|"+Login.PontoDeAcesso.nome_ponto_de_acesso, arquivoProcessando);
                        resultado = gerenciadorAtualizacao.ExisteAtualizacaoPribenix();
                    }
                }
            };
            backgroundWorkerPribenix.ProgressChanged += delegate
            {
            };
            backgroundWorkerPribenix.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs e)
            {
                // Every other result, including the failure texts, goes to
                // ExecutaAtualizacaoLocal(false), which installs from the shared archive already
                // present if that archive is newer.
                if (resultado.Contains("Atualização disponível"))
                {
                    int versaoRar;
                    // The last word of the result is the Content-Length value, so versaoRar is the
                    // expected byte count. If the header was missing, the text ends in a space and
                    // versaoRar stays 0.
                    int.TryParse(resultado.Split(' ').Last(), out versaoRar);
                    GerenciadorDownload fd = new GerenciadorDownload(PathArquivoRarPribenix, NomeArquivoRar, "Download do Pacote de atualizações");
                    fd.ShowDialog();
                    if (fd.Resultado.Contains("Sucesso"))
                    {
                        string arqLocalRar = Path.Combine(PastaTempLocal, NomeArquivoRar);

                        FileInfo infoRarLocal = new FileInfo(PastaTempLocal + "\\" + NomeArquivoRar);
                        var tamLocal = infoRarLocal.Exists ? infoRarLocal.Length : 0;
                        // The download is kept only when the size of the file in TMP equals that
                        // count; a missing file counts as 0 bytes.
                        if (versaoRar == tamLocal)
                        {
                            // The current shared archive is saved first as ProgramaAtual.old in
                            // the same folder, and the install runs only if the new archive was
                            // copied over it successfully.
                            Titanium.Utilitarios.GerenciadorArquivos.CopiarArquivo(Path.Combine(PastaServidorLocal, NomeArquivoRar), Path.Combine(PastaServidorLocal, ProgramaAtual + ".old"), true);
                            if (Titanium.Utilitarios.GerenciadorArquivos.CopiarArquivo(arqLocalRar, Path.Combine(PastaServidorLocal, NomeArquivoRar), true))
                                ExecutaAtualizacaoLocal(true);
                        }
                    }
                }
                else
                {
                    ExecutaAtualizacaoLocal(false);
                }
            };
            backgroundWorkerPribenix.RunWorkerAsync();
        }


        /// <summary>
        /// Sends a HEAD request, so only headers are fetched, and returns one of four texts.
        /// AutoUpdate looks for "Atualização disponível" in the result and reads its last word,
        /// which is the Content-Length value.
        /// </summary>
        public string ExisteAtualizacaoPribenix()
        {
            var brt = TimeZoneInfo.FindSystemTimeZoneById("E. South America Standard Time");
            var dataArqLocal = ArquivoExecutavelLocal.LastWriteTime.ToUniversalTime();
            var dataArqLocalBR = TimeZoneInfo.ConvertTimeFromUtc(dataArqLocal, brt);

            string tamArquivoPribenix;
            DateTime dataArqPribenix;
            DateTime dataArqPribenixBR;
            try
            {
                //Verifica data do arquivo na Internet
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(PathArquivoRarPribenix);
                request.Method = "HEAD";
                using (HttpWebResponse resp = (HttpWebResponse)request.GetResponse())
                {
                    tamArquivoPribenix = resp.Headers["Content-Length"];
                    var lastModified = resp.Headers["Last-Modified"];
                    // Last-Modified arrives in GMT. DateTime.Parse turns it into local time and
                    // ToUniversalTime turns it back before the zone conversion. Without this
                    // header the check returns a failure text.
                    if (!string.IsNullOrEmpty(lastModified)) { dataArqPribenix = DateTime.Parse(lastModified); dataArqPribenixBR = TimeZoneInfo.ConvertTimeFromUtc(dataArqPribenix.ToUniversalTime(), brt); }
                    else return "Falha ao obter Atualização";
                }
            }
            catch (Exception)
            {
                // Any failure of the request lands here, including a non-success HTTP status,
                // which GetResponse raises as a WebException.
                return "Falha na Conexão. Não foi possível verificar atualizações disponíveis.";
            }

            // The update counts as available only when the server copy is strictly newer than the
            // local exe; equal times count as up to date.
            if (dataArqLocalBR < dataArqPribenixBR) { return "Atualização disponível de " + dataArqPribenix.ToString() + " " + tamArquivoPribenix; }
            else return "Já está atualizado com a Versão mais recente.";
        }

        

        /// <summary>
        /// Installs from the shared archive when the archive is newer than the local exe and the
        /// program runs as a deployed copy. Every refusal or failure returns false, with a message
        /// only when exibeMensagemErro is true. On success it starts setup.exe and ends the
        /// process.
        /// </summary>
        public static bool ExecutaAtualizacaoLocal(bool exibeMensagemErro)
        {

            if (!Directory.Exists(PastaServidorLocal) || !File.Exists(Path.Combine(PastaServidorLocal,NomeArquivoRar)))                
            {
                if (exibeMensagemErro)
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", erro ao tentar acessar o arquivo " + NomeArquivoRar + " na pasta :\n" + PastaServidorLocal + @"\" + NomeArquivoRar, CorFundo.VERMELHO);
            }
            else
            {
                // Reread so the time reflects any archive AutoUpdate has just copied in.
                InfoArquivoRarServidorLocal = new FileInfo(PastaServidorLocal + "\\" + NomeArquivoRar);

                var arquivoProcessando = Path.Combine(Login.PastaArquivosComunsValrazo, "Log", Login.NomeSistema + "_AutoUpdateEmAndamento.log");
                

                var brt = TimeZoneInfo.FindSystemTimeZoneById("E. South America Standard Time");
                DateTime infoRarPribenix = TimeZoneInfo.ConvertTimeFromUtc(InfoArquivoRarServidorLocal.LastWriteTime.ToUniversalTime(), brt);
                DateTime infoArquivoLocal = TimeZoneInfo.ConvertTimeFromUtc(ArquivoExecutavelLocal.LastWriteTime.ToUniversalTime(), brt);

                if (infoRarPribenix > infoArquivoLocal && Login.VersaoSistema.Contains("."))
                {
                    //Parte 1: Check client update file location and Extract the RAR file

                    var tmp = System.Environment.GetEnvironmentVariable("TMP");
                    var clientUpdateLocation = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.UpdateLocation.ToString();
                    var startPosition = clientUpdateLocation.LastIndexOf("///") + 3;
                    var lastCharPosition = clientUpdateLocation.LastIndexOf("/") + 1;
                    tmp = clientUpdateLocation.Substring(startPosition, lastCharPosition - startPosition);

                    //Delete Temp Directory
                    try
                    {
                        // Old Application Files content is removed before extraction, so the
                        // version search below sees only entries from this archive; a failed
                        // delete is ignored.
                        string pastaTemp = Path.Combine(tmp, "Application Files");
                        if (Directory.Exists(pastaTemp)) Directory.Delete(pastaTemp, true);
                    }
                    catch (Exception)
                    {

                    }

                    try
                    {
                        // An extraction error stops the update before anything has been installed.
                        Titanium.Utilitarios.GerenciadorArquivos.DescompactarArquivoRarZip(Path.Combine(PastaServidorLocal, NomeArquivoRar), tmp);
                    }
                    catch (Exception)
                    {
                        if (exibeMensagemErro)
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não foi possível Descompactar a atualização (.rar) na pasta " + tmp, CorFundo.VERMELHO);
                        return false;
                    }


                    //Parte 2: Check witch version of the client is available on Updates folder and compare with the one on Application Files folder.
                    //Compare if the version of Application Files folder if greater than the application installed. 
                    //If the client has a older version or the update version is the same, The update process will not start
                    double numeroVersao = 0;
                    string versao = "";
                    var dirFullPath = Path.Combine(tmp, "Application Files");
                    // Keeps entries whose names contain ProgramaAtual, ignoring case, and orders
                    // them by VersaoDiretorio so the highest version comes first.
                    var diretoriosPrograma = Directory.GetFileSystemEntries(dirFullPath).Where(p => p.ToUpper().Contains(ProgramaAtual.ToUpper())).OrderByDescending(q => VersaoDiretorio(q));
                    // If no entry matches, or the first one holds no "_", the version check is
                    // skipped and setup still runs.
                    if (diretoriosPrograma.Count() > 0 && diretoriosPrograma.First().Contains("_"))
                    {
                        //Mais atualizado no topo da lista
                        int posUnderscore = diretoriosPrograma.First().IndexOf("_");
                        // Takes everything from the first "_" of the full path and drops the
                        // underscores. For instance, ...\Application Files\Titanium_1_0_0_45 gives
                        // 10045, the same digit-joined form that VerificaVersoesNaRede stores. The
                        // update stops when the installed version is at least that number.
                        versao = diretoriosPrograma.First().Substring(posUnderscore, diretoriosPrograma.First().Length - posUnderscore).Replace("_", "");
                        double.TryParse(versao, out numeroVersao);
                        if ((Login.VersaoInstaladaNaEstacao >= numeroVersao))
                        {
                            return false;
                        }
                    }


                    //parte 3: Deleta arquivo previamente criado no FTP que pode ter sido de outro processo de atualização
                    string arquivoFtp = Settings.Default.nomeBanco.ToUpper() + "_" + Login.NomeSistema.ToUpper() + "_" + TrataString.RemoveAcentos(System.Windows.Forms.SystemInformation.ComputerName, null).ToUpper() + ".LOG";
                    // The log name joins the upper-cased database name, NomeSistema and the
                    // accent-free computer name. Deleting it under ACESSOCLI must succeed,
                    // otherwise the update stops without a message.
                    try { FtpWeb.DeletarArquivo("ACESSOCLI/" + arquivoFtp); }
                    catch (Exception)
                    {
                        return false;
                    }

                    //Parte 3: Executa Setup para instalar / atualizar
                    try
                    {
                        ProcessStartInfo proc = new ProcessStartInfo();
                        proc.FileName = Path.Combine(tmp, "setup.exe");
                        proc.UseShellExecute = true;
                        // With UseShellExecute on, the "runas" verb asks Windows for elevation
                        // before setup.exe starts.
                        proc.Verb = "runas";
                        proc.Arguments = " ";
                        proc.WindowStyle = ProcessWindowStyle.Hidden;

                        // The lock log is removed before the process ends, so other access points
                        // may update the same day.
                        Titanium.Utilitarios.GerenciadorArquivos.DeletarArquivo(arquivoProcessando);
                        Process.Start(proc);
                        // The process exits so that setup can replace the program's files;
                        // Environment.Exit does not return.
                        Environment.Exit(0);
                    }
                    catch (Exception)
                    {
                        if (exibeMensagemErro)
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não foi possível instalar a atualização", CorFundo.VERMELHO);
                        return false;
                    }
                }
                else
                {
                    // When there is nothing to install, the lock log is cleared so it does not
                    // block other access points.
                    Titanium.Utilitarios.GerenciadorArquivos.DeletarArquivo(arquivoProcessando);
                    if (exibeMensagemErro)
                    {
                        string msg = "O " + Login.NomeSistema + " Titanium já está atualizado (" + infoArquivoLocal + ")";
                        // If EstaNullOuMinValue flags the archive time, the message says that time
                        // could not be read; otherwise it appends " > " and the archive time.
                        if (GerenciadorObjetos.EstaNullOuMinValue(infoRarPribenix)) msg += " não foi possível pegar a hora do arquivo .rar"; else msg = msg + " > " + infoRarPribenix;
                        MessageBox.Show(msg);
                    }
                    return false;
                }
                return true;
            }
            return false;
        }



        private static Version VersaoDiretorio(string caminho)
        {
            var nome = Path.GetFileName(caminho);
            int pos = nome.IndexOf("_");
            Version v;
            return pos >= 0 && Version.TryParse(nome.Substring(pos + 1).Replace("_", "."), out v) ? v : new Version();
        }


        /// <summary>
        /// Returns the version text stored on the client record in the field matching
        /// Login.CodigoSoftware. Other codes use nume_versao_instalada. It returns "" when the
        /// database cannot be reached.
        /// </summary>
        public static string VerificaVersoesNaRede()
        {
            // TestaConexaoClienteValrazo is tried only when no client is loaded; a "-1" result
            // shows the alert.
            if (Login.ClienteValrazo == null && Login.TestaConexaoClienteValrazo() == "-1")
            {
                MensagemAlerta.Exibe("Não foi possível conectar ao banco de dados\n" + Settings.Default.nomeBanco.ToUpper(), CorFundo.LARANJA);
                return "";
            }

            string versaoValrazo = "";
            if (Login.ClienteValrazo != null)
            {
                versaoValrazo = Login.ClienteValrazo.nume_versao_instalada ?? "";
                if (Login.CodigoSoftware == (int)TipoSistema.ContaCerta) versaoValrazo = Login.ClienteValrazo.nume_versao_contacerta ?? "";
                else if (Login.CodigoSoftware == (int)TipoSistema.Personal) versaoValrazo = Login.ClienteValrazo.nume_versao_personal ?? "";
                else if (Login.CodigoSoftware == (int)TipoSistema.GDoc) versaoValrazo = Login.ClienteValrazo.nume_versao_gdoc ?? "";
                else if (Login.CodigoSoftware == (int)TipoSistema.Gourmet) versaoValrazo = Login.ClienteValrazo.nume_versao_gourmet ?? "";
            }
            double numeroVersao = 0;
            if (versaoValrazo.Contains('.')) double.TryParse(versaoValrazo.Replace(".", ""), out numeroVersao);
            if (numeroVersao > 0) Login.VersaoAtualizadaNaRede = numeroVersao;

            return versaoValrazo;
        }


        /// <summary>
        /// Returns "Ok", or an alert text for the caller to show. It chooses the shared folder,
        /// stores it in Login.PastaArquivosComunsValrazo, and creates the Atualizacao, Imagens and
        /// Log subfolders. It then prunes old NFe, TEF and billing files and clears image paths
        /// whose files are gone.
        /// </summary>
        public static string ChecarArquivosComuns()
        {
            var pastaArquivosComuns = GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Parametros.C_PASTA_ARQUIVOS_COMUNS_VALRAZO);

            // For any login other than BKP, an empty parameter is an error when running as the
            // deployed executable; otherwise it falls back to a local folder.
            if (string.IsNullOrEmpty(pastaArquivosComuns) && Login.UsuarioRegistrado.logi_usuario != "BKP")
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
                if (Login.VersaoSistema.Contains("."))//Está utilizando o executável
                {
                    return "ATENÇÃO !!! A Pasta ARQUIVOS_COMUNS_VALRAZO não foi informada nos Parâmetros da Empresa.";
                }
                else
                {
                    // The local folder is NomeSistema without hyphens, upper-cased, plus TITANIUM,
                    // so "ab-c" gives C:\ABCTITANIUM.
                    pastaArquivosComuns = @"C:\" + Login.NomeSistema.Replace("-", "").ToUpper() + "TITANIUM"; 
                }
            }

            if (pastaArquivosComuns.Contains("/") || pastaArquivosComuns.Contains("*") || pastaArquivosComuns.Contains("&") || pastaArquivosComuns.Contains("?") || pastaArquivosComuns.Contains(","))
            {
                return "ATENÇÃO !!! A Pasta ARQUIVOS_COMUNS_VALRAZO contém caracteres não permitidos: (* / ? , &) ...";
            }

            // The local folder is forced when the database address contains REDIRECTME or the
            // program is not the deployed executable, whatever the parameter holds.
            if (Settings.Default.enderecoBanco.ToUpper().Contains("REDIRECTME") || !Login.VersaoSistema.Contains("."))
                pastaArquivosComuns = @"C:\" + Login.NomeSistema.Replace("-", "").ToUpper() + "TITANIUM";

            try
            {
                if (!Directory.Exists(pastaArquivosComuns)) Directory.CreateDirectory(pastaArquivosComuns);
                // The folder is stored only after the root exists. If creating it fails, the catch
                // returns and every later step is skipped.
                Login.PastaArquivosComunsValrazo = pastaArquivosComuns;

                var pasta = Path.Combine(Login.PastaArquivosComunsValrazo, "Atualizacao"); if (!Directory.Exists(pasta)) Directory.CreateDirectory(pasta);
                pasta = Path.Combine(Login.PastaArquivosComunsValrazo, "Imagens"); if (!Directory.Exists(pasta)) Directory.CreateDirectory(pasta);
                pasta = Path.Combine(Login.PastaArquivosComunsValrazo, "Log"); if (!Directory.Exists(pasta)) Directory.CreateDirectory(pasta);

                var pastaNFe = Path.Combine(Login.PastaArquivosComunsValrazo, "NFe");
                var pastaParametro = Path.Combine(new string[] { GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PASTA_ARQUIVOS_XML_NFE_NFCE) });
                // The NFe parameter only decides the existence test below; the folder actually
                // cleaned is always NFe\<id> under the shared folder.
                if (!string.IsNullOrEmpty(pastaParametro) && pastaParametro!= Login.PastaArquivosComunsValrazo) { pastaNFe = pastaParametro; }
                var pastaCnpj = "";
                // The id is the CNPJ, or the digits of the state registration when there is no
                // CNPJ; with neither, no NFe cleanup runs.
                if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj)) pastaCnpj = Login.EmpresaRegistrada.nume_cnpj;
                else if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_inscricao_estadual)) pastaCnpj = TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_inscricao_estadual);

                if (!string.IsNullOrEmpty(pastaCnpj) && Directory.Exists(pastaNFe))
                {
                    pastaNFe = Path.Combine(Login.PastaArquivosComunsValrazo, "NFe", pastaCnpj);
                    if (Directory.Exists(pastaNFe))
                    {
                        //Deletar arquivo nfe_lote.xml se tiver com data anterior ao dia atual
                        var arquivo = Path.Combine(pastaNFe, "nfe_lote.xml");
                        // Only files last written today survive, so anything written before
                        // midnight counts as old.
                        if (File.Exists(arquivo) && File.GetLastWriteTime(arquivo) < DateTime.Today)
                            Titanium.Utilitarios.GerenciadorArquivos.DeletarArquivo(arquivo);

                        //Deletar arquivos com data anterior ao dia atual na subpasta Erro
                        if (Directory.Exists(Path.Combine(pastaNFe, "Erro")))
                        {
                            var arquivos = Directory.GetFileSystemEntries(Path.Combine(pastaNFe, "Erro"));
                            foreach (var a in arquivos)
                            {
                                arquivo = System.IO.Path.Combine(a);
                                if (File.GetLastWriteTime(arquivo) < DateTime.Today) Titanium.Utilitarios.GerenciadorArquivos.DeletarArquivo(arquivo);
                            }
                        }

                        //Deletar arquivos com data anterior ao dia atual na subpasta Retorno
                        if (Directory.Exists(Path.Combine(pastaNFe, "Retorno")))
                        {
                            var arquivos = Directory.GetFileSystemEntries(Path.Combine(pastaNFe, "Retorno"));
                            foreach (var a in arquivos)
                            {
                                arquivo = Path.Combine(a);
                                if (File.GetLastWriteTime(arquivo) < DateTime.Today) Titanium.Utilitarios.GerenciadorArquivos.DeletarArquivo(arquivo);
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
                // With a REDIRECTME address, an inaccessible folder is still reported as "Ok".
                // Both returns skip the cleanup and image checks that follow.
                if(Settings.Default.enderecoBanco.ToUpper().Contains("REDIRECTME"))
                        return "Ok";
                return "ATENÇÃO !!! Não foi possível acessar a pasta:\n" + pastaArquivosComuns;
            }

            //Deletar arquivos com mais de 24 horas da pasta TEF_RESP
            var raiz = Path.Combine("C:\\", "TEMP", "TEF_RESP");
            if (Directory.Exists(raiz))
            {
                // Looks at the top level only and deletes files last written 24 hours or more
                // before now.
                var limite = DateTime.Now.AddHours(-24);
                var arquivos = new DirectoryInfo(raiz).EnumerateFiles("*.*", SearchOption.TopDirectoryOnly).Where(f => f.LastWriteTime <= limite).OrderByDescending(f => f.LastWriteTime).Select(f => f.FullName);
                foreach (var a in arquivos) Titanium.Utilitarios.GerenciadorArquivos.DeletarArquivo(a);
            }

            var pastaCobranca = Path.Combine(Login.PastaArquivosComunsValrazo, "Cobranca");
            if (Directory.Exists(pastaCobranca))
            {
                // The walk follows the layout Cobranca\<company>\BoletosEmitidos\<bank>\files.
                var pastaEmpresas = Directory.GetDirectories(pastaCobranca);//Pastas de Empresas
                foreach (var p1 in pastaEmpresas)
                {
                    var pastaBoletos = Path.Combine(p1, "BoletosEmitidos");
                    if (!Directory.Exists(pastaBoletos)) continue;
                    var subpasta = Directory.GetDirectories(pastaBoletos);//Subpastas com nome do banco
                    foreach (var p2 in subpasta)
                    {
                        var arquivos = Directory.GetFiles(p2);//Arquivos
                        foreach (var arquivo in arquivos)
                        {
                            if (arquivo.Contains("_Vencto_"))
                            {
                                // The 10 characters after "_Vencto_" are parsed as the due date in
                                // the current culture. Files whose date does not parse are kept;
                                // files due more than 30 days before today are deleted.
                                var datapedaco = arquivo.Substring(arquivo.IndexOf("_Vencto_") + 8, 10);
                                DateTime dataVencto = DateTime.MinValue;
                                if (DateTime.TryParse(datapedaco, out dataVencto) && dataVencto < DateTime.Today.AddDays(-30))
                                    Titanium.Utilitarios.GerenciadorArquivos.DeletarArquivo(arquivo);
                            }
                        }
                    }
                }
            }


            //Se não existe no disco manda null
            if (!string.IsNullOrEmpty(Login.UsuarioRegistrado.path_imagem) && !File.Exists(Login.UsuarioRegistrado.path_imagem))
            {
                // A stored user image path whose file is gone becomes null, so later code sees no
                // path instead of a broken one.
                Login.UsuarioRegistrado.path_imagem = null;
            }

            if (!string.IsNullOrEmpty(Login.UsuarioRegistrado.path_fundo) && !File.Exists(Login.UsuarioRegistrado.path_fundo))
                Login.UsuarioRegistrado.path_fundo = null;

            Login.PastaArquivoImagemLogotipo = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CAMINHO_IMAGEM_LOGOTIPO);
            // A missing logo is searched for by file name in the shared Imagens folder, then in
            // Imagens beside the executable. If neither holds it, the path becomes "".
            if (!string.IsNullOrEmpty(Login.PastaArquivoImagemLogotipo) && !File.Exists(Login.PastaArquivoImagemLogotipo))
            {
                Login.PastaArquivoImagemLogotipo = Path.Combine(Login.PastaArquivosComunsValrazo, "Imagens", GerenciadorArquivos.ObterNomeDoArquivo(Login.PastaArquivoImagemLogotipo));
                if (!File.Exists(Login.PastaArquivoImagemLogotipo)) Login.PastaArquivoImagemLogotipo = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "Imagens", GerenciadorArquivos.ObterNomeDoArquivo(Login.PastaArquivoImagemLogotipo));
                if (!File.Exists(Login.PastaArquivoImagemLogotipo)) Login.PastaArquivoImagemLogotipo = "";
            }
            // Image parameters that name missing files are reset to "" through DefineParametro.
            var caminhoArquivo = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CAMINHO_IMAGEM_FUNDO_TELA_DE_VENDAS);
            if (!string.IsNullOrEmpty(caminhoArquivo) && !File.Exists(caminhoArquivo))
            {
                Titanium.Utilitarios.GerenciadorParametros.DefineParametro(Login.EmpresaRegistrada, Parametros.E_CAMINHO_IMAGEM_FUNDO_TELA_DE_VENDAS, "");
            }
            caminhoArquivo = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CAMINHO_IMAGEM_NFCE);
            if (!string.IsNullOrEmpty(caminhoArquivo) && !File.Exists(caminhoArquivo))
            {
                Titanium.Utilitarios.GerenciadorParametros.DefineParametro(Login.EmpresaRegistrada, Parametros.E_CAMINHO_IMAGEM_NFCE, "");
            }
            caminhoArquivo = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CAMINHO_IMAGEM_TICKET);
            if (!string.IsNullOrEmpty(caminhoArquivo) && !File.Exists(caminhoArquivo))
            {
                Titanium.Utilitarios.GerenciadorParametros.DefineParametro(Login.EmpresaRegistrada, Parametros.E_CAMINHO_IMAGEM_TICKET, "");
            }

            return "Ok";
        }




        /// <summary>
        /// Runs once, before the first use of any static member, so the names reflect the settings
        /// and process at that moment. PastaServidorLocal may be built before the shared folder is
        /// known, which is why AutoUpdate rebuilds it.
        /// </summary>
        static GerenciadorAtualizacao()
        {
            NomeRedirectme = Settings.Default.enderecoBanco.ToUpper().Contains("REDIRECTME") ? "/" + Settings.Default.nomeBanco.ToUpper() + "//" : "";
            ProgramaAtual = Process.GetCurrentProcess().ProcessName.Split('.')[0];
            ArquivoExecutavelLocal = new FileInfo(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\" + ProgramaAtual + ".exe");
            NomeArquivoRar = Process.GetCurrentProcess().ProcessName.Split('.')[0] + ".rar";
            PastaServidorLocal = Path.Combine(Login.PastaArquivosComunsValrazo ?? string.Empty, "Atualizacao");
            PastaTempLocal = System.Environment.GetEnvironmentVariable("TMP");
        }


        #region Versões Anteriores

        public static void AutoUpdateFtp_SEM_USO()
        {
        }

        public bool BaixaAtualizacaoFtp_SEM_USO(bool exibeMensagemErro)
        {
            return true;
        }

        #endregion
    }
}
