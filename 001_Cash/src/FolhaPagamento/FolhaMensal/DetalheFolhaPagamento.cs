/*
 * Builds the detail screen for one payroll movement. It titles the screen with the selected period
 * and points the shared static View at the item being edited. It then places a
 * GridDetalheFolhaPagamento inside a DetalheBase and starts insert mode for a null item, or view
 * mode otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.FolhaPagamento.FolhaMensal
{
    public class DetalheFolhaPagamento : UserControl
    {
        private GridDetalheFolhaPagamento detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;
        string Titulo = "Movimento de Funcionário ";

        public DetalheFolhaPagamento(CashEntidades contexto, object ItemEdicao)
        {
            // A year of 1 (as in default(DateTime)) shows the open-period label. Equal start and
            // end show one month; otherwise the text is a "DE ... A ..." range.
            var periodo = SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Year == 1 ? "PERÍODO ABERTO" :
                            SelecaoFiltroFolhaPagamento.PeriodoInicialAtual == SelecaoFiltroFolhaPagamento.PeriodoFinalAtual ?
                                SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.ToString("MMMM/yyyy").ToUpper() :
                                    "DE " + SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.ToString("MMMM/yyyy").ToUpper() + " A " +
                                    SelecaoFiltroFolhaPagamento.PeriodoFinalAtual.ToString("MMMM/yyyy").ToUpper();
            Titulo += " - " + periodo;

            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_folha_pagamento);
            View.MoveCurrentTo(ItemEdicao);

            // This must come after View is assigned, because the grid's constructor copies
            // DetalheFolhaPagamento.View.
            detalhe = new GridDetalheFolhaPagamento(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;

            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
                detalheBase.iniciaInsercao();
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                // Editing is hidden once the entry has a period code or has produced a payable
                // (cash_conta_pagar_origem).
                if (!(ItemEdicao as cash_folha_pagamento).codi_folha_pagamento_periodo.EstaNuloOuZero() ||
                    (ItemEdicao as cash_folha_pagamento).cash_conta_pagar_origem != null)
                    detalheBase.alterarButton.Visibility = Visibility.Collapsed;
            }
        }
    }
}
