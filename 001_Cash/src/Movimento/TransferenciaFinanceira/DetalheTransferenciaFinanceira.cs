/*
 * Opens one transfer record in a detail screen. It points the shared default view of the transfer
 * collection at the record and places a transfer grid inside a DetalheBase container, which is
 * then bound to that view. With no record it starts insertion; otherwise it shows the record in
 * view mode with the edit button hidden.
 */
using System.Windows.Controls;
using Cash.Utilitarios;
using Titanium;

namespace Cash.Movimento.TransferenciaFinanceira
{
    public sealed class DetalheTransferenciaFinanceira : UserControl
    {
        private const string Titulo = "Transferência Financeira";
        private readonly GridDetalheTransferenciaFinanceira detalhe;
        /// <summary>
        /// Static, so it holds the view from the screen built last; every new screen replaces it.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;

        private readonly Titanium.Controles.DetalheBase detalheBase;

        public DetalheTransferenciaFinanceira(CashEntidades contexto, object itemEdicao)
        {
            // The default view is shared by everything bound to the same collection, so moving its
            // current item also moves it for other views of that collection.
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.cash_conta_corrente_transferencia);
            View.MoveCurrentTo(itemEdicao);

            detalhe = new GridDetalheTransferenciaFinanceira(contexto);

            detalheBase = new Titanium.Controles.DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;

            detalheBase.inicializaBanco(contexto, View);
            if (itemEdicao == null)
            {
                // The save-success notice stays on unless the company parameter is exactly "S".
                detalheBase.NotificaGravacaoSucesso = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_IMPRIME_AP_CTF_CCR_E_CONTROLES_DE_LANCAMENTOS_FINANCEIROS_SN) != "S";
                detalheBase.iniciaInsercao(null);
            }
            else
            {
                detalheBase.iniciaVisualizacao(itemEdicao);
                detalheBase.alterarButton.Visibility = System.Windows.Visibility.Collapsed;
                detalheBase.cancelarButton.Focus();
            }
        }
    }
}
