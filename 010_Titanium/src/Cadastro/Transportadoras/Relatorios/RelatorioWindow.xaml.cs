/*
 * Lets the user pick a transporter report from a list and generate it. The constructor fills
 * Relatorios with one entry, the synthetic listing backed by TransportadorasSintetico, then
 * selects it and moves focus with a simulated Tab key. The button or F9 checks the selection and
 * calls GerarRelatorio. Escape and the exit button only hide the window.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using MahApps.Metro.Controls.Dialogs;
using MouseKeyboardLibrary;
using Titanium.Controles;
using ReportDocument = CrystalDecisions.CrystalReports.Engine.ReportDocument;

namespace Titanium.Cadastro.Transportadoras.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();
            
            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Transportadoras - Sintético", "Lista o nome e telefones das transportadoras, por ordem alfabética.", new TransportadorasSintetico(), false)
            };

            // Atribui a Lista de Relatórios ao Listbox correspondente na Tela de Relatórios.
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            // The simulated Tab press moves keyboard focus on from the list; the same press is
            // sent again on Loaded and when Enter is pressed in the list.
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }
        
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
           
        }

        public void GerarRelatorio(RelatorioBase relatorio, bool exibeRelatorio)
        {
            // Parameters are cleared before each run so values from an earlier generation are not
            // carried into the new one; the Report instance created next is not stored anywhere.
            relatorio.Parametros.Clear();
            var relatorios = new Report(relatorio, exibeRelatorio);
        }
        public void relatorioButton_OnClick(object sender, RoutedEventArgs e)
        {
            var visualizacao = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var classeRelatorio = visualizacao?.ClasseRelatorio;
            // Both a missing selection and an entry without a report class end here with an alert.
            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.CINZA, 0);
                return;
            }
            GerarRelatorio(visualizacao, true);
        }
        
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hide keeps the window instance alive, so it can be shown again with its list and
                // selection intact.
                Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // The click handler reads neither argument, so null is passed for both.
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
