/*
 * Builds the detail screen for one issued cheque by placing a GridDetalheChequesEmitidos inside a
 * DetalheBase host, both bound to one collection view over the context's cash_cheque_proprio set.
 * A null item opens insert mode, and any other item opens view mode.
 */
using Titanium;
using System.Data.Objects;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ChequesEmitidos
{
    public class DetalheChequesEmitidos : UserControl
    {
        #region Construtores e Finalizadores

        const string Titulo = "Cheque Emitido";
        public GridDetalheChequesEmitidos detalhe;
        public static BindingListCollectionView View;
        public DetalheBase DetalheBaseAtual;

        public DetalheChequesEmitidos(CashEntidades contexto, object ItemEdicao)
        {
            // View is static, so every instance shares it. It is moved to ItemEdicao before the
            // grid and DetalheBase receive it.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_cheque_proprio);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheChequesEmitidos(contexto, View);

            DetalheBaseAtual = new DetalheBase();
            AddChild(DetalheBaseAtual);
            DetalheBaseAtual.GridDetalheDados.Children.Add(detalhe);

            DetalheBaseAtual.Titulo = Titulo;
            DetalheBaseAtual.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
                DetalheBaseAtual.iniciaInsercao();
            else
            {
                DetalheBaseAtual.iniciaVisualizacao(ItemEdicao);
                // Editing stays allowed only for a cheque that is not cancelled, has no
                // compensation date and has no linked payable payment. Any one of these hides the
                // alter button.
                if (!((TrataBooleano.EhVerdadeiro((ItemEdicao as cash_cheque_proprio).stat_cancelado) == false) &&
                    ((ItemEdicao as cash_cheque_proprio).data_compensacao.HasValue == false) &&
                    ((ItemEdicao as cash_cheque_proprio).cash_conta_pagar_pagamento.Any() == false)))
                    DetalheBaseAtual.alterarButton.Visibility = System.Windows.Visibility.Hidden;

            }

        }
        #endregion
    }
}
