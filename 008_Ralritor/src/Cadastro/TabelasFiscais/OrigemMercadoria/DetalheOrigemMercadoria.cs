/*
 * Builds the detail screen for one origin-of-goods record by placing a field grid inside the
 * shared DetalheBase frame. The constructor moves the default collection view to the record and
 * connects the frame to the context and view. It then starts an insertion when no item is given;
 * otherwise it opens the record for viewing with the edit button hidden.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.TabelasFiscais.OrigemMercadoria
{
    public class DetalheOrigemMercadoria : UserControl
    {
        private const String Titulo = "Origem de Mercadoria";
        private GridDetalheOrigemMercadoria detalhe;
        /// <summary>
        /// Being static, this view is shared by every instance, so each new detail screen replaces
        /// it.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheOrigemMercadoria(RalritorEntidades contexto, Object ItemEdicao)
        {
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.fiscal_st_origem_mercadoria);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheOrigemMercadoria(contexto);
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            // Focus is set again once the control has loaded, using the frame's editing state at
            // that moment.
            this.Loaded += (o, args) =>
            {
                if (detalheBase.EstaEditando)
                    detalhe.PrimeiroCampo.Focus();
                else
                    detalheBase.alterarButton.Focus();
            };

            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
            {
                detalheBase.iniciaInsercao(null);
                detalhe.PrimeiroCampo.Focus();
            }
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                detalheBase.alterarButton.Visibility = Visibility.Collapsed;
                detalheBase.cancelarButton.Focus();
            }
        }
    }
}
