/*
 * A WPF dialog that collects a date range, a stock-yard code and a client code, and exposes them
 * as a predicate over retail load manifests. The four filter values live in static fields, so
 * every instance shares them, and the last confirmed choice stays in force after the window is
 * hidden. Confirming checks the typed dates and stores them, sets SelecionadoComSucesso and raises
 * SelecaoSucesso. Clearing rebuilds both combo lists from the manifests that exist.
 */
namespace Dalvatec.Movimento.RomaneioDeCargaVarejo
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.ComponentModel;
	using Titanium;
	using Titanium.Controles;
	using Titanium.Utilitarios;
	using Utilitarios;
	
	public partial class SelecaoFiltroRomaneioDeCargaVarejo : Window, INotifyPropertyChanged, IPesquisaComposta
	{
		#region Propriedades
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Shared by all instances; the instance properties below are only views onto these.
		/// </summary>
		public static DateTime DataInicialAtual;
		public static DateTime DataFinalAtual;
		public static short PatioEstoqueAtual;
		public static short ClienteAtual;

		public DateTime DataInicial
		{
			get { return DataInicialAtual; }
			set { DataInicialAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("DataInicial")); }
		}

		public DateTime DataFinal
		{
			get { return DataFinalAtual; }
			set { DataFinalAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("DataFinal")); }
		}

		public short CodigoPatioEstoque
		{
			get { return PatioEstoqueAtual; }
			set { PatioEstoqueAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("CodigoPatioEstoque")); }
		}

		public short CodigoCliente
		{
			get { return ClienteAtual; }
			set { ClienteAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("CodigoCliente")); }
		}

		public Func<Object, Boolean> Filtro
		{
			get
			{
				return p =>
					(CodigoPatioEstoque == 0 || (p as dalvatec_romaneio_carga_varejo).codi_patio_estoque_madeira_serrada == CodigoPatioEstoque) &&
					(CodigoCliente == 0 || (p as dalvatec_romaneio_carga_varejo).ralritor_venda?.codi_relacionamento_cliente == CodigoCliente) &&
					((p as dalvatec_romaneio_carga_varejo).data_romaneio_carga_varejo >= DataInicial && (p as dalvatec_romaneio_carga_varejo).data_romaneio_carga_varejo <= DataFinal);
			}
		}

		public Boolean SelecionadoComSucesso { get; private set; }

		public event EventHandler SelecaoSucesso;
		#endregion

		/// <summary>
		/// DataContext is set before InitializeComponent so the XAML bindings resolve against this
		/// window.
		/// </summary>
		public SelecaoFiltroRomaneioDeCargaVarejo()
		{
			DataContext = this;
			InitializeComponent();
			limpaFiltrosButton_Click(null, null);
		}

		#region GERAIS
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
			// Kept as a separate if rather than an else branch. WPF reports F10 as Key.System,
			// with the real key in SystemKey.
			if (e.Key == Key.System && e.SystemKey == Key.F10)
			{
				limpaFiltrosButton_Click(null, null);
				e.Handled = true;
			}
		}

		private void cancelarButton_Click(object sender, RoutedEventArgs e)
		{
			SelecionadoComSucesso = false;
			// Hides rather than closes, so the same instance can be shown again with its state
			// intact.
			Hide();
		}

		private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
		{
			if (Owner != null) Owner.Opacity = 1;
		}
		#endregion

		private void confirmarButton_Click(object sender, RoutedEventArgs e)
		{
			// Parses into locals, copied to the static fields only once all checks pass, so no
			// PropertyChanged is raised.
			DateTime dataInicialDigitada, dataFinalDigitada;
			if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada))
			{
				MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.");
				dataInicialTextBox.Focus();
			}
			else if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada))
			{
				MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.");
				dataFinalTextBox.Focus();
			}
			else if (dataInicialDigitada > dataFinalDigitada)
			{
				MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.");
				dataFinalTextBox.Focus();
			}
			else
			{
				DataInicialAtual = dataInicialDigitada;
				DataFinalAtual = dataFinalDigitada;
				SelecionadoComSucesso = true;
				SelecaoSucesso.Invoke(null, null);
				Hide();
			}
		}

		private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
		{
			DalvatecEntidades contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
			var serrarias = contexto.dalvatec_romaneio_carga_varejo;
			var patios = new Dalvatec.Utilitarios.PatioEstoqueMadeiraSerradaItem().ListaItens;
			var itensPatios = new List<ItemCaixaCombinacao>();
			// Keeps only yards that at least one manifest references; each item runs its own Any
			// over the set.
			foreach (var item in patios)
				if (serrarias.Any(p => p.codi_patio_estoque_madeira_serrada == item.chaveNumerica)) itensPatios.Add(item);
			// Key 0 is the "all" choice that Filtro treats as no restriction.
			itensPatios.Insert(0, new ItemCaixaCombinacao(null, 0,"TODOS"));
			serrariaComboBox.ItemsSource = itensPatios;
			serrariaComboBox.SelectedIndex = 0;
			
			// Only relationships whose type contains "C" are listed, then narrowed to those
			// appearing as the client on some manifest's sale.
			var clientes = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "").ListaItens;
			var itensClientes = new List<ItemCaixaCombinacao>();
			foreach (var item in clientes)
				if (serrarias.Any(p => p.ralritor_venda.codi_relacionamento_cliente == item.chaveNumerica)) itensClientes.Add(item);
			itensClientes.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
			turnoComboBox.ItemsSource = itensClientes;
			turnoComboBox.SelectedIndex = 0;
			dataInicialTextBox.Focus();
		}

		private void Window_Activated(object sender, EventArgs e)
		{
			dataInicialTextBox.Focus();
		}
	}
}
