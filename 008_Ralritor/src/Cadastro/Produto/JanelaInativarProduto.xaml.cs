/*
 * Lets a user with one particular login deactivate products that have had no movement for 365
 * days, after a confirmation prompt. The confirm button calls ExecutaAcao, which runs
 * GerenciadorProdutoInativo on a BackgroundWorker and then closes the window. Progress and the
 * final outcome go to the owning Principal window's status text and to alert messages. A static
 * flag on GerenciadorProdutoInativo is checked so that a second run is not started over one
 * already in progress.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Windows;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Produto
{
  /// <summary>
  /// Interaction logic for JanelaInativarProduto.xaml
  /// </summary>
  public partial class JanelaInativarProduto
  {
    public JanelaInativarProduto()
    {
      InitializeComponent();
    }

    private void fecharButton_OnClick(object sender, RoutedEventArgs e)
    {
      Close();
    }

    public void ExecutaAcao()
    {
      // Any other login gets a yellow warning and nothing runs.
      if (Titanium.Login.UsuarioRegistrado.logi_usuario != "TPS")
      {
        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", essa operação é restrita aos Técnicos da Vetorial Software.",
                             CorFundo.Amarela);
        return;
      }

      var Contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);
      var horaInicio = DateTime.Now;
      // The cutoff is 365 days before today, not the same calendar date a year earlier, so a span
      // that includes a leap day ends one day later.
      var dataMovimento = DateTime.Today.AddDays(-365);
      if(GerenciadorProdutoInativo.ProcessoEmAndamento)
      {
        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Já existe um processo sendo executado. Aguarde seu término e tente novamente.",
                             CorFundo.Vermelha);
        return;
      }
      var gerenciadorProdutoInativo = new GerenciadorProdutoInativo();
      var geracaoWorker = new BackgroundWorker {WorkerReportsProgress = true};
      geracaoWorker.DoWork += (o, args) =>
                              {
                                // Subscribed inside DoWork, so every change of the manager's
                                // current task is reported with percent 0 and the task text as
                                // UserState. ProgressChanged then shows it as the owner's status.
                                gerenciadorProdutoInativo.TarefaAtualModificada += (o, args) => geracaoWorker.ReportProgress(0, gerenciadorProdutoInativo.TarefaAtual);
                                var resultado = gerenciadorProdutoInativo.ExecutaInativarProduto(dataMovimento, Contexto);
                                if (resultado == "Sucesso")
                                {
                                  args.Result = true;
                                  return;
                                }
                                // Anything other than "Sucesso" becomes the result: the manager's
                                // recorded error if there is one, otherwise the returned text
                                // itself. The completed handler tells these apart by type.
                                args.Result = (object)gerenciadorProdutoInativo.ErroOcorrido ?? resultado;
                                // The in-progress flag is reset here only on the non-success path.
                                GerenciadorProdutoInativo.ProcessoEmAndamento = false;
                              };
      geracaoWorker.ProgressChanged += (o, args) => (Owner as Principal).StatusAtual = args.UserState.ToString();
      geracaoWorker.RunWorkerCompleted += (o, args) =>
                                          {
                                            (Owner as Principal).StatusAtual = "";
                                            if (args.Error != null)
                                            {
                                              // An exception thrown inside DoWork arrives here
                                              // rather than in Result.
                                              ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao executar a Inativação.", null, args.Error);
                                            }
                                            else if (args.Result is bool)
                                            {
                                              // QtdeAfetados is read from the static manager state
                                              // after the run. The elapsed time is measured from
                                              // the moment ExecutaAcao started.
                                              MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", foram INATIVADOS " + GerenciadorProdutoInativo.QtdeAfetados + " Produtos em " + GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now) + ".",
                                                               CorFundo.Verde);
                                            }
                                            else if (args.Result is string)
                                            {
                                              MensagemAlerta.Exibe(args.Result.ToString(),
                                                             CorFundo.Vermelha);
                                            }
                                            else
                                            {
                                              // Any remaining result is the manager's recorded
                                              // error, cast to Exception.
                                              ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao executar a Inativação.", null, (Exception) args.Result);
                                            }
                                            GerenciadorMemoria.LimpaLixo();
                                          };
      geracaoWorker.RunWorkerAsync();
    }

    private void JanelaFechaMes_OnClosed(object sender, EventArgs e)
    {      
      Owner.Opacity = 1;
    }

    private void confirmaButton_OnClick(object sender, RoutedEventArgs e)
    {
      // The date shown is computed the same way as the cutoff in ExecutaAcao.
      var msgConfirmacao = "Confirma a Inativação de Produtos sem movimento desde " + (DateTime.Today.AddDays(-365).ToShortDateString());
      // The second button declines the operation.
      if (MensagemAlerta.Pergunta(msgConfirmacao, CorFundo.Amarela) == BotaoSelecao.Segundo)
        return;
      ExecutaAcao();
      // The window closes right away while the work continues in the background.
      Close();
    }

    private void JanelaFechaMes_Activated(object sender, EventArgs e)
    {
      // Dims the owner while this window is active; the Closed handler restores full opacity.
      Owner.Opacity = 0.3;
      carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
    }
  }
}
