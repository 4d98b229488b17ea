using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium.Controles;

namespace Titanium.Cadastro.VendedoresRepresentantes.Relatorios
{
    /// <summary>
    /// Relatórios da lista, como os das telas vizinhas: F9 gera o selecionado, Esc fecha
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();
            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Vendedores e Representantes - Sintético", "Lista o nome e telefones dos vendedores e representantes, por ordem alfabética.", new VendedoresRepresentantesSintetico(), false)
            };
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
        }

        public void GerarRelatorio(RelatorioBase relatorio, bool exibeRelatorio)
        {
            relatorio.Parametros.Clear();
            new Report(relatorio, exibeRelatorio);
        }

        public void relatorioButton_OnClick(object sender, RoutedEventArgs e)
        {
            var relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            if (relatorio == null || relatorio.ClasseRelatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.CINZA, 0);
                return;
            }
            GerarRelatorio(relatorio, true);
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Close();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
                relatorioButton_OnClick(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
