/*
 * Builds the equipment service order detail screen by placing the order grid inside a DetalheBase
 * host and binding both to one shared collection view. It opens in insert mode when ItemEdicao is
 * null and in view mode otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.OrdemServicoEquipamento
{
    public class DetalheOrdemServicoEquipamento : UserControl
    {
        private const string Titulo = "Ordem de Serviço de Equipamento";

        private GridDetalheOrdemServicoEquipamento detalhe;

        public static BindingListCollectionView View;
        public DetalheBase DetalheBaseAtual;
        public bool ApenasVisualizacao;

        public DetalheOrdemServicoEquipamento(RalritorEntidades contexto, object ItemEdicao)
        {
            // View must be assigned before the grid is constructed below, because the grid's
            // constructor copies this static field. Because it is static, building another detail
            // replaces the view that later grids pick up.
            View = (BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.ralritor_o_s_equipamento);
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheOrdemServicoEquipamento(contexto);
            DetalheBaseAtual = new DetalheBase();
            AddChild(DetalheBaseAtual);
            DetalheBaseAtual.GridDetalheDados.Children.Add(detalhe);
            DetalheBaseAtual.Titulo = Titulo;
            DetalheBaseAtual.inicializaBanco(contexto, View);

            if (ItemEdicao == null) DetalheBaseAtual.iniciaInsercao(null);
            else DetalheBaseAtual.iniciaVisualizacao(ItemEdicao);
        }
    }

}
