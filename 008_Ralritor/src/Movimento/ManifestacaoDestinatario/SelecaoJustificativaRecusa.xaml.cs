/*
 * Collects a refusal justification for one manifestation record. The text must be non-empty, at
 * least fifteen characters and confirmed through a yes/no prompt before SelecaoSucesso is raised.
 * Success leaves the window open, while cancel closes it directly.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using static Titanium.Controles.MensagemAlerta;
using static Titanium.Login;

namespace Ralritor.Movimento.ManifestacaoDestinatario
{
	/// <summary>
	/// Interaction logic for SelecaoJustificativaRecusa.xaml
	/// </summary>
	public partial class SelecaoJustificativaRecusa : Window
	{
		public RalritorEntidades Contexto;
		public fiscal_manifestacao_destinatario NotaFiscal;
		

		public event EventHandler SelecaoSucesso = delegate { }; //evento para fechamento e recebimento de retorno de popups em formulários

		public SelecaoJustificativaRecusa(fiscal_manifestacao_destinatario notaFiscal, RalritorEntidades contexto)
		{
			NotaFiscal = notaFiscal;
			Contexto = contexto;
			InitializeComponent();
			DataContext = NotaFiscal;
			justificativaTextBox.Focus();
		}

		private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
		{
			// Empty text gets its own message; lengths from 1 to 14 fall through to the next
			// check.
			if (justificativaTextBox.Text.Length == 0)
			{
				MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, é necessário preencher uma justificativa para Operção não Realizada.", CorFundo.Rosa);
				justificativaTextBox.Focus();
			}
			else if (justificativaTextBox.Text.Length < 15)
			{
				MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, a Justificativa deve possuir ao menos 15 caracteres.", CorFundo.Rosa);
				justificativaTextBox.Focus();
			}
			else
			{
				if (Pergunta("Confirma a justificativa da Operação não Realizada ?", CorFundo.Verde, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
				{
					justificativaTextBox.Focus();
					return;
				}
				// The window stays open here; closing is left to the subscriber.
				SelecaoSucesso(null, null);
			}
		}

		private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void SelecaoInformacoesAdicionais_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				e.Handled = true;
				cancelarButton_OnClick(null, null);
			}

			// Escape and F9 are different keys, so at most one branch runs; F9 confirms only while
			// the confirm button is visible.
			if (e.Key == Key.F9)
			{
				e.Handled = true;
				if (confirmarButton.Visibility == Visibility.Visible)
					confirmarButton_OnClick(null, null);
			}
		}

		private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
		{
 
			double screenWidth = SystemParameters.PrimaryScreenWidth;
			double screenHeight = SystemParameters.PrimaryScreenHeight;
 
			// Centers horizontally on the primary screen and puts the top at 10% of its height;
			// for example, a 1920x1080 screen and a 600-wide window give Left 660 and Top 108.
			Left = screenWidth / 2 - Width / 2;
			Top = screenHeight * 0.1;
		}
	}
}
