/*
 * Lets the user pick a log-sawing report, filter it by period, sawmill and shift, and open it in
 * the Report viewer. The constructor registers the standard report and, when
 * ListaSerragemToras.UtilizaControleAmbiental is set, an environmental variant, then fills the
 * sawmill and shift combos and restores the last filter from SelecaoFiltroSerragemToras.
 * gerarRelatorioButton_Click, reached by the button or F9, validates the filters, queries sawing
 * records through Entity Framework and flattens their items into ItemSerragemTora rows whose
 * measurement columns depend on the chosen report. Escape and the exit button only hide the
 * window, so its filters survive until it is shown again.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MouseKeyboardLibrary;
using CrystalDecisions.CrystalReports.Engine;
using Titanium;
using Titanium.Controles;

namespace Dalvatec.Movimento.SerragemToras.Relatorios
{
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Bound to the selection list; the standard report is always entry 0, which
        /// selecaoRelatorioListBox_SelectionChanged relies on.
        /// </summary>
        public List<RelatorioBase> Relatorios {get; set;}

        public RelatorioWindow()
        {
            InitializeComponent();

            // The loading image is shown only while a report is being generated.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;

            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Serragem de Toras", "Lançamentos de Serragem de Toras por Turno e Espécie", new RelatorioSerragemToras()));

            // The environmental report is appended only when the flag is on, so the list holds one
            // or two entries.
            if (ListaSerragemToras.UtilizaControleAmbiental)
                Relatorios.Add(new RelatorioBase("Serragem de Toras - Controle Ambiental", "Lista os Lançamentos de Serragem de Toras p/ Controle SEMA", new RelatorioSerragemTorasAmbiental()));

            // Combo sources are filled before the saved selections below are applied, so those
            // values have items to match.
            limpaFiltrosButton_Click();

            // Restores the previous filter; ToShortDateString follows the current culture, the
            // same culture TryParse uses when the text is read back.
            dataInicialTextBox.Text = SelecaoFiltroSerragemToras.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroSerragemToras.DataFinalAtual.ToShortDateString();
            serrariaComboBox.SelectedValue = SelecaoFiltroSerragemToras.SerrariaProducaoAtual;
            turnoComboBox.SelectedValue = SelecaoFiltroSerragemToras.TurnoProducaoAtual;
            
            // Selecting entry 0 drives the selection handler, which shows the sawmill and shift
            // filters.
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only entry 0 changes anything; any other entry leaves the filter panel and label as
            // they already are.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                {
                    serrariaTurnoStackPanel.Visibility = Visibility.Visible;
                    naoFiltrosLabel.Visibility = Visibility.Visible;
                }
                    break;
                default:
                    break;
            }
        }

        void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Hiding instead of closing keeps this instance and its filter values for reuse;
            // Handled stops the key from going further.
            if (e.Key == Key.Escape)
            {
                this.Hide();
                e.Handled = true;
            }

            // F9 runs the generate button's handler directly; the null sender and arguments are
            // not read there.
            if (e.Key == Key.F9)
            {
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is swallowed and replaced by a simulated Tab, so it moves focus to the next
            // control instead.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// Stops at the first invalid filter with an orange alert and focuses the offending
        /// control, so no query runs until a report, sawmill and shift are selected and both dates
        /// parse in order.
        /// </summary>
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            //Valida amarrações operacionais
            if (selecaoRelatorioListBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(string.Format("Nenhum relatório válido foi selecionado."), CorFundo.Laranja, 0);
                return;
            }

            // SelectedItem is a RelatorioBase because the list's ItemsSource is Relatorios; its
            // ClasseRelatorio is the report object that receives the rows.
            var itemListaSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var relatorioEscolhido = itemListaSelecionado.ClasseRelatorio;

            if (serrariaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(string.Format("Opa. Serraria de Produção recusada ! "), CorFundo.Laranja, 0);
                serrariaComboBox.Focus();
                return;
            }

            if (turnoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(string.Format("Opa. Turno de Produção Recusado ! "), CorFundo.Laranja, 0);
                turnoComboBox.Focus();
                return;
            }

            DateTime dataVal1, dataVal2;
            // Either date failing to parse focuses the initial date box, even when only the final
            // date is wrong.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataVal1) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out dataVal2))
            {
                MensagemAlerta.Exibe("Período inválido", CorFundo.Laranja, 0);
                dataInicialTextBox.Focus(); return;
            }

            // Equal dates pass, giving a single-day report.
            if (dataVal1 > dataVal2)
            {
                MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final", CorFundo.Laranja, 0);
                dataInicialTextBox.Focus(); return;
            }

            // Hidden again either when no rows are found or after the viewer is created.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            //Buscando dados do relatório...
            var baseDados = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            // Re-parses text already validated above, so these hold the same values as dataVal1
            // and dataVal2.
            DateTime dataInicialSelecionada, dataFinalSelecionada;
            DateTime.TryParse(dataInicialTextBox.Text, out dataInicialSelecionada);
            DateTime.TryParse(dataFinalTextBox.Text, out dataFinalSelecionada);

            string tituloFiltro = "Período:" + dataInicialSelecionada.ToShortDateString();
            tituloFiltro += dataInicialSelecionada == dataFinalSelecionada ? "" :
                " a " + dataFinalSelecionada.ToShortDateString();

            tituloFiltro += " Serraria:" + serrariaComboBox.Text;
            tituloFiltro += " Turno:" + turnoComboBox.Text;

            short serrariaSelecionada = (short)(serrariaComboBox.SelectedValue as short?);
            short turnoSelecionado = (short)(turnoComboBox.SelectedValue as short?);

            var listaItensGrid = new List<ItemSerragemTora>();
            
            // Both date bounds are inclusive and a zero code matches every sawmill or shift:
            // sawmill 0 with shift 2 returns all sawmills' records for shift 2. ToList runs the
            // query once before the loop reads each record's items.
            foreach (var entradaSerraria in baseDados.dalvatec_serragem_tora.Where(p => p.data_serragem_tora >= dataInicialSelecionada &&
                                                                                p.data_serragem_tora <= dataFinalSelecionada &&
                                                                                (serrariaSelecionada == 0 ||
                                                                                 serrariaSelecionada == p.codi_serraria_producao) &&
                                                                                (turnoSelecionado == 0 ||
                                                                                 turnoSelecionado == p.codi_turno_producao)).ToList())
            {
                // Each sawing item becomes one report row, so a record with three items adds three
                // rows.
                var listaItensSerragem = entradaSerraria.dalvatec_serragem_tora_item.ToList();

                foreach (var entradaSerragemToraItem in listaItensSerragem)
                {
                    ItemSerragemTora itemGrid = new ItemSerragemTora();

                    // A log linked to the registry takes its number, dates, species and
                    // measurements from the registry; an unlinked item uses values stored on the
                    // item itself.
                    if (entradaSerragemToraItem.dalvatec_cadastro_tora != null)
                    {
                        itemGrid.numeroTora = entradaSerragemToraItem.dalvatec_cadastro_tora.nume_tora.GetValueOrDefault();
                        itemGrid.dataCadastroTora = entradaSerragemToraItem.dalvatec_cadastro_tora.data_cadastro_tora.Value;
                        itemGrid.nomeEspecieMadeira = entradaSerragemToraItem.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira;

                        // Without a write-off date, dataBaixaTora keeps DateTime's default.
                        if (entradaSerragemToraItem.dalvatec_cadastro_tora.data_baixa_tora.HasValue)
                        itemGrid.dataBaixaTora = entradaSerragemToraItem.dalvatec_cadastro_tora.data_baixa_tora.Value;

                        // The environmental report reads the _amb measurements plus base height
                        // and width and leaves the arithmetic volume and radius at zero; the
                        // standard report reads the plain measurements, both volumes and the
                        // radius, and leaves the base fields at zero.
                        if (relatorioEscolhido is RelatorioSerragemTorasAmbiental)
                        {
                            itemGrid.alturaTora = entradaSerragemToraItem.dalvatec_cadastro_tora.altu_tora_metro_amb.GetValueOrDefault();
                            itemGrid.larguraTora = entradaSerragemToraItem.dalvatec_cadastro_tora.larg_tora_metro_amb.GetValueOrDefault();
                            itemGrid.alturaBaseTora = entradaSerragemToraItem.dalvatec_cadastro_tora.altu_base_tora_metro.GetValueOrDefault();
                            itemGrid.larguraBaseTora = entradaSerragemToraItem.dalvatec_cadastro_tora.larg_base_tora_metro.GetValueOrDefault();
                            itemGrid.comprimentoTora = entradaSerragemToraItem.dalvatec_cadastro_tora.comp_tora_metro_amb.GetValueOrDefault();

                            itemGrid.metroCubicoGeometrico =
                                entradaSerragemToraItem.dalvatec_cadastro_tora.metr_cubico_geometrico_amb;
                        }
                        else
                        {
                            itemGrid.comprimentoTora = entradaSerragemToraItem.dalvatec_cadastro_tora.comp_tora_metro.GetValueOrDefault();
                            itemGrid.alturaTora = entradaSerragemToraItem.dalvatec_cadastro_tora.altu_tora_metro.GetValueOrDefault();
                            itemGrid.larguraTora = entradaSerragemToraItem.dalvatec_cadastro_tora.larg_tora_metro.GetValueOrDefault();
                            itemGrid.metroCubicoAritmetico = entradaSerragemToraItem.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                            itemGrid.metroCubicoGeometrico = entradaSerragemToraItem.dalvatec_cadastro_tora.metr_cubico_geometrico;
                            itemGrid.raioTora = entradaSerragemToraItem.dalvatec_cadastro_tora.raio_tora_metro.Value;
                        }
                    }
                    else
                    {
                        // Unlinked items use the record's sawing date as the write-off date and
                        // show "???" when no species is attached; numeroTora and dataCadastroTora
                        // stay at their defaults.
                        itemGrid.dataBaixaTora = entradaSerraria.data_serragem_tora.Value;
                        itemGrid.nomeEspecieMadeira = entradaSerragemToraItem.dalvatec_especie_madeira == null ? "???" : entradaSerragemToraItem.dalvatec_especie_madeira.nome_especie_madeira;

                        // Same split between environmental and standard fields as in the registry
                        // branch.
                        if (relatorioEscolhido is RelatorioSerragemTorasAmbiental)
                        {
                            // In this branch dalvatec_cadastro_tora is null, so height and width
                            // come from the item itself, as the other environmental measures do.
                            itemGrid.alturaTora = entradaSerragemToraItem.altu_tora_metro_amb;
                            itemGrid.larguraTora = entradaSerragemToraItem.larg_tora_metro_amb;
                            itemGrid.comprimentoTora = entradaSerragemToraItem.comp_tora_metro_amb;
                            itemGrid.alturaBaseTora = entradaSerragemToraItem.altu_base_tora_metro;
                            itemGrid.larguraBaseTora = entradaSerragemToraItem.larg_base_tora_metro;
                            itemGrid.metroCubicoGeometrico = entradaSerragemToraItem.metr_cubico_geometrico_amb;
                        }
                        else
                        {
                            itemGrid.comprimentoTora = entradaSerragemToraItem.comp_tora_metro;
                            itemGrid.alturaTora = entradaSerragemToraItem.altu_tora_metro;
                            itemGrid.larguraTora = entradaSerragemToraItem.larg_tora_metro;
                            itemGrid.metroCubicoAritmetico = entradaSerragemToraItem.metr_cubico_aritmetico;
                            itemGrid.metroCubicoGeometrico = entradaSerragemToraItem.metr_cubico_geometrico;
                            itemGrid.raioTora = entradaSerragemToraItem.raio_tora_metro;
                        }
                    }
                    // Sawmill and shift names come from the parent record for every row, whichever
                    // branch filled the measurements.
                    itemGrid.nomeSerraria = entradaSerraria.dalvatec_serraria_producao.nome_serraria_producao;
                    itemGrid.nomeTurno = entradaSerraria.dalvatec_turno_producao.nome_turno_producao;
                    listaItensGrid.Add(itemGrid);
                }
            }

            // With no rows, the indicator is hidden and an alert is shown in place of the report.
            if (!listaItensGrid.Any())
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                MensagemAlerta.Exibe(string.Format("Sem Lançamentos para imprimir."), CorFundo.Laranja, 0);
                return;
            }
            // Rows are bound to the report object, then the filter caption, numbering flag and
            // synthetic option are passed by parameter name before the Report viewer is built with
            // the item.
            relatorioEscolhido.SetDataSource(listaItensGrid);
            itemListaSelecionado.DefineParametro("tituloFiltroRelatorio", tituloFiltro);
            itemListaSelecionado.DefineParametro("utilizaNumeracao", ListaSerragemToras.UtilizaNumeracaoDeToras);
            itemListaSelecionado.DefineParametro("relatorioSintetico", sinteticoRadioButton.IsChecked);
            itemListaSelecionado.FonteDeDadosLocal = true;
            new Titanium.Controles.Report(itemListaSelecionado,true,false);
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        private void limpaFiltrosButton_Click()
        {
            var baseDados = new DalvatecEntidades(Titanium.Login.ConexaoStringDalvatec);

            var listaItensPopupSerraria = new Utilitarios.SerrariaProducaoItem().ListaItens;
            var listaItensFiltradosSerraria = new List<ItemCaixaCombinacao>();

            foreach (var item in listaItensPopupSerraria)
            {
                if (baseDados.dalvatec_serragem_tora.Any(p => p.codi_serraria_producao == item.chaveNumerica))
                    listaItensFiltradosSerraria.Add(item);
            }

            listaItensFiltradosSerraria.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            serrariaComboBox.ItemsSource = listaItensFiltradosSerraria;

            //> TURNO produção
            var listaItensPopupTurno = new Utilitarios.TurnoProducaoItem().ListaItens;
            var listaItensFiltradosTurno = new List<ItemCaixaCombinacao>();

            foreach (var item in listaItensPopupTurno)
            {
                if (baseDados.dalvatec_serragem_tora.Any(p => p.codi_turno_producao == item.chaveNumerica))
                    listaItensFiltradosTurno.Add(item);
            }

            listaItensFiltradosTurno.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            turnoComboBox.ItemsSource = listaItensFiltradosTurno;
        }

        /// <summary>
        /// Each activation puts the cursor in the initial date box.
        /// </summary>
        void RelatorioWindow_Actvated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }
    }

    /// <summary>
    /// One flat row per sawing item, used as the report's data source; fields a branch does not set
    /// stay at zero, DateTime's default or null.
    /// </summary>
    public class ItemSerragemTora
    {
        public string nomeEspecieMadeira { get; set; }
        public string nomeSerraria { get; set; }
        public string nomeTurno { get; set; }
        public int numeroTora { get; set; }
        public DateTime dataCadastroTora { get; set; }
        public DateTime dataBaixaTora { get; set; }
        public decimal comprimentoTora { get; set; }
        public decimal alturaTora { get; set; }
        public decimal larguraTora { get; set; }
        public decimal alturaBaseTora { get; set; }
        public decimal larguraBaseTora { get; set; }
        public decimal raioTora { get; set; }
        public decimal metroCubicoAritmetico { get; set; }
        public decimal metroCubicoGeometrico { get; set; }


    }
}
