/*
 * Drives a report-selection window for sales orders. A list of RelatorioBase entries controls
 * which filter panels are visible. Generating a report validates the date period, fills the
 * selected entry's named parameters from the inputs and passes the entry to a new Report. Escape
 * and the Sair button hide the window instead of closing it, so one instance and its field values
 * persist between uses. F9 runs the same generate handler as the button, and both opening the
 * window and pressing Enter in the report list produce a simulated Tab that moves focus forward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Expression = System.Linq.Expressions.Expression;
using Key = System.Windows.Input.Key;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using KeyEventHandler = System.Windows.Input.KeyEventHandler;

namespace Dalvatec.Movimento.PedidoVenda.Relatorios
{
    /// <summary>
    ///     Lógica interna para RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Backs the selection list. The handlers below map list positions 0 to 3 to fixed filter
        /// layouts and parameter names, so the order of entries in this list decides which
        /// parameters each report receives.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        /// <summary>
        ///     Inicializa uma nova instancia de <see cref="RelatorioWindow" />.
        /// </summary>
        public RelatorioWindow()
        {
            InitializeComponent();
            Relatorios = new List<RelatorioBase>();
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            // The default period runs from the first day of the current month to today; on the
            // 17th, for example, the fields show the 1st and the 17th in short-date format.
            dataInicialTextBox.Text = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
            clienteComboBox.SelectedIndex = 0;
            // Sends an operating-system Tab key-down so focus advances as if the user had pressed
            // Tab.
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Index 0 shows the client and period filters, 1 shows salesperson and period, and 2
            // shows only the sales-number panel. Any other index, including -1 when nothing is
            // selected, leaves the panels as they were, and naoFiltrosLabel is collapsed in every
            // handled case.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    FuncionarioStackPanel.Visibility = Visibility.Collapsed;
                    ClienteStackPanel.Visibility = Visibility.Visible;
                    naoFiltrosLabel.Visibility = Visibility.Collapsed;
                    VendasStackPanel.Visibility = Visibility.Collapsed;
                    periodoStackPanel.Visibility = Visibility.Visible;
                    break;
                case 1:
                    FuncionarioStackPanel.Visibility = Visibility.Visible;
                    ClienteStackPanel.Visibility = Visibility.Collapsed;
                    naoFiltrosLabel.Visibility = Visibility.Collapsed;
                    VendasStackPanel.Visibility = Visibility.Collapsed;
                    periodoStackPanel.Visibility = Visibility.Visible;
                    break;
                case 2:
                    FuncionarioStackPanel.Visibility = Visibility.Collapsed;
                    ClienteStackPanel.Visibility = Visibility.Collapsed;
                    naoFiltrosLabel.Visibility = Visibility.Collapsed;
                    VendasStackPanel.Visibility = Visibility.Visible;
                    periodoStackPanel.Visibility = Visibility.Collapsed;
                    break;
                default:
                    break;
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // The finally block hides the loading image on every exit, including the early returns
            // after a validation message.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            try
            {

            var relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var report = relatorio == null ? null : relatorio.ClasseRelatorio;

            // Covers both no selection and a selected entry whose ClasseRelatorio is null.
            if (report == null)
            {
                MensagemAlerta.Exibe("Nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
                return;
            }

            // Clearing first keeps values from an earlier run of the same entry, such as a client
            // code, out of this one.
            relatorio.Parametros.Clear();

            // Yields 0 when nothing is selected. Otherwise SelectedValue must parse as an int, and
            // a non-numeric value throws an exception that this method does not catch.
            var codigoCliente = clienteComboBox.SelectedIndex < 0 ? 0 : int.Parse(clienteComboBox.SelectedValue.ToString());

            DateTime dataInicial, dataFinal;

            // Both dates are validated for every report, including index 2 where the period panel
            // is collapsed, so invalid hidden dates still block generation.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe("Período inválido", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            // Date parameters receive the text as typed, not the parsed DateTime values. Index 1
            // passes the salesperson combo's displayed text, and indices 2 and 3 pass the
            // sales-number text unchecked.
            if (selecaoRelatorioListBox.SelectedIndex == 0)
            {
                relatorio.DefineParametro("codiCliente", clienteComboBox.SelectedValue);
                relatorio.DefineParametro("dataInicial", dataInicialTextBox.Text);
                relatorio.DefineParametro("dataFinal", dataFinalTextBox.Text);
            }
            else if (selecaoRelatorioListBox.SelectedIndex == 1)
            {
                relatorio.DefineParametro("CodiVendedor", funcionarioComboBox.Text);
                relatorio.DefineParametro("dataInicial", dataInicialTextBox.Text);
                relatorio.DefineParametro("dataFinal", dataFinalTextBox.Text);
            }
            else if (selecaoRelatorioListBox.SelectedIndex == 2)
            {
                relatorio.DefineParametro("CodiVenda", vendasTextBox.Text);
            }
            else if (selecaoRelatorioListBox.SelectedIndex == 3)
            {
                relatorio.DefineParametro("CodiVenda", vendasTextBox.Text);
            }

            // Builds the caption for every report. Equal dates give "Periodo: <start>", different
            // dates give "Periodo: <start> a <end>", and a nonzero client code appends "  -  " and
            // the client name shown in the combo.
            string filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();
            filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
            filtroRelatorio += codigoCliente == 0 ? "" : "  -  " + clienteComboBox.Text;
            relatorio.DefineParametro("filtroRelatorio", filtroRelatorio);
            new Report(relatorio, exibeRelatorio: true);
            }
            finally
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hiding keeps the instance alive, so the filters survive until the window is
                // shown again. Marking the key handled stops it from reaching the focused control.
                Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // Passing null sender and arguments works because the handler reads neither.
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
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is swallowed and replaced by a simulated Tab, so it moves focus to the next
            // field instead of acting on the list.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
