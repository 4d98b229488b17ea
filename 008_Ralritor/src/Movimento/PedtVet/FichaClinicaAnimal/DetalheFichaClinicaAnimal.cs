using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Ralritor.Movimento.PedtVet.FichaClinicaAnimal
{
    /// <summary>
    /// Detail screen of an animal's clinical record: hosts GridDetalheFichaClinicaAnimal inside a DetalheBase over the
    /// animal care records, sharing its view through View, and opens a blank insert or the given record.
    /// </summary>
    public class DetalheFichaClinicaAnimal : UserControl
    {
        private const string Titulo = "Ficha Clínica";
        private GridDetalheFichaClinicaAnimal detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheFichaClinicaAnimal(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_animal_atendimento);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheFichaClinicaAnimal(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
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
