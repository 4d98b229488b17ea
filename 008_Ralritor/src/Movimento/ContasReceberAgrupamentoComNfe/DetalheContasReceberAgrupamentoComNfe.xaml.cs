/*
 * Builds a detail screen for a receivables grouping record, either to show an existing one or to
 * insert a new one. The constructor filters the context's grouping set into a static collection
 * view, nests a data grid inside a DetalheBase host, passes the host the context and view, then
 * starts insertion or viewing depending on whether an item was given.
 */
using System.Linq;
using System.Data.Objects;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.ContasReceberAgrupamentoComNfe
{
    public class DetalheContasReceberAgrupamentoComNfe : UserControl
    {

        #region DetalheContaReceberAgrupamento

        private const string Titulo = "Agrupamento de Contas a Receber";
        public GridDetalheContasReceberAgrupamentoComNfe detalhe;
        /// <summary>
        /// Static, so each new instance replaces the view seen by every other instance.
        /// </summary>
        public static BindingListCollectionView View;
        public DetalheBase detalheBase;

        public DetalheContasReceberAgrupamentoComNfe(Cash.CashEntidades contexto, object itemEdicao)
        {
            Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "*";

            int codigoItemEdicao = 0;
            if (itemEdicao != null)
            {
                // The item must be a cash_agrupamento_conta_receber; any other type makes the cast
                // yield null and this access throw.
                codigoItemEdicao = (itemEdicao as Cash.cash_agrupamento_conta_receber).codi_agrupamento_conta_receber;

                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(from p in contexto.cash_agrupamento_conta_receber
                                                                                      where p.codi_agrupamento_conta_receber == codigoItemEdicao
                                                                                      select p);
                View.MoveCurrentTo(itemEdicao);
            }
            else
            {
                // With no item, the view holds only rows whose key is 0.
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(from p in contexto.cash_agrupamento_conta_receber
                                                                                      where p.codi_agrupamento_conta_receber == 0
                                                                                      select p);
            }
            detalhe = new GridDetalheContasReceberAgrupamentoComNfe(contexto);
            detalheBase = new DetalheBase();
            detalheBase.FechaAposInsercao = true;
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                // The n0 format adds culture-dependent group separators, so key 1234 shows as
                // "1,234" or "1.234".
                detalheBase.Titulo = Titulo + " nº " + string.Format("{0:n0}", codigoItemEdicao);
                detalheBase.iniciaVisualizacao(itemEdicao);

                // Only items whose status is exactly "A RECEBER" keep the alter button.
                if ((itemEdicao as Cash.cash_agrupamento_conta_receber).situ_conta != "A RECEBER")
                {
                    detalheBase.alterarButton.Visibility = Visibility.Collapsed;
                }
            }
        }

        #endregion DetalheContaReceberAgrupamento

    }

}
