/*
 * Builds the detail screen for one defensivo/fertilizante record. It points the collection's
 * default view at the given item, hosts the field grid inside a DetalheBase frame bound to that
 * view, and opens the frame in viewing or insertion mode. The view is kept in a static field, so
 * each new screen replaces it.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Frota.Cadastro.DefensivoFertilizante
{
    public class DetalheDefensivoFertilizante : System.Windows.Controls.UserControl
    {
        private const string Titulo = "Defensivo/Fertilizante";
        private GridDetalheDefensivoFertilizante detalhe;
        public static System.Windows.Data.BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheDefensivoFertilizante(FrotaEntidades contexto, object itemEdicao)
        {
            View = (BindingListCollectionView)(CollectionViewSource.GetDefaultView(contexto.frota_defensivo_fertilizante));
            View.MoveCurrentTo(itemEdicao);
            detalhe = new GridDetalheDefensivoFertilizante(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            // A positive key marks a stored record, which opens for viewing; any other item,
            // including null or an entity with key 0, starts insertion.
            if (itemEdicao is frota_defensivo_fertilizante i && i.codi_defensivo_fertilizante > 0)
                detalheBase.iniciaVisualizacao(itemEdicao);
            else
                detalheBase.iniciaInsercao(itemEdicao);
        }
    }
}
