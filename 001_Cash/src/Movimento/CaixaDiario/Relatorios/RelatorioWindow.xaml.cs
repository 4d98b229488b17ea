/*
 * Builds a list of report choices from clinic mode, a stock-control parameter and the configured
 * printer model, and binds it to a list box. It also fills the filter controls: bank cash, daily
 * cash control, date range, origin, operational account, payment method and department. Selecting
 * a report shows or hides the filter panels by matching the short name of the report's class.
 * Choosing a bank cash reloads the control combo. Escape and the exit button hide the window
 * rather than close it, while F9 and double click call relatorioButton_OnClick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using Cash.Utilitarios;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using EpsonStatusAPI;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Cash.Movimento.CaixaDiario.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow
    {
        public List<RelatorioBase> Relatorios { get; set; }
        public ResumoCaixaDiario resumoCaixaDiario { get; set; }

        /// <summary>
        /// Holds the converted printer model text, which decides whether a direct-print entry is
        /// added to the list.
        /// </summary>
        public string ModeloImpressoraCaixaDiario = "";


        public RelatorioWindow()
        {
            InitializeComponent();

            // When the daily-cash printer code is 0, the ticket printer code is converted instead,
            // so a value of 0 falls back to the ticket printer's model.
            ModeloImpressoraCaixaDiario = new ConversorModeloImpressora().Convert((PontoDeAcesso.mode_impressora_caixa_diario == 0 ? PontoDeAcesso.mode_impressora_ticket : PontoDeAcesso.mode_impressora_caixa_diario), null, null, null).ToString();


            Relatorios = new List<RelatorioBase>();
            // The analytic report is added first so it sits at index 0, which
            // caixaDiarioControleComboBox_SelectionChanged relies on to recognise it.
            Relatorios.Add(new RelatorioBase("Caixa Diário por Movimento ou Período", "Lista os LANÇAMENTOS e Resumo do Caixa Diário.", new CaixaDiarioAnalitico(), false));
            // In clinic mode only the analytic report is listed, and the payment method and
            // department panels are collapsed.
            if (!PontoDeAcesso.stat_clinica_medica)
            {
                Relatorios.Add(new RelatorioBase("Resumo do Caixa Diário (A4)", "Visualiza/Imprime Resumo (totais por forma de pagamento) do Caixa Diário", new CaixaDiarioResumo(), false));
                Relatorios.Add(new RelatorioBase("Lançamentos por Origem e Período", "Visualiza/Imprime a Lista os LANÇAMENTOS em determinado período.", new CaixaDiarioOrigemLancto(), false));
                Relatorios.Add(new RelatorioBase("Resumo do Caixa Diário (80mm)", "Visualiza/Imprime Resumo (totais por forma de pagamento) do Caixa Diário", new CaixaDiarioResumo80mm(), false));
                Relatorios.Add(new RelatorioBase("Resumo de Vendas por Forma de Pagamento (80mm)", "Visualiza/Imprime o Resumo de Vendas por Forma de Pagamento em Bobina de 80mm",
                    new ResumoVendasPorFormaPagamento80mm(), false));
                Relatorios.Add(new RelatorioBase("Resumo de Vendas por Modalidade das Parcelas(80mm)", "Visualiza/Imprime o Resumo de Vendas por Modalidade das Parcelas em Bobina de 80mm",
                    new ResumoVendasPorModalidadeParcela80mm(), false));
                // The stock summary is listed only when the company parameter is exactly "S".
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_POR_CAIXA_DIARIO_SN) == "S")
                    Relatorios.Add(new RelatorioBase("Resumo de Estoque no Caixa Diário (80mm)", "Visualiza/Imprime o Resumo de Vendas por Forma de Pagamento em Bobina de 80mm",
                        new ResumoEstoquePorDepartamento80mm(), false));


                // A model name containing BEMATECH adds a direct-print entry named after the
                // model. Otherwise only the exact model "SOMENTE TEXTO" adds one, and only when a
                // text printer name is found.
                if (ModeloImpressoraCaixaDiario.Contains("BEMATECH"))
                    Relatorios.Add(new RelatorioBase($"Resumo do Caixa Diário 80mm - {ModeloImpressoraCaixaDiario}", "Impressão direta"));
                else
                {
                    if (ModeloImpressoraCaixaDiario.Equals("SOMENTE TEXTO"))
                    {
                        var nomeImpressoraTexto = GerenciadorImpressoras.NomeImpressoraTextoInstalada();
                        if (!string.IsNullOrEmpty(nomeImpressoraTexto))
                            Relatorios.Add(new RelatorioBase($"Resumo do Caixa Diário 80mm - {nomeImpressoraTexto}", "Impressão direta"));
                    }
                }


            }
            else
            {
                departamentoStackPanel.Visibility = formaPagamentoStackPanel.Visibility = Visibility.Collapsed;
            }

            selecaoRelatorioListBox.ItemsSource = Relatorios;

            bancoCaixaComboBox.ItemsSource = GerenciadorCaixaDiario.CaixasDiariosPermitidos();
            // The handler reads only the combo state, so calling it with null arguments loads the
            // control items for the preselected bank.
            bancoCaixaComboBox.SelectedValue = SelecaoFiltroCaixaDiario.CodigoBancoCaixaDiarioAtual;
            bancoCaixaComboBox_SelectionChanged(null, null);

            // This must come after the bank handler, because that handler replaces the control
            // combo's items and sets its selection.
            caixaDiarioControleComboBox.SelectedValue = SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual;

            // The range defaults to the current month: day 01 to the month's last day, for example
            // day 30 in a 30-day month.
            diaInicialTextBox.Text = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToString("dd/MM/yyyy");
            diaFinalTextBox.Text = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month)).ToString("dd/MM/yyyy");


            var origemLancto = new OrigemCaixaDiarioItem().ListaItens;
            // The "TODAS" entry with value 0 goes at index 0 and is selected by default.
            origemLancto.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
            tipoOrigemMovimentoComboBox.ItemsSource = origemLancto;
            tipoOrigemMovimentoComboBox.SelectedIndex = 0;

            var contaOperacional = new ContaOperacionalItem().ListaItens;
            contaOperacional.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
            contaOperacionalComboBox.ItemsSource = contaOperacional;
            contaOperacionalComboBox.SelectedIndex = 0;


            // Only payment methods with a code above 0 are listed, together with the "TODAS" label
            // passed to the item builder.
            formaPagamentoComboBox.ItemsSource = new FormasPagamentoItem(p => p.codi_forma_pagamento > 0, "TODAS").ListaItens;
            formaPagamentoComboBox.SelectedIndex = 0;

            departamentoComboBox.ItemsSource = new DepartamentoProdutoItem(p => p.codi_departamento_produto > 0, "TODOS").ListaItens;
            departamentoComboBox.SelectedIndex = 0;

            // A simulated Tab press moves focus to the next control.
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Each selection first resets the shared panels to their defaults. The payment and
            // department panels are not reset here; each case sets them, and an unmatched name
            // leaves them as they were.
            origemLanctoStackPanel.Visibility =
            periodoStackPanel.Visibility =
            contaOperacionalStackPanel.Visibility =
            imprimirItensVendidosStackPanel.Visibility =
            imprimirSomenteResumoStackPanel.Visibility = Visibility.Collapsed;
            numeroMovimentoStackPanel.Visibility = Visibility.Visible;

            var relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            // Entries with no report class leave only the defaults set above.
            if (relatorio?.ClasseRelatorio == null) return;

            // Only the text after the last dot is used as the key, so a name such as
            // "A.B.CaixaDiarioResumo" becomes "CaixaDiarioResumo".
            var nomeRelatorio = relatorio.ClasseRelatorio.ToString();
            if (nomeRelatorio.Contains("."))
                nomeRelatorio = nomeRelatorio.Split('.').Last();

            switch (nomeRelatorio)
            {
                case "CaixaDiarioAnalitico":
                    imprimirSomenteResumoStackPanel.Visibility = Visibility.Visible;
                    formaPagamentoStackPanel.Visibility = departamentoStackPanel.Visibility = Visibility.Collapsed;
                    // For the analytic report, period visibility depends on the selected control
                    // item, so it is recomputed here.
                    caixaDiarioControleComboBox_SelectionChanged(null, null);
                    break;
                case "CaixaDiarioResumo":
                    formaPagamentoStackPanel.Visibility = departamentoStackPanel.Visibility = Visibility.Collapsed;
                    break;
                case "CaixaDiarioResumo80mm":
                    imprimirItensVendidosStackPanel.Visibility = Visibility.Visible;
                    formaPagamentoStackPanel.Visibility = departamentoStackPanel.Visibility = Visibility.Collapsed;
                    break;
                case "CaixaDiarioOrigemLancto":
                    origemLanctoStackPanel.Visibility = Visibility.Visible;
                    periodoStackPanel.Visibility = Visibility.Visible;
                    contaOperacionalStackPanel.Visibility = Visibility.Visible;
                    numeroMovimentoStackPanel.Visibility =
                    departamentoStackPanel.Visibility =
                    formaPagamentoStackPanel.Visibility = Visibility.Collapsed;
                    break;
                case "ResumoVendasPorFormaPagamento80mm":
                    origemLanctoStackPanel.Visibility =
                    periodoStackPanel.Visibility =
                    contaOperacionalStackPanel.Visibility =
                    departamentoStackPanel.Visibility = Visibility.Collapsed;
                    formaPagamentoStackPanel.Visibility = Visibility.Visible;
                    break;
                case "ResumoEstoquePorDepartamento80mm":
                    origemLanctoStackPanel.Visibility =
                    periodoStackPanel.Visibility =
                    contaOperacionalStackPanel.Visibility =
                    formaPagamentoStackPanel.Visibility = Visibility.Collapsed;
                    departamentoStackPanel.Visibility = Visibility.Visible;
                    break;
            }
        }


        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape and F9 are checked separately, and each marks the key as handled so it goes
            // no further.
            if (e.Key == Key.Escape)
            {
                // Hide keeps this instance alive, so filter values remain when the window is shown
                // again.
                Hide();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
                relatorioButton_OnClick(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_OnClick(object sender, RoutedEventArgs e) => Hide();

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the report list is consumed and turned into a Tab, moving focus on instead
            // of generating the report.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }


        private void bancoCaixaComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The guard covers the call from the constructor and any moment when no bank is
            // selected.
            if ((bancoCaixaComboBox != null) && (bancoCaixaComboBox.SelectedValue != null))
            {
                // The selected value is unboxed as short, so the bank combo's value must be a
                // boxed short.
                short codigoCaixaBancoSelecionado = (short)bancoCaixaComboBox.SelectedValue;
                // Only control records of the selected bank within the logged-in company are
                // listed.
                var caixaControle = new CaixaDiarioControleItem(
                        p => p.codi_banco_caixa == codigoCaixaBancoSelecionado && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa,
                        "Nenhum").ListaItens;
                caixaDiarioControleComboBox.ItemsSource = caixaControle;
                // The last item is selected, for example index 2 when three items are listed.
                caixaDiarioControleComboBox.SelectedIndex = caixaControle.Count - 1;
            }
        }

        /// <summary>
        /// Double-clicking a report generates it, just as F9 does.
        /// </summary>
        private void selecaoRelatorioListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e) => relatorioButton_OnClick(null, null);

        private void caixaDiarioControleComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Runs with null arguments from the report selection handler, and returns when no
            // control item is selected.
            if (caixaDiarioControleComboBox.SelectedValue == null) return;
            // The period panel is shown only for the analytic report when the control item at
            // index 0 is selected.
            if (selecaoRelatorioListBox.SelectedIndex == 0) //caixa diario Data Inicial e Data Final
                periodoStackPanel.Visibility = caixaDiarioControleComboBox.SelectedIndex == 0
                    ? Visibility.Visible
                    : Visibility.Collapsed;
        }
    }
}
