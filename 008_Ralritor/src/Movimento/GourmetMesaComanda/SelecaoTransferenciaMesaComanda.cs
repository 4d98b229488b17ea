/*
 * A window that moves consumed items from another table or comanda into a fixed destination,
 * keeping the gourmet items (Contexto) and the matching sale and sale lines (ContextoRalritor) in
 * step. The constructor stores the destination and both contexts and fills the origin combo.
 * Selecting an origin loads its items into the list view. Moving one item goes through the
 * quantity dialog and its SelecaoSucesso callback; F8 moves every loaded item at once. Both paths
 * create the destination sale on demand, adjust both sales' gross and net totals, cancel an
 * emptied origin sale, save both contexts and reload the lists.
 */
using Gourmet;
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.GourmetMesaComanda
{
	/// <summary>
	/// Interaction logic for SelecaoTransferenciaMesaComanda.xaml
	/// </summary>
	public partial class SelecaoTransferenciaMesaComanda
	{
		/// <summary>
		/// Static, so it is shared by every instance: CarregarListaProdutos fills it, and the
		/// barcode search and the move-all path read it.
		/// </summary>
		public static List<gourmet_mesa_controle_item> ListaItensMesaComandaOrigem;
		private gourmet_mesa_controle MesaComandaDestino;

		/// <summary>
		/// The static contexts hold whatever the most recently built window passed in.
		/// </summary>
		public static GourmetEntidades Contexto;
		public static RalritorEntidades ContextoRalritor;

		public SelecaoTransferenciaMesaComanda(gourmet_mesa_controle mesaComandaDestino, GourmetEntidades contexto, RalritorEntidades contextoRalritor)
		{
			InitializeComponent();

			MesaComandaDestino = mesaComandaDestino;
			Contexto           = contexto;
			ContextoRalritor      = contextoRalritor;

			// Shows the destination's gross value as currency with two decimals.
			totalVenda.Content = string.Format("{0:c2}", MesaComandaDestino.valo_bruto);

			comandaDestinoLabel.Content = "Transferência de Itens para Comanda "+mesaComandaDestino.iden_mesa_controle;

			CarregarMesasAtivas();
		}

		/// <summary>
		/// Fills the origin combo with every table except the destination that has at least one
		/// item. Setting SelectedIndex to 0 raises SelectionChanged, which loads that table's
		/// items.
		/// </summary>
		private void CarregarMesasAtivas()
		{
			var combinacoes = new List<ItemCaixaCombinacao>();
			var lista = Contexto.gourmet_mesa_controle.Where(p => p.codi_mesa_controle != MesaComandaDestino.codi_mesa_controle
																	 && p.gourmet_mesa_controle_item.Any()).ToList();

			foreach (var mc in lista)
			{
				combinacoes.Add(new ItemCaixaCombinacao { chaveInteira = mc.codi_mesa_controle, texto = mc.iden_mesa_controle });
			}

			mesaComandaOrigemComboBox.ItemsSource = combinacoes;
			mesaComandaOrigemComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Loads the items of the table chosen in the combo. If the selected value does not parse
		/// as an int, the code stays 0 and the query uses table 0.
		/// </summary>
		private void CarregarListaProdutos()
		{
			if (mesaComandaOrigemComboBox.SelectedValue == null) return;

			var codigoMesaSelecionada = 0;
			int.TryParse(mesaComandaOrigemComboBox.SelectedValue.ToString(), out codigoMesaSelecionada);

			ListaItensMesaComandaOrigem = Contexto.gourmet_mesa_controle_item.Where(p => p.codi_mesa_controle == codigoMesaSelecionada).ToList();

			itensMesaComandaOrigemListView.ItemsSource = ListaItensMesaComandaOrigem;
			itensMesaComandaOrigemListView.SelectedIndex = 0;
		}

		private void itensMesaComandaOrigemListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			editarQtdeButton_Click(null, null);
		}

		/// <summary>
		/// Allows only one selected item, because the quantity dialog works on a single item.
		/// </summary>
		private void editarQtdeButton_Click(object sender, RoutedEventArgs e)
		{
			if (itensMesaComandaOrigemListView.SelectedItems.Count > 1)
			{
				MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione apenas 1 item por vez.");
				return;
			}

			confirmarQuantidade(true);
		}

		private void confirmarQuantidade(bool solicitaDigitacao)
		{
			var itemSelecionado = itensMesaComandaOrigemListView.SelectedItem as gourmet_mesa_controle_item;
			if (itemSelecionado == null) return;

			if (solicitaDigitacao)
			{
				// Editar Quantidade Transferir
				var selecao = new SelecaoQtdeTransferir(itemSelecionado);
				// Runs when the quantity dialog reports success, and does the whole move for one
				// item.
				selecao.SelecaoSucesso += (sender, args) =>
				{
					// Reads the item again from Contexto by its key and gives up on a missing item
					// or a quantity of zero or less.
					var itemTransferir = Contexto.gourmet_mesa_controle_item.FirstOrDefault(p => p.codi_mesa_controle_item == itemSelecionado.codi_mesa_controle_item);
					if (itemTransferir == null || selecao.QuantidadeTransferir <= 0) return;

					// The origin table comes from the item's own table key, not from the combo.
					var mesaOrigem = Contexto.gourmet_mesa_controle.First(p => p.codi_mesa_controle == itemTransferir.codi_mesa_controle);
					var vendaMesaDestino = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_venda == MesaComandaDestino.codi_venda);

					#region Criando Venda
					// With no sale for the destination yet, one is built from its consumption and
					// labelled with its identifier, or its number when the identifier is empty. It
					// is saved before its codi_venda is copied to the destination table, so the
					// key recorded is the one held after the insert.
					if (vendaMesaDestino == null)
					{
						vendaMesaDestino = GridDetalheConsumoMesaComanda.ConsumoParaVenda(MesaComandaDestino, false);
						var obse = "Comanda: " + (string.IsNullOrEmpty(MesaComandaDestino.iden_mesa_controle) ? MesaComandaDestino.nume_mesa_controle.ToString() : MesaComandaDestino.iden_mesa_controle);
						vendaMesaDestino.obse_venda = TrataString.Trunca(obse, 120);
						ContextoRalritor.ralritor_venda.AddObject(vendaMesaDestino);
						ContextoRalritor.SaveChanges();

						MesaComandaDestino.codi_venda = vendaMesaDestino.codi_venda;
						Contexto.SaveChanges();
					}
					#endregion

					// Both tables must now point to a sale, or the move stops before anything is
					// changed.
					if (GerenciadorObjetos.EstaNuloOuZero(mesaOrigem.codi_venda))
					{
						MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não foi possível localizar a Venda da Origem.");
						return;
					}
					if (GerenciadorObjetos.EstaNuloOuZero(MesaComandaDestino.codi_venda))
					{
						MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não foi possível localizar a Venda Destino.");
						return;
					}

					var vendaMesaOrigem = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_venda == mesaOrigem.codi_venda);

					// Moving the whole quantity re-parents the existing row instead of cloning it.
					// The matching sale line moves to the destination sale, split first if it holds
					// more than the amount moved, and both sales' totals change by the moved value.
					if (selecao.QuantidadeTransferir == itemTransferir.qtde_produto)
					{
						itemTransferir.codi_mesa_controle = MesaComandaDestino.codi_mesa_controle;

						// The sale line must have the same product and unit price and at least the
						// moved quantity.
						var itemDestino = vendaMesaOrigem.ralritor_venda_item.FirstOrDefault(p => p.codi_produto == itemSelecionado.codi_produto
						                                                                       && p.qtde_produto >= selecao.QuantidadeTransferir
						                                                                       && p.valo_unitario == itemSelecionado.prec_unitario);

						if (itemDestino != null)
						{
							if (itemDestino.qtde_produto > selecao.QuantidadeTransferir)
							{
								itemDestino.qtde_produto -= selecao.QuantidadeTransferir;
								// Example: line of 5 at 2.50, moving 3; the origin line keeps 2
								// with a total of 5.00, the clone gets 3 with a total of 7.50, and
								// 7.50 moves from the origin totals to the destination totals.
								itemDestino.valo_total   =  Math.Round((decimal)(itemDestino.qtde_produto * itemDestino.valo_unitario), 2);

								// The clone of the sale line is linked to the destination sale and
								// carries only the moved quantity.
								var novoItemDestino = GerenciadorObjetos.ClonarEntidade(ContextoRalritor, itemDestino, false);
								novoItemDestino.codi_venda   = MesaComandaDestino.codi_venda;
								novoItemDestino.qtde_produto = selecao.QuantidadeTransferir;
								novoItemDestino.valo_total   = Math.Round((decimal)(novoItemDestino.qtde_produto * novoItemDestino.valo_unitario), 2);
								vendaMesaDestino.ralritor_venda_item.Add(novoItemDestino);
								itemDestino = novoItemDestino;
							}
							else
								itemDestino.codi_venda = MesaComandaDestino.codi_venda;
							vendaMesaOrigem.valo_bruto   -= itemDestino.valo_total;
							vendaMesaOrigem.valo_liquido -= itemDestino.valo_total;
							vendaMesaDestino.valo_bruto   += itemDestino.valo_total;
							vendaMesaDestino.valo_liquido += itemDestino.valo_total;
						}
					}
					else if (selecao.QuantidadeTransferir < itemTransferir.qtde_produto)
					{
						// A partial move splits the gourmet item; the sale line is looked up with
						// the same rule as the whole move.
						var itemDestino = vendaMesaOrigem.ralritor_venda_item.FirstOrDefault(p => p.codi_produto == itemSelecionado.codi_produto
						                                                                       && p.qtde_produto >= selecao.QuantidadeTransferir
						                                                                       && p.valo_unitario == itemSelecionado.prec_unitario);

						// Example: item of 4 at 3.00, moving 1; the clone in the destination gets
						// 1 with a total of 3.00, and the origin item keeps 3 with a total of
						// 9.00.
						var novoItem = GerenciadorObjetos.ClonarEntidade(Contexto, itemTransferir, false);
						novoItem.codi_mesa_controle = MesaComandaDestino.codi_mesa_controle;
						novoItem.qtde_produto       = selecao.QuantidadeTransferir;
						novoItem.valo_total         = Math.Round((decimal)(novoItem.qtde_produto * novoItem.prec_unitario), 2);
						MesaComandaDestino.gourmet_mesa_controle_item.Add(novoItem);

						itemTransferir.qtde_produto -= selecao.QuantidadeTransferir;
						itemTransferir.valo_total = Math.Round((decimal)(itemTransferir.qtde_produto * itemTransferir.prec_unitario), 2);

						// With no matching sale line, only the gourmet items are split, and
						// neither sale total changes.
						if (itemDestino != null)
						{
							itemDestino.qtde_produto -= selecao.QuantidadeTransferir;
							itemDestino.valo_total   =  Math.Round((decimal)(itemDestino.qtde_produto * itemDestino.valo_unitario), 2);

							vendaMesaOrigem.valo_bruto   -= Math.Round((decimal)(selecao.QuantidadeTransferir * itemDestino.valo_unitario), 2);
							vendaMesaOrigem.valo_liquido -= Math.Round((decimal)(selecao.QuantidadeTransferir * itemDestino.valo_unitario), 2);

							var novoItemDestino = GerenciadorObjetos.ClonarEntidade(ContextoRalritor, itemDestino, false);
							novoItemDestino.codi_venda   = MesaComandaDestino.codi_venda;
							novoItemDestino.qtde_produto = selecao.QuantidadeTransferir;
							// Since the match required equal unit prices, this total is the moved
							// quantity times the same price the origin totals were reduced by.
							novoItemDestino.valo_total   = Math.Round((decimal)(novoItem.qtde_produto * novoItem.prec_unitario), 2);

							vendaMesaDestino.ralritor_venda_item.Add(novoItemDestino);
							vendaMesaDestino.valo_bruto   += novoItemDestino.valo_total;
							vendaMesaDestino.valo_liquido += novoItemDestino.valo_total;
						}
					}
					// A sale with no lines left is cancelled with status "C", its note says where
					// it went, at what time and by which user (cut to 120 characters), and the
					// origin table is unlinked from it.
					if (vendaMesaOrigem.ralritor_venda_item.Count == 0)
					{
						vendaMesaOrigem.situ_venda = "C";
						var obse = vendaMesaOrigem.obse_venda + " TRANSFERIDA P/ " + vendaMesaDestino.obse_venda + " às " + DateTime.Now.ToShortTimeString() + " - " + UsuarioRegistrado.nome_usuario;
						vendaMesaOrigem.obse_venda = TrataString.Trunca(obse, 120);

						mesaOrigem.codi_venda = 0;
					}

					// The sales context is saved first, then the gourmet context.
					ContextoRalritor.SaveChanges();
					Contexto.SaveChanges();

					// An origin left with no items is dropped from the combo by reloading it; the
					// list is always reloaded, and the search box gets focus only while the origin
					// still has items.
					if (mesaOrigem.gourmet_mesa_controle_item.Any() == false)
						CarregarMesasAtivas();

					CarregarListaProdutos();

					if (mesaOrigem.gourmet_mesa_controle_item.Any())
						pesquisaItemTextBox.Focus();
				};

				selecao.ShowDialog();
			}
		}

		private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Window shortcuts: Esc or F9 close, F4 focuses the origin combo, F5 reloads the list, F8
		/// moves every item, and F10 focuses the search box. WPF reports F10 as Key.System with the
		/// real key in SystemKey.
		/// </summary>
		private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape || e.Key == Key.F9)
			{
				e.Handled = true;
				Close();
			}
			else if (e.Key == Key.F4)
			{
				e.Handled = true;
				mesaComandaOrigemComboBox.Focus();
			}
			else if (e.Key == Key.F5)
			{
				e.Handled = true;
				atualizaListaButton_Click(null, null);
			}
			else if (e.Key == Key.F8)
			{
				e.Handled = true;
				transferirTodos_ButtonClick(null, null);
			}
			else if (e.Key == Key.System && e.SystemKey == Key.F10)
			{
				e.Handled = true;
				pesquisaItem_ButtonClick(null, null);
			}
		}

		/// <summary>
		/// In the list, Enter opens the quantity dialog for the selected item, and Space calls
		/// selecionarTotalButton_Click.
		/// </summary>
		private void itensMesaComandaOrigemListView_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				e.Handled = true;

				var itemSelecionado = itensMesaComandaOrigemListView.SelectedItem as gourmet_mesa_controle_item;
				if (itemSelecionado == null) return;

				editarQtdeButton_Click(null, null);
			}
			else if (e.Key == Key.Space)
			{
				e.Handled = true;

				var itemSelecionado = itensMesaComandaOrigemListView.SelectedItem as gourmet_mesa_controle_item;
				if (itemSelecionado == null) return;

				selecionarTotalButton_Click(null, null);
			}
		}

		private void selecionarTotalButton_Click(object sender, RoutedEventArgs e)
		{
			confirmarQuantidade(false);
		}

		private void atualizaListaButton_Click(object sender, RoutedEventArgs e)
		{
			CarregarListaProdutos();
		}

		private void mesaComandaOrigemComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			if (mesaComandaOrigemComboBox.SelectedValue == null) return;
			CarregarListaProdutos();
		}

		/// <summary>
		/// When focus leaves the combo for the refresh or search button, it is sent to the search
		/// box instead.
		/// </summary>
		private void mesaComandaOrigemComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			if (Equals(e.NewFocus, atualizaListaButton) || Equals(e.NewFocus, pesquisaItem_Button)) pesquisaItemTextBox.Focus();
		}

		/// <summary>
		/// Searches on each change of the text, so a scanned barcode is matched as soon as the text
		/// equals it.
		/// </summary>
		private void pesquisaItemTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{
			if (string.IsNullOrEmpty(pesquisaItemTextBox.Text) || itensMesaComandaOrigemListView.Items.Count == 0) return;

			var codigoBarras = 0L;
			// Text that is not a number leaves the code at 0, which is then compared with each
			// product's codi_barras.
			long.TryParse(pesquisaItemTextBox.Text, out codigoBarras);
			
			var produto = ListaItensMesaComandaOrigem.FirstOrDefault(p => p.ralritor_produto.codi_barras == codigoBarras);

			if (produto != null)
			{
				itensMesaComandaOrigemListView.Items.MoveCurrentTo(produto);
				itensMesaComandaOrigemListView.SelectedItem = produto;
				itensMesaComandaOrigemListView.ScrollIntoView(itensMesaComandaOrigemListView.SelectedItem);
			}
		}

		private void pesquisaItemTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Enter, Down and PageDown (Key.Next) move focus down from the search box; Enter also
			// opens the quantity dialog for the selected item. Up moves focus up.
			if (e.Key == Key.Return || e.Key == Key.Down || e.Key == Key.Next)
			{
				var element = e.OriginalSource as UIElement;
				element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Down));
				e.Handled = true;

				if (e.Key == Key.Return) confirmarQuantidade(true);
			}
			else if (e.Key == Key.Up)
			{
				var element = e.OriginalSource as UIElement;
				element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Up));
				e.Handled = true;
			}
		}

		private void pesquisaItem_ButtonClick(object sender, RoutedEventArgs e)
		{
			pesquisaItemTextBox.Focus();
		}

		private void Window_Activated(object sender, EventArgs e)
		{
			mesaComandaOrigemComboBox.Focus();
		}

		/// <summary>
		/// Moves every item loaded in ListaItensMesaComandaOrigem; the origin is taken from the
		/// combo's selected item.
		/// </summary>
		private void transferirTodos_ButtonClick(object sender, RoutedEventArgs e)
		{
			if (mesaComandaOrigemComboBox.SelectedValue == null) return;

			// The combo holds ItemCaixaCombinacao entries built by CarregarMesasAtivas, so
			// chaveInteira is the table key.
			var codigoMesaOrigem = ((ItemCaixaCombinacao)mesaComandaOrigemComboBox.SelectedItem).chaveInteira;
			var mesaOrigem = Contexto.gourmet_mesa_controle.First(p => p.codi_mesa_controle == codigoMesaOrigem);
			var vendaMesaDestino = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_venda == MesaComandaDestino.codi_venda);

			#region Criando Venda
			// The destination sale is created on demand, as in the single-item path.
			if (vendaMesaDestino == null)
			{
				vendaMesaDestino = GridDetalheConsumoMesaComanda.ConsumoParaVenda(MesaComandaDestino, false);
				var obse = "Comanda: " + (string.IsNullOrEmpty(MesaComandaDestino.iden_mesa_controle) ? MesaComandaDestino.nume_mesa_controle.ToString() : MesaComandaDestino.iden_mesa_controle);
				vendaMesaDestino.obse_venda = TrataString.Trunca(obse, 120);
				ContextoRalritor.ralritor_venda.AddObject(vendaMesaDestino);
				ContextoRalritor.SaveChanges();

				MesaComandaDestino.codi_venda = vendaMesaDestino.codi_venda;
				Contexto.SaveChanges();
			}
			#endregion

			if (GerenciadorObjetos.EstaNuloOuZero(mesaOrigem.codi_venda))
			{
				MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não foi possível localizar a Venda da Origem.");
				return;
			}
			if (GerenciadorObjetos.EstaNuloOuZero(MesaComandaDestino.codi_venda))
			{
				MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não foi possível localizar a Venda Destino.");
				return;
			}

			var vendaMesaOrigem = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_venda == mesaOrigem.codi_venda);

			// Each gourmet item is linked to the destination table whether or not a sale line
			// matches it.
			foreach (var itemTransferir in ListaItensMesaComandaOrigem)
			{
				itemTransferir.codi_mesa_controle = MesaComandaDestino.codi_mesa_controle;

				// Here the sale line is matched only on product and unit price, with no check on
				// quantity.
				var itemDestino = vendaMesaOrigem.ralritor_venda_item.FirstOrDefault(p => p.codi_produto == itemTransferir.codi_produto
				                                                                       && p.valo_unitario == itemTransferir.prec_unitario);

				if (itemDestino != null)
				{
					itemDestino.codi_venda = MesaComandaDestino.codi_venda;
					// The totals move by the item's quantity times the line's price; example: 2 at
					// 4.90 moves 9.80 out of the origin sale and into the destination sale.
					vendaMesaOrigem.valo_bruto   -= Math.Round((decimal)(itemTransferir.qtde_produto * itemDestino.valo_unitario), 2);
					vendaMesaOrigem.valo_liquido -= Math.Round((decimal)(itemTransferir.qtde_produto * itemDestino.valo_unitario), 2);
					vendaMesaDestino.valo_bruto   += Math.Round((decimal)(itemTransferir.qtde_produto * itemDestino.valo_unitario), 2);
					vendaMesaDestino.valo_liquido += Math.Round((decimal)(itemTransferir.qtde_produto * itemDestino.valo_unitario), 2);
				}
			}

			// Moving everything always cancels the origin sale, whether or not every sale line
			// found a match. As in the single-item path, the table's codi_venda is reset to 0.
			vendaMesaOrigem.situ_venda = "C";
			var observacao = vendaMesaOrigem.obse_venda + " TRANSFERIDA P/ " + vendaMesaDestino.obse_venda + " às " + DateTime.Now.ToShortTimeString() + " - " + UsuarioRegistrado.nome_usuario;
			vendaMesaOrigem.obse_venda = TrataString.Trunca(observacao, 120);
			mesaOrigem.codi_venda = 0;

			ContextoRalritor.SaveChanges();
			Contexto.SaveChanges();

			if (mesaOrigem.gourmet_mesa_controle_item.Any() == false)
				CarregarMesasAtivas();

			CarregarListaProdutos();

			if (mesaOrigem.gourmet_mesa_controle_item.Any())
				pesquisaItemTextBox.Focus();
		}
	}
}
