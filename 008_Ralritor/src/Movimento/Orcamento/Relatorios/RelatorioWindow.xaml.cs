/*
 * Builds a WPF window where the user picks a report, a period, a customer and a situation, then
 * loads matching ralritor_orcamento rows with their items and opens the report viewer. The
 * constructor registers the only available report and fills the defaults.
 * gerarRelatorioButton_Click checks the inputs in order and stops at the first failure with an
 * alert. It then turns every item of each matching record into an OrcamentoItem row, sets those
 * rows as the report's data source, sets the filter parameters and shows the report modally. Key
 * handlers map Escape to hiding, F9 to generating and Enter in the report list to a simulated Tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MouseKeyboardLibrary;
using Gourmet;

namespace Ralritor.Movimento.Orcamento.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Lista com os Relatórios disponíveis.
        /// </summary>
        public List<Titanium.Controles.RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            // The list holds a single report, so index 0 in the selection handler always refers to
            // this "Orçamento" entry.
            Relatorios = new List<Titanium.Controles.RelatorioBase>
            {
                new Titanium.Controles.RelatorioBase("Orçamento", "Lista os Orçamentos.", new RelatorioListaOrcamento(), false)
            };
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            // The period defaults to 1 January of the current year through today. It is written as
            // culture short dates, which is the form DateTime.TryParse reads back when the report
            // is generated.
            dataInicialTextBox.Text = new DateTime(DateTime.Today.Year, 1, 1).ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();

            clienteComboBox.ItemsSource = new Titanium.Utilitarios.RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
            clienteComboBox.SelectedIndex = 0;
            situacaoComboBox.SelectedIndex = 1;

            dataInicialTextBox.Focus();
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var indiceRelatorioSelecionado = selecaoRelatorioListBox.SelectedIndex;
            // Only index 0 makes the customer and period panels visible; any other index leaves
            // their visibility unchanged.
            if (indiceRelatorioSelecionado == 0)
            {
                ClienteStackPanel.Visibility = System.Windows.Visibility.Visible;
                periodoStackPanel.Visibility = System.Windows.Visibility.Visible;                
            }
        }

        public void gerarRelatorioButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The loading image is shown before validation, and the finally block hides it on
            // every exit, including each early return below.
            carregandoOperacaoParalelaImage.Visibility = System.Windows.Visibility.Visible;
            try
            {

            var relatorioClasse = selecaoRelatorioListBox.SelectedItem as Titanium.Controles.RelatorioBase;
            // If nothing is selected, or the item is not a RelatorioBase, the null-conditional
            // yields null and the alert path runs.
            var reportclass = relatorioClasse?.ClasseRelatorio;

            if (reportclass == null)
            {
                Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                    ", nenhum relatório válido foi selecionado.", Titanium.Controles.CorFundo.Customizada);

                return;
            }

            if (clienteComboBox.SelectedValue == null)
            {
                Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                    ", nenhum cliente foi selecionado", Titanium.Controles.CorFundo.Customizada);
                clienteComboBox.Focus();
                return;
            }

            // int.Parse throws if the selected value is not integer text, so the customer combo's
            // values must be numeric ids.
            int clienteSelecionado = int.Parse(clienteComboBox.SelectedValue.ToString());
            DateTime dataInicial;
            DateTime dataFinal;

            // Because of the short-circuit, the final date is not parsed when the initial one
            // fails. Focus goes to the initial date field even when only the final date is
            // invalid.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                    ", Período inválido", Titanium.Controles.CorFundo.Customizada);
                dataInicialTextBox.Focus();
                return;
            }

            // Equal dates are accepted and produce a single-day period.
            if (dataInicial > dataFinal)
            {
                Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                    ", Data inicial deve ser menor ou igual a data final", Titanium.Controles.CorFundo.Customizada);
                dataInicialTextBox.Focus();
                return;
            }

            if (situacaoComboBox.SelectedValue == null)
            {
                Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                    ", a situação selecionada está INCORRETA", Titanium.Controles.CorFundo.Customizada);
                situacaoComboBox.Focus();
                return;
            }
            string situacaoSelecionada = situacaoComboBox.SelectedValue.ToString();


            var ralritorEntidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);
            if (reportclass is RelatorioListaOrcamento)
            {
                var orcamentoItens = new List<OrcamentoItem>();

                // A customer value of 0 disables the customer filter and a situation of "T"
                // disables the situation filter. ToList runs the query once, before the items are
                // read.
                var lancamentos = ralritorEntidades.ralritor_orcamento.Where(p =>
                    p.data_orcamento >= dataInicial &&
                    p.data_orcamento <= dataFinal &&
                    (clienteSelecionado == 0 || clienteSelecionado == p.codi_relacionamento_cliente) &&
                    (situacaoSelecionada == "T" || situacaoSelecionada == p.situ_orcamento)).ToList();

                foreach (var orcamento in lancamentos)
                {
                    // Each item becomes one row that repeats its parent record's header values.
                    // Those header values use .Value and therefore require non-null columns.
                    // ValorTotal is rebuilt as net plus discount; for example, valo_total 90 and
                    // valo_desconto 10 give ValorLiquido 90 and ValorTotal 100.
                    orcamentoItens.AddRange(orcamento.ralritor_orcamento_item.ToList().Select(itemOrcamento => new OrcamentoItem
                    {
                        codigoLancamento = itemOrcamento.ralritor_orcamento.codi_orcamento,
                        nomeVendedor = itemOrcamento.ralritor_orcamento.geral_funcionario.nome_funcionario,
                        dataLancamento = itemOrcamento.ralritor_orcamento.data_orcamento.Value,
                        nomeCliente = itemOrcamento.ralritor_orcamento.geral_relacionamento.nome_razao_social,
                        formaPagamento = itemOrcamento.ralritor_orcamento.cash_forma_pagamento.desc_forma_pagamento,
                        valorBrutoVenda = itemOrcamento.ralritor_orcamento.valo_bruto.Value,
                        valorLiquidoVenda = itemOrcamento.ralritor_orcamento.valo_liquido.Value,
                        valorDescontoVenda = itemOrcamento.ralritor_orcamento.valo_desconto.Value,
                        NomeProdutoCampo = itemOrcamento.ralritor_produto.nome_produto,
                        UnidadeMedida = itemOrcamento.geral_unidade_medida.desc_unidade_medida,
                        Quantidade = itemOrcamento.qtde_produto ?? 0,
                        ValorUnitario = itemOrcamento.valo_unitario ?? 0,
                        ValorDesconto = itemOrcamento.valo_desconto ?? 0,
                        ValorLiquido = itemOrcamento.valo_total ?? 0,
                        ValorTotal = (itemOrcamento.valo_total ?? 0) + (itemOrcamento.valo_desconto ?? 0)                        
                    }));
                }

                // When no items match, an error alert is shown and no report is opened.
                if (!orcamentoItens.Any())
                {
                    Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                                                        ", sem Lançamentos para gerar o Relatório.", Titanium.Controles.CorFundo.Erro);
                    return;
                }

                reportclass.SetDataSource(orcamentoItens);
            }

            // The same RelatorioBase instance stays in Relatorios across clicks, so parameters
            // from a previous run are cleared first.
            relatorioClasse.Parametros.Clear();

            string filtroRelatorio = "Período: " + dataInicial.ToShortDateString();
            // For 01/01 to 31/01 this gives "Período: 01/01/… a 31/01/…". When both dates are
            // equal, only one date is shown.
            filtroRelatorio += (dataInicial == dataFinal) ? "" : " a " + dataFinal.ToShortDateString();
            // The situation label uses the combo's displayed Text, not the code used in the query.
            filtroRelatorio += " - Situação: " + situacaoComboBox.Text;

            relatorioClasse.DefineParametro("filtroRelatorio", filtroRelatorio);
            // IsChecked is a nullable bool and is passed through as it is.
            relatorioClasse.DefineParametro("imprimirItens", imprimiItemCheckBox.IsChecked);
           
            relatorioClasse.FonteDeDadosLocal = true;
            var relatorio = new Titanium.Controles.Report(relatorioClasse, true);
            // ShowDialog blocks until the viewer closes, so the loading image stays visible for
            // the whole time the report is open.
            relatorio.ShowDialog();
            }
            finally
            {
                carregandoOperacaoParalelaImage.Visibility = System.Windows.Visibility.Hidden;
            }
        }

      
        
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                // Hide keeps the window instance and its field values, unlike sairButton_Click,
                // which closes the window.
                Hide();
                e.Handled = true;
            }

            if (e.Key == System.Windows.Input.Key.F9)
            {
                // The click handler ignores its sender and event arguments, so passing null is
                // enough to run the same validation and generation.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                e.Handled = true;
                // Enter is swallowed and a Tab key press is simulated, so focus moves to the next
                // control instead of acting on the list.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
