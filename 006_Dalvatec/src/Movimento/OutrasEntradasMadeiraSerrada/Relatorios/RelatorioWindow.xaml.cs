/*
 * Lets the user choose a report, set client and period filters, and open it. Changing the
 * selection switches which filter panels are visible. Generating validates the dates, refreshes
 * the report's parameters and hands it to the Titanium Report viewer. Escape hides the window
 * instead of closing it, F9 generates, and simulated Tab presses move focus on load and on Enter
 * in the report list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;
using Label = System.Windows.Controls.Label;

namespace Dalvatec.Movimento.OutrasEntradasMadeiraSerrada.Relatorios
{
    public partial class RelatorioWindow : Window
    {
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();
            // Relatorios starts empty; the list box shows whatever RelatorioBase entries are added
            // to this list.
            Relatorios = new List<RelatorioBase>();
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            // The default period runs from the first day of the current month up to today.
            dataInicialTextBox.Text = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();

            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
            clienteComboBox.SelectedIndex = 0;

            // Simulates a Tab key press so focus moves to the next control when the window opens.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Index 0 shows the client and period filters, 1 hides both, and 2 shows the period
            // only; any other index leaves visibility as it was.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    ClienteStackPanel.Visibility = Visibility.Visible;
                    naoFiltrosLabel.Visibility = Visibility.Hidden;
                    periodoStackPanel.Visibility = Visibility.Visible;
                    break;

                case 1:
                    ClienteStackPanel.Visibility = Visibility.Hidden;
                    naoFiltrosLabel.Visibility = Visibility.Hidden;
                    periodoStackPanel.Visibility = Visibility.Hidden;
                    break;

                case 2:
                    ClienteStackPanel.Visibility = Visibility.Hidden;
                    naoFiltrosLabel.Visibility = Visibility.Hidden;
                    periodoStackPanel.Visibility = Visibility.Visible;
                    break;
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // The loading image is hidden in finally, so it also disappears on early returns and
            // exceptions.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            try
            {
            var relatorioEscolhido = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var relatorioParaExibir = relatorioEscolhido?.ClasseRelatorio;

            if (relatorioParaExibir == null)
            {
                MensagemAlerta.Exibe("Nenhum relatório válido foi selecionado.");
                return;
            }

            // Cleared first so parameters from a previous run do not carry over.
            relatorioEscolhido.Parametros.Clear();
            // With no selection the code is 0; otherwise SelectedValue must parse as an int, or
            // int.Parse throws.
            var codiCliente = clienteComboBox.SelectedIndex < 0 ? 0 : int.Parse(clienteComboBox.SelectedValue.ToString());


            // Dates are validated for every report, even when the period panel is hidden.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DateTime dataInicial) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out DateTime dataFinal))
            {
                MensagemAlerta.Exibe("Período inválido");
                dataInicialTextBox.Focus();
                return;
            }

            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final");
                dataInicialTextBox.Focus();
                return;
            }

            // Only the first report gets client and date parameters, passed as the raw selected
            // value and the text-box text.
            if (selecaoRelatorioListBox.SelectedIndex == 0)
            {
                relatorioEscolhido.DefineParametro("codiCliente", clienteComboBox.SelectedValue);
                relatorioEscolhido.DefineParametro("dataInicial", dataInicialTextBox.Text);
                relatorioEscolhido.DefineParametro("dataFinal", dataFinalTextBox.Text);
            }


            // Example: equal dates give "Periodo: d", while different ones give "Periodo: d1 a
            // d2". A nonzero client code appends "  -  " and the combo text.
            var filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();
            filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
            filtroRelatorio += codiCliente != 0 ? "  -  " + clienteComboBox.Text : "";
            relatorioEscolhido.DefineParametro("filtroRelatorio", filtroRelatorio);
            new Titanium.Controles.Report(relatorioEscolhido, true, false, "", false, "", 1);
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
                Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // Null sender and arguments are passed; the click handler reads neither.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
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
