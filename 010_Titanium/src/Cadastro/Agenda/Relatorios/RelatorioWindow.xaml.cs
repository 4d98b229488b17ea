/*
 * Offers two contact reports in a list box and generates the selected one through F9 or the
 * generate action. Before passing the selection to Report, it clears that selection's Parametros.
 * Escape or the exit button closes the window. Tab presses are simulated on load and on Enter in
 * the list box to move keyboard focus.
 */
using Titanium.Controles;
using MouseKeyboardLibrary;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using WinForms = System.Windows.Forms;

namespace Titanium.Cadastro.Agenda.Relatorios
{
    public partial class RelatorioWindow
    {
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            // The list is built once per window, so the same RelatorioBase objects are reused for
            // every generation while the window is open.
            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Contatos - Analítico", "Lista o nome e detalhes dos contatos, por ordem alfabética.",
                 new ContatosAnalitico(), false));
            Relatorios.Add(new RelatorioBase("Contatos - Sintético", "Lista o nome e telefones dos contatos, por ordem alfabética.",
                 new ContatosSintetico(), false));
            selecaoRelatorioListBox.ItemsSource = Relatorios;
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    break;
            }
        }

        /// <summary>
        /// Shows a warning when nothing is selected or the selection has no report class; else
        /// hands the report on to the viewer.
        /// </summary>
        private void GerarRelatorio(object sender, RoutedEventArgs e)
        {
            RelatorioBase relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            // The as cast yields null when nothing is selected and ?. carries that null through,
            // so one null check covers both cases.
            ReportClass reportClass = relatorio?.ClasseRelatorio;

            if (reportClass == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.",
                    CorFundo.CINZA, 0);
                return;
            }
            // Clearing the parameters avoids any left on the reused report object by an earlier
            // generation.
            relatorio.Parametros.Clear();
            new Report(relatorio, true);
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
                GerarRelatorio(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Sends a simulated Tab key-down through MouseKeyboardLibrary once the window has
            // loaded, so focus moves as if the user had pressed Tab.
            KeyboardSimulator.KeyDown(WinForms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Enter is swallowed and replaced by a simulated Tab, which moves focus out of the
                // list box to the next control.
                KeyboardSimulator.KeyDown(WinForms.Keys.Tab);
            }
        }
    }
}
