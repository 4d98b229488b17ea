/*
 * Code-behind for a report selection window that sets up period and client filters, checks them
 * and launches the chosen report. The constructor binds the report list, sets the default period
 * and client list, and moves focus with a simulated Tab key. Changing the selected report shows or
 * hides filter panels by list index. Generating validates both dates, fills the report's
 * parameters and passes it to Report, while the loading image stays visible until the attempt
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows;

namespace Dalvatec.Movimento.OutrasSaidasMadeiraSerrada.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Bound as the list box's item source; starts empty in the constructor.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();
            Relatorios = new List<RelatorioBase>();
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            // Default period runs from the first day of the current month to today.
            dataInicialTextBox.Text = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();

            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
            clienteComboBox.SelectedIndex = 0;
            // A simulated Tab key press moves focus off the first control.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Index 0 shows client and period filters, 1 hides both, 2 shows only the period.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    ClienteStackPanel.Visibility = Visibility.Visible;
                    naoFiltrosLabel.Visibility = Visibility.Collapsed;
                    periodoStackPanel.Visibility = Visibility.Visible;
                    break;

                case 1:
                    ClienteStackPanel.Visibility = Visibility.Collapsed;
                    naoFiltrosLabel.Visibility = Visibility.Collapsed;
                    periodoStackPanel.Visibility = Visibility.Collapsed;
                    break;

                case 2:
                    ClienteStackPanel.Visibility = Visibility.Collapsed;
                    naoFiltrosLabel.Visibility = Visibility.Collapsed;
                    periodoStackPanel.Visibility = Visibility.Visible;
                    break;

            }
        }
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // The finally block hides this image again, also after the early return for an invalid
            // selection.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            try
            {
            var relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            // With no item selected, relatorio is null and the report class is taken as null.
            var localRelatorio = relatorio == null ? null : relatorio.ClasseRelatorio;

            if (localRelatorio == null)
            {
                MensagemAlerta.Exibe("Nenhum relatório válido foi selecionado.", CorFundo.Vermelha);
                return;
            }

            // Parameters are cleared on each run so values from an earlier run do not carry over.
            relatorio.Parametros.Clear();

            // With no client selected the code is 0, which also leaves the client name out of the
            // filter text.
            int codiCliente = clienteComboBox.SelectedIndex < 0 ? 0 : int.Parse(clienteComboBox.SelectedValue.ToString());



            DateTime dataIni, dataFin;

            // Both dates must parse; an error puts focus back on the start date and generates
            // nothing.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataIni) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFin))
            {
                MensagemAlerta.Exibe("Período inválido", CorFundo.Vermelha);
                dataInicialTextBox.Focus();
            }
            else if (dataIni > dataFin)
            {
                MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final", CorFundo.Vermelha);
                dataInicialTextBox.Focus();
            }
            else
            {
                // Only the first report receives client and date parameters; the others get just
                // the filter text.
                if (selecaoRelatorioListBox.SelectedIndex == 0)
                {
                    relatorio.DefineParametro("codiCliente", clienteComboBox.SelectedValue);
                    relatorio.DefineParametro("dataInicial", dataInicialTextBox.Text);
                    relatorio.DefineParametro("dataFinal", dataFinalTextBox.Text);
                }

                string filtroRelatorio = "Periodo: " + dataIni.ToShortDateString();
                // When both dates are equal, a single date is shown instead of a range.
                filtroRelatorio += dataIni == dataFin ? "" : " a " + dataFin.ToShortDateString();
                filtroRelatorio += codiCliente == 0 ? "" : "  -  " + clienteComboBox.Text;

                relatorio.DefineParametro("filtroRelatorio", filtroRelatorio);

                new Report(relatorio, true);
            }
            }
            finally
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hide keeps the window object alive instead of closing it.
                Hide();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
                // F9 runs the generate handler directly; its sender and event arguments are
                // unused, so nulls are passed.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is swallowed and turned into a Tab, so it moves focus out of the list.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
