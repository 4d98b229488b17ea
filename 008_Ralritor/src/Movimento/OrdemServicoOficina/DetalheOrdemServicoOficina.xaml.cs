/*
 * Opens one workshop service order in a detail screen, or starts a new one. The static view is
 * filtered to the order with the edited code, or to code 0 when inserting. That view and the order
 * grid go into a DetalheBase shell. The shell is bound to the context and view, then switched to
 * insert mode or view mode.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Gourmet;
using Ralritor.Cadastro.Produto;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.OrdemServicoOficina
{
    public class DetalheOrdemServicoOficina : UserControl
    {
        private const string Titulo = "Ordem de Serviço";

        public GridDetalheOrdemServicoOficina detalhe;
        /// <summary>
        /// Static, so each new instance replaces the view that any earlier instance assigned.
        /// </summary>
        public static BindingListCollectionView View;
        public DetalheBase detalheBase;

        public 
            DetalheOrdemServicoOficina(RalritorEntidades contexto, object itemEdicao)
        {
            // Sets a static filter on ListaProduto before the grid is built; the "*" value stays
            // in place after this screen closes.
            ListaProduto.TipoProdutoMercadoria = "*";

            if (itemEdicao != null)
            {
                var codigo = (itemEdicao as ralritor_o_s_oficina).codi_ordem_servico_oficina;
                // The filter by code leaves a view of that single order, and MoveCurrentTo then
                // makes the edited item its current record.
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_o_s_oficina.Where(x => x.codi_ordem_servico_oficina == codigo));
                View.MoveCurrentTo(itemEdicao);
            }
            else View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_o_s_oficina.Where(x => x.codi_ordem_servico_oficina == 0));

            detalhe = new GridDetalheOrdemServicoOficina(contexto);

            detalheBase = new DetalheBase();
            detalheBase.FechaAposInsercao = true;
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;

            // Binds the shell to the context and view before either mode is started.
            detalheBase.inicializaBanco(contexto, View);
            if (itemEdicao == null) detalheBase.iniciaInsercao(null);
            else
            {
                detalheBase.iniciaVisualizacao(itemEdicao);

                var detalhado = itemEdicao as ralritor_o_s_oficina;
                // The {0:n0} format groups digits by the current culture, so code 1234 shows with
                // a thousands separator and no decimals.
                detalheBase.Titulo = "Ordem de Serviço nº " + string.Format("{0:n0}", detalhado.codi_ordem_servico_oficina);

                // A situation of "U" or "C" hides the change button. Contains also matches "UC".
                if (!string.IsNullOrEmpty(detalhado.situ_ordem_servico_oficina) && "UC".Contains(detalhado.situ_ordem_servico_oficina)) detalheBase.alterarButton.Visibility =  Visibility.Collapsed;
            }
        }
    }
}
