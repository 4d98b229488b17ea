/*
 * Builds an editor for one budget record by filtering the context's budget set to the edited
 * record's code, or to code 0 when creating one. It publishes that query as a shared static view
 * and nests a GridDetalheOrcamento inside a DetalheBase. It then starts the editor in insert or
 * view mode.
 */
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Ralritor.Cadastro.Produto;
using Titanium.Controles;

namespace Ralritor.Movimento.Orcamento
{
    public sealed class DetalheOrcamento : UserControl
    {
        private const string Titulo = "Orçamento";

        public GridDetalheOrcamento detalhe;
        /// <summary>
        /// Static, so each new instance replaces the view seen by every other instance.
        /// </summary>
        public static BindingListCollectionView View;
        public DetalheBase detalheBase;

        public DetalheOrcamento(RalritorEntidades contexto, object itemEdicao)
        {
            ListaProduto.TipoProdutoMercadoria = "*";

            if (itemEdicao != null)
            {
                // Throws NullReferenceException if itemEdicao is not a ralritor_orcamento.
                var codigo = (itemEdicao as ralritor_orcamento).codi_orcamento;
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(
                    contexto.ralritor_orcamento
                        .Where(x => x.codi_orcamento == codigo));
                // Makes the edited item the view's current item, so its bindings point at that
                // record.
                View.MoveCurrentTo(itemEdicao);
            }
            else
            {
                // For a new record, filtering on code 0 still yields a view over the same entity
                // set.
                View = (BindingListCollectionView)CollectionViewSource
                    .GetDefaultView(contexto.ralritor_orcamento.Where(x => x.codi_orcamento == 0));
            }

            detalhe = new GridDetalheOrcamento(contexto);
            detalheBase = new DetalheBase()
            {
                NotificaGravacaoSucesso = false
            };
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            // A null item means creation; otherwise the given record opens in view mode.
            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }
    }
}
