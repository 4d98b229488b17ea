/*
 * Builds the fertilizer and pesticide group detail screen the same way as the wood species one. It
 * moves the default view of the context's group set to the edited item, places
 * GridDetalheGrupoDefensivoFertilizante in a DetalheBase, and hands over context and view before
 * starting insert or view mode.
 */
using System;
using System.Data.Objects;
using System.Windows;
using Titanium.Controles;
using System.Windows.Data;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Cadastro.GrupoDefensivoFertilizante
{
	public class DetalheGrupoDefensivoFertilizante : System.Windows.Controls.UserControl
	{

		private const string Titulo = "Grupo de Defensivos e Fertilizantes";

		private GridDetalheGrupoDefensivoFertilizante detalhe;
		public static System.Windows.Data.BindingListCollectionView View;
		private DetalheBase detalheBase;

		public DetalheGrupoDefensivoFertilizante(FrotaEntidades contexto, Object itemEdicao)
		{
			View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.frota_grupo_defensivo_fertilizante); 
			View.MoveCurrentTo(itemEdicao);			

			detalhe = new GridDetalheGrupoDefensivoFertilizante(contexto);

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
