/*
 * Lets the user pick a cost-centre report and generate it for display, with F9 or the report
 * button. Esc or the exit button only hides the window. The list holds one entry, the listing,
 * built with a new ListagemCentroDeCustos. Focus moves by sending Tab key presses: after
 * construction, on load and when Enter is pressed in the list. Generation clears the report's
 * parameters before handing it to Controles.Report.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium.Controles;

namespace Titanium.Cadastro.CentroDeCustos.Relatorios
{
    /// <summary>
    /// Interação lógica para RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        /// <summary>
        /// Relatórios disponíveis para seleção nesta janela.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();
            
            Relatorios = new List<RelatorioBase>();
            // Index 0 of this list is the entry selecaoRelatorioListBox_SelectionChanged checks to
            // show naoFiltrosLabel.
            Relatorios.Add(new RelatorioBase("Listagem - Centros de Custo", "Lista sinteticamente os centros de custo cadastrados.", new ListagemCentroDeCustos(), false));

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            
            // Sends a Tab key press so keyboard focus moves to the next control;
            // RelatorioWindow_OnLoaded sends another once the window has loaded.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Verificação local de qual relatorio foi selecionado
            int indiceRelatorioSelecionado = selecaoRelatorioListBox.SelectedIndex;
            if (indiceRelatorioSelecionado == 0)
                naoFiltrosLabel.Visibility = Visibility.Visible;
        }
        #region Impressão de Relatório
        /// <summary>
        /// Método que gera o relatório.
        /// </summary>
        /// <param name="relatorio">O Relatório em questão.</param>
        /// <param name="exibeRelatorio">Se o relatorios é exibido ou salvo em documento.</param>
        public void GerarRelatorio(RelatorioBase relatorio, bool exibeRelatorio)
        {
            // sempre limpa os filtros antes de gerar um novo relatorio
            relatorio.Parametros.Clear();

            // The created Report is not stored. The arguments after exibeRelatorio are the same
            // for every report in this window.
            new Controles.Report(relatorio, exibeRelatorio, false, "", false, "", 1);
        }
        #endregion

        #region Eventos botoes
        public void relatorioButton_OnClick(object sender, RoutedEventArgs e)
        {
            // faz o filtro dos parametros com os valores individuais de cada filtro.
            RelatorioBase relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            // A null class covers two cases: no entry is selected, or the selected entry has no
            // report class.
            CrystalDecisions.CrystalReports.Engine.ReportClass classeRelatorio = relatorio != null ? relatorio.ClasseRelatorio : null;

            if (classeRelatorio == null)
            {
                Titanium.Controles.MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", Controles.CorFundo.CINZA, 0);
                return;
            }
            GerarRelatorio(relatorio, true);
        }
        #endregion

        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hide keeps the window object alive instead of closing it.
                Hide();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
                // Reuses the button handler, which reads neither sender nor e, so null is passed
                // for both.
                relatorioButton_OnClick(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_OnClick(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key != Key.Return)
                return;

            // Enter is consumed and replaced by a Tab, so focus leaves the list instead of the key
            // reaching it.
            e.Handled = true;
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }
    }
}
