/*
 * Opens a pre-sale in a detail screen for creating or viewing it. It builds a view over the
 * context's pre-sales filtered by the edited record's code, or by code 0 when there is no record.
 * A GridDetalhePreVenda is placed inside a DetalheBase, and the base is bound to that view. The
 * base then starts in insert or view mode. View is static, so each new screen replaces the view
 * left by the one before.
 */
using Cash.Utilitarios;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Windows.Data;
using Titanium.Controles;
using Titanium;
using Ralritor.Movimento.Estoque;
using System.Data.Objects;
using Ralritor.Cadastro.Produto;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.PreVenda
{
    public class DetalhePreVenda : UserControl
    {
        #region variaveis
        const string Titulo = "Pré-Venda";
        public GridDetalhePreVenda detalhe;
        public static BindingListCollectionView View;
        public DetalheBase detalheBase;
        #endregion

        #region Construtor Detalhe
        public DetalhePreVenda(RalritorEntidades contexto, object itemEdicao)
        {
            // This static is set before the detail grid is created, and it stays at "*" for any
            // later use of ListaProduto.
            ListaProduto.TipoProdutoMercadoria = "*";
            #region selecionaPreVendaEmEdicao
            if (itemEdicao != null)
            {
                var codigo = (itemEdicao as ralritor_prevenda).codi_prevenda;

                // Filtering by the record's code gives a view that holds just that pre-sale, so
                // MoveCurrentTo can place the current position on it.
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_prevenda.Where(x => x.codi_prevenda == codigo));
                View.MoveCurrentTo(itemEdicao);
            }
            else
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_prevenda.Where(x => x.codi_prevenda == 0));

            #endregion

            #region init
            detalhe = new GridDetalhePreVenda(contexto);
            detalheBase = new DetalheBase();
            detalheBase.NotificaGravacaoSucesso = false;
            detalheBase.FechaAposInsercao = true;
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            // The base control gets the same filtered view, so its edit commands work on this one
            // record.
            detalheBase.inicializaBanco(contexto, View);
            #endregion

            if (itemEdicao == null)
            {
                detalheBase.Titulo = "Lançamento de Pré-Venda";
                detalheBase.iniciaInsercao(null);
            }
            else
            {
                detalheBase.iniciaVisualizacao(itemEdicao);

                // Editing is hidden once sales are linked to the pre-sale or its situation is "D".
                // The list screen also refuses deletion in the "D" state.
                if ((itemEdicao as ralritor_prevenda).ralritor_venda.Any() || (itemEdicao as ralritor_prevenda).situ_prevenda == "D")
                    detalheBase.alterarButton.Visibility = Visibility.Hidden;
            }
        }
        #endregion
    }
}
