/*
 * Detail fields for an aerial application record, driven by a host frame through the IDetalheGrid
 * callbacks. On load it splits the stored hour-meter text into hour and minute boxes and fills the
 * plot, aircraft, fuel pump and operator lists, most of them filtered by the application date.
 * Before saving it rebuilds the hour-meter text and keeps the first linked fueling record in step
 * with the chosen pump, calling the fuel stock manager once for the old quantity and again for the
 * new one. Its view is the collection's default view, so the current item is whatever the host
 * positioned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Cadastro.SafraEspecieSemente;
using Titanium.Controles;
using Titanium.Utilitarios;
using Frota.Movimento.BombaCombustivel;

namespace Frota.Movimento.AplicacaoAerea
{
    public partial class GridDetalheAplicacaoAerea : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each control keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        private FrotaEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Frota_Movimento_Estoque_CombustivelTL;

        public List<string> ErrosValidacao { get; set; }
        public UIElement PrimeiroCampo => dataAplicacaoTextBox;
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;

        public GridDetalheAplicacaoAerea(FrotaEntidades contexto)
        {
            // DataContext is set before InitializeComponent so the XAML bindings resolve against
            // the collection from the start.
            DataContext = contexto.farms_aplicacao_aerea;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        private void GridDetalheAplicacaoAerea_OnLoaded(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as farms_aplicacao_aerea;
            // Only an existing record has hour-meter text to split, stored as four hour digits, a
            // colon and two minute digits: "0123:45" gives "0123" and "45", matching what
            // AntesDeGravar writes.
            if (!View.IsAddingNew)
            {
                horaTextBox.Text = itemAtual.hora_horimetro.Substring(0, 4);
                minutoTextBox.Text = itemAtual.hora_horimetro.Substring(5, 2);
            }

            // The bound selection is read before ItemsSource is replaced, then restored, falling
            // back to the first entry when nothing was selected; plots come from the current
            // harvest.
            object codi_talhao = talhaoComboBox.SelectedValue;
            var listaTalhoes = new TalhaoItem(ListaSafras.SafraAtual.codi_safra).ListaItens;
            talhaoComboBox.ItemsSource = listaTalhoes;
            talhaoComboBox.SelectedValue = codi_talhao ?? 0;
            if (codi_talhao != null) talhaoComboBox.SelectedValue = codi_talhao;
            else
                talhaoComboBox.SelectedIndex = 0;

            object codi_veiculo_maquina = aeronaveComboBox.SelectedValue;
            // Only aircraft whose status is not "B" are listed, except the record's own aircraft,
            // which stays listed so an existing record still shows its value.
            aeronaveComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.stat_aeronave.Value && (p.stat_veiculo_maquina != "B" || p.codi_veiculo_maquina == itemAtual.codi_veiculo_maquina), "")
                .ListaItens;
            if (codi_veiculo_maquina != null) aeronaveComboBox.SelectedValue = codi_veiculo_maquina;
            else aeronaveComboBox.SelectedIndex = 0;

            DateTime dataLancamento = itemAtual.data_aplicacao;
            // A pump is listed when it started on or before the application date and has no end
            // date, a MinValue end date or one on or after that date.
            bombaCombustivelComboBox.ItemsSource = new BombaCombustivelItem(p => p.data_inicio_atividade <= dataLancamento && (p.data_final_atividade == null || p.data_final_atividade == DateTime.MinValue || p.data_final_atividade >= dataLancamento), "Nenhuma").ListaItens;
            bombaCombustivelComboBox.SelectedValue = 0;
            // Only the first linked fueling record is shown; with none, the selection stays at 0.
            if (itemAtual.frota_abastecimento_veiculo_maquina.Any())
            {
                bombaCombustivelComboBox.SelectedValue = itemAtual.frota_abastecimento_veiculo_maquina.First().codi_bomba_combustivel;
            }

            object codi_motorista_operador = pilotoOperadorComboBox.SelectedValue;
            // The record's own operator is kept even when outside the active period, so an older
            // record does not lose its selection.
            pilotoOperadorComboBox.ItemsSource = new MotoristaPilotoOperadorItem(p =>
                p.codi_motorista_operador == itemAtual.codi_motorista_operador ||
                (p.data_inicio_atividade <= dataLancamento && (p.data_final_atividade == null || p.data_final_atividade == DateTime.MinValue || p.data_final_atividade >= dataLancamento))).ListaItens;

            pilotoOperadorComboBox.SelectedValue = codi_motorista_operador;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends the item and makes it current, so later CurrentItem reads return it.
            var novo = View.AddNew() as farms_aplicacao_aerea;
            novo.data_aplicacao = DateTime.Today;
            novo.qtde_hectares = novo.qtde_combustivel = novo.qtde_vazao = 0.00M;
            novo.unid_carga_vazao = "L";
            novo.codi_talhao = 0;
            if (Contexto.farms_aplicacao_aerea.Any())
                novo.codi_aplicacao_aerea = Convert.ToInt16(Contexto.farms_aplicacao_aerea.Max(p => p.codi_aplicacao_aerea) + 1);
            horaTextBox.Text = "";
            minutoTextBox.Text = "";
            // A handler is attached on each call and focuses the first field whenever its
            // visibility changes.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        public bool AntesDeGravar()
        {
            // Returns false with the date box focused, before any entity or stock change.
            if (!TrataString.EhDataValida(dataAplicacaoTextBox.Text))
            {
                MensagemAlerta.Exibe("Data Inválida", CorFundo.Vermelho);
                dataAplicacaoTextBox.Focus();
                return false;
            }

            var itemAtual = View.CurrentItem as farms_aplicacao_aerea;
            itemAtual.hora_horimetro = horaTextBox.Text + ":" + minutoTextBox.Text;

            // 0 means no pump: any linked fueling is deleted below; a positive value creates or
            // updates it.
            ushort codigoBomba = Convert.ToUInt16(bombaCombustivelComboBox.SelectedValue.ToString());
            frota_abastecimento_veiculo_maquina abastecimento = itemAtual.frota_abastecimento_veiculo_maquina.FirstOrDefault();
            if (abastecimento != null)
            {
                // The existing fueling's litres are passed here as stored, while the call below
                // passes the new litres negated, so editing a record passes through both.
                GerenciadorEstoqueCombustivel.AtualizaEstoque(Contexto, abastecimento.codi_bomba_combustivel.Value, abastecimento.data_abastecimento.Value,
                                                              abastecimento.qtde_litros.Value, 0, "SAIDA");
            }

            if (codigoBomba == 0)
            {
                if (itemAtual.frota_abastecimento_veiculo_maquina.Any())
                {
                    Contexto.frota_abastecimento_veiculo_maquina.DeleteObject(abastecimento);
                }
            }
            else
            {
                if (codigoBomba > 0)
                {
                    // Unit cost is taken at the application date for the chosen pump.
                    decimal custo = GerenciadorEstoqueCombustivel.ObterCustoMedio(Contexto, (short)codigoBomba, itemAtual.data_aplicacao);

                    if (abastecimento == null)
                        abastecimento = new frota_abastecimento_veiculo_maquina();

                    abastecimento.codi_bomba_combustivel = (short)codigoBomba;
                    abastecimento.codi_motorista_operador = itemAtual.codi_motorista_operador;
                    abastecimento.codi_veiculo_maquina = itemAtual.codi_veiculo_maquina;
                    abastecimento.data_abastecimento = itemAtual.data_aplicacao;
                    // Parsed with the current culture; under a culture using a comma as decimal
                    // separator, "0012,30" becomes 12.30.
                    abastecimento.hora_km_atual = Convert.ToDecimal(horaTextBox.Text + "," + minutoTextBox.Text);
                    abastecimento.qtde_litros = itemAtual.qtde_combustivel;
                    abastecimento.obse_abastecimento = $"APLICAÇÃO AÉREA - TALHÃO {talhaoComboBox.Text}";
                    abastecimento.cust_unitario = custo;
                    // E.g. cost 5.4321 and 100.5 litres give 545.92605, rounded to 545.93.
                    abastecimento.cust_total = Math.Round(custo * itemAtual.qtde_combustivel, 2);

                    // Adding only when the collection is empty attaches a newly created fueling;
                    // an existing one is already linked and was updated in place.
                    if (!itemAtual.frota_abastecimento_veiculo_maquina.Any())
                        itemAtual.frota_abastecimento_veiculo_maquina.Add(abastecimento);

                    GerenciadorEstoqueCombustivel.AtualizaEstoque(Contexto, abastecimento.codi_bomba_combustivel.Value, abastecimento.data_abastecimento.Value,
                                                                  abastecimento.qtde_litros.Value * -1, 0, "SAIDA");
                }
            }
            return true;
        }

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

        private void HoraTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Pads on the left, so "12" becomes "0012", keeping the four digits the load split
            // expects.
            horaTextBox.Text = horaTextBox.Text.PadLeft(4, '0');
        }

        private void MinutoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Pads on the right, so "3" becomes "30" minutes.
            minutoTextBox.Text = minutoTextBox.Text.PadRight(2, '0');
        }

        private void pilotoOperadorButton_Click(object sender, RoutedEventArgs e)
        {
            // The operator list opens as a modal popup that writes its pick back into the operator
            // combo box.
            var listaTitularCaixa = new Titanium.Cadastro.MotoristaOperador.ListaMotoristaOperador
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = pilotoOperadorComboBox, TipoComboBoxItem = typeof(MotoristaPilotoOperadorItem) }
            };
            var popup = new Popup(listaTitularCaixa, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void AeronaveComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var itemAtual = View.CurrentItem as farms_aplicacao_aerea;
            if (View != null && View.CurrentItem != null && aeronaveComboBox.SelectedValue != null)
            {
                int codigoVeiculo;
                List<geral_veiculo_maquina> ListaVeiculoComMotorista;
                // The aircraft's operator is only filled in when the record has none.
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_motorista_operador))
                    return;

                // A value that does not parse leaves the code at 0, which matches no vehicle.
                Int32.TryParse(aeronaveComboBox.SelectedValue.ToString(), out codigoVeiculo);
                // Looks for the chosen aircraft with an operator above 0 recorded on it and
                // selects that operator.
                ListaVeiculoComMotorista = Contexto.geral_veiculo_maquina.Where(p => p.codi_veiculo_maquina == codigoVeiculo && p.codi_motorista_operador != null && p.codi_motorista_operador > 0).ToList();
                if (ListaVeiculoComMotorista.Any() && pilotoOperadorComboBox != null)
                    pilotoOperadorComboBox.SelectedValue = ListaVeiculoComMotorista.First().codi_motorista_operador;
            }
        }
    }
}
