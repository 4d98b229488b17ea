/*
 * Builds the detail screen for one recurrence contract: it picks a collection view over the
 * contract table, places the contract grid inside a DetalheBase and opens that base in insert or
 * view mode. The view is kept in a static field, so each new instance replaces the view an earlier
 * screen used.
 */
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.ContratoRecorrencia
{
    public class DetalheContratoRecorrencia : UserControl
    {
        #region Atributos
        private const string Titulo = "Contrato de Recorrência";
        private GridDetalheContratoRecorrencia detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;
        #endregion

        #region Construtor
        public DetalheContratoRecorrencia(RalritorEntidades contexto, object itemEdicao)
        {
            #region Parâmetros de Visualização
            // Verifica se está sendo alterado
            if (itemEdicao != null && (itemEdicao as ralritor_contrato_recorrencia).codi_contrato_recorrencia > 0)
            {
                var codigoItemEdicao = (itemEdicao as ralritor_contrato_recorrencia).codi_contrato_recorrencia;
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_contrato_recorrencia.Where(p => p.codi_contrato_recorrencia == codigoItemEdicao));
                View.MoveCurrentTo(itemEdicao);
            }
            else
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_contrato_recorrencia.Where(p => p.codi_contrato_recorrencia == 0));
            #endregion
            detalhe = new GridDetalheContratoRecorrencia(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.FechaAposInsercao = true;
            detalheBase.inicializaBanco(contexto, View);
            // A null item opens an empty insert. Any non-null item opens in view mode, even one
            // whose code is zero and which therefore got the code-zero view.
            if (itemEdicao == null) detalheBase.iniciaInsercao(null);
            else detalheBase.iniciaVisualizacao(itemEdicao);
        }
        #endregion

    }
}
