/*
 * Shows the cost centre detail form for one record, or for a new record when no item is given. It
 * publishes the default view over the cost centre set in the static View and places the current
 * item there. GridDetalheCentroDeCustos reads View in its constructor, so View has to be set
 * first. The form is then hosted in a DetalheBase that is bound to the context and the view.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Titanium;

namespace Titanium.Cadastro.CentroDeCustos
{
    public class DetalheCentroDeCustos: UserControl    
    {
        private const string Titulo = "Centro de Custo";
        GridDetalheCentroDeCustos detalhe;
        public static BindingListCollectionView View;
        Titanium.Controles.DetalheBase detalheBase;
        public DetalheCentroDeCustos(TitaniumEntidades contexto, object itemEdicao)
        {

            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_centro_custo);

            // The edited item becomes the view's current record before the form binds to it.
            View.MoveCurrentTo(itemEdicao);

            detalhe = new GridDetalheCentroDeCustos(contexto);
            detalheBase = new Titanium.Controles.DetalheBase { };
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            // Passing null means insert mode; any other item is opened for viewing.
            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null); //Realiza as ações de inicialização da interface para nova inserção
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }
    }
}
