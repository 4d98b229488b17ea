/*
 * Opens a single LMC record in the shared detail frame. It binds the context's fiscal_lmc set to a
 * collection view, hosts the LMC grid inside DetalheBase, and then starts insertion when no item
 * is given or viewing of the given item.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.SpedFiscal.Lmc
{
    public sealed class DetalheLmc : UserControl
    {
        private const string Titulo = "L.M.C.";
        private readonly GridDetalheLmc detalhe;

        /// <summary>
        /// Static, so every DetalheLmc shares it, and each new instance replaces the view set by
        /// the previous one.
        /// </summary>
        public static BindingListCollectionView View;

        private readonly DetalheBase detalheBase;

        public DetalheLmc(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(contexto.fiscal_lmc);

            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheLmc(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null) detalheBase.iniciaInsercao();
            else
            {
                var itemLmcEdicao = ItemEdicao as fiscal_lmc;
                // Records flagged as manually included get the title "L.M.C. - AJUSTE".
                if (TrataBooleano.EhVerdadeiro(itemLmcEdicao.stat_inclusao_manual))
                    detalheBase.Titulo += " - AJUSTE";
                detalheBase.iniciaVisualizacao(ItemEdicao);
            }
        }
    }
}
