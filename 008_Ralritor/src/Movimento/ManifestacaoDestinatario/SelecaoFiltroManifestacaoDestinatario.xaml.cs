/*
 * Shows a filter dialog for a date range and a manifestation value, and keeps these in static
 * fields so the last choice carries over to later instances. Confirming parses and checks both
 * dates, then raises SelecaoSucesso and hides the window. Callers read SelecionadoComSucesso and
 * the static values afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Movimento.ManifestacaoDestinatario
{
	/// <summary>
	/// Interaction logic for SelecaoFiltroManifestacaoDestinatario.xaml
	/// </summary>
	public partial class SelecaoFiltroManifestacaoDestinatario : Window, INotifyPropertyChanged, IPesquisaComposta
	{
		/// <summary>
		/// The storage is static and shared by every instance; the properties below only wrap these
		/// fields.
		/// </summary>
		public static DateTime DataInicialAtual;
		public static DateTime DataFinalAtual;
		public static sbyte ManifestacaoAtual;

		public DateTime DataInicial
		{
			get { return DataInicialAtual; }
			set
			{
				DataInicialAtual = value;
				PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
			}
		}

		public DateTime DataFinal
		{
			get { return DataFinalAtual; }
			set
			{
				DataFinalAtual = value;
				PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
			}
		}

		public sbyte Manifestacao
		{
			get { return ManifestacaoAtual; }
			set
			{
				ManifestacaoAtual = value;
				PropertyChanged(this, new PropertyChangedEventArgs("Manifestacao"));
			}
		}

		/// <summary>
		/// Starts as an empty delegate so the setters can raise it without a null check.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged = delegate { };

		public RalritorEntidades Contexto;

        public Func<object, bool> Filtro => (p) => true;
        public bool SelecionadoComSucesso { get; private set; }
		public event EventHandler SelecaoSucesso = delegate { }; //evento para fechamento e recebimento de retorno de popups em formulários

		public SelecaoFiltroManifestacaoDestinatario()
		{
			Mouse.OverrideCursor = null;
			// This is set before InitializeComponent so markup bindings resolve against this
			// instance as soon as they are created.
			DataContext = this;
			InitializeComponent();
		}

		private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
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

		/// <summary>
		/// Cancela a consulta, fechando a tela.
		/// </summary>
		private void cancelarButton_Click(object sender, RoutedEventArgs e)
		{
			SelecionadoComSucesso = false;
			// Hides instead of closing, so the same instance can be shown again.
			Hide();
		}

		private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
		{
			// Runs only on a real close, since hiding does not raise Closing.
			if (Owner != null)
				Owner.Opacity = 1;
		}

		private void confirmarButton_Click(object sender, RoutedEventArgs e)
		{
			// Parses straight into the static fields and bypasses the setters, so no
			// PropertyChanged is raised; a failed parse still leaves DateTime.MinValue in the
			// field.
			if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
			{
				MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, a Data Inicial informada é inválida.", CorFundo.Amarelo);
				dataInicialTextBox.Focus();
				return;
			}
			else if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
			{
				MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, a Data Final informada é inválida.", CorFundo.Amarelo);
				dataFinalTextBox.Focus();
				return;
			}
			else if (DataInicialAtual > DataFinalAtual)
			{
				MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Amarelo);
				dataFinalTextBox.Focus();
				return;
			}

			SelecionadoComSucesso = true;
			// Raised with null sender and arguments, so subscribers get no payload and must read
			// the results from this dialog.
			SelecaoSucesso(null, null);
			Hide();
		}

		private void Window_Activated(object sender, EventArgs e)
		{
			dataInicialTextBox.Focus();
		}
	}
}
