/*
 * Field grid and item list for an entry record with a header and items, which DetalheBase drives
 * through the IDetalheGrid hooks. Header checks in AntesDeGravar gate both saving the record and
 * adding items to it. Items are added through a selection dialog, whose success handler attaches
 * the item, saves the record and reopens itself for the next item. Deleting an item removes it
 * from the collection and the object set, then saves. atualizaTotais rebuilds the piece and
 * cubic-metre totals from the items, writes them to the header and refreshes the total boxes;
 * Contexto and View are shared with the detail screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Dalvatec.Movimento.OutrasEntradasMadeiraSerrada.Relatorios;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Cursors = System.Windows.Input.Cursors;
using Forms = System.Windows.Forms;
using Key = System.Windows.Input.Key;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MessageBox = System.Windows.MessageBox;
using UserControl = System.Windows.Controls.UserControl;

namespace Dalvatec.Movimento.OutrasEntradasMadeiraSerrada
{
	/// <summary>
	/// Interaction logic for OutrasEntradasMadeiraSerrada.xaml
	/// </summary>
	public partial class GridDetalheOutrasEntradasMadeiraSerrada : UserControl, IDetalheGrid
	{
		/// <summary>
		/// Each constructor call picks a value from 0 to 2 at random. Because the field is static,
		/// every instance sees the value set by the most recently built grid.
		/// </summary>
		public static int OrdemCor;
		/// <summary>
		/// Per instance, so each grid keeps the view set in its own constructor from
		/// DetalheOutrasEntradasMadeiraSerrada.View, so that view must be assigned before this
		/// control is built.
		/// </summary>
		private System.Windows.Data.BindingListCollectionView View;
		/// <summary>
		/// Static, so every instance uses the context passed to the most recently built grid.
		/// </summary>
		public static DalvatecEntidades Contexto;
		public Enum PermissaoTela
		{
			get { return Permissoes.Dalvatec_Movimento_Outras_Entradas_Madeira_SerradaTL; }
		}

		public List<string> ErrosValidacao { get; set; }

		public System.Windows.Data.BindingListCollectionView ViewAtual
		{
			get { return View; }
		}

		public Panel ContainerCampos
		{
			get { return camposGrid; }
		}

		public UIElement PrimeiroCampo
		{
			get { return dataOutrasEntradasMadeiraSerradaTextBox; }
		}

		public GridDetalheOutrasEntradasMadeiraSerrada(DalvatecEntidades contexto)
		{
			Contexto = contexto;
			this.DataContext = Contexto.dalvatec_outra_entrada_madeira_serrada;

			OrdemCor = new Random().Next(0, 3);

			ErrosValidacao = new List<string>();

			this.InitializeComponent();

			// atualizaTotais reads View, so it has to run after this copy. When the view has no
			// current record, it returns without doing anything.
			View = DetalheOutrasEntradasMadeiraSerrada.View;

			atualizaTotais();

		}

		public void InicializaNovo(object itemPrevio)
		{
			// AddNew also makes the new row the view's current item, which the other handlers read
			// through View.CurrentItem.
			dalvatec_outra_entrada_madeira_serrada novoItem =
				(dalvatec_outra_entrada_madeira_serrada) View.AddNew();

			novoItem.data_outra_entrada        = DateTime.Today;
			novoItem.codi_empresa              = Login.EmpresaRegistrada.codi_empresa;

			// When a previous item is given, the new record starts with that item's stock yard
			// selected.
			if (itemPrevio != null)
			{
				dalvatec_outra_entrada_madeira_serrada item = itemPrevio as dalvatec_outra_entrada_madeira_serrada;
				patioEstoqueComboBox.SelectedValue       = item.codi_patio_estoque_madeira_serrada;
			}

			// The whole set is loaded, and the new code is the code of the row enumerated last
			// plus one. For example, 41 gives 42. With no rows, the code keeps its default value.
			var outraEntradaAnterior = Contexto.dalvatec_outra_entrada_madeira_serrada.ToList().LastOrDefault();

			if (outraEntradaAnterior != null)
				novoItem.codi_outra_entrada_madeira_serrada = outraEntradaAnterior.codi_outra_entrada_madeira_serrada + 1;

			// This adds another handler on each call. Each handler focuses the first field
			// whenever its visibility changes.
			PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();

		}

		/// <summary>
		/// Returning false stops the action. incluirItemButton_OnClick also calls this method, so
		/// items cannot be added until the header passes these checks.
		/// </summary>
		public bool AntesDeGravar()
		{

			// Accepts dates from the start of 2014 up to today; text that cannot be parsed as a
			// date is refused.
			DateTime dataInformada;
			if (!DateTime.TryParse(dataOutrasEntradasMadeiraSerradaTextBox.Text, out dataInformada) ||
				dataInformada > DateTime.Today || dataInformada.Year < 2014)
			{
				MensagemAlerta.Exibe("Data da Produção RECUSADA !", CorFundo.Vermelha);
				dataOutrasEntradasMadeiraSerradaTextBox.Focus();
				return false;
			}

			if (patioEstoqueComboBox.SelectedValue == null)
			{
				MensagemAlerta.Exibe("Opa! Patio/Estoque de Madeira Serrada NÃO informado Corretamente !", CorFundo.Vermelha);
				patioEstoqueComboBox.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// These hooks accept every action without any check.
		/// </summary>
		public bool DepoisDeGravar(bool isInsercao, object item)
		{
			return true;
		}

		public bool AoCancelar()
		{
			return true;
		}

		public bool AoAlterarOuIncluir()
		{
			return true;
		}

		public void AlteracaoEncerrada()
		{
			
		}

		private void gridListaItensOutrasEntradasMadeiraSerrada_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Insert and Delete act only while itensOutraSaidaButton is visible.
			if (e.Key == Key.Insert && itensOutraSaidaButton.Visibility == Visibility.Visible)
			{
				e.Handled = true;
				incluirItemButton_OnClick(sender, null);
			}
			else if (e.Key == Key.Delete && itensOutraSaidaButton.Visibility == Visibility.Visible)
			{
				e.Handled = true;
				excluirItemButton_Click(null, null);
			}

			// Escape first cancels a cell edit in progress; otherwise it sends focus back to the
			// date field. PageUp on the first row moves focus to the control before the grid.
			if (e.Key == Key.Escape)
			{
				e.Handled = true;
				var celulaSelecionada = ListaEditavel.CelulaSelecionada(gridListaItensOutrasEntradasMadeiraSerrada);
				if (celulaSelecionada != null && celulaSelecionada.IsEditing) gridListaItensOutrasEntradasMadeiraSerrada.CancelEdit();
				else dataOutrasEntradasMadeiraSerradaTextBox.Focus();
				gridListaItensOutrasEntradasMadeiraSerrada.SelectedCells.Clear();
			}
			else if (e.Key == Key.Prior && ListaEditavel.LinhaSelecionada(gridListaItensOutrasEntradasMadeiraSerrada) == 0)
			{
				e.Handled = true;
				gridListaItensOutrasEntradasMadeiraSerrada.Focus();
				gridListaItensOutrasEntradasMadeiraSerrada.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
				gridListaItensOutrasEntradasMadeiraSerrada.SelectedCells.Clear();
			}
			else if (e.Key == Key.Return && ListaEditavel.LinhaSelecionada(gridListaItensOutrasEntradasMadeiraSerrada) ==
			ListaEditavel.UltimaLinha(gridListaItensOutrasEntradasMadeiraSerrada))
			{
				e.Handled = true;
				gridListaItensOutrasEntradasMadeiraSerrada.SelectedCells.Clear();

				// On the last row, Enter is turned into simulated End and Tab key presses so focus
				// leaves the list.
				KeyboardSimulator.KeyPress(Forms.Keys.End);
				KeyboardSimulator.KeyPress(Forms.Keys.Tab);
			}

		}

		private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
		{
			// Both the shell's validation and the header checks must pass before the selection
			// dialog opens.
			if (!this.TryFindParent<DetalheBase>().VerificaValidade() || !AntesDeGravar()) return;

			var itemOE = View.CurrentItem as dalvatec_outra_entrada_madeira_serrada;
			var itensMs = (View.CurrentItem as dalvatec_outra_entrada_madeira_serrada).dalvatec_outra_entrada_madeira_serrada_item.ToList();

			var selecaoMadeiraSerrada = new SelecaoMadeiraSerradaOutrasEntradasMadeiraSerrada(Window.GetWindow(this), itensMs, itemOE, Contexto);
			var itensGravados = false;
			// On success, the chosen item is attached and the record is saved. The dialog then
			// closes and this method is called again, which opens a new dialog for the next piece.
			// The chain of dialogs ends when one closes without success, and each earlier call
			// then finishes its remaining steps in turn.
			selecaoMadeiraSerrada.SelecaoSucesso += (p, o) =>
			{
				if (selecaoMadeiraSerrada.ItemOutrasEntradasMadeiraSerrada != null)
				{
					(View.CurrentItem as dalvatec_outra_entrada_madeira_serrada).dalvatec_outra_entrada_madeira_serrada_item.Add(
						selecaoMadeiraSerrada.ItemOutrasEntradasMadeiraSerrada);
					this.TryFindParent<DetalheBase>().GravaRegistro(true);
					itensGravados = true;
				}
				
				
				selecaoMadeiraSerrada.Close();
				incluirItemButton_OnClick(null, null);
			};

			selecaoMadeiraSerrada.ShowDialog();
			atualizaTotais();

			// Atualiza no ListBox
			Window.GetWindow(this).Owner.FindChildren<ListaOutrasEntradasMadeiraSerrada>().First().atualizaTotaisFiltro();

			// Once the record has been saved with items, the shell shows Alterar in place of
			// Gravar.
			if (itensGravados)
			{
				this.TryFindParent<DetalheBase>().gravarButton.Visibility = Visibility.Hidden;
				this.TryFindParent<DetalheBase>().alterarButton.Visibility = Visibility.Visible;
			}

			gridListaItensOutrasEntradasMadeiraSerrada.Focus();
			KeyboardSimulator.KeyPress(Forms.Keys.Tab);
		}

		private void gridListaItensOutrasEntradasMadeiraSerrada_LoadingRow(object sender, DataGridRowEventArgs e)
		{
			// Row headers count from 1, so the row at index 0 shows "1".
			e.Row.Header = (e.Row.GetIndex() + 1).ToString();
		}

		private void itensOutraSaidaButton_Click(object sender, RoutedEventArgs e)
		{
			incluirItemButton.IsEnabled = true;
			// With no items yet and the record still unsaved (Gravar visible), the selection
			// dialog opens right away. Otherwise focus moves into the existing list.
			if (gridListaItensOutrasEntradasMadeiraSerrada.Items.Count < 1 &&
				this.TryFindParent<DetalheBase>().gravarButton.Visibility == Visibility.Visible) incluirItemButton_OnClick(null, null);
			else if (gridListaItensOutrasEntradasMadeiraSerrada.Items.Count > 0)
			{
				KeyboardSimulator.KeyPress(Forms.Keys.Tab);
				gridListaItensOutrasEntradasMadeiraSerrada.Focus();
			}
			incluirItemButton.defineEditavel(true);
			excluirItemButton.defineEditavel(true);
		}

		private void gridListaItensOutrasEntradasMadeiraSerrada_GotFocus(object sender, RoutedEventArgs e)
		{
			// The tooltips tell the user how to leave the list: PgUp from the first row and Enter
			// from the last row.
			if (ListaEditavel.CelulaSelecionada(gridListaItensOutrasEntradasMadeiraSerrada) != null)
				ListaEditavel.CelulaSelecionada(gridListaItensOutrasEntradasMadeiraSerrada).IsSelected = true;
			if (gridListaItensOutrasEntradasMadeiraSerrada.SelectedCells.Any() &&
				gridListaItensOutrasEntradasMadeiraSerrada.CurrentCell.Item is dalvatec_outra_entrada_madeira_serrada_item)
			{
				if (ListaEditavel.LinhaSelecionada(gridListaItensOutrasEntradasMadeiraSerrada) == 0)
					ListaEditavel.CelulaSelecionada(gridListaItensOutrasEntradasMadeiraSerrada).ToolTip =
						"Pressione PgUp se quiser sair da Lista de Peças...";
				if (ListaEditavel.LinhaSelecionada(gridListaItensOutrasEntradasMadeiraSerrada) ==
					ListaEditavel.UltimaLinha(gridListaItensOutrasEntradasMadeiraSerrada))
					ListaEditavel.CelulaSelecionada(gridListaItensOutrasEntradasMadeiraSerrada).ToolTip =
						"Pressione ENTER se quiser sair da Lista de Peças...";
			}
		}

		private void excluirItemButton_Click(object sender, RoutedEventArgs e)
		{
			if (!gridListaItensOutrasEntradasMadeiraSerrada.SelectedCells.Any())
			{
				MensagemAlerta.Exibe("Para EXCLUIR é necessário SELECIONAR uma Peça.", CorFundo.Amarela);
				return;
			}

			// The item is taken from the grid's current cell. A row that is not an item, such as
			// the new-row placeholder, exits without doing anything.
			dalvatec_outra_entrada_madeira_serrada_item item =
				gridListaItensOutrasEntradasMadeiraSerrada.CurrentCell.Item as dalvatec_outra_entrada_madeira_serrada_item;
			if (item == null) return;

			if (MessageBox.Show("Confirma a exclusão de " + item.qtde_pecas + " de " + item.dalvatec_madeira_serrada.nome_madeira_serrada + " ?",
				"Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
			{
				(View.CurrentItem as dalvatec_outra_entrada_madeira_serrada).dalvatec_outra_entrada_madeira_serrada_item.Remove(
					gridListaItensOutrasEntradasMadeiraSerrada.CurrentCell.Item as dalvatec_outra_entrada_madeira_serrada_item);
				// The key is saved first so the tracked entity can be found again and passed to
				// DeleteObject.
				var codigoOutraSaidaItem = item.codi_outra_entrada_madeira_serrada_item;

				Contexto.dalvatec_outra_entrada_madeira_serrada_item.DeleteObject(
					Contexto.dalvatec_outra_entrada_madeira_serrada_item.First(p =>
						p.codi_outra_entrada_madeira_serrada_item == codigoOutraSaidaItem));
				atualizaTotais();

				// The shell save and SaveChanges run in separate try blocks, so a failure in the
				// first still lets the second run. Each error is shown in a message box.
				try
				{
					this.TryFindParent<DetalheBase>().GravaRegistro(true);
				}
				catch (Exception e1)
				{
					MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + e1.Message);
				}

				try
				{
					Contexto.SaveChanges();
					(Window.GetWindow(this).Owner.FindChildren<ListaOutrasEntradasMadeiraSerrada>().First()).atualizaTotaisFiltro();
					// StoreWins reloads the item rows with the database values after the delete.
					Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.dalvatec_outra_entrada_madeira_serrada_item);
				}
				catch (Exception e2)
				{
					System.Windows.MessageBox.Show("Erro no SaveChanges exclusão do Item:" + e2.Message);
				}
			}
			gridListaItensOutrasEntradasMadeiraSerrada.Focus();
			KeyboardSimulator.KeyPress(Forms.Keys.Tab);
		}

		private void atualizaTotais()
		{
			if ((View.CurrentItem as dalvatec_outra_entrada_madeira_serrada) == null) return;
			var itemAtual = (View.CurrentItem as dalvatec_outra_entrada_madeira_serrada);
			// Sum over nullable values ignores nulls and returns 0 for an empty list, so .Value
			// does not fail. For example, items of 10 pieces at 0.5 m³ and 5 pieces at 0.25 m³
			// give 15 and 0.75.
			var qtdePeca = itemAtual.dalvatec_outra_entrada_madeira_serrada_item.Sum(p => p.qtde_pecas).Value;
			var somaMCubicoPeca = itemAtual.dalvatec_outra_entrada_madeira_serrada_item.Sum(p => p.metr_cubico_total_peca).Value;

			// The change check is made before the new totals are assigned, because it compares
			// against the header's old values.
			var atualizar = itemAtual.qtde_pecas_total != qtdePeca || itemAtual.metr_cubico_total != somaMCubicoPeca;

			itemAtual.qtde_pecas_total = qtdePeca;
			itemAtual.metr_cubico_total = somaMCubicoPeca;

			// Somente grava se tiver alteração nos valores totalizadores.
			if (atualizar)
			{
				Contexto.SaveChanges();
			}


			// Pieces are shown with no decimals and cubic metres with four, so 15 shows as "15"
			// and 0.75 as "0.7500", with digits grouped by the current culture.
			totaPecaTextBox.Text = $"{qtdePeca:n0}";
			totalMCubicoTextBox.Text = $"{somaMCubicoPeca:n4}";
		}

		private void patioEstoquePesquisaButton_Click(object sender, RoutedEventArgs e)
		{
			// The stock yard list opens as a popup and writes the chosen yard back into
			// patioEstoqueComboBox.
			var patioEstoqueMadeiraSerrada = new Cadastro.PatiosEstoques.ListaPatioEstoqueMadeiraSerrada();
			patioEstoqueMadeiraSerrada.ListaBaseTela.AbertaComoPopup = true;
			patioEstoqueMadeiraSerrada.ListaBaseTela.ComboBoxRetornoPesquisa = patioEstoqueComboBox;
			patioEstoqueMadeiraSerrada.ListaBaseTela.TipoComboBoxItem = typeof(PatioEstoqueMadeiraSerradaItem);

			new Popup(patioEstoqueMadeiraSerrada, Window.GetWindow(this)).ShowDialog();
		}

		private void patioEstoqueComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			// Tabbing from the yard combo onto a TitaniumButton starts the item flow, the same as
			// clicking itensOutraSaidaButton.
			if (e.NewFocus is TitaniumButton)
				itensOutraSaidaButton_Click(null, null);
		}

		private void imprimirRomaneioButton_Click(object sender, RoutedEventArgs e)
		{

			if (View.CurrentItem as dalvatec_outra_entrada_madeira_serrada == null)
			{
				MensagemAlerta.Exibe("Opa ! Selecione um Romaneio de Carga para Imprimir.",CorFundo.Vermelha);
				return;
			}

			var codigoOutraSaidaAtual = (View.CurrentItem as dalvatec_outra_entrada_madeira_serrada).codi_outra_entrada_madeira_serrada;
			// The record is looked up again in the context by its code, and that copy feeds the
			// report.
			var outraSaida = Contexto.dalvatec_outra_entrada_madeira_serrada.First(p => p.codi_outra_entrada_madeira_serrada == codigoOutraSaidaAtual);

			var espelho = new RelatorioBase("Romaneio de Outras Entradas Madeira Serrada", "", new RomaneioOutrasEntradasMadeiraSerrada(), false)
			{FonteDeDadosLocal = true};

			List<EspelhoOutrasEntradasMadeiraSerrada> espelhos =
				new List<EspelhoOutrasEntradasMadeiraSerrada>() {new EspelhoOutrasEntradasMadeiraSerrada(Contexto, outraSaida)};

			// Table 0 receives the single header mirror, and table 1 receives that mirror's item
			// list.
			espelho.ClasseRelatorio.Database.Tables[0].SetDataSource(espelhos);
			espelho.ClasseRelatorio.Database.Tables[1].SetDataSource(espelhos[0].EspelhoOutrasEntradasMadeiraSerradaItemLista);
			new Report(espelho);

		}
	}
}
