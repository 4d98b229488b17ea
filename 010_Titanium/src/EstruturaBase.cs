/*
 * Brings a MySQL schema in line with an in-memory list of table definitions and reports progress
 * and errors along the way. VerificaEstrutura opens one connection and runs a few account
 * statements. For each table it then calls the stored procedures CriaTabela, AdicionaColuna and
 * RemoveColunasInexistentes, collecting failure text in Erros. VerificaEstruturaAsync runs that on
 * a BackgroundWorker and feeds a topmost progress window through TabelaAtualAlterada. When it
 * finishes, a second worker instantiates the given types, zeroes NULL flag columns when certain
 * errors appear, closes the window and shows a summary. The fields PercentualProgresso,
 * TabelaAtual and resultadoVerificacaoEstrutura carry state between the worker threads and the
 * window.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Titanium.Utilitarios;

namespace Titanium
{
    public class EstruturaBase
    {
        /// <summary>
        /// Table definitions to apply. Each Tabela needs at least one Campo with Chave set.
        /// Otherwise First throws inside the loop, the outer catch adds the message to Erros, and
        /// the remaining tables are not processed.
        /// </summary>
        public List<Tabela> BancoDeDados;
        /// <summary>
        /// Raised once per table from whatever thread runs VerificaEstrutura, with a null sender
        /// and null arguments. Exceptions thrown by handlers are swallowed so the sync keeps going.
        /// </summary>
        public event EventHandler TabelaAtualAlterada;
        /// <summary>
        /// Progress text rebuilt for every table, for example " (003/8)       38%  " followed by
        /// the elapsed time and two newlines.
        /// </summary>
        public string TabelaAtual;
        /// <summary>
        /// Whole-number percentage from 0 to 100. It matches the ProgressBar's default range.
        /// </summary>
        public int PercentualProgresso;
        /// <summary>
        /// Starts out null and is never reset, so a second call on the same instance keeps the
        /// earlier messages. Appending to null yields just the new text.
        /// </summary>
        public string Erros;
        /// <summary>
        /// Static, so it is shared by every instance. It is read only after all the
        /// tiposDadosInserir types have been instantiated.
        /// </summary>
        public static string ErroDadosFixos;
        /// <summary>
        /// Set at the start of VerificaEstrutura and used for every elapsed-time text, including
        /// the final message box.
        /// </summary>
        public DateTime HoraInicio;
        /// <summary>
        /// Collects errors from both workers and from the version update. An empty or whitespace
        /// value makes the final message report success.
        /// </summary>
        public string resultadoVerificacaoEstrutura = "";
        /// <summary>
        /// While this is true, AlertaWindow_Closing cancels every close attempt, including the
        /// user's.
        /// </summary>
        public bool noCanCloseAlertaWindow;

        #region Construtores

        public EstruturaBase()
        {
            BancoDeDados = new List<Tabela>();
        }

        /// <summary>
        /// Stores the caller's list reference as-is, so later changes to that list are seen by the
        /// loop.
        /// </summary>
        public EstruturaBase(List<Tabela> tabelas)
        {
            BancoDeDados = tabelas;
        }

        #endregion

        /// <returns>Erros encontrados ou vazio</returns>
        public string VerificaEstrutura()
        {
            // Any exception not caught by an inner handler ends up here and becomes one line in
            // Erros.
            try
            {
                HoraInicio = DateTime.Now;
                string endereco = Settings.Default.enderecoBanco;
                // When the configured server name equals this machine's name (accents removed,
                // case ignored), the local host is used instead. For example, enderecoBanco
                // "servidor" on machine "SERVIDOR" connects to LOCALHOST.
                if (Settings.Default.enderecoBanco.ToUpper() == TrataString.RemoveAcentos(System.Windows.Forms.SystemInformation.ComputerName, null).ToUpper())
                    endereco = "LOCALHOST";
                string conexao = "server=" + endereco + "; database=" + Settings.Default.nomeBanco + "; uid=" + Login.UserBanco + "; password=" + Login.PasswordBanco + "; port=" + Login.PortaMySqlServer;

                MySqlConnection con = new MySqlConnection(conexao);
                try
                {
                    // If opening fails, the error is reported and execution goes on. The commands
                    // below then throw on the closed connection and are caught.
                    con.Open();
                }
                catch (Exception ex)
                {
                    con.Close();
                    ExcecaoValrazo.mostrarMensagem("Erro tna Conexão", null, ex, false);
                }
                // Each of the four account statements below has its own try with an empty catch,
                // so a refused or already-applied statement never stops the schema sync. Each one
                // is committed in its own transaction.
                try
                {
                    // Lowers the server's validate_password policy before the user statements
                    // below run.
                    MySqlCommand cmd = new MySqlCommand("SET GLOBAL validate_password_policy=LOW;", con)
                    {
                        CommandType = CommandType.Text
                    };
                    MySqlTransaction myTrans = con.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    myTrans.Commit();
                }
                catch (Exception)
                {
                }
                try
                {
                    // Fails silently when the account already exists. The ALTER USER that follows
                    // sets the password in either case.
                    MySqlCommand cmd = new MySqlCommand("CREATE USER 'root'@'%' IDENTIFIED BY '<DB_ROOT_PASSWORD>';", con)
                    {
                        CommandType = CommandType.Text
                    };
                    MySqlTransaction myTrans = con.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    myTrans.Commit();
                }
                catch (Exception)
                {
                }
                try
                {
                    MySqlCommand cmd = new MySqlCommand("ALTER USER 'root'@'%' IDENTIFIED BY '<DB_ROOT_PASSWORD>';", con)
                    {
                        CommandType = CommandType.Text
                    };
                    MySqlTransaction myTrans = con.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    myTrans.Commit();
                }
                catch (Exception)
                {
                }
                try
                {
                    MySqlCommand cmd = new MySqlCommand("GRANT ALL ON *.* TO 'root'@'%' WITH GRANT OPTION;", con)
                    {
                        CommandType = CommandType.Text
                    };
                    MySqlTransaction myTrans = con.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    myTrans.Commit();
                }
                catch (Exception)
                {
                }

                // The three procedure commands are built once and reused for every table.
                // Parameter 0 (@nomeSchema) never changes. The others start as empty placeholders
                // so that the RemoveAt calls in the first iteration have entries to remove.
                MySqlCommand myCommand = new MySqlCommand("CriaTabela", con);
                string schema = Settings.Default.nomeBanco;
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.AddWithValue("@nomeSchema", schema);
                myCommand.Parameters.AddWithValue("@nomeTabela", "");
                myCommand.Parameters.AddWithValue("@nomeChave", "");
                myCommand.Parameters.AddWithValue("@definicaoChave", "");

                MySqlCommand myAdicionaColuna = new MySqlCommand("AdicionaColuna", con);
                myAdicionaColuna.CommandType = CommandType.StoredProcedure;
                myAdicionaColuna.Parameters.AddWithValue("@nomeSchema", schema);
                myAdicionaColuna.Parameters.AddWithValue("@nomeTabela", "");
                myAdicionaColuna.Parameters.AddWithValue("@nomeCampo", "");
                myAdicionaColuna.Parameters.AddWithValue("@definicaoCampo", "");

                MySqlCommand myComandoRemoveColunas = new MySqlCommand("RemoveColunasInexistentes", con);
                myComandoRemoveColunas.CommandType = CommandType.StoredProcedure;
                myComandoRemoveColunas.Parameters.AddWithValue("@nomeSchema", schema);
                myComandoRemoveColunas.Parameters.AddWithValue("@nomeTabela", "");
                myComandoRemoveColunas.Parameters.AddWithValue("@nomeCampos", "");
                // Decimal, so the division below is not integer division. It starts at 1 so the
                // first table already shows a nonzero share.
                decimal progresso = 1;

                foreach (Tabela tabela in BancoDeDados)
                {
                    // Math.Round uses banker's rounding by default. With 8 tables, table 1 gives
                    // 1/8*100 = 12.5, which rounds to 12, and table 3 gives 37.5, which rounds to
                    // 38.
                    PercentualProgresso = (int)Math.Round(progresso / BancoDeDados.Count * 100, 0);
                    // PadLeft only pads to three digits, so "3" becomes "003". The total count is
                    // printed unpadded.
                    TabelaAtual = " (" + progresso.ToString().PadLeft(3, '0') + "/" + BancoDeDados.Count + ")       " + string.Format("{0:n0}", PercentualProgresso) + "%  " + GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now) + "\n\n";
                    // For user TPS, "__" is inserted before the first underscore in the table
                    // name, so "cash_evento" shows as "cash___evento". A name without an
                    // underscore makes IndexOf return -1 and Insert throw, which ends the loop
                    // through the outer catch.
                    if (Login.UsuarioRegistrado != null && Login.UsuarioRegistrado.logi_usuario == "TPS")
                        TabelaAtual = TabelaAtual + tabela.Nome.Insert(tabela.Nome.IndexOf("_"), "__");

                    // Incremented before the event fires, but TabelaAtual and PercentualProgresso
                    // already hold this table's values.
                    progresso++;
                    try
                    {
                        TabelaAtualAlterada?.Invoke(null, null);
                    }
                    catch { }

                    // Parameters are removed from the highest index down so the lower indices stay
                    // valid. They are re-added in the same order, so the positions still match
                    // what the procedure call expects.
                    myCommand.Parameters.RemoveAt(3);
                    myCommand.Parameters.RemoveAt(2);
                    myCommand.Parameters.RemoveAt(1);
                    myCommand.Parameters.AddWithValue("@nomeTabela", tabela.Nome);
                    // The first Campo marked Chave supplies both the key name and its definition.
                    myCommand.Parameters.AddWithValue("@nomeChave", tabela.Campos.First(p => p.Chave).Nome);
                    myCommand.Parameters.AddWithValue("@definicaoChave", tabela.Campos.First(p => p.Chave).Atributos);
                    try
                    {
                        int x = myCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // These two messages end the whole method at once with a fixed text and
                        // skip the remaining tables. Any other error is logged and the loop goes
                        // on to the columns.
                        if (ex.Message.Contains("The user specified as a definer"))
                        {
                            return "O usuário do MySql não foi criado ou está SEM PERMISSÃO para criar as Tabelas.";
                        }
                        if (ex.Message.Contains("cannot be found") || ex.Message.Contains("does not exist"))
                        {
                            return "Procedure CriaTabela não localizado no Banco de Dados.";
                        }
                        Erros += tabela.Nome + ": " + ex.Message + "\n";
                    }
                    // Resets @nomeTabela for this table and adds placeholders at positions 2 and 3
                    // for the column loop to replace.
                    myAdicionaColuna.Parameters.RemoveAt(3);
                    myAdicionaColuna.Parameters.RemoveAt(2);
                    myAdicionaColuna.Parameters.RemoveAt(1);
                    myAdicionaColuna.Parameters.AddWithValue("@nomeTabela", tabela.Nome);
                    myAdicionaColuna.Parameters.AddWithValue("@nomeCampo", "");
                    myAdicionaColuna.Parameters.AddWithValue("@definicaoCampo", "");
                    string nomesCamposConcat = "";
                    foreach (Campo campo in tabela.Campos)
                    {
                        // Only positions 3 and 2 change for each column. @nomeTabela at position 1
                        // stays set for the whole table.
                        myAdicionaColuna.Parameters.RemoveAt(3);
                        myAdicionaColuna.Parameters.RemoveAt(2);
                        myAdicionaColuna.Parameters.AddWithValue("@nomeCampo", campo.Nome);
                        myAdicionaColuna.Parameters.AddWithValue("@definicaoCampo", campo.Atributos);
                        try
                        {
                            myAdicionaColuna.ExecuteNonQuery();
                            // Set after the first call, so the first AdicionaColuna uses the
                            // provider's default timeout and later ones use 0, which ADO.NET
                            // treats as no limit.
                            myAdicionaColuna.CommandTimeout = 0;
                        }
                        catch (Exception ex)
                        {
                            Erros += tabela.Nome + ": " + ex.Message + "\n";
                        }

                        // Builds a list such as "id;nome;valor;" with a trailing semicolon. It is
                        // added even when AdicionaColuna failed for that column.
                        nomesCamposConcat += campo.Nome + ";";
                    }

                    // This command has three parameters, so only positions 2 and 1 are replaced.
                    myComandoRemoveColunas.Parameters.RemoveAt(2);
                    myComandoRemoveColunas.Parameters.RemoveAt(1);
                    myComandoRemoveColunas.Parameters.AddWithValue("@nomeTabela", tabela.Nome);
                    myComandoRemoveColunas.Parameters.AddWithValue("@nomeCampos", nomesCamposConcat);
                    try
                    {
                        myComandoRemoveColunas.ExecuteNonQuery();
                        myComandoRemoveColunas.CommandTimeout = 0;
                    }
                    catch (Exception ex)
                    {
                        Erros += tabela.Nome + ": " + ex.Message + "\n";
                    }
                }
                con.Close();
            }
            catch (Exception ex)
            {
                Erros += ex.Message + "\n";
            }
            // Returns null when nothing failed and nothing had been recorded by an earlier call.
            return Erros;
        }

        /// <summary>
        /// Faz a verificação das estruturas de forma assíncrona
        /// </summary>
        public void VerificaEstruturaAsync(bool exibeAlerta, List<Type> tiposDadosInserir)
        {
            // The progress window is built in code: a label above a ProgressBar inside a
            // StackPanel.
            StackPanel alertaPanel = new StackPanel
            {
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center
            };
            Label alertaLabel = new Label
            {
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                Content = "Atualizando estruturas..."
            };
            ProgressBar barraProgresso = new ProgressBar
            {
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                Value = PercentualProgresso,
                Foreground = Brushes.LawnGreen,
                Width = 350,
                Height = 40,
                Margin = new Thickness(0, 0, 0, 10)
            };
            alertaPanel.Children.Add(alertaLabel);
            alertaPanel.Children.Add(barraProgresso);
            Window alertaWindow = new Window
            {
                Content = alertaPanel,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                MinHeight = 160,
                MaxHeight = 200,
                Width = 435,
                Topmost = true,
                Background = Brushes.DarkOrange,
                Foreground = Brushes.White,
                WindowStyle = WindowStyle.ToolWindow,
                FontSize = 14,
                ShowInTaskbar = false,
                ResizeMode = ResizeMode.NoResize,
                VerticalContentAlignment = VerticalAlignment.Center
            };
            // The window is locked open before it is shown. Only the final completion handler
            // unlocks it.
            noCanCloseAlertaWindow = true;
            alertaWindow.Closing += AlertaWindow_Closing;

            // The window is always created and later closed, but it is displayed only when
            // exibeAlerta is true.
            if (exibeAlerta)
                alertaWindow.Show();

            string msgErroPastaACP = "";

            // WorkerReportsProgress must be true, or the ReportProgress call in the
            // TabelaAtualAlterada handler throws.
            BackgroundWorker estruturaWorker = new BackgroundWorker
            {
                WorkerReportsProgress = true
            };
            // On the worker thread, the installed version is recorded first and then the full
            // schema sync runs. A null result leaves resultadoVerificacaoEstrutura unchanged.
            estruturaWorker.DoWork += (o, eventArgs) =>
            {
                AtualizaVersaoInstalada();
                resultadoVerificacaoEstrutura += this.VerificaEstrutura();
            };
            // Subscribes to this instance's event and passes each new TabelaAtual text to the
            // worker's progress channel. The percentage passed there is always 0.
            this.TabelaAtualAlterada += (_, x) =>
            {
                estruturaWorker.ReportProgress(0, TabelaAtual);
            };
            estruturaWorker.ProgressChanged += (o, eventArgs) =>
            {
                // The label and bar are updated through the window's Dispatcher so they are
                // touched only on their owning thread. The bar reads the shared
                // PercentualProgresso field rather than the reported percentage.
                alertaWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(delegate
               {
                   alertaLabel.Content = "\n\nAtualizando Banco de Dados..." + eventArgs.UserState.ToString();
                   barraProgresso.Value = PercentualProgresso;
               }));
            };
            estruturaWorker.RunWorkerCompleted += (o, eventArgs) =>
            {
                // The version is written a second time, now after the schema changes. It is still
                // subject to the table-count check inside AtualizaVersaoInstalada.
                this.AtualizaVersaoInstalada();
                alertaWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(delegate
               {
                   alertaLabel.Content = "Verificando o conteúdo das Tabelas Básicas...";
               }));
                // The second worker starts only from here, so the type instantiation always runs
                // against the updated schema.
                var dadosFixosWorker = new BackgroundWorker();
                dadosFixosWorker.DoWork += (c, e) =>
                {
                    foreach (Type type in tiposDadosInserir)
                    {
                        // Each type is created through its parameterless constructor and the
                        // instance is discarded. An exception stops the loop and reaches
                        // RunWorkerCompleted as p.Error.
                        Activator.CreateInstance(type);
                    }
                    resultadoVerificacaoEstrutura += ErroDadosFixos ?? "";
                };
                dadosFixosWorker.WorkerReportsProgress = true;
                dadosFixosWorker.RunWorkerCompleted += (sender, p) =>
                {
                    // GetBaseException returns the innermost exception. That includes the
                    // constructor's own exception when CreateInstance wraps it in a
                    // TargetInvocationException.
                    if (p.Error != null) resultadoVerificacaoEstrutura += p.Error.GetBaseException().Message;
                    alertaWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(delegate
                   {
                       // The repair runs only when the collected text contains "Data truncated for
                       // column" (case-sensitive) or "invalid use of null value" (in any case).
                       if (resultadoVerificacaoEstrutura.Contains("Data truncated for column") || resultadoVerificacaoEstrutura.ToUpper().Contains("INVALID USE OF NULL VALUE"))
                       {

                           try
                           {
                               string endereco = Settings.Default.enderecoBanco;
                               if (Settings.Default.enderecoBanco.ToUpper() == TrataString.RemoveAcentos(System.Windows.Forms.SystemInformation.ComputerName, null).ToUpper())
                                   endereco = "LOCALHOST";
                               string conexao = "server=" + endereco + ";database=" + Settings.Default.nomeBanco + "; uid=" + Login.UserBanco + "; password=" + Login.PasswordBanco + "; port=" + Login.PortaMySqlServer;

                               // The using block disposes the connection whatever path the inner
                               // code takes.
                               using (MySqlConnection con = new MySqlConnection(conexao))
                               {
                                   try
                                   {
                                       con.Open();
                                       // Each UPDATE turns NULL in one flag column of
                                       // cash_evento_folha_pagamento into 0 and commits it on its
                                       // own. If one statement throws, the inner catch closes the
                                       // connection, the remaining updates are skipped, and
                                       // nothing is added to the result text.
                                       MySqlCommand cmd = new MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_desconto_inss = 0 WHERE stat_desconto_inss is null;", con)
                                       {
                                           CommandType = CommandType.Text
                                       };
                                       MySqlTransaction myTrans = con.BeginTransaction();
                                       cmd.ExecuteNonQuery();
                                       myTrans.Commit();
                                       cmd = new MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_salario_base = 0 WHERE stat_salario_base is null;", con)
                                       {
                                           CommandType = CommandType.Text
                                       };
                                       myTrans = con.BeginTransaction();
                                       cmd.ExecuteNonQuery();
                                       myTrans.Commit();
                                       cmd = new MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_pro_labore = 0 WHERE stat_pro_labore is null;", con)
                                       {
                                           CommandType = CommandType.Text
                                       };
                                       myTrans = con.BeginTransaction();
                                       cmd.ExecuteNonQuery();
                                       myTrans.Commit();
                                       cmd = new MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_agrupa_hollerith = 0 WHERE stat_agrupa_hollerith is null;", con)
                                       {
                                           CommandType = CommandType.Text
                                       };
                                       myTrans = con.BeginTransaction();
                                       cmd.ExecuteNonQuery();
                                       myTrans.Commit();
                                       cmd = new MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_evento_fixo = 0 WHERE stat_evento_fixo is null;", con)
                                       {
                                           CommandType = CommandType.Text
                                       };
                                       myTrans = con.BeginTransaction();
                                       cmd.ExecuteNonQuery();
                                       myTrans.Commit();
                                       cmd = new MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_ocorrencia_unica_periodo = 0 WHERE stat_ocorrencia_unica_periodo is null;", con)
                                       {
                                           CommandType = CommandType.Text
                                       };
                                       myTrans = con.BeginTransaction();
                                       cmd.ExecuteNonQuery();
                                       myTrans.Commit();
                                       cmd = new MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_interno_sistema = 0 WHERE stat_interno_sistema is null;", con)
                                       {
                                           CommandType = CommandType.Text
                                       };
                                       myTrans = con.BeginTransaction();
                                       cmd.ExecuteNonQuery();
                                       myTrans.Commit();
                                       cmd = new MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_desconto_inss = 0 WHERE stat_desconto_inss is null;", con)
                                       {
                                           CommandType = CommandType.Text
                                       };
                                       myTrans = con.BeginTransaction();
                                       cmd.ExecuteNonQuery();
                                       myTrans.Commit();
                                       cmd = new MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_salario_familia = 0 WHERE stat_salario_familia is null;", con)
                                       {
                                           CommandType = CommandType.Text
                                       };
                                       myTrans = con.BeginTransaction();
                                       cmd.ExecuteNonQuery();
                                       myTrans.Commit();
                                       cmd = new MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_outros_proventos = 0 WHERE stat_outros_proventos is null;", con)
                                       {
                                           CommandType = CommandType.Text
                                       };
                                       myTrans = con.BeginTransaction();
                                       cmd.ExecuteNonQuery();
                                       myTrans.Commit();
                                       cmd = new MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_desconto_irrf = 0 WHERE stat_desconto_irrf is null;", con)
                                       {
                                           CommandType = CommandType.Text
                                       };
                                       myTrans = con.BeginTransaction();
                                       cmd.ExecuteNonQuery();
                                       myTrans.Commit();
                                       cmd = new MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_desconto_sindical = 0 WHERE stat_desconto_sindical is null;", con)
                                       {
                                           CommandType = CommandType.Text
                                       };
                                       myTrans = con.BeginTransaction();
                                       cmd.ExecuteNonQuery();
                                       myTrans.Commit();
                                       cmd = new MySqlCommand("UPDATE cash_evento_folha_pagamento SET stat_outros_eventos = 0 WHERE stat_outros_eventos is null;", con)
                                       {
                                           CommandType = CommandType.Text
                                       };
                                       myTrans = con.BeginTransaction();
                                       cmd.ExecuteNonQuery();
                                       myTrans.Commit();
                                       con.Close();
                                   }
                                   catch (Exception)
                                   {
                                       con.Close();
                                   }
                               }
                           }
                           catch (Exception ex)
                           {
                               // Reached only by failures outside the inner try, for example while
                               // building the connection.
                               resultadoVerificacaoEstrutura += " Falha na ALTERAÇÃO DE CAMPOS not null " + ex.Message;
                           }
                       }
                       // Cleared first so that AlertaWindow_Closing lets the Close call go
                       // through.
                       noCanCloseAlertaWindow = false;
                       alertaWindow.Close();
                       // Shows either the success text or the errors passed through
                       // TrataString.Trunca with a limit of 1000. The elapsed time since
                       // HoraInicio is appended in both cases.
                       if (exibeAlerta)
                           MessageBox.Show((string.IsNullOrWhiteSpace(resultadoVerificacaoEstrutura) ? "Estruturas verificadas com sucesso." : "Erros ao verificar as estruturas:\n" + TrataString.Trunca(resultadoVerificacaoEstrutura, 1000)) + " " + GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now) + " " + msgErroPastaACP);
                   }));
                };
                // Runs the fixed-data step only after the schema worker has completed.
                dadosFixosWorker.RunWorkerAsync();
            };
            estruturaWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Cancels any close while noCanCloseAlertaWindow is true.
        /// </summary>
        private void AlertaWindow_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = this.noCanCloseAlertaWindow;
        }

        private void AtualizaVersaoInstalada()
        {
            // The update runs only when VersaoSistema contains a dot and this instance has more
            // tables than a freshly built Estrutura lists.
            int qt = new Estrutura().Tabelas.Count;
            if (Login.VersaoSistema.Contains('.') && this.BancoDeDados.Count > qt)
            {
                try
                {
                    // CONEXÃO
                    string endereco = Settings.Default.enderecoBanco;
                    if (Settings.Default.enderecoBanco.ToUpper() == TrataString.RemoveAcentos(System.Windows.Forms.SystemInformation.ComputerName, null).ToUpper())
                        endereco = "LOCALHOST";
                    string conexao = "server=" + endereco + ";database=" + Settings.Default.nomeBanco + "; uid=" + Login.UserBanco + "; password=" + Login.PasswordBanco + "; port=" + Login.PortaMySqlServer;

                    // Failures inside the inner try are swallowed after closing the connection.
                    // Only errors outside it, such as building the connection string, are added to
                    // resultadoVerificacaoEstrutura.
                    using (MySqlConnection con = new MySqlConnection(conexao))
                    {
                        try
                        {
                            con.Open();
                            // Takes the second space-separated token of VersaoSistema. With no
                            // space there is no such token, the index throws, and the inner catch
                            // skips the update.
                            string versao = Login.VersaoSistema.Split(' ')[1];
                            string colunaNomeVersao = "nume_versao_instalada";
                            // Login.CodigoSoftware, compared against TipoSistema values, chooses
                            // the version column. Any other code keeps nume_versao_instalada.
                            if (Login.CodigoSoftware == (int)TipoSistema.ContaCerta)
                                colunaNomeVersao = "nume_versao_contacerta";
                            else if (Login.CodigoSoftware == (int)TipoSistema.Personal)
                                colunaNomeVersao = "nume_versao_personal";
                            else if (Login.CodigoSoftware == (int)TipoSistema.GDoc)
                                colunaNomeVersao = "nume_versao_gdoc";
                            else if (Login.CodigoSoftware == (int)TipoSistema.Gourmet)
                                colunaNomeVersao = "nume_versao_gourmet";

                            // Only the column name, taken from the fixed set above, is
                            // concatenated into the SQL. The version is bound as a parameter. The
                            // WHERE clause updates every row whose codi_clientepacto is positive.
                            MySqlCommand cmd = new MySqlCommand("UPDATE sistema_clientepacto SET " + colunaNomeVersao + " = @versao WHERE codi_clientepacto > 0;", con)
                            {
                                CommandType = CommandType.Text
                            };
                            cmd.Parameters.AddWithValue("@versao", versao);
                            MySqlTransaction myTrans = con.BeginTransaction();
                            cmd.ExecuteNonQuery();
                            myTrans.Commit();
                            con.Close();
                        }
                        catch (Exception)
                        {
                            con.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    resultadoVerificacaoEstrutura += " Falha ao Registrar a Versão instalada " + ex.Message;
                }
            }
        }
    }
}
