/*
 * Opens one receivables grouping record for viewing, or starts inserting a new one, inside a
 * shared detail frame that hosts the grouping grid. The constructor builds a collection view
 * filtered by the record's code, places it in the static View field, and hands it with the context
 * to the frame. Only then does it start insertion or visualization.
 */
using Microsoft.Win32;
using System;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using System.Windows;

namespace Cash.Movimento.ContasReceberAgrupamentoSemNfe
{
    public class DetalheContasReceberAgrupamento : UserControl
    {
        private const string Titulo = "Agrupamento de Contas a Receber";

        #region Variaveis

        public GridDetalheContasReceberAgrupamentoSemNfe detalhe;
        /// <summary>
        /// Static, so every instance shares it, and each new control replaces the view set by the
        /// previous one.
        /// </summary>
        public static BindingListCollectionView View;               //View para posicionar
        public DetalheBase detalheBase;

        #endregion

        #region Construtor

        public DetalheContasReceberAgrupamento(CashEntidades contexto, Object itemEdicao)
        {
            if (itemEdicao != null)
            {
                // The item must be a cash_agrupamento_conta_receber; any other type makes the cast
                // yield null and this line throw.
                int codigoItemEdicao = (itemEdicao as cash_agrupamento_conta_receber).codi_agrupamento_conta_receber;
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_agrupamento_conta_receber.Where(p => p.codi_agrupamento_conta_receber == codigoItemEdicao));
                // Makes the edited item the view's current position, so the frame starts on it.
                View.MoveCurrentTo(itemEdicao);
            }
            else
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_agrupamento_conta_receber.Where(p => p.codi_agrupamento_conta_receber == 0));

            detalhe = new GridDetalheContasReceberAgrupamentoSemNfe(contexto);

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
                var linha = (itemEdicao as cash_agrupamento_conta_receber);

                // The n0 format adds the current culture's group separator and no decimals, so
                // code 1234 shows as 1,234 or 1.234.
                detalheBase.Titulo = "Agrupamento de Contas a Receber nº " + string.Format("{0:n0}", linha.codi_agrupamento_conta_receber);
                detalheBase.iniciaVisualizacao(itemEdicao);

                // The comparison is exact and case-sensitive, so any other status, including null,
                // hides the edit button.
                if (linha.situ_conta != "A RECEBER")
                    detalheBase.alterarButton.Visibility = Visibility.Collapsed;
            }
        }

        #endregion
    }
}
