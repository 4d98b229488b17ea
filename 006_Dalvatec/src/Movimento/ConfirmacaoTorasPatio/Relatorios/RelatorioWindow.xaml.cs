/*
 * Lets the user print the log-confirmation report for a date range and a yard or stock location.
 * The constructor fills the yard list, restores the last filters from
 * SelecaoFiltroConfirmacaoTorasPatio and selects the single report entry. Generation validates the
 * filters and reads the matching confirmation headers and their items from a fresh context. It
 * flattens each item into an ItemConfirmacaoTora row and hands the rows, plus a filter title, to
 * Report. The window is hidden rather than closed, so the same instance and its filters survive
 * between uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Dalvatec.Utilitarios;
using System.Windows.Forms;

namespace Dalvatec.Movimento.ConfirmacaoTorasPatio.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow
    {

        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase(
                "Confirmacao de Toras",
                "Lançamentos de Confirmacao de Toras no Pátio",
                new RelatorioConfirmacaoToras(), false));

            // The yard list must exist before SelectedValue is set below; otherwise the restored
            // yard could not be matched to an item.
            limpaFiltrosButton_Click(null, null);

            dataInicialTextBox.Text = SelecaoFiltroConfirmacaoTorasPatio.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroConfirmacaoTorasPatio.DataFinalAtual.ToShortDateString();
            patioEstoqueToraComboBox.SelectedValue = SelecaoFiltroConfirmacaoTorasPatio.PatioEstoqueToraAtual;

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            int index = selecaoRelatorioListBox.SelectedIndex;
            // Only the first report has a case, so other indexes change nothing.
            switch (index)
            {
                case 0:
                    naoFiltrosLabel.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape hides the window and F9 generates the report from anywhere in it. Marking
                // the key handled stops it from reaching the focused control.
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

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                // Enter is turned into a simulated Tab press, so it moves focus to the next field
                // instead of acting on the list.
                KeyboardSimulator.KeyDown(Keys.Tab);
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            #region Validações
            // The checks run in this order: selection, yard, date parse, date order. The first
            // failure shows a red alert, focuses the relevant field and stops.
            if (selecaoRelatorioListBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Nenhum relatório válido foi selecionado.", CorFundo.Vermelha);
                return;
            }
            #endregion I
            // The selected RelatorioBase carries the report object that later receives the rows.
            var reportAtual = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var relatorio = reportAtual.ClasseRelatorio;

            if (patioEstoqueToraComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Pátio/Estoque recusado ! ", CorFundo.Vermelha);
                patioEstoqueToraComboBox.Focus();
                return;
            }
            #region Validações Padrão
            DateTime dataInicial;
            DateTime dataFinal;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe("Período inválido", CorFundo.Vermelha);
                dataInicialTextBox.Focus();
                return;
            }

            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final", CorFundo.Vermelha);
                dataInicialTextBox.Focus();
                return;
            }
            #endregion

            // The loading image is shown before the queries run and is hidden again on both exits
            // below.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            var entidades = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            DateTime dataInicialSelecionada;
            DateTime dataFinalSelecionada;
            // These parses repeat the ones validated above, so they succeed here.
            DateTime.TryParse(dataInicialTextBox.Text, out dataInicialSelecionada);
            DateTime.TryParse(dataFinalTextBox.Text, out dataFinalSelecionada);

            var filtroAutomatico = "Confirmação:" + dataInicialSelecionada.ToShortDateString();
            filtroAutomatico += (dataInicialSelecionada == dataFinalSelecionada ? "" : " a " + dataFinalSelecionada.ToShortDateString());
            filtroAutomatico += " Pátio/Estoque:" + patioEstoqueToraComboBox.Text;

            switch (selecaoRelatorioListBox.SelectedIndex)
            {            
                case 0:
                    var patioEstoqueSelecionado = (short)patioEstoqueToraComboBox.SelectedValue;

                    var listaRelatorioItens = new List<ItemConfirmacaoTora>();
                    foreach (var confTorasPatio in entidades.dalvatec_confirmacao_tora_patio.Where(p => p.data_confirmacao_tora_patio >= dataInicialSelecionada
                                                                                          && p.data_confirmacao_tora_patio <= dataFinalSelecionada
                                                                                          && (patioEstoqueSelecionado == 0 || patioEstoqueSelecionado == p.codi_patio_estoque_tora)).ToList())
                    {
                        // Every item of each matching header becomes one row, so header fields
                        // such as yard name and confirmation date repeat on each row. A missing
                        // log number becomes 0.
                        var itensConfirmacoes = confTorasPatio.dalvatec_confirmacao_tora_patio_item.ToList();
                        foreach (var item in itensConfirmacoes)
                        {
                            var itemRelatorio = new ItemConfirmacaoTora();

                            itemRelatorio.numeroTora = item.dalvatec_cadastro_tora.nume_tora.GetValueOrDefault();
                            itemRelatorio.nomePatioEstoque = confTorasPatio.dalvatec_patio_estoque_tora.nome_patio_estoque_tora;
                            itemRelatorio.dataConfirmacaoTora = confTorasPatio.data_confirmacao_tora_patio.Value;
                            itemRelatorio.nomeEspecieMadeira = item.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira;
                            itemRelatorio.dataCadastroTora = item.dalvatec_cadastro_tora.data_cadastro_tora.Value;
                            itemRelatorio.comprimentoTora = item.dalvatec_cadastro_tora.comp_tora_metro.Value;
                            itemRelatorio.alturaTora = item.dalvatec_cadastro_tora.altu_tora_metro.Value;
                            itemRelatorio.larguraTora = item.dalvatec_cadastro_tora.larg_tora_metro.Value;
                            itemRelatorio.metroCubicoAritmetico = item.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                            itemRelatorio.metroCubicoGeometrico = item.dalvatec_cadastro_tora.metr_cubico_geometrico;
                            itemRelatorio.raioTora = item.dalvatec_cadastro_tora.raio_tora_metro.Value;

                            listaRelatorioItens.Add(itemRelatorio);
                        }
                        
                    }
                    // With no rows, the report is not opened and the loading image is hidden
                    // before returning, because the final hide below is skipped.
                    if (!listaRelatorioItens.Any())
                    {
                        carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                        MensagemAlerta.Exibe("Sem Lançamentos para imprimir.", CorFundo.Vermelha);
                        return;
                        
                    }
                    
                    relatorio.SetDataSource(listaRelatorioItens);

                    break;
            }
          
           

            // The filter title goes to the report as parameter tituloFiltroRelatorio before Report
            // receives the entry.
            reportAtual.DefineParametro("tituloFiltroRelatorio", filtroAutomatico);
            new Report(reportAtual);
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            var entidades = new DalvatecEntidades(Login.ConexaoStringDalvatec);
            var todosItensPatioEstoque = new PatioEstoqueToraItem().ListaItens;

            var itensConferenciasTorasUsados = entidades.dalvatec_confirmacao_tora_patio;
            var itensUsados = new List<ItemCaixaCombinacao>();

            foreach (var item in todosItensPatioEstoque)
            {
                if (itensConferenciasTorasUsados.Any(p => p.codi_patio_estoque_tora == item.chaveNumerica))
                    itensUsados.Add(item);
            }

            itensUsados.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            patioEstoqueToraComboBox.ItemsSource = itensUsados;
        }

        private void RelatorioWindow_Actvated(object sender, EventArgs e)
        {
            // Each activation puts focus on the start date.
            dataInicialTextBox.Focus();
        }
    }

    /// <summary>
    /// Holds one printable row per confirmed log; rows are built in gerarRelatorioButton_Click and
    /// passed to the report through SetDataSource.
    /// </summary>
    public class ItemConfirmacaoTora
    {
        public string nomeEspecieMadeira { get; set; }
        public string nomePatioEstoque { get; set; }
        public string nomeTurno { get; set; }
        public int numeroTora { get; set; }
        public DateTime dataCadastroTora { get; set; }
        public DateTime dataConfirmacaoTora { get; set; }

        public decimal comprimentoTora { get; set; }
        public decimal alturaTora { get; set; }
        public decimal larguraTora { get; set; }
        public decimal raioTora { get; set; }
        public decimal metroCubicoAritmetico { get; set; }
        public decimal metroCubicoGeometrico { get; set; }


    }

  
}
