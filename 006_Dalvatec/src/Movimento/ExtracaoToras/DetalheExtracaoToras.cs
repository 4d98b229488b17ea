/*
 * Builds a WPF detail screen for a log extraction record by placing a GridDetalheExtracaoToras
 * inside a Titanium DetalheBase and binding both to a collection view filtered from the entity
 * context. The view sits in a static field, so each new instance replaces it for every reader. A
 * null item opens in insert mode, and any other item opens in view mode.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Data;
using System.Data.Objects;

using Titanium;

namespace Dalvatec.Movimento.ExtracaoToras {
    public class DetalheExtracaoToras : UserControl {
        private const String Titulo = "Corte / Extração de Toras";
        private GridDetalheExtracaoToras detalhe;
        public static BindingListCollectionView View;
        private Titanium.Controles.DetalheBase detalheBase;

        public DetalheExtracaoToras(DalvatecEntidades contexto, Object itemEdicao) {
            dalvatec_extracao_tora extracaoTora = itemEdicao as dalvatec_extracao_tora;
            // A positive key narrows the query to that single record and selects it; otherwise the
            // view filters on key 0 instead.
            if (itemEdicao != null && extracaoTora.codi_extracao_tora > 0) {
                Int32 codigoItemEdicao = extracaoTora.codi_extracao_tora;
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.dalvatec_extracao_tora.Where(p => p.codi_extracao_tora == codigoItemEdicao));
                View.MoveCurrentTo(itemEdicao);
            } else View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.dalvatec_extracao_tora.Where(p => p.codi_extracao_tora == 0));

            detalhe = new GridDetalheExtracaoToras(contexto);
            detalheBase = new Titanium.Controles.DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;

            detalheBase.inicializaBanco(contexto, View);

            if (itemEdicao == null) detalheBase.iniciaInsercao(null);
            else {
                detalheBase.iniciaVisualizacao(itemEdicao);
                detalheBase.incluirButton.Visibility = Visibility.Collapsed;
                // The "{0:n0}" format groups thousands with no decimals, so under an en-US culture
                // tora 1234 shows as 1,234.
                detalheBase.Titulo = "Extração da Tora nº " + String.Format("{0:n0}", extracaoTora.dalvatec_cadastro_tora.nume_tora);
                // Editing stays available only while the tora's status is "M"; otherwise the alter
                // button is hidden and focus moves to cancel.
                if (extracaoTora.dalvatec_cadastro_tora.stat_tora != "M") {
                    detalheBase.alterarButton.Visibility = Visibility.Collapsed;
                    detalheBase.cancelarButton.Focus();
                }
            }
        }
    }
}
