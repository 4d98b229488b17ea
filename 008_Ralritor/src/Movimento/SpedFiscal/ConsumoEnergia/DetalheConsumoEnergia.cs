/*
 * Shows the detail screen for one energy-consumption invoice. It moves the default view of the
 * context's fiscal_nf_energia set to the given item and places a GridDetalheConsumoEnergia inside
 * a DetalheBase frame. It then gives the frame the context and view. A null item starts insertion;
 * otherwise the item opens for viewing.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Ralritor.Movimento.SpedFiscal.ConsumoEnergia
{
	public class DetalheConsumoEnergia : UserControl
	{
		const string Titulo = "NF de Consumo de Energia";
		GridDetalheConsumoEnergia detalhe;
		/// <summary>
		/// Static, so each new screen overwrites the view stored by an earlier one.
		/// </summary>
		public static BindingListCollectionView View;
		DetalheBase detalheBase;

		public DetalheConsumoEnergia(RalritorEntidades contexto, object ItemEdicao)
		{
			View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_nf_energia);
			View.MoveCurrentTo(ItemEdicao);
			detalhe = new GridDetalheConsumoEnergia(contexto);

			detalheBase = new DetalheBase();
			this.AddChild(detalheBase);
			detalheBase.GridDetalheDados.Children.Add(detalhe);
			detalheBase.Titulo = Titulo;

			detalheBase.inicializaBanco(contexto, View);
			if (ItemEdicao == null)
				detalheBase.iniciaInsercao();
			else detalheBase.iniciaVisualizacao(ItemEdicao);
		}
	}
}
