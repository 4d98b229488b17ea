/*
 * Provides the detail form for a wood load manifest: it binds to the context's manifest set, fills
 * defaults for a new manifest, checks the date before saving, and manages the item lines. Items
 * are added through a selection dialog and removed from the grid, and the enclosing DetalheBase,
 * found by walking up the visual tree, saves the record. After the form opens and after each item
 * change, atualizaTotaisRomaneio recomputes the piece and cubic meter totals from the items. After
 * item changes, the ListaRomaneioDeCargaMadeira in the owner window also refreshes its totals.
 * Keyboard handlers and simulated Tab and End presses move focus into and out of the item grid.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using Titanium.Utilitarios;
using Keys = System.Windows.Forms.Keys;

namespace Frota.Movimento.RomaneioDeCargaMadeira
{
	public partial class GridDetalheRomaneioDeCargaMadeira : IDetalheGrid
	{
		/// <summary>
		/// Set on every construction to 0, 1 or 2, since the upper bound of Next is exclusive;
		/// being static, all instances share the last value drawn.
		/// </summary>
		public static int OrdemCor;

		public Enum PermissaoTela { get { return Permissoes.Frota_Movimento_Romaneio_Carga_MadeiraTL; } }
		public List<string> ErrosValidacao { get; set; }
		private BindingListCollectionView View;
		public BindingListCollectionView ViewAtual { get { return View; } }
		public Panel ContainerCampos { get { return camposGrid; } }
		public UIElement PrimeiroCampo { get { return dataRomaneioDeCargaMadeiraTextBox; } }
		/// <summary>
		/// Static, so each new form replaces the context for every instance; all queries, deletes
		/// and saves in this class go through it.
		/// </summary>
		public static FrotaEntidades Contexto;

		public GridDetalheRomaneioDeCargaMadeira(FrotaEntidades contexto)
		{
			Contexto = contexto;
			DataContext = Contexto.frota_romaneio_carga_madeira;

			OrdemCor = new Random().Next(0, 3);

			ErrosValidacao = new List<string>();

			InitializeComponent();

			// Read only after InitializeComponent, because DetalheRomaneioDeCargaMadeira is an
			// element created by it; atualizaTotaisRomaneio below depends on View.
			View = DetalheRomaneioDeCargaMadeira.View;

			// On opening, the current manifest's stored totals are corrected from its items and
			// saved if they differed.
			atualizaTotaisRomaneio();
			// The customer list holds only active relationships whose type string contains "C".
			clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") &&
																	 p.stat_ativo).ListaItens;
		}

		public void InicializaNovo(object itemPrevio)
		{
			// The new manifest starts with today's date and the logged-in company.
			var novoRomaneio = ((frota_romaneio_carga_madeira)View.AddNew());
			novoRomaneio.data_romaneio_carga_madeira = DateTime.Today;
			novoRomaneio.codi_empresa = Login.EmpresaRegistrada.codi_empresa;

			//Identifica o número do próximo romaneio
			int numeroRo = 0;
			// Only this company's manifests are read, and the highest numeric number is taken as
			// the latest; non-numeric numbers count as 0, so with none the new manifest gets "1".
			// Example: highest number "57" gives "58".
			var listaRoLocal = Contexto.frota_romaneio_carga_madeira.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).ToList();
			foreach (var romaneio in listaRoLocal)
				if (int.TryParse(romaneio.nume_romaneio_carga_madeira, out int numero) && numero > numeroRo)
					numeroRo = numero;

			novoRomaneio.nume_romaneio_carga_madeira = (numeroRo + 1).ToString();
			// Focus goes to the date field when its visibility changes rather than at once, and
			// the handler stays attached afterwards.
			PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
		}

		/// <summary>
		/// Rejects dates after today or in a year before 2014, alerting the user by name and
		/// returning focus to the date field. Convert.ToDateTime throws on text that is not a date.
		/// The check also gates opening item selection.
		/// </summary>
		public bool AntesDeGravar()
		{
			// Verifica se a Data está correta
			if (Convert.ToDateTime(dataRomaneioDeCargaMadeiraTextBox.Text) > DateTime.Today ||
				Convert.ToDateTime(dataRomaneioDeCargaMadeiraTextBox.Text).Year < 2014)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data da Produção RECUSADA !");
				dataRomaneioDeCargaMadeiraTextBox.Focus();
				return false; // Data Indevida
			}
			return true;
		}

		/// <summary>
		/// Returns true in every case and does nothing after saving.
		/// </summary>
		public bool DepoisDeGravar(bool isInsercao, object item)
		{
			if (isInsercao)
			{
			}
			return true;
		}

		/// <summary>
		/// These hooks always allow the operation and add no behavior.
		/// </summary>
		public bool AoCancelar() { return true; }
		public bool AoAlterarOuIncluir() { return true; }
		public void AlteracaoEncerrada() { }

		/// <summary>
		/// Insert and Delete act as add and remove only while itensRomaneioButton is visible, and
		/// Delete typed inside a text box is left to that box. Escape cancels an active cell edit,
		/// otherwise it sends focus to the date field. PageUp on the first row and Return on the
		/// last row let the user leave the grid.
		/// </summary>
		private void gridListaItensRomaneioDeCargaMadeira_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if ((e.Key == Key.Insert) && (itensRomaneioButton.Visibility == Visibility.Visible))
			{
				e.Handled = true;
				incluirItemButton_OnClick(sender, null);
			}
			else if ((e.Key == Key.Delete) && (itensRomaneioButton.Visibility == Visibility.Visible) && !(e.OriginalSource is System.Windows.Controls.Primitives.TextBoxBase))
			{
				e.Handled = true;
				excluirItemButton_Click(null, null);
			}

			if (e.Key == Key.Escape)
			{
				e.Handled = true;
				DataGridCell celulaSelecionada = ListaEditavel.CelulaSelecionada(gridListaItensRomaneioDeCargaMadeira);

				if (celulaSelecionada != null && celulaSelecionada.IsEditing) gridListaItensRomaneioDeCargaMadeira.CancelEdit();
				else dataRomaneioDeCargaMadeiraTextBox.Focus();

				gridListaItensRomaneioDeCargaMadeira.SelectedCells.Clear();
			}
			else if (e.Key == Key.PageUp)
			{
				if (ListaEditavel.LinhaSelecionada(gridListaItensRomaneioDeCargaMadeira) == 0)
				{
					e.Handled = true;
					gridListaItensRomaneioDeCargaMadeira.Focus();
					gridListaItensRomaneioDeCargaMadeira.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
					gridListaItensRomaneioDeCargaMadeira.SelectedCells.Clear();
				}
			}
			else if (e.Key == Key.Return)
			{
				if (ListaEditavel.LinhaSelecionada(gridListaItensRomaneioDeCargaMadeira) ==
					ListaEditavel.UltimaLinha(gridListaItensRomaneioDeCargaMadeira))
				{
					e.Handled = true;
					gridListaItensRomaneioDeCargaMadeira.SelectedCells.Clear();

					// End then Tab are simulated so focus moves past the grid to the next control.
					MouseKeyboardLibrary.KeyboardSimulator.KeyPress(Keys.End);
					MouseKeyboardLibrary.KeyboardSimulator.KeyPress(Keys.Tab);
				}
			}
		}

		/// <summary>
		/// Runs only if the enclosing DetalheBase validates and the date check passes. The dialog
		/// receives the current items, the manifest and the context.
		/// </summary>
		private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
		{
			if (!TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade()) return;

			// Verificações passaram tudo ok
			if (!AntesDeGravar()) return;

			// Abrir tela Seleção de Itens
			frota_romaneio_carga_madeira romaneioAtual = (View.CurrentItem as frota_romaneio_carga_madeira);
			var listaMadeiraAtual = (View.CurrentItem as frota_romaneio_carga_madeira).frota_romaneio_carga_madeira_item.ToList();
			var selecaoMadeiraSerrada = new SelecaoItemRomaneioDeCargaMadeira(Window.GetWindow(this), listaMadeiraAtual, romaneioAtual, Contexto);
			// On success the chosen item is added and the record saved, then the dialog closes and
			// this method is called again. The dialog therefore reopens for the next item until
			// the user leaves it without a success.
			selecaoMadeiraSerrada.SelecaoSucesso += (o, args) =>
			{
				if (selecaoMadeiraSerrada.ItemRomaneioDeCargaMadeira != null)
				{
					(View.CurrentItem as frota_romaneio_carga_madeira).frota_romaneio_carga_madeira_item.Add(selecaoMadeiraSerrada.ItemRomaneioDeCargaMadeira);
					TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro();
				}

				selecaoMadeiraSerrada.Close();
				incluirItemButton_OnClick(null, null);
			};
			selecaoMadeiraSerrada.ShowDialog();

			// Runs after the dialog closes, so totals include every item added during the session.
			atualizaTotaisRomaneio();

			// First throws if the owner window holds no ListaRomaneioDeCargaMadeira.
			var lista = TreeHelper.FindChildren<ListaRomaneioDeCargaMadeira>(Window.GetWindow(this).Owner).First();
			lista.atualizaTotaisFiltro();

			gridListaItensRomaneioDeCargaMadeira.Focus();
			MouseKeyboardLibrary.KeyboardSimulator.KeyPress(Keys.Tab);
		}

		private void gridListaItensRomaneioDeCargaMadeira_LoadingRow(object sender, DataGridRowEventArgs e)
		{
			// Row headers show the 1-based position: index 0 shows "1".
			e.Row.Header = (e.Row.GetIndex() + 1).ToString();
		}

		/// <summary>
		/// Enables the item buttons. With an empty grid and the save button visible, item selection
		/// opens straight away; with items, focus moves into the grid.
		/// </summary>
		private void itensRomaneioButton_Click(object sender, RoutedEventArgs e)
		{
			incluirItemButton.IsEnabled = true;
			if (gridListaItensRomaneioDeCargaMadeira.Items.Count < 1 &&
				TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility == Visibility.Visible)
				incluirItemButton_OnClick(null, null);
			else if (gridListaItensRomaneioDeCargaMadeira.Items.Count > 0)
			{
				MouseKeyboardLibrary.KeyboardSimulator.KeyPress(Keys.Tab);
				gridListaItensRomaneioDeCargaMadeira.Focus();
			}

			incluirItemButton.defineEditavel(true);
			excluirItemButton.defineEditavel(true);
		}

		/// <summary>
		/// When the grid gains focus, the current cell is reselected, and on the first or last row
		/// a tooltip tells how to leave the list. With a single row both apply, and the ENTER
		/// tooltip, set second, wins.
		/// </summary>
		private void gridListaItensRomaneioDeCargaMadeira_GotFocus(object sender, RoutedEventArgs e)
		{
			if (ListaEditavel.CelulaSelecionada(gridListaItensRomaneioDeCargaMadeira) != null)
				ListaEditavel.CelulaSelecionada(gridListaItensRomaneioDeCargaMadeira).IsSelected = true;

			if (gridListaItensRomaneioDeCargaMadeira.SelectedCells.Any() &&
				gridListaItensRomaneioDeCargaMadeira.CurrentCell.Item as frota_romaneio_carga_madeira_item != null)
			{
				if (ListaEditavel.LinhaSelecionada(gridListaItensRomaneioDeCargaMadeira) == 0)
					ListaEditavel.CelulaSelecionada(gridListaItensRomaneioDeCargaMadeira).ToolTip = "Pressione PgUp se quiser sair da Lista de Peças...";
				if (ListaEditavel.LinhaSelecionada(gridListaItensRomaneioDeCargaMadeira) ==
					ListaEditavel.UltimaLinha(gridListaItensRomaneioDeCargaMadeira))
					ListaEditavel.CelulaSelecionada(gridListaItensRomaneioDeCargaMadeira).ToolTip = "Pressione ENTER se quiser sair da Lista de Peças...";
			}
		}

		private void excluirItemButton_Click(object sender, RoutedEventArgs e)
		{
			// A selected cell is required; the confirmation shows the piece count and the wood
			// name.
			if (!gridListaItensRomaneioDeCargaMadeira.SelectedCells.Any())
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Para EXCLUIR é necessário SELECIONAR uma Peça.");
				return;
			}

			frota_romaneio_carga_madeira_item itemSelecionado = gridListaItensRomaneioDeCargaMadeira.CurrentCell.Item as frota_romaneio_carga_madeira_item;
			if (itemSelecionado == null) return;
			if (!MensagemAlerta.ConfirmaExclusao(String.Format("{0} de {1}", itemSelecionado.qtde_pecas_carga.ToString(), itemSelecionado.frota_madeira_serrada.nome_madeira_serrada))) return;
			
			(View.CurrentItem as frota_romaneio_carga_madeira).frota_romaneio_carga_madeira_item.Remove(gridListaItensRomaneioDeCargaMadeira.CurrentCell.Item as frota_romaneio_carga_madeira_item);
			int codigoRomaneioItem = itemSelecionado.codi_romaneio_carga_madeira_item;
			Contexto.frota_romaneio_carga_madeira_item.DeleteObject(Contexto.frota_romaneio_carga_madeira_item.First(p => p.codi_romaneio_carga_madeira_item == codigoRomaneioItem));

			// Totals are recomputed here, which may already save.
			atualizaTotaisRomaneio();

			// Errors from the parent save and from SaveChanges are shown in message boxes and do
			// not stop the later steps. A successful save also refreshes the list totals and
			// reloads the items from the store.
			try
			{
				TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
			}
			catch (Exception errorGESpc)
			{
				MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + errorGESpc.Message);
			}

			try
			{
				Contexto.SaveChanges();

				var lista = TreeHelper.FindChildren<ListaRomaneioDeCargaMadeira>(Window.GetWindow(this).Owner).First();
				lista.atualizaTotaisFiltro();

				Contexto.Refresh(RefreshMode.StoreWins, Contexto.frota_romaneio_carga_madeira_item);
			}
			catch (Exception errorGESpr)
			{
				MessageBox.Show("Erro no SaveChanges exclusão do Item:" + errorGESpr.Message);
			}

			gridListaItensRomaneioDeCargaMadeira.Focus();
			MouseKeyboardLibrary.KeyboardSimulator.KeyPress(Keys.Tab);
		}

		private void atualizaTotaisRomaneio()
		{
			// With no current manifest, neither the totals nor the text boxes change.
			if ((View.CurrentItem as frota_romaneio_carga_madeira) == null) return;

			frota_romaneio_carga_madeira romaneio = (View.CurrentItem as frota_romaneio_carga_madeira);
			// The sums skip null quantities and give 0 for a manifest without items, so Value is
			// never null here. Example: items of 10 and 5 pieces give 15.
			int pecaTotal = romaneio.frota_romaneio_carga_madeira_item.Sum(p => p.qtde_pecas_carga).Value;
			decimal mCubTotal = romaneio.frota_romaneio_carga_madeira_item.Sum(p => p.metr_cubico_total_peca).Value;
			// The context is saved only when a stored total actually changed.
			bool temAlteracao = romaneio.qtde_pecas_total != pecaTotal || romaneio.metr_cubico_total != mCubTotal;

			romaneio.qtde_pecas_total = pecaTotal;
			romaneio.metr_cubico_total = mCubTotal;

			if (temAlteracao)
			{
				Contexto.SaveChanges();
			}
			// Pieces show no decimals with group separators, and cubic meters show four decimals.
			totaPecaTextBox.Text = string.Format("{0:n0}", pecaTotal);
			totalMCubicoTextBox.Text = string.Format("{0:n4}", mCubTotal);
		}

		private void transportadorPesquisaButton_Click(object sender, RoutedEventArgs e)
		{
			// Opens the carrier list as a popup whose choice returns into transportadorComboBox as
			// a TransportadoresItem.
			var listaBase = new Titanium.Cadastro.Transportadores.ListaTransportadores(null) {ListaBaseTela =
				{AbertaComoPopup = true,
				ComboBoxRetornoPesquisa = transportadorComboBox,
				TipoComboBoxItem = typeof (TransportadoresItem)}};

			var popUp = new Popup(listaBase, Window.GetWindow(this));
			popUp.ShowDialog();
		}

		private void imprimirRomaneioButton_Click(object sender, RoutedEventArgs e)
		{
			// The manifest is reloaded from the context by code and wrapped in a single
			// EspelhoRomaneioDeCarga. Report table 0 gets that one-element list and table 1 gets
			// its item list.
			int codigoRomaneioAtual = (View.CurrentItem as frota_romaneio_carga_madeira).codi_romaneio_carga_madeira;
			var romaneio = Contexto.frota_romaneio_carga_madeira.First(p => p.codi_romaneio_carga_madeira == codigoRomaneioAtual);
			List<Frota.Movimento.RomaneioDeCarga.Relatorios.EspelhoRomaneioDeCarga> rdmGeral = new List<Frota.Movimento.RomaneioDeCarga.Relatorios.EspelhoRomaneioDeCarga>
				{new Frota.Movimento.RomaneioDeCarga.Relatorios.EspelhoRomaneioDeCarga(Contexto, romaneio)};

			RelatorioBase rdm = new RelatorioBase("Romaneio de Carga", "",
				new Relatorios.EspelhoRomaneioCargaMadeira()) { FonteDeDadosLocal = true };

			// The company parameter value "2" selects the alternative report layout; any other
			// value keeps the default one.
			if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_LAY_OUT_ROMANEIO_DE_MADEIRA_SERRADA) == "2")
			{
				rdm = new RelatorioBase("Romaneio de Carga", "",
				new Relatorios.EspelhoRomaneioCargaMadeiraLayOut_2()) { FonteDeDadosLocal = true };
			}

			rdm.ClasseRelatorio.Database.Tables[0].SetDataSource(rdmGeral);
			rdm.ClasseRelatorio.Database.Tables[1].SetDataSource(rdmGeral[0].RomaneioDeCargaItemLista);

			new Report(rdm);
		}

		private void transportadorComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Only a carrier picked while editing fills the plates, not the one a record opens with.
			if ((View == null) || (transportadorComboBox == null) || (transportadorComboBox.SelectedValue == null) ||
				(placaCaminhaoTextBox == null) || TreeHelper.TryFindParent<DetalheBase>(this)?.EstaEditando != true) return;

			// A value that is not numeric leaves the code at 0, and nothing is filled.
			int codigoTransportador = 0;
			int.TryParse(transportadorComboBox.SelectedValue.ToString(), out codigoTransportador);

			if (codigoTransportador > 0)
			{
				var transportador = Contexto.geral_transportador.First(p => p.codi_transportador == codigoTransportador);
				if (transportador != null)
				{
					placaCaminhaoTextBox.Text = transportador.plac_veiculo;
					// The trailer field joins up to three trailer plates with no separator, and
					// null second or third plates are skipped. Example: "A", null, "C" gives "AC".
					var strTemp = transportador.plac_carreta1;
					strTemp += transportador.plac_carreta2 == null ? "" : transportador.plac_carreta2;
					strTemp += transportador.plac_carreta3 == null ? "" : transportador.plac_carreta3;
					placaCarretaTextBox.Text = strTemp;
				}
			}
		}

		private void pedidoVendaComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Index 0 is treated as a no-selection entry and is ignored, as is the order a record
			// opens with.
			if (View == null || pedidoVendaComboBox == null || pedidoVendaComboBox.SelectedValue == null || pedidoVendaComboBox.SelectedIndex == 0 || TreeHelper.TryFindParent<DetalheBase>(this)?.EstaEditando != true) return;

			// int.Parse throws if the selected value is not numeric.
			int codigoPedido = int.Parse(pedidoVendaComboBox.SelectedValue.ToString());
			var pedidoVenda = Contexto.frota_pedido_venda_madeira.FirstOrDefault(p => p.codi_pedido_venda_madeira == codigoPedido);

			// The customer is copied from the order only when the order exists and has a
			// relationship.
			if(pedidoVenda != null && pedidoVenda.geral_relacionamento != null) (View.CurrentItem as frota_romaneio_carga_madeira).codi_relacionamento = pedidoVenda.codi_relacionamento;
		}

		private void clienteButton_Click(object sender, RoutedEventArgs e)
		{
			// Opens the relationship list filtered by 'C' as a popup whose choice returns into
			// clienteComboBox.
			var listaBase = new Titanium.Cadastro.Relacionamentos.ListaRelacionamentos('C') { ListaBaseTela =
				{AbertaComoPopup = true,
				ComboBoxRetornoPesquisa = clienteComboBox,
				TipoComboBoxItem = typeof (RelacionamentosItem)}};

			var popUp = new Popup(listaBase, Window.GetWindow(this));
			popUp.ShowDialog();
		}

		private void placaCarretaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			// Leaving the trailer field for a TitaniumButton opens item selection when the grid is
			// empty; otherwise a Tab press is simulated. The else belongs to the inner if.
			if (e.NewFocus is TitaniumButton)
				if (gridListaItensRomaneioDeCargaMadeira.Items.Count == 0)
					incluirItemButton_OnClick(null, null);
				else
					MouseKeyboardLibrary.KeyboardSimulator.KeyPress(Keys.Tab);
		}
	}
}
