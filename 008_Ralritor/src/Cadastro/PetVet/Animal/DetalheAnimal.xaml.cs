/*
 * Hosts the animal detail form. It positions the default collection view of the context's animal
 * set on the item being edited and builds the field grid inside a DetalheBase shell. It then
 * starts insertion when no item is given and viewing otherwise.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Ralritor.Cadastro.PetVet.Animal
{
    public partial class DetalheAnimal : UserControl
    {
        private const string Titulo = "Animal";

        private GridDetalheAnimal detalhe;
        /// <summary>
        /// Static so that GridDetalheAnimal's constructor can read it, which is why it must be
        /// assigned before that grid is created below.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheAnimal(RalritorEntidades contexto, object ItemEdicao)
        {
            DataContext = contexto.ralritor_animal;

            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheAnimal(contexto);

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
