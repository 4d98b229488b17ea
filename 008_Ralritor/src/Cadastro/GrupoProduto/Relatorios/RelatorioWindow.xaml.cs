using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Cadastro.GrupoProduto.Relatorios
{
    /// <summary>
    /// The report window of the product groups list (ListaGrupoProduto's TipoJanelaRelatorio),
    /// as the sections and departments lists have theirs.
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Lista os Grupos de Produtos", "Lista os grupos de produtos cadastrados.", new GrupoProduto(), false));

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        public void GerarRelatorio(RelatorioBase relatorio, bool exibeRelatorio)
        {
            relatorio.Parametros.Clear();
            new Titanium.Controles.Report(relatorio, exibeRelatorio, false);
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Hide();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
                this.relatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        public void relatorioButton_Click(object sender, RoutedEventArgs e)
        {
            RelatorioBase relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            if (relatorio?.ClasseRelatorio == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
                return;
            }
            this.GerarRelatorio(relatorio, true);
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
