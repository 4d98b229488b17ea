/*
 * Edits an energy-consumption invoice (fiscal_nf_energia) as the IDetalheGrid inside DetalheBase.
 * The constructor binds to the entity set's default view. GetDefaultView returns one view per
 * source, so this grid and DetalheConsumoEnergia share the current record. InicializaNovo adds a
 * record with fixed document codes and zeroed amounts. AntesDeGravar blocks saving when the
 * emission date falls after the entry date or the consumption value is zero. When a bound value
 * changes, valorConsumoTextBox_SourceUpdated recomputes PIS, COFINS and the document total on the
 * current record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.SpedFiscal.ConsumoEnergia
{
    /// <summary>
    /// Interaction logic for ConsumoEnergia.xaml
    /// </summary>
    public partial class GridDetalheConsumoEnergia : System.Windows.Controls.UserControl, Titanium.Controles.IDetalheGrid
    {
        public System.Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_SpedFiscal_ConsumoEnergiaTL; }
        }
        private List<string> _ErrosValidacao;
        public List<string> ErrosValidacao
		{
            get { return _ErrosValidacao; }
			set { this._ErrosValidacao = value; }
		}
        BindingListCollectionView View;
        public RalritorEntidades Contexto;
        public GridDetalheConsumoEnergia(RalritorEntidades contexto)
        {
            Contexto = contexto;
            this.DataContext = contexto.fiscal_nf_energia;
            ErrosValidacao = new List<string>();

            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);

            InitializeComponent();

            // The supplier list holds active relationships whose type contains "F".
            fornecedorComboBox.ItemsSource = new Titanium.Utilitarios.RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo == true, "").ListaItens;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew also makes the new record the view's current item, which the later validation
            // and recalculation read.
            var novoItem = View.AddNew() as fiscal_nf_energia;
            novoItem.codi_empresa = EmpresaRegistrada.codi_empresa;
            novoItem.indi_oper = "0";
            novoItem.indi_emit = "1";
            novoItem.codi_modelo_documento = "06";
            novoItem.codi_situacao_documento = "00";
            // The money fields all start at zero, so the total formula has numbers to work with
            // before the user types anything.
            novoItem.valo_consumo = novoItem.valo_desconto = novoItem.valo_desp_acessorias = 0;
            novoItem.valo_consumo = novoItem.valo_terceiros = 0;
            novoItem.valo_total_documento = 0;
            // Each option box starts on its first entry.
            TipoLigacaoComboBox.SelectedIndex = 0;
            tipoConsumoComboBox.SelectedIndex = 0;
            tipoTensaoComboBox.SelectedIndex = 0;
        }

        public bool AntesDeGravar()
        {
            fiscal_nf_energia EnergiaAtual = View.CurrentItem as fiscal_nf_energia;

            // With C# lifted comparison, a null date on either side makes this false and the check
            // passes.
            if(EnergiaAtual.data_emissao > EnergiaAtual.data_entrada)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", data de Emissão não pode ser posterior a data de Entrada ", CorFundo.Amarela);
                dataEmissaoTextBox.Focus();
                return false;
            }

            if(EnergiaAtual.valo_consumo == 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário informar um VALOR para o CONSUMO", CorFundo.Amarela);
                valorConsumoTextBox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// These hooks do no work and always return true.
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

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }
        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }
        public UIElement PrimeiroCampo
        {
            get { return fornecedorComboBox; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Opens the supplier list ('F') as a popup; the chosen supplier is returned into
        /// fornecedorComboBox.
        /// </summary>
        private void fornecedorButton_Click(object sender, RoutedEventArgs e)
        {
            ListaRelacionamentos telaRelacionamento = new ListaRelacionamentos('F') { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = fornecedorComboBox, TipoComboBoxItem = typeof(RelacionamentosItem) } };
            new Popup(telaRelacionamento, Window.GetWindow(this)).ShowDialog();
        }

        private void valorConsumoTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Returns early when the total box has not been created yet or no record is current.
            if (valorTotalTextBox == null || (View.CurrentItem as fiscal_nf_energia) == null) return;

            var ConsumoEnergia = (View.CurrentItem as fiscal_nf_energia);

            // Tax regime "1" gives PIS 0.65% and COFINS 3%; any other value gives 1.65% and 7.6%.
            decimal aliquotaPis = (decimal)(Login.EmpresaRegistrada.tipo_tributacao_lucro == "1" ? .65 : 1.65);
            decimal aliquotaCofins = (decimal)(Login.EmpresaRegistrada.tipo_tributacao_lucro == "1" ? 3 : 7.6);

            // Worked example: a base of 1000 under regime "1" gives PIS 6.50 and COFINS 30.00, and
            // under the other regime 16.50 and 76.00. A null base counts as zero. Math.Round on a
            // decimal rounds halves to even.
            ConsumoEnergia.valo_pis = Math.Round((ConsumoEnergia.valo_bc_pis ?? 0)*(aliquotaPis/100), 2);
            ConsumoEnergia.valo_cofins = Math.Round((ConsumoEnergia.valo_bc_cofins ?? 0) * (aliquotaCofins / 100), 2);

            // The total is consumption plus third-party and accessory charges, minus the discount:
            // 500 + 20 + 10 - 30 = 500.
            ConsumoEnergia.valo_total_documento = (ConsumoEnergia.valo_consumo + ConsumoEnergia.valo_terceiros + ConsumoEnergia.valo_desp_acessorias) - ConsumoEnergia.valo_desconto;
        }
    }
}
