/*
 * A dialog for restoring a backup from a local .bkp or .bkz file. ExecutaAcao first passes three
 * guards. The logged-in login must equal a fixed value and the database address must not contain a
 * marker text. The address must contain no dot, and no backup or restore may be running. It then
 * confirms the file, hides the window and runs the restore on a BackgroundWorker that updates the
 * owner's status text. On success it sends simulated keys after the message; on failure it shows
 * the error, and in both cases it closes.
 */
namespace Titanium.Ambiente.CopiasSeguranca
{
  using System;
  using System.ComponentModel;
  using System.Windows;
  using System.Windows.Input;
  using MouseKeyboardLibrary;
  using Xceed.Wpf.Toolkit;
  using Titanium.Controles;
  using Titanium.Utilitarios;

  public partial class JanelaRestaura : Window
  {
    public JanelaRestaura()
    {
      InitializeComponent();
    }

    private void sairButton_OnClick(object sender, RoutedEventArgs e)
    {
      Close();
    }

    private void operacaoListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      ExecutaAcao();
    }

    private void ExecutaAcao()
    {
      // The login comparison is case-sensitive, while the address is upper-cased first, so the
      // marker text matches in any case.
      if (Login.UsuarioRegistrado.logi_usuario != "BELLENO" || Settings.Default.enderecoBanco.ToUpper().Contains("REDIRECTME"))
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa operação é restrita ao Suporte BELLENO em ambiente controlado.", CorFundo.LARANJA, 0);
        return;
      }
      if (Settings.Default.enderecoBanco.Contains("."))
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa operação é restrita ao Servidor em LOCALHOST ou identificado pelo seu Nome na Rede.", CorFundo.VERMELHO, 0);
        return;
      }
      if (GerenciadorBackup.OperacaoBackupEmAndamento)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe um procedimento de Cópia de Segurança em andamento. Aguarde seu término e tente novamente.", CorFundo.VERMELHO, 0);
        return;
      }
      // Only index 0 is handled; any other selection does nothing.
      if (tipoOperacaoListBox.SelectedIndex == 0)
      {
        var op = new System.Windows.Forms.OpenFileDialog();
        // This is the same per-user folder parameter that the backup window writes; here it is
        // only read to set the starting directory.
        var localBackup = GerenciadorParametros.ObterParametro(Login.UsuarioRegistrado, Parametros.U_PASTA_PADRAO_BACKUP_LOCAL);
        // One filter entry lists both extensions, so .bkp and .bkz files appear together.
        op.Filter = "Arquivos de Backup (*.bkp e *.bkz)|*.bkp;*.bkz";
        if (!string.IsNullOrEmpty(localBackup))
          op.InitialDirectory = localBackup;

        var res = op.ShowDialog();

        if (res == System.Windows.Forms.DialogResult.OK)
        {
          var caminhoArquvo = op.FileName;

          var resultadoMensagem = System.Windows.MessageBox.Show($"Deseja realmente carregar Cópia de Segurança a partir de \"{caminhoArquvo}\"?", "Confirmação", MessageBoxButton.YesNo);
          if (resultadoMensagem != MessageBoxResult.Yes)
            return;
          this.Hide();

          var gerenciadorBackup = new GerenciadorBackup();
          
          var horaInicio = DateTime.Now;

          var backupWorker = new BackgroundWorker();
          backupWorker.WorkerReportsProgress = true;
          backupWorker.DoWork += (o, args) =>
          {
            // Subscribing inside DoWork routes each task change through ReportProgress, which
            // raises ProgressChanged on the UI thread.
            gerenciadorBackup.TarefaAtualModificada += (s, e) => backupWorker.ReportProgress(0, gerenciadorBackup.TarefaAtual);
            var resultado = gerenciadorBackup.RestauraBackupSistemaArquivosLocal(caminhoArquvo, true);
            if (resultado)
              args.Result = true;
            else
              args.Result = gerenciadorBackup.ErroOcorrido;
          };
          backupWorker.ProgressChanged += (o, args) => ((Principal)Owner).StatusAtual = args.UserState.ToString();
          backupWorker.RunWorkerCompleted += (o, args) =>
          {
            // A bool means success; any other value is cast to Exception for the error message.
            if (args.Result is bool)
            {
              ((Principal)Owner).StatusAtual = "";
              MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, a Cópia de Segurança foi restaurada com sucesso em {GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now)}.\nO sistema deverá ser reiniciado.", CorFundo.VERDE, 0);
              // Two Escape presses and then T are sent to whatever has keyboard focus after the
              // message; their effect depends on the handlers there.
              KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
              KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
              KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.T);
            }
            else
            {
              ((Principal)Owner).StatusAtual = "";
              ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao restaurar a cópia de segurança.", null, (Exception)args.Result, false);
            }
            Close();
          };
          backupWorker.RunWorkerAsync();
        }
      }
    }

    private void JanelaRestaura_OnLoaded(object sender, RoutedEventArgs e)
    {
      // Two simulated Tab presses move focus two stops forward in the tab order on load.
      KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
      KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
    }

    private void JanelaRestaura_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Escape)
      {
        Close();
      }
      else if (e.Key == Key.Enter)
      {
        // Enter is marked handled so the focused control does not also process it before
        // ExecutaAcao runs.
        e.Handled = true;
        ExecutaAcao();
      }
    }
  }
}
