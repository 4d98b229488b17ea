/*
 * Lets the user pick a report from Relatorios, set a period and a client, and open it. Choosing a
 * report toggles which filter panels show. Generating validates the dates, clears and refills the
 * report's parameters and passes it to Titanium.Controles.Report, with a loading image shown
 * meanwhile. Escape hides the window, F9 generates, and simulated Tab presses move keyboard focus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Utilitarios;
using Window = System.Windows.Window;

namespace Dalvatec.Movimento.SaidasRefilamentoMadeiraSerrada.Relatorios
{
    public partial class RelatorioWindow : Window
    {
        public List<Titanium.Controles.RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            // Relatorios starts empty and is the list box's item source.
            Relatorios = new List<Titanium.Controles.RelatorioBase>();
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            // The period defaults to the first day of the current month through today.
            dataInicialTextBox.Text = new DateTime(DateTime.Today.Year, DateTime.Today.Month ,1).ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();

            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS")
                .ListaItens;
            clienteComboBox.SelectedIndex = 0;
            // Sends a simulated Tab key-down so that focus moves past the first control.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Index 0 shows the client and period filters, 1 hides both, and 2 shows only the
            // period. naoFiltrosLabel stays collapsed in each case, and other indexes change
            // nothing.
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

        /// <summary>
        /// Uses neither sender nor e, so the F9 handler calls it with nulls. The finally block
        /// hides the loading image on every exit, including the early returns.
        /// </summary>
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            try
            {
            var relatorio = selecaoRelatorioListBox.SelectedItem as Titanium.Controles.RelatorioBase;
            var classRelatorio = relatorio?.ClasseRelatorio;

            if (classRelatorio == null)
            {
                Titanium.Controles.MensagemAlerta.Exibe("Nenhum relatório válido foi selecionado.", Titanium.Controles.CorFundo.Vermelho);
                return;
            }

            // Clears parameters left from an earlier run before the new ones are set.
            relatorio.Parametros.Clear();

            // With no client selected the code is 0; otherwise the text of SelectedValue is
            // parsed, and int.Parse throws if it is not an integer.
            var codiCliente = clienteComboBox.SelectedIndex < 0 ? 0 : int.Parse(clienteComboBox.SelectedValue.ToString());

            DateTime dataInicial;
            DateTime dataFinal;
            // Both texts must parse as dates; on failure an alert shows and focus returns to the
            // start date.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                Titanium.Controles.MensagemAlerta.Exibe("Período inválido", Titanium.Controles.CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            // Equal dates pass, and only a start later than the end is rejected.
            if (dataInicial > dataFinal)
            {
                Titanium.Controles.MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final", Titanium.Controles.CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            // Only the first report gets the client and date parameters, passed as the raw text
            // box strings.
            if (selecaoRelatorioListBox.SelectedIndex == 0)
            {
                relatorio.DefineParametro("codiCliente", clienteComboBox.SelectedValue);
                relatorio.DefineParametro("dataInicial", dataInicialTextBox.Text);
                relatorio.DefineParametro("dataFinal", dataFinalTextBox.Text);
            }

            // The filter caption shows one date when start equals end, otherwise start "a" end. It
            // adds the client text after a dash when the client code is not 0.
            var filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();
            filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();

            filtroRelatorio += codiCliente == 0 ? "" : "  -  " + clienteComboBox.Text;

            relatorio.DefineParametro("filtroRelatorio", filtroRelatorio);

            new Titanium.Controles.Report(relatorio, true);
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
                // Hide keeps the window object, so the same instance can be shown again.
                this.Hide();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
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
            // Enter in the report list is consumed and replaced by a simulated Tab.
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
