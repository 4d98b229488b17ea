/*
 * Builds the detail screen for one pátio/estoque record by placing a GridDetalhePatioEstoqueTora
 * inside a DetalheBase. It positions the default view of the context's entity set on the edited
 * item and passes the context and that view to DetalheBase. It then starts insertion when no item
 * is given, and viewing otherwise.
 */
using System;
using System.Windows.Controls;
using System.Data.Objects;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Cadastro.PatiosEstoques
{
    /// <summary>
    /// Classe do detalhamento do formulario transacional mestre
    /// </summary>    
    public class DetalhePatioEstoqueTora : UserControl
    {
        private GridDetalhePatioEstoqueTora detalhe;
        /// <summary>
        /// This field is static, so each new detail screen replaces the view seen through it by
        /// every instance.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;
        private const string Titulo = "Nome do Pátio/Estoque de Toras";


        public DetalhePatioEstoqueTora(DalvatecEntidades contexto, Object ItemEdicao)
        {
            // WPF keeps one default view per source collection. The grid built below gets this
            // same view, already moved to the item.
            View = (BindingListCollectionView)(CollectionViewSource.GetDefaultView(contexto.dalvatec_patio_estoque_tora));
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalhePatioEstoqueTora(contexto);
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
