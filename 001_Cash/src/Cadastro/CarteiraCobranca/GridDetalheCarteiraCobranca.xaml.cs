/*
 * Editing grid for a cash_carteira_cobranca record, used as the IDetalheGrid inside DetalheBase.
 * It binds to the context's set and exposes its own collection view for adding new items. It
 * supplies the first field to focus and the panel that holds the fields. Its save, cancel and edit
 * hooks always return true. It fills the cost-center combo box on load and can open a cost-center
 * list as a popup that returns its choice to that combo box.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Cadastro.CentroDeCustos;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Cadastro.CarteiraCobranca
{
    public partial class GridDetalheCarteiraCobranca : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Cash_Cadastro_CarteiraCobrancaTL;
            }
        }

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return this.camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return this.abreviacaoTextBox; }
        }

        private BindingListCollectionView View;

        public GridDetalheCarteiraCobranca(CashEntidades contexto)
        {
            // DataContext is set before InitializeComponent, so the XAML bindings resolve against
            // the set from the start.
            this.DataContext = contexto.cash_carteira_cobranca;

            this.InitializeComponent();

            this.ErrosValidacao = new List<string>();
            // Per instance, so each grid keeps the view set by its own constructor; ViewAtual and
            // InicializaNovo use it.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        /// <summary>
        /// itemPrevio is ignored. AddNew creates the new item through the view, and its exclusive
        /// cost-center code starts at 0.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var carteira = (cash_carteira_cobranca)View.AddNew();
            carteira.codi_centro_custo_exclusivo = 0;
        }

        /// <summary>
        /// Each hook below accepts without checking, so saving, cancelling and editing are never
        /// blocked from this grid.
        /// </summary>
        public bool AntesDeGravar()
        {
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

        private void CentroDeCustosPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The popup list writes its selection back into centroCustoComboBox as
            // CentroDeCustosItem entries; ShowDialog blocks until the popup closes.
            var item = new ListaCentroDeCustos { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = this.centroCustoComboBox, TipoComboBoxItem = typeof(CentroDeCustosItem) } };


            Popup popup = new Popup(item, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void GridDetalheCarteiraCobranca_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The selected value is saved before ItemsSource is replaced, because replacing the
            // source can clear the selection; it is restored afterwards.
            var item = this.centroCustoComboBox.SelectedValue;
            // The list leaves out cost center code 0 and adds an entry labelled "Nenhum".
            this.centroCustoComboBox.ItemsSource = new CentroDeCustosItem(p => p.codi_centro_custo != 0, "Nenhum").ListaItens;
            this.centroCustoComboBox.SelectedValue = item;
        }
    }
}
