/*
 * Collects a period and sawmill, shift and species filters, builds a per-sawmill, shift and
 * species summary of logs sawn and sawn timber produced, and hands it to a Crystal Reports report.
 * The constructor registers the single report entry, fills the filter combos through
 * limpaFiltrosButton_Click and then restores the last filter values kept by
 * SelecaoFiltroProducaoMadeiraSerrada. gerarRelatorioButton_Click, run by its button or by F9,
 * validates the filters and reads both the log sawing and the production tables. It uses the span
 * from the first day of the start month to the end date, merges rows into one list keyed by names,
 * computes yield percentages and passes the rows and title parameters to Report. Escape and the
 * exit button hide the window instead of closing it, and while it is active its Owner is dimmed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using MouseKeyboardLibrary;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.ProducaoMadeiraSerrada.Relatorios

{
    /// <summary>
    /// Visualização Relatório Simples
    /// </summary>
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Entries shown in selecaoRelatorioListBox; gerarRelatorioButton_Click takes the selected
        /// entry and uses its ClasseRelatorio as the report to fill.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();
            // The loading image stays hidden until generation passes validation, and it is hidden
            // again when generation ends or finds no data.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;

            Relatorios = new List<RelatorioBase>();
            // Index 0 of this list is the only case handled in
            // selecaoRelatorioListBox_SelectionChanged and the only report type
            // gerarRelatorioButton_Click fills with data.
            Relatorios.Add(new RelatorioBase("Produção & Rendimento da Serraria por Espécie",
                "Resumo da Produção e Rendimento da Serraria por Turno e Espécie",
                new RelatorioProducaoSerrariaEspecie(), false));

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // Preselecting the entry lets gerarRelatorioButton_Click pass its SelectedIndex check
            // without the user picking a report.
            selecaoRelatorioListBox.SelectedIndex = 0;
            // Must run before the SelectedValue assignments below, because a combo can only select
            // a value that is already in its ItemsSource, and this call sets those sources.
            limpaFiltrosButton_Click(null, null);
            dataInicialTextBox.Text = SelecaoFiltroProducaoMadeiraSerrada.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroProducaoMadeiraSerrada.DataFinalAtual.ToShortDateString();
            // If the stored value is not among the filtered items, the combo is left with no
            // selection and generation rejects it until one is chosen.
            serrariaComboBox.SelectedValue = SelecaoFiltroProducaoMadeiraSerrada.SerrariaAtual;
            turnoComboBox.SelectedValue = SelecaoFiltroProducaoMadeiraSerrada.TurnoAtual;
            dataInicialTextBox.Focus();

        }
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)   
        {
            // Only index 0 is handled; any other index leaves the panels' visibility unchanged.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    serrariaTurnoStackPanel.Visibility = especieStackPanel.Visibility = Visibility.Visible;
                    naoFiltrosLabel.Visibility = estoqueStackPanel.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // Owner must be set before the window is activated; its opacity is restored to 1 in
            // RelatorioWindow_Deactvated.
            Owner.Opacity = 0.5;
            dataInicialTextBox.Focus();
        }

        private void RelatorioWindow_Deactvated(object sender, EventArgs e)
        {
            Owner.Opacity = 1;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hiding rather than closing keeps this instance and its filter selections for the
                // next time it is shown.
                Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // F9 runs the same generation as the button, with null sender and args, which the
                // handler never reads.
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
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Enter in the report list is turned into a simulated Tab key so focus moves on to
                // the next field instead of the list acting on Enter.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            if (selecaoRelatorioListBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa! Nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
                return;
            }
            var itemRelatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            // Only a RelatorioProducaoSerrariaEspecie receives a data source below; the parameters
            // set at the end are applied whatever the type.
            var relatorio = itemRelatorio.ClasseRelatorio;

            #region Validacao Filtros

            if (serrariaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Serraria de Produção recusada ! ", CorFundo.Vermelho);
                serrariaComboBox.Focus();
                return;
            }
            if (turnoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Turno de Produção Recusado ! ", CorFundo.Vermelho);
                turnoComboBox.Focus();
                return;
            }
            if (especieMadeiraComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Espécie Recusada ! ", CorFundo.Vermelho);
                especieMadeiraComboBox.Focus();
                return;
            }

            //Valida datas
            DateTime dataInicialSelecionada;
            DateTime dataFinalSelecionada;
            // Both texts are parsed with the current culture; if either fails the method stops
            // before any date is used.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialSelecionada) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out dataFinalSelecionada))
            {
                MensagemAlerta.Exibe("Período inválido", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }
            // Equal dates are allowed and give a one-day period, which also drops the " a ..."
            // part of the titles.
            if (dataInicialSelecionada > dataFinalSelecionada)
            {
                MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            #endregion

            #region Geração Relatório   

            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            // A single context serves both queries and the navigation properties read in the loops
            // below.
            var app = new DalvatecEntidades(Login.ConexaoStringDalvatec);
            // The accumulated figures run from day 1 of the start month; for example, a period
            // from the 15th to the 20th accumulates from the 1st to the 20th.
            DateTime dataInicialAcumulado = new DateTime(dataInicialSelecionada.Year, dataInicialSelecionada.Month, 1);

            // The title is "Período:" plus the start date, with " a " and the end date appended
            // only when the two dates differ.
            string tituloFiltroRelatorio =
                "Período:" +
                dataInicialSelecionada.ToShortDateString() + (dataInicialSelecionada != dataFinalSelecionada
                    ? " a " + dataFinalSelecionada.ToShortDateString()
                    : "");
            string tituloAcumulado = "";
            string tituloPeriodo = dataInicialSelecionada.ToShortDateString() +
                                   (dataInicialSelecionada != dataFinalSelecionada
                                       ? " a " + dataFinalSelecionada.ToShortDateString()
                                       : "");

            #region Query para Obtenção dos Dados do Relatório

            


            if (relatorio is  RelatorioProducaoSerrariaEspecie)
            {
                tituloFiltroRelatorio += " Serraria:" + serrariaComboBox.Text;
                tituloFiltroRelatorio += " Turno:" + turnoComboBox.Text;
                tituloFiltroRelatorio += " Espécie:" + especieMadeiraComboBox.Text;
                // This is built the same way as the period title but starts at the first day of
                // the month, so it shows a single date only when the end date is that first day.
                tituloAcumulado = dataInicialAcumulado.ToShortDateString() +
                                  (dataInicialAcumulado != dataFinalSelecionada
                                      ? " a " + dataFinalSelecionada.ToShortDateString()
                                      : "");


                var serrariaSelecionada = (short) serrariaComboBox.SelectedValue;
                var turnoSelecionado = (short) turnoComboBox.SelectedValue;
                var especieSelecionada = (short) especieMadeiraComboBox.SelectedValue;
                // When the parameter is "S", species, volume and length are read from the linked
                // dalvatec_cadastro_tora record. Otherwise they are read from the sawing item
                // itself.
                var modoOperacaoPlaqueta = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                                                                Parametros.E_UTILIZA_PLAQUETA_NUMERACAO_DE_TORAS_SN) ==
                                           "S";


                var lista = new List<ItemProducaoSerraria>();

                // Fetches the whole accumulated range. Each record is then split into in-period
                // and accumulated values by comparing its date with dataInicialSelecionada.
                var serragemToras = (from p in app.dalvatec_serragem_tora
                    where p.data_serragem_tora >= dataInicialAcumulado && p.data_serragem_tora <= dataFinalSelecionada &&
                          (serrariaSelecionada == 0 || serrariaSelecionada == p.codi_serraria_producao) &&
                          (turnoSelecionado == 0 || turnoSelecionado == p.codi_turno_producao)
                    select p).ToList();


                // Each sawn log item becomes one candidate row counting a single log, and rows for
                // the same sawmill, shift and species are merged.
                foreach (var serrada in serragemToras)
                {
                    var itensToras = serrada.dalvatec_serragem_tora_item.ToList();

                    foreach (var item in itensToras)
                    {
                        var novoItem = new ItemProducaoSerraria {
                            nomeSerraria = serrada.dalvatec_serraria_producao.nome_serraria_producao,
                            nomeTurno = serrada.dalvatec_turno_producao.nome_turno_producao,
                            torasAcumulado = 1,
                            quantidadeToras = serrada.data_serragem_tora >= dataInicialSelecionada ? 1 : 0
                        };

                        if (modoOperacaoPlaqueta)
                        {
                            // The species filter is applied per item, because species is stored on
                            // the item or its log record rather than on the header queried above.
                            if (especieSelecionada != 0 && especieSelecionada != item.dalvatec_cadastro_tora.codi_especie_madeira)
                                continue; //pula item pois foi filtrado por espécie madeira
                            novoItem.nomeEspecieMadeira = item.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira;
                            novoItem.metrosGeometricoToras = serrada.data_serragem_tora >= dataInicialSelecionada ? item.dalvatec_cadastro_tora.metr_cubico_geometrico : 0;
                            novoItem.metrosGeometricoAcumulado = item.dalvatec_cadastro_tora.metr_cubico_geometrico;
                            novoItem.metroLinearToras = serrada.data_serragem_tora >= dataInicialSelecionada ? item.dalvatec_cadastro_tora.comp_tora_metro.GetValueOrDefault() : 0;
                            novoItem.metroLinearAcumulado = item.dalvatec_cadastro_tora.comp_tora_metro.GetValueOrDefault();
                        }
                        else
                        {
                            if (especieSelecionada != 0 && especieSelecionada != item.codi_especie_madeira)
                                continue; //pula item pois foi filtrado por espécie madeira
                            // An item with no species is grouped under the name "???" instead of
                            // being skipped.
                            novoItem.nomeEspecieMadeira = item.dalvatec_especie_madeira == null ? "???" : item.dalvatec_especie_madeira.nome_especie_madeira;
                            novoItem.metrosGeometricoToras = serrada.data_serragem_tora >= dataInicialSelecionada ? item.metr_cubico_geometrico : 0;
                            novoItem.metrosGeometricoAcumulado = item.metr_cubico_geometrico;
                            novoItem.metroLinearToras = serrada.data_serragem_tora >= dataInicialSelecionada ? item.comp_tora_metro : 0;
                            novoItem.metroLinearAcumulado = item.comp_tora_metro;
                        }

                        // An empty product name marks a log row. Production rows always carry a
                        // product name, so the two kinds never merge, and yield is computed only
                        // for production rows.
                        novoItem.nomeMadeiraSerrada = "";
                        novoItem.metrosCubicosProducao = 0;
                        novoItem.metrosCubicosProducaoAcumulado = 0;

                        
                        // This is a linear search over the list for an existing row with the same
                        // sawmill, shift and species. For example, two matching logs of 2.0 and
                        // 1.5 m³ give one row with 3.5 m³ accumulated and torasAcumulado 2.
                        if (!lista.Any(p => p.nomeSerraria == novoItem.nomeSerraria && p.nomeTurno == novoItem.nomeTurno &&
                                            p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira))
                            lista.Add(novoItem);
                        else //totalizar
                        {
                            var itemParaAtualizar = lista.First(p => p.nomeSerraria == novoItem.nomeSerraria && p.nomeTurno == novoItem.nomeTurno &&
                                                   p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira);
                            itemParaAtualizar.metroLinearToras += novoItem.metroLinearToras;
                            itemParaAtualizar.metroLinearAcumulado += novoItem.metroLinearAcumulado;
                            itemParaAtualizar.metrosGeometricoToras += novoItem.metrosGeometricoToras;
                            itemParaAtualizar.metrosGeometricoAcumulado += novoItem.metrosGeometricoAcumulado;
                            itemParaAtualizar.torasAcumulado += novoItem.torasAcumulado;
                            itemParaAtualizar.quantidadeToras += novoItem.quantidadeToras;
                        }

                    }
                }

                // The same accumulated date range and sawmill and shift filters are used as for
                // the log query, so both sides cover the same span.
                var madeirasSerradasProduzidas = (from p in app.dalvatec_producao_madeira_serrada
                    where p.data_producao_madeira_serrada >= dataInicialAcumulado && p.data_producao_madeira_serrada <= dataFinalSelecionada &&
                          (serrariaSelecionada == 0 || serrariaSelecionada == p.codi_serraria_producao) &&
                          (turnoSelecionado == 0 || turnoSelecionado == p.codi_turno_producao)
                    select p).ToList();
                foreach (var producao in madeirasSerradasProduzidas)
                {
                    // The species filter here is on the item's own species code, with 0 meaning
                    // all species.
                    var itensProducao = producao.dalvatec_producao_madeira_serrada_item.Where(p => especieSelecionada == 0 || especieSelecionada == p.codi_especie_madeira).ToList();
                    foreach (var item in itensProducao)
                    {
                        var novoItem = new ItemProducaoSerraria {
                            nomeSerraria = producao.dalvatec_serraria_producao.nome_serraria_producao,
                            nomeTurno = producao.dalvatec_turno_producao.nome_turno_producao,
                            nomeEspecieMadeira = item.dalvatec_especie_madeira.nome_especie_madeira,
                            nomeMadeiraSerrada = item.dalvatec_madeira_serrada.nome_madeira_serrada,
                            metrosCubicosProducaoAcumulado = item.metr_cubico_total_peca.Value,
                            metrosCubicosProducao = producao.data_producao_madeira_serrada >= dataInicialSelecionada ? item.metr_cubico_total_peca.Value : 0,
                            metroLinearAcumulado = 0,
                            metroLinearToras = 0,
                            metrosGeometricoAcumulado = 0,
                            metrosGeometricoToras = 0
                        };

                        
                        // The key includes the product name, so each sawn timber product of a
                        // species gets its own row alongside that species' log row.
                        if (!lista.Any(p => p.nomeSerraria == novoItem.nomeSerraria && p.nomeTurno == novoItem.nomeTurno &&
                                            p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira &&
                                            p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada))
                            lista.Add(novoItem);
                        else //totalizar
                        {
                            var itemParaAtualizar = lista.First(p => p.nomeSerraria == novoItem.nomeSerraria && p.nomeTurno == novoItem.nomeTurno &&
                                                   p.nomeEspecieMadeira == novoItem.nomeEspecieMadeira && p.nomeMadeiraSerrada == novoItem.nomeMadeiraSerrada);
                            itemParaAtualizar.metrosCubicosProducao += novoItem.metrosCubicosProducao;
                            itemParaAtualizar.metrosCubicosProducaoAcumulado += novoItem.metrosCubicosProducaoAcumulado;
                        }
                    }
                    
                    
                }
                var resultadoFinal = new List<ItemProducaoSerraria>();
                // Sorting by species name followed by product name places each species' log row,
                // which has an empty product name, ahead of that species' product rows.
                lista = new List<ItemProducaoSerraria>(lista.OrderBy(p => p.nomeEspecieMadeira + p.nomeMadeiraSerrada).ToList()); //ordenar

                foreach (var itemProducaoSerraria in lista) {
                    if (itemProducaoSerraria.nomeMadeiraSerrada != "")
                    {
                        // The log volume is summed over every log row of this species in the list,
                        // across all sawmills and shifts. For example, 10 m³ of logs and 4.2 m³ of
                        // a product give 42%.
                        decimal m3GeometricoToras =
                            lista.Where(
                                p => p.nomeEspecieMadeira == itemProducaoSerraria.nomeEspecieMadeira).Sum(
                                    p => p.metrosGeometricoToras);
                        // When there is no log volume the yield is left at 0, which avoids
                        // dividing by zero.
                        itemProducaoSerraria.aproveitamentoProducao =
                            m3GeometricoToras > 0 ? (itemProducaoSerraria.metrosCubicosProducao/m3GeometricoToras)*100 : 0;

                        decimal m3GeometricoTorasAcumulado =
                            lista.Where(
                                p => p.nomeEspecieMadeira == itemProducaoSerraria.nomeEspecieMadeira).Sum(
                                    p => p.metrosGeometricoAcumulado);
                        // This is computed the same way as the period yield, using the accumulated
                        // production and log volumes.
                        itemProducaoSerraria.aproveitamentoProducaoAcumulado =
                            m3GeometricoTorasAcumulado > 0
                                ? (itemProducaoSerraria.metrosCubicosProducaoAcumulado/m3GeometricoTorasAcumulado)*100
                                : 0;
                    }

                    // Rows with neither log volume nor production inside the selected period are
                    // dropped, even when they have accumulated values.
                    if (itemProducaoSerraria.metrosGeometricoToras > 0 || itemProducaoSerraria.metrosCubicosProducao > 0)
                        resultadoFinal.Add(itemProducaoSerraria);
                }


                // Nothing is in the period, so the loading image is hidden again here because the
                // method returns before the end.
                if (!resultadoFinal.Any())
                {
                    MensagemAlerta.Exibe("Sem Lançamentos para imprimir.", CorFundo.Vermelho);
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    return;
                }
                // The report is fed the in-memory list of rows instead of reading the database
                // itself.
                relatorio.SetDataSource(resultadoFinal);
            }

            #endregion


            itemRelatorio.DefineParametro("tituloFiltroRelatorio", tituloFiltroRelatorio);
            itemRelatorio.DefineParametro("tituloPeriodo", tituloPeriodo);
            itemRelatorio.DefineParametro("tituloAcumulado", tituloAcumulado);
            // The opening stock date is the day before the start date, for example the 9th for a
            // start on the 10th. The closing date is passed as the raw end-date text.
            itemRelatorio.DefineParametro("dataEstoqueInicial", dataInicialSelecionada.AddDays(-1).ToShortDateString());
            itemRelatorio.DefineParametro("dataEstoqueFinal", dataFinalTextBox.Text);
            itemRelatorio.FonteDeDadosLocal = true;

            // The loading image is hidden only after the Report constructor returns.
            new Report(itemRelatorio, true);
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

            #endregion

        /// <summary>
        /// Rebuilds every filter combo from the lookup lists. Because replacing ItemsSource clears
        /// the selection, the sawmill and shift combos are left unselected until the user picks
        /// them or the constructor restores them.
        /// </summary>
        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            //Reinicializa ComboBoxes
            using (var app = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                var tabelaTora = app.dalvatec_serragem_tora;
                var tabelaProducao = app.dalvatec_producao_madeira_serrada;
                var lista = new SerrariaProducaoItem().ListaItens;
                var filtro = new List<ItemCaixaCombinacao>();
                foreach (var item in lista)
                {
                    // A sawmill is offered only if it appears in the production or log sawing
                    // table. The Any calls query the database once per listed item.
                    if (tabelaProducao.Any(p => p.codi_serraria_producao == item.chaveNumerica) || tabelaTora.Any(p => p.codi_serraria_producao == item.chaveNumerica))
                        filtro.Add(item);
                }
                filtro.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                serrariaComboBox.ItemsSource = filtro;

                lista = new TurnoProducaoItem().ListaItens;
                filtro = new List<ItemCaixaCombinacao>();
                foreach (var item in lista)
                {
                    if (tabelaProducao.Any(p => p.codi_turno_producao == item.chaveNumerica) || tabelaTora.Any(p => p.codi_turno_producao == item.chaveNumerica))
                        filtro.Add(item);
                }
                filtro.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                turnoComboBox.ItemsSource = filtro;

                lista = new PatioEstoqueMadeiraSerradaItem().ListaItens;
                filtro = new List<ItemCaixaCombinacao>();
                foreach (var item in lista)
                {
                    // Storage yards are offered only if they are used in the production table; the
                    // log table is not checked here.
                    if (tabelaProducao.Any(p => p.codi_patio_estoque_madeira_serrada == item.chaveNumerica))
                        filtro.Add(item);
                }
                filtro.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                patioEstoqueComboBox.ItemsSource = filtro;

                // Species are not filtered by use, and index 0 (TODAS) is selected so that species
                // validation passes after a reset.
                var listaEspecies = new EspecieMadeiraItem().ListaItens;
                listaEspecies.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
                especieMadeiraComboBox.ItemsSource = listaEspecies;
                especieMadeiraComboBox.SelectedIndex = 0;

                // The sawn timber list gets a leading TODAS entry like the other combos, but no
                // selection is set here.
                var listaMadeiraSerrada = new MadeiraSerradaItem().ListaItens;
                listaMadeiraSerrada.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
                madeiraSerradaComboBox.ItemsSource = listaMadeiraSerrada;
            }

        }
    }
}
