/*
 * Shows one coat record for viewing, or a new one for insertion. The constructor moves the default
 * view of the context's coat set onto the record and nests a GridDetalhePelagemAnimal in a
 * DetalheBase. It then hands the context and view to the base and starts insertion for a null
 * record, or viewing otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Ralritor.Cadastro.PetVet.PelagemAnimal
{
    public class DetalhePelagemAnimal : UserControl
    {
        private const string Titulo = "Pelagem Animal";
        GridDetalhePelagemAnimal detalhe;

        /// <summary>
        /// Static, so each new screen replaces the view that earlier screens set here.
        /// </summary>
        public static BindingListCollectionView View;
        Titanium.Controles.DetalheBase detalheBase;

        public DetalhePelagemAnimal(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_animal_pelagem);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalhePelagemAnimal(contexto);

            detalheBase = new Titanium.Controles.DetalheBase();
            this.AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null) detalheBase.iniciaInsercao(null);
            else detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
