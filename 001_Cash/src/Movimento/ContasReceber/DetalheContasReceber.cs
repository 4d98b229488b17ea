/*
 * Builds a detail screen for one receivable account by wrapping a shared grid in a base detail
 * control. The constructor filters the context's receivables into a static view, either to the
 * edited record or, with no record, to code 0. It hands that view to the base control and then
 * opens the screen in insert or view mode. Editing is blocked for records that have receipts or a
 * grouping.
 */
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Cash.Movimento.ContasReceber
{
    public class DetalheContasReceber : UserControl
    {
        private const string Titulo = "Conta a Receber";
        private GridDetalheContasReceber detalhe;
        /// <summary>
        /// Static, so every new instance replaces the view seen by all others.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;
        public Titanium.Controles.DetalheBase detalheBase;

        private bool apenasVisualizacao = false;

        public bool ApenasVisualizacao
        {
            get { return apenasVisualizacao; }
            // An object initializer runs after the constructor, so it reaches this setter when
            // detalheBase already exists.
            set
            {
                apenasVisualizacao = value;
                if (value && detalheBase != null && detalheBase.alterarButton != null)
                    detalheBase.alterarButton.Visibility = Visibility.Hidden;
            }
        }

        public DetalheContasReceber(CashEntidades contexto, object itemEdicao)
        {
            if (itemEdicao != null)
            {
                var codigoItemEdicao = (itemEdicao as cash_conta_receber).codi_conta_receber;
                // The view holds only the record whose code matches the edited item.
                View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.cash_conta_receber.Where(p => p.codi_conta_receber == codigoItemEdicao));
                View.MoveCurrentTo(itemEdicao);
            }
            else
                View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.cash_conta_receber.Where(p => p.codi_conta_receber == 0));

            detalhe = new GridDetalheContasReceber(contexto);

                detalheBase = new Titanium.Controles.DetalheBase();

            this.AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;

            detalheBase.inicializaBanco(contexto, View);

            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                detalheBase.iniciaVisualizacao(itemEdicao);
                cash_conta_receber dado = itemEdicao as cash_conta_receber;

                // Inside the constructor ApenasVisualizacao is still false, so only existing
                // receipts hide the button here.
                if (ApenasVisualizacao || dado.cash_conta_receber_recebimento.Count > 0)
                    detalheBase.alterarButton.Visibility = Visibility.Hidden;

                if (dado.codi_agrupamento > 0) detalheBase.alterarButton.Visibility = Visibility.Hidden;

                // For code 15 the title becomes "Conta a Receber Nº 15".
                detalheBase.Titulo += " Nº " + dado.codi_conta_receber;
            }
        }
    }
}
