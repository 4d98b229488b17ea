/*
 * Opens the carta frete detail screen. It makes the given item current in the shared
 * geral_carta_frete view and wraps a GridDetalheCartaFrete in a DetalheBase with its title. The
 * base starts in insert mode when no item is given, or in view mode for the given item.
 */
using Titanium.Controles;

namespace Titanium.Movimento.CartaFrete
{
    public class DetalheCartaFrete : System.Windows.Controls.UserControl
    {
        private const string Titulo = "Carta Frete";
        private GridDetalheCartaFrete detalhe;
        public static System.Windows.Data.BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheCartaFrete(TitaniumEntidades contexto, object ItemEdicao)
        {
            // View must be set before the grid is built, because the GridDetalheCartaFrete
            // constructor copies this static field.
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.geral_carta_frete);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheCartaFrete(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            
            detalheBase.inicializaBanco(contexto, View);
            //----- INICIALIZAÇÃO DA TELA EM MODO INSERÇÃO OU VISUALIZAÇÃO -----\\
            if (ItemEdicao == null)
            {
                //INSERÇÃO
                detalheBase.iniciaInsercao();
            }
            else
            {
                //VISUALIZAÇÃO
                detalheBase.iniciaVisualizacao(ItemEdicao);
            }
        }
    }
}
