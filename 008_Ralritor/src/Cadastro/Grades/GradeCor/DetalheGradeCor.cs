/*
 * Builds the detail screen for one color grade. The context's default view of the color set is
 * moved to the item being edited, and the GridDetalheGradeCor fields are hosted inside a
 * DetalheBase. A null item starts an insertion, and any other item starts viewing. View is static,
 * so each new screen replaces it.
 */
using System.Data.Objects;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Ralritor.Cadastro.Grades.GradeCor
{
    public class DetalheGradeCor : UserControl
    {
		private const string Titulo = "Grade de Cor";

		GridDetalheGradeCor detalhe;
		public static BindingListCollectionView View;

		DetalheBase detalheBase;

		public DetalheGradeCor(RalritorEntidades contexto, object ItemEdicao)
		{
			View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_grade_produto_cor);
			View.MoveCurrentTo(ItemEdicao);
			detalhe = new GridDetalheGradeCor(contexto);

			detalheBase = new DetalheBase();
			AddChild(detalheBase);
			detalheBase.GridDetalheDados.Children.Add(detalhe);
			detalheBase.Titulo = Titulo;

			detalheBase.inicializaBanco(contexto, View);

			if (ItemEdicao == null)
				detalheBase.iniciaInsercao(null);
			else
				detalheBase.iniciaVisualizacao(ItemEdicao);
		}
    }
}
