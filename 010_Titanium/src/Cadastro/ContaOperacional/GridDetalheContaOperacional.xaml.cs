/*
 * Edits one operational account in a four-level chart, whose code joins the first, second, third
 * (padded to two digits) and fourth (padded to four) level numbers. The constructor binds the
 * control to the context's account set and keeps its default collection view. The host adds rows
 * through InicializaNovo and calls AntesDeGravar and DepoisDeGravar around saving. While a row is
 * being added, each chosen level refills the next level's combo from the accounts below it and
 * switches between picking an existing parent and typing a new one; choosing a third level numbers
 * the new fourth-level account and its reduced code. For existing rows, Loaded locks the level
 * controls and hides the panels for empty levels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.ContaOperacional
{
	/// <summary>
	/// Interaction logic for ContaOperacional.xaml
	/// </summary>
	public partial class GridDetalheContaOperacional : UserControl, IDetalheGrid
	{
		/// <summary>
		/// Per instance, so each control keeps the view set by its own constructor; ViewAtual and
		/// the handlers see that view.
		/// </summary>
		private BindingListCollectionView View;
		/// <summary>
		/// Kept so AntesDeGravar and the third-level handler can read every account in the set, not
		/// only the view's current row.
		/// </summary>
		private readonly TitaniumEntidades Contexto;
		public UIElement PrimeiroCampo
		{
			get { return primeiroNivelComboBox; }
		}

		public Enum PermissaoTela
		{
			get { return Permissoes.Titanium_Cadastro_ContaOperacionalTL; }
		}

		public List<string> ErrosValidacao { get; set; }

		public BindingListCollectionView ViewAtual
		{
			get { return View; }
		}

		public Panel ContainerCampos
		{
			get { return camposGrid; }
		}
		
		/// <summary>
		/// DataContext is set before InitializeComponent, so bindings built there already find the
		/// account set. View is read only afterwards, so handlers raised during InitializeComponent
		/// see it as null and return early.
		/// </summary>
		public GridDetalheContaOperacional(TitaniumEntidades contexto)
		{
			DataContext = contexto.cash_conta_operacional;
			Contexto = contexto;
			ErrosValidacao = new List<string>();
			InitializeComponent();
			View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(DataContext);
		}

		private void GridDetalheContaOperacional_OnLoaded(object sender, RoutedEventArgs e)
		{
			// When accounting is not in use, the accounting fields are collapsed.
			if (!Login.UtilizaContabilidade)
				contabilidadeStackPanel.Visibility = Visibility.Collapsed;
			var contaAtual = View.CurrentItem as cash_conta_operacional;
			// The first-level combo lists top-level accounts: a first-level number is set and
			// there is no second level.
			primeiroNivelComboBox.ItemsSource = new ItensContaOperacional(
										p => !p.nume_nivel_primeiro.EstaNuloOuZero() && p.nume_nivel_segundo.EstaNuloOuZero(),
										1).ListaItens;
			// The second and third combos are scoped to the current row's ancestry: accounts under
			// the same first level, and third-level titles (fourth level 0) under the same first
			// and second.
			if (contaAtual != null)
			{
				segundoNivelComboBox.ItemsSource = new ItensContaOperacional(
					p => p.nume_nivel_primeiro == contaAtual.nume_nivel_primeiro &&
						 !p.nume_nivel_segundo.EstaNuloOuZero() && p.nume_nivel_terceiro.EstaNuloOuZero(),
					2).ListaItens;
				terceiroNivelComboBox.ItemsSource = new ItensContaOperacional(
					p => p.nume_nivel_primeiro == contaAtual.nume_nivel_primeiro &&
						 p.nume_nivel_segundo == contaAtual.nume_nivel_segundo &&
						 !p.nume_nivel_terceiro.EstaNuloOuZero() && p.nume_nivel_quarto == 0,
					3).ListaItens;
			}
			// Replacing ItemsSource can drop the current selection, so the selected cost centre is
			// saved before the refill and restored after it.
			var objeto = centroCustoComboBox.SelectedValue;
			centroCustoComboBox.ItemsSource = new CentroDeCustosItem(p => p.codi_centro_custo != 0, "Nenhum").ListaItens;
			centroCustoComboBox.SelectedValue = objeto;
			// When editing an existing row, its place in the chart can't change, so the level
			// combos and radio buttons are disabled and the new-name boxes are hidden.
			if (!View.IsAddingNew)
			{
				primeiroNivelComboBox.IsEnabled = segundoNivelComboBox.IsEnabled = terceiroNivelComboBox.IsEnabled = false;
				existenteTerceiroRadioButton.IsEnabled = novoTerceiroRadioButton.IsEnabled = false;
				nomeSegundoTextBox.Visibility = nomeTerceiroTextBox.Visibility = Visibility.Collapsed;
				// Pickers are hidden by depth: a first-level account hides all three, a
				// second-level one keeps only the first, a third-level one keeps the first and
				// second, and a fourth-level one keeps all.
				if ((View.CurrentItem as cash_conta_operacional).nume_nivel_segundo.EstaNuloOuZero())
				{
					primeiroNivelStackPanel.Visibility = Visibility.Collapsed;
					segundoNivelStackPanel.Visibility = Visibility.Collapsed;
				}
				if ((View.CurrentItem as cash_conta_operacional).nume_nivel_terceiro.EstaNuloOuZero())
				{
					segundoNivelStackPanel.Visibility = Visibility.Collapsed;
					terceiroNivelStackPanel.Visibility = Visibility.Collapsed;
				}
				if((View.CurrentItem as cash_conta_operacional).nume_nivel_quarto == 0)
					terceiroNivelStackPanel.Visibility = Visibility.Collapsed;
				// The code label joins only the levels that are set; e.g. levels 3, 1, 5 and 7
				// give "3.1.05.0007".
				if (!contaAtual.nume_nivel_primeiro.EstaNuloOuZero())
					codigoContaLabel.Content = contaAtual.nume_nivel_primeiro;
				if (!contaAtual.nume_nivel_segundo.EstaNuloOuZero())
					codigoContaLabel.Content += "." + contaAtual.nume_nivel_segundo;
				if (!contaAtual.nume_nivel_terceiro.EstaNuloOuZero())
					codigoContaLabel.Content += "." + contaAtual.nume_nivel_terceiro.ToString().PadLeft(2, '0');
				if (contaAtual.nume_nivel_quarto != 0)
					codigoContaLabel.Content += "." + contaAtual.nume_nivel_quarto.ToString().PadLeft(4, '0');
				// Without a fourth level, the analytic and fixed/variable panels are hidden;
				// otherwise any tipo_fixa_variavel other than "F" shows as variable.
				if (contaAtual.nume_nivel_quarto == 0)
					contaAnaliticaStackPanel.Visibility = TipoFixaVariavelStackPanel.Visibility = Visibility.Collapsed;
				else
				{
					TipoVariavelRadioButton.IsChecked = contaAtual.tipo_fixa_variavel != "F";
					TipoFixaRadioButton.IsChecked = contaAtual.tipo_fixa_variavel == "F";
				}
			}
			else
			{
				// When adding, the second- and third-level new/existing choices stay disabled
				// until a level above is chosen, and the new row defaults to variable.
				existenteSegundoRadioButton.IsEnabled = novoSegundoRadioButton.IsEnabled = false;
				existenteTerceiroRadioButton.IsEnabled = novoTerceiroRadioButton.IsEnabled = false;
				TipoVariavelRadioButton.IsChecked = true;
			}
		}

		public void InicializaNovo(object itemPrevio)
		{
			// AddNew puts the view into IsAddingNew, which the handlers below check to tell adding
			// from editing. The new row gets first level 0, cost centre 0, the logged-in company
			// and active status.
			var novaContaOperacional = (cash_conta_operacional) View.AddNew();
			novaContaOperacional.nume_nivel_primeiro = 0;
			novaContaOperacional.codi_centro_custo_padrao = 0;
			novaContaOperacional.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
			novaContaOperacional.esta_inativo = false;
		}

		public bool AntesDeGravar()
		{
			// A new second or third level takes its number here (a fourth has it from the third level's
			// combo); each new account takes its extended code and its first level's nature.
			if (View.IsAddingNew)
				new GerenciadorContaOperacional(Contexto.cash_conta_operacional.ToList()).CompletaNovaConta(View.CurrentItem as cash_conta_operacional,
					(short) (novoSegundoRadioButton.IsChecked == true ? 2 : novoTerceiroRadioButton.IsChecked == true ? 3 : 4));
			// Always lets the save go on; an edited existing row is not changed here.
			return true;
		}

		public bool DepoisDeGravar(bool isInsercao, object item)
		{
			// After saving an account with no fourth level, an Escape key press is simulated; rows
			// that have a fourth level skip it.
			var conta = View.CurrentItem as cash_conta_operacional;
			if (conta.nume_nivel_quarto == 0)
				MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
			return true;
		}

		public bool AoCancelar()
		{
			return true;
		}

		public bool AoAlterarOuIncluir()
		{
			// Re-disables the new/existing level choices when an existing row enters edit, so its
			// place in the chart stays fixed.
			if (!View.IsAddingNew)
			{
				existenteSegundoRadioButton.IsEnabled = novoSegundoRadioButton.IsEnabled = false;
				existenteTerceiroRadioButton.IsEnabled = novoTerceiroRadioButton.IsEnabled = false;
			}
			return true;
		}

		public void AlteracaoEncerrada()
		{
		}
		
		/// <summary>
		/// A new second-level account has no third or fourth level, so the second combo and
		/// everything below it are hidden, and the name box is shown and focused.
		/// </summary>
		private void NovoSegundoRadioButton_OnChecked(object sender, RoutedEventArgs e)
		{
			// Returns when the combo doesn't exist yet, which can happen while InitializeComponent
			// is still building the tree and raises Checked.
			if (segundoNivelComboBox == null)
				return;
			segundoNivelComboBox.Visibility = terceiroNivelStackPanel.Visibility = contaAnaliticaStackPanel.Visibility = TipoFixaVariavelStackPanel.Visibility = Visibility.Collapsed;
			if (View.IsAddingNew)
				tituloContaStackPanel.Visibility = Visibility.Collapsed;
			nomeSegundoTextBox.Visibility = Visibility.Visible;
			nomeSegundoTextBox.Focus();
		}

		private void ExistenteSegundoRadioButton_OnChecked(object sender, RoutedEventArgs e)
		{
			if (segundoNivelComboBox == null)
				return;
			// Switching back to an existing second level restores the combo and the lower panels
			// that NovoSegundoRadioButton_OnChecked hid.
			nomeSegundoTextBox.Visibility = Visibility.Collapsed;
			segundoNivelComboBox.Visibility = contaAnaliticaStackPanel.Visibility = TipoFixaVariavelStackPanel.Visibility = Visibility.Visible;
			segundoNivelComboBox.IsEnabled = true;
		}

		private void NovoTerceiroRadioButton_OnChecked(object sender, RoutedEventArgs e)
		{
			if (terceiroNivelComboBox == null)
				return;
			// A new third level is a title account, so the third combo and the fourth-level panels
			// are hidden.
			terceiroNivelComboBox.Visibility = contaAnaliticaStackPanel.Visibility = TipoFixaVariavelStackPanel.Visibility = novaContaStackPanel.Visibility = Visibility.Collapsed;
			if (View.IsAddingNew)
				tituloContaStackPanel.Visibility = Visibility.Collapsed;
			var contaAtual = (View.CurrentItem as cash_conta_operacional);
			// The row's third number is cleared to null for numbering on save, its fourth is set
			// to 0, and the label is reset to the first two levels.
			contaAtual.nume_nivel_terceiro = null;
			contaAtual.nume_nivel_quarto = 0;
			if (!contaAtual.nume_nivel_primeiro.EstaNuloOuZero())
				codigoContaLabel.Content = contaAtual.nume_nivel_primeiro;
			if (!contaAtual.nume_nivel_segundo.EstaNuloOuZero())
				codigoContaLabel.Content += "." + contaAtual.nume_nivel_segundo;
			nomeTerceiroTextBox.Visibility = Visibility.Visible;
			nomeTerceiroTextBox.Focus();
		}

		private void existenteTerceiroRadioButton_Checked(object sender, RoutedEventArgs e)
		{
			if (terceiroNivelComboBox == null)
				return;
			// Restores the third combo and the panels hidden when a new third level was chosen.
			nomeTerceiroTextBox.Visibility = Visibility.Collapsed;
			tituloContaStackPanel.Visibility = terceiroNivelComboBox.Visibility = contaAnaliticaStackPanel.Visibility = TipoFixaVariavelStackPanel.Visibility = Visibility.Visible;
		}

		/// <summary>
		/// Opens the cost-centre list as a modal popup and gives it centroCustoComboBox as the
		/// combo that receives the search result, with items of type CentroDeCustosItem.
		/// </summary>
		private void CentroDeCustosPesquisaButton_OnClick(object sender, RoutedEventArgs e)
		{
			Titanium.Cadastro.CentroDeCustos.ListaCentroDeCustos centros = new Titanium.Cadastro.CentroDeCustos.ListaCentroDeCustos();
			centros.ListaBaseTela.AbertaComoPopup = true;
			centros.ListaBaseTela.ComboBoxRetornoPesquisa = centroCustoComboBox;
			centros.ListaBaseTela.TipoComboBoxItem = typeof (CentroDeCustosItem);
			Popup telaConta = new Popup(centros, Window.GetWindow(this));
			telaConta.ShowDialog();
		}

		private void primeiroNivelComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// View is null until the constructor's last line, so selection changes raised while
			// the XAML loads are ignored; edits of existing rows are ignored as well.
			if (View == null) return;
			if (!View.IsAddingNew)
				return;
			var conta = View.CurrentItem as cash_conta_operacional;
			if (conta == null || primeiroNivelComboBox.SelectedValue == null)
				return;
			// A selection that doesn't parse as a short leaves codigoPrimeiroNivel at 0.
			short.TryParse(primeiroNivelComboBox.SelectedValue.ToString(), out var codigoPrimeiroNivel);
			segundoNivelComboBox.ItemsSource = new ItensContaOperacional(
				p => p.nume_nivel_primeiro == codigoPrimeiroNivel &&
					 !p.nume_nivel_segundo.EstaNuloOuZero() && p.nume_nivel_terceiro.EstaNuloOuZero(),
				2).ListaItens;
			// With no second-level accounts under this first level, only a new one can be made, so
			// the new option is forced and the existing one disabled; otherwise existing is
			// selected by default.
			if (segundoNivelComboBox.Items.Count == 0)
			{
				novoSegundoRadioButton.IsChecked = true;
				existenteSegundoRadioButton.IsEnabled = false;
				segundoNivelComboBox.Visibility = Visibility.Collapsed;
				nomeSegundoTextBox.Visibility = Visibility.Visible;
			}
			else
			{
				novoSegundoRadioButton.IsEnabled = true;
				existenteSegundoRadioButton.IsEnabled = true;
				existenteSegundoRadioButton.IsChecked = true;
				segundoNivelComboBox.Visibility = Visibility.Visible;
				nomeSegundoTextBox.Visibility = Visibility.Collapsed;
			}
			// Rebuilds the code label from the values the row holds now; a third level of -1 is
			// also left out.
			if (!conta.nume_nivel_primeiro.EstaNuloOuZero())
			{
				codigoContaLabel.Content = conta.nume_nivel_primeiro;
			}
			if (!conta.nume_nivel_segundo.EstaNuloOuZero())
			{
				codigoContaLabel.Content += "." + conta.nume_nivel_segundo;
			}
			if (!conta.nume_nivel_terceiro.EstaNuloOuZero() && conta.nume_nivel_terceiro != null && conta.nume_nivel_terceiro != -1)
			{
				codigoContaLabel.Content += "." + conta.nume_nivel_terceiro.ToString().PadLeft(2, '0');
			}
			if (conta.nume_nivel_quarto != 0)
			{
				codigoContaLabel.Content += "." + conta.nume_nivel_quarto.ToString().PadLeft(4, '0');
			}
		}
		
		private static short? TrazNumeroSegundoNivel(cash_conta_operacional p) => p.nume_nivel_segundo;
		private static short? TrazNumeroTerceiroNivel(cash_conta_operacional p) => p.nume_nivel_terceiro;

		/// <summary>
		/// SourceUpdated runs after the binding has written the chosen second level into the row,
		/// so the third-level filter reads the row's own levels.
		/// </summary>
		private void SegundoNivelComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
		{
			if (View == null) return;
			if (!View.IsAddingNew)
				return;
			var contaAtual = View.CurrentItem as cash_conta_operacional;
			if (contaAtual == null || segundoNivelComboBox.SelectedValue == null)
				return;
			short.TryParse(segundoNivelComboBox.SelectedValue.ToString(), out var codigosegundoNivel);
			terceiroNivelComboBox.ItemsSource = new ItensContaOperacional(
				p => p.nume_nivel_primeiro == contaAtual.nume_nivel_primeiro &&
					 p.nume_nivel_segundo == contaAtual.nume_nivel_segundo &&
					 !p.nume_nivel_terceiro.EstaNuloOuZero() && p.nume_nivel_quarto == 0,
				3).ListaItens;
			// The same rule as for the second level: with no third-level titles under this parent,
			// a new third level is forced; otherwise the existing option is selected.
			if (terceiroNivelComboBox.Items.Count == 0)
			{
				novoTerceiroRadioButton.IsChecked = true;
				existenteTerceiroRadioButton.IsEnabled = false;
				terceiroNivelComboBox.Visibility = Visibility.Collapsed;
				nomeTerceiroTextBox.Visibility = Visibility.Visible;
			}
			else
			{
				novoTerceiroRadioButton.IsEnabled = true;
				existenteTerceiroRadioButton.IsEnabled = true;
				existenteTerceiroRadioButton.IsChecked = true;
				terceiroNivelComboBox.Visibility = Visibility.Visible;
				nomeTerceiroTextBox.Visibility = Visibility.Collapsed;
			}

			if (!contaAtual.nume_nivel_primeiro.EstaNuloOuZero())
			{
				codigoContaLabel.Content = contaAtual.nume_nivel_primeiro;
			}
			if (!contaAtual.nume_nivel_segundo.EstaNuloOuZero())
			{
				codigoContaLabel.Content += "." + contaAtual.nume_nivel_segundo;
			}
			if (!contaAtual.nume_nivel_terceiro.EstaNuloOuZero() && contaAtual.nume_nivel_terceiro != null && contaAtual.nume_nivel_terceiro != -1)
			{
				codigoContaLabel.Content += "." + contaAtual.nume_nivel_terceiro.ToString().PadLeft(2, '0');
			}
			if (contaAtual.nume_nivel_quarto != 0)
			{
				codigoContaLabel.Content += "." + contaAtual.nume_nivel_quarto.ToString().PadLeft(4, '0');
			}
		}

		private void TerceiroNivelComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
		{
			if (View == null) return;
			if (!View.IsAddingNew)
				return;
			var contaAtual = View.CurrentItem as cash_conta_operacional;
			if (contaAtual == null || terceiroNivelComboBox.SelectedValue == null)
				return;
			novaContaStackPanel.Visibility = Visibility.Visible;
			// The next fourth-level number is one past the highest among accounts that share the
			// row's first three levels; e.g. siblings 1 to 6 give 7, shown as ".0007".
			var maiorCodigoQuartoNivel = Contexto.cash_conta_operacional.Where(p =>
					 p.nume_nivel_primeiro == contaAtual.nume_nivel_primeiro &&
					 p.nume_nivel_segundo == contaAtual.nume_nivel_segundo &&
					 p.nume_nivel_terceiro == contaAtual.nume_nivel_terceiro)
				.Max(p => p.nume_nivel_quarto);
			if (!contaAtual.nume_nivel_primeiro.EstaNuloOuZero())
			{
				codigoContaLabel.Content = contaAtual.nume_nivel_primeiro;
			}
			if (!contaAtual.nume_nivel_segundo.EstaNuloOuZero())
			{
				codigoContaLabel.Content += "." + contaAtual.nume_nivel_segundo;
			}
			if (View.IsAddingNew)
			{
				codigoContaLabel.Content += "." + contaAtual.nume_nivel_terceiro.ToString().PadLeft(2, '0');
				codigoContaLabel.Content += "." + (maiorCodigoQuartoNivel + 1).ToString().PadLeft(4, '0');
				contaAtual.nume_nivel_quarto = (short) (maiorCodigoQuartoNivel + 1);
			}
			
			if (View.IsAddingNew)
			{
				// The reduced code is one past the highest numeric reduced code in the whole set.
				// Codes that don't parse count as 0, so "12", "40" and "X" give "41", and a set
				// with no codes gives "1".
				var contasAnaliticas =
					Contexto.cash_conta_operacional
						.Where(p => !string.IsNullOrEmpty(p.nume_codigo_reduzido))
						.ToList();
				var codigoReduzido = 0;
				var maiorCodigoReduzido = 0;
				foreach (var contaOperacional in contasAnaliticas)
				{
					int.TryParse(contaOperacional.nume_codigo_reduzido, out codigoReduzido);
					if (maiorCodigoReduzido < codigoReduzido)
						maiorCodigoReduzido = codigoReduzido;
				}
				contaAtual.nume_codigo_reduzido = (maiorCodigoReduzido + 1).ToString();
			}
		}

		/// <summary>
		/// The fixed/variable radio buttons write "F" or "V" straight into the current row, which
		/// is the value Loaded reads back.
		/// </summary>
		private void TipoFixaRadioButton_OnChecked(object sender, RoutedEventArgs e)
		{
			var conta = View.CurrentItem as cash_conta_operacional;
			conta.tipo_fixa_variavel = "F";
		}

		private void TipoVariavelRadioButton_OnChecked(object sender, RoutedEventArgs e)
		{
			var conta = View.CurrentItem as cash_conta_operacional;
			conta.tipo_fixa_variavel = "V";
		}
	}
}
