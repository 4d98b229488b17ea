/*
 * Opens one access-point record in a detail screen. It points the default collection view of the
 * context's sistema_ponto_de_acesso set at the given item and places a GridDetalhePontoAcesso
 * inside a DetalheBase frame. It then hands the context and view to that frame before starting
 * insertion or viewing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Titanium.Cadastro.PontoAcesso
{
    public class DetalhePontoAcesso : UserControl
    {
        #region ATRIBUTOS

        const string Titulo = "Cadastro de Ponto de Acesso";
        GridDetalhePontoAcesso detalhe;
        public static BindingListCollectionView View;
        DetalheBase detalheBase;

        #endregion ATRIBUTOS

        #region CONSTRUTORES

        public DetalhePontoAcesso(TitaniumEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.sistema_ponto_de_acesso);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalhePontoAcesso(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            // A null item starts insertion of a new record. Any other item opens in view mode,
            // after MoveCurrentTo has already made it the view's current item.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }

        #endregion CONSTRUTORES
        
    }
}
