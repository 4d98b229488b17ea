/*
 * Builds the IPI detail screen. The default view of fiscal_st_ipi is moved to the given row, and a
 * GridDetalheIpi is hosted in a DetalheBase. The screen opens in insert mode for a null row and in
 * read mode otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Utilitarios;

using Ralritor.Cadastro.TabelasFiscais.Ipi;
using Ralritor;
using Titanium.Controles;

namespace Ralritor.Cadastro.TabelasFiscais.Ipi
{
    public class DetalheIpi: UserControl
    {
        private const string Titulo = "IPI";
        GridDetalheIpi detalhe;
        /// <summary>
        /// Static and reassigned by each constructor, so it holds the view of the newest screen.
        /// </summary>
        public static BindingListCollectionView View;
        DetalheBase detalheBase;

        public DetalheIpi(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_st_ipi);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheIpi(contexto);
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            // Focus is chosen again once the control has loaded: the code box while editing, and
            // the alter button otherwise.
            this.Loaded += (sender, e) =>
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
