/*
 * Opens the detail screen for one vehicle, machine or fixed-asset record. It points the shared
 * collection view of contexto.geral_veiculo_maquina at the edited item, builds the field grid and
 * hosts it inside a DetalheBase. It then starts insert mode when ItemEdicao is null, or view mode
 * otherwise.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Titanium.Cadastro.VeiculosMaquinasImobilizado
{
	public partial class DetalheVeiculosMaquinasImobilizado : UserControl
	{
		private const string Titulo = "Veículo, Máquina ou Imobilizado";

		private GridDetalheVeiculosMaquinasImobilizado detalhe;
		public static BindingListCollectionView View;

        DetalheBase detalheBase;
		public DetalheVeiculosMaquinasImobilizado(TitaniumEntidades contexto, object ItemEdicao)
		{
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.geral_veiculo_maquina);
			View.MoveCurrentTo(ItemEdicao);

			// Must run after View is assigned, because the grid's constructor copies the static
			// View.
			detalhe = new GridDetalheVeiculosMaquinasImobilizado(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
			detalheBase.inicializaBanco(contexto, View);
			if (ItemEdicao == null) detalheBase.iniciaInsercao(null);
			else detalheBase.iniciaVisualizacao(ItemEdicao);
		}
	}
}
