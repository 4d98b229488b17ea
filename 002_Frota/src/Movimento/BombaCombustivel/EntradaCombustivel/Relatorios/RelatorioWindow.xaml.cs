/*
 * Lets the user pick a report, filter fuel entries by period, supplier and pump, and print them
 * through a Crystal Reports class. The constructor builds the report list and fills the supplier
 * and pump combos through the clear-filters handler. It then restores the period, supplier and
 * pump from the values kept in SelecaoFiltroEntradaCombustivel. The generate handler reads and
 * checks the filters, queries frota_entrada_combustivel and flattens each row into
 * ItemEntradaCombustivelBomba. It sets that list as the report's data source, adds a filter
 * caption parameter and hands the report to Report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using CrystalDecisions.CrystalReports.Engine;

using MouseKeyboardLibrary;

using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

using MessageBox = Titanium.Controles.MensagemAlerta;

namespace Frota.Movimento.BombaCombustivel.EntradaCombustivel.Relatorios
{
	/// <summary>
	/// Lógica interna para RelatorioWindow.xaml
	/// </summary>
	public partial class RelatorioWindow
	{
		#region Propriedades

		/// <summary>
		/// Items bound to the selection list box; the selection index is used as a position in this
		/// list.
		/// </summary>
		public List<RelatorioBase> Relatorios { get; set; }

		#endregion

		#region Construtores

		public RelatorioWindow()
		{
			InitializeComponent();
			
			// The generate handler picks its query by testing whether ClasseRelatorio is an
			// EntradasDeCombustivelBomba, so an entry with another class would only get the
			// caption parameter.
			Relatorios					= new List<RelatorioBase>
			                          	{
			                          		new RelatorioBase("Entrada de Combustível",
			                          		                  "Lista os Lançamentos de entradas de combustíveis agrupados por bomba.",
			                          		                  new EntradasDeCombustivelBomba(),
			                          		                  false)
			                          	};

			// The handler does not use its sender or arguments, so calling it with nulls is enough
			// to load the supplier and pump lists before their saved selections are applied below.
			limpaFiltrosButton_Click(null, null); // Necessário para verificar se existe itens na bomba de combustíveis
      
			// Carrega dos dados do período
			dataInicialTextBox.Text		= SelecaoFiltroEntradaCombustivel.DataInicialAtual.ToShortDateString();
			dataFinalTextBox.Text		= SelecaoFiltroEntradaCombustivel.DataFinalAtual.ToShortDateString();

			// Carrega a seleção de fornecedores
			fornecedorComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F"), "TODOS").ListaItens;
			fornecedorComboBox.SelectedValue = SelecaoFiltroEntradaCombustivel.FornecedorAtual;
      
			// Carrega a seleção de bomba de combustíveis
			bombaCombustivelComboBox.SelectedValue = SelecaoFiltroEntradaCombustivel.BombaCombustivelAtual;

      // Carrega listagem de relatórios
			selecaoRelatorioListBox.ItemsSource		= Relatorios;
			selecaoRelatorioListBox.SelectedIndex	= 0;
			selecaoRelatorioListBox.Focus();
		}
		#endregion

		#region Funções da Janela do Relatório

		/// <summary>
		/// Only index 0 has a case, so any other selection just hides the no-filters label.
		/// Reselecting the report overwrites typed dates with the saved ones.
		/// </summary>
		private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			
			naoFiltrosLabel.Visibility = Visibility.Collapsed;

			switch (selecaoRelatorioListBox.SelectedIndex)
			{
				case 0:
					periodoStackPanel.Visibility	= Visibility.Visible;
					dataInicialTextBox.Text			= SelecaoFiltroEntradaCombustivel.DataInicialAtual.ToShortDateString();
					dataFinalTextBox.Text			= SelecaoFiltroEntradaCombustivel.DataFinalAtual.ToShortDateString();
					break;
			}

		}

		/// <summary>
		/// Also called from F9 with null arguments, so it reads everything from the controls and
		/// never from its parameters.
		/// </summary>
		public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
		{
			var relatorioSelecionado		= selecaoRelatorioListBox.SelectedItem as RelatorioBase;
			var classeRelatorio				= relatorioSelecionado?.ClasseRelatorio;
			int fornecedorSelecionado,
				bombaCombustivelSelecionada;
			DateTime dataInicial,
					 dataFinal;

			if (classeRelatorio == null)
			{
				MessageBox.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Aviso);
				return;
			}

			relatorioSelecionado.Parametros.Clear();

			fornecedorSelecionado			= fornecedorComboBox.SelectedIndex < 0			?	0
			                                                                                :	Int32.Parse(fornecedorComboBox.SelectedValue.ToString());

			bombaCombustivelSelecionada		= bombaCombustivelComboBox.SelectedIndex < 0	?	0
			                                                                                :	Int32.Parse(bombaCombustivelComboBox.SelectedValue.ToString());

			// Dates are parsed with the current culture, the same culture ToShortDateString used
			// to fill the boxes.
			if ( DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) == false
				||
				 DateTime.TryParse(dataFinalTextBox.Text, out dataFinal) == false
				)
			{
				MessageBox.Exibe(UsuarioRegistrado.nome_usuario + ", Período inválido", CorFundo.Aviso);
				dataInicialTextBox.Focus();
				return;
			}

			// Equal dates pass, giving a one-day period.
			if (dataInicial > dataFinal)
			{
				MessageBox.Exibe(UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.Aviso);
				dataInicialTextBox.Focus();
				return;
			}

			// Shown while the query runs; each return after this point hides it again.
			carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

			var entidadesFrota	= new FrotaEntidades(ConexaoStringFrota);

			if (classeRelatorio is EntradasDeCombustivelBomba)
			{
				var listaRelatorio = new List<ItemEntradaCombustivelBomba>();

				// ToList runs the query once before the loop. dataFinal is parsed at midnight, so
				// the upper bound stops at 00:00 of the final day.
				foreach (var entradaCombustivel	in
					entidadesFrota.frota_entrada_combustivel
					                    .Where(p => p.data_entrada_combustivel >= dataInicial
					                                &&
					                                p.data_entrada_combustivel <= dataFinal
					                                &&
					                                (bombaCombustivelSelecionada == 0
					                                 ||
					                                 bombaCombustivelSelecionada == p.codi_bomba_combustivel)
					                                &&
					                                (fornecedorSelecionado == 0
					                                 ||
					                                 fornecedorSelecionado == p.codi_fornecedor))
					                    .ToList())
				{
					// The .Value reads throw if the entry has no date, pump, quantity, price or
					// total. A missing supplier only leaves nomeFornecedor null.
					var novoItem = new ItemEntradaCombustivelBomba
					               {
						               codigoLancamento		= entradaCombustivel.codi_entrada_combustivel,
						               dataLancamento		= entradaCombustivel.data_entrada_combustivel.Value,
						               codigoBombaCombustivel = entradaCombustivel.codi_bomba_combustivel.Value,
						               nomeBombaCombustivel	= entradaCombustivel.frota_bomba_combustivel.nome_bomba_combustivel,
						               nomeFornecedor		= entradaCombustivel.geral_relacionamento?.nome_razao_social,
						               numeroDocumento		= entradaCombustivel.nume_documento,
						               quantidadeLitros		= entradaCombustivel.qtde_entrada_combustivel.Value,
						               precoUnitario		= entradaCombustivel.prec_unitario.Value,
						               valorTotal			= entradaCombustivel.valo_total_entrada.Value
					               };

					listaRelatorio.Add(novoItem);
				}

				// With no matching entries, no report is opened and the user is warned.
				if (listaRelatorio.Any() == false)
				{
					carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
					MessageBox.Exibe(UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Aviso);
					return;
				}

				relatorioSelecionado.FonteDeDadosLocal = true;
				classeRelatorio.SetDataSource(listaRelatorio);
			}

			// Cleared again after the data source is set, so the caption below is the only
			// parameter passed on.
			relatorioSelecionado.Parametros.Clear();
			// For one day the caption is "Periodo: " and that date. For a range, " a " and the
			// final date are added. The supplier name comes from the combo text. The pump filter
			// is not shown in the caption.
			var filtroSelecionado	= "Periodo: " + dataInicial.ToShortDateString();

			if (dataInicial != dataFinal)
			{
				filtroSelecionado	+= " a " + dataFinal.ToShortDateString();
			}

			if (fornecedorSelecionado != 0)
			{
				filtroSelecionado	+= "  -  " + fornecedorComboBox.Text;
			}

			relatorioSelecionado.DefineParametro("filtroRelatorio",			filtroSelecionado);

			// Receives the prepared report with its data source and caption parameter.
			new Report(relatorioSelecionado, true, false, "", false, "", 1);

			carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// Escape hides the window instead of closing it, so the same instance and its filters can
		/// be shown again. F9 runs the generate handler.
		/// </summary>
		private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				// Hide
				Hide();

				e.Handled = true;
			}

			if (e.Key == Key.F9)
			{
				gerarRelatorioButton_Click(null, null);
				e.Handled = true;
			}
		}

		// Sai da janela de seleção de relatórios
		private void sairButton_Click(object sender, RoutedEventArgs e)
		{
			Hide();
		}

		// Se o <enter> foi apertado envia um <TAB>
		private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				e.Handled = true;
				KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
			}
		}

		/// <summary>
		/// Opens the supplier list as a modal popup. The three settings tell the list to write the
		/// chosen supplier back into fornecedorComboBox as a RelacionamentosItem.
		/// </summary>
		private void FornecedorPesquisaButton_Click(object sender, RoutedEventArgs e)
		{
			var lista				= new ListaRelacionamentos('F');
			var janela				= new Popup(lista, Window.GetWindow(this));

			lista.ListaBaseTela.AbertaComoPopup				= true;
			lista.ListaBaseTela.ComboBoxRetornoPesquisa		= fornecedorComboBox;
			lista.ListaBaseTela.TipoComboBoxItem			= typeof(RelacionamentosItem);
			janela.ShowDialog();
		}

		#endregion

		private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
		{
			var entidadesFrota			= new FrotaEntidades(ConexaoStringFrota);

			// Recarrega as listas de fornecedores para carregar apenas quem possui lançamentos.
			var listaFornecedorCompleta		= new RelacionamentosItem(p => p.tipo_relacionamento == "F", "TODOS").ListaItens;
			var listaFornecedor				= new List<ItemCaixaCombinacao>();

			foreach (var itemFornecedor in
					listaFornecedorCompleta)
			{
				if (entidadesFrota
					.frota_entrada_combustivel
					.Any(p => p.codi_fornecedor == itemFornecedor.chaveNumerica))
				{
					listaFornecedor.Add(itemFornecedor);
				}
			}
			listaFornecedor.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
			fornecedorComboBox.ItemsSource = listaFornecedor;
			fornecedorComboBox.SelectedIndex = 0;

			// Recarrega as listas de bomba de combustível para carregar apenas quem possui lançamentos.
			var listaBombaCombustivelCompleta	= new BombaCombustivelItem(p => p.codi_bomba_combustivel > 0, "TODAS").ListaItens;
			var listaBombaCombustivel			= new List<ItemCaixaCombinacao>();

			foreach (var itemBombaCombustivel in
					listaBombaCombustivelCompleta)
			{
				if (entidadesFrota
					.frota_entrada_combustivel
					.Any(p => p.codi_bomba_combustivel == itemBombaCombustivel.chaveNumerica))
				{
					listaBombaCombustivel.Add(itemBombaCombustivel);
				}
			}
			listaBombaCombustivel.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
			bombaCombustivelComboBox.ItemsSource = listaBombaCombustivel;
			bombaCombustivelComboBox.SelectedIndex = 0;
			dataInicialTextBox.Focus();
		}

		/// <summary>
		/// Each time the window becomes active, the cursor starts on the initial date.
		/// </summary>
		private void RelatorioWindow_Activated(object sender, EventArgs e)
		{
			dataInicialTextBox.Focus();
		}
	}

	/// <summary>
	/// One flat report row per fuel entry, so the report reads plain properties instead of entity
	/// navigations. Its property names are the field names the report binds to.
	/// </summary>
	public class ItemEntradaCombustivelBomba
	{
		public int codigoLancamento { get; set; }
		public DateTime dataLancamento { get; set; }
		public short codigoBombaCombustivel { get; set; }
		public string nomeBombaCombustivel { get; set; }
		public string nomeFornecedor { get; set; }
		public string numeroDocumento { get; set; }
		public decimal quantidadeLitros { get; set; }
		public decimal precoUnitario { get; set; }
		public decimal valorTotal { get; set; }
	}
}
