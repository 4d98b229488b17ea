using System;
using System.ComponentModel;
using System.Data.Entity.Validation;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Frota.Cadastro.DefensivoFertilizante;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;

namespace Frota.Movimento.DefensivoFertilizante.EntradaDefensivoFertilizante
{
	/// <summary>
	/// Interação lógica para SelecaoItemEntradaDefensivoFertilizante.xaml
	/// </summary>
	public partial class SelecaoItemEntradaDefensivoFertilizante : INotifyPropertyChanged
	{
		#region Variáveis

		public FrotaEntidades Contexto;

		public DateTime DataEntrada;

		frota_entrada_defensivo_fertilizante_item _itemAtual;
		public frota_entrada_defensivo_fertilizante_item ItemAtual
		{
			get { return _itemAtual; }
			set { _itemAtual = value; }
		}

		public frota_entrada_defensivo_fertilizante EntradaAtual;

		frota_defensivo_fertilizante _defensivoFertilizanteAtual;
		public frota_defensivo_fertilizante DefensivoFertilizanteAtual
		{
			get { return _defensivoFertilizanteAtual; }
			set { _defensivoFertilizanteAtual = value; }
		}

		public event EventHandler SelecaoSucesso;

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion //Variáveis

		#region Construtor

		public SelecaoItemEntradaDefensivoFertilizante(frota_entrada_defensivo_fertilizante entradaAtual)
		{
			EntradaAtual = entradaAtual;
			// A missing entry date becomes DateTime.MinValue, so any product with a registration
			// date fails the date check on confirm.
			DataEntrada = entradaAtual.data_entrada ?? DateTime.MinValue;
			// The dialog owns its own context, so lookups here do not see unsaved changes tracked
			// by the caller's context.
			Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
			InitializeComponent();

			// Only products with a positive code are offered; the empty string is passed through
			// as given.
			defensivoFertilizanteComboBox.ItemsSource = new DefensivoFertilizanteItem(p => p.codi_defensivo_fertilizante > 0, "").ListaItens;
			// Defaults of quantity 1 and zero prices mean an untouched item totals zero and is
			// refused on confirm.
			ItemAtual = new frota_entrada_defensivo_fertilizante_item
			{
				qtde_entrada = 1,
				valo_unitario = 0,
				valo_total = 0
			};
			DataContext = ItemAtual;

			defensivoFertilizanteTextBox.Focus();
		}

		#endregion //Construtor

		#region Eventos

		/// <summary>
		/// Evento que ocorre quando o botão confirmar é clicado
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
		{
			// A product registered after the entry date cannot be moved on that date. The check
			// reads DefensivoFertilizanteAtual, which is set only after a barcode lookup succeeds.
			if (DefensivoFertilizanteAtual == null)
			{
				defensivoFertilizanteTextBox.Focus();
				return;
			}
			if (DefensivoFertilizanteAtual.data_cadastro > DataEntrada)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este Defensivo/Fertilizante foi Cadastrado em " + 
					DefensivoFertilizanteAtual.data_cadastro.Value.ToShortDateString() + ". Portanto não pode ser movimentado em " + 
					DataEntrada.ToShortDateString() + ".", CorFundo.Vermelho);
				defensivoFertilizanteTextBox.Focus();
			}
			else
			{
				// The total is recomputed from the raw box text before the zero check, so edits
				// not yet pushed to the binding are still counted.
				calculaValorTotal_OnSourceUpdated(null, null);

				// A total that exceeds the limit is reset to zero by the limit branch, so it is
				// refused here as well.
				if (ItemAtual.valo_total == 0)
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
										 ", O item não pode ter valor total igual a zero.",
						CorFundo.Laranja);
					valorUnitarioTextBox.Focus();
				}
				else
				{
					// The caller reads ItemAtual inside this handler, so it must run before
					// ItemAtual is replaced. With no subscriber the call throws.
					SelecaoSucesso(null, null);

					// A fresh item is bound after each confirm, so the window stays open for the
					// next entry and the item just handed off is not touched again.
					ItemAtual = new frota_entrada_defensivo_fertilizante_item
                    {
                        qtde_entrada = 1,
                        valo_unitario = 0,
                        valo_total = 0
                    };
					DataContext = ItemAtual;

					defensivoFertilizanteTextBox.Focus();
				}

			}
			


		}

		/// <summary>
		/// Evento que ocorre quando o botão cancelar é clicado
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Evento que atua na interceptação do botão Escape
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SelecaoPecasItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				// Marking the key handled stops Escape from reaching child controls after the
				// window closes.
				e.Handled = true;
				cancelarButton_OnClick(null, null);

			}
		}

		/// <summary>
		/// Evento que atua chamar a tela de cadastro de produto
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void produtoButton_Click(object sender, RoutedEventArgs e)
		{
			ListaDefensivoFertilizante dialog = new ListaDefensivoFertilizante();
			dialog.ListaBaseTela.AbertaComoPopup = true;
			dialog.ListaBaseTela.ComboBoxRetornoPesquisa = defensivoFertilizanteComboBox;
			dialog.ListaBaseTela.TipoComboBoxItem = typeof(DefensivoFertilizanteItem);
			Popup popup = new Popup(dialog, GetWindow(this));
			popup.ShowDialog();
		}

		/// <summary>
		/// Evento que atua no cálculo de valor total do item
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void calculaValorTotal_OnSourceUpdated(object sender, DataTransferEventArgs e)
		{
			decimal qtde;
			// Text that cannot be parsed leaves the value at 0, so bad input yields a zero total
			// instead of an error.
			decimal.TryParse(quantidadeTextBox.Text, out qtde);
			decimal valoUnitario;
			// The currency symbol is stripped because the box is shown with StringFormat=C, for
			// example "R$ 12,50".
			decimal.TryParse(valorUnitarioTextBox.Text.Replace("R$",""), out valoUnitario);
			ItemAtual.valo_unitario = valoUnitario;
			ItemAtual.qtde_entrada = qtde;

			// The limit is 99,999,999 and the message shows it with cents. For example, 1,000 ×
			// 100,000.01 = 100,000,010 is refused and valo_total is set to zero.
			if (ItemAtual.valo_unitario*ItemAtual.qtde_entrada > 99999999)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
									 ", o Valor Total de R$ " +
									 $"{(ItemAtual.valo_unitario*ItemAtual.qtde_entrada):n2}" + 
									 " ultrapassa o máximo permitido, que é R$ 99.999.999,99", CorFundo.Vermelho);
				ItemAtual.valo_total = 0;
			}
			else
			{
				ItemAtual.valo_total = ItemAtual.valo_unitario*ItemAtual.qtde_entrada;
			}
		}

		/// <summary>
		/// Evento que atua na mudança de item do Combobox
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void defensivoFertilizanteComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			long codigoBarras = 0;
			// The product is looked up by the barcode typed in the text box, not by the combo
			// box's selected value.
			long.TryParse(defensivoFertilizanteTextBox.Text, out codigoBarras);

			// A blank or non-numeric barcode parses as 0 and nothing is looked up.
			if (codigoBarras == 0) return;

			DefensivoFertilizanteAtual = Contexto.frota_defensivo_fertilizante.FirstOrDefault(p => p.codi_barras == codigoBarras);

			if (DefensivoFertilizanteAtual == null) return;

			unidadeMedidaTextBox.Text = DefensivoFertilizanteAtual.geral_unidade_medida.unid_medida;
			unidadeMedidaTextBox.Text += " " + DefensivoFertilizanteAtual.geral_unidade_medida.desc_unidade_medida;

			// Buscando itens de pedido de compra deste defensivo/fertilizante para o mesmo relacionamento da entrada
			var itensPedidos = Contexto.frota_pedido_compra_defensivo_fertilizante_item.
				Where(p => p.codi_defensivo_fertilizante == ItemAtual.codi_defensivo_fertilizante
				&& EntradaAtual.codi_relacionamento == p.frota_pedido_compra_defensivo_fertilizante.codi_relacionamento).ToList();

			if (itensPedidos.Any())
			{
				PedidoCompraStackPanel.Visibility = Visibility.Visible;

				var itensCaixaCombinacao = new System.Collections.Generic.List<ItemCaixaCombinacao>();

				foreach (frota_pedido_compra_defensivo_fertilizante_item itemPedido in itensPedidos)
				{
					itensCaixaCombinacao.Add(new ItemCaixaCombinacao
					{
						chaveInteira = itemPedido.codi_pedido_compra_defensivo_fertilizante_item,
						texto = itemPedido.frota_pedido_compra_defensivo_fertilizante.geral_relacionamento?.nome_razao_social + " " +
								itemPedido.codi_pedido_compra_defensivo_fertilizante + " Saldo: " +
								(itemPedido.qtde_pedido_compra - itemPedido.qtde_entregue)
					});
				}

				pedidoCompraComboBox.ItemsSource = itensCaixaCombinacao;
			}
			else
			{
				PedidoCompraStackPanel.Visibility = Visibility.Hidden;
			}
		}

		/// <summary>
		/// Evento que atripui o valor unitário do item de pedido de compra a caixa de combinação
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pedidoCompraComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (pedidoCompraComboBox.SelectedValue == null) return;

			// SelectedValuePath is chaveInteira, so the value holds an order item key.
			int codigoPedido = int.Parse(pedidoCompraComboBox.SelectedValue.ToString());
			var itemPedido = Contexto.frota_pedido_compra_defensivo_fertilizante_item.
				FirstOrDefault(p => p.codi_pedido_compra_defensivo_fertilizante_item == codigoPedido);
			// Only the unit price is copied; valo_total is recomputed only on the next source
			// update or on confirm.
			if (itemPedido != null) ItemAtual.valo_unitario = itemPedido.valo_unitario;
		}

		#endregion Eventos
	}
}
