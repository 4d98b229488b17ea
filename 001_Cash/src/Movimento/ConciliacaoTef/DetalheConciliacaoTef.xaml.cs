/*
 * Builds a detail pane for one TEF reconciliation record. It filters the context's
 * cash_conciliacao_tef set down to the edited item's code, or to code -1 when there is no item,
 * and publishes that as the static View. Context and view then go to a DetalheBase host. A null
 * item starts insert mode; a given item starts view mode with the Alterar button hidden.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Cash.Movimento.ConciliacaoTef
{
    public class DetalheConciliacaoTef : UserControl
    {
        private const string Titulo = "Conciliação de Recebimentos - TEF";

        private GridDetalheConciliacaoTef detalhe;
        /// <summary>
        /// Static, so every instance shares it; each construction replaces the view left by the
        /// previous one.
        /// </summary>
        public static BindingListCollectionView View;

        public DetalheBase detalheBase;

        public bool ApenasVisualizacao;

        public DetalheConciliacaoTef(CashEntidades contexto, object itemEdicao)
        {
            if (itemEdicao != null)
            {
                // itemEdicao must be a cash_conciliacao_tef; with any other non-null type the
                // as-cast gives null and reading the code throws.
                int codigoItemEdicao = (itemEdicao as cash_conciliacao_tef).codi_conciliacao_tef;
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_conciliacao_tef.Where(p => p.codi_conciliacao_tef == codigoItemEdicao));
                View.MoveCurrentTo(itemEdicao);
            }
            else
            {
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_conciliacao_tef.Where(p => p.codi_conciliacao_tef == -1));
            }

            detalhe = new GridDetalheConciliacaoTef(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);

            // Adicionar componentes da Janela
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;

            // The host receives the filtered view before iniciaInsercao or iniciaVisualizacao runs
            // below.
            detalheBase.inicializaBanco(contexto, View);

            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                detalheBase.iniciaVisualizacao(itemEdicao);
                detalheBase.alterarButton.Visibility = Visibility.Collapsed; // deixa invisivel o botão Alterar.
            }


        }

    }
}
