/*
 * Builds the detail screen for one dalvatec_cortador_tora record by placing a
 * GridDetalheCortadoresExtracaoMadeira of fields inside a DetalheBase frame. The constructor sets
 * the shared static View first, and the grid copies it. The frame is then bound to the context and
 * opened either for a new record or for viewing the given one.
 */
#pragma warning disable 1591

using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Cadastro.CortadoresExtracaoMadeira
{
    public class DetalheCortadorExtracaoMadeira : UserControl
    {
        const string Titulo = "Cortador de Toras";
        GridDetalheCortadoresExtracaoMadeira detalhe;
        /// <summary>
        /// Static, so it holds the view of the most recently built screen. It must be assigned
        /// before the grid is created, because the grid's constructor copies it.
        /// </summary>
        public static BindingListCollectionView View;
        DetalheBase detalheBase;

        /// <summary>
        /// Cria uma nova janela de detalhe.
        /// </summary>
        /// <param name="contexto">Banco de dados</param>
        /// <param name="ItemEdicao">Item a ser editado</param>
        public DetalheCortadorExtracaoMadeira(DalvatecEntidades contexto, object ItemEdicao)
        {
            //Preparação da tela
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.dalvatec_cortador_tora);
            // Makes the edited item current so the bound fields show it. For a new record
            // ItemEdicao is null.
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheCortadoresExtracaoMadeira(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            // A null item means a new record, so the frame starts insertion. Otherwise it shows
            // the given item.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao();
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
