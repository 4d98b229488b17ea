/*
 * Opens a read-only detail screen for one archived sale. It builds a collection view holding only
 * the archived rows whose codi_venda matches the chosen item and places the sale grid inside a
 * DetalheBase. It gives that DetalheBase the context and the view before showing the item. The
 * heading is then rebuilt from the sale's own numbers, and the edit and fuel-reading buttons are
 * collapsed.
 */
using System.Linq;
using System.Windows.Controls;
using Ralritor.Cadastro.Produto;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda
{
    public sealed class DetalheVendaArquivoMorto : UserControl
    {
        private string Titulo = "Visualização de Venda [ARQUIVO MORTO]";
        public GridDetalheVendaArquivoMorto detalhe;

        public static System.Windows.Data.BindingListCollectionView View;

        public DetalheBase detalheBase;

        public DetalheVendaArquivoMorto(RalritorEntidades contexto, object itemEdicao)
        {
            ListaProduto.TipoProdutoMercadoria = "*";

            var codigo = (itemEdicao as ralritor_venda_arquivo).codi_venda;
            // The view wraps a query filtered by the item's key, so it holds just this sale, and
            // MoveCurrentTo makes it the current position; itemEdicao must be a
            // ralritor_venda_arquivo or the cast yields null and reading codi_venda throws.
            View = (System.Windows.Data.BindingListCollectionView)
                System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.ralritor_venda_arquivo.Where(p => p.codi_venda == codigo));
            View.MoveCurrentTo(itemEdicao);
            detalhe = new GridDetalheVendaArquivoMorto(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            detalheBase.iniciaVisualizacao(itemEdicao);
            var venda = itemEdicao as ralritor_venda_arquivo;
            // This replaces the fixed title set above; n0 groups thousands by the current culture,
            // so 12345 shows as 12.345 under a Portuguese culture.
            detalheBase.Titulo = "Venda nº " + string.Format("{0:n0}", venda.nume_venda_empresa);
            // A service-order number takes precedence, and a pre-sale number is appended only when
            // there is no service order.
            if (!GerenciadorObjetos.EstaNuloOuZero(venda.codi_ordem_servico_oficina))
                detalheBase.Titulo += " - O.S. nº " + venda.codi_ordem_servico_oficina;
            else if (!GerenciadorObjetos.EstaNuloOuZero(venda.codi_prevenda))
                detalheBase.Titulo += " - Pré-venda nº " + venda.codi_prevenda;
            detalheBase.alterarButton.Visibility =
                detalhe.leituraAbastecimentosButton.Visibility = System.Windows.Visibility.Collapsed;
        }
    }
}
