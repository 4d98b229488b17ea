/*
 * Supplies the field grid and the IDetalheGrid callbacks for one fuel fill, driven by a
 * DetalheBase host over the static view that DetalheAbastecimentoVeiculoMaquina sets up.
 * AoAlterarOuIncluir keeps the pump, date and litres in the static ItemAlterado before an edit.
 * AntesDeGravar validates the record, then uses that snapshot to reverse the old pump stock
 * movement and post the new one through GerenciadorEstoqueCombustivel. A date change refilters the
 * pump, vehicle and driver lists to those active on that date. Leaving the litres field recomputes
 * the unit and total cost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Frota.Cadastro.BombasCombustivel;
using Titanium;
using Titanium.Cadastro.MotoristaOperador;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.BombaCombustivel.AbastecimentoVeiculoMaquina {
	/// <summary>
	/// Interaction logic for GridDetalheAbastecimentoVeiculoMaquina.xaml
	/// </summary>
	public partial class GridDetalheAbastecimentoVeiculoMaquina : UserControl, IDetalheGrid {
		/// <summary>
		/// Per-instance copy of DetalheAbastecimentoVeiculoMaquina.View, which must be assigned
		/// before this control is built.
		/// </summary>
		private System.Windows.Data.BindingListCollectionView View;
		private FrotaEntidades Contexto;
		public Enum PermissaoTela {
			get {
				return Permissoes.Frota_Movimento_Abastecimento_VeiculosMaquinasTL;
			}
		}

		/// <summary>
		/// This is static and is set only in AoAlterarOuIncluir. AntesDeGravar reads it for every
		/// existing record, so the snapshot must be taken before an existing record is saved.
		/// </summary>
		public static frota_abastecimento_veiculo_maquina ItemAlterado;
		private List<string> erros;
		public List<string> ErrosValidacao {
			get { return erros; }
			set { erros = value; }
		}

		public System.Windows.Data.BindingListCollectionView ViewAtual {
			get { return View; }
		}

		public System.Windows.Controls.Panel ContainerCampos {
			get { return camposGrid; }
		}

		public System.Windows.UIElement PrimeiroCampo {
			get { return dataAbastecimentoVeiculoMaquinaTextBox; }
		}

		public GridDetalheAbastecimentoVeiculoMaquina(FrotaEntidades contexto) {
			Contexto = contexto;
			DataContext = Contexto.frota_abastecimento_veiculo_maquina;
			ErrosValidacao = new List<string>();
			InitializeComponent();
			// This copy runs after InitializeComponent, so the static view must already be
			// assigned by the time the control is created.
			View = DetalheAbastecimentoVeiculoMaquina.View;
		}

		public void InicializaNovo(object itemPrevio) {
			// AddNew makes the new entity current. Its date comes from the previous item if there
			// is one, otherwise today.
			var itemNovo = (frota_abastecimento_veiculo_maquina)View.AddNew();
			itemNovo.data_abastecimento = (itemPrevio == null ? DateTime.Today : (itemPrevio as frota_abastecimento_veiculo_maquina).data_abastecimento);

			// Only the label shows the next code: the highest existing code plus one, or 1 when
			// there are no rows. For example, codes up to 41 give 42.
			codigoAbastecimentoLabel.Content = (Contexto.frota_abastecimento_veiculo_maquina.Select(p => p.codi_abastecimento_veiculo_maquina).DefaultIfEmpty(0).Max()) + 1;
			// The refilter is called directly so the three lists match the new item's date.
			dataAbastecimento_SourceUpdate(null, null);
		}

		public bool AoAlterarOuIncluir() {
			if (View.CurrentItem != null) {
				var codigoItemAtual = (View.CurrentItem as frota_abastecimento_veiculo_maquina).codi_abastecimento_veiculo_maquina;
				// The lookup uses the current item's code. First throws if no entity has that
				// code.
				var itemGravado = Contexto.frota_abastecimento_veiculo_maquina.First(p => p.codi_abastecimento_veiculo_maquina == codigoItemAtual);
				ItemAlterado = new frota_abastecimento_veiculo_maquina {
					codi_abastecimento_veiculo_maquina = itemGravado.codi_abastecimento_veiculo_maquina,
					data_abastecimento = itemGravado.data_abastecimento,
					qtde_litros = itemGravado.qtde_litros,
					codi_bomba_combustivel = itemGravado.codi_bomba_combustivel
				};
			}

			return true;
		}

		public bool AntesDeGravar() {
			var item = (View.CurrentItem as frota_abastecimento_veiculo_maquina);

			//Valida Data do Abastecimento
			if (item.data_abastecimento > DateTime.Today || Convert.ToDateTime(item.data_abastecimento).Year < 2014) {
				MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data do Abastecimento RECUSADA !", CorFundo.Vermelho);
				dataAbastecimentoVeiculoMaquinaTextBox.Focus();
				return false;
			}

			// A null cost fails the lifted comparison, so a record with no cost passes this check.
			if (item.cust_unitario > 999 && item.cust_unitario != null) {
				MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O Custo MÁXIMO permitido por Litro é de R$ 999,00 !", CorFundo.Vermelho);
				dataAbastecimentoVeiculoMaquinaTextBox.Focus();
				return false;
			}

			if (item.qtde_litros > 9999 && item.qtde_litros != null) {
				MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a quantidade máximo permitida por Abastecimento é de 9.999 Litros !", CorFundo.Vermelho);
				qtdeLitrosTextBox.Focus();
				return false;
			}

			// Above 500 and up to 9999 litres, the user must confirm. The amount is shown with
			// three decimals, and answering No cancels the save.
			if (item.qtde_litros > 500 && item.qtde_litros != null) {
				if (MessageBox.Show("Opa! Confirma o ABASTECIMENTO de " + String.Format("{0:n3}", item.qtde_litros) + " LITROS ?", "Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes) {
					qtdeLitrosTextBox.Focus();
					return false;
				}
			}

			// A new record always posts stock. An existing record posts only if its date, litres
			// or pump changed from the snapshot.
			var atualizaEstoqueAnterior = View.IsAddingNew;
			if (!View.IsAddingNew) {
				if (item.data_abastecimento != ItemAlterado.data_abastecimento || item.qtde_litros != ItemAlterado.qtde_litros || item.codi_bomba_combustivel != ItemAlterado.codi_bomba_combustivel) {
					// A saved fill with no pump or no litres never took stock, so there is nothing to reverse.
					if (ItemAlterado.codi_bomba_combustivel != null && ItemAlterado.qtde_litros != null)
						GerenciadorEstoqueCombustivel.AtualizaEstoque(Contexto, ItemAlterado.codi_bomba_combustivel.Value, ItemAlterado.data_abastecimento.Value, ItemAlterado.qtde_litros.Value, 0, "SAIDA");

					atualizaEstoqueAnterior = true;
				}
			}
			// A record with no pump or no litres posts nothing. These stock updates run before the
			// host saves the record.
			if (atualizaEstoqueAnterior && item.codi_bomba_combustivel != null && item.qtde_litros != null) {
				GerenciadorEstoqueCombustivel.AtualizaEstoque(Contexto, item.codi_bomba_combustivel.Value, item.data_abastecimento.Value, -item.qtde_litros.Value, 0, "SAIDA");
			}

			return true;
		}

		/// <summary>
		/// These callbacks do nothing and return true, which lets the host carry on.
		/// </summary>
		public bool DepoisDeGravar(bool isInsercao, object item) {
			return true;
		}

		public bool AoCancelar() {
			return true;
		}

		public void AlteracaoEncerrada() {	}

		/// <summary>
		/// This and the next two handlers open a list screen as a modal popup. Its
		/// ComboBoxRetornoPesquisa and TipoComboBoxItem tell it which combo box receives the chosen
		/// item and which item type to build.
		/// </summary>
		private void BombaCombustivelPesquisaButton_Click(object sender, RoutedEventArgs e) {
			ListaBombaCombustivel telaCadastroBombaCombustivel = new ListaBombaCombustivel();
			telaCadastroBombaCombustivel.ListaBaseTela.AbertaComoPopup = true;
			telaCadastroBombaCombustivel.ListaBaseTela.ComboBoxRetornoPesquisa = bombaCombustivelComboBox;
			telaCadastroBombaCombustivel.ListaBaseTela.TipoComboBoxItem = typeof(BombaCombustivelItem);
			(new Popup(telaCadastroBombaCombustivel, Window.GetWindow(this))).ShowDialog();
		}

		private void motoristaButton_Click(object sender, RoutedEventArgs e) {
			ListaMotoristaOperador tela = new ListaMotoristaOperador();
			tela.ListaBaseTela.AbertaComoPopup = true;
			tela.ListaBaseTela.ComboBoxRetornoPesquisa = motoristaComboBox;
			tela.ListaBaseTela.TipoComboBoxItem = typeof(MotoristaPilotoOperadorItem);
			(new Popup(tela, Window.GetWindow(this))).ShowDialog();
		}

		private void veiculoMaquinaPesquisaButton_Click(object sender, RoutedEventArgs e) {
			ListaVeiculosMaquinasImobilizado tela = new ListaVeiculosMaquinasImobilizado(null);
			tela.ListaBaseTela.AbertaComoPopup = true;
			tela.ListaBaseTela.ComboBoxRetornoPesquisa = veiculoMaquinaComboBox;
			tela.ListaBaseTela.TipoComboBoxItem = typeof(VeiculoMaquinaItem);
			(new Popup(tela, Window.GetWindow(this))).ShowDialog();
		}

		private void calcularTotal_LostFocus(object sender, RoutedEventArgs e) {
			frota_abastecimento_veiculo_maquina item = (View.CurrentItem as frota_abastecimento_veiculo_maquina);
			decimal qtdeLitros;
			// The sign is kept, as in the stored litres, so negative litres give a negative total;
			// unparsable text leaves 0 and gives a total of 0.
			Decimal.TryParse(qtdeLitrosTextBox.Text, out qtdeLitros);

			if (!GerenciadorObjetos.EstaNuloOuZero(item.codi_bomba_combustivel)) {
				// Whenever a pump is set, the unit cost is replaced by the pump's average cost on
				// the fill date.
				item.cust_unitario = GerenciadorEstoqueCombustivel.ObterCustoMedio(Contexto, item.codi_bomba_combustivel.Value, item.data_abastecimento.Value);
			}

			// The unit cost is rounded to 3 places before multiplying, and the product to 2. For
			// example, 40.5 L at 5.12345 becomes 40.5 × 5.123 = 207.4815, which gives 207.48.
			item.cust_total = Math.Round(qtdeLitros * Math.Round(item.cust_unitario.GetValueOrDefault(), 3), 2);
		}

		private void dataAbastecimento_SourceUpdate(object sender, RoutedEventArgs e) {
			// The current selections are captured because the ItemsSource is replaced below.
			object bombaValue = bombaCombustivelComboBox.SelectedValue;
			object veiculoValue = veiculoMaquinaComboBox.SelectedValue;
			object motoristaValue = motoristaComboBox.SelectedValue;

			DateTime? dataLancamento = (View.CurrentItem as frota_abastecimento_veiculo_maquina).data_abastecimento;

			// An entry is active if it started on or before the date and its end is null,
			// DateTime.MinValue, or on or after the date. An entry that ended the day before the
			// fill is left out.
			bombaCombustivelComboBox.ItemsSource = (new BombaCombustivelItem(p => p.data_inicio_atividade <= dataLancamento && (p.data_final_atividade == null || p.data_final_atividade == DateTime.MinValue || p.data_final_atividade >= dataLancamento)).ListaItens);
			veiculoMaquinaComboBox.ItemsSource = (new VeiculoMaquinaItem(p => p.data_aquisicao <= dataLancamento && (p.data_baixa == null || p.data_baixa == DateTime.MinValue || p.data_baixa >= dataLancamento)).ListaItens);
			motoristaComboBox.ItemsSource = (new MotoristaPilotoOperadorItem(p => p.data_inicio_atividade <= dataLancamento && (p.data_final_atividade == null || p.data_final_atividade == DateTime.MinValue || p.data_final_atividade >= dataLancamento)).ListaItens);

			// Only an existing record gets its earlier selections back; on a new record they are
			// not restored. A selection that the new filter excludes cannot be restored.
			if (!View.IsAddingNew) {
				bombaCombustivelComboBox.SelectedValue = bombaValue;
				veiculoMaquinaComboBox.SelectedValue = veiculoValue;
				motoristaComboBox.SelectedValue = motoristaValue;
			};
		}

		/// <summary>
		/// Choosing a vehicle fills in the driver stored on its record, when one greater than zero
		/// exists; the vehicle a record brings when it opens is no choice.
		/// </summary>
		private void veiculoMaquinaComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// This acts only while the host DetalheBase is editing, so opening a record or
			// browsing does not overwrite its driver.
			if (View != null && View.CurrentItem != null && veiculoMaquinaComboBox.SelectedValue != null && TreeHelper.TryFindParent<DetalheBase>(this)?.EstaEditando == true) {
				int codigoVeiculo;
				// If the value cannot be parsed, the code stays 0 and matches no vehicle.
				int.TryParse(veiculoMaquinaComboBox.SelectedValue.ToString(), out codigoVeiculo);
				List<geral_veiculo_maquina> listaVeiculoMaquina = Contexto.geral_veiculo_maquina.Where(p => p.codi_veiculo_maquina == codigoVeiculo && p.codi_motorista_operador != null && p.codi_motorista_operador > 0).ToList();

				// The driver comes from the first matching vehicle row.
				if (listaVeiculoMaquina.Any() && motoristaComboBox != null)
					motoristaComboBox.SelectedValue = listaVeiculoMaquina.First().codi_motorista_operador;
			}
		}
	}
}
