/*
 * Builds the screen for one trimming production record. It publishes the entity set's default view
 * in the static View, which GridDetalheProducaoRefilamentoMadeiraSerrada copies, and nests that
 * grid inside a DetalheBase. A null item starts insertion; an existing item opens read-only
 * viewing with the include button hidden.
 */
using System.Windows.Controls;
using Titanium;
using System.Windows;
using Titanium.Controles;
using System.Data.Objects;

namespace Dalvatec.Movimento.ProducaoRefilamentoMadeiraSerrada
{
    public class DetalheProducaoRefilamentoMadeiraSerrada: UserControl
    {
        private const string Titulo = "Produção do Refilamento de Madeira Serrada";
        private GridDetalheProducaoRefilamentoMadeiraSerrada detalhe;
        public static System.Windows.Data.BindingListCollectionView View;
        private DetalheBase detalheBase;


        public DetalheProducaoRefilamentoMadeiraSerrada(DalvatecEntidades contexto, object ItemEdicao)
        {
            // View must be set and positioned before the grid is created, because the grid's
            // constructor copies it and computes totals from its current item.
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.dalvatec_producao_madeira_serrada_refilamento);            
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheProducaoRefilamentoMadeiraSerrada(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
// ReSharper disable once PossibleNullReferenceException
            detalheBase.Titulo = Titulo;
            // The grid is added to DetalheBase before the database is attached, and both steps
            // come before insertion or viewing starts.
            detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao();
            // ReSharper restore PossibleNullReferenceException
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                // ReSharper disable once PossibleNullReferenceException
                detalheBase.incluirButton.Visibility = Visibility.Hidden;
            }
        }


    }
}
