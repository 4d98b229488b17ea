/*
 * Builds an EFD ICMS/IPI text file for the logged-in company over a period taken either from the
 * month and year combos or from a typed start date. ExecutaAcao checks the inputs, the issuer
 * record, the shared folder and the accountant record, then prepares the output folder and file
 * name. It warns about notes flagged for a later SPED period and lets the user cancel. Generation
 * then runs on a BackgroundWorker through GeradorEfdIcmsIpi, guarded by its static
 * ProcessoEmAndamento flag. Progress goes to the owner window's status text, and completion shows
 * success, a message or an exception.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.SpedFiscal.EfdIcmsIpi
{
  public partial class JanelaEfdIcmsIpi
  {
    public JanelaEfdIcmsIpi()
    {
      InitializeComponent();

      // Month - 2 selects the item two positions before the current month number; in January this
      // is -1, which leaves nothing selected, so ExecutaAcao stops with the month alert.
      mesComboBox.SelectedIndex = DateTime.Today.Month - 2;
      anoComboBox.SelectedIndex = 0;
    }

    private void fecharButton_OnClick(object sender, RoutedEventArgs e)
    {
      Close();
    }

    public void ExecutaAcao()
    {
      var horaInicio = DateTime.Now;

      if(mesComboBox.SelectedValue == null)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O MÊS não foi selecionado corretamente.",CorFundo.Vermelha,0);
        mesComboBox.Focus();
        return;
      }

      if(anoComboBox.SelectedValue == null)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O ANO não foi selecionado corretamente.",CorFundo.Vermelha,0);
        anoComboBox.Focus();
        return;
      }      

      // Both values are parsed as integers and only used to build the period when the month combo
      // is visible.
      int mes = Int32.Parse(mesComboBox.SelectedValue.ToString());
      int ano = Int32.Parse(anoComboBox.SelectedValue.ToString());
      
      //------------------------------------------------------------------------------------
      var contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
      // Checking with Any first means the First call further down always finds a matching issuer
      // row.
      var emissorNf = contexto.fiscal_emissor_nf.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
      if (!emissorNf)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Para gerar o arquivo do Sped Fiscal, a empresa " + Login.EmpresaRegistrada.nome_razao_social + " deve estar cadastrada como emissora NFe / Sped.", CorFundo.Vermelha, 0);
        return;
      }

      //------------------------------------------------------------------------------------
      var parametroPastaComuns = Login.PastaArquivosComunsValrazo;
      if (string.IsNullOrEmpty(parametroPastaComuns))
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Pasta p/ Gravação de Arquivos Comuns Valrazo ainda não foi definida !", CorFundo.Laranja, 0);
        return;
      }

      //------------------------------------------------------------------------------------
      string caminhoGeral = Path.Combine(parametroPastaComuns, @"Efd");
      var emissorDFe = contexto.fiscal_emissor_nf.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
      // Takes the first accountant row, or null when the table is empty, which stops the run.
      var contabilista = contexto.fiscal_contabilista.Any() ? contexto.fiscal_contabilista.FirstOrDefault() : null;

      if (contabilista == null)
      {
        MensagemAlerta.Exibe("Opa! Falta cadastrar o Contabilista responsável pelas informações do Sped Fiscal !", CorFundo.Laranja, 0);
        return;
      }
      var nomePasta = emissorDFe.sistema_empresa.nume_cnpj;
      // Accents are removed and every invalid file-name character becomes a split point rejoined
      // with underscores, so a name like "A/B Ltda" becomes "A_B Ltda".
      var empNomePasta = string.Join("_", TrataString.RemoveAcentos(Login.EmpresaRegistrada.nome_razao_social).Split(Path.GetInvalidFileNameChars()));

      //------------------------------------------------------------------------------------
      var tipoArquivo = arquivoRetificacao.IsChecked.Value ? 1 : 0;

      //------------------------------------------------------------------------------------
      string caminho = Path.Combine(caminhoGeral, nomePasta);
      try
      {
        // The Efd folder is created before the CNPJ subfolder; any failure in either reports the
        // subfolder path and aborts.
        if (!Directory.Exists(caminhoGeral))
          Directory.CreateDirectory(caminhoGeral);
        if (!Directory.Exists(caminho))
          Directory.CreateDirectory(caminho);
      }
      catch (Exception)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não consegui acessar a Pasta: \n" + caminho, CorFundo.Laranja, 0);
        return;
      }

      //------------------------------------------------------------------------------------
      var gerarSemMovimento = arquivoSemMovimento.IsChecked.Value;
      // Takes the first three letters of the month text in upper case, so the text needs at least
      // three characters; "Março" with tipoArquivo 0 gives "Sped_EFD_IcmsIpi_Original_MAR_"
      // followed by the year, company name and ".TXT".
      var arquivo = "Sped_EFD_IcmsIpi_" + (tipoArquivo == 1 ? "Retificador_" : "Original_") + mesComboBox.Text.Substring(0, 3).ToUpper() + "_" + anoComboBox.Text + "-" + empNomePasta + ".TXT";
      var arquivoTxt = Path.Combine(caminho, arquivo);

      DateTime dataInicioEfd, dataFinalEfd;
      // If the text does not parse, the start stays DateTime.MinValue, and the end equals the
      // start, giving a single-day period.
      DateTime.TryParse(dataInicialTextBox.Text, out dataInicioEfd);

      dataFinalEfd = dataInicioEfd;

      if (mesComboBox.Visibility == Visibility.Visible)
      {
        // A visible month combo overrides the typed date with the whole month; for mes 2 in a leap
        // year the period runs from day 1 to day 29.
        dataInicioEfd = new DateTime(ano, mes, 1);
        dataFinalEfd = new DateTime(ano, mes, DateTime.DaysInMonth(dataInicioEfd.Year, dataInicioEfd.Month));
      }

      // Selects the company's notes dated inside the period whose data_sped falls after its end. A
      // note counts when its type is "T" or when its situ_nfe text appears anywhere inside the
      // literal string.
      var nfeSemEnvioPlanilha = contexto.fiscal_nfe.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                                                                     && p.data_sped > dataFinalEfd
                                                                     && p.ide_dSaiEnt >= dataInicioEfd
                                                                     && p.ide_dSaiEnt <= dataFinalEfd
                                                                     && (p.tipo_nfe_entrada_saida == "T" || "TRANSMITIDA_CANCELADA_INUTILIZADA".Contains(p.situ_nfe))).AsNoTracking().ToList();
      if (nfeSemEnvioPlanilha.Any())
      {
        string msg = "Notas Fiscais Entrada/Saída marcadas como EXTEMPORÂNEAS p/ MÊS SEGUINTE:\n";
        foreach (var nfe1 in nfeSemEnvioPlanilha)
        {
          // The date filter in the query only matches rows where ide_dSaiEnt has a value, so
          // .Value here has one.
          msg += nfe1.ide_nNF + (nfe1.tipo_nfe_entrada_saida == "S" ? " Saída " : " Entrada ") + nfe1.ide_dSaiEnt.Value.ToShortDateString() + "  -  ";
        }
        if (MensagemAlerta.Pergunta(msg + "\nQuer mesmo gerar o Sped sem as NF acima ?", CorFundo.Azul, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
          return;
      }

      // The flag is static, so it blocks a run from any window instance; in this method it is
      // reset only when generation fails.
      if (GeradorEfdIcmsIpi.ProcessoEmAndamento)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe uma Geração de Sped em andamento. Aguarde seu término e tente novamente.", CorFundo.Laranja, 0);
        return;
      }

      var geradorEfdIcmsIpi = new GeradorEfdIcmsIpi();
      var geracaoWorker = new BackgroundWorker();
      geracaoWorker.WorkerReportsProgress = true;
      geracaoWorker.DoWork += (o, args) =>
      {    
        // Each change of the generator's current task is reported with its text as UserState,
        // which ProgressChanged handles on the UI thread.
        geradorEfdIcmsIpi.TarefaAtualModificada += (o, args) => geracaoWorker.ReportProgress(0, geradorEfdIcmsIpi.TarefaAtual);

        var retornoGeracao = geradorEfdIcmsIpi.ExecutaGeracaoEfd(arquivoTxt, tipoArquivo, gerarSemMovimento, dataInicioEfd, dataFinalEfd, contexto);
        if (retornoGeracao == "Sucesso")
          args.Result = true;
        else
        {
          // The result gets MensagemRetorno when it is non-empty, otherwise ErroOcorrido,
          // otherwise the returned text; the completion handler tells these apart by type.
          args.Result = string.IsNullOrEmpty(geradorEfdIcmsIpi.MensagemRetorno) 
            ? (object)geradorEfdIcmsIpi.ErroOcorrido ?? retornoGeracao 
            : geradorEfdIcmsIpi.MensagemRetorno;
          GeradorEfdIcmsIpi.ProcessoEmAndamento = false;
        }
      };
      // Assumes the owner window is a Principal and shows each task text in its status.
      geracaoWorker.ProgressChanged += (o, args) => { (Owner as Principal).StatusAtual = args.UserState.ToString(); };
      geracaoWorker.RunWorkerCompleted += (o, args) =>
      {
        GerenciadorMemoria.LimpaLixo();
        
        (Owner as Principal).StatusAtual = "";        
        
        // A bool means success; a string is shown as a warning.
        if (args.Result is bool)
        {
          var tempoGeracao = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
          MensagemAlerta.Exibe(arquivoTxt + "\nGravado com sucesso em " + tempoGeracao + ".", CorFundo.Verde, 0);
        }
        else if (args.Result is string)
          MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Laranja, 0);
        else
        {
          // Any other result is cast to Exception for display.
          ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o SPED ICMS/IPI.", null, (Exception) args.Result, false);
        }
      };
      // The worker starts and this method returns at once, so confirmaButton_OnClick closes the
      // window while generation goes on.
      geracaoWorker.RunWorkerAsync();
    }

    private void GeracaoArquivoSpedIcmsIpi_OnDeactivated(object sender, EventArgs e)
    {
      // Restores the owner's full opacity, which Activated dims to 0.3.
      Owner.Opacity = 1;
    }

    private void confirmaButton_OnClick(object sender, RoutedEventArgs e)
    {
      ExecutaAcao();
      Close();
    }

    private void GeracaoArquivoSpedIcmsIpi_Activated(object sender, EventArgs e)
    {
      Owner.Opacity = 0.3;
      mesComboBox.Focus();
    }

    private void mesComboBox_GotFocus(object sender, RoutedEventArgs e)
    {
      labelStatus.Content = "Indique as condições para geração do Sped Icms/Ipi...";
      carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
    }

    private void dataInicialTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      DateTime dateTest;
      DateTime.TryParse(dataInicialTextBox.Text, out dateTest);
      // A parseable date hides the combos, so ExecutaAcao uses the typed date as a single-day
      // period; otherwise the combos are shown again and the month range applies.
      if (dateTest != DateTime.MinValue)
      {
        mesComboBox.Visibility = Visibility.Hidden;
        anoComboBox.Visibility = Visibility.Hidden;
        confirmarButton.Focus();
      }
      else
      {
        mesComboBox.Visibility = Visibility.Visible;
        anoComboBox.Visibility = Visibility.Visible;
        mesComboBox.Focus();
      }
    }
  }
}
