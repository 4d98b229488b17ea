/*
 * Lets the user pick a month and year and generates a SIMP text file for the logged-in company,
 * optionally merging in two branch text files chosen through file dialogs. Activation dims the
 * owner window, and deactivation restores it. Confirming runs ExecutaAcao, which checks the
 * inputs, creates the output folder under the common files folder, builds the file name and hands
 * the period and paths to GeradorTxtIntegracao on a BackgroundWorker. Generator progress is shown
 * in the owner's StatusAtual, and the completion handler reports success, a returned message or an
 * exception, along with the elapsed time.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Windows = System.Windows;
using Forms = System.Windows.Forms;

namespace Ralritor.Movimento.ExportacaoTxtIntegracao
{
  /// <summary>
  /// Lógica interna para ExportacaoTxtSimp.xaml
  /// </summary>
  public partial class ExportacaoTxtSimp : Windows.Window
  {
    public ExportacaoTxtSimp()
    {
      this.InitializeComponent();
      // The index is the current month minus 2, so in March (3) it is 1. In January it is -1,
      // which leaves nothing selected, and the null check in ExecutaAcao then stops the export
      // until a month is chosen.
      mesComboBox.SelectedIndex = DateTime.Today.Month - 2;
      anoComboBox.SelectedIndex = 0;
    }

    private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

    private void Window_OnDeactivated(object sender, EventArgs e)
    {
      Owner.Opacity = 1;
    }

    private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
    {
      this.ExecutaAcao();
      // Close runs even when ExecutaAcao returns early on a failed check, so any rejected input
      // also closes the window.
      this.Close();
    }

    private void window_Activated(object sender, EventArgs e)
    {
      Owner.Opacity = 0.3;

      // Both branch file pickers are shown only when the company parameter is exactly "S".
      // ExecutaAcao uses this visibility to decide whether to check that the two branch files
      // differ.
      arquivoFilial1StackPanel.Visibility = arquivoFilial2StackPanel.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CONSOLIDAR_MOVIMENTO_DAS_FILIAIS_NO_SIMP_SN) == "S" ? Visibility.Visible : Visibility.Collapsed;

      mesComboBox.Focus();
    }

    private void mesComboBox_GotFocus(object sender, RoutedEventArgs e)
    {
      labelStatus.Content = "Indique as condições para geração do Sped Contribuições...";
      carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
    }


    public void ExecutaAcao()
    {
      using (var contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
      {
      }

      DateTime horaInicio = DateTime.Now;

      if (mesComboBox.SelectedValue == null)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O MÊS não foi selecionado corretamente.", CorFundo.Alerta);
        mesComboBox.Focus();
        return;
      }

      if (anoComboBox.SelectedValue == null)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O ANO não foi selecionado corretamente.", CorFundo.Alerta);
        anoComboBox.Focus();
        return;
      }
      
      int mes = int.Parse(mesComboBox.SelectedValue.ToString());
      int ano = int.Parse(anoComboBox.SelectedValue.ToString());

      // When the common folder is not set, this yields "" so that the next check can stop the
      // export.
      string pastaArquivosComuns = string.IsNullOrEmpty(Login.PastaArquivosComunsValrazo) ? "" : Path.Combine(Login.PastaArquivosComunsValrazo, "Simp");

      if (string.IsNullOrEmpty(pastaArquivosComuns))
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Pasta p/ Gravação de Arquivos Comuns Valrazo ainda não foi definida !", CorFundo.Exclamacao);
        return;
      }
      string pastaRaizEmpresa = "";
      // The company folder is named after the CNPJ as stored. Only when it is empty is the state
      // registration used instead, reduced to its digits. Without either, the window closes.
      if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj))
          pastaRaizEmpresa = Login.EmpresaRegistrada.nume_cnpj;
      else if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_inscricao_estadual))
          pastaRaizEmpresa = TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_inscricao_estadual);
      else
      {
          MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", falta informar o CNPJ ou Inscrição Estadual no Cadastro da Empresa.", CorFundo.Exclamacao);
          Close();
          return;
      }
      string empresaAcento = TrataString.RemoveAcentos(Login.EmpresaRegistrada.nome_razao_social, null);
      string pastaEmpresaMes = Path.Combine(pastaArquivosComuns, pastaRaizEmpresa);

      try
      {
        // An error creating either folder is reported with the company folder path, even when it
        // was the base folder that failed.
        if (!Directory.Exists(pastaArquivosComuns))
          Directory.CreateDirectory(pastaArquivosComuns);

        if (!Directory.Exists(pastaEmpresaMes))
          Directory.CreateDirectory(pastaEmpresaMes);
      }
      catch (Exception)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não consegui acessar a Pasta: \n" + pastaEmpresaMes, CorFundo.Exclamacao);
        return;
      }

      // Two empty boxes also count as equal, so a consolidation needs two different files to be
      // chosen.
      if (arquivoFilial1StackPanel.Visibility == Visibility.Visible)
        if (arquivoTxt1ConsolidarTextBox.Text == arquivoTxt2ConsolidarTextBox.Text)
        {
          MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", você escolheu o mesmo arquivo para as 2 FILIAIS.", CorFundo.Exclamacao);
          return;
        }

    // The name uses the first three letters of the month, in upper case, plus the year, the CNPJ
    // digits and the company name without accents, for example SIMP_MAR_2024_<cnpj>_<name>.TXT.
    // Characters not allowed in file names are replaced in the company name before it becomes part of the path.
    string arquivoTexto = "SIMP_" + mesComboBox.Text.Substring(0, 3).ToUpper() + "_" + anoComboBox.Text + "_" +
                              TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_cnpj) + "_" + string.Join("_", empresaAcento.Split(Path.GetInvalidFileNameChars())) + ".TXT";

      string arquivoTxt = Path.Combine(pastaEmpresaMes, arquivoTexto);

      // This is an exact string comparison, so the same file written with a different path form is
      // not caught.
      if (arquivoTxt == arquivoTxt1ConsolidarTextBox.Text ||
          arquivoTxt == arquivoTxt2ConsolidarTextBox.Text)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", você escolheu o mesmo arquivo da MATRIZ para consolidar em, pelo menos, uma das FILIAIS.", CorFundo.Exclamacao);
        return;
      }

      DateTime dataInicial = new DateTime(ano, mes, 1);
      // For February 2024 the range runs from the 1st to the 29th.
      DateTime dataFinal = new DateTime(ano, mes, DateTime.DaysInMonth(dataInicial.Year, dataInicial.Month));

      // ProcessoEmAndamento is a static flag shared with the generator. Here it blocks a second
      // run, and it is reset on a failed run.
      if (GeradorTxtIntegracao.ProcessoEmAndamento)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe uma Geração do Txt em andamento. Aguarde o término e tente novamente.", CorFundo.Exclamacao);
        return;
      }

      // The box texts are copied into locals because DoWork runs off the UI thread, where the
      // controls must not be read.
      string arquivoFilial1 = arquivoTxt1ConsolidarTextBox.Text;
      string arquivoFilial2 = arquivoTxt2ConsolidarTextBox.Text;

      GeradorTxtIntegracao geradorTxt = new GeradorTxtIntegracao();

      BackgroundWorker geracaoWorker = new BackgroundWorker();
      geracaoWorker.WorkerReportsProgress = true;
      geracaoWorker.DoWork += (o, args) =>
      {
        // Each change of the generator's current task is passed on as the progress user state.
        // BackgroundWorker raises ProgressChanged on the UI thread, where it updates the owner's
        // status.
        geradorTxt.TarefaAtualModificada += (o, args) =>
          geracaoWorker.ReportProgress(0, geradorTxt.TarefaAtual);

        // Only the exact string "Sucesso" counts as success.
        string retorno = geradorTxt.ExecutaGeracaoSimp(arquivoTxt, dataInicial, dataFinal, arquivoFilial1, arquivoFilial2);
        if (retorno == "Sucesso")
          args.Result = true;
        else
        {
          // When ErroOcorrido is set, that exception becomes the result. Otherwise the returned
          // text is used. RunWorkerCompleted tells the two apart by type.
          args.Result = (object)geradorTxt.ErroOcorrido ?? retorno;
          GeradorTxtIntegracao.ProcessoEmAndamento = false;
        }
      };

      geracaoWorker.ProgressChanged += (o, args) =>
      {
        (Owner as Titanium.Principal).StatusAtual = args.UserState.ToString();
      };

      geracaoWorker.RunWorkerCompleted += (o, args) =>
      {
        // The status is cleared whatever the outcome. A bool result means success, a string is a
        // message, and anything else is cast to Exception.
        GerenciadorMemoria.LimpaLixo();
        (Owner as Titanium.Principal).StatusAtual = "";

        string tempoGasto = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);

        if (args.Result is bool)
          MensagemAlerta.Exibe(arquivoTxt + "\nGravado com sucesso em " + tempoGasto + ".", CorFundo.OK);
        else if (args.Result is string)
          MensagemAlerta.Exibe(args.Result.ToString() + "\n Tempo decorrido:" + tempoGasto, CorFundo.Exclamacao);
        else
         ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao Exportar lançamentos p/ o SCANC CTB.", null, (Exception)args.Result, false);
      };

      geracaoWorker.RunWorkerAsync();
    }

    private void seleciona1Button_OnClick(object sender, RoutedEventArgs e)
    {
      Forms.FileDialog fd = new Forms.OpenFileDialog();
      // The filter only offers .txt files, and the chosen path is stored as it is for
      // consolidation.
      fd.Filter = "txt do SIMP | *.txt";
      fd.Title = "Selecione o Arquivo TXT da Filial para importar...";

      if (fd.ShowDialog() != Forms.DialogResult.OK)
        return;

      arquivoTxt1ConsolidarTextBox.Text = fd.FileName;
    }

    private void selecionar2Button_Click(object sender, RoutedEventArgs e)
    {
      Forms.FileDialog fd = new Forms.OpenFileDialog();
      fd.Filter = "txt do SIMP | *.txt";
      fd.Title = "Selecione o Arquivo TXT da Filial para importar...";

      if (fd.ShowDialog() != Forms.DialogResult.OK)
        return;

      arquivoTxt2ConsolidarTextBox.Text = fd.FileName;
    }
  }
}
