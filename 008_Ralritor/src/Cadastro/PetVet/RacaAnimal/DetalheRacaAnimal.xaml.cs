/*
 * Shows one breed record for viewing, or a new one for insertion. The constructor moves the
 * default view of the context's breed set onto the record and nests a GridDetalheRacaAnimal in a
 * DetalheBase. It then hands the context and view to the base and starts insertion for a null
 * record, or viewing otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Ralritor.Cadastro.PetVet.RacaAnimal
{
    public sealed class DetalheRacaAnimal : UserControl
    {
        private const string Titulo = "Raça Animal";
        private readonly GridDetalheRacaAnimal detalhe;

        /// <summary>
        /// Static, so each new screen replaces the view that earlier screens set here.
        /// </summary>
        public static BindingListCollectionView View;
        private readonly Titanium.Controles.DetalheBase detalheBase;

        public DetalheRacaAnimal(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_animal_raca);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheRacaAnimal(contexto);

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
