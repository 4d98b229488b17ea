using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Titanium.Cadastro.SafraEspecieSemente
{
    /// <summary>
    /// Interação lógica para DetalheEspecies
    /// </summary>
    public class DetalheEspecies : UserControl
    {
        private const string Titulo = "Espécie de Planta";
        private GridDetalheEspecieSemente detalhe;
        private DetalheBase detalheBase;
        public DetalheEspecies(TitaniumEntidades contexto, object ItemEdicao)
        {
            //O CollectionView está estático, poderia ser do DataContext, mas preciso dele no momemto que chamo o iniciaInsercao, 
            //que é antes de colocar no DataContext.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.farms_especie);
            // The current item must be set before the detail grid is built, since the grid and
            // DetalheBase work from View.CurrentItem.
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheEspecieSemente(contexto);

            detalheBase = new DetalheBase();

            this.AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            // inicializaBanco has to receive the view before iniciaInsercao or iniciaVisualizacao,
            // which both act on it.
            detalheBase.inicializaBanco(contexto, View);

            // A null item opens the form for inserting a new species; any other item opens it for
            // viewing.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }

        public static BindingListCollectionView View;

    }
}
