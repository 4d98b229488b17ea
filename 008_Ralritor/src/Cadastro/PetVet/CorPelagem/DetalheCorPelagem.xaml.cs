/*
 * Opens the detail screen for one coat colour record. It moves the default collection view of the
 * colour set to the given item and places a GridDetalheCorPelagem inside a DetalheBase. It then
 * hands the context and view to DetalheBase, and starts insertion when no item is given or viewing
 * otherwise.
 */
using System.Windows.Data;
using System.Windows.Controls;

using Titanium;
using Titanium.Controles;

namespace Ralritor.Cadastro.PetVet.CorPelagem
{
    /// <summary>
    /// Lógica interna para Detalhe Cor de Pelagem
    /// </summary>

    public class DetalheCorPelagem : UserControl
    {
        private const string Titulo = "Cor de Pelagem Animal";

        private GridDetalheCorPelagem detalhe;
        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        /// <summary>
        /// Cria xaml e vincula dados
        /// </summary>

        public DetalheCorPelagem(RalritorEntidades contexto, object ItemEdicao)
        {
            // View is static, so each new screen replaces the view seen through every earlier
            // instance.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_animal_cor);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheCorPelagem(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            //da um novo na entidade principal
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao();
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
