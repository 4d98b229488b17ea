/*
 * Shows a window where the user picks one of three payroll reports, a period, an employee and a
 * cost center, then loads the report data on a BackgroundWorker and displays the result.
 * gerarRelatorioButton_Click reads the filter values on the UI thread and starts the worker, which
 * calls CarregaDadosRelatorio and turns its outcome into a bool, string or exception result.
 * Progress moves from TarefaAtual changes through ReportProgress to the labels. The completion
 * handler binds the static ListaFolhaPagamento to the chosen report and opens it. A static flag
 * blocks a second generation while one is running, across every instance of the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Cash.Utilitarios;
using MouseKeyboardLibrary;
using Titanium;
using System.Windows.Controls;
using WpfAnimatedGif;
using Microsoft.Win32;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.FolhaPagamento.FolhaMensal.Relatorios
{
	/// <summary>
	/// Lógica interna para RelatorioWindowAsync.xaml
	/// </summary>
	public partial class RelatorioWindowAsync : Window
	{
		/// <summary>
		/// Entries shown in selecaoRelatorioListBox; their order matches the indexes the selection
		/// switch relies on.
		/// </summary>
		public List<RelatorioBase> Relatorios { get; set; }

		public RelatorioBase relatorio = null;
		/// <summary>
		/// Static, so it is shared by all windows. It is recreated on each generation and read by
		/// the completion handler as the report data source.
		/// </summary>
		public static List<ItemFichaFuncionarioRelatorio> ListaFolhaPagamento = null;
		/// <summary>
		/// Set inside DoWork and cleared in RunWorkerCompleted, including after a cancel, so only
		/// one report can be generated at a time.
		/// </summary>
		public static bool GeracaoRptEmAndamento = false;
		public BackgroundWorker RelatorioWorker = null;
		/// <summary>
		/// When set, it is returned as the worker result instead of the text returned by
		/// CarregaDadosRelatorio, which routes completion to the exception branch.
		/// </summary>
		public Exception ErroOcorrido = null;
		/// <summary>
		/// Sent as the percentage with each progress report raised by a TarefaAtual change.
		/// </summary>
		public int PercentualProgresso = 0;
		
		public event EventHandler TarefaAtualModificada;
		private string tarefaAtual;
		/// <summary>
		/// Every assignment raises TarefaAtualModificada. During generation that event reports
		/// progress, so the value must contain a '|' separating the status text from the elapsed
		/// time.
		/// </summary>
		public string TarefaAtual
		{
			get { return tarefaAtual; }
			set
			{
				tarefaAtual = value;
				EventHandler handler = TarefaAtualModificada;
				if (handler != null) handler(this, EventArgs.Empty);
			}
		}

		#region Construtor
		public RelatorioWindowAsync()
		{
			InitializeComponent();

			// The synthetic/analytic choice starts hidden, but sinteticoRadioButton is still read
			// when the report is opened.
			sinteticoAnaliticoStackPanel.Visibility = Visibility.Collapsed;
			progressoStackPanel.Visibility = Visibility.Collapsed;		// O painel do Progresso da Execução do Relatório
			
			// Adiciona os objetos relacionados na listview
			Relatorios = new List<RelatorioBase>(); 
			// Index 0. Index 1 is the employee sheet, the only report that shows the employee
			// filter, and index 2 groups by cost center.
			Relatorios.Add(new RelatorioBase("Folha de Pagamentos Geral", "Relatório Geral da Folha de Pagamentos ", new FolhaDePagamentosGeral(), false));
			Relatorios.Add(new RelatorioBase("Ficha de Funcionários", "Ficha Individual de cada Funcionário.", new FichaFuncionario(),  false));
			Relatorios.Add(new RelatorioBase("Folha de Pagamentos por Centro de Custos", "Relatório Agrupado por Centro de Custos", new FolhaDePagamentoCentroDeCustos(), false));

			// Cria a lista de Funcionarios
			funcionarioComboBox.ItemsSource = new FuncionariosItem(p => p.codi_funcionario > 0, "TODOS",
				GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, (Parametros)20) != "S").ListaItens;
			funcionarioComboBox.SelectedIndex = 0;
			
			// Cria a lista com o período
			periodoComboBox.ItemsSource = new FuncionariosPeriodoItem(0).ListaItens;
			periodoComboBox.SelectedIndex = 0;
			
			// Cria a lista de Centro de Custos
			centroDeCustosComboBox.ItemsSource = new CentroDeCustosItem(p => p.codi_centro_custo > 0, "TODOS").ListaItens;
			centroDeCustosComboBox.SelectedIndex = 0;
			
			
			selecaoRelatorioListBox.ItemsSource = Relatorios;
			selecaoRelatorioListBox.SelectedIndex = 0;
			selecaoRelatorioListBox.Focus();
		}
		#endregion
		#region Eventos
		#region selecaoRelatorioListBox

		/// <summary>
		/// Hides the employee filter for reports 0 and 2 and resets it to the first item, so a
		/// hidden filter never narrows the data.
		/// </summary>
		private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			naoFiltrosLabel.Visibility = Visibility.Hidden;
			
			switch (selecaoRelatorioListBox.SelectedIndex) {
				case 0:
					funcionariosStackPanel.Visibility = Visibility.Collapsed;
					funcionarioComboBox.SelectedIndex = 0;
					break;
				
				case 1:
					funcionariosStackPanel.Visibility = Visibility.Visible;
					break;
				
				case 2:
					funcionariosStackPanel.Visibility = Visibility.Collapsed;
					funcionarioComboBox.SelectedIndex = 0;
					break;		
			}
		}
		#endregion

		/// <summary>
		/// Escape acts like the exit button and F9 like the generate button, so both keep the same
		/// checks.
		/// </summary>
		private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape) {
				e.Handled = true;
				sairButton_Click(null, null);
			}

			if (e.Key == Key.F9)
			{
				gerarRelatorioButton_Click(null, null);
				e.Handled = true;
			}
		}

		/// <summary>
		/// While a generation is running, the user must confirm the cancel. Answering No leaves the
		/// window open.
		/// </summary>
		private void sairButton_Click(object sender, RoutedEventArgs e)
		{
			if (RelatorioWorker != null) {
				if (RelatorioWorker.IsBusy) {
					if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório", CorFundo.Amarelo, BotoesVisiveis.Ambos) == BotaoSelecao.Sim) {
						// DoWork checks CancellationPending only after CarregaDadosRelatorio
						// returns, so a cancel takes effect when loading finishes, and completion
						// then exits early.
						RelatorioWorker.CancelAsync();
						RelatorioWorker.Dispose();
					}
					else
						return;
				}
			}
			this.Close();
		}

		private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return) {
				e.Handled = true;
				// Enter moves focus to the next field by simulating a Tab key.
				KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
			}
		}

		#region gerarRelatorioButton_Click
		public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
		{
			// The static flag also blocks a second generation started from another open window.
			if (RelatorioWindowAsync.GeracaoRptEmAndamento) {
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe um relatório em andamento. Aguarde o término.", CorFundo.Warning);
				return;
			}

			this.relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

			// A null selection or a report with no class stops here, before any parameters are
			// cleared.
			var classeRelatorio = this.relatorio?.ClasseRelatorio;
			if (classeRelatorio == null) {
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Amarelo);
				return;
			}

			// Define os valores dos parâmetros
			relatorio.Parametros.Clear();

			// Verifica se o Funcionario foi definido
			if (funcionarioComboBox.SelectedIndex < 0) {
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Funcionário não foi selecionado corretamente.", CorFundo.Amarelo);
				funcionarioComboBox.Focus();
				funcionarioComboBox.IsEnabled = true;
				return;
			}
			
			// Example: a period value on day 15 gives a range from day 1 to day 15 of the same
			// month. A value on day 1 makes both ends equal.
			var data = Convert.ToDateTime(periodoComboBox.SelectedValue);
			DateTime dataInicial = new DateTime(data.Year, data.Month, 1);
			DateTime dataFinal = data;
			
			// Habilita o frame de progresso
			progressoStackPanel.Visibility = Visibility.Visible;

			// Values are captured here on the UI thread because the worker lambda must not read
			// the controls.
			var codigoFuncionarioSelecionado = int.Parse(funcionarioComboBox.SelectedValue.ToString());
			var centroDeCustoSelecionado = int.Parse(centroDeCustosComboBox.SelectedValue.ToString());
			var nomeFuncionario = funcionarioComboBox.Text;
			
			// Inicializa os Itens do Registro
			ListaFolhaPagamento = new List<ItemFichaFuncionarioRelatorio>();

			RelatorioWorker = new BackgroundWorker();
			RelatorioWorker.WorkerReportsProgress = true;
			RelatorioWorker.WorkerSupportsCancellation = true;

			// Runs on a worker thread. The result is true only when the returned text is exactly
			// "Sucesso".
			RelatorioWorker.DoWork += (o, args) => {
				GeracaoRptEmAndamento = true;
				// A handler is added on each run, so every later TarefaAtual change forwards the
				// current percentage and text to ProgressChanged.
				TarefaAtualModificada += (o, args) => RelatorioWorker.ReportProgress(this.PercentualProgresso, this.TarefaAtual);
				
				string retorno = CarregaDadosRelatorio(dataInicial, dataFinal, codigoFuncionarioSelecionado, centroDeCustoSelecionado);
				if (((BackgroundWorker)o).CancellationPending) {
					args.Cancel = true;
					return;
				}
				if (retorno == "Sucesso")
					args.Result = true;
				else
					args.Result = ErroOcorrido != null ? ErroOcorrido : (object)retorno;
			};

			// Runs on the UI thread. UserState is split on '|': part 0 is the status and part 1 is
			// the elapsed time.
			RelatorioWorker.ProgressChanged += delegate(object o, ProgressChangedEventArgs args) {
				statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
				tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
				progressoLabel.Content = args.ProgressPercentage + "%";
				progressoProgressBar.Value = args.ProgressPercentage;
			};

			// Clears the flag first, so a later click can start again whatever the outcome.
			RelatorioWorker.RunWorkerCompleted += (o, args) => {
				GeracaoRptEmAndamento = false;
				if (args.Cancelled)
					return;
				// A bool result with an empty list only shows a notice. Otherwise the data is
				// sorted by date, then by entry code, and the report is shown.
				if (args.Result is bool) {
					// Conclui a criação dos parametros
					if (!ListaFolhaPagamento.Any()) {
						progressoStackPanel.Visibility = Visibility.Collapsed;
						MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Amarelo);
						return;
					}

					(classeRelatorio).SetDataSource(ListaFolhaPagamento.OrderBy(p => p.dataLancamento).ThenBy(r => r.codigoLancamento));

					// Parameters are rebuilt here because the report object is reused between
					// runs.
					this.relatorio.Parametros.Clear();
					string filtro = "Periodo:" + dataInicial.ToShortDateString();
					// When the start and end dates are equal, the filter shows a single date
					// instead of a range.
					filtro += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
					filtro += "\n" + funcionarioComboBox.SelectedValue + " - " + nomeFuncionario;
					filtro += "  Centro de Custos:" + centroDeCustosComboBox.Text;
					this.relatorio.DefineParametro("filtroRelatorio", filtro);

					this.relatorio.DefineParametro("relatorioSintetico", sinteticoRadioButton.IsChecked);

					this.relatorio.FonteDeDadosLocal = true;
					// FonteDeDadosLocal is set just before this so the report uses the list bound
					// above.
					new Report(this.relatorio, true, false);
					progressoStackPanel.Visibility = Visibility.Collapsed;
				}
				else if (args.Result is string) {
					MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Warning);
				}
				else {
					progressoStackPanel.Visibility = Visibility.Collapsed;
					ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
				}
				// Runs after the string and exception branches and after a report is shown, but
				// not after a cancel or an empty list.
				GerenciadorMemoria.LimpaLixo();
			};
			RelatorioWorker.RunWorkerAsync();
		}
		#endregion

		#region Eventos da Janela
		
		private void RelatorioWindow_Activated(object sender, EventArgs e)
		{
			// Dims the owner window while this one is active, and Deactivated restores it.
			if (this.Owner != null) this.Owner.Opacity = 0.7;
			funcionarioComboBox.Focus();
		}

		private void RelatorioWindow_Deactivated(object sender, EventArgs e)
		{
			if (this.Owner != null) this.Owner.Opacity = 1;
		}

		#endregion

		#region Eventos dos Combobox e ComboEdit do Sistema

		private void funcionarioComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (funcionarioComboBox == null || funcionarioComboBox.SelectedValue == null) return;
			// Keeps the numeric code box in step with the selected employee. LostFocus does the
			// reverse.
			codigoNumericoFuncionario.Text = funcionarioComboBox.SelectedValue.ToString();
		}
		
		private void codigoNumericoFuncionario_LostFocus(object sender, RoutedEventArgs e)
		{
			if (funcionarioComboBox == null || funcionarioComboBox.SelectedValue == null) return;
			
			int id = 0;
			// Text that is not a number leaves id at 0, which is then set as the selected value.
			int.TryParse(codigoNumericoFuncionario.Text, out id);
			funcionarioComboBox.SelectedValue = id;
		}
		#endregion
		#endregion
	}

	/// <summary>
	/// One report line holding employee, cost center, entry and amount fields; lists of these are
	/// the data source for the selected report.
	/// </summary>
	public class ItemFichaFuncionarioRelatorio
	{
		public int codigoLancamento = 0;

		public string codigoFuncionario;
		public string nomeFuncionario;
		public string nomeECodigoFuncionario;
		public string cargoFuncionario;

		public string nomeCentroDeCustos;
		public string nomeDepartamentoSetor;
		public DateTime dataLancamento = DateTime.MinValue;

		public string descricaoLancamento;
		public string numeroDocumento;

		public decimal valorProvento = 0.0M;
		public decimal valorDesconto = 0.0M;
		public decimal valorSalarioBase = 0.0M;
	}
}
