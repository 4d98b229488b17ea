/*
 * Opens the maintenance detail screen: it points the collection's default view at the edited
 * record, nests the maintenance grid in a DetalheBase frame, passes it the context and view, then
 * starts insertion or viewing.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace Frota.Movimento.ManutencaoVeiculoMaquina
{
    public class DetalheManutencaoVeiculoMaquina : UserControl
    {
        private const string Titulo = "Manutenção de Veículos e Máquinas";
        private GridDetalheManutencaoVeiculoMaquina detalhe;
        public static BindingListCollectionView View;
        Titanium.Controles.DetalheBase detalheBase;

		public DetalheManutencaoVeiculoMaquina(FrotaEntidades contexto, Object itemEdicao)
		{
            // GetDefaultView gives one shared view per collection, so the grid created below sees
            // this same current item.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_manutencao);
            View.MoveCurrentTo(itemEdicao);
            detalhe = new GridDetalheManutencaoVeiculoMaquina(contexto);
            detalheBase = new Titanium.Controles.DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            // A null item means a new record.
            if (itemEdicao == null)
                detalheBase.iniciaInsercao();
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
		}
    }
}
