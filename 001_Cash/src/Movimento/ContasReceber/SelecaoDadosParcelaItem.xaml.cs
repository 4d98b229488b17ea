/*
 * Dialog that collects the extra data for one receivable installment, such as card brand,
 * financial institution, billing portfolio or cheque details, depending on a numeric modality
 * code. The constructor dims the owner window, fills the combo boxes and collapses the panels that
 * do not apply to that modality. Confirmation validates only the panels left visible and stops at
 * the first failure. The closing handler restores the owner's opacity, and callers read
 * SelecionadoComSucesso and the controls once the dialog has closed.
 */
using Cash.Cadastro.BandeiraCartao;
using Cash.Cadastro.CarteiraCobranca;
using Cash.Cadastro.InstituicaoFinanceira;
using Cash.Cadastro.Financeiro.StatusCheque;
using Cash.Utilitarios;
using MouseKeyboardLibrary;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasReceber
{
	public partial class SelecaoDadosParcelaItem : Window
	{
		public short Modalidade;

		/// <summary>
		/// Owner must be assigned before it is dimmed, and the dimming is undone in
		/// SelecaoDadosParcelaItem_OnClosing. Mouse.OverrideCursor = null clears any
		/// application-wide cursor override so the normal cursor shows in the dialog.
		/// </summary>
		public SelecaoDadosParcelaItem(short modalidade, Window owner, bool exigeCarteiraCobranca = false)
		{
			Owner = owner;
			Owner.OpacityMask = System.Windows.Media.Brushes.Black;
			Owner.Opacity = 0.4;

			Modalidade = modalidade;
			Mouse.OverrideCursor = null;
			DataContext = this;
			
			InitializeComponent();

			// The portfolio list is loaded here only on request, but modality 6 loads it again
			// below whatever this flag is.
			if (exigeCarteiraCobranca)
			{
				carteiraComboBox.ItemsSource = new Utilitarios.CarteiraCobrancaItem().ListaItens;
			}

			switch (modalidade)
			{
				// Both codes are handled as debit card; the institution filter uses modality 2 for
				// either one.
				case 2:
				case 19:
					dadosChequeStackPanel.Visibility = Visibility.Collapsed;
					carteiraCobrancaStackPanel.Visibility = exigeCarteiraCobranca ? Visibility.Visible : Visibility.Collapsed;
					tituloLabel.Content += " do Cartão de Débito";
					bandeiraComboBox.ItemsSource = new Utilitarios.BandeirasCartaoItem().ListaItens;
					// The institution list is filled only when the company parameter is "S". If
					// the list ends up with zero or one entry, the panel is hidden, and with one
					// entry that entry stays selected through index 0.
					if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_VINCULA_MEIO_DE_PAGAMENTO_COM_INSTITUICAO_FINANCEIRA_SN) == "S")
						instituicaoFinanceiraComboBox.ItemsSource = new InstituicaoFinanceiraItem(p => p.nume_modalidade == 2 && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).ListaItens;
					instituicaoFinanceiraComboBox.SelectedIndex = 0;
					if (instituicaoFinanceiraComboBox.Items.Count < 2)
					{
						instituicaoFinanceiraStackPanel.Visibility = Visibility.Collapsed;
					}
					break;
				// Both codes are handled as credit card, and institutions are filtered by modality
				// 3.
				case 3:
				case 20:
					dadosChequeStackPanel.Visibility = Visibility.Collapsed;
					carteiraCobrancaStackPanel.Visibility = exigeCarteiraCobranca ? Visibility.Visible : Visibility.Collapsed;
					tituloLabel.Content += " do Cartão de Crédito";
					bandeiraComboBox.ItemsSource = new Utilitarios.BandeirasCartaoItem().ListaItens;
					if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_VINCULA_MEIO_DE_PAGAMENTO_COM_INSTITUICAO_FINANCEIRA_SN) == "S")
						instituicaoFinanceiraComboBox.ItemsSource = new InstituicaoFinanceiraItem(p => p.nume_modalidade == 3 && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).ListaItens;
					instituicaoFinanceiraComboBox.SelectedIndex = 0;
					if (instituicaoFinanceiraComboBox.Items.Count < 2)
					{
						instituicaoFinanceiraStackPanel.Visibility = Visibility.Collapsed;
					}
					break;
				case 4:
				case 5:
					tituloLabel.Content += " do Cheque Recebido";
					bandeiraCartaoStackPanel.Visibility = instituicaoFinanceiraStackPanel.Visibility = carteiraCobrancaStackPanel.Visibility = Visibility.Collapsed;
					// Setting index 0 raises TipoEmitenteComboBox_OnSelectionChanged, which shows
					// either the CPF or the CNPJ field before the user types.
					tipoEmitenteComboBox.SelectedIndex = 0;

					// Only cheque statuses flagged stat_visivel_venda are offered.
					statusChequeComboBox.ItemsSource = new Utilitarios.StatusChequeItem(p => p.stat_visivel_venda).ListaItens;
					statusChequeComboBox.SelectedIndex = 0;
					break;
				// The portfolio panel is not collapsed here, so for this modality its visibility
				// comes from the markup and confirmation may require a portfolio.
				case 6:
					instituicaoFinanceiraStackPanel.Visibility = bandeiraCartaoStackPanel.Visibility = dadosChequeStackPanel.Visibility = Visibility.Collapsed;
					tituloLabel.Content += " da Conta a Receber";

					carteiraComboBox.ItemsSource = new Utilitarios.CarteiraCobrancaItem().ListaItens;
					break;
			}

			// Three simulated Tab presses go through the keyboard simulator and move keyboard
			// focus three tab stops forward from wherever it lands after construction.
			KeyboardSimulator.KeyPress(Keys.Tab);
			KeyboardSimulator.KeyPress(Keys.Tab);
			KeyboardSimulator.KeyPress(Keys.Tab);
		}
		/// <summary>
		/// Stays false on cancel, Escape or any failed check; set only after every visible section
		/// has passed validation.
		/// </summary>
		public bool SelecionadoComSucesso = false;

		#region Eventos
		/// <summary>
		/// Escape acts as Cancel and F9 as Confirm. Both handlers ignore their arguments, so
		/// passing nulls is harmless.
		/// </summary>
		private void PopupPesquisaComposta_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				e.Handled = true;
				cancelarButton_Click(null, null);
			}
			else if (e.Key == Key.F9)
			{
				confirmarButton_Click(null, null);
				e.Handled = true;
			}
		}

		private void cancelarButton_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Restores only Opacity on the owner. This handler runs for every way the dialog can
		/// close.
		/// </summary>
		private void SelecaoDadosParcelaItem_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (Owner != null) Owner.Opacity = 1;
		}

		private void confirmarButton_Click(object sender, RoutedEventArgs e)
		{
			// Each check applies only while its panel is visible, so hidden sections never block
			// confirmation. On the first failure the user is alerted by name, focus moves to the
			// offending control and the method returns without closing.
			if (bandeiraCartaoStackPanel.Visibility == Visibility.Visible)
			{
				if (bandeiraComboBox.SelectedIndex < 0)
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", por favor informe corretamente a Bandeira do Cartão.", CorFundo.Vermelho);

					bandeiraComboBox.Focus();
					return;
				}
			}

			if (carteiraCobrancaStackPanel.Visibility == Visibility.Visible)
			{
				if (carteiraComboBox.SelectedIndex < 0)
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", por favor informe corretamente a Carteira de Cobrança.", CorFundo.Vermelho);

					carteiraComboBox.Focus();
					return;
				}
			}

			if (dadosChequeStackPanel.Visibility == Visibility.Visible)
			{
				if (bancoComboBox.SelectedIndex < 0)
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", por favor informe corretamente o Banco.", CorFundo.Vermelho);

					bancoComboBox.Focus();
					return;
				}

				if (string.IsNullOrWhiteSpace(agenciaTextBox.Text))
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a agência deve ser preenchida.", CorFundo.Vermelho);

					agenciaTextBox.Focus();
					return;
				}
				if (string.IsNullOrWhiteSpace(contaCorrenteTextBox.Text))
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a conta corrente deve ser preenchida.", CorFundo.Vermelho);

					contaCorrenteTextBox.Focus();
					return;
				}
				if (string.IsNullOrWhiteSpace(numeroChequeTextBox.Text))
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O número do cheque deve ser preenchido.", CorFundo.Vermelho);

					numeroChequeTextBox.Focus();
					return;
				}
				// The required check for CNPJ or CPF applies only to whichever field the emitter
				// type has made visible.
				if (cnpjTextBox.Visibility == Visibility.Visible && string.IsNullOrWhiteSpace(cnpjTextBox.Text))
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O CNPJ deve ser preenchido.", CorFundo.Vermelho);

					cnpjTextBox.Focus();
					return;
				}
				if (cpfTextBox.Visibility == Visibility.Visible && string.IsNullOrWhiteSpace(cpfTextBox.Text))
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O CPF deve ser preenchido.", CorFundo.Vermelho);

					cpfTextBox.Focus();
					return;
				}
				// Punctuation is removed before validation, so "12.345.678/0001-90" is checked as
				// "12345678000190". This runs even when the field is hidden, but switching the
				// emitter type to "F" empties it, so an empty value skips the check.
				var cnpj = cnpjTextBox.Text.Replace(".", "").Replace("/", "").Replace("-", "");
			
				if (!string.IsNullOrWhiteSpace(cnpj))
				{
					var validaCNPJ = new ValidaCNPJ();
					var resultado = validaCNPJ.Validate(cnpj, System.Globalization.CultureInfo.CurrentCulture);
					// Any result other than ValidResult is treated as invalid.
					if (resultado != System.Windows.Controls.ValidationResult.ValidResult)
					{
						MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", CNPJ inválido.", CorFundo.Vermelho);

						cnpjTextBox.Focus();
						return;
					}
				}

				// Dots and dashes are removed the same way, and an empty CPF is skipped.
				var cpf = cpfTextBox.Text.Replace(".", "").Replace("-", "");
				
				if (!string.IsNullOrWhiteSpace(cpf))
				{
					var validaCPF = new ValidaCPF();
					var resultado = validaCPF.Validate(cpf, System.Globalization.CultureInfo.CurrentCulture);
					if (resultado != System.Windows.Controls.ValidationResult.ValidResult)
					{
						MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", CPF inválido.", CorFundo.Vermelho);

						cpfTextBox.Focus();
						return;
					}
				}

				if (statusChequeStackPanel.Visibility == Visibility.Visible)
				{
					if (statusChequeComboBox.SelectedIndex < 0)
					{
						MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", status de cheque inválido.", CorFundo.Vermelho);

						statusChequeComboBox.Focus();
						return;
					}
				}
			}
			// Reached only after every visible section passes. The flag is set before Close, so
			// the caller sees true once the dialog returns.
			SelecionadoComSucesso = true;
			Close();
		}

		/// <summary>
		/// "F" shows CPF and "J" shows CNPJ. Any other value leaves the fields as they are.
		/// Clearing the field being hidden stops stale text from reaching the CNPJ and CPF
		/// validation on confirm.
		/// </summary>
		private void TipoEmitenteComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{

			if (tipoEmitenteComboBox.SelectedValue == null)
				return;

			switch (tipoEmitenteComboBox.SelectedValue.ToString())
			{
				case "F":
					cnpjTextBox.Text = "";
					cnpjTextBox.Visibility = cnpjLabel.Visibility = Visibility.Collapsed;
					cpfTextBox.Visibility = cpfLabel.Visibility = Visibility.Visible;
					break;
				case "J":
					cpfTextBox.Text = "";
					cpfTextBox.Visibility = cpfLabel.Visibility = Visibility.Collapsed;
					cnpjTextBox.Visibility = cnpjLabel.Visibility = Visibility.Visible;
					break;
			}
		}

		/// <summary>
		/// Opens the status list as a modal popup, passing statusChequeComboBox and the
		/// StatusChequeItem type to ListaBaseTela. Because this is itself a Window,
		/// Window.GetWindow(this) returns this dialog as the popup's owner.
		/// </summary>
		private void StatusPesquisaButton_OnClick(object sender, RoutedEventArgs e)
		{
			var ListaStatusCheque = new ListaStatusCheque { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = statusChequeComboBox, TipoComboBoxItem = typeof(StatusChequeItem) } };
			new Popup(ListaStatusCheque, Window.GetWindow(this)).ShowDialog();
		}

		/// <summary>
		/// Same pattern for billing portfolios, passing carteiraComboBox.
		/// </summary>
		private void CarteiraPesquisaButton_OnClick(object sender, RoutedEventArgs e)
		{
			var listaCarteiraCobranca = new ListaCarteiraCobranca ( ) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = carteiraComboBox, TipoComboBoxItem = typeof(CarteiraCobrancaItem) } };
			new Popup(listaCarteiraCobranca, Window.GetWindow(this)).ShowDialog();
		}

		/// <summary>
		/// Same pattern for card brands, passing bandeiraComboBox.
		/// </summary>
		private void BandeiraCartaoPesquisaButton_Click(object sender, RoutedEventArgs e)
		{
			var listaBandeiraCartao = new ListaBandeiraCartao() { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = bandeiraComboBox, TipoComboBoxItem = typeof(BandeirasCartaoItem) } };
			new Popup(listaBandeiraCartao, Window.GetWindow(this)).ShowDialog();
		}

		/// <summary>
		/// Reapplies the emitter-type toggle whenever the bank field gains focus, so CPF and CNPJ
		/// visibility matches the current selection.
		/// </summary>
		private void bancoComboBox_GotFocus(object sender, RoutedEventArgs e)
		{
			TipoEmitenteComboBox_OnSelectionChanged(null, null);
		}

		/// <summary>
		/// Same popup pattern for financial institutions. The full list screen is opened here, not
		/// the modality-filtered list loaded in the constructor.
		/// </summary>
		private void instituicaoFinanceiraPesquisaButton_Click(object sender, RoutedEventArgs e)
		{
			var listaInstituicaoFinanceira = new ListaInstituicaoFinanceira() { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = instituicaoFinanceiraComboBox, TipoComboBoxItem = typeof(InstituicaoFinanceiraItem) } };
			new Popup(listaInstituicaoFinanceira, Window.GetWindow(this)).ShowDialog();
		}
		#endregion
	}
}
