/*
 * Builds the detail screen for one serraria record. It takes the default collection view over the
 * context's serraria set and makes the record passed in its current item. It then places a field
 * grid inside a DetalheBase container, which adds the buttons and navigation. DetalheBase is given
 * the context and that view before insertion or viewing begins.
 */
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Cadastro.SerrariasProducao
{
    public class DetalheSerrariasProducao : UserControl
    {
        private const string Titulo = "Serrarias";
        private GridDetalheSerrariasProducao detalhe;
        /// <summary>
        /// Static, so each new instance of this screen replaces the view that every other instance
        /// reads through this field.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheSerrariasProducao(DalvatecEntidades contexto, object ItemEdicao)
        {
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.dalvatec_serraria_producao);
            View.MoveCurrentTo(ItemEdicao);

            //Grid de campos
            detalhe = new GridDetalheSerrariasProducao(contexto);

            //Controle de grid, essa classe adiciona os botões e barra de navegação automaticamente
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            //Inicializa o detalheBase
            detalheBase.Titulo = Titulo;
            // DetalheBase receives the view already positioned on ItemEdicao by MoveCurrentTo
            // above.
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
