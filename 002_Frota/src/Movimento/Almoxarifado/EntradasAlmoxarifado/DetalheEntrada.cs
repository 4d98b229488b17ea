/*
 * Shows the detail screen for one almoxarifado part entry by placing a
 * GridDetalheEntradaAlmoxarifado inside a DetalheBase, with both fed the same context and a shared
 * view positioned on the item. A null item starts insertion. Any other item opens for viewing,
 * with its entry number in the title.
 */
namespace Frota.Movimento.Almoxarifado.EntradasAlmoxarifado
{
	using System;
	using System.Windows.Controls;
	using System.Windows.Data;
	using Titanium.Controles;
	using Titanium;

	/// <summary>
	/// Tela de Entrada no Almoxarifado 
	/// </summary>
	public class DetalheEntrada : UserControl
	{
		const String Titulo = "Entrada de Peças no Almoxarifado";

		private GridDetalheEntradaAlmoxarifado detalhe;
		public static BindingListCollectionView View;
		private DetalheBase detalheBase;
		public DetalheEntrada(FrotaEntidades contexto, object itemEdicao)
		{
			// The view is static, so each new detail screen repositions the one view that every
			// holder of DetalheEntrada.View sees.
			View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_entrada_peca_reposicao);
			View.MoveCurrentTo(itemEdicao);

			detalhe = new GridDetalheEntradaAlmoxarifado(contexto);
			detalheBase = new DetalheBase();

			this.AddChild(detalheBase);
			detalheBase.GridDetalheDados.Children.Add(detalhe);

			detalheBase.Titulo = Titulo;
			detalheBase.inicializaBanco(contexto, View);

			if (itemEdicao == null) detalheBase.iniciaInsercao(null);
			else
			{
				detalheBase.iniciaVisualizacao(itemEdicao);
				var TemNota = itemEdicao as frota_entrada_peca_reposicao;
				detalheBase.Titulo = "Entrada de Peças no ALMOXARIFADO nº " + TemNota.codi_entrada_peca_reposicao;
			}
		}
	}
}
