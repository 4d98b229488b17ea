/*
 * Runs a report-selection window for time-clock data. The constructor registers the single
 * time-sheet report, fills the employee list and sets the period to the current month. Clicking
 * generate or pressing F9 checks the choices, reads the punch records for the period, turns each
 * into a RelatorioMarcacaoPonto row with lateness text and opens the report. Escape and the exit
 * button hide the window instead of closing it, and Enter on the report list is turned into a
 * simulated Tab.
 */
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;
using FormsKeys = System.Windows.Forms.Keys;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using WinKey = System.Windows.Input.Key;

namespace Titanium.Movimento.MarcacaoPonto.Relatorios
{
    /// <summary>
    /// Lógica interna para RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        /// <summary>
        /// Reports offered in the list box. Each RelatorioBase is reused on every generate click,
        /// so its data source and parameters are overwritten each time.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>();

            Relatorios.Add(new RelatorioBase("Ficha de Ponto", "Lista as marcações de ponto para o funcionário e período selecionado.", new FichaPonto(), false));

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            funcionarioComboBox.ItemsSource = new FuncionariosItem(p => p.codi_funcionario > 0, "TODOS", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ACESSA_FUNCIONARIOS_DE_OUTRAS_EMPRESAS_E_FILIAIS_SN) != "S").ListaItens;
            funcionarioComboBox.SelectedIndex = 0;

            // The default period runs from the first day of the current month to today. It is
            // written in the current culture's short date format, so DateTime.TryParse reads it
            // back.
            dataInicialTextBox.Text = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();

            // Simulates a Tab key-down, the same step the Loaded handler and the list's Enter
            // handler use to move focus.
            KeyboardSimulator.KeyDown(FormsKeys.Tab);
        }

        /// <summary>
        /// Public and able to take null arguments because the F9 shortcut calls it directly. Each
        /// failed check hides the loading image before the alert, since the image is shown first.
        /// </summary>
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            RelatorioBase relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            // The null-conditional covers both an empty selection and an entry without a report
            // class.
            if (relatorio?.ClasseRelatorio == null)
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, nenhum relatório válido foi selecionado.");
                return;
            }

            // A value of 0 drops the employee condition from the query below, so the punches of
            // every employee in the period are read.
            var funcionarioSelecionado = int.Parse(funcionarioComboBox.SelectedValue.ToString());
            // Both dates are parsed with the current culture. Equal dates are accepted and give a
            // one-day period.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out var dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out var dataFinal))
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Período inválido");
                dataInicialTextBox.Focus();
                return;
            }

            if (dataInicial > dataFinal)
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Data inicial deve ser menor ou igual a data final");
                dataInicialTextBox.Focus();
                return;
            }

            var bancoDados = new TitaniumEntidades(Login.ConexaoStringTitanium);

            // ToList runs the query once, and both date bounds are inclusive.
            var marcacaoPontos = bancoDados.geral_marcacao_ponto.Where(p => (funcionarioSelecionado == 0 || p.codi_funcionario == funcionarioSelecionado) && p.data_ponto>= dataInicial && p.data_ponto<= dataFinal).ToList();

            if (relatorio.ClasseRelatorio is FichaPonto)
            {

                List<RelatorioMarcacaoPonto> relatorioMarcacaoPontos = new List<RelatorioMarcacaoPonto>();
            
                int totalMinutoEntradaAtrasado = 0, totalMinutoEntradaAlmocoAtrasado = 0, totalMinutoSaidaAlmocoAdiantado = 0;

                foreach (var item in marcacaoPontos)
                {
                    RelatorioMarcacaoPonto marcacaoPonto = new RelatorioMarcacaoPonto();
                    marcacaoPonto.codigoMarcacaoPonto = item.codi_marcacao_ponto;
                    // .Value throws InvalidOperationException if a record has no employee code or
                    // no date.
                    marcacaoPonto.codigoFuncionario = item.codi_funcionario.Value;
                    marcacaoPonto.nomeFuncionario = item.geral_funcionario.nome_funcionario;
                    marcacaoPonto.dataMarcacaoPonto = item.data_ponto.Value.ToShortDateString();

                    // A null punch time becomes 00:00 on the report row. The lateness checks below
                    // still test the nullable originals and also treat null as 00:00, so a missing
                    // time is never counted as late.
                    marcacaoPonto.horaEntrada = item.hora_entrada == null ? new TimeSpan(0, 0, 0) : item.hora_entrada.Value;
                    marcacaoPonto.horaSaidaAlmoco = item.hora_saida_almoco == null ? new TimeSpan(0, 0, 0) : item.hora_saida_almoco.Value;
                    marcacaoPonto.horaRetornoAlmoco = item.hora_retorno_almoco == null ? new TimeSpan(0, 0, 0) : item.hora_retorno_almoco.Value;
                    marcacaoPonto.horaFinalExpediente = item.hora_saida == null ? new TimeSpan(0, 0, 0) : item.hora_saida.Value;
                    marcacaoPonto.observacaoMarcacaoPonto = item.obse_marcacao;
                  
                    var horarioEntrada = new TimeSpan(8, 0, 0);
                    // Minutes late are counted from 08:00, hour included:
                    // 08:20 gives 20 and 09:05 gives 65. A row that is not late leaves the text
                    // null.
                    if ((item.hora_entrada ?? new TimeSpan()) > horarioEntrada)
                    {
                        var minutos = (int)(item.hora_entrada.Value - horarioEntrada).TotalMinutes;
                        totalMinutoEntradaAtrasado = minutos;
                        marcacaoPonto.totalMinutosEntradaAtrasado = $"{totalMinutoEntradaAtrasado}    Minutos";
                    }
                    var horarioSaidaAlmoco = new TimeSpan(13, 0, 0);
                    // Compares the lunch return against 13:00 and counts the minutes past it:
                    // 13:10 gives 10.
                    if ((item.hora_retorno_almoco ?? new TimeSpan()) > horarioSaidaAlmoco)
                    {
                        var minutos = (int)(item.hora_retorno_almoco.Value - horarioSaidaAlmoco).TotalMinutes;
                        totalMinutoEntradaAlmocoAtrasado = minutos;
                        marcacaoPonto.totalMinutoEntradaAlmocoAtrasado = $"{totalMinutoEntradaAlmocoAtrasado}    Minutos";
                    }
                    var horarioRetornoAlmoco = new TimeSpan(11, 25, 0);
                    // Minutes past 11:25 are counted with the hour included. 11:40 gives 15 and
                    // 12:10 gives 45.
                    if ((item.hora_saida_almoco ?? new TimeSpan()) > horarioRetornoAlmoco)
                    {
                        var minutos = item.hora_saida_almoco.Value.Minutes;
                        totalMinutoSaidaAlmocoAdiantado = (int)(item.hora_saida_almoco.Value - horarioRetornoAlmoco).TotalMinutes;
                        marcacaoPonto.TotalSaidaAlmoco = $"{totalMinutoSaidaAlmocoAdiantado.ToString()}    Minutos";
                    }

                    relatorioMarcacaoPontos.Add(marcacaoPonto);
                }

                // Each record yields one row, so the list is empty only when the query found no
                // punches.
                if (!relatorioMarcacaoPontos.Any())
                {
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, sem Lançamentos para gerar o Relatório.", CorFundo.VERMELHO);
                    return;
                }
         
                relatorio.ClasseRelatorio.SetDataSource(relatorioMarcacaoPontos);
                // Parameters from an earlier run of the same RelatorioBase are cleared before the
                // filter text is set. The filter shows the end date only when it differs from the
                // start, and the employee name only when a single employee is chosen.
                relatorio.Parametros.Clear();
                string filtrosRelatorio = $"Periodo: {dataInicial.ToShortDateString()}";
                filtrosRelatorio += dataInicial == dataFinal ? "" : $" a {dataFinal.ToShortDateString()}";
                filtrosRelatorio += funcionarioSelecionado == 0 ? "" : $"  Funcionario:{funcionarioComboBox.Text}";
                relatorio.DefineParametro("filtroRelatorio", filtrosRelatorio);
                relatorio.FonteDeDadosLocal = true;
                new Report(relatorio, true);
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Escape hides the window, so the same instance keeps its selections. F9 runs the generate
        /// handler as if the button were clicked.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == WinKey.Escape)
            {
                Hide();
                e.Handled = true;
            }
            if (e.Key == WinKey.F9)
            {
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            KeyboardSimulator.KeyDown(FormsKeys.Tab);
        }

        /// <summary>
        /// Enter is consumed and replaced by a simulated Tab, so it moves focus instead of acting
        /// on the list.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == WinKey.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(FormsKeys.Tab);
            }
        }
    }
}
