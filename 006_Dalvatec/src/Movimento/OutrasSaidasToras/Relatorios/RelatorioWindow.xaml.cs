/*
 * Lets the user print the other log exits from the yard for a date range and for one yard/stock or
 * all of them. The constructor fills the yard list, presets the filters from
 * SelecaoFiltroOutrasSaidasToras and selects the only report. Generation, started by the button or
 * F9, validates the filters and queries the exits through a new entity context. It then flattens
 * each exit item into an ItemOutraSaidaTora row for the report.
 * ListaOutrasSaidasToras.UtilizaNumeracaoDeToras decides where each row's measurements come from.
 * Escape and the exit button hide the window instead of closing it, so it can be shown again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.OutrasSaidasToras.Relatorios
{
    /// <summary>
    /// Interação lógica para RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow 
    {
        /// <summary>
        /// Holds the available reports; the list box binds to it, and the generation code chooses
        /// by SelectedIndex, so entry order matters.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("OutraSaida de Toras", "Lançamentos de Outras Saídas de Toras do Pátio",
                    new RelatorioOutrasSaidasToras(), false)
            };

            limpaFiltrosButton_Click(null, null);

            dataInicialTextBox.Text = SelecaoFiltroOutrasSaidasToras.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroOutrasSaidasToras.DataFinalAtual.ToShortDateString();
            patioEstoqueToraComboBox.SelectedValue = SelecaoFiltroOutrasSaidasToras.PatioEstoqueToraAtual;
            
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first report has a case, and it always shows the label for unavailable
            // filters.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0: //Outra saida de toras
                    naoFiltrosLabel.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hiding keeps the instance and its filter values for the next time it is shown.
                Hide();
                e.Handled = true;
            }

            if (e.Key != Key.F9)
                return;

            gerarRelatorioButton_Click(null, null);
            e.Handled = true;
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return)
                return;

            e.Handled = true;
            // Enter is turned into a simulated Tab press, so focus moves on to the next control.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            DateTime dataInicialSelecionada;
            DateTime dataFinalSelecionada;

            if (selecaoRelatorioListBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe($"Nenhum relatório válido foi selecionado.");
                return;
            }

            var relatorioSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var report = relatorioSelecionado.ClasseRelatorio;

            #region Validações

            if (patioEstoqueToraComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Pátio/Estoque recusado ! ");
                patioEstoqueToraComboBox.Focus();
                return;
            }

            // Both dates must parse; these values are used only for the order check below.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out var periodo1) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out var periodo2))
            {
                MensagemAlerta.Exibe("Período inválido");
                dataInicialTextBox.Focus();
                return;
            }

            // Equal dates are allowed and select a single day.
            if (periodo1 > periodo2)
            {
                MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final");
                dataInicialTextBox.Focus();
                return;
            }

            #endregion

            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            // Each generation uses its own context, so records added elsewhere since the last run
            // are read fresh.
            var entidadesRelatorio = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            DateTime.TryParse(dataInicialTextBox.Text, out dataInicialSelecionada);
            DateTime.TryParse(dataFinalTextBox.Text, out dataFinalSelecionada);

            var tituloPeriodo = "Saída:" + dataInicialSelecionada.ToShortDateString();
            tituloPeriodo += dataInicialSelecionada == dataFinalSelecionada
                ? ""
                : " a " + dataFinalSelecionada.ToShortDateString();
            tituloPeriodo = tituloPeriodo + " Pátio/Estoque:" + patioEstoqueToraComboBox.Text;

            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0: //Outras Saídas de Toras

                    var patioEstoqueSelecionado = (short) patioEstoqueToraComboBox.SelectedValue;


                    var listaSaidaTora = new List<ItemOutraSaidaTora>();

                    // Both bounds are inclusive and compare against midnight of the parsed dates.
                    // A yard value of 0 switches off the yard test, so exits from every yard
                    // match.
                    var outrasSaidasTora = entidadesRelatorio.dalvatec_outra_saida_tora.Where(
                        p => p.data_outra_saida_tora >= dataInicialSelecionada &&
                             p.data_outra_saida_tora <= dataFinalSelecionada &&
                             (patioEstoqueSelecionado == 0 ||
                              patioEstoqueSelecionado == p.codi_patio_estoque_tora) 
                        ).ToList();

                    foreach (var outraSaidaTora in outrasSaidasTora)
                    {
                        // Every item of an exit becomes its own row, so an exit without items adds
                        // nothing to the report.
                        var itensOutraSaida = outraSaidaTora.dalvatec_outra_saida_tora_item.ToList();

                        foreach (var itemOutraSaida in itensOutraSaida)
                        {
                            var itemOutra = new ItemOutraSaidaTora
                            {
                                nomePatioEstoque = outraSaidaTora.dalvatec_patio_estoque_tora.nome_patio_estoque_tora,
                                dataOutraSaidaTora = outraSaidaTora.data_outra_saida_tora.Value,
                            };

                            // With numbering on, species and measurements come from the linked
                            // registered log, and a missing log number becomes 0. With numbering
                            // off, they come from the item's own columns, and the number and
                            // registration date keep their defaults.
                            if (ListaOutrasSaidasToras.UtilizaNumeracaoDeToras)
                            {
                                itemOutra.numeroTora = itemOutraSaida.dalvatec_cadastro_tora.nume_tora ?? default(int);
                                itemOutra.dataCadastroTora = itemOutraSaida.dalvatec_cadastro_tora.data_cadastro_tora.Value;
                                itemOutra.nomeEspecieMadeira = itemOutraSaida.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira;
                                itemOutra.comprimentoTora = itemOutraSaida.dalvatec_cadastro_tora.comp_tora_metro.Value;
                                itemOutra.alturaTora = itemOutraSaida.dalvatec_cadastro_tora.altu_tora_metro.Value;
                                itemOutra.larguraTora = itemOutraSaida.dalvatec_cadastro_tora.larg_tora_metro.Value;
                                itemOutra.metroCubicoAritmetico = itemOutraSaida.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                                itemOutra.metroCubicoGeometrico = itemOutraSaida.dalvatec_cadastro_tora.metr_cubico_geometrico;
                                itemOutra.raioTora = itemOutraSaida.dalvatec_cadastro_tora.raio_tora_metro.Value;
                            }
                            else
                            {
                                itemOutra.nomeEspecieMadeira = itemOutraSaida.dalvatec_especie_madeira.nome_especie_madeira;
                                itemOutra.comprimentoTora = itemOutraSaida.comp_tora_metro;
                                itemOutra.alturaTora = itemOutraSaida.altu_tora_metro;
                                itemOutra.larguraTora = itemOutraSaida.larg_tora_metro;
                                itemOutra.metroCubicoAritmetico = itemOutraSaida.metr_cubico_aritmetico;
                                itemOutra.metroCubicoGeometrico = itemOutraSaida.metr_cubico_geometrico;
                                itemOutra.raioTora = itemOutraSaida.raio_tora_metro;
                            }

                            listaSaidaTora.Add(itemOutra);
                        }
                    }


                    // With no rows, the loading image is hidden again and no report is built.
                    if (!listaSaidaTora.Any())
                    {
                        carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                        MensagemAlerta.Exibe("Sem Lançamentos para imprimir.");
                        return;
                    }

                    report.SetDataSource(listaSaidaTora);

                    break;
            }

            // Both parameters are set after the data source, and the numbering flag lets the
            // report match the way the rows were filled.
            relatorioSelecionado.DefineParametro("tituloFiltroRelatorio", tituloPeriodo);
            relatorioSelecionado.DefineParametro("utilizaNumeracao", ListaOutrasSaidasToras.UtilizaNumeracaoDeToras);
            relatorioSelecionado.FonteDeDadosLocal = true;

            // The report is shown from this constructor, because exibeRelatorio is true.
            Report relatorio = new Report(relatorioSelecionado, exibeRelatorio: true);
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // Builds the yard list from only the yards that appear in at least one exit record,
            // with each yard checked by its own query.
            var saidasToras = new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_outra_saida_tora;

            var situacoesFrete = new Dalvatec.Utilitarios.PatioEstoqueToraItem().ListaItens;
            var situacoes = new List<ItemCaixaCombinacao>();

            foreach (var item in situacoesFrete)
            {
                if (saidasToras.Any(p => p.codi_patio_estoque_tora == item.chaveNumerica))
                    situacoes.Add(item);
            }

            situacoes.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            patioEstoqueToraComboBox.ItemsSource = situacoes;
        }

        private void RelatorioWindow_Actvated(object sender, EventArgs e)
        {
            // Each activation puts the cursor in the start date box.
            dataInicialTextBox.Focus();
        }
    }

    /// <summary>
    /// A flat row holding one exit item with its yard name, exit date and log measurements, used as
    /// the report's data source.
    /// </summary>
    public class ItemOutraSaidaTora
    {
        public string nomeEspecieMadeira { get; set; }
        public string nomePatioEstoque { get; set; }
        public string nomeTurno { get; set; }
        public int numeroTora { get; set; }
        public DateTime dataCadastroTora { get; set; }
        public DateTime dataOutraSaidaTora { get; set; }
        public decimal comprimentoTora { get; set; }
        public decimal alturaTora { get; set; }
        public decimal larguraTora { get; set; }
        public decimal raioTora { get; set; }
        public decimal metroCubicoAritmetico { get; set; }
        public decimal metroCubicoGeometrico { get; set; }
    }
}
