/*
 * Supplies the editable field panel and the save hooks for one communication-service invoice
 * inside the generic detail frame. The constructor binds the grid to the context's invoice set and
 * takes that set's default collection view, and each hook works on View.CurrentItem.
 * InicializaNovo adds and pre-fills a new record. The text-changed handler keeps the document
 * total and the untaxed amount in step with the typed values. AntesDeGravar rejects the record
 * when its dates or its total are invalid.
 */
using Titanium.Controles;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Ralritor.Movimento.SpedFiscal.ServicoComunicacao
{
    /// <summary>
    /// Interaction logic for DetalheServicoComunicacao.xaml
    /// </summary>
    public partial class GridDetalheServicoComunicacao : UserControl, IDetalheGrid
    {
        public System.Enum PermissaoTela { get { return Permissoes.Ralritor_Movimento_SpedFiscal_ServicoComunicacaoTL; } }
        public RalritorEntidades Contexto;
        private BindingListCollectionView View;
        public List<string> ErrosValidacao { get; set; } = new List<string>();
        public BindingListCollectionView ViewAtual { get { return View; } }
        public Panel ContainerCampos { get { return this.camposGrid; } }
        public UIElement PrimeiroCampo { get { return this.fornecedorComboBox; } }
        public GridDetalheServicoComunicacao(RalritorEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.fiscal_nf_comunicacao;
            // Per instance, so each grid keeps the view set by its own constructor.
            View = CollectionViewSource.GetDefaultView(DataContext) as BindingListCollectionView;
            InitializeComponent();
            // Only relationships that are active and whose type string contains F appear as
            // suppliers.
            fornecedorComboBox.ItemsSource = new Titanium.Utilitarios.RelacionamentosItem(rel => rel.tipo_relacionamento.Contains("F") && rel.stat_ativo, "").ListaItens;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew creates the record and makes it the view's current item, so the defaults
            // below land on the record being edited.
            var item = View.AddNew() as fiscal_nf_comunicacao;
            item.codi_empresa = Titanium.Login.EmpresaRegistrada.codi_empresa;
            item.indi_oper = "0";
            item.indi_emit = "1";
            item.codi_modelo_documento = "22";
            item.codi_situacao_documento = "00";
            tipoAssinanteComboBox.SelectedIndex = 0;

        }
        /// <summary>
        /// The checks run in order and stop at the first failure, so a record with bad dates and a
        /// zero total shows only the date message. Equal emission and entry dates pass because the
        /// comparison is strict.
        /// </summary>
        public bool AntesDeGravar()
        {
            var item = View.CurrentItem as fiscal_nf_comunicacao;
            if (item.data_emissao > item.data_entrada)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", data de Emissão não pode ser posterior a data de Entrada ", CorFundo.Vermelho);
                this.dataEmissaoTextBox.Focus();
                return false;
            }
            if (item.valo_total_documento == 0)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", é necessário informar um VALOR para o TOTAL", CorFundo.Vermelho);
                this.valorServicoPrestadoTextBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// This hook and the next two accept every step unchanged by always returning true.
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
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {


        }


        private void fornecedorButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Opens the supplier list in a modal popup, with fornecedorComboBox set as its return
            // combo box.
            var listaAgenda = new Titanium.Cadastro.Relacionamentos.ListaRelacionamentos('F')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = fornecedorComboBox,
                    TipoComboBoxItem = typeof(Titanium.Utilitarios.RelacionamentosItem),
                },

            };

            new Popup(listaAgenda, Window.GetWindow(this)).ShowDialog();
        }

        private void valorServicoPrestadoTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Returns early while the total box does not exist yet or no record is current, so
            // nothing is written at those times.
            if (valorTotalTextBox == null) return;
            if (View.CurrentItem as fiscal_nf_comunicacao == null) return;

            // All four boxes are re-read on every change, and a blank or unparsable text leaves
            // its value at 0.
            decimal.TryParse(valorServicoPrestadoTextBox.Text, out decimal valSerPresTmp);
            decimal.TryParse(valorTerceirosTextBox.Text, out decimal valTercTmp);
            decimal.TryParse(valorOutrasDespesasTextBox.Text, out decimal valOutDespTmp);
            decimal.TryParse(valorDescontoTextBox.Text, out decimal valDescTmp);
            decimal.TryParse(baseCalculoTextBox.Text, out decimal valBcIcms);
            var item = View.CurrentItem as fiscal_nf_comunicacao;
            // For example, service 100, third parties 10, other expenses 5 and discount 15 give a
            // total of 100.
            item.valo_total_documento = (valSerPresTmp + valTercTmp + valOutDespTmp) - valDescTmp;
            // The untaxed amount is the part of the total outside the ICMS base: a total of 100
            // with a base of 60 gives 40. When the base exceeds the total, the untaxed value keeps
            // its previous value.
            if (item.valo_bc_icms <= item.valo_total_documento)
                item.valo_serv_nao_trib = item.valo_total_documento - item.valo_bc_icms;
        }
    }
}
