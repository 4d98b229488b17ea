/*
 * Shows the detail screen for one transport-carga record. It moves the default view of the
 * context's ralritor_transporte_carga set to the given item and puts a
 * GridDetalheConhecimentoTransporte inside a DetalheBase frame. It then gives that frame the
 * context and view. A null item starts insertion; any other item opens for viewing.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Ralritor.Movimento.ConhecimentoTransporte
{
	public class DetalheTransporteCarga : UserControl
	{
		const string Titulo = "Conhecimento de Transporte";
		GridDetalheConhecimentoTransporte detalhe;
		/// <summary>
		/// Static, so each new detail screen replaces the view that an earlier one stored.
		/// </summary>
		public static BindingListCollectionView View;
		DetalheBase detalheBase;

		public DetalheTransporteCarga(RalritorEntidades contexto, object ItemEdicao)
		{
			View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_transporte_carga);
			View.MoveCurrentTo(ItemEdicao);
			detalhe = new GridDetalheConhecimentoTransporte(contexto);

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
