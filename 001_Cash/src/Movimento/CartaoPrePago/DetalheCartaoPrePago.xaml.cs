/*
 * Builds the detail screen for one prepaid-card entry. It positions the default view of the
 * context's cash_cartao_prepago set on the given item and nests a GridDetalheCartaoPrePago inside
 * a DetalheBase, which receives the same context and view. A null item starts insertion. Any other
 * item opens read-only, and the alterar button is hidden if the entry is linked to a reversal in
 * either direction or is used by any ralritor_venda_parcela row.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.CartaoPrePago
{
    public class DetalheCartaoPrePago : UserControl
    {
        /// <summary>
        /// Static, so each new DetalheCartaoPrePago replaces the view that every instance reads
        /// through this field.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        private const string Titulo = "Cartão Pré-Pago";
        private GridDetalheCartaoPrePago detalhe;

        public DetalheCartaoPrePago(CashEntidades contexto, object ItemEdicao)
        {
            Boolean temCreditoGeradoPorEstorno = false;

            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_cartao_prepago);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheCartaoPrePago(contexto, View);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null)
            {
                detalheBase.iniciaInsercao();
            }
            else
            {
                if ((ItemEdicao as cash_cartao_prepago).codi_cartao_prepago_estorno > 0 
                    || (ItemEdicao as cash_cartao_prepago).codi_cartao_prepago_estornado > 0)
                    temCreditoGeradoPorEstorno = true;



                //Se foi usado em alguma venda não mostra o botão alterar
               var codigoCartaoPrePago = (ItemEdicao as cash_cartao_prepago).codi_cartao_prepago;
                // The sales query runs only when no reversal link was found, so entries already
                // locked skip the database lookup.
                if (!temCreditoGeradoPorEstorno &&
                    (contexto.ralritor_venda_parcela.Any(
                     p => p.codi_cartao_prepago == codigoCartaoPrePago)
                    ))
                    temCreditoGeradoPorEstorno = true;

                detalheBase.iniciaVisualizacao(ItemEdicao);
                if (temCreditoGeradoPorEstorno) detalheBase.alterarButton.Visibility = Visibility.Hidden;
            }
        }
    }
}
