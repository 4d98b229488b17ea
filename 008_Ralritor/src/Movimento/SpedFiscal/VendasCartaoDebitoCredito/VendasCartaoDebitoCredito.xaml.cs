/*
 * Supplies the field grid for card-sale records, which DetalheBase drives through the IDetalheGrid
 * hooks. New records are added through the default view and prefilled. Before a save, the movement
 * date is checked against a fixed range. The other hooks accept without acting. A lookup button
 * opens the card-brand list as a popup that fills the brand combo box, and typing in the credit
 * box recomputes the total.
 */
using Cash;
using Cash.Cadastro.BandeiraCartao;
using Cash.Utilitarios;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Movimento.SpedFiscal.VendasCartaoDebitoCredito
{
    /// <summary>
    /// Interação lógica para VendasCartaoDebitoCredito.xaml
    /// </summary>
    public partial class GridDetalheVendasCartaoDebitoCredito : UserControl, IDetalheGrid
    {
        public void InicializaNovo(object itemPrevio)
        {
            // AddNew creates a fiscal_venda_cartao in the bound collection and makes it current;
            // it is then given the registered company, movement type "M", today's date and zero
            // amounts.
            var novoDetalheVendasCartao = (fiscal_venda_cartao)View.AddNew();
            novoDetalheVendasCartao.codi_empresa = EmpresaRegistrada.codi_empresa;
            novoDetalheVendasCartao.tipo_movimento = "M";
            // The round trip through the current culture's short date string leaves today's date
            // with a midnight time part.
            novoDetalheVendasCartao.data_movimento = DateTime.Parse(DateTime.Today.ToShortDateString());
            novoDetalheVendasCartao.valo_total = 0;
            novoDetalheVendasCartao.venda_credito = 0;
            novoDetalheVendasCartao.venda_debito = 0;
        }

        public bool AntesDeGravar()
        {
           
            // Reads the item through this grid's view, which is the same default view the outer
            // detail control positions on the edited row.
            var d = View.CurrentItem as fiscal_venda_cartao;

            // A date before 1 Aug 2014 or after 31 Dec 2022 00:00 is refused. For example, 15 Mar
            // 2013 fails the lower bound, while 1 Aug 2014 passes.
            if (d.data_movimento > new DateTime(2022, 12, 31) || d.data_movimento < new DateTime(2014, 8, 1))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data do movimento RECUSADA !", CorFundo.Preenchimento, 0);
                this.dataMovimentoTextBox.Focus();
                // False tells the caller that the save is refused, after the user is alerted and
                // focus is moved to the date box.
                return false;
            }
             
            return true;
        }

        /// <summary>
        /// These hooks always return true, so they never block a save, a cancel or the start of an
        /// edit.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item) 
        {  
            return true;        
        }
        
        public bool AoCancelar() {
             return true;
        }
        
        public bool AoAlterarOuIncluir() {
             return true; 
        }
        
        public void AlteracaoEncerrada() {
        }
        
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Movimento_SpedFiscalTL; } }
                        
        //-------------------------------------
        public List<string> ErrosValidacao
        {
            // Backed by hmc, which the constructor sets to an empty list.
            get { return this.hmc; }
            set { this.hmc = value; }
        }
        //-------------------------------------
        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }
        //-------------------------------------
        public Panel ContainerCampos
        {
            get { return this.camposGrid; }
        }
        //-------------------------------------
        public UIElement PrimeiroCampo
        {
            get { return this.dataMovimentoTextBox; }
        }
        //-------------------------------------
        private RalritorEntidades Contexto;
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor; the default view
        /// for the same collection is the same object.
        /// </summary>
        private BindingListCollectionView View;
        private List<string> hmc;
        //------------------------------------
        public GridDetalheVendasCartaoDebitoCredito(RalritorEntidades contexto)
        {
            this.DataContext = contexto.fiscal_venda_cartao;
            this.Contexto = contexto;
            this.InitializeComponent();
            this.ErrosValidacao = new List<string>();
            // Taken from the DataContext collection, so it is the same default view that the outer
            // detail control positions.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        private void razaoSocialBandeiraPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaBandeiraCartao listaBandeiraCartao = new ListaBandeiraCartao();
            listaBandeiraCartao.ListaBaseTela.AbertaComoPopup = true;
            // The popup returns its selection into this combo box as items of type
            // BandeirasCartaoItem.
            listaBandeiraCartao.ListaBaseTela.ComboBoxRetornoPesquisa = this.razaoSocialBandeiraComboBox;
            listaBandeiraCartao.ListaBaseTela.TipoComboBoxItem = typeof(BandeirasCartaoItem);

            Popup popup = new Popup(listaBandeiraCartao, Window.GetWindow(this));
            // ShowDialog blocks until the popup closes; only then does focus go back to the date
            // box.
            popup.ShowDialog();
            this.dataMovimentoTextBox.Focus();
        }

        private void calculaTotal()
        {
            decimal V = 0.0m;
            decimal D = 0.0m;

            // A failed TryParse leaves the value at 0. For example, credit "100" with a blank
            // debit box gives a total of "100".
            decimal.TryParse(vendaCreditoTextBox.Text, out V);
            decimal.TryParse(vendaDebitoTextBox.Text, out D);

            valorTotalTextBox.Text = (V + D).ToString();
        }

        private void VendaCreditoTextBox_OnKeyUp(object sender, KeyEventArgs e)
        {
            // Recomputed on every key release in the credit box, so the total follows each
            // keystroke.
            calculaTotal();
        }
    }
}
