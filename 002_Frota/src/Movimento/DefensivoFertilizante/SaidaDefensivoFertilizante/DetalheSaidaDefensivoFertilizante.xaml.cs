/*
 * Builds the detail screen for one outflow record. It points the shared collection view at the
 * given item, puts the field grid inside a DetalheBase host, and gives that host the context and
 * view. It then opens insertion when no item is passed, or viewing otherwise.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Frota.Movimento.DefensivoFertilizante.SaidaDefensivoFertilizante
{
    public class DetalheSaidaDefensivoFertilizante : UserControl
    {
        private const string Titulo                             = "Saída de Defensivos/Fertilizantes";
        private readonly GridDetalheSaidaDefensivoFertilizante detalhe;
        /// <summary>
        /// Static, so each new detail screen replaces the view that every other instance sees.
        /// </summary>
        public static BindingListCollectionView View;
        private readonly DetalheBase detalheBase;

        public DetalheSaidaDefensivoFertilizante(FrotaEntidades contexto, object itemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_saida_defensivo_fertilizante);
            View.MoveCurrentTo(itemEdicao);
            detalhe = new GridDetalheSaidaDefensivoFertilizante(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else detalheBase.iniciaVisualizacao(itemEdicao);
        }
    }
}
