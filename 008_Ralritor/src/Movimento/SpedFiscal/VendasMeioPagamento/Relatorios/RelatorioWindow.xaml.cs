/*
 * Window where the user picks a report, a date range and a card operator, then generates the
 * card-sales report. The constructor registers the single report, fills the default period and the
 * operator list, and selects the first entry. Pressing the generate button or F9 validates the
 * inputs and queries fiscal_venda_cartao. It then converts the rows into VendaCartaoItem, sets
 * them as the report's data source, adds a filter-description parameter and opens the viewer.
 * Escape and the exit button hide the window rather than close it.
 */
using Cash.Utilitarios;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Movimento.SpedFiscal.VendasMeioPagamento.Relatorios
{
    public partial class RelatorioWindow : Window
    {
        /// <summary>
        /// Entries shown in selecaoRelatorioListBox. The selected entry supplies the report
        /// instance and the parameter list used when generating.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>();

            Relatorios.Add(new RelatorioBase("Venda por Cartão", "Lista o total de venda por Operadora Cartão.", new RelatorioVendaMeioPagamento(), false));
            // Default period runs from the first day of the current month to today. For example,
            // on the 17th the range is the 1st through the 17th.
            dataInicialTextBox.Text = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();
            var listaBandeirasCartao = new BandeirasCartaoItem().ListaItens;
            // The "TODAS" entry is inserted at the top with value 0. The query treats operator 0
            // as "no operator filter".
            listaBandeirasCartao.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
            operadoraComboBox.ItemsSource = listaBandeirasCartao;
            operadoraComboBox.SelectedIndex = 0;
            dataInicialTextBox.Focus();

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            // This Focus call comes after dataInicialTextBox.Focus, so the list box ends up with
            // keyboard focus.
            selecaoRelatorioListBox.Focus();
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            naoFiltrosLabel.Visibility = Visibility.Collapsed;

            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    break;
                default:
                    break;
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // The loading image is shown here. The finally block hides it on every exit, including
            // the early return when no rows are found.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            try
            {

            var relatoriobase = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var relatorio = relatoriobase?.ClasseRelatorio;
            if (relatorio == null)
            {
				MensagemAlerta.Exibe($@"{UsuarioRegistrado.nome_usuario}, nenhum relatório válido foi selecionado.");
            }
            else
            {
                relatoriobase.Parametros.Clear();

                // A missing selection counts as 0, meaning all operators. Otherwise SelectedValue
                // is parsed as an integer.
                int? operadoraCartaoSelecionado = operadoraComboBox.SelectedIndex < 0 ? 0 : Int32.Parse(operadoraComboBox.SelectedValue.ToString());
 
                DateTime dataInicial, dataFinal;
                // Both dates must parse. If the first one fails, the second is not parsed, and the
                // alert is shown.
                if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
                {
				
					MensagemAlerta.Exibe($@"{UsuarioRegistrado.nome_usuario}, Periodo é inválido");
					dataInicialTextBox.Focus();
                }
                else if (dataInicial > dataFinal)
                {
                 
					MensagemAlerta.Exibe($@"{UsuarioRegistrado.nome_usuario}, Data inicial deve ser menor ou igual a data final");
					dataInicialTextBox.Focus();
                }
                else
                {
                    var database = new RalritorEntidades(ConexaoStringRalritor);
                    if (relatorio is RelatorioVendaMeioPagamento)
                    {
                        var listaVendaCartao = new List<VendaCartaoItem>();
                        // Both ends of the range are inclusive. The condition
                        // `operadoraCartaoSelecionado == 0` makes the operator test pass for every
                        // row. ToList runs the query before the loop starts.
                        foreach (var itemVendaCartao in
                            database.fiscal_venda_cartao
                                .Where(p => p.data_movimento >= dataInicial && p.data_movimento <= dataFinal && (p.codi_bandeira_cartao == operadoraCartaoSelecionado || operadoraCartaoSelecionado == 0)).ToList())
                        {
                            var vendaCartaoItem = new VendaCartaoItem();
                            vendaCartaoItem.codigoVendaCartao = itemVendaCartao.codi_venda_cartao;
                            vendaCartaoItem.dataMovimento = itemVendaCartao.data_movimento.Value;
                            // The operator name is read through the cash_bandeira_cartao
                            // navigation property of each row.
                            vendaCartaoItem.nomeBandeiraCartao = itemVendaCartao.cash_bandeira_cartao.nome_bandeira_cartao;
                            vendaCartaoItem.vendaCartaoCredito = itemVendaCartao.venda_credito.Value;
                            vendaCartaoItem.vendaCartaoDebito = itemVendaCartao.venda_debito.Value;
                            vendaCartaoItem.valorTotal = itemVendaCartao.valo_total.Value;

                            listaVendaCartao.Add(vendaCartaoItem);
                        }

                        // When nothing matches, an alert is shown and the method returns without
                        // opening the viewer.
                        if (listaVendaCartao.Any())
                            relatorio.SetDataSource(listaVendaCartao);
                        else
                        {
                            MensagemAlerta.Exibe($@"{UsuarioRegistrado.nome_usuario}, sem Lançamentos para imprimir.");
                            return;
                        }
                    }

                    relatoriobase.Parametros.Clear();
                    
                    // Builds the text for the filtroRelatorio parameter. If the dates are the
                    // same, only one date is printed. A specific operator is shown as "  -  "
                    // followed by the combo box text.
                    var filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();
                    filtroRelatorio += (dataInicial == dataFinal ? "" : $@" a {dataFinal.ToShortDateString()}") + "\n";
                    filtroRelatorio += "Operadora: " + (operadoraCartaoSelecionado == 0? "TODAS" : $@"  -  {operadoraComboBox.Text}");

                    relatoriobase.DefineParametro("filtroRelatorio", filtroRelatorio);

                    // Opens the report viewer with the selected entry, which now carries its data
                    // source and parameters.
                    new Titanium.Controles.Report(relatoriobase, true, false, "", false, "", 1);
                }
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
                // Hide keeps the window instance and its inputs, so it can be shown again without
                // rebuilding.
                this.Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // The click handler does not read sender or e, so passing null for both is enough
                // to trigger generation from the keyboard.
                this.gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                // Enter in the list box is consumed and replaced by a simulated Tab key press,
                // which moves focus to the next control.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
