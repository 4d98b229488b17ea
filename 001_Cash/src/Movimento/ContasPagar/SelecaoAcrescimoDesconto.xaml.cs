/*
 * Lets the user edit the additions ('A') or the deductions ('D') of one payable account. The
 * window works on a copy of the account's adjustment list in AcrescimoDescontos, shows one
 * SelecaoAcrescimoDescontoItem row per adjustment of its own type, and recomputes the totals
 * whenever a row loses focus or rows are added or removed. A row is highlighted when it has focus,
 * and ExcluirItem deletes by that highlight. Only confirmarButton_Click writes back to the
 * account: it validates and stamps the edited list, then raises SelecaoSucesso.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasPagar
{
	/// <summary>
	/// Interaction logic for SelecaoAcrescimoDesconto.xaml
	/// </summary>
	public partial class SelecaoAcrescimoDesconto : Window
	{
		/// <summary>
		/// Raised with null sender and args once the changes are written back. Any exception from
		/// it, including the one thrown when no handler is attached, is swallowed.
		/// </summary>
		public event EventHandler SelecaoSucesso;

		public cash_conta_pagar ContaPagar;
		/// <summary>
		/// Compared by its string form with tipo_dedu_acres, so it must be 'A' or 'D' to match rows
		/// and totals.
		/// </summary>
		public char TipoJanela;

		public ObservableCollection<cash_conta_pagar_dedu_acres> AcrescimoDescontos { get; set; }

		public SelecaoAcrescimoDesconto(Window owner, cash_conta_pagar contaPagar, char tipoJanela)
		{
			Owner = owner;
			ContaPagar = contaPagar;
			TipoJanela = tipoJanela;

			// The collection is created before InitializeComponent and AtualizaTotais, which read
			// it. Both adjustment types are copied into it, so totals and validation also cover
			// entries of the other type that this window does not show.
			AcrescimoDescontos = new ObservableCollection<cash_conta_pagar_dedu_acres>();

			InitializeComponent();

			// At this point the copy is still empty, so the net shown equals valo_documento until
			// the Loaded handler recomputes the totals.
			AtualizaTotais();

			if (ContaPagar.cash_conta_pagar_dedu_acres.Count > 0)
			{
				foreach (var item in ContaPagar.cash_conta_pagar_dedu_acres)
				{
					AcrescimoDescontos.Add(item);
				}
			}

			if (ContaPagar.valo_aberto == 0)
				novoAcrescimoDescontoButton.Visibility = Visibility.Collapsed;

			if (Owner.IsVisible) { }

			if (TipoJanela == 'A')
				cabecalhoLabel.Content += "ACRÉSCIMOS";
			else
				cabecalhoLabel.Content += "DESCONTOS";
		}

		/// <summary>
		/// The window dims to 0.7 opacity while another window is active; Window_Activated restores
		/// it.
		/// </summary>
		private void Window_Deactivated(object sender, EventArgs e)
		{
			try
			{
				Opacity = 0.7;
				OpacityMask = Brushes.Black;
			}
			catch { }
		}

		private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				e.Handled = true;
				cancelarButton_OnClick(null, null);
			}
			else if (e.Key == Key.Insert && novoAcrescimoDescontoButton.Visibility == Visibility.Visible)
			{
				e.Handled = true;
				novoAcrescimoDescontoButton_Click(sender, e);
			}
			else if (e.Key == Key.Delete && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
			{
				e.Handled = true;
				ExcluirItem();
			}
		}

		private void confirmarButton_Click(object sender, RoutedEventArgs e)
		{
			// Adjustments that were deleted in this window are dropped from the account first.
			// ToList snapshots the account's list so that it can be modified during the loop.
			foreach (cash_conta_pagar_dedu_acres acrescimoDesconto in ContaPagar.cash_conta_pagar_dedu_acres.ToList().Where(acrescimoDesconto => !AcrescimoDescontos.Contains(acrescimoDesconto)))
			{
				ContaPagar.cash_conta_pagar_dedu_acres.Remove(acrescimoDesconto);
			}

			foreach (var objeto in AcrescimoDescontos)
			{
				// Every item is validated, including those of the other type. An early return
				// leaves the removals above already applied.
				if (string.IsNullOrEmpty(objeto.desc_dedu_acres.Trim()))
				{
					MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", existem lançamentos sem descrição. Por favor, verifique.");
					return;
				}

				if (objeto.data_dedu_acres == null)
				{
					MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", existem lançamentos sem data. Por favor, verifique.");
					return;
				}

				if (objeto.valo_dedu_acres < 0)
				{
					MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", existem lançamentos com valor incorreto ou inferior ou igual a R$ 0,00. Por favor, verifique.");
					return;
				}

				// Stamps the user and time, for example user code 7 becomes "007-" followed by the
				// name passed through Trunca(15), a space and DateTime.Now.
				objeto.usua_responsavel = UsuarioRegistrado.codi_usuario.ToString().PadLeft(3, '0') + "-" +
				                  UsuarioRegistrado.nome_usuario.Trunca(15) +
				                  " " + DateTime.Now;

				ContaPagar.cash_conta_pagar_dedu_acres.Add(objeto);
			}

			MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Lançamentos Efetuados com Sucesso.", CorFundo.Verde);

			try
			{
				SelecaoSucesso(null, null);
			}
			catch { }
		}

		private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
		{
			Close();
		}


		private void Window_Activated(object sender, EventArgs e)
		{
			OpacityMask = null;
			Opacity = 1;
		}

		private void SelecaoAcrescimoDesconto_OnLoaded(object sender, RoutedEventArgs e)
		{
			SelecaoAcrescimoDescontoItem acrescimoDescontoItem;
			if (novoAcrescimoDescontoButton.Visibility == Visibility.Visible)
				novoAcrescimoDescontoButton.Focus();
			else
				cancelarButton.Focus();

			if (ContaPagar.cash_conta_pagar_dedu_acres.Count > 0)
			{
				foreach (cash_conta_pagar_dedu_acres acrescimoDesconto in ContaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == TipoJanela.ToString()))
				{
					// An existing item is read-only when the account's situ_conta is "LIQUIDADA".
					// Its number comes from its position in the full list of both types, so the
					// numbers shown may have gaps.
					acrescimoDescontoItem = new SelecaoAcrescimoDescontoItem(acrescimoDesconto, ContaPagar.situ_conta.Equals("LIQUIDADA"), ContaPagar.cash_conta_pagar_dedu_acres.ToList().IndexOf(acrescimoDesconto));
					lancamentosPanel.Children.Add(acrescimoDescontoItem);
					acrescimoDescontoItem.excluirButton.Click += (o, args) => ExcluirItem();
					// LostFocus is a routed event, so leaving any field inside the row refreshes
					// the totals with the edited value.
					acrescimoDescontoItem.LostFocus += (o, args) => AtualizaTotais();
				}
				AtualizaTotais();
			}

		}

		private void AtualizaTotais()
		{
			valorBrutoLabel.Content         = $"{ContaPagar.valo_documento:c}";
			// Nets the document value with additions minus deductions. For example, 100.00 + 5.00
			// − 20.00 gives 85.00. The button to add adjustments is hidden when the result is
			// exactly zero.
			decimal? totalAcrescimos        = AcrescimoDescontos?.Where(p => p.tipo_dedu_acres == "A").Sum(p => p.valo_dedu_acres) ?? 0;
			decimal? totalDescontos         = AcrescimoDescontos?.Where(p => p.tipo_dedu_acres == "D").Sum(p => p.valo_dedu_acres) ?? 0;
			valorAcrescimosLabel.Content    = $"{totalAcrescimos:c}";
			valorDescontosLabel.Content     = $"{totalDescontos:c}";
			valorLiquidoLabel.Content       = $"{ContaPagar.valo_documento + totalAcrescimos - totalDescontos:c}";
			novoAcrescimoDescontoButton.Visibility = ContaPagar.valo_documento + totalAcrescimos - totalDescontos == 0 ? Visibility.Collapsed : Visibility.Visible;
		}

		private void ExcluirItem()
		{
			SelecaoAcrescimoDescontoItem acrescimoDescontoItem = null;
			// Rows are matched by the GreenYellow background that the row's GotFocus handler sets.
			// Clicking a row's delete button focuses that row first, so it is the row that gets
			// removed.
			foreach (SelecaoAcrescimoDescontoItem item in lancamentosPanel.Children)
			{
				if (item.Background == Brushes.GreenYellow)
				{
					AcrescimoDescontos.Remove(item.AcrescimoDesconto);
					acrescimoDescontoItem = item;
				}
			}

			if (acrescimoDescontoItem != null)
			{
				lancamentosPanel.Children.Remove(acrescimoDescontoItem);
				novoAcrescimoDescontoButton.Focus();
				AtualizaTotais();
			}
		}

		private void novoAcrescimoDescontoButton_Click(object sender, RoutedEventArgs e)
		{
			AtualizaTotais();

			cash_conta_pagar_dedu_acres novoItem = new cash_conta_pagar_dedu_acres();
			novoItem.tipo_dedu_acres = TipoJanela.ToString();
			novoItem.data_dedu_acres = DateTime.Today;
			novoItem.desc_dedu_acres = novoItem.tipo_dedu_acres == "D" ? "DESCONTO FINANCEIRO" : "ACRÉSCIMO FINANCEIRO";
			novoItem.valo_dedu_acres = 0;

			AcrescimoDescontos.Add(novoItem);

			// A new row is always editable and is numbered after the rows already in the panel.
			SelecaoAcrescimoDescontoItem acrescimoDescontoItem = new SelecaoAcrescimoDescontoItem(novoItem, false, lancamentosPanel.Children.Count);
			lancamentosPanel.Children.Add(acrescimoDescontoItem);
			acrescimoDescontoItem.excluirButton.Click += (o, args) => ExcluirItem();
			acrescimoDescontoItem.LostFocus += (o, args) => AtualizaTotais();

			novoAcrescimoDescontoButton.Focus();

			// Simulated Tab presses move focus forward from the add button. For example, with 3
			// rows the count is 1 + 2×3 = 7.
			int tabs = (1 + ((lancamentosPanel.Children.Count - 1) * 3));
			for (int i = 0; i < tabs; i++)
				MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
		}


	}
}
