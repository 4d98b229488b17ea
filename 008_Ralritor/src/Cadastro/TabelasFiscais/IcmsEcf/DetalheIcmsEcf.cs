/*
 * Shows one ICMS ECF record in a DetalheBase frame that hosts a GridDetalheIcmsEcf. The
 * constructor first moves the entity set's default view to the given item and only then builds the
 * grid, which reads the same view, before handing the context and view to the frame. A null item
 * starts insertion. Any other item is opened for viewing.
 */
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows.Data;

namespace Ralritor.Cadastro.TabelasFiscais.IcmsEcf
{
    public class DetalheIcmsEcf : UserControl
    {
        private const string Titulo = "ICMS ECF";
        GridDetalheIcmsEcf detalhe;

        /// <summary>
        /// This field is static, so all DetalheIcmsEcf instances share it, and the most recently
        /// constructed one sets its value.
        /// </summary>
        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheIcmsEcf(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_st_icms_ecf);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheIcmsEcf(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            // Focus requests in the constructor happen before the control is loaded. This handler
            // repeats the request once the control is in the tree, sending focus to the first
            // field while editing and to the change button otherwise.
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
