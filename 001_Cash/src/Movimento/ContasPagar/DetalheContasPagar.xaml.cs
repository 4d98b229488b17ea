/*
 * Shows one accounts-payable record inside a DetalheBase shell, with a GridDetalheContasPagar as
 * its field area. Both work on a shared view over contexto.cash_conta_pagar, moved to the edited
 * item before the shell binds to it. A null item starts an insert; any other item opens read-only,
 * and the edit button may be hidden.
 */
using Cash.Movimento.ContasReceber;
using System;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Cash.Movimento.ContasPagar
{
    public sealed class DetalheContasPagar : System.Windows.Controls.UserControl
    {
        private const string Titulo = "Conta a Pagar";

        private readonly GridDetalheContasPagar detalhe;
        /// <summary>
        /// Static, so each new instance replaces the view seen by every other instance.
        /// </summary>
        public static BindingListCollectionView View;

        private readonly DetalheBase detalheBase;

        public bool ApenasVisualizacao = false;

        public DetalheContasPagar(CashEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_conta_pagar);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheContasPagar(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;

            detalheBase.inicializaBanco(contexto, View);

            // A null item means a new record; there is then no record state to check.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);

                // Edit is hidden when the record is LIQUIDADA (unless the system name,
                // upper-cased, is FARM-S), when ApenasVisualizacao is set, or when EstaNuloOuZero
                // returns false for codi_provisao.
                if (((ItemEdicao as cash_conta_pagar).situ_conta == "LIQUIDADA" && NomeSistema.ToUpper() != "FARM-S" || ApenasVisualizacao) || (!GerenciadorObjetos.EstaNuloOuZero((ItemEdicao as cash_conta_pagar).codi_provisao)))
                {
                    detalheBase.alterarButton.Visibility = Visibility.Collapsed;
                    detalheBase.cancelarButton.Focus();
                }

                // The read-only flag may be set after construction, so it is checked again on load.
                Loaded += (sender, e) =>
                {
                    if (ApenasVisualizacao)
                    {
                        detalheBase.alterarButton.Visibility = Visibility.Collapsed;
                        detalheBase.cancelarButton.Focus();
                    }
                };
            }
        }
    }
}
