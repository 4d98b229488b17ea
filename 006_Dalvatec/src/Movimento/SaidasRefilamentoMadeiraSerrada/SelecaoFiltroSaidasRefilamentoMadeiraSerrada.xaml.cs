/*
 * A WPF dialog collects a date range and a stock yard and turns them into a predicate over
 * sawn-timber trimming exit records. The constructor binds the window to itself and resets the
 * filters, which query the database to choose a default start month and to list only yards that
 * have exits. Confirm checks the typed dates, stores them in the static fields, raises
 * SelecaoSucesso and hides the window; cancel only hides it. Escape, F9 and F10 call the same
 * handlers as the buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MySql.Data.MySqlClient;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;



namespace Dalvatec.Movimento.SaidasRefilamentoMadeiraSerrada
{
	public partial class SelecaoFiltroSaidasRefilamentoMadeiraSerrada : Window, INotifyPropertyChanged, IPesquisaComposta
	{

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion


		#region PROPRIEDADES

		public DateTime DataInicial
		{
			get { return DataInicialAtual; }
			set
			{
				DataInicialAtual = value;
				PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
			}
		}
		/// <summary>
		/// The backing fields are static, so every instance of this window reads and writes the
		/// same values.
		/// </summary>
		public static DateTime DataInicialAtual;

		public DateTime DataFinal
		{
			get { return DataFinalAtual; }
			set
			{
				DataFinalAtual = value;
				PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
			}
		}
		public static DateTime DataFinalAtual;

		public short CodigoPatioEstoque
		{
			get { return PatioEstoqueAtual; }
			set
			{
				PatioEstoqueAtual = value;
				PropertyChanged(this, new PropertyChangedEventArgs("CodigoPatioEstoque"));
			}
		}
		public static short PatioEstoqueAtual;

		#endregion





		public Func<object, bool> Filtro
		{
			get
			{
				// A yard code of 0 means no yard restriction, and both date bounds are inclusive.
				// The exit date is nullable, so a record with no date never passes, because the
				// lifted comparisons return false.
				return p
					=>
					(CodigoPatioEstoque == 0 || (p as dalvatec_saida_madeira_serrada_refilamento).codi_patio_estoque_madeira_serrada == CodigoPatioEstoque)
					&& (p as dalvatec_saida_madeira_serrada_refilamento).data_saida_refilamento >= DataInicial
					&& (p as dalvatec_saida_madeira_serrada_refilamento).data_saida_refilamento <= DataFinal
					;
			}
		}

		public bool SelecionadoComSucesso { get; private set; }

		public event EventHandler SelecaoSucesso;


		public SelecaoFiltroSaidasRefilamentoMadeiraSerrada()
		{
			this.DataContext = this;
			InitializeComponent();
			// Called with null arguments only to load the default dates and the yard list.
			limpaFiltrosButton_Click(null, null);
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
			// F10 arrives as Key.System with the real key in SystemKey, so both must be checked.
			if (e.Key == Key.System && e.SystemKey == Key.F10)
			{
				limpaFiltrosButton_Click(null, null);
				e.Handled = true;
			}
		}


		private void cancelarButton_Click(object sender, RoutedEventArgs e)
		{
			SelecionadoComSucesso = false;
			// Hide keeps the instance alive, so the caller can reuse it and still read
			// SelecionadoComSucesso.
			this.Hide();
		}


		private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
		{
			if (this.Owner != null)
				this.Owner.Opacity = 1;
		}


		private void confirmarButton_Click(object sender, RoutedEventArgs e)
		{

			// The dates are parsed into locals and copied to the static fields only once all
			// checks pass, skipping the property, so PropertyChanged is not raised.
			DateTime dataInicialDigitada, dataFinalDigitada;
			if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada))
			{
				MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.", CorFundo.Vermelho, 0);
				dataInicialTextBox.Focus();
				return;
			}


			if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada))
			{
				MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.", CorFundo.Vermelho, 0);
				dataFinalTextBox.Focus();
				return;
			}

			// Equal dates pass this check; only a start later than the end is rejected.
			if (dataInicialDigitada > dataFinalDigitada)
			{
				MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelho, 0);
				dataFinalTextBox.Focus();
				return;
			}

			DataInicialAtual = dataInicialDigitada;
			DataFinalAtual = dataFinalDigitada;
			SelecionadoComSucesso = true;
			SelecaoSucesso(null, null);
			this.Hide();
		}


		private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
		{

			var db = new DalvatecEntidades(Login.ConexaoStringDalvatec);

			var movimentoDb = db.dalvatec_saida_madeira_serrada_refilamento;

			// The start defaults to the first day of the current month. If the table has exits but
			// none on or after that day, it moves to the first day of the latest exit's month. For
			// example, if the latest exit is in March, the start becomes March 1 of that year.
			DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

			if (db.dalvatec_saida_madeira_serrada_refilamento.Any())
			{
				if (!db.dalvatec_saida_madeira_serrada_refilamento.Any(p => p.data_saida_refilamento >= DataInicial))
				{
					var data = db.dalvatec_saida_madeira_serrada_refilamento.Max(p => p.data_saida_refilamento).Value;
					DataInicial = new DateTime(data.Year, data.Month, 1);
				}
			}



			DataFinal = DateTime.Today;

			List<ItemCaixaCombinacao> itensPatioEstoque = new PatioEstoqueMadeiraSerradaItem().ListaItens,
				patiosEstoque = new List<ItemCaixaCombinacao>();

			// Each yard runs its own Any query, so only yards with at least one exit appear in the
			// list.
			foreach (var item in itensPatioEstoque)
				if (movimentoDb.Any(p => p.codi_patio_estoque_madeira_serrada == item.chaveNumerica))
					patiosEstoque.Add(item);
			patiosEstoque.Insert(0, new Titanium.Controles.ItemCaixaCombinacao(null, 0, "TODOS"));

			patioComboBox.ItemsSource = patiosEstoque;

			patioComboBox.SelectedIndex = 0;

			dataInicialTextBox.Focus();
		}


		private void Window_Activated(object sender, EventArgs e)
		{
			dataInicialTextBox.Focus();
		}
	}
}
