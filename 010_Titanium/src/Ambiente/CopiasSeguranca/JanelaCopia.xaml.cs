/*
 * A dialog for starting a backup, chosen from a list box: index 0 saves to a local folder and
 * index 1 sends the backup by FTP. ExecutaAcao runs on a double-click or on Enter. It refuses to
 * start while another backup is running, asks for confirmation, hides the window and runs
 * GerenciadorBackup on a BackgroundWorker. Each task change is shown as the owner's status text,
 * and on completion a success or error message appears and the window closes. Owner must be a
 * Principal, because every worker callback casts to it.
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

  public partial class JanelaCopia : Window
  {
    public JanelaCopia()
    {
      InitializeComponent();
    }

    private void sairButton_OnClick(object sender, RoutedEventArgs e)
    {
      Close();
    }

    private void TipoOperacaoVendaOrcamentoListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      ExecutaAcao();
    }

    public void ExecutaAcao()
    {
      // OperacaoBackupEmAndamento is static, so a backup or restore started from any window blocks
      // a new one here.
      if (GerenciadorBackup.OperacaoBackupEmAndamento)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe uma Cópia de Segurança em andamento. Aguarde seu término e tente novamente.", CorFundo.VERMELHO, 0);
        return;
      }

      // Any other index, including -1 when nothing is selected, falls through both branches and
      // does nothing.
      if (tipoOperacaoVendaOrcamentoListBox.SelectedIndex == 0)
      {
        var op = new System.Windows.Forms.FolderBrowserDialog();
        op.ShowNewFolderButton = true;
        // The last chosen folder is kept as a per-user parameter; when it is empty the dialog
        // opens at its default location.
        var localBackup = GerenciadorParametros.ObterParametro(Login.UsuarioRegistrado, Parametros.U_PASTA_PADRAO_BACKUP_LOCAL);
        if (!string.IsNullOrEmpty(localBackup))
          op.SelectedPath = localBackup;

        var res = op.ShowDialog();

        if (res == System.Windows.Forms.DialogResult.OK)
        {
          var local = op.SelectedPath;
          // The parameter is written only when the chosen folder differs, and it is saved before
          // the confirmation, so it is kept even if the user answers No.
          if (local != localBackup)
            GerenciadorParametros.DefineParametro(Login.UsuarioRegistrado, Parametros.U_PASTA_PADRAO_BACKUP_LOCAL, local);

          var resultadoMensagem = System.Windows.MessageBox.Show($"Deseja realmente salvar Cópia de Segurança em \"{local}\"?", "Confirmação", MessageBoxButton.YesNo);
          if (resultadoMensagem != MessageBoxResult.Yes)
            return;
          // The window is only hidden here; it is closed by the completion handler once the worker
          // finishes.
          this.Hide();

          var horaInicio = DateTime.Now;
          var gerenciadorBackup = new GerenciadorBackup();
          var backupWorker = new BackgroundWorker();
          backupWorker.WorkerReportsProgress = true;
          // DoWork runs on a thread-pool thread, so each TarefaAtualModificada is passed through
          // ReportProgress, which raises ProgressChanged on the UI thread where the owner's status
          // can be set.
          backupWorker.DoWork += (o, args) =>
          {
            gerenciadorBackup.TarefaAtualModificada += (s, e) => backupWorker.ReportProgress(0, gerenciadorBackup.TarefaAtual);              
            // A true result stores the bool true; false stores ErroOcorrido instead, and the
            // completion handler tells the two apart by type.
            var resultado = gerenciadorBackup.ExecutaBackupSistemaArquivosLocal(local, true);
            if (resultado)
              args.Result = true;
            else
              args.Result = gerenciadorBackup.ErroOcorrido;
          };
          backupWorker.ProgressChanged += (o, args) => ((Principal)Owner).StatusAtual = args.UserState.ToString();
          backupWorker.RunWorkerCompleted += (o, args) =>
          {
            // Only a bool counts as success; any other value is cast to Exception, so a null
            // ErroOcorrido reaches mostrarMensagem as a null exception.
            if (args.Result is bool)
            {
              ((Principal)Owner).StatusAtual = "";
              // horaInicio is taken before the worker starts, so the elapsed time covers the whole
              // backup.
              MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Cópia de Segurança foi realizada com sucesso em " + GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now) + ".", CorFundo.VERDE, 0);
            }
            else
            {
              ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao efetuar a cópia de segurança.", null, (Exception)args.Result, false);
              ((Principal)Owner).StatusAtual = "";
            }
            Close();
          };
          backupWorker.RunWorkerAsync();
        }
      }
      else if (tipoOperacaoVendaOrcamentoListBox.SelectedIndex == 1)
      {
        // This branch has no folder choice; ExecutaBackupFTP is called with null as its first
        // argument.
        var resultadoMensagem = System.Windows.MessageBox.Show("Deseja enviar a Cópia de Segurança para os Servidores Valrazo?", "Confirmação", MessageBoxButton.YesNo);

        if (resultadoMensagem != MessageBoxResult.Yes)
          return;

        this.Hide();

        var horaInicio = DateTime.Now;

        ((Principal)Owner).StatusAtual = "Verificando Cópias de Segurança efetuadas.";

        var gerenciadorBackup = new GerenciadorBackup();
        var backupWorker = new BackgroundWorker();
        backupWorker.WorkerReportsProgress = true;
        backupWorker.DoWork += (o, args) =>
        {
          gerenciadorBackup.TarefaAtualModificada += (s, e) => backupWorker.ReportProgress(0, gerenciadorBackup.TarefaAtual);
          var resultado = gerenciadorBackup.ExecutaBackupFTP(null, true);
          if (resultado)
            args.Result = true;
          else
            args.Result = gerenciadorBackup.ErroOcorrido;
        };
        backupWorker.ProgressChanged += (o, args) => ((Principal)Owner).StatusAtual = args.UserState.ToString();
        backupWorker.RunWorkerCompleted += (o, args) =>
        {
          if (args.Result is bool)
          {
            ((Principal)Owner).StatusAtual = "";
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Cópia de Segurança foi realizada com sucesso em " + GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now) + ".", CorFundo.VERDE, 0);
          }
          else
          {
            ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao efetuar a cópia de segurança.", null, (Exception)args.Result, false);
            ((Principal)Owner).StatusAtual = "";
          }
          Close();
        };
        backupWorker.RunWorkerAsync();
      }
    }

    private void JanelaCopia_OnLoaded(object sender, RoutedEventArgs e)
    {
      // Simulates two Tab presses on load, moving keyboard focus two stops forward in the window's
      // tab order.
      KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
      KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
    }

    private void JanelaCopia_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Escape)
      {
        Close();
      }
      else if (e.Key == Key.Enter)
      {
        // Marking Enter as handled keeps the focused control from also acting on it, then the
        // current selection is executed.
        e.Handled = true;
        ExecutaAcao();
      }
    }
  }
}
