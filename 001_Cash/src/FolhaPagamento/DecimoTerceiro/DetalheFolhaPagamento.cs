/*
 * Builds a payroll detail screen by placing a grid for the given context inside a navigation base
 * control. The base is tied to a shared view of the context's cash_folha_decimo_terceiro records
 * and opens in insert mode when no item is passed, or view mode otherwise.
 */
using Titanium;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;

namespace Cash.FolhaPagamento.DecimoTerceiro
{
    public class DetalheFolhaPagamento : UserControl
    {
        private GridDetalheDecimoTerceiro detalhe;
        /// <summary>
        /// Static, so each new instance replaces the view every other instance sees.
        /// </summary>
        public static BindingListCollectionView View;
        Titanium.Controles.DetalheBase detalheBase;
        /// <summary>
        /// The field initializer runs before the constructor body, which then appends the year,
        /// e.g. "13º Salário - 2ª PARCELA - 2024".
        /// </summary>
        string Titulo = "13º Salário - " + SelecaoFiltroDecimoTerceiro.ParcelaAtual + "ª PARCELA";

        public DetalheFolhaPagamento(CashEntidades contexto, object ItemEdicao)
        {
            string AnoPgto = SelecaoFiltroDecimoTerceiro.PeriodoInicialAtual.Year.ToString();
            Titulo = Titulo + " - " + AnoPgto;

            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_folha_decimo_terceiro);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheDecimoTerceiro(contexto);

            //cria uma base de detalhe com navegação a nível de aplicação
            detalheBase = new Titanium.Controles.DetalheBase();

            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;

            detalheBase.inicializaBanco(contexto, View);

            // A null item starts a new record instead of showing one.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else 
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
            }
        }
    }
}
