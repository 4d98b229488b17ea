/*
 * Report window that offers one report choice and takes its default period and vehicle from the
 * shared SelecaoFiltroSaidaPecaVeiculoMaquina state. Generating, by button or F9, first checks the
 * report, vehicle and period, stopping with an alert on the first one that fails. It then loads
 * the current warehouse's entries in that period for the chosen vehicle, with 0 meaning all
 * vehicles. Each entry's part items are flattened into ItemSaidaPecaVeiculoMaquina rows. The rows
 * are bound to the report together with a built title parameter, and the report is handed to
 * Report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Titanium;
using Titanium.Controles;
using System.Data.Entity;

namespace Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina.Relatorios
{
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Bound as the list box source; holds the single report choice added in the constructor.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Saída de peças p/ Veículos/Máquinas",
                "Lista lançamentos por Veículo/Máquina.",
                new SaidaPecaVeiculoMaquina(),
                false));

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // Preselects the only report, so generating works without the user picking it first.
            selecaoRelatorioListBox.SelectedIndex = 0;

            // Dates are written with ToShortDateString, so the DateTime.TryParse calls in the
            // click handler read them back in the same culture.
            dataInicialTextBox.Text = SelecaoFiltroSaidaPecaVeiculoMaquina.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroSaidaPecaVeiculoMaquina.DataFinalAtual.ToShortDateString();

            veiculoMaquinaComboBox.ItemsSource = SelecaoFiltroSaidaPecaVeiculoMaquina.ListaVeiculosMaquinasImobilizadoAtual;
            veiculoMaquinaComboBox.SelectedValue = SelecaoFiltroSaidaPecaVeiculoMaquina.VeiculoMaquinaAtual;

            selecaoRelatorioListBox.Focus();
        }

        public void gerarRelatorioButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The as-cast and ?. give null when nothing is selected, and the check below catches
            // that case.
            var relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var selectReport = relatorio?.ClasseRelatorio;

            if (selectReport == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.");
                return;
            }

            if (veiculoMaquinaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Veículo/Máquina Inválido.");
                veiculoMaquinaComboBox.Focus();
                return;
            }

            // Direct unboxing cast, so the combo's values must be boxed short; any other type
            // throws InvalidCastException.
            var veiculoSelecionado = (short)veiculoMaquinaComboBox.SelectedValue;

            var dataInicial = new DateTime();
            // A failed parse leaves DateTime.MinValue, which the check below rejects. Text such as
            // "abc", or an end date before the start date, stops here.
            DateTime.TryParse(dataInicialTextBox.Text, out dataInicial);
            var dataFinal = new DateTime();
            DateTime.TryParse(dataFinalTextBox.Text, out dataFinal);

            if (dataInicial == DateTime.MinValue || dataFinal == DateTime.MinValue || dataFinal < dataInicial)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o período informado foi recusado.");
                dataInicialTextBox.Focus();
                return;
            }

            // Shown before the synchronous query. The empty path collapses it, and
            // Window_Activated hides it again when this window is next activated.
            carregandoOperacaoParalelaImage.Visibility = System.Windows.Visibility.Visible;

            var itensParaRelatório = new List<ItemSaidaPecaVeiculoMaquina>();

            // A vehicle value of 0 skips the vehicle filter. AsNoTracking reads without change
            // tracking, and ToList runs the query once before the loop reads each entry's items.
            var listaSaida = ListaSaidaPecaParaVeiculoMaquina.Contexto.frota_manutencao.Where(p =>
                p.codi_almoxarifado == SelecaoFiltroSaidaPecaVeiculoMaquina.AlmoxarifadoAtual &&
                p.data_manutencao >= dataInicial && p.data_manutencao <= dataFinal && (veiculoSelecionado == 0 ||
                                                                                       p.codi_veiculo_maquina ==
                                                                                       veiculoSelecionado)).AsNoTracking().ToList();

            foreach (var saida in listaSaida)
            {
                // Only items with a non-null, nonzero part code become rows; other items of the
                // entry are left out.
                var itensSaida = saida.frota_manutencao_item.Where(p => p.codi_peca_reposicao != null && p.codi_peca_reposicao != 0).ToList();

                foreach (var item in itensSaida)
                {
                    var dataRelatorio = new ItemSaidaPecaVeiculoMaquina();
                    dataRelatorio.numeroLancamento = saida.codi_manutencao;
                    // The date-range filter cannot match a null date, so Value is always set for
                    // these entries.
                    dataRelatorio.dataSaidaPeca = saida.data_manutencao.Value;
                    // Placeholder text keeps the column filled when the entry has no linked
                    // driver.
                    dataRelatorio.nomeMotorista =
                        saida.geral_motorista_operador != null
                            ? saida.geral_motorista_operador.nome_motorista_operador
                            : "? Não informado";
                    dataRelatorio.nomeVeiculoMaquina =
                        saida.geral_veiculo_maquina != null
                            ? saida.geral_veiculo_maquina.desc_veiculo_maquina
                            : " ? Não Cadastrado";
                    dataRelatorio.numeDocumento = saida.nume_documento;
                    dataRelatorio.horaKmAtual = saida.hora_km_atual ?? 0;
                    dataRelatorio.quantidadePeca = item.qtde_peca_servico.Value;
                    dataRelatorio.custoUnitario = item.valo_unitario.Value;
                    dataRelatorio.custoTotal = item.valo_total_manutencao_item.Value;
                    dataRelatorio.nomePecaReposicao = item.frota_peca_reposicao.nome_peca_reposicao;
                    dataRelatorio.observacaoLancamento = saida.obse_manutencao;
                    
                    itensParaRelatório.Add(dataRelatorio);
                }
            }

            // With no rows, the indicator is collapsed and the method returns before anything is
            // bound to the report.
            if (!itensParaRelatório.Any())
            {
                carregandoOperacaoParalelaImage.Visibility = System.Windows.Visibility.Collapsed;
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.");
                return;
            }

            relatorio.FonteDeDadosLocal = true;
            selectReport.SetDataSource(itensParaRelatório);
            // Clearing the parameters drops the title from the previous run before the new one is
            // defined.
            relatorio.Parametros.Clear();

            var tituloFiltro = "Almoxarifado: ";
            tituloFiltro += ListaSaidaPecaParaVeiculoMaquina.Contexto.frota_almoxarifado.FirstOrDefault(p => p.codi_almoxarifado == SelecaoFiltroSaidaPecaVeiculoMaquina.AlmoxarifadoAtual).nome_almoxarifado;

            // For example, a start of 01/03 and an end of 31/03 yield "Período:01/03 a 31/03".
            // When both dates are equal, only the start date appears.
            tituloFiltro += "  -  Período:" + dataInicial.ToShortDateString();
            tituloFiltro += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
            // Uses the combo's display text rather than its selected value.
            tituloFiltro += " Veículo/Máquina:" + veiculoMaquinaComboBox.Text;
            relatorio.DefineParametro("tituloFiltro", tituloFiltro);

            // The report is passed to the Report constructor, and the instance is not kept.
            new Report(relatorio);
        }

        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                e.Handled = true;
                Close();
                return;
            }

            if (e.Key == System.Windows.Input.Key.F9)
            {
                e.Handled = true;
                // The handler reads neither sender nor event args, so passing null for both is
                // fine.
                gerarRelatorioButton_Click(null, null);
                return;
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
                // Enter in the list is turned into a simulated Tab key, which moves focus on to
                // the next control.
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = System.Windows.Visibility.Hidden;
            dataInicialTextBox.Focus();
        }
    }
}
