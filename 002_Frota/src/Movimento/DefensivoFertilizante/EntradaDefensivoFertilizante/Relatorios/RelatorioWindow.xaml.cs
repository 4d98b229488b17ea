/*
 * Lets the user pick a report, a date range and a supplier, then builds one printable row per
 * matching defensive/fertilizer entry record and opens the report. The constructor registers the
 * single available report and pre-fills the filters from the static current values in
 * SelecaoFiltroEntradaDefensivoFertilizante. The generate handler validates the selection,
 * supplier and dates, queries the entries, maps them to ItemEstoqueDefensivoFertilizante rows,
 * sets the filter-description parameter and shows the report. Escape hides the window, F9
 * generates, and Return in the report list moves focus onward.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using Frota.Movimento.DefensivoFertilizante.Estoque.FichaIndividualEstoqueDefensivoFertilizante;
using Frota.Utilitarios;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.DefensivoFertilizante.EntradaDefensivoFertilizante.Relatorios
{
    /// <summary>
    /// Lógica interna para RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Bound to the list box; the position of each entry matters because the SelectionChanged
        /// handler switches on SelectedIndex.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Entradas de Defensivos e Fertilizantes",
                "Lista as entradas de Defensivos e Fertilizantes.",
                new EntradaDefensivoFertilizante(),false));


            dataInicialTextBox.Text = SelecaoFiltroEntradaDefensivoFertilizante.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroEntradaDefensivoFertilizante.DataFinalAtual.ToShortDateString();

            fornecedorComboBox.ItemsSource = new RelacionamentosItem(w => w.tipo_relacionamento.Contains("F"), "TODOS").ListaItens;
            fornecedorComboBox.SelectedValue = SelecaoFiltroEntradaDefensivoFertilizante.FornecedorAtual;

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // Selecting the first entry runs the SelectionChanged handler, which shows the period
            // panel for that report.
            selecaoRelatorioListBox.SelectedIndex = 0;
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only index 0 is handled; any other index leaves the period panel and dates as they
            // were.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    {
                        periodoStackPanel.Visibility = Visibility.Visible;

                        // Resets the dates to the stored current values, discarding anything the
                        // user typed before switching reports.
                        dataInicialTextBox.Text =
                            SelecaoFiltroEntradaDefensivoFertilizante.DataInicialAtual.ToShortDateString();
                        dataFinalTextBox.Text =
                            SelecaoFiltroEntradaDefensivoFertilizante.DataFinalAtual.ToShortDateString();

                        break;
                    }
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
           // With nothing selected, SelectedItem is null, the ?. yields a null relatorio and the
           // alert below is shown.
           RelatorioBase relatorioSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
           var relatorio = relatorioSelecionado?.ClasseRelatorio;

            if (relatorio == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                return;
            }

            // A negative index means no supplier item is selected, so SelectedValue would be null
            // and the parse below would fail.
            if (fornecedorComboBox.SelectedIndex < 0)
            {

                
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Fornecedor recusado !", CorFundo.Vermelho);
                fornecedorComboBox.Focus();
                return;
            }

            // 0 disables the supplier condition in the query and leaves the supplier name out of
            // the filter text.
            var fornecedorSelecionado = int.Parse(fornecedorComboBox.SelectedValue.ToString());
            
            //Filtros.

            DateTime dataInicial, dataFinal;

            // Parsing follows the current culture; because of short-circuiting, the final date is
            // not parsed when the initial one fails.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario + ", Período inválido",
                    CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            // Equal dates are accepted and select a single day.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(
                   UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final",
                   CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }
            
            
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            // A new context is opened on every generation, using the connection string imported
            // from Titanium.Login.
            var entidades = new FrotaEntidades(ConexaoStringFrota);
            
            if (relatorio is EntradaDefensivoFertilizante)
            {
                var itensRelatorio = new List<ItemEstoqueDefensivoFertilizante>();

                // Both date bounds are inclusive; ToList runs the query once before the rows are
                // mapped.
                foreach (
                  var item in
                        entidades.frota_entrada_defensivo_fertilizante.Where(
                            p => p.data_entrada >= dataInicial && p.data_entrada <= dataFinal
                              && (fornecedorSelecionado == 0 || fornecedorSelecionado == p.codi_relacionamento)).ToList()
                        )
                {

                    ItemEstoqueDefensivoFertilizante itemRelatorio = new ItemEstoqueDefensivoFertilizante();

                    itemRelatorio.codigoLancamento = item.codi_entrada_defensivo_fertilizante;
                    // Entries with a null data_entrada cannot satisfy the date comparisons, so
                    // Value is only read on rows that have a date.
                    itemRelatorio.dataLancamento = item.data_entrada.Value;
                    itemRelatorio.nomeFornecedor = item.geral_relacionamento != null ? item.geral_relacionamento.nome_razao_social : "Não informado";
                    itemRelatorio.numeroDocumento = item.nume_documento;
                    // Missing totals are printed as 0 instead of leaving the row without a value.
                    itemRelatorio.valorProduto = item.valo_total_produto ?? 0;
                    itemRelatorio.valorFrete = item.valo_total_frete ?? 0;
                    itemRelatorio.valorTotal = item.valo_liquido ?? 0;

                    #region //Busca Toneladas.
                    // Reuses the converter's Convert method on the whole entity to get the tonnage
                    // text; when that text is empty, qtdeTotalTon keeps its default.
                    var stringToneladas = new ConversorToneladaEntradaDefensivoFertilizante().Convert(item, null, null, null).ToString();

                    if (!String.IsNullOrEmpty(stringToneladas))
                        itemRelatorio.qtdeTotalTon = Convert.ToDecimal(stringToneladas);
                   
                    #endregion

                    itensRelatorio.Add(itemRelatorio);
                }

                // With no rows, the report is not opened and the loading image is hidden again.
                if (!itensRelatorio.Any())
                {
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Vermelho);
                    return;
                }

                relatorio.SetDataSource(itensRelatorio);
            }
            
            // Clearing first keeps parameters from an earlier generation on this same report
            // object from carrying over.
            relatorioSelecionado.Parametros.Clear();
            // With equal dates the text shows one date; otherwise it shows "a" between the two
            // dates, and with a specific supplier it appends "  -  " followed by the combo box
            // text.
            var filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();
            filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
            filtroRelatorio += (fornecedorSelecionado == 0) ? "" : "  -  " + fornecedorComboBox.Text;

            relatorioSelecionado.DefineParametro("filtroRelatorio", filtroRelatorio);

            // Set just before the Report is built, which is given this report object and one copy.
            relatorioSelecionado.FonteDeDadosLocal = true;
            new Report(relatorioSelecionado, true, numeroCopias: 1);

            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hide keeps the window instance and its filter values for the next time it is
                // shown.
                Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // The handler never reads sender or e, so passing null is accepted.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }

        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return) return;
            e.Handled = true;
            // Swallows Return and simulates a Tab press so focus moves on from the list.
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Each activation puts focus on the initial date.
            dataInicialTextBox.Focus();
        }
    }
}
