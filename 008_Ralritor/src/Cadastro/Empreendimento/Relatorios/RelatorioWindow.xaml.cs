/*
 * Lets the user pick and run reports for empreendimentos. One report is registered, and the list
 * starts with it selected. The report button or F9 runs the selected report with its parameters
 * cleared. Escape and the exit button hide the window instead of closing it, so the same instance
 * stays alive. Simulated Tab presses on construction, on load and on Enter in the list move
 * keyboard focus along.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Cadastro.Empreendimento.Relatorios
{
  /// <summary>
  /// Interaction logic for RelatorioWindow.xaml
  /// </summary>
  public partial class RelatorioWindow
  {
    public List<RelatorioBase> Relatorios { get; set; }
    public RelatorioWindow()
    {
      InitializeComponent();
      Relatorios = new List<RelatorioBase>();
      //Adiciona todos os relatorios.
      Relatorios.Add(new RelatorioBase("Lista o Grupo dos Produtos", "Lista os Grupos dos produtos.",
	      new EmpreendimentoImobiliario.Relatorios.EmpreendimentosImobiliarios(), false));

      selecaoRelatorioListBox.ItemsSource = Relatorios;
      selecaoRelatorioListBox.SelectedIndex = 0;
      // Sends a real Tab key press through the OS to move focus away from where it starts.
      KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
    }
    #region Gera Relatorio
    public void GerarRelatorio(RelatorioBase relatorio, bool exibeRelatorio)
    {
      // Clearing leaves the report with no parameters from any earlier run.
      relatorio.Parametros.Clear();
      // The Report is built only for its effect and the instance is not kept.
      new Report(relatorio, exibeRelatorio);
    }
    #endregion Gera Relatorio

    public void relatorioButton_Click(object sender, RoutedEventArgs e)
    {
      var relatorioSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

      var classeRelatorio = relatorioSelecionado?.ClasseRelatorio;

      // Null when nothing is selected or the selected entry has no report class. Either case only
      // shows the red alert.
      if (classeRelatorio == null)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
        return;
      }

      GerarRelatorio(relatorioSelecionado, true);


    }

    private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Escape)
      {
        Hide();
        e.Handled = true;
      }

      if (e.Key == Key.F9)
      {
        // The handler ignores its arguments, so passing null is harmless.
        this.relatorioButton_Click(null, null);
        e.Handled = true;
      }
    }
    private void sairButton_Click(object sender, RoutedEventArgs e)
    {
      Hide();
    }

    private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
    {
      KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
    }

    private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Enter)
      {
        // Enter is swallowed and replaced by a Tab press, moving focus on from the list.
        e.Handled = true;
        KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
      }
    }
  }
}
