/*
 * Window that lets the user pick a report from a list, fill in filters and generate it. Choosing
 * an entry in selecaoRelatorioListBox shows or hides the client and period panels according to its
 * position. The generate button, or F9, validates the dates, sets the report's parameters by that
 * same position and passes the report to Report. The constructor, the Loaded handler and Enter on
 * the list each send a simulated Tab key press. Escape and the exit button hide the window rather
 * than closing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.RomaneioDeCarga.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        #region Variáveis Globais
        /// <summary>
        /// Starts empty. The list box is given this same list instance, so whatever fills it sets
        /// the choices. Their order matters, because filters and parameters are chosen by list
        /// position 0, 1 or 2.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }
        #endregion

        #region Construtor
        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>();
            
            selecaoRelatorioListBox.ItemsSource = this.Relatorios;

            // seleciona o primeiro relatório automaticamente
            selecaoRelatorioListBox.SelectedIndex = 0;

            // carrega configurações de período automaticamente
            dataInicialTextBox.Text = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToShortDateString();
            // The period defaults to the first day of the current month through today; for
            // example, on the 17th the range covers days 1 to 17.
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();

            // Carrega item de cliente
            clienteComboBox.ItemsSource =
                new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
            clienteComboBox.SelectedIndex = 0;

            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);//Solução para indentificar a combox
        }
        #endregion


        #region Evento [Seleção de Tipo]
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Position 0 shows the client and period filters, 1 hides every filter, and 2 shows
            // only the period. Any other index, including -1 when nothing is selected, leaves the
            // panels as they are.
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
        #endregion

        #region Eventos [Telas]
        #region public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // The loading image is shown at the start and hidden again on every exit path,
            // including each early return below.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            // Pega Relatório
            RelatorioBase relat = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            // A missing selection and a report without a ClasseRelatorio both give null here, and
            // either one stops the generation.
            ReportClass relatorio = relat?.ClasseRelatorio;

            // Se faltar algo, cancela envio
            if (relatorio == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                return;
            }
            
            // Limpa parâmetros anteriores
            relat.Parametros.Clear();

            // No selection gives 0. Otherwise SelectedValue must hold integer text, or int.Parse
            // throws. A value of 0 leaves the client out of the filter text built below.
            int codiCliente = clienteComboBox.SelectedIndex < 0 ? 0 : int.Parse(clienteComboBox.SelectedValue.ToString());

            // informa parâmetros
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DateTime dataInicial)  || !DateTime.TryParse(dataFinalTextBox.Text, out DateTime dataFinal))
            {
                // Both text boxes are parsed for every report, including position 1 whose period
                // panel is hidden, so text left there must still be a valid date.
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Período inválido", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                return;
            }
            // Equal dates pass; only a start date later than the end date is rejected.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                return;
            }
            
            if (selecaoRelatorioListBox.SelectedIndex == 0)
            {
                // Only the first report receives client and period parameters. They are passed as
                // the raw selected value and the text box strings, not as the parsed values.
                relat.DefineParametro("codiCliente", clienteComboBox.SelectedValue);
                relat.DefineParametro("dataInicial", dataInicialTextBox.Text);
                relat.DefineParametro("dataFinal", dataFinalTextBox.Text);
            }


            // [DEFINIÇÕES COMUNS A TODOS]
            if (selecaoRelatorioListBox.SelectedIndex != 0)
                relat.Parametros.Clear();

            // Example: a start and end on the same day give "Periodo: <date>". Different days
            // append " a <end>", and a non-zero client appends "  -  " followed by the combo box
            // text.
            var filtroRelatorio = $"Periodo: {dataInicial.ToShortDateString()}";
            filtroRelatorio += dataInicial == dataFinal ? "" : $" a {dataFinal.ToShortDateString()}";
            filtroRelatorio += codiCliente == 0 ? "" : $"  -  {clienteComboBox.Text}";
            
            // Filtros do relatório
            relat.DefineParametro("filtroRelatorio", filtroRelatorio);

            // The report is handed to Report together with the parameters set above; the loading
            // image is hidden only after this call returns.
            new Report(relat);

            carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region private void keyDown
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hide keeps the window instance, so it can be shown again with its previous
                // selections and dates.
                this.Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // A null sender and null args are accepted, because the click handler reads
                // neither.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }
        #endregion

        #region private void sairButton_Click(object sender, RoutedEventArgs e)
        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }
        #endregion

        #region Eventos
        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);//Solução para indentificar a combox
        }

        /// <summary>
        /// Enter is marked handled so it goes no further, and a simulated Tab press takes its
        /// place.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);//Solução para indentificar a combox
            }
        }
        #endregion
    }
    #endregion
}
