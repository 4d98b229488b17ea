/*
 * Makes MySQL backups with a bundled mysqldump executable, packs each dump into a two-layer zip
 * (.BKZ), copies it to local folders, a network share or an FTP server, and restores .BKZ or older
 * gzip .BKP files by piping the SQL into a bundled mysql executable. The constructor must run
 * first: it sets the static file name, temp path and company name that the backup and restore
 * methods read. BackupAutomatico runs the local backup on one BackgroundWorker and may then start
 * a second worker for the FTP copy. A log file with start and end times keeps FTP copies at least
 * four hours apart. Progress text flows through TarefaAtual and its change event.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO.Compression;
using Titanium.Utilitarios;

namespace Titanium
{
    public class GerenciadorBackup
    {
        /// <summary>
        /// Threshold for remote pruning: once the FTP folder lists 180 or more entries (Count &gt;
        /// 179), the oldest backup is deleted, at most one per run.
        /// </summary>
        private const int Dias = 180;
        /// <summary>
        /// Temp folder from TMP; the constructor falls back to TEMP when this is empty.
        /// </summary>
        private static string PastaTmp = Environment.GetEnvironmentVariable("TMP");

        /// <summary>
        /// These statics are shared by every instance and overwritten by each constructor run, so a
        /// later instance changes the file name an earlier one uses.
        /// </summary>
        private static string PathNomeArquivoBKZ;
        private static string NomeArquivoBKZ;
        private string NomeBancoDeDados;
        private string EnderecoBancoDeDados;
        private static string Empresa;

        public static System.Windows.Window Owner;
        /// <summary>
        /// Static flag set while a dump or restore runs; most exit paths of those methods reset it
        /// to false.
        /// </summary>
        public static bool OperacaoBackupEmAndamento;
        /// <summary>
        /// Holds the exception or message of the last failed operation, so a worker can hand it
        /// back as its Result.
        /// </summary>
        public Exception ErroOcorrido;

        public event EventHandler TarefaAtualModificada;
        private string tarefaAtual;
        /// <summary>
        /// Every assignment raises TarefaAtualModificada, even when the text is unchanged;
        /// BackupAutomatico forwards it to the window's status bar.
        /// </summary>
        public string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Path of the dump executable without extension; replaced in the constructor after the
        /// server version is read, and ".exe" is appended only for the existence check.
        /// </summary>
        private string LocalMysqlDump = "mysqldump_para_backup";

        public GerenciadorBackup()
        {
            // Assigns the upper-cased database name to both the instance field and the static
            // Empresa, which names the backup file and the remote FTP folder.
            NomeBancoDeDados = Empresa = Settings.Default.nomeBanco.ToUpper();
            EnderecoBancoDeDados = Settings.Default.enderecoBanco;
            // For the "BKP" login the database user is switched to root, and the password is
            // chosen by whether the database is RAPTORWEB; the FTP password is also set here.
            if (Login.UsuarioRegistrado != null && Login.UsuarioRegistrado.logi_usuario != null && Login.UsuarioRegistrado.logi_usuario == "BKP")
            {
                Login.UserBanco = "root";
                Login.PasswordBanco = NomeBancoDeDados == "RAPTORWEB" ? "<DB_ROOT_PASSWORD_A>" : "<DB_ROOT_PASSWORD_B>";
                Login.SenhaFtpValrazo = "<FTP_PASSWORD>";
            }

            if (String.IsNullOrEmpty(PastaTmp))
                PastaTmp = Environment.GetEnvironmentVariable("TEMP");

            // When neither TMP nor TEMP is set, the constructor returns early and leaves the file
            // name fields and LocalMysqlDump unset.
            if (String.IsNullOrEmpty(PastaTmp))
            {
                MessageBox.Show("Atenção ! Variáveis de Ambiente TMP e TEMP não definidas.\nBackup interrompido.");
                return;
            }

            // File name is the trimmed company name plus the day as ddMMyyyy, so a company LOJA
            // produces LOJA_<ddMMyyyy>.BKZ and repeated runs on one day reuse the same name.
            NomeArquivoBKZ = Empresa.Trim() + '_' + DateTime.Now.ToString("ddMMyyyy") + ".BKZ";
            PathNomeArquivoBKZ = Path.Combine(PastaTmp, NomeArquivoBKZ);

            // This connection is opened only to read the server version, which decides which
            // mysqldump build to use; it is closed right after.
            var connectionString = "server=" + Settings.Default.enderecoBanco + "; database=" + Settings.Default.nomeBanco + "; uid=" + Login.UserBanco + "; password=" + Login.PasswordBanco + "; port=" + Login.PortaMySqlServer;
            var conexao = new MySqlConnection(connectionString);
            try
            {
                conexao.Open();
            }
            catch (DbException e)
            {
                ExcecaoValrazo.mostrarMensagem("Erro ao conectar Banco de Dados", null, e, false);
                return;
            }

            // A server version string containing "5.1" selects "mysqldump"; any other version
            // selects "mysqldump57" on a 64-bit system and "mysqldump57x86" otherwise, each in the
            // executable's folder.
            LocalMysqlDump = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), conexao.ServerVersion.Contains("5.1") ? "mysqldump" : Login.Versao64Bits ? "mysqldump57" : "mysqldump57x86");
            conexao.Close();
            // Only a warning is shown; construction continues, and a missing executable surfaces
            // later when the dump process starts.
            if (!File.Exists(LocalMysqlDump + ".exe")) MessageBox.Show("Atenção ! Componente Gerador de Backup não localizado.\n" + LocalMysqlDump + ".exe");
        }

        /// <summary>
        /// Entry point for the unattended backup: checks the blocking parameter, the access point
        /// and the user, runs a local backup when a folder is given, and may start an FTP backup
        /// afterwards.
        /// </summary>
        public static void BackupAutomatico(System.Windows.Window owner, string pastaBkpLocal)
        {
            if (Utilitarios.GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Parametros.C_BLOQUEAR_BACKUP_AUTOMATICO_SN) == "S")
                return;

            if (Login.PontoDeAcesso != null && Login.PontoDeAcesso.stat_exclusivo_pdv)
                return;

            // Skips versions whose version string has no dot unless the user is "BKP", and always
            // skips the "TPS" user.
            if ((!Login.VersaoSistema.Contains(".") && Login.UsuarioRegistrado.logi_usuario != "BKP") || Login.UsuarioRegistrado.logi_usuario == "TPS")
                return;

            Owner = owner;
            if (!String.IsNullOrEmpty(pastaBkpLocal))
            {
                // A failed create is ignored here because the Directory.Exists check just after
                // decides whether to go on.
                if (!Directory.Exists(pastaBkpLocal))
                {
                    try
                    {
                        Directory.CreateDirectory(pastaBkpLocal);
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }

                if (!Directory.Exists(pastaBkpLocal))
                {
                    MessageBox.Show("Não foi possível acessar a pasta para BACKUP AUTOMÁTICO LOCAL :\n" + pastaBkpLocal);
                    return;
                }
            }

            // Shared log file that records HORA_INICIO and HORA_TERMINO of the last FTP backup;
            // its contents decide whether another FTP copy is due.
            string arquivoLogBackup = Path.Combine(Login.PastaArquivosComunsValrazo, "Log", Login.NomeSistema + "_BackupAutomatico.log");

            var gerenciadorBackup = new GerenciadorBackup();
            ((owner as Principal)).StatusAtual = "Carregando os parâmetros da Cópia de Segurança...";
            var worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            // Runs on a pool thread: the local backup result becomes args.Result (true, or the
            // ErroOcorrido exception), and the FTP decision follows regardless of that result.
            worker.DoWork += (o, args) =>
                             {
                                 // An empty handler, so the local backup's progress text is not
                                 // reported from this worker.
                                 gerenciadorBackup.TarefaAtualModificada += delegate
                                                                            {
                                                                            };
                                 // No local folder means nothing to copy, so the step counts as
                                 // successful.
                                 if (String.IsNullOrEmpty(pastaBkpLocal))
                                 {
                                     args.Result = true;
                                 }
                                 else if (gerenciadorBackup.ExecutaBackupSistemaArquivosLocal(pastaBkpLocal))
                                 {
                                     args.Result = true;
                                 }
                                 else args.Result = gerenciadorBackup.ErroOcorrido;

                                 // FTP starts out enabled for the "BKP" user, or when the access
                                 // point does not disable the automatic web backup.
                                 var executaFtp = Login.UsuarioRegistrado.logi_usuario == "BKP" || !Login.PontoDeAcesso.stat_desativa_backup_auto_webpacto;

                                 try
                                 {
                                     var dirLog = Path.Combine(Login.PastaArquivosComunsValrazo, "Log");
                                     if (!Directory.Exists(dirLog))
                                         Directory.CreateDirectory(dirLog);

                                     // The log is read only when it exists and FTP is still
                                     // enabled; with no log file, the timing and size checks below
                                     // are skipped.
                                     if (File.Exists(arquivoLogBackup) && executaFtp)
                                     {
                                         var streamLeitura = new StreamReader(arquivoLogBackup);
                                         // Log text is upper-cased before searching, so the tags
                                         // are matched in upper case.
                                         var log = streamLeitura.ReadToEnd().ToUpper();
                                         streamLeitura.Close();

                                         if (!String.IsNullOrEmpty(log))
                                         {
                                             var iIni = log.IndexOf("HORA_INICIO:", StringComparison.InvariantCulture);
                                             var iFim = log.IndexOf("HORA_TERMINO:", StringComparison.InvariantCulture);

                                             // Takes 19 characters after each tag (12 characters
                                             // for "HORA_INICIO:", 13 for "HORA_TERMINO:"),
                                             // matching a "dd/MM/yyyy HH:mm:ss" style timestamp.
                                             var horaIni = log.Substring(iIni + 12, 19);
                                             var horaFim = log.Substring(iFim + 13, 19);

                                             var dataInicio = DateTime.MinValue;
                                             var dataTermino = DateTime.MinValue;

                                             // TryParse leaves MinValue when the text does not
                                             // parse, so an unreadable start time counts as very
                                             // old and lets the FTP copy run.
                                             DateTime.TryParse(horaIni, out dataInicio);
                                             DateTime.TryParse(horaFim, out dataTermino);

                                             // The FTP copy runs only if more than 4 hours have
                                             // passed since the logged start, or for the "BKP"
                                             // user; the end time is parsed but not used here.
                                             executaFtp = DateTime.Now.Subtract(dataInicio).TotalHours > 4 || Login.UsuarioRegistrado.logi_usuario == "BKP";
                                         }

                                         if (executaFtp)
                                         {
                                             try
                                             {
                                                 // Queries the size of today's file on the FTP
                                                 // server; FTP goes on only below 200,000,000 bytes,
                                                 // and any exception from the query cancels it.
                                                 var tt = FtpWeb.ObterTamanhoDoArquivo("MOVTOCLI/" + Empresa + "/" + NomeArquivoBKZ);
                                                 executaFtp = tt < 200000000;
                                             }
                                             catch (Exception)
                                             {
                                                 executaFtp = false;
                                             }
                                         }
                                     }

                                     // Writes a log with the current start time and an empty
                                     // HORA_TERMINO before the upload, so another run within four
                                     // hours skips FTP while this one is still going.
                                     if (executaFtp)
                                     {
                                         var streamEscrita = new StreamWriter(arquivoLogBackup);
                                         var log = "HORA_INICIO:" + DateTime.Now + "\r\nHORA_TERMINO:" + "\r\nPONTO_DE_ACESSO:" + Environment.GetEnvironmentVariable("COMPUTERNAME");
                                         streamEscrita.Write(log);
                                         streamEscrita.Close();
                                     }
                                 }
                                 catch (Exception)
                                 {
                                     executaFtp = false;
                                 }

                                 if (executaFtp)
                                 {
                                     // A second instance is created for the FTP run; its
                                     // constructor rewrites the shared static file name and
                                     // company fields.
                                     var gerenciadorBackupFtp = new GerenciadorBackup();
                                     var backupFtpWorker = new BackgroundWorker();
                                     backupFtpWorker.WorkerReportsProgress = true;

                                     // The FTP worker forwards every TarefaAtual change as a
                                     // ReportProgress user state, which ProgressChanged writes to
                                     // the owner's status text.
                                     backupFtpWorker.DoWork += (objFtp, argsFtp) =>
                                     {
                                         gerenciadorBackupFtp.TarefaAtualModificada += delegate
                                         {
                                             backupFtpWorker.ReportProgress(0, gerenciadorBackupFtp.TarefaAtual);
                                         };

                                         if (gerenciadorBackupFtp.ExecutaBackupFTP())
                                             argsFtp.Result = true;
                                         else
                                             argsFtp.Result = gerenciadorBackupFtp.ErroOcorrido;
                                     };

                                     backupFtpWorker.ProgressChanged += delegate(object objFtp, ProgressChangedEventArgs argsFtp)
                                     {
                                         ((Owner as Principal)).StatusAtual = argsFtp.UserState.ToString();
                                     };

                                     backupFtpWorker.RunWorkerCompleted += delegate(object objFtp, RunWorkerCompletedEventArgs argsFtp)
                                     {
                                         // A non-bool Result means ExecutaBackupFTP failed and
                                         // returned its exception; the log is deleted so the
                                         // four-hour check does not block the next attempt.
                                         if (!(argsFtp.Result is bool))
                                         {
                                             if (File.Exists(arquivoLogBackup))
                                             {
                                                 GerenciadorArquivos.DeletarArquivo(arquivoLogBackup);
                                             }
                                             ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao efetuar a cópia de segurança.", null, (Exception) argsFtp.Result, true);
                                         }
                                         else
                                         {
                                            // On success the log's HORA_TERMINO value is filled
                                            // in; if the log is missing, a fresh one with both
                                            // times set to now is written.
                                            var log = "";
                                            var novoLog = "HORA_INICIO: " + DateTime.Now + "\r\nHORA_TERMINO:" + DateTime.Now + "\r\nPONTO_DE_ACESSO:" + Environment.GetEnvironmentVariable("COMPUTERNAME");
                                            if (File.Exists(arquivoLogBackup))
                                            {
                                                StreamReader streamLeitura = new StreamReader(arquivoLogBackup);
                                                log = streamLeitura.ReadToEnd().ToUpper();
                                                streamLeitura.Close();

                                                var nh = "HORA_TERMINO:" + DateTime.Now;
                                                var ichtc = log.IndexOf("HORA_TERMINO:", StringComparison.InvariantCulture);
                                                // Splices the log: text before the tag, the tag with
                                                // the current time, then whatever followed the old
                                                // tag. After the start write the old value is empty,
                                                // so the rest begins with "\r\nPONTO_DE_ACESSO:".
                                                novoLog = log.Substring(0, ichtc) + nh + log.Substring(ichtc + 13);
                                            }

                                            // Failure to rewrite the log is ignored; the backup
                                            // itself already succeeded.
                                            try
                                                {
                                                    var streamEscrita = new StreamWriter(arquivoLogBackup);
                                                    streamEscrita.Write(novoLog);
                                                    streamEscrita.Close();
                                                }
                                                catch (Exception)
                                                {
                                                }
                                         }

                                         ((Owner as Principal)).StatusAtual = "";
                                     };

                                     backupFtpWorker.RunWorkerAsync();
                                 }
                                 
                                };
            // Copies reported progress text into TarefaAtual, which raises TarefaAtualModificada.
            worker.ProgressChanged += (o, args) => { gerenciadorBackup.TarefaAtual = args.UserState.ToString(); };

            worker.RunWorkerCompleted += (o, args) =>
            {
                // Success shows nothing; otherwise Result holds the exception from the local
                // backup, shown with the target folder.
                if (args.Result is bool)
                {
                }
                else
                {
                    ExcecaoValrazo.mostrarMensagem("Erro ao efetuar o BACKUP AUTOMÁTICO do PONTO DE ACESSO em\n" + pastaBkpLocal, null,(Exception) args.Result);
                }

                ((Owner as Principal)).StatusAtual = "";
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Builds the .BKZ in the temp folder, keeps a copy in a local folder, then sends it to a
        /// network share (only for the VALRAZO_SISTEMAS database) or to the FTP server under
        /// MOVTOCLI/&lt;company&gt;, pruning old copies on both sides.
        /// </summary>
        public bool ExecutaBackupFTP(string pastaLocalBackup = "", bool sobrescreveSeExistente = false)
        {
            // The dump is written straight to the temp path; if it fails there is nothing to copy
            // and ErroOcorrido is already set.
            if (!ExecutaBackupSistemaArquivosLocal(PathNomeArquivoBKZ, true)) return false;

            try
            {
                // With no folder given, the local copy goes to C:\BACKUP.
                var pastaLocal = string.IsNullOrEmpty(pastaLocalBackup) ? Path.Combine("C:\\", "BACKUP") : pastaLocalBackup;

                TarefaAtual = "Copiando backup para hd Local " + pastaLocal; 
                if (!Directory.Exists(pastaLocal))
                {
                    try
                    {
                        Directory.CreateDirectory(pastaLocal);
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }

                if (Directory.Exists(pastaLocal))
                {
                    try
                    {
                        var pathArquivoBkpLocal = Path.Combine(pastaLocal, NomeArquivoBKZ);
                        // For the "BKP" user the copy name gets a suffix of the short time with
                        // colons removed, so "10:15" becomes "1015" and several copies on one day
                        // are kept.
                        if (Login.UsuarioRegistrado.logi_usuario == "BKP")
                            pathArquivoBkpLocal = Path.Combine(pastaLocal, GerenciadorArquivos.ObterNomeDoArquivo(NomeArquivoBKZ) + "_" + DateTime.Now.ToShortTimeString().Replace(":", ""));
                        GerenciadorArquivos.CopiarArquivo(PathNomeArquivoBKZ, pathArquivoBkpLocal, true);

                        var arquivosBackupLocal = Directory.GetFileSystemEntries(pastaLocal);
                        // Prunes the local folder: any entry whose path contains ".BKZ" is deleted
                        // unless it matches the company file name for one of the last four days,
                        // today minus 3 through today.
                        arquivosBackupLocal.ToList().ForEach(arquivoBkpLocal =>
                        {
                            if (!arquivoBkpLocal.Contains(".BKZ")) return;
                            var apagarArquivo = true;

                                // Four iterations, one per day; apagarArquivo stays true only if
                                // no day's name is part of the entry path.
                                for (var dia = DateTime.Today.AddDays(-3);
                                 dia <= DateTime.Today;
                                 dia = dia.AddDays(1)
                            )
                            {
                                apagarArquivo = apagarArquivo && !arquivoBkpLocal.Contains(Empresa.Trim() + '_' + dia.ToString("ddMMyyyy") + ".BKZ");
                            }

                            if (apagarArquivo)
                                GerenciadorArquivos.DeletarArquivo(Path.Combine(pathArquivoBkpLocal, arquivoBkpLocal));
                        });
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }

                // First share attempt: the \webpacto\movtocli\<database> folder on the database
                // host, with the file name appended.
                var pathArquivoBkpEmTrabalho = @"\\" + Settings.Default.enderecoBanco + @"\webpacto\movtocli\" + Settings.Default.nomeBanco + @"\" + NomeArquivoBKZ;
                // Only the VALRAZO_SISTEMAS database tries the shares; a successful copy removes
                // the temp file and skips FTP.
                if (NomeBancoDeDados.ToUpper() == "VALRAZO_SISTEMAS" && GerenciadorArquivos.CopiarArquivo(PathNomeArquivoBKZ, pathArquivoBkpEmTrabalho, true))
                {
                    GerenciadorArquivos.DeletarArquivo(PathNomeArquivoBKZ);
                    OperacaoBackupEmAndamento = false;
                    return true;
                }

                // Second share attempt: the same folder on a fixed server name, without the file
                // name appended.
                pathArquivoBkpEmTrabalho = @"\\SERVIDOR\webpacto\movtocli\" + Settings.Default.nomeBanco;
                if (NomeBancoDeDados.ToUpper() == "VALRAZO_SISTEMAS" && GerenciadorArquivos.CopiarArquivo(PathNomeArquivoBKZ, pathArquivoBkpEmTrabalho, true))
                {
                    GerenciadorArquivos.DeletarArquivo(PathNomeArquivoBKZ);
                    OperacaoBackupEmAndamento = false;
                    return true;
                }

                TarefaAtual = "Conectando a um Servidor webpacto...";

                var encontrouPastaBkp = false;

                var pastaRemotaBkp = "/MOVTOCLI/" + Empresa;
                // Fills FtpWeb.DiretoriosListados with the MOVTOCLI listing; null means the
                // listing failed and the method returns false with a message.
                FtpWeb.ListarDiretorios(Login.ServidorFtpValrazo, Login.PortaFtpValrazo, Login.UsuarioFtpValrazo, Login.SenhaFtpValrazo, "MOVTOCLI");
                if (FtpWeb.DiretoriosListados == null)
                {
                    var prm = "Não foi possível acessar um Servidor de Backup na webpacto.";
                    if (DateTime.Today.ToShortDateString() == "22/03/2025") 
                        prm = prm + " Servidor:" + Login.ServidorFtpValrazo + " Porta:" + Login.PortaFtpValrazo + " Usuario:" + Login.UsuarioFtpValrazo; 
                    ErroOcorrido = new Exception(prm);
                    return false;
                }
                // Line breaks become spaces and the listing is split on spaces; an entry must
                // equal the company name exactly, so a folder LOJA2 does not count for LOJA even
                // though it contains it.
                var strDir = FtpWeb.DiretoriosListados.Replace("\r\n", " ");
                var direc = strDir.Split(' ').Where(p => p.Contains(Empresa));
                foreach (var tt in direc)
                {
                    var ttt = tt;
                    if (ttt != Empresa) continue;
                    encontrouPastaBkp = true;
                    break;
                }
                if (!encontrouPastaBkp)
                {
                    // When the folder is missing it is created, and then the listing is read again
                    // to confirm that it now exists before uploading.
                    if (FtpWeb.CriarDiretorio(Login.ServidorFtpValrazo, Login.PortaFtpValrazo, Login.UsuarioFtpValrazo, Login.SenhaFtpValrazo, pastaRemotaBkp) != "Sucesso")
                    {
                        ErroOcorrido = new Exception("Não foi possível criar a pasta de Backup (" + Empresa + ") na webpacto..");
                        return false;
                    }

                    FtpWeb.ListarDiretorios(Login.ServidorFtpValrazo, Login.PortaFtpValrazo, Login.UsuarioFtpValrazo, Login.SenhaFtpValrazo, "MOVTOCLI");
                    if (FtpWeb.DiretoriosListados != null)
                    {
                        strDir = FtpWeb.DiretoriosListados.Replace("\r\n", " ");
                        direc = strDir.Split(' ').Where(p => p.Contains(Empresa));
                        foreach (var tt in direc)
                        {
                            var ttt = tt;
                            if (ttt != Empresa) continue;
                            encontrouPastaBkp = true;
                            break;
                        }
                    }

                    if (!encontrouPastaBkp)
                    {
                        ErroOcorrido = new Exception("Erro ao acessar a Pasta de Backup (" + Empresa + ") na webpacto !!!");
                        return false;
                    }
                }

                TarefaAtual = "Enviando a Cópia de Segurança para a webpacto...";

                // The upload and the other FTP helpers report success through the exact string
                // "Sucesso"; anything else is a failure.
                if (FtpWeb.UploadArquivo(Login.ServidorFtpValrazo, Login.PortaFtpValrazo, Login.UsuarioFtpValrazo, Login.SenhaFtpValrazo, "MOVTOCLI/" + Empresa, PathNomeArquivoBKZ) != "Sucesso")
                {
                    ErroOcorrido = new Exception("Não foi possível enviar o Backup para a webpacto !!!");
                    return false;
                }
                FtpWeb.ListarArquivos(Login.ServidorFtpValrazo, Login.PortaFtpValrazo, Login.UsuarioFtpValrazo, Login.SenhaFtpValrazo, "MOVTOCLI/" + Empresa);

                if (FtpWeb.ArquivosListados != null)
                {
                    var arquivos = FtpWeb.ArquivosListados;
                    // With 179 or fewer entries nothing is pruned; at 180 or more, the oldest
                    // dated .BKP or .BKZ file is deleted.
                    if (arquivos.Count > Dias - 1)
                    {
                        TarefaAtual = "Removendo Cópias de Segurança antigas...";
                        var dicionarioDataArquivo = new Dictionary<DateTime, string>();
                        // Each entry's last space-separated token is taken as the file name; dates
                        // are keyed in a dictionary, so for two files with the same date only the
                        // first is kept.
                        foreach (var arquivo in arquivos.ToArray().Where(k => k.ToString().ToUpper().EndsWith(".BKP") || k.ToString().ToUpper().EndsWith(".BKZ")))
                        {
                            var dataDoArquivo = FtpWeb.ObterDataDoArquivo("MOVTOCLI/" + Empresa + "/" + arquivo.Split(' ').Last());
                            // Entries whose date has year 1899 are left out of the age comparison.
                            if (dataDoArquivo.Year == 1899) continue;
                            if (!dicionarioDataArquivo.Any(p => p.Key == dataDoArquivo))
                            {
                                dicionarioDataArquivo.Add(dataDoArquivo, arquivo.Split(' ').Last());
                            }
                        }

                        // Picks the file with the earliest date. First throws when the dictionary
                        // is empty, and the general catch below then reports the failure and
                        // removes the temp file.
                        var arquivoMaisAntigo = dicionarioDataArquivo.First(q => q.Key == dicionarioDataArquivo.Min(r => r.Key)).Value;
                        FtpWeb.DeletarArquivo("MOVTOCLI/" + Empresa + "/" + arquivoMaisAntigo);
                    }
                }
                TarefaAtual = "Enviando a Cópia de Segurança para a webpacto...";

                // The temp .BKZ is removed once it has been sent; the local and remote copies
                // remain.
                GerenciadorArquivos.DeletarArquivo(PathNomeArquivoBKZ);
                OperacaoBackupEmAndamento = false;
                return true;
            }
            catch (Win32Exception e)
            {
                ErroOcorrido = e;
                OperacaoBackupEmAndamento = false;
                return false;
            }
            catch (Exception exp)
            {
                ErroOcorrido = exp;
                GerenciadorArquivos.DeletarArquivo(PathNomeArquivoBKZ);
                OperacaoBackupEmAndamento = false;
                return false;
            }
        }

        /// <summary>
        /// Dumps the database with mysqldump to a .EXE-named file, zips it without a password into
        /// .SHA, then zips that with a password into the .BKZ, and deletes both intermediate files.
        /// </summary>
        public bool ExecutaBackupSistemaArquivosLocal(string caminho, bool mostraAndamento = true)
        {
            try
            {
                string caminhoComArquivo = caminho;
                // caminho may be a folder or the full file path; a folder D:\BKP becomes
                // D:\BKP\<company>_<ddMMyyyy>.BKZ.
                if (!caminho.Contains(NomeArquivoBKZ)) caminhoComArquivo = caminho + "\\" + NomeArquivoBKZ;
                OperacaoBackupEmAndamento = true;
                if (mostraAndamento) TarefaAtual = "Criando nova Cópia de Segurança...";

                // The SQL dump goes into a sibling file with .EXE in place of .BKZ; the replace is
                // case-sensitive, so it matches the upper-case name built in the constructor.
                var prg = caminhoComArquivo.Replace(".BKZ", ".EXE");

                // Every value is wrapped by ArgumentoEntreAspas so paths and passwords with spaces
                // or quotes reach mysqldump as single arguments; --routines also dumps stored
                // procedures and functions.
                var psi = new ProcessStartInfo(LocalMysqlDump, "--routines --host=" + ArgumentoEntreAspas(EnderecoBancoDeDados) + " -P" + Login.PortaMySqlServer + " -u" + ArgumentoEntreAspas(Login.UserBanco) + " -p" + ArgumentoEntreAspas(Login.PasswordBanco) + " --default-character-set=utf8 --result-file=" + ArgumentoEntreAspas(prg) + " -N " + ArgumentoEntreAspas(NomeBancoDeDados));
                var process = new Process();
                process.StartInfo = psi;
                psi.RedirectStandardOutput = true;
                psi.CreateNoWindow = true;
                psi.UseShellExecute = false;
                process.Start();
                // Blocks until mysqldump exits; success is then judged only by the existence of
                // the result file, not by the exit code.
                process.WaitForExit();

                if (!File.Exists(prg))
                {
                    MessageBox.Show("Não foi possível fazer o Dump de Dados !");
                    OperacaoBackupEmAndamento = false;
                    return false;
                }

                if (mostraAndamento) TarefaAtual = "Criptografando a Cópia de Segurança...1/2";
                // First layer: a zip of the dump without a password, named .SHA.
                var lista = new List<string> { prg };
                var programaSha = prg.Replace(".EXE", ".SHA");
                GerenciadorArquivos.CriarArquivoZipSemSenha(lista, programaSha);
                if (!File.Exists(programaSha))
                {
                    TarefaAtual = "Arquivo " + programaSha + " NÃO LOCALIZADO....";
                    MessageBox.Show(tarefaAtual);
                    return false;
                }

                if (mostraAndamento) TarefaAtual = "Criptografando a Cópia de Segurança...2/2";

                // The list is reused so the second zip contains only the .SHA file.
                lista.Clear();
                lista.Add(programaSha);
                // The archive password depends on whether the database name contains
                // VALRAZO_SISTEMAS. Restore must apply the same rule or extraction fails.
                GerenciadorArquivos.CriarArquivoZipComSenha(lista, caminhoComArquivo, Settings.Default.nomeBanco.ToUpper().Contains("VALRAZO_SISTEMAS") ? "<ZIP_PASSWORD_A>" : "<ZIP_PASSWORD_B>");

                if (!File.Exists(caminhoComArquivo))
                {
                    TarefaAtual = "Arquivo " + caminhoComArquivo + " NÃO LOCALIZADO....";
                    MessageBox.Show(tarefaAtual);
                    return false;
                }

                // Only the final .BKZ is kept; the dump and the inner zip are removed.
                GerenciadorArquivos.DeletarArquivo(prg);
                GerenciadorArquivos.DeletarArquivo(programaSha);
                OperacaoBackupEmAndamento = false;
                return true;
            }
            catch (Win32Exception e)
            {
                OperacaoBackupEmAndamento = false;
                ErroOcorrido = e;
                ExcecaoValrazo.mostrarMensagem("Falha ao executar o Backup", null,e);
                return false;
            }
            catch (Exception exp)
            {
                ErroOcorrido = exp;
                // Reports and clears the flag; ErroOcorrido holds the exception for callers such
                // as the FTP worker.
                GerenciadorArquivos.DeletarArquivo(caminho + NomeArquivoBKZ);
                OperacaoBackupEmAndamento = false;
                ExcecaoValrazo.mostrarMensagem("Falha ao executar o Backup", null, exp);
                return false;
            }
        }

        /// <summary>
        /// Restores either an older gzip .BKP (plain SQL text) or a .BKZ (password zip holding a
        /// plain zip holding the SQL), then feeds the SQL file to mysql and deletes it.
        /// </summary>
        public bool RestauraBackupSistemaArquivosLocal(string arquivo, bool exibeAndamento = true)
        {
            // The path is upper-cased so the ".BKP", "BDZERADO.BKZ" and dot checks below need no
            // case handling.
            var arquivoToupper = arquivo.ToUpper();

            var nomeArquivo = GerenciadorArquivos.ObterNomeDoArquivo(arquivoToupper);
            var programa = Path.Combine(PastaTmp, nomeArquivo);

            try
            {
                OperacaoBackupEmAndamento = true;
                // Any name containing ".BKP" is handled as gzip text; everything else goes through
                // the .BKZ path.
                var extensao = nomeArquivo.Contains(".BKP") ? "BKP" : "BKZ";
                if (exibeAndamento) TarefaAtual = "Extraindo Cópia de Segurança.";
                if (extensao == "BKP")
                {
                    // A timestamped .sql name (yyMMddHHmmss) keeps each restore's extracted text
                    // separate.
                    programa = PastaTmp + "dump" + DateTime.Now.ToString("yyMMddHHmmss") + ".sql";

                    // An empty string means the gzip could not be read, since
                    // DecompressStringFromFile returns "" on any exception.
                    var texto = DecompressStringFromFile(arquivoToupper);
                    if (string.IsNullOrWhiteSpace(texto))
                    {
                        OperacaoBackupEmAndamento = false;
                        if (exibeAndamento) TarefaAtual = "";
                        MessageBox.Show("Não foi possível descompactar o arquivo " + arquivoToupper);
                        return false;
                    }

                    var strWriter = new StreamWriter(programa);
                    strWriter.Write(texto);
                    strWriter.Close();
                }
                else if (extensao == "BKZ")
                {
                    var programaSha = "FORMATO_A_PARTIR_21-03-2025";
                    // BDZERADO.BKZ, or a name with no dot, keeps programa as the temp path with
                    // the archive's own name and skips the .EXE/.SHA naming.
                    if (!arquivoToupper.Contains("BDZERADO.BKZ") && arquivoToupper.Contains("."))
                    {
                        // Split('.')[0] cuts the file name at its first dot. The temp folder path
                        // is kept whole.
                        programa = Path.Combine(PastaTmp, nomeArquivo.Split('.')[0] + ".EXE");
                        programaSha = Path.Combine(PastaTmp, nomeArquivo.Split('.')[0] + ".SHA");
                    }

                    // Old extracted files are removed first, so the File.Exists checks below only
                    // see files from this extraction.
                    GerenciadorArquivos.DeletarArquivo(programa);
                    GerenciadorArquivos.DeletarArquivo(programaSha);
                    // The password is chosen by the same VALRAZO_SISTEMAS rule used when creating
                    // the archive.
                    var senhaZip = Settings.Default.nomeBanco.ToUpper().Contains("VALRAZO_SISTEMAS") ? "<ZIP_PASSWORD_A>" : "<ZIP_PASSWORD_B>";
                    GerenciadorArquivos.DescompactarArquivoZipComSenha(arquivoToupper, PastaTmp, senhaZip);
                    // The inner .SHA zip is expanded only when the outer extraction produced it;
                    // the .EXE dump inside is what gets restored.
                    if (File.Exists(programaSha))
                    {
                        GerenciadorArquivos.DescompactarArquivoRarZip(programaSha, PastaTmp);
                        GerenciadorArquivos.DeletarArquivo(programaSha);
                    }

                    if (!File.Exists(programa))
                    {
                        if (exibeAndamento) TarefaAtual = "";
                        OperacaoBackupEmAndamento = false;
                        MessageBox.Show("Não foi possível descompactar o arquivo " + arquivoToupper);
                        return false;
                    }
                }

                if (exibeAndamento) TarefaAtual = "Restaurando Cópia de Segurança.";

                var result = "";
                var errors = "";
                var processarPrograma = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "mysql.exe");
                // mysql reads the SQL from its standard input; doubled backslashes in the file
                // path are collapsed to single ones first.
                var statusDoProcesso = ExecutaProcessoComRedirecionamento(processarPrograma, "--host=" + ArgumentoEntreAspas(EnderecoBancoDeDados) + " -u" + ArgumentoEntreAspas(Login.UserBanco) + " -p" + ArgumentoEntreAspas(Login.PasswordBanco) + " " + ArgumentoEntreAspas(NomeBancoDeDados), programa.Replace("\\\\", "\\"), out result, out errors);
                GerenciadorArquivos.DeletarArquivo(programa);

                // Any text on mysql's error stream counts as failure and becomes the message of
                // ErroOcorrido.
                if (!statusDoProcesso)
                {
                    ErroOcorrido = new Exception(errors);
                }

                OperacaoBackupEmAndamento = false;
                return statusDoProcesso;
            }
            catch (Win32Exception)
            {
                OperacaoBackupEmAndamento = false;
                return true;
            }
            catch (Exception exp)
            {
                ErroOcorrido = exp;
                GerenciadorArquivos.DeletarArquivo(programa);
                OperacaoBackupEmAndamento = false;
                return false;
            }
        }

        /// <summary>
        /// Quotes one argument by Windows command-line rules: backslashes before a quote are
        /// doubled and the quote is escaped, and trailing backslashes are doubled. So a\"b becomes
        /// "a\\\"b", and C:\dir\ becomes "C:\dir\\", whose closing quote is not escaped. Null is
        /// treated as "".
        /// </summary>
        private static string ArgumentoEntreAspas(string valor)
        {
            var escapado = Regex.Replace(valor ?? "", @"(\\*)""", @"$1$1\""");
            escapado = Regex.Replace(escapado, @"(\\+)$", @"$1$1");
            return "\"" + escapado + "\"";
        }

        /// <summary>
        /// Starts the command with all three standard streams redirected, writes filePath to its
        /// input line by line, closes the input, then reads all output and then all errors. Success
        /// requires an empty error stream after trimming.
        /// </summary>
        public static bool ExecutaProcessoComRedirecionamento(string command, string arguments, string filePath, out string result, out string errors)
        {
            var status = false;
            var output = string.Empty;
            var error = string.Empty;
            System.Diagnostics.Process process = null;

            var psi = new System.Diagnostics.ProcessStartInfo(command);
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.Arguments = arguments;

            try
            {
                process = System.Diagnostics.Process.Start(psi);
                var streamWriter = process.StandardInput;
                var streamReader = process.StandardOutput;
                var streamReaderError = process.StandardError;
                streamWriter.AutoFlush = true;

                // FileShare.ReadWrite lets the file be read even if another handle has it open for
                // writing.
                using (var filestream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (var bufferedStream = new BufferedStream(filestream))
                    {
                        using (var streamFile = new StreamReader(bufferedStream))
                        {
                            string line;
                            while ((line = streamFile.ReadLine()) != null)
                            {
                                streamWriter.WriteLine(line);
                            }
                            // Closing standard input sends end-of-input, so the child can finish
                            // and the reads below can reach the end.
                            streamWriter.Close();
                            output = streamReader.ReadToEnd();
                            error = streamReaderError.ReadToEnd();
                        }
                    }
                }


                // Warnings on stderr also make the status false.
                if (error.Trim().Length == 0)
                {
                    status = true;
                }
            }
            catch (Exception exp)
            {
                // Start or I/O failures are appended to the error text and status stays false.
                string strErrora = exp.Message;
                error = error + Environment.NewLine + strErrora;
            }
            finally
            {
                // Close frees the process handle; the null check covers Process.Start having
                // thrown before assignment.
                process?.Close();
            }

            result = output;
            errors = error;
            return status;
        }

        /// <summary>
        /// Gzips a string into fileName by way of a temp file: the text is written, read back as
        /// bytes and compressed. The output is the .BKP format that DecompressStringFromFile reads.
        /// </summary>
        public static void aCompressStringToFile(string fileName, string value)
        {
            var nomeArquivo = Path.GetTempFileName();
            File.WriteAllText(nomeArquivo, value);

            byte[] b;
            using (FileStream f = new System.IO.FileStream(nomeArquivo, FileMode.Open))
            {
                b = new byte[f.Length];
                f.Read(b, 0, (int)f.Length);
            }

            using (var fs = new FileStream(fileName, FileMode.Create))
            {
                using (var zipStream = new GZipStream(fs, CompressionMode.Compress, false))
                    zipStream.Write(b, 0, b.Length);
            }
        }

        /// <summary>
        /// Reads the whole file into memory, gunzips it in 4096-byte chunks into a MemoryStream and
        /// decodes it as text with StreamReader's default encoding detection.
        /// </summary>
        public static string DecompressStringFromFile(string fileName)
        {
            try
            {
                using (var zipStream = new GZipStream(new MemoryStream(File.ReadAllBytes(fileName)),
                                                      CompressionMode.Decompress))
                {
                    var buffer = new byte[4096];
                    using (var ms = new MemoryStream())
                    {
                        var read = 0;
                        do
                        {
                            read = zipStream.Read(buffer, 0, 4096);
                            if (read > 0)
                            {
                                ms.Write(buffer, 0, read);
                            }
                        } while (read > 0);
                        // Rewinds the buffer so the reader starts at the first decompressed byte.
                        ms.Position = 0;
                        var sr = new StreamReader(ms);
                        var streamTxt = sr.ReadToEnd();
                        return streamTxt;
                    }
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
