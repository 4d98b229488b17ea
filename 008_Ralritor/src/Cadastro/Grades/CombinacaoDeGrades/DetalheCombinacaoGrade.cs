/*
 * Hosts the grade combination detail screen. It wraps GridDetalheCombinacaoDeGrades in a
 * DetalheBase bound to the combination view, and starts insertion when ItemEdicao is null or
 * viewing otherwise.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Ralritor.Cadastro.Grades.CombinacaoDeGrades
{
    public class DetalheCombinacaoGrade : UserControl
    {
        private const string Titulo = "Combinação de Grade";
        private GridDetalheCombinacaoDeGrades detalhe;
        /// <summary>
        /// Static, so it is shared by all instances and reflects the most recently constructed
        /// screen.
        /// </summary>
        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheCombinacaoGrade(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_combinacao_grade);
            // Positioning happens before inicializaBanco, so DetalheBase starts on the requested
            // item.
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheCombinacaoDeGrades(contexto);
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
