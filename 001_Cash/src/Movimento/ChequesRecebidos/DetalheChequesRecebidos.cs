/*
 * Opens the detail form for one received cheque. It points the default collection view of the
 * context's cheque set at the given item and puts the field grid inside a DetalheBase. It then
 * binds that container to the context and view, and starts insert or view mode.
 */
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;

namespace Cash.Movimento.ChequesRecebidos
{
    public sealed class DetalheChequesRecebidos : UserControl
    {
        private const string Titulo = "Cheque Recebido";
        public GridDetalheChequesRecebidos detalhe;
        /// <summary>
        /// Static, so each new detail form replaces the view held here for every other instance.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;
        public DetalheBase DetalheBaseAtual;
        public bool ApenasVisualizacao;

        public DetalheChequesRecebidos(CashEntidades contexto, object ItemEdicao)
        {
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.cash_cheque_recebido);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheChequesRecebidos(contexto);

            DetalheBaseAtual = new DetalheBase();
            AddChild(DetalheBaseAtual);
            DetalheBaseAtual.GridDetalheDados.Children.Add(detalhe); 

            DetalheBaseAtual.Titulo = Titulo;
            DetalheBaseAtual.inicializaBanco(contexto, View);
            
            // A null item, or one whose codi_cheque is still 0, is treated as a new record.
            // FechaAposInsercao is true only when a prefilled, unsaved item was passed.
            if ((ItemEdicao == null) || ((ItemEdicao as cash_cheque_recebido).codi_cheque == 0))
            {
                DetalheBaseAtual.FechaAposInsercao = ItemEdicao != null;
                DetalheBaseAtual.iniciaInsercao(ItemEdicao);
            }
            else DetalheBaseAtual.iniciaVisualizacao(ItemEdicao);            
        }
    }


}
