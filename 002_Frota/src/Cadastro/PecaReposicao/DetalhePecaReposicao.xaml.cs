/*
 * Opens one replacement-part record in a detail frame. It positions the default view over
 * contexto.frota_peca_reposicao on itemEdicao and places a GridDetalhePecaReposicao inside a
 * DetalheBase. It then binds the frame to the context and view and starts it in view mode for a
 * saved record, or in insert mode otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Frota.Cadastro.PecaReposicao
{
    public class DetalhePecaReposicao : UserControl
    {
        private const string Titulo = "Peças/Almoxaridado";
        GridDetalhePecaReposicao detalhe;

        public static System.Windows.Data.BindingListCollectionView View;
        DetalheBase detalheBase;

        public DetalhePecaReposicao(FrotaEntidades contexto, object itemEdicao)
        {
            // GetDefaultView returns one view per collection, and the grid asks for the view of
            // this same collection, so it works on this same positioned view.
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.frota_peca_reposicao);
            View.MoveCurrentTo(itemEdicao);
            detalhe = new GridDetalhePecaReposicao(contexto);


            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;


            detalheBase.inicializaBanco(contexto, View);
            if (itemEdicao != null && (itemEdicao as frota_peca_reposicao).codi_peca_reposicao > 0)
                detalheBase.iniciaVisualizacao(itemEdicao);
            else
                detalheBase.iniciaInsercao(itemEdicao);
        }


    }
}
