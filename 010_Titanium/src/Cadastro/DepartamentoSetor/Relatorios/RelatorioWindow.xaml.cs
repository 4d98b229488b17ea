/*
 * Report-selection window for department/sector reports. It holds one entry, the company's
 * department/sector listing. The report button or F9 clears that entry's parameters and generates
 * it for display. Escape and the exit button hide the window instead of closing it, and simulated
 * Tab key presses move keyboard focus off the report list.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;

namespace Titanium.Cadastro.DepartamentoSetor.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        public List<Controles.RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();
            Relatorios = new List<Controles.RelatorioBase>();
            Relatorios.Add(new Controles.RelatorioBase("Listagem de Departamentos/Setores da Empresa"
                , "Lista os Departamentos/Setores da Empresa.", new ListagemDepartamentoSetor(), false));                            
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            // A simulated Tab moves keyboard focus forward from the list once it is filled and the
            // first entry is selected.
            KeyboardSimulator.KeyDown(Keys.Tab);
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// The same RelatorioBase instance is reused on every run, so old parameters are cleared
        /// before a new Report is built from it.
        /// </summary>
        public void GerarRelatorio(Controles.RelatorioBase relatorio, bool exibeRelatorio)
        {
            //Limpa o parâmetros anteriores do relatório
            relatorio.Parametros.Clear();
            new Controles.Report(relatorio, exibeRelatorio);
        }

        public void relatorioButton_Click(object sender, RoutedEventArgs e)
        {
            var relatoriocompleto = selecaoRelatorioListBox.SelectedItem as Controles.RelatorioBase;
            // The null-conditional covers both no selection and an entry without a report class;
            // either case shows the alert and stops.
            var relatorio = relatoriocompleto?.ClasseRelatorio;
            if (relatorio == null)
            {
                Titanium.Controles.MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", Titanium.Controles.CorFundo.CINZA);
                return;
            }
            this.GerarRelatorio(relatoriocompleto, true);
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hiding keeps the window instance and its report list for the next time it is
                // shown.
                this.Hide();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
                // Passes nulls because the click handler never reads sender or arguments.
                relatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            KeyboardSimulator.KeyDown(Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is consumed and replaced by a simulated Tab, so in the list it moves focus
            // onward instead of reaching the list.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(Keys.Tab);
            }
        }
    }
}
