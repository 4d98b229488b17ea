/*
 * Lets the user pick a log-transport report, filter it by period, vehicle or machine, extraction
 * forest, yard or stock and load status, and open it. The constructor fills the combo boxes
 * through limpaFiltrosButton_Click before applying the initial values from
 * SelecaoFiltroTransporteToras. gerarRelatorioButton_Click validates every filter, then queries
 * DalvatecEntidades. It flattens each matching load and its logs into ItemToraDaCarga rows and
 * gives them to the report as its data source. It then sets the filter-text and synthetic-mode
 * parameters and opens the report through Report. In the numeric filters, 0 means "any"; in the
 * status filter, "T" means "any".
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Dalvatec.Utilitarios;

namespace Dalvatec.Movimento.TransporteToras.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Reports listed in selecaoRelatorioListBox. Position matters, because
        /// selecaoRelatorioListBox_SelectionChanged switches on the selected index.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>();

            // The report object is a TransporteToras instance. gerarRelatorioButton_Click checks
            // for that type with "is" before it builds the local rows.
            Relatorios.Add(new RelatorioBase("Transporte de Toras", "Lista os Lançamentos de Transporte de Toras", new TransporteToras(), false));

            // The combo boxes must have their ItemsSource before the SelectedValue assignments
            // below; otherwise those values would match no item. The handler ignores its
            // arguments, so nulls are passed.
            limpaFiltrosButton_Click(null, null);

            dataInicialTextBox.Text = SelecaoFiltroTransporteToras.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroTransporteToras.DataFinalAtual.ToShortDateString();
            veiculoMaquinaComboBox.SelectedValue = SelecaoFiltroTransporteToras.VeiculoMaquinaAtual;
            matoExtracaoComboBox.SelectedValue = SelecaoFiltroTransporteToras.MatoExtracaoAtual;
            patioEstoqueComboBox.SelectedValue = SelecaoFiltroTransporteToras.PatioEstoqueAtual;
            statusTransporteComboBox.SelectedValue = SelecaoFiltroTransporteToras.StatusTransporteToraAtual;

            // Selecting the first entry makes "Transporte de Toras" the default report when the
            // window opens.
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Index 0 is the only case. It shows the period panel and resets both date boxes to the
        /// SelecaoFiltroTransporteToras values, which discards dates the user typed. Any other
        /// index only hides naoFiltrosLabel.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            naoFiltrosLabel.Visibility = Visibility.Collapsed;

            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    periodoStackPanel.Visibility = Visibility.Visible;

                    dataInicialTextBox.Text = SelecaoFiltroTransporteToras.DataInicialAtual.ToShortDateString();
                    dataFinalTextBox.Text = SelecaoFiltroTransporteToras.DataFinalAtual.ToShortDateString();

                    break;
            }
        }

        /// <summary>
        /// Checks run in a fixed order: selected report, the four combo boxes, date parsing, then
        /// date order. Each failure shows a red alert, focuses the control at fault and returns
        /// before the database is touched. F9 also calls this method, with null arguments.
        /// </summary>
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            var relatorioSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            var classeRelatorio = relatorioSelecionado?.ClasseRelatorio;
            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe("Nenhum relatório válido foi selecionado.", CorFundo.Vermelha);
                selecaoRelatorioListBox.Focus();
                return;
            }

            relatorioSelecionado.Parametros.Clear();

            // SelectedIndex is -1 when nothing is chosen. That happens, for example, when a
            // SelectedValue applied in the constructor matched no item in the rebuilt list.
            if (veiculoMaquinaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Caminhão recusado ! ", CorFundo.Vermelha);
                veiculoMaquinaComboBox.Focus();
                return;
            }

            if (matoExtracaoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Mato recusado !", CorFundo.Vermelha);
                matoExtracaoComboBox.Focus();
                return;
            }
            
            if (patioEstoqueComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Pátio/Estoque recusado !", CorFundo.Vermelha);
                patioEstoqueComboBox.Focus();
                return;
            }

            if (statusTransporteComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Status da Carga recusado !", CorFundo.Vermelha);
                statusTransporteComboBox.Focus();
                return;
            }

            DateTime dataInicial;
            DateTime dataFinal;
            // The || short-circuits, so the final date is parsed only if the initial one parses.
            // Parsing uses the current culture, the same one ToShortDateString used to fill the
            // boxes.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe("Período inválido", CorFundo.Vermelha);
                dataInicialTextBox.Focus();
                return;
            }

            // Equal dates pass this check and produce a single-day report.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final", CorFundo.Vermelha);
                dataInicialTextBox.Focus();
                return;
            }

            int matoExtracaoSelecionado;
            int patioEstoqueSelecionado;
            int veiculoMaquinaSelecionado;
            string statusSelecionado;

            veiculoMaquinaSelecionado = int.Parse(veiculoMaquinaComboBox.SelectedValue.ToString());
            matoExtracaoSelecionado = int.Parse(matoExtracaoComboBox.SelectedValue.ToString());
            patioEstoqueSelecionado = int.Parse(patioEstoqueComboBox.SelectedValue.ToString());
            statusSelecionado = statusTransporteComboBox.SelectedValue.ToString();
          
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible; ;
           
            var contextoEntidades = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            // Rows are built only for a TransporteToras report; any other report class is opened
            // without a local data source.
            if (classeRelatorio is TransporteToras)
            {
                var itens = new List<ItemToraDaCarga>();
                // Each optional filter takes the form "selected value is the wildcard OR the
                // column equals it", so one query serves every combination. ToList materializes
                // the loads first, so the navigation properties read inside the loop are loaded
                // after this query's results are fully read.
                foreach (var transporteToras in contextoEntidades.dalvatec_transporte_tora.Where(p => p.data_transporte_tora >= dataInicial && p.data_transporte_tora <= dataFinal && (matoExtracaoSelecionado == 0 || matoExtracaoSelecionado == p.codi_mato_extracao) && (patioEstoqueSelecionado == 0 || patioEstoqueSelecionado == p.codi_patio_estoque_tora) && (veiculoMaquinaSelecionado == 0 || veiculoMaquinaSelecionado == p.codi_veiculo_maquina) && (statusSelecionado == "T" || statusSelecionado ==  p.stat_transporte_tora)).ToList())
                {
                    // Each log in the load becomes one row. A load with no logs adds no rows, so
                    // it does not appear in the report.
                    var itensTransporteToraLocais = transporteToras.dalvatec_transporte_tora_item.ToList();

                    bool isLocal = contextoEntidades.dalvatec_entrada_tora.Any();

                    foreach (var itemTransporteToraLocal in itensTransporteToraLocais)
                    {
                        // Load fields are repeated on every log row. The .Value reads throw if the
                        // date, forest, log count or cubic-metre totals are null; freight, log
                        // number and dimensions fall back to 0. statusCarga with a yard named X
                        // reads "X" when the status is "P" and "em Trânsito X" otherwise; with no
                        // yard it reads "em TRÂNSITO". A missing species shows "???".
                        var item = new ItemToraDaCarga
                        {
                            codigoLancamento = transporteToras.codi_transporte_tora,
                            dataLancamento = transporteToras.data_transporte_tora.Value,
                            codigoMatoExtracao = transporteToras.codi_mato_extracao.Value,
                            nomeMatoExtracao = transporteToras.dalvatec_mato_extracao.nome_mato_extracao,
                            veiculoMaquina = transporteToras.geral_veiculo_maquina.desc_veiculo_maquina,

                            quantidadeToras = transporteToras.qtde_tora_carga.Value,
                            mCubicoAritmeticoCarga = transporteToras.metr_cubico_aritmetico_carga.Value,
                            mCubicoGeometricoCarga = transporteToras.metr_cubico_geometrico_carga.Value,

                            freteMetroCubico = transporteToras.fret_por_metro_cubico ?? 0,
                            freteTotal = transporteToras.fret_total ?? 0,

                            statusCarga =  transporteToras.dalvatec_patio_estoque_tora != null ? (transporteToras.stat_transporte_tora=="P" ? "" : "em Trânsito ") + transporteToras.dalvatec_patio_estoque_tora.nome_patio_estoque_tora :  "em TRÂNSITO",

                            numeroTora = itemTransporteToraLocal.dalvatec_cadastro_tora.nume_tora ?? 0,
                            nomeEspecie =
                                itemTransporteToraLocal.dalvatec_cadastro_tora.dalvatec_especie_madeira == null
                                    ? "???"
                                    : itemTransporteToraLocal.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira,
                            comprimentoTora = itemTransporteToraLocal.dalvatec_cadastro_tora.comp_tora_metro ?? 0,
                            alturaTora = itemTransporteToraLocal.dalvatec_cadastro_tora.altu_tora_metro ?? 0,
                            larguraTora = itemTransporteToraLocal.dalvatec_cadastro_tora.larg_tora_metro ?? 0,
                            mCubicoAritmetico = itemTransporteToraLocal.dalvatec_cadastro_tora.metr_cubico_aritmetico,
                            mCubicoGeometrico = itemTransporteToraLocal.dalvatec_cadastro_tora.metr_cubico_geometrico

                        };
                        itens.Add(item);
                    }
                }
                
                // If no rows result, the loading image is hidden again and no report is opened.
                if (!itens.Any())
                {
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    MensagemAlerta.Exibe("Sem Lançamentos para imprimir.", CorFundo.Vermelha);
                    return;
                }

                // The report receives the in-memory list of ItemToraDaCarga objects.
                // FonteDeDadosLocal is set to true only after that list has been supplied.
                classeRelatorio.SetDataSource(itens);
                relatorioSelecionado.FonteDeDadosLocal = true;
            }

            relatorioSelecionado.Parametros.Clear();

            string filtro;
            filtro = "Periodo: " + dataInicial.ToShortDateString();
            filtro += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
            filtro += "  -  " + veiculoMaquinaComboBox.Text;
            // The names match TransporteToras' parameter fields relatorioSintetico and
            // filtroRelatorio. The value passed is the radio button's nullable IsChecked.
            relatorioSelecionado.DefineParametro("relatorioSintetico", sinteticoRadioButton.IsChecked);
            relatorioSelecionado.DefineParametro("filtroRelatorio", filtro);

            new Report(relatorioSelecionado, true);

            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
            
        }

        /// <summary>
        /// Escape hides the window instead of closing it, so the same instance, with its filters,
        /// can be shown again. F9 runs the same path as the generate button.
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

        /// <summary>
        /// Enter is consumed and replaced by a simulated Tab key press, so pressing Enter on the
        /// report list moves focus to the next control.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// Each activation, not only the first, puts focus on the initial date box.
        /// </summary>
        private void RelatorioWindow_Actvated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();

        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {

            ObjectSet<dalvatec_transporte_tora> os = new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_transporte_tora;
            var veiculoMaquinaItem = new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0);
            var itensVeiculoMaquina = new List<ItemCaixaCombinacao>();
            foreach (var it in veiculoMaquinaItem.ListaItens)
            {
                // Each lambda captures its own copy of the loop item, so every query compares
                // against the entry current at that moment.
                var item = it;
                if (os.Any(p => p.codi_veiculo_maquina == item.chaveNumerica))
                    itensVeiculoMaquina.Add(item);
            }
            itensVeiculoMaquina.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            veiculoMaquinaComboBox.ItemsSource = itensVeiculoMaquina;

            var matoExtracaoItem = new MatoExtracaoItem(p => p.codi_mato_extracao > 0);
            var itensMatoExtracao = new List<ItemCaixaCombinacao>();
            foreach (var it in matoExtracaoItem.ListaItens)
            {
                var item = it;
                if (os.Any(p => p.codi_mato_extracao == item.chaveNumerica))
                    itensMatoExtracao.Add(item);
            }
            itensMatoExtracao.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            matoExtracaoComboBox.ItemsSource = itensMatoExtracao;
            matoExtracaoComboBox.SelectedIndex = 0;

            var patioEstoqueItem = new PatioEstoqueToraItem(p => p.codi_patio_estoque_tora > 0);
            var itensPatiosEstoque = new List<ItemCaixaCombinacao>();
            foreach (var it in patioEstoqueItem.ListaItens)
            {
                var item = it;
                if (os.Any(p => p.codi_patio_estoque_tora == item.chaveNumerica))
                    itensPatiosEstoque.Add(item);
            }
            itensPatiosEstoque.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            patioEstoqueComboBox.ItemsSource = itensPatiosEstoque;
            patioEstoqueComboBox.SelectedIndex = 0;

            var statusTransporteToraItem = new StatusTransporteToraItem();
            // Status entries are not filtered against existing records. The added "T" entry is the
            // one the query treats as "any status".
            statusTransporteToraItem.ListaItens.Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));

            statusTransporteComboBox.ItemsSource = statusTransporteToraItem.ListaItens;
 
        }


    }


}
