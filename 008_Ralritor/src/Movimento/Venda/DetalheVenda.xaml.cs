/*
 * Builds the sale-entry screen, which either opens one existing sale for viewing or starts a new
 * sale. The constructor points the shared static View at the sale table, filtered to the edited
 * sale's code or to code 0. It then creates the detail grid, places it inside a DetalheBase host,
 * and binds the host to that view. Only after that does it start insertion or viewing. For an
 * existing sale it builds the title from the sale's references and may hide the editing controls.
 */
#region Config

using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

#endregion

namespace Ralritor.Movimento.Venda
{

    public sealed class DetalheVenda : UserControl
    {

        private string Titulo;

        public GridDetalheVenda detalhe;

        public static BindingListCollectionView View;

        public DetalheBase detalheBase;

        public DetalheVenda(RalritorEntidades contexto, Object itemEdicao)
        {
            this.Titulo = "Lançamento de Venda";

            Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "*";

            if (itemEdicao != null)
            {
                int codigo = (itemEdicao as ralritor_venda).codi_venda;
                // The view is filtered to the one sale being opened, so the shared static View
                // holds only that record. The cast assumes itemEdicao is a ralritor_venda; any
                // other type would throw here.
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_venda.Where(p => p.codi_venda == codigo));

                View.MoveCurrentTo(itemEdicao);
            }
            else
            {
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_venda.Where(p => p.codi_venda == 0));
            }

            detalhe = new GridDetalheVenda(contexto);

            detalheBase = new DetalheBase() { NotificaGravacaoSucesso = false };

            this.AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;

            // This binding runs after View is assigned and before iniciaInsercao or
            // iniciaVisualizacao, so both of those calls act on the view set up above.
            detalheBase.inicializaBanco(contexto, View);

            if (itemEdicao == null)
            {
                detalheBase.iniciaInsercao(null);
                // For a new sale, the save button is relabelled "Finalizar", and the host is told
                // to stay open after a successful save.
                detalheBase.gravarButton.Titulo = "Finalizar";

                detalheBase.FicaAbertoAposGravacao = true;

            }
            else
            {
                detalheBase.iniciaVisualizacao(itemEdicao);
                var itemAtual = itemEdicao as ralritor_venda;
                // The n0 format adds group separators and no decimals, so 12345 shows as "12,345"
                // under an English culture; the separator depends on the current culture.
                detalheBase.Titulo = "Venda nº " + string.Format("{0:n0}", itemAtual.nume_venda_empresa);
                // A service-order number takes precedence: when both it and a pre-sale are set,
                // only the service order appears in the title.
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_ordem_servico_oficina))
                {
                    detalheBase.Titulo += " - O.S. nº " + itemAtual.codi_ordem_servico_oficina;
                }
                else if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_prevenda))
                {
                    detalheBase.Titulo += " - Pré-venda nº " + itemAtual.codi_prevenda;
                }
                if (itemAtual.cash_caixa_diario_controle != null)
                {
                    detalheBase.Titulo += "  Movto.Caixa nº " + itemAtual.cash_caixa_diario_controle.nume_caixa_diario_controle;
                }


                // A sale is treated as read-only here when its status is "F" or "C", or when its
                // observation contains "Comanda:". The chained assignment below collapses the edit
                // button and all four import controls at once.
                if (itemAtual.situ_venda == "F" || itemAtual.situ_venda == "C" ||
                    (!string.IsNullOrEmpty(itemAtual.obse_venda)
                    && itemAtual.obse_venda.Contains("Comanda:")))
                {
                    detalheBase.alterarButton.Visibility = detalhe.leituraAbastecimentosButton.Visibility = detalhe.ordemServicoStackPanel.Visibility =
                        detalhe.orcamentoStackPanel.Visibility = detalhe.preVendaStackPanel.Visibility = Visibility.Collapsed;
                }
            }

        }

    }

}
