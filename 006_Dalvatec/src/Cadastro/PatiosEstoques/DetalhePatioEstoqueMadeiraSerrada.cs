/*
 * Builds the detail screen for one pátio/estoque de madeira serrada record. It takes the default
 * collection view over the context's entity set and moves its current item to the record passed
 * in. It then hosts a field grid inside a DetalheBase container, which supplies the buttons and
 * navigation. DetalheBase receives the context and that positioned view before insertion or
 * viewing mode starts.
 */
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Cadastro.PatiosEstoques
{
    public class DetalhePatioEstoqueMadeiraSerrada : UserControl
    {
        private const string Titulo = "Nome do Pátio/Estoque de Madeira Serrada";
        private GridDetalhePatioEstoqueMadeiraSerrada detalhe;
        /// <summary>
        /// Static, so each new instance of this screen replaces the view that every other instance
        /// reads through this field.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalhePatioEstoqueMadeiraSerrada(DalvatecEntidades contexto, object ItemEdicao)
        {
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.dalvatec_patio_estoque_madeira_serrada);
            View.MoveCurrentTo(ItemEdicao);

            //Grid de campos
            detalhe = new GridDetalhePatioEstoqueMadeiraSerrada(contexto);

            //Controle de grid, essa classe adiciona os botões e barra de navegação automaticamente
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            //Inicializa o detalheBase
            detalheBase.Titulo = Titulo;
            // DetalheBase is handed the view already positioned on ItemEdicao by the MoveCurrentTo
            // call above.
            detalheBase.inicializaBanco(contexto, View);

            // A null item opens an empty form for insertion; any other item opens in viewing mode
            // on that record.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
