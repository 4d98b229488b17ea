/*
 * Builds the purchase-order detail screen by hosting the order grid inside a DetalheBase frame
 * bound to a shared view of the order set.
 */
using Ralritor.Cadastro.Produto;
using Titanium;
using Titanium.Controles;
using System;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Ralritor.Movimento.Estoque.PedidoCompra
{
	public sealed class DetalhePedidoCompra : UserControl
	{
		private const string Titulo = "Pedido de Compra de Produtos";
		readonly GridDetalhePedidoCompra detalhe;
		public static BindingListCollectionView View;
		readonly DetalheBase detalheBase;

		public DetalhePedidoCompra(RalritorEntidades contexto, object ItemEdicao)
		{
			ListaProduto.TipoProdutoMercadoria = "*";
			// View is static, so every instance shares it; the default view is positioned on the
			// edited order before the frame is initialised with it.
			View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_pedido_compra);
			View.MoveCurrentTo(ItemEdicao);
			detalhe = new GridDetalhePedidoCompra(contexto);
			detalheBase = new DetalheBase();
			AddChild(detalheBase);
			detalheBase.GridDetalheDados.Children.Add(detalhe);
			detalheBase.Titulo = Titulo;
			detalheBase.inicializaBanco(contexto, View);
			if (ItemEdicao == null)
				detalheBase.iniciaInsercao(null);
			else
			{
				detalheBase.iniciaVisualizacao(ItemEdicao);
				// Hides the edit button when the status string occurs inside "EC", such as "E" or
				// "C".
				if ("EC".Contains((ItemEdicao as ralritor_pedido_compra).situ_pedido_compra))
					detalheBase.alterarButton.Visibility = Visibility.Collapsed;
			}
		}
	}
}
