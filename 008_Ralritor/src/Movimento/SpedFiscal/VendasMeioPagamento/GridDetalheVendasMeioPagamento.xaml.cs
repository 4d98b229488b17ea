/*
 * Supplies the fields for one sales-by-payment-method record to the detail frame, which calls its
 * IDetalheGrid members. A new record gets the logged-in company, movement type "M" and today's
 * date. A save is refused when the date is after today or before 1 January 2023. The total is
 * recomputed from six amount text boxes on key-up. A lookup button opens the financial institution
 * list as a popup that fills the institution combo box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using System.Data.Entity;
using System.Windows.Input;
using System.Windows;
using Cash.Utilitarios;
using Cash.Cadastro.InstituicaoFinanceira;
using static Titanium.Login;

namespace Ralritor.Movimento.SpedFiscal.VendasMeioPagamento
{
    /// <summary>
    /// Lógica interna para VendasMeiosPagamento.xaml
    /// </summary>
    public partial class GridDetalheVendasMeioPagamento : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_SpedFiscalTL; }
        }

        #region Variáveis Globais

        /// <summary>
        /// Per instance, so each grid keeps the view of the context passed to its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        private RalritorEntidades Contexto;

        #endregion
        #region Construtores

        public GridDetalheVendasMeioPagamento(RalritorEntidades contexto)
        {
            this.DataContext = contexto.fiscal_venda_meio_pagamento;
            this.Contexto = contexto;

            InitializeComponent();

            ErrosValidacao = new List<string>();

            // GetDefaultView returns the single default view of a collection, so this is the same
            // view the detail frame moves through, and both see the same current item.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        #endregion

        #region IDetalheGrid Members

        public List<string> ErrosValidacao { get; set; }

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
            get { return dataMovimentoTextBox; }
        }

        public void InicializaNovo(object itemPrevio)
        {
            var GridAtual = (fiscal_venda_meio_pagamento) View.AddNew();

            GridAtual.codi_empresa = Titanium.Login.EmpresaRegistrada.codi_empresa;
            GridAtual.tipo_movimento = "M";
            // Stores today's date with no time part.
            GridAtual.data_movimento = DateTime.Parse(DateTime.Today.ToShortDateString());
        }

        public bool AntesDeGravar()
        {
            var fiscal = View.CurrentItem as fiscal_venda_meio_pagamento;
            // The non-short-circuit | evaluates both bounds. A nullable date compared with null
            // gives false, so an empty date passes. For example, 31/12/2022 or tomorrow is
            // rejected.
            if (fiscal.data_movimento > DateTime.Today | fiscal.data_movimento < new DateTime(2023, 01, 01))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data do movimento RECUSADA !",
                    CorFundo.Advertencia);
                this.dataMovimentoTextBox.Focus();
                // Returning false tells the frame that the record must not be saved, and focus
                // stays on the date.
                return false;
            }

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        { return true; }

        public bool AoCancelar()
        { return true; }

        public bool AoAlterarOuIncluir()
        { return true; }

        public void AlteracaoEncerrada()
        {
        }

        #endregion

        #region Eventos...


        private void instituicaoFinanceiraPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var telaFinanceira = new ListaInstituicaoFinanceira()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = this.InstituicaoFinanceiraComboBox,
                    TipoComboBoxItem = typeof (InstituicaoFinanceiraItem),
                }
            };
            // ShowDialog blocks until the list closes, and then focus returns to the date field.
            var popupListaGrid = new Popup(telaFinanceira, Window.GetWindow(this));
            popupListaGrid.ShowDialog();
            dataMovimentoTextBox.Focus();
        }

        /// <summary>
        /// A box that TryParse cannot read, including an empty one, leaves its value at 0. For
        /// example, credit "100" and pix "50" with the rest empty gives valo_total 150. The sum is
        /// written straight onto the current entity, not into a text box.
        /// </summary>
        private void CalculaTotal()
        {
            var fiscal = View.CurrentItem as fiscal_venda_meio_pagamento;
            decimal credito = 0;
            decimal debito = 0;
            decimal pix = 0;
            decimal boleto = 0;
            decimal chequecomp = 0;
            decimal conta = 0;

            decimal.TryParse(vendaCreditoTextBox.Text, out credito);
            decimal.TryParse(vendaDebitoTextBox.Text, out debito);
            decimal.TryParse(vendaPixTextBox.Text, out pix);
            decimal.TryParse(vendaBoletoTextBox.Text, out boleto);
            decimal.TryParse(vendaChequeCompTextBox.Text, out chequecomp);
            decimal.TryParse(vendaCreditoContaTextBox.Text, out conta);

            fiscal.valo_total = credito + debito + pix + boleto + chequecomp + conta;
        }

        /// <summary>
        /// Recomputes the whole total on every key release, so the sum follows each edit as it is
        /// typed.
        /// </summary>
        private void VendaCreditoTextBox_OnKeyUp(object sender, KeyEventArgs e)
        {
            CalculaTotal();
        }
        #endregion
    }
}
