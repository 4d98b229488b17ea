/*
 * Builds the wood species detail screen. It points the default view of the context's species set
 * at the item being edited, places a GridDetalheEspeciesMadeira inside a DetalheBase frame, and
 * hands the context and view to that frame before starting insert or view mode.
 */
using System;
using System.Data.Objects;
using System.Windows;
using Titanium.Controles;
using System.Windows.Data;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Cadastro.EspeciesMadeira
{
	public class DetalheEspeciesMadeira : System.Windows.Controls.UserControl
	{

		private const string Titulo = "Espécies de Madeira";

		private GridDetalheEspeciesMadeira detalhe;
		/// <summary>
		/// Static so the grid, built right after, can read it; it has to be set before that grid is
		/// constructed.
		/// </summary>
		public static System.Windows.Data.BindingListCollectionView View;
		private DetalheBase detalheBase;

		public DetalheEspeciesMadeira(FrotaEntidades contexto, Object itemEdicao)
		{
			View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.frota_especie_madeira); 
			View.MoveCurrentTo(itemEdicao);			

			detalhe = new GridDetalheEspeciesMadeira(contexto);

			detalheBase = new DetalheBase();

			this.AddChild(detalheBase); 

			detalheBase.GridDetalheDados.Children.Add(detalhe);

			detalheBase.Titulo = Titulo;

			detalheBase.inicializaBanco(contexto, View);

			// A null item opens an empty record for insertion.
			if (itemEdicao == null)
				detalheBase.iniciaInsercao();
			else
				detalheBase.iniciaVisualizacao(itemEdicao);
		}
	}
}
