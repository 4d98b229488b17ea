using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Cadastro.Aeronaves
{
  /// <summary>
  /// Report window of the aircraft list (ListaAeronaves' TipoJanelaRelatorio), in the pattern of
  /// the other register report windows.
  /// </summary>
  public partial class RelatorioWindowAsync
  {
    public List<RelatorioBase> Relatorios { get; set; }

    public RelatorioWindowAsync()
    {
      InitializeComponent();
      Relatorios = new List<RelatorioBase>
      {
        new RelatorioBase("Lista de Aeronaves", "Lista das Aeronaves cadastradas.", new Relatorios.ListaDeAeronaves(), false)
      };
      selecaoRelatorioListBox.ItemsSource = Relatorios;
      selecaoRelatorioListBox.SelectedIndex = 0;
    }

    public void relatorioButton_Click(object sender, RoutedEventArgs e)
    {
      var relatorioSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
      if (relatorioSelecionado == null || relatorioSelecionado.ClasseRelatorio == null)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
        return;
      }
      relatorioSelecionado.Parametros.Clear();
      new Report(relatorioSelecionado, true);
    }

    private void sairButton_Click(object sender, RoutedEventArgs e)
    {
      Hide();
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
        relatorioButton_Click(null, null);
        e.Handled = true;
      }
    }
  }
}
