/*
 * Builds the detail screen for one payables grouping record. The constructor binds a shared static
 * collection view to a query filtered by the record's code, nests a detail grid inside a
 * DetalheBase host, and then starts either insert mode or view mode. In view mode the title shows
 * the formatted code, and the edit button is hidden unless the situation is "A PAGAR".
 */
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Cash.Movimento.ContasPagarAgrupamento
{
	public class DetalheContasPagarAgrupamento : UserControl
	{
		private const string Titulo = "Agrupamento de Contas a Pagar";

		public GridDetalheContasPagarAgrupamento detalhe;

		/// <summary>
		/// Static, so each new instance replaces the view for every holder of this field.
		/// </summary>
		public static BindingListCollectionView View;

		public DetalheBase detalheBase;

		public DetalheContasPagarAgrupamento(CashEntidades contexto, object itemEdicao)
		{
			if (itemEdicao != null)
			{
				int codigoItemEdicao = (itemEdicao as cash_conta_pagar_agrupamento).codi_conta_pagar_agrupamento;
				View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(from p in contexto.cash_conta_pagar_agrupamento
																					  where p.codi_conta_pagar_agrupamento == codigoItemEdicao
																					  select p);
				View.MoveCurrentTo(itemEdicao);
			}
			else
			{
				// With no record given, the query filters on code 0 before insert mode starts.
				View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(from p in contexto.cash_conta_pagar_agrupamento
																					  where p.codi_conta_pagar_agrupamento == 0
																					  select p);
			}
			detalhe = new GridDetalheContasPagarAgrupamento(contexto);
			detalheBase = new DetalheBase();
			detalheBase.FechaAposInsercao = true;
			AddChild(detalheBase);
			detalheBase.GridDetalheDados.Children.Add(detalhe);
			detalheBase.Titulo = "Agrupamento de Contas a Pagar";
			detalheBase.inicializaBanco(contexto, View);
			if (itemEdicao == null)
			{
				detalheBase.iniciaInsercao(null);
				return;
			}

			cash_conta_pagar_agrupamento _cash_conta_pagar_agrupamento = itemEdicao as cash_conta_pagar_agrupamento;
			// The n0 format adds group separators, so code 1234 shows as "1,234" under an en-US
			// culture.
			detalheBase.Titulo = "Agrupamento de Contas a Pagar nº " + $"{_cash_conta_pagar_agrupamento.codi_conta_pagar_agrupamento:n0}";
			detalheBase.iniciaVisualizacao(itemEdicao);
			// Any other situation, including null, collapses the edit button.
			if (_cash_conta_pagar_agrupamento.situ_conta != "A PAGAR")
			{
				detalheBase.alterarButton.Visibility = Visibility.Collapsed;
			}
		}
	}
}
