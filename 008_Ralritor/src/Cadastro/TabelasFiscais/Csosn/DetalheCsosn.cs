/*
 * Shows one CSOSN record in a detail screen made of a DetalheBase frame with a GridDetalheCsosn
 * placed inside it. The constructor first moves the entity set's default view to the chosen item,
 * then builds the grid, which reads that same view, and then gives the context and view to the
 * frame. A null item starts insert mode, and any other item starts view mode.
 */
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows.Data;

namespace Ralritor.Cadastro.TabelasFiscais.Csosn
{
    public class DetalheCsosn : UserControl
    {
        private const string Titulo = "CSOSN";
        GridDetalheCsosn detalhe;

        /// <summary>
        /// This field is static, so every DetalheCsosn shares it, and each new instance overwrites
        /// it with the view of its own context's set.
        /// </summary>
        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheCsosn(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_st_csosn);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheCsosn(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            // Focus calls made in the constructor run before the control is in the visual tree.
            // This handler sets focus again once the control has loaded, choosing the first field
            // or the change button from the frame's editing state.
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
