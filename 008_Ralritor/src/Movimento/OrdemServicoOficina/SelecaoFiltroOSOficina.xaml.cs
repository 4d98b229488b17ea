using System;
using System.Linq;
using System.Data.Entity;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Gourmet;
using mgml=MouseKeyboardLibrary;

namespace Ralritor.Movimento.OrdemServicoOficina {
	/// <summary>
	/// Lógica interna para SelecaoFiltroOSOficina.xaml
	/// </summary>
	public partial class SelecaoFiltroOSOficina : System.Windows.Window, System.ComponentModel.INotifyPropertyChanged, IPesquisaComposta {
		/// <summary>
		/// These statics outlive the dialog, so every new instance starts from the last confirmed
		/// dates, client and status; DataFinal keeps its previous value instead of resetting to
		/// today.
		/// </summary>
		public static DateTime DataInicialAtual = DateTime.MinValue, DataFinalAtual = DateTime.MinValue;
		public static Int16 ClienteAtual = 0;
		public static String StatusOSAtual;
		public new event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// The property setters raise PropertyChanged without a null check, so they rely on the
		/// XAML bindings having subscribed; the constructor sets DataInicial after
		/// InitializeComponent for that reason.
		/// </summary>
		public DateTime DataInicial { get { return DataInicialAtual; } set { DataInicialAtual = value; PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DataInicial")); } }
		public DateTime DataFinal { get { return DataFinalAtual; } set { DataFinalAtual = value; PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DataFinal")); } }
		public Int16 CodigoCliente { get { return ClienteAtual; } set { ClienteAtual = value; PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CodigoCliente")); } }
		public String StatusOS { get { return StatusOSAtual; } set { StatusOSAtual = value; PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("StatusOS")); } }

		public System.Func<object, bool> Filtro => delegate(object p) {
			return true;
		};

		public bool SelecionadoComSucesso { get; private set; }
		public event EventHandler SelecaoSucesso;
		public SelecaoFiltroOSOficina() {
			System.Windows.Input.Mouse.OverrideCursor = null;

			this.DataContext = this;
			InitializeComponent();
			using (var cn = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor)) {
				var lista = cn.ralritor_o_s_oficina.Where(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa).AsNoTracking();
				//Sempre trazer as OS´s em aberto no dia 01 de cada mês. Antes, caso a data do SISTEMA fosse menos ou igual a 29, a data inicial da consulta, era 30 dias contados antes da data atual
				DataInicial = new DateTime(DateTime.Today.Year, 1, 1); //primeiro dia do ano corrente
				// In January the range is widened back 30 days, e.g. opening on 15/01/2025 starts
				// at 02/12/2024.
				if (DateTime.Today.Month == 1) DataInicial = DataInicial.AddDays(-30); //necessidade de verificar os últimos 30 dias do ano anterior
				// Situations "A" and "F" count as open here; the oldest open order before the
				// start date pulls DataInicial back to its own date.
				if (lista.Any(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa && p.data_ordem_servico_oficina < DataInicial && "AF".Contains(p.situ_ordem_servico_oficina))) { //verifica se existem OS's de oficina anteriores a Janeiro do ano atual que ainda estão em aberto
					DataInicial = lista.Where(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa && p.data_ordem_servico_oficina < DataInicial && "AF".Contains(p.situ_ordem_servico_oficina)).Min(q => q.data_ordem_servico_oficina).Value; //caso exista alguma pendente anterior ao primeiro dia do ano atual com situação em aberto, a data inicial será a menor data das situações em questão
				} else if (lista.Any() && !lista.Any(p => p.data_ordem_servico_oficina >= DataInicial))
				{
					//Se não tiver OS no ano em curso, mas teve alguma em um ano anterior, usa a data da última OS emitida:
					var dataLimite = lista.Max(p => p.data_ordem_servico_oficina).Value;
					// With no orders from the start date on, the range starts on the first day of
					// the month of the latest order, e.g. latest 17/08/2023 gives 01/08/2023.
					DataInicial = new DateTime(dataLimite.Year, dataLimite.Month, 1);
				}
				DataFinal = DataFinal == DateTime.MinValue ? DateTime.Today : DataFinal;
				dataInicialTextBox.Text = DataInicial.ToShortDateString();
				dataFinalTextBox.Text = DataFinal.ToShortDateString();


				// Distinct runs over the anonymous pair, so a client appears once per distinct
				// name.
				var enumClientes = lista.Select(q => new {
					q.codi_relacionamento_cliente,
					q.geral_relacionamento.nome_razao_social
				}).Distinct().OrderBy(r => r.nome_razao_social);
				var clientes = enumClientes.ToList();
				var listaDeClientes = new List<Titanium.Controles.ItemCaixaCombinacao>();
				if (clientes.Count > 0) {
					foreach (var cliente in clientes)
						if (cliente != null)
							listaDeClientes.Add(new Titanium.Controles.ItemCaixaCombinacao { chaveNumerica = cliente.codi_relacionamento_cliente.Value, texto = cliente.nome_razao_social });
				}
				listaDeClientes.Insert(0, new Titanium.Controles.ItemCaixaCombinacao(null, 0, "TODOS"));
				clienteComboBox.ItemsSource = listaDeClientes;
			}
			// Set after ItemsSource so the binding writes 0 back unless a previous client is still
			// selected.
			clienteComboBox.SelectedIndex = 0;

			var lstStatusOSItem = new Ralritor.Utilitarios.StatusOrdemServicoItem().ListaItens; //Carrega os filtros com todas as situações de ordem de serviço de Oficina
			lstStatusOSItem.Insert(0, new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere ="T", texto="TODAS" });
			statusOSComboBox.ItemsSource = lstStatusOSItem;
			// Index 3 counts the inserted "TODAS" entry, so it points at the third item of
			// ListaItens.
			statusOSComboBox.SelectedIndex = ListaOrdemServicoOficina.UtilizaOficinaAeronautica ? 3 : 0; //Se for Oficina Aeronáutica, já seleciona a opção de trazer todas as OS's já aprovadas

			//Evento adicionado para melhoria de navegação
			this.Activated += delegate {
				dataInicialTextBox.Focus();
			};
		}
		private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e) {
			switch (e.Key) {
				case Key.Escape:
					e.Handled = true;
					cancelarButton_Click(null, null);
					break;
				case Key.F9://confirmar pressionando F9
					confirmarButton_Click(null, null);
					e.Handled = true;
					break;
			}
		}
		private void cancelarButton_Click(object sender, RoutedEventArgs e) {
			this.SelecionadoComSucesso = false;
			// Hide rather than Close keeps the instance reusable by its owner.
			this.Hide();
		}
		private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e) {
			if (this.Owner != null) this.Owner.Opacity = 1d;
		}

		private void confirmarButton_Click(object sender, RoutedEventArgs e) {
			// TryParse writes straight into the static fields, so a failed parse leaves
			// DataInicialAtual at MinValue until the next attempt.
			if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual)) {
				MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Laranja, 0);
				dataInicialTextBox.Focus();
			} else if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual)) {
				MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.Laranja, 0);
				dataFinalTextBox.Focus();
			} else if (DataInicialAtual > DataFinalAtual) {
				MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Laranja, 0);
				dataFinalTextBox.Focus();
			} else if (clienteComboBox.SelectedValue == null) {
				clienteComboBox.Focus();
			} else {
				SelecionadoComSucesso = true;
				// SelecaoSucesso is raised with no null check, so a subscriber must be attached
				// before confirming.
				SelecaoSucesso(null, null);
				Hide();
			}
		}
	}
}
