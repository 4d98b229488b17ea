/*
 * Report selection window: the user picks a report, sets the customer and period filters, and
 * generates it. Picking a report shows or hides filter panels by list index. Generation checks the
 * period, sets named parameters on the chosen RelatorioBase and opens it through Report. Keyboard
 * shortcuts and simulated Tab presses drive focus and commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Dalvatec;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Key = System.Windows.Input.Key;
using WinForms = System.Windows.Forms;

namespace Dalvatec.Movimento.RomaneioDeCarga.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Bound as the list box's item source; the selected entry is cast to RelatorioBase when
        /// generating.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>();

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            // Default period runs from the first day of the current month to today.
            dataInicialTextBox.Text =  new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();

            //CODIGO CLIENTE
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
            clienteComboBox.SelectedIndex = 0;
            
            KeyboardSimulator.KeyDown(WinForms.Keys.Tab);
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Index 0 shows the customer and period filters, index 1 hides both, and index 2 shows
            // only the period; the no-filters label is hidden in every case.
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
            // The loading image is hidden again in the finally block, including on the early
            // validation returns.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            try
            {
            
            RelatorioBase relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var report = relatorio == null ? null : relatorio.ClasseRelatorio;
            if(report == null){
                MensagemAlerta.Exibe("Nenhum relatório válido foi selecionado.");
                return;
            }
            
            relatorio.Parametros.Clear();
            // The customer code is 0 when nothing is selected, and a non-zero code adds the
            // customer name to the filter caption.
            int codiCliente = clienteComboBox.SelectedIndex < 0 ? 0 : int.Parse(clienteComboBox.SelectedValue.ToString());

            DateTime dataInicial, dataFinal;
            // Both dates must parse, and the start must not be later than the end; otherwise focus
            // returns to the start date.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe("Período inválido");
                dataInicialTextBox.Focus();
                return;
            }
            else if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final");
                dataInicialTextBox.Focus();
                return;
            }


            // Only the report at index 0 receives customer and date parameters; every report
            // receives filtroRelatorio.
            if (selecaoRelatorioListBox.SelectedIndex == 0)
                {
                    relatorio.DefineParametro("codiCliente", clienteComboBox.SelectedValue);
                    relatorio.DefineParametro("dataInicial", dataInicialTextBox.Text);
                    relatorio.DefineParametro("dataFinal", dataFinalTextBox.Text);
                }
            
            // A single-day period prints one date, and a range prints "start a end", for example
            // "Periodo: d1 a d2  -  customer".
            var filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();
            filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
            filtroRelatorio += codiCliente == 0 ? "" : "  -  " + clienteComboBox.Text;

            relatorio.DefineParametro("filtroRelatorio", filtroRelatorio);

            

            new Report(relatorio, true, false);
            }
            finally
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Escape hides the window instead of closing it, and F9 runs generation without sender or
        /// event arguments, which the handler does not read.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Hide();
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
            Hide();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            KeyboardSimulator.KeyDown(WinForms.Keys.Tab);
        }

        /// <summary>
        /// Enter in the report list is swallowed and turned into a Tab, so focus moves on to the
        /// next control.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return )
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(WinForms.Keys.Tab);
            }
        }
    }
}
