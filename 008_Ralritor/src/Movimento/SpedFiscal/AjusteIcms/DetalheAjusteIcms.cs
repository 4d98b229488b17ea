/*
 * Builds the detail screen for one ICMS adjustment entry. It takes the default collection view of
 * the context's fiscal_ajuste_icms set and moves it to the given item. It then nests the entry
 * grid inside a DetalheBase and hands that base the context and view. Finally it starts insert
 * mode for a null item or view mode otherwise.
 */
using System.Data.Objects;
using System.Windows.Controls;
using System.Windows.Data;

using Titanium.Controles;

namespace Ralritor.Movimento.SpedFiscal.AjusteIcms
{
    public sealed class DetalheAjusteIcms : UserControl
    {
        public static string Titulo = "Ajuste na Apuração do Icms";

        private readonly GridDetalheAjusteIcms detalhe;

        public static BindingListCollectionView View;

        private readonly DetalheBase detalheBase;

        public DetalheAjusteIcms(RalritorEntidades contexto, object ItemEdicao)
        {
            // View is static, so every new detail screen replaces the view that earlier instances
            // stored here.
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(contexto.fiscal_ajuste_icms);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheAjusteIcms(contexto);

            detalheBase = new DetalheBase();
            
            AddChild(detalheBase);
            // The entry grid goes inside the base's data area, not directly into this control,
            // which holds only the base.
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            // A null item means the screen was opened to create a new entry.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
