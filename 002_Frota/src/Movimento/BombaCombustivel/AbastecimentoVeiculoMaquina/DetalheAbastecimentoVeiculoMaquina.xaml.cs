/*
 * Opens the detail screen for one fuel fill record. It takes the default collection view of the
 * context's fill set, moves it to the given item and puts it in the static View field, then places
 * the grid control inside a DetalheBase host. A null item starts insertion; otherwise the record
 * opens for viewing.
 */
using System.Data.Objects;
using System.Windows.Controls;
using System.Windows.Data;

using Titanium;
using Titanium.Controles;

namespace Frota.Movimento.BombaCombustivel.AbastecimentoVeiculoMaquina {
	public class DetalheAbastecimentoVeiculoMaquina : UserControl {
		private const string Titulo = "Abastecimento de Veículos e Máquinas";
		private GridDetalheAbastecimentoVeiculoMaquina detalhe;
		public static System.Windows.Data.BindingListCollectionView View;
		private Titanium.Controles.DetalheBase detalheBase;

		public DetalheAbastecimentoVeiculoMaquina(FrotaEntidades contexto, object itemEdicao) {
			// View must be assigned before the grid is built on the next lines, because the grid's
			// constructor copies this static field.
			View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_abastecimento_veiculo_maquina);
			View.MoveCurrentTo(itemEdicao);
			detalhe = new GridDetalheAbastecimentoVeiculoMaquina(contexto);
			detalheBase = new DetalheBase();
			
			AddChild(detalheBase);
			detalheBase.GridDetalheDados.Children.Add(detalhe);
			detalheBase.Titulo = Titulo;
			detalheBase.inicializaBanco(contexto, View);

			if (itemEdicao == null)
				detalheBase.iniciaInsercao(null);
			else {
				detalheBase.iniciaVisualizacao(itemEdicao);

				var movimentoAbastecimento = (itemEdicao as frota_abastecimento_veiculo_maquina);
				// A positive codi_aplicacao_aerea hides the edit button and overwrites the
				// document number on the entity. For example, code 12 becomes "APLIC.12".
				if (movimentoAbastecimento.codi_aplicacao_aerea > 0 && movimentoAbastecimento.codi_aplicacao_aerea != null) {
					detalheBase.alterarButton.Visibility = System.Windows.Visibility.Collapsed;
					movimentoAbastecimento.nume_documento = "APLIC." + movimentoAbastecimento.codi_aplicacao_aerea;
				}
			}
		}
	}
}
