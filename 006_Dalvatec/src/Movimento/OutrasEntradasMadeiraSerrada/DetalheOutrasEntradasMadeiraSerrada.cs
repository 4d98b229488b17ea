/*
 * Builds the detail screen for one "outra entrada" record. It points a shared static view over the
 * entity set at the item being edited, then places the field grid inside a DetalheBase shell. A
 * null item opens insertion mode; otherwise the record opens read-only with the include button
 * hidden.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Movimento.OutrasEntradasMadeiraSerrada
{
	public class DetalheOutrasEntradasMadeiraSerrada : UserControl
	{
		private const string Titulo = "Outra Entrada de Madeira Serrada";
		private GridDetalheOutrasEntradasMadeiraSerrada detalhe;
		public static BindingListCollectionView View;
		private DetalheBase detalheBase;

		public DetalheOutrasEntradasMadeiraSerrada(DalvatecEntidades contexto, object ItemEdicao)
		{
			// The grid built next copies this static field in its own constructor, so this
			// assignment must come first.
			View = CollectionViewSource.GetDefaultView(contexto.dalvatec_outra_entrada_madeira_serrada) as BindingListCollectionView;
			View.MoveCurrentTo(ItemEdicao);
			detalhe = new GridDetalheOutrasEntradasMadeiraSerrada(contexto);

			detalheBase = new DetalheBase();
			this.AddChild(detalheBase);

			detalheBase.GridDetalheDados.Children.Add(detalhe);
			detalheBase.Titulo = Titulo;
			detalheBase.inicializaBanco(contexto, View);

			if (ItemEdicao == null)
				detalheBase.iniciaInsercao(null);
			else
			{
				detalheBase.iniciaVisualizacao(ItemEdicao);
				detalheBase.incluirButton.Visibility =  Visibility.Collapsed;
			}
		}
	}
}
