using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.DefensivoFertilizante.PedidoCompraDefensivoFertilizante
{
	/// <summary>
	/// Interaction logic for SelecaoFiltroPedidoCompraDefensivoFertilizante.xaml
	/// </summary>
	public partial class SelecaoFiltroPedidoCompraDefensivoFertilizante : Window, INotifyPropertyChanged, IPesquisaComposta
	{
		public FrotaEntidades Contexto;

		/// <summary>
		/// Static backing store. confirmarButton_Click writes it directly through TryParse, so that
		/// path raises no PropertyChanged.
		/// </summary>
		public static DateTime DataInicialAtual;

		public DateTime DataInicial
		{
			get { return DataInicialAtual; }
			set
			{
				DataInicialAtual = value;

				PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
			}
		}

		public static DateTime DataFinalAtual;

		public DateTime DataFinal
		{
			get { return DataFinalAtual; }
			set
			{
				DataFinalAtual = value;

				PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
			}
		}

		public static short FornecedorAtual;

		public short CodigoFornecedor
		{
			get { return FornecedorAtual; }
			set
			{
				FornecedorAtual = value;

				PropertyChanged(this, new PropertyChangedEventArgs("CodigoFornecedor"));
			}
		}
		public event PropertyChangedEventHandler PropertyChanged = delegate { };

		public Func<object, bool> Filtro
		{
			get
			{
				// A supplier code of 0 lets every supplier through. Both date bounds are
				// inclusive, and the single & evaluates both sides.
				return p =>
				(((CodigoFornecedor == 0) || ((p as frota_pedido_compra_defensivo_fertilizante).codi_relacionamento == CodigoFornecedor))
				&
				(((p as frota_pedido_compra_defensivo_fertilizante).data_pedido_compra >= DataInicial) && ((p as frota_pedido_compra_defensivo_fertilizante).data_pedido_compra <= DataFinal)));
			}
		}

		private bool selecionadoComSucesso;

		public bool SelecionadoComSucesso
		{
			get { return selecionadoComSucesso; }
			private set { selecionadoComSucesso = value; }
		}

		public event EventHandler SelecaoSucesso = delegate { };

		public SelecaoFiltroPedidoCompraDefensivoFertilizante(FrotaEntidades contexto)
		{
			Mouse.OverrideCursor = null;
			DataContext = this;
			Contexto = contexto;
			InitializeComponent();
		}

		void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Takes the distinct supplier codes first, then runs one geral_relacionamento lookup
			// per code. A code with no match is left out of the list.
			var itens = Contexto.frota_pedido_compra_defensivo_fertilizante.Select(q => q.codi_relacionamento).Distinct().ToList();
			var lista = new List<ItemCaixaCombinacao>();
			foreach (var itemCodigoFornecedor in itens)
			{
				var fornecedor = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemCodigoFornecedor);

				if (fornecedor != null)
				{
					var nomeFornecedor = fornecedor.nome_razao_social;

					// The trade name is appended only if the accent-free company name does not
					// already contain it. For example, "Agro Silva Ltda" with trade name "Agro
					// Silva" stays unchanged.
					if (!string.IsNullOrEmpty(fornecedor.nome_fantasia) && !fornecedor.nome_razao_social.RemoveAcentos().Contains(fornecedor.nome_fantasia.RemoveAcentos())) nomeFornecedor += " / " + fornecedor.nome_fantasia;
					if (!string.IsNullOrWhiteSpace(fornecedor.nume_ie)) nomeFornecedor += " " + fornecedor.nume_ie;
					if (fornecedor.stat_restricao) nomeFornecedor += "(C.R.)";

					lista.Add(new ItemCaixaCombinacao { chaveNumerica = itemCodigoFornecedor ?? 0, texto = nomeFornecedor });
				}
			}

			lista = new List<ItemCaixaCombinacao>(lista.OrderBy(p => p.texto));

			lista.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

			fornecedorComboBox.ItemsSource = lista;

			fornecedorComboBox.SelectedValue = CodigoFornecedor;

			if (fornecedorComboBox.SelectedIndex < 0) fornecedorComboBox.SelectedIndex = 0;
		}

		void SelecaoFiltroPedidoCompraDefensivoFertilizante_OnActivated(object sender, EventArgs e)
		{
			dataInicialTextBox.Focus();
		}

		/// <summary>
		/// Escape acts as Cancel and F9 as Confirm. The handlers are called with null arguments,
		/// which they ignore.
		/// </summary>
		void Winodw_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			if (e.Key == System.Windows.Input.Key.Escape)
			{
				e.Handled = true;
				cancelarButton_Click(null, null);
			}
			else if (e.Key == System.Windows.Input.Key.F9)
			{
				confirmarButton_Click(null, null);
				e.Handled = true;
			}
		}

		void cancelarButton_Click(object sender, RoutedEventArgs e)
		{
			SelecionadoComSucesso = false;
			// Hiding keeps the instance alive, so the caller can still read SelecionadoComSucesso
			// and Filtro.
			Hide();
		}

		void Winodw_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Makes the owner window fully opaque again when this window closes.
			if (Owner != null) Owner.Opacity = 1;
		}

		void confirmarButton_Click(object sender, RoutedEventArgs e)
		{
			// TryParse writes straight into the static field. On failure it leaves
			// DateTime.MinValue there.
			if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
			{
				MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Vermelho);
				dataInicialTextBox.Focus();
				return;
			}

			if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
			{
				MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.Vermelho);
				dataFinalTextBox.Focus();
				return;
			}

			// Equal dates pass; only a start date after the end date is rejected.
			if (DataInicialAtual > DataFinalAtual)
			{
				MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelho);
				dataFinalTextBox.Focus();
				return;
			}

			SelecionadoComSucesso = true;
			// Raised before Hide, while the validated dates are already stored.
			SelecaoSucesso(null, null);
			Hide();
		}
	}
}
