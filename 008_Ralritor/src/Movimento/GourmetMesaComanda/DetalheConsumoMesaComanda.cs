/*
 * Builds the detail screen for one table/tab consumption record. It binds the context's
 * gourmet_mesa_controle set, moves that set's default collection view to the given item, and hosts
 * the consumption grid inside a DetalheBase. A null item starts an insertion; any other item opens
 * for viewing.
 */
using System.Windows;
using System.Windows.Controls;
using Cash;
using Gourmet;
using Ralritor.Movimento.Venda;
using Titanium;
using Titanium.Controles;
using Titanium.Geral;
using Titanium.Utilitarios;
using System.Windows.Data;

namespace Ralritor.Movimento.GourmetMesaComanda
{
	/// <summary>
	/// representa o detalhe do consumo de mesa/comanda;
	/// </summary>
	public class DetalheConsumoMesaComanda : UserControl
	{
		private const string Titulo = "Consumo de Mesa/Comanda";
		private GridDetalheConsumoMesaComanda detalhe;
		/// <summary>
		/// Public and static, so each new instance replaces the view that every other reader of
		/// this field sees.
		/// </summary>
		public static BindingListCollectionView View;
		private DetalheBase detalheBase;

		/// <summary>
		/// inicializa uma nova instância de DetalheConsumoMesaComanda
		/// </summary>
		public DetalheConsumoMesaComanda(GourmetEntidades contexto, object ItemEdicao)
		{
			DataContext = contexto.gourmet_mesa_controle;
			View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(DataContext);
			// The view is positioned on the edited item before it is handed to DetalheBase.
			View.MoveCurrentTo(ItemEdicao);
			detalhe = new GridDetalheConsumoMesaComanda(contexto);
			detalheBase = new DetalheBase {Margin = new Thickness(0, 15, 0, 0)};
			AddChild(detalheBase);
			detalheBase.GridDetalheDados.Children.Add(detalhe);
			detalheBase.NotificaGravacaoSucesso = false;
			detalheBase.Titulo = Titulo;
			detalheBase.inicializaBanco(contexto, View);

			if (ItemEdicao == null)
				detalheBase.iniciaInsercao(null);
			else
			{
				detalheBase.iniciaVisualizacao(ItemEdicao);

				// Hidden only in viewing mode; an insertion keeps its save button.
				detalheBase.gravarButton.Visibility = Visibility.Collapsed;
			}
		}
	}
}
