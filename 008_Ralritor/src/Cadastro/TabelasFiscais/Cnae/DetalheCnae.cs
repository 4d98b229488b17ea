/*
 * Builds the CNAE detail screen. It positions the default view of fiscal_cnae on the given row and
 * hosts a GridDetalheCnae inside a DetalheBase. It opens in insert mode when no row is given and
 * in read mode otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Utilitarios;

using Ralritor.Cadastro.TabelasFiscais.Cnae;
using Ralritor;
using Titanium.Controles;

namespace Ralritor.Cadastro.TabelasFiscais.Cnae
{
    public class DetalheCnae: UserControl
    {
        private const string Titulo = "CNAE";
        GridDetalheCnae detalhe;
        /// <summary>
        /// Static, so each new DetalheCnae replaces the view held here.
        /// </summary>
        public static BindingListCollectionView View;
        DetalheBase detalheBase;

        public DetalheCnae(RalritorEntidades contexto, object ItemEdicao)
        {
			View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_cnae);
			View.MoveCurrentTo(ItemEdicao);

			detalhe = new GridDetalheCnae(contexto);
			detalheBase = new DetalheBase();
			this.AddChild(detalheBase);
			detalheBase.GridDetalheDados.Children.Add(detalhe);

			this.Loaded += (sender, e) =>
			{
				if (detalheBase.EstaEditando)
					detalhe.PrimeiroCampo.Focus();
				else
					detalheBase.alterarButton.Focus();
			};

			detalheBase.Titulo = Titulo;
			detalheBase.inicializaBanco(contexto, View);
			if (ItemEdicao == null)
			{
				detalheBase.iniciaInsercao(null);
				// With no row given, insertion starts and focus goes to the grid's description
				// box.
				detalhe.PrimeiroCampo.Focus();
			}
			else
			{
				detalheBase.iniciaVisualizacao(ItemEdicao);
				detalheBase.alterarButton.Visibility = Visibility.Collapsed;
				detalheBase.cancelarButton.Focus();
			}
		}
    }
}
