/*
 * Opens the detail screen for a stock storage section, with the field grid inside a DetalheBase
 * bound to the section entity set's default view. It then starts in insert mode or in view mode
 * for the given item.
 */
using System;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.SecaoEstoqueDefensivoFertilizante
{
    /// <summary>
    /// Tela de detalhe das Seções de Armazenagem no Estoque
    /// </summary>
    public class DetalheSecaoEstoqueDefensivoFertilizante : UserControl
    {
        private const string Titulo = "Seção de Armazenagem no Estoque";
        GridDetalheSecaoEstoqueDefensivoFertilizante detalhe;

        /// <summary>
        /// Static, so the view from the most recently built screen replaces the one held before.
        /// </summary>
        public static BindingListCollectionView View;

        DetalheBase detalheBase;

        public DetalheSecaoEstoqueDefensivoFertilizante(FrotaEntidades contexto, Object itemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_secao_defensivo_fertilizante);
            View.MoveCurrentTo(itemEdicao);

            detalhe = new GridDetalheSecaoEstoqueDefensivoFertilizante(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            // A null itemEdicao starts insertion; otherwise the given record is shown for viewing.
            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }
    }
}
