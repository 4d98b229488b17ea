/*
 * Lets the user pick one of the reports in Relatorios, fill in filters and generate it. The list
 * box's selected index drives two things: which filter panels are shown in the selection handler,
 * and which parameters the generate handler sets. The order of the entries in Relatorios must
 * therefore stay in step with both switches. The constructor fills default dates, from the first
 * day of the current month to today, and the client list. Generation checks the selection and the
 * dates, clears and refills the parameters, builds the filter caption and hands everything to
 * Report. Escape and the exit button hide the window instead of closing it, and F9 generates the
 * report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Frota.Movimento.PedidoVendaMadeira;
using MouseKeyboardLibrary;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using ComboBox = Titanium.Controles.ComboBox;
using Label = System.Windows.Controls.Label;
using ListBox = System.Windows.Controls.ListBox;
using TextBox = System.Windows.Controls.TextBox;
using Window = System.Windows.Window;

namespace Frota.Movimento.PedidoVendaMadeira.Relatorios
{
    /// <summary>
    /// Lógica interna para RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow
    {
        /// <summary>
        /// This list is bound directly as ItemsSource. Being a plain List, it raises no change
        /// notifications, so entries added after binding do not update the list box on their own.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();
            Relatorios = new List<RelatorioBase>();
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            // The start date is the first day of the current month, written as a culture-formatted
            // short date. For example, a day of 15 in some month gives a start on day 1 of that
            // same month.
            dataInicialTextBox.Text = new DateTime(DateTime.Today.Year,
                DateTime.Today.Month, 1).ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();

            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
            clienteComboBox.SelectedIndex = 0;

            // The simulated Tab moves keyboard focus off the initial control.
            KeyboardSimulator.KeyDown(Keys.Tab);
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender,
           System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only indexes 0 to 3 change the filter panels; any other index keeps the layout of
            // the previous selection.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                 case 0:
                    FuncionarioStackPanel.Visibility = System.Windows.Visibility.Collapsed;
                    ClienteStackPanel.Visibility = System.Windows.Visibility.Visible;
                    naoFiltrosLabel.Visibility = System.Windows.Visibility.Collapsed;
                    VendasStackPanel.Visibility = System.Windows.Visibility.Collapsed;
                    periodoStackPanel.Visibility = System.Windows.Visibility.Visible;
                    break;

                case 1:
                    FuncionarioStackPanel.Visibility = System.Windows.Visibility.Collapsed;
                    ClienteStackPanel.Visibility = System.Windows.Visibility.Collapsed;
                    naoFiltrosLabel.Visibility = System.Windows.Visibility.Collapsed;
                    VendasStackPanel.Visibility = System.Windows.Visibility.Collapsed;
                    periodoStackPanel.Visibility = System.Windows.Visibility.Collapsed;
                    break;

                case 2:
                case 3:
                    FuncionarioStackPanel.Visibility = System.Windows.Visibility.Visible;
                    ClienteStackPanel.Visibility = System.Windows.Visibility.Collapsed;
                    naoFiltrosLabel.Visibility = System.Windows.Visibility.Collapsed;
                    VendasStackPanel.Visibility = System.Windows.Visibility.Visible;
                    periodoStackPanel.Visibility = System.Windows.Visibility.Visible;
                    break;
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // The busy image is shown first, and every exit path below must collapse it again.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            var relatorioSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            // A selection that is not a RelatorioBase, or one without a report class, is treated
            // as no selection.
            var classeRelatorio = relatorioSelecionado == null ? null : relatorioSelecionado.ClasseRelatorio;

            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", nenhum relatório válido foi selecionado.");
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                return;
            }

            // Parameters from a previous run are cleared so they do not carry over into this one.
            relatorioSelecionado.Parametros.Clear();

            // With no client selected the code becomes 0, and a code of 0 leaves the client name
            // out of the filter caption.
            var codiCliente = clienteComboBox.SelectedIndex < 0 ? 0 : int.Parse(clienteComboBox.SelectedValue.ToString());

            DateTime dataInicial;
            DateTime dataFinal;
            // Both dates must parse under the current culture. Because of the short-circuit,
            // dataFinal is only parsed when dataInicial succeeds.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Período inválido");
                dataInicialTextBox.Focus();
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                return;
            }
            // Equal dates are accepted and produce a single-date caption below.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final");
                dataInicialTextBox.Focus();
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                return;
            }
            // The parameters depend on the index. Index 0 passes the client value and both dates,
            // index 1 passes the vendor text and both dates, and indexes 2 and 3 pass only the
            // order number. All of them pass the raw text as typed, not the parsed dates.
            if (selecaoRelatorioListBox.SelectedIndex == 0)
            {
                relatorioSelecionado.DefineParametro("codiCliente", clienteComboBox.SelectedValue);
                relatorioSelecionado.DefineParametro("dataInicial", dataInicialTextBox.Text);
                relatorioSelecionado.DefineParametro("dataFinal", dataFinalTextBox.Text);
            }
            else if (selecaoRelatorioListBox.SelectedIndex == 1)
            {
                relatorioSelecionado.DefineParametro("CodiVendedor", funcionarioComboBox.Text);
                relatorioSelecionado.DefineParametro("dataInicial", dataInicialTextBox.Text);
                relatorioSelecionado.DefineParametro("dataFinal", dataFinalTextBox.Text);
            }
            else if (selecaoRelatorioListBox.SelectedIndex == 2)
            {
                relatorioSelecionado.DefineParametro("CodiVenda", vendasTextBox.Text);
            }
            else if (selecaoRelatorioListBox.SelectedIndex == 3)
            {
                relatorioSelecionado.DefineParametro("CodiVenda", vendasTextBox.Text);
            }
            // The caption takes the form "Periodo: start a end  -  client". For example, equal
            // dates and client code 0 give just "Periodo: " followed by one date.
            var filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();
            filtroRelatorio += dataInicial == dataFinal ? "" :
                                " a " + dataFinal.ToShortDateString();
            filtroRelatorio += codiCliente == 0 ? "" :  "  -  " + clienteComboBox.Text;
            relatorioSelecionado.DefineParametro("filtroRelatorio",
                                                        filtroRelatorio);
            // The Report constructor does the work itself, and the object it creates is not kept.
            new Report(relatorioSelecionado, true, false, "", false, "", 1);
            carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;            
        }

        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Hiding keeps the window instance alive so it can be shown again with its filters
            // intact.
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                Hide();
                e.Handled = true;
            }

            if (e.Key == System.Windows.Input.Key.F9)
            {
                // F9 reuses the button handler, which never reads its sender or event arguments,
                // so passing nulls is enough.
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
            KeyboardSimulator.KeyDown(Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Marking Enter as handled stops the list box from acting on it, and the simulated Tab
            // moves focus on to the filter fields instead.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(Keys.Tab);
            }
        }
    }
}
