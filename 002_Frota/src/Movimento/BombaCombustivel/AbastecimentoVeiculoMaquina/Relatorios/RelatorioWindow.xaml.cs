/*
 * Runs a WPF window that prints the refuelling report. The constructor lists one report and fills
 * the vehicle/machine and fuel pump combos. It preselects their values, and the period dates, from
 * static values on SelecaoFiltroAbastecimentoVeiculoMaquina. Generating, by the button or F9,
 * checks the selection and the dates and queries refuelling entries through FrotaEntidades. It
 * copies each entry into an ItemAbastecimentoVeiculoMaquina, binds that list as the report's data
 * source, sets a filter-description parameter and opens a Titanium Report viewer. Escape and the
 * exit button hide the window instead of closing it.
 */
#pragma warning disable CS1591
#pragma warning disable CS0108
#pragma warning disable CS0114
namespace Frota.Movimento.BombaCombustivel.AbastecimentoVeiculoMaquina.Relatorios {
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Data.Objects;
    
    
    /// <summary>
    /// RelatorioWindow
    /// </summary>
    public partial class RelatorioWindow : System.Windows.Window {
        #region Properties

        /// <summary>
        /// Bound as the list box's ItemsSource. It holds a single entry, at index 0, which is the
        /// only index that SelectionChanged handles.
        /// </summary>
        public System.Collections.Generic.List<Titanium.Controles.RelatorioBase> Relatorios { get; set; }

        #endregion
        /// <summary>
        ///     RelatorioWindow
        /// </summary>
        public RelatorioWindow() {
            // Must run first, because every named control used below is created here.
            this.InitializeComponent();

            // Lista de Relatorios.
            this.Relatorios = new System.Collections.Generic.List<Titanium.Controles.RelatorioBase>();
            // The report instance is created once and reused on every generation. That is why the
            // click handler clears the parameters and, for this report type, sets the data source
            // again each time.
            this.Relatorios.Add(new Titanium.Controles.RelatorioBase("Abastecimento de Veículos e Máquinas", "Lista os Lançamentos de Abastecimento de Veículos e Máquinas.", new AbastecimentoVeiculoMaquina(), false));

            // Inclui a lista de Relatórios na lista de seleção de Relatórios.
            selecaoRelatorioListBox.ItemsSource = this.Relatorios;

            // Seleciona o primeiro Relatório da Lista.
            selecaoRelatorioListBox.SelectedIndex = 0;

            // Atribui o Foco para a lista de relatórios
            selecaoRelatorioListBox.Focus();

            /* combo veiculo máquina */
            veiculoMaquinaComboBox.ItemsSource = new Titanium.Utilitarios.VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0, "TODAS").ListaItens;
            // The combo lists vehicle/machine items with a code above 0 plus a "TODAS" entry. The
            // generate handler treats a selected value of 0 as no vehicle filter.
            veiculoMaquinaComboBox.SelectedValue = SelecaoFiltroAbastecimentoVeiculoMaquina.VeiculoMaquinaAtual;

            /* combo bomba combustivel */
            bombaCombustivelComboBox.ItemsSource = new Titanium.Utilitarios.BombaCombustivelItem(p => p.codi_bomba_combustivel > 0, "TODAS").ListaItens;
            // Filled the same way as the vehicle combo. A selected value of 0 later means entries
            // from any pump.
            bombaCombustivelComboBox.SelectedValue = SelecaoFiltroAbastecimentoVeiculoMaquina.BombaCombustivelAtual;
        } // RelatorioWindow.

        /// <summary>
        ///     selecaoRelatorioListBox_SelectionChanged
        /// </summary>
        /// <param name="sender">Objeto que invocou o evento.</param>
        /// <param name="e">Argumento do evento.</param>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            // Esconde o aviso de ausência de filtros.
            naoFiltrosLabel.Visibility = System.Windows.Visibility.Collapsed;

            // Only index 0 shows the period panel; any other index leaves it as it was.
            int selectedIndex = selecaoRelatorioListBox.SelectedIndex;
            if (selectedIndex == 0) {
                // Ativa o filtro de Períodos.
                periodoStackPanel.Visibility = System.Windows.Visibility.Visible;

                // Inicializa as datas dos textBox com a data Atual, caso as datas ainda não tenham sido inicializadas.
                dataInicialTextBox.Text = SelecaoFiltroAbastecimentoVeiculoMaquina.DataInicialAtual.ToShortDateString();
                // Runs on every selection change, so it overwrites dates the user has already
                // typed with the stored values.
                dataFinalTextBox.Text = SelecaoFiltroAbastecimentoVeiculoMaquina.DataFinalAtual.ToShortDateString();
            } // if.
        }
        /// <summary>
        ///     gerarRelatorioButton_Click
        /// </summary>
        /// <param name="sender">Objeto que invocou o evento.</param>
        /// <param name="e">Argumento do evento.</param>
        public void gerarRelatorioButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            // The "as" cast gives null if nothing is selected or the item is not a RelatorioBase.
            // The "?." then makes relatorio null, so both cases lead to the alert below.
            Titanium.Controles.RelatorioBase relatorioBase = selecaoRelatorioListBox.SelectedItem as Titanium.Controles.RelatorioBase;
            CrystalDecisions.CrystalReports.Engine.ReportClass relatorio = relatorioBase?.ClasseRelatorio;

            if (relatorio == null) {
                Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", Titanium.Controles.CorFundo.Vermelho);
                selecaoRelatorioListBox.Focus();
                return;
            } // if.

            // Parameters are cleared again after the data load, before the filter parameter is
            // defined.
            relatorioBase.Parametros.Clear();

            // Obtém os filtros selecionados.
            int veiculoMaquinaSelecionado = (veiculoMaquinaComboBox.SelectedIndex < 0) ? 0 : int.Parse(veiculoMaquinaComboBox.SelectedValue.ToString());
            // A SelectedIndex below 0 means no selection and gives 0, which means no filter.
            // Otherwise SelectedValue is parsed as an int, and int.Parse throws if that value is
            // not numeric text.
            int bombaCombustivelSelecionada = (bombaCombustivelComboBox.SelectedIndex < 0) ? 0 : int.Parse(bombaCombustivelComboBox.SelectedValue.ToString());

            // The Now values are placeholders, because TryParse always overwrites its out
            // argument. The "||" short-circuits, so if the start date fails to parse, the end date
            // is not parsed.
            DateTime dataInicial = DateTime.Now;
            DateTime dataFinal = DateTime.Now;
            if ((!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial)) || (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))) {
                Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Período inválido", Titanium.Controles.CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            } // if.
            // Equal dates pass this check, so a single-day period is accepted.
            if (dataInicial > dataFinal) {
                Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", Titanium.Controles.CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            } // if.

            // The busy image is hidden again at both later exits: on the empty result and at the
            // end.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            FrotaEntidades frotaWB = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);

            // Only this report type gets data loaded; for any other type, the parameters are still
            // set and the viewer still opens.
            if (relatorio is AbastecimentoVeiculoMaquina) {
                List<ItemAbastecimentoVeiculoMaquina> lancamentos = new List<ItemAbastecimentoVeiculoMaquina>();

                // Both date bounds are inclusive and are compared as full date-time values. A pump
                // or vehicle code of 0 makes its condition true for every row. The query runs once
                // through ToList before the loop.
                foreach (frota_abastecimento_veiculo_maquina item in (from p in frotaWB.frota_abastecimento_veiculo_maquina
                                                                       where
                                                                          p.data_abastecimento >= dataInicial && p.data_abastecimento <= dataFinal &&
                                                                          (bombaCombustivelSelecionada == 0 || bombaCombustivelSelecionada == p.codi_bomba_combustivel) &&
                                                                          (veiculoMaquinaSelecionado == 0 || veiculoMaquinaSelecionado == p.codi_veiculo_maquina)
                                                                       select p).ToList()) {
                    // Copies each entity into the flat row type the report binds to. Null numbers
                    // become 0 and missing related pump or vehicle records become "???".
                    ItemAbastecimentoVeiculoMaquina entidadeLancamento = new ItemAbastecimentoVeiculoMaquina();
                    entidadeLancamento.codigoLancamento = item.codi_abastecimento_veiculo_maquina;
                    // The date-range filter only matches rows with a date, so Value is present
                    // here.
                    entidadeLancamento.dataLancamento = item.data_abastecimento.Value;
                    entidadeLancamento.codigoBombaCombustivel = item.codi_bomba_combustivel != null ? item.codi_bomba_combustivel.Value : (short)0;
                    entidadeLancamento.nomeBombaCombustivel = item.frota_bomba_combustivel != null ? item.frota_bomba_combustivel.nome_bomba_combustivel : "???";
                    entidadeLancamento.veiculoMaquina = item.geral_veiculo_maquina != null ? item.geral_veiculo_maquina.desc_veiculo_maquina : "???";
                    entidadeLancamento.numeroDocumento = item.nume_documento;
                    entidadeLancamento.horaKmAtual = item.hora_km_atual != null ? item.hora_km_atual.Value : 0;
                    entidadeLancamento.quantidadeLitros = item.qtde_litros != null ? item.qtde_litros.Value : 0;
                    entidadeLancamento.precoUnitario = item.cust_unitario != null ? item.cust_unitario.Value : 0;
                    entidadeLancamento.valorTotal = item.cust_total != null ? item.cust_total.Value : 0;

                    lancamentos.Add(entidadeLancamento);
                } //foreach.

                // With no rows, the handler hides the busy image, shows an alert and returns
                // before the viewer opens.
                if (!lancamentos.Any()) {
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", Titanium.Controles.CorFundo.Vermelho);
                    return;
                } // if.

                // Atribui a fonte de dados.
                relatorio.SetDataSource(lancamentos);
            } // if.

            // Cleared again, so only the filter parameter defined below is passed to the viewer.
            relatorioBase.Parametros.Clear();

            // Período do filtro.
            string filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();
            // When both dates are equal the text shows one date; otherwise it adds " a " and the
            // end date.
            filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
            // Only the vehicle/machine combo text is added; the pump selection does not appear in
            // the filter text.
            filtroRelatorio += "  -  " + veiculoMaquinaComboBox.Text;
            relatorioBase.DefineParametro("filtroRelatorio", filtroRelatorio);

            // Set because the data source was assigned in code above. The Report object is not
            // stored after construction.
            relatorioBase.FonteDeDadosLocal = true;
            new Titanium.Controles.Report(relatorioBase);

            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        #region Atalhos do Teclado
        /// <summary>
        /// F9 calls the click handler with null sender and args, which that handler never reads.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Escape) {
                Hide();
                e.Handled = true;
            }
            if (e.Key == Key.F9) {
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        ///     Evento de click do botão sair da janela.
        /// </summary>
        /// <param name="sender">Objeto que invocou o evento.</param>
        /// <param name="e">Argumento do evento.</param>
        private void sairButton_Click(object sender, RoutedEventArgs e) {
            // Hides the window instead of closing it.
            Hide();
        } // sairButton_Click.

        /// <summary>
        /// SelecaoRelatorioListBox_OnPreviewKeyDown
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e) {
            // Enter in the report list becomes a simulated Tab key, which moves focus on to the
            // next control. All other keys pass through unhandled.
            if (e.Key != Key.Return) {
                return;
            }
            e.Handled = true;
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }
        #endregion

        /// <summary>
        /// Each time the window is activated, focus moves to the start date box, after the
        /// constructor set focus on the report list.
        /// </summary>
        private void RelatorioWindow_Actvated(object sender, EventArgs e) {
            dataInicialTextBox.Focus();
        }
    } // RelatorioWindow.
}
