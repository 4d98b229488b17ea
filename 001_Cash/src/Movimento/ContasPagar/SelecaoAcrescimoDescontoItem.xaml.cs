/*
 * Edits one addition or deduction as a panel row that is data-bound to the item. The value and
 * description fields lock when the item is marked as existing. The row turns GreenYellow while
 * focus is inside it, and the parent window uses that to find the row to delete.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Titanium.Controles;
using StackPanel = System.Windows.Controls.StackPanel;

namespace Cash.Movimento.ContasPagar
{
	/// <summary>
	/// Interaction logic for SelecaoAcrescimoDescontoItem.xaml
	/// </summary>
	public partial class SelecaoAcrescimoDescontoItem : StackPanel
	{
		public cash_conta_pagar_dedu_acres AcrescimoDesconto { get; set; }

		public SelecaoAcrescimoDescontoItem(cash_conta_pagar_dedu_acres acrescimoDesconto, bool AcrescimoDescontoExistente, int indice)
		{
			AcrescimoDesconto = acrescimoDesconto;

			InitializeComponent();

			// The index is zero-based, so it is shown plus one.
			indiceLabel.Content = indice + 1;

			if (AcrescimoDescontoExistente)
			{
				valorTextBox.defineEditavel(false);
				desc_dedu_acresTextBox.defineEditavel(false);
			}

			// The data context is set last, after the field editability is fixed, so that bindings
			// target the passed object.
			DataContext = AcrescimoDesconto;
		}

		private void ValorTextBox_OnLostFocus(object sender, RoutedEventArgs e)
		{
		}

		private void SelecaoAcrescimoDescontoItem_OnGotFocus(object sender, RoutedEventArgs e)
		{
			Background = Brushes.GreenYellow;
			selecionadoBorder.BorderBrush = Brushes.DarkRed;
		}

		private void SelecaoAcrescimoDescontoItem_OnLostFocus(object sender, RoutedEventArgs e)
		{
			Background = Brushes.Transparent;
			selecionadoBorder.BorderBrush = Brushes.Transparent;
		}

		private void ValorTextBox_OnGotFocus(object sender, RoutedEventArgs e)
		{
			// Selecting all the text on entry lets a typed value replace the current amount.
			valorTextBox.SelectAll();
		}
	}
}
