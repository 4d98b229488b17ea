/*
 * Shows one ICMS NF record in a DetalheBase frame that contains a GridDetalheIcmsNf. The
 * constructor first positions the entity set's default view on the given item, then builds the
 * grid, which reads the same view, and finally passes the context and view to the frame. A null
 * item begins an insertion, and any other item is opened for viewing.
 */
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows.Data;

namespace Ralritor.Cadastro.TabelasFiscais.IcmsNf
{
    public class DetalheIcmsNf : UserControl
    {
        private const string Titulo = "ICMS NF";
        GridDetalheIcmsNf detalhe;

        /// <summary>
        /// This field is static, so it is shared by every DetalheIcmsNf, and each new instance
        /// replaces its value.
        /// </summary>
        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheIcmsNf(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_st_icms_nf);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheIcmsNf(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            // Focus set during construction happens before the control is loaded. This handler
            // sets focus once more after load, choosing the first field when editing and the
            // change button otherwise.
            Loaded += (s, e) =>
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
                detalheBase.iniciaInsercao();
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
