#pragma warning disable CS1591

namespace Frota.Movimento.Almoxarifado.PedidoCompraAlmoxarifado
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Markup;
    using System.Data.SqlClient;
    using System.Windows.Controls;
    using System.Windows.Markup;

    using System.Windows;
    using System.Data.Objects;

    using System.Windows.Data;

    using System.Windows.Controls;
    using System.Windows.Data;

    using Titanium.Controles;
    using Titanium;
    
    /// <summary>
    /// View is static, so each new instance replaces the view seen by the others.
    /// </summary>
    public class DetalhePedido : UserControl
    {
        /// <summary>
        /// Cabeçalho da página.
        /// </summary>
        private const string Titulo = "Pedido de Compra no Almoxarifado"; 
        private GridDetalhePedidoCompraAlmoxarifado detalhe;
        private DetalheBase detalheBase;
        /// <summary>
        /// Visualização utilizada pela página.
        /// </summary>
        public static BindingListCollectionView View;


        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="DetalhePedido"/>.
        /// </summary>
        /// <param name="contexto">O contexto do banco de dados do sistema.</param>
        /// <param name="itemEdicao">Linha utilizada no modo de visualização ou edição, null quando a página está no modo de inserção.</param>
        public DetalhePedido(FrotaEntidades contexto, object itemEdicao)
        {
            // Código para janela em Inserção, Alteração ou Visualização.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_pedido_compra_almoxarifado);
            // Positions the shared view on the row being opened; with null in insertion mode the
            // current position is left as the view handles null.
            View.MoveCurrentTo(itemEdicao);
            detalhe = new GridDetalhePedidoCompraAlmoxarifado(contexto);
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;
            // The same view set on View is handed to the base, so both read one current item.
            detalheBase.inicializaBanco(contexto, View);

            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                detalheBase.iniciaVisualizacao(itemEdicao);
                frota_pedido_compra_almoxarifado objeto = itemEdicao as frota_pedido_compra_almoxarifado;
                // The cast uses "as", so an itemEdicao of any other type gives null here and the
                // next line throws; the item must be a frota_pedido_compra_almoxarifado.
                detalheBase.Titulo = "Pedido de Compra no ALMOXARIFADO nº " + objeto.codi_pedido_compra_almoxarifado;
                // Only status "C" hides the edit button; any other value, including null, leaves
                // it visible.
                detalheBase.alterarButton.Visibility = objeto.situ_pedido_compra == "C" ? Visibility.Hidden : Visibility.Visible;
            }
        }
    }
}
