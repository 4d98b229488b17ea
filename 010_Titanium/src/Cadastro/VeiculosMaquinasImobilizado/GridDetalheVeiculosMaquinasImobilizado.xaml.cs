/*
 * Supplies the editable fields of a vehicle, machine or fixed-asset record to the surrounding
 * detail screen through IDetalheGrid. The chosen category decides which of fuel type, marker type,
 * RENAVAM and operator are enabled, and AntesDeGravar resets the fields of disabled controls
 * before a save. The operator list is filtered by the record's acquisition and write-off dates,
 * and it is rebuilt when those dates change or a new record starts. The date, search and save code
 * reads View.CurrentItem, so the view must already be positioned on a record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.VeiculosMaquinasImobilizado
{
	public partial class GridDetalheVeiculosMaquinasImobilizado : IDetalheGrid
	{
		private TitaniumEntidades Contexto;
		/// <summary>
		/// Per instance and copied from the outer detail screen, so each grid keeps the view set by
		/// its own constructor.
		/// </summary>
		private BindingListCollectionView View;
		public Enum PermissaoTela => Permissoes.Titanium_Cadastro_VeiculosMaquinasTL;
		public List<string> ErrosValidacao { get; set; }
		public UIElement PrimeiroCampo => nomeTextBox;
		public BindingListCollectionView ViewAtual => View;
		public Panel ContainerCampos => camposGrid;
		public GridDetalheVeiculosMaquinasImobilizado(TitaniumEntidades contexto)
		{
			this.InitializeComponent();
			Contexto = contexto;
			DataContext = contexto.geral_veiculo_maquina;
			ErrosValidacao = new List<string>();
			View = DetalheVeiculosMaquinasImobilizado.View;
		}

		private void GridDetalheVeiculosMaquinasImobilizado_OnLoaded(object sender, RoutedEventArgs e)
		{
			// Lists only categories whose code is above zero.
			categoriaImobilizadoComboBox.ItemsSource = new CategoriaImobilizadoItem(p => p.codi_categoria_imobilizado > 0, "").ListaItens;
			// Called with null arguments to apply the category's enable flags on load; it must run
			// before the next check, which reads the fuel combo's enabled state that this call
			// sets.
			CategoriaImobilizadoComboBox_OnSourceUpdated(null, null);
			// The harvester panel shows only when the system name, with hyphens removed and
			// uppercased, equals FARMS and the category uses fuel; for example a name of Farms
			// passes, but a category without fuel still hides it.
			if (Login.NomeSistema.Replace("-", "").ToUpper() != "FARMS" || tipoCombustivelComboBox.IsEnabled==false)
				colheideiraStackPanel.Visibility = Visibility.Collapsed;
			else
				colheideiraStackPanel.Visibility = Visibility.Visible;
		}

		public void InicializaNovo(object itemPrevio)
		{
            // AddNew appends the record to the view and makes it the current item, which the date
            // handler called below relies on.
            geral_veiculo_maquina ItemAdicionado = (geral_veiculo_maquina)View.AddNew();
			ItemAdicionado.stat_veiculo_maquina = "D";
			ItemAdicionado.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
			ItemAdicionado.tipo_marcador = "N";
			ItemAdicionado.tipo_combustivel = "N";
			ItemAdicionado.codi_motorista_operador = 0;
			// Rebuilds the operator list against the new record's dates.
			dataAquisicaoBaixa_SourceUpdate(null, null);
		}

		public bool AntesDeGravar()
		{
			geral_veiculo_maquina ItemAtual = View.CurrentItem as geral_veiculo_maquina;
			// A status of B demands a write-off date, so the save is refused and focus moves to
			// that field.
			if (ItemAtual.stat_veiculo_maquina=="B" && GerenciadorObjetos.EstaNullOuMinValue(ItemAtual.data_baixa))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe a data da BAIXA", CorFundo.LARANJA, 0);
				dataBaixaTextBox.Focus();
				return false;
			}
			// Conversely, any write-off date forces status B, whatever status was chosen.
			if (GerenciadorObjetos.EstaNullOuMinValue(ItemAtual.data_baixa) == false)
				ItemAtual.stat_veiculo_maquina = "B";
			// Controls disabled by the category's flags get their fields reset: N for the two
			// combos, cleared RENAVAM and operator 0. This keeps values entered under a previous
			// category from being saved.
			ItemAtual.tipo_combustivel = tipoCombustivelComboBox.IsEnabled ? ItemAtual.tipo_combustivel : "N";
			ItemAtual.tipo_marcador = tipoMarcadorComboBox.IsEnabled ? ItemAtual.tipo_marcador : "N";
			ItemAtual.nume_renavam = renavamTextBox.IsEnabled ? ItemAtual.nume_renavam : "";
			ItemAtual.codi_motorista_operador = motoristaOperadorStackPanel.IsEnabled ? ItemAtual.codi_motorista_operador : 0;
			return true;
		}

		/// <summary>
		/// This and the three hooks below do nothing beyond returning true, where they return a
		/// value at all.
		/// </summary>
		public bool DepoisDeGravar(bool isInsercao, object item)
		{
			return true;
		}

		public bool AoCancelar()
		{
			return true;
		}

		public bool AoAlterarOuIncluir()
		{
			return true;
		}

		public void AlteracaoEncerrada()
		{
		}

		private void motoristaOperadorPesquisaButton_Click(object sender, RoutedEventArgs e)
		{
            // Dates are captured when the button is clicked, and the popup's filter applies the
            // same rule as dataAquisicaoBaixa_SourceUpdate.
            var dataAquisicao = (View.CurrentItem as geral_veiculo_maquina).data_aquisicao;
            var dataBaixa = (View.CurrentItem as geral_veiculo_maquina).data_baixa;
            var ListaMotoristaOperador = new MotoristaOperador.ListaMotoristaOperador
			{
				ListaBaseTela =
				{
					AbertaComoPopup = true,
					ComboBoxRetornoPesquisa = motoristaOperadorComboBox,
					TipoComboBoxItem = typeof(MotoristaPilotoOperadorItem),
					FiltroComboBoxItem = p => GerenciadorObjetos.EstaNullOuMinValue(dataBaixa) == false && (p as geral_motorista_operador).data_inicio_atividade <= dataBaixa && (GerenciadorObjetos.EstaNullOuMinValue((p as geral_motorista_operador).data_final_atividade) || (p as geral_motorista_operador).data_final_atividade >= dataAquisicao) ||
                        GerenciadorObjetos.EstaNullOuMinValue(dataBaixa) && (GerenciadorObjetos.EstaNullOuMinValue((p as geral_motorista_operador).data_final_atividade) || (p as geral_motorista_operador).data_final_atividade >= dataAquisicao)
				}
			};
			new Popup(ListaMotoristaOperador, Window.GetWindow(this)).ShowDialog();
		}

		private void dataAquisicaoBaixa_SourceUpdate(object sender, DataTransferEventArgs e)
		{
            var dataAquisicao = (View.CurrentItem as geral_veiculo_maquina).data_aquisicao;
            var dataBaixa = (View.CurrentItem as geral_veiculo_maquina).data_baixa;
            // With a write-off date, an operator is kept only when they started on or before it
            // and either have no end date or ended on or after acquisition. Without a write-off
            // date, only the end-date test applies. Either way, an operator whose activity ended
            // before acquisition never appears.
            motoristaOperadorComboBox.ItemsSource = new MotoristaPilotoOperadorItem(p => GerenciadorObjetos.EstaNullOuMinValue(dataBaixa) == false && p.data_inicio_atividade <= dataBaixa && (GerenciadorObjetos.EstaNullOuMinValue(p.data_final_atividade) || p.data_final_atividade >= dataAquisicao) ||
                GerenciadorObjetos.EstaNullOuMinValue(dataBaixa) && (GerenciadorObjetos.EstaNullOuMinValue(p.data_final_atividade) || p.data_final_atividade >= dataAquisicao)).ListaItens;
		}

		private void categoriaImobilizadoPesquisaButton_Click(object sender, RoutedEventArgs e)
		{
			var ListaCategoriaImobilizado = new Cadastro.VeiculosMaquinasImoveis.ListaCategoriaImobilizado(Contexto)
			{
				ListaBaseTela =
				{
					AbertaComoPopup = true,
					ComboBoxRetornoPesquisa = categoriaImobilizadoComboBox,
					TipoComboBoxItem = typeof(CategoriaImobilizadoItem)
				}
			};
			new Popup(ListaCategoriaImobilizado, Window.GetWindow(this)).ShowDialog();
		}

		private void CategoriaImobilizadoComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
		{
			if (View==null || View.CurrentItem == null)
				return;
            var itemAtual = View.CurrentItem as geral_veiculo_maquina;
            // If no category matches the code, the controls keep their previous enabled state.
            var itemCategoria = Contexto.geral_categoria_imobilizado.FirstOrDefault(p => p.codi_categoria_imobilizado == itemAtual.codi_categoria_imobilizado);
			if (itemCategoria != null)
			{
            	tipoCombustivelComboBox.IsEnabled = itemCategoria.stat_utiliza_combustivel;
            	tipoMarcadorComboBox.IsEnabled = itemCategoria.stat_utiliza_horimetro_hodometro;
            	renavamTextBox.IsEnabled = itemCategoria.stat_utiliza_renavam;
				motoristaOperadorStackPanel.IsEnabled = itemCategoria.stat_utiliza_operador;						
			}
		}
	}
}
