/*
 * Builds the detail screen for one entry record by pointing the context's default collection view
 * at the edited item and placing a GridDetalheEntradaDefensivoFertilizante inside a DetalheBase
 * host. It then gives the host the context and view, and starts insert mode when no item is passed
 * or view mode otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Frota.Movimento.DefensivoFertilizante.EntradaDefensivoFertilizante
{
	public class DetalheEntrada : UserControl
	{
		private const string Titulo = "Entrada de Defensivos e Fertilizantes";

		private GridDetalheEntradaDefensivoFertilizante detalhe;

        public static BindingListCollectionView View;

        private Titanium.Controles.DetalheBase detalheBase;

        public DetalheEntrada(FrotaEntidades contexto, object itemEdicao)
		{
			// View is static, so each new instance replaces the view seen through
			// DetalheEntrada.View; the cast needs the default view to be a
			// BindingListCollectionView.
			View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_entrada_defensivo_fertilizante);
			View.MoveCurrentTo(itemEdicao);
			detalhe = new GridDetalheEntradaDefensivoFertilizante(contexto);
			detalheBase = new Titanium.Controles.DetalheBase();
			AddChild(detalheBase);
			detalheBase.GridDetalheDados.Children.Add(detalhe);
			detalheBase.Titulo = Titulo;
			detalheBase.inicializaBanco(contexto, View);
			// A null item means a new record; returning here keeps the plain title without an
			// entry number.
			if (itemEdicao == null)
			{
				detalheBase.iniciaInsercao(null);
				return;
			}
			detalheBase.iniciaVisualizacao(itemEdicao);
            frota_entrada_defensivo_fertilizante itemSelecionado = itemEdicao as frota_entrada_defensivo_fertilizante;
            detalheBase.Titulo = "Entrada de Defensivos e Fertilizantes nº " + itemSelecionado.codi_entrada_defensivo_fertilizante;
        }
	}
}
