/*
 * Provides the field grid and DetalheBase hooks for fuel-pump records. The constructor binds to
 * the pump entity set, takes its shared default view and loads the product combo with type P
 * products. InicializaNovo adds and pre-fills a new pump through that view, and the product button
 * opens the product list as a modal popup linked to the combo. Each bool hook returns true without
 * other work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using ComboBox = Titanium.Controles.ComboBox;
using Popup = Titanium.Controles.Popup;

namespace Ralritor.Cadastro.BombaCombustivel
{
    /// <summary>
    /// Interaction logic for GridDetalheBombaCombustivel.xaml
    /// </summary>
    public partial class GridDetalheBombaCombustivel : IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        public RalritorEntidades Contexto;

        public System.Windows.UIElement PrimeiroCampo => numeroBombaTextBox;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public System.Enum PermissaoTela => Permissoes.Ralritor_Cadastro_BombaDeCombustivelTL;

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;


        public GridDetalheBombaCombustivel(RalritorEntidades contexto)
        {
            Contexto = contexto;
            DataContext = Contexto.ralritor_bomba_combustivel;

            InitializeComponent();
            ErrosValidacao = new List<string>();

            View = (BindingListCollectionView)(CollectionViewSource.GetDefaultView(DataContext));

            var valorSelecionado = produtoComboBox.SelectedValue;
            // "P".Contains(tipo_produto) is true for "P" and false for other single letters such
            // as "S". An empty tipo_produto also passes, since every string contains the empty
            // string.
            produtoComboBox.ItemsSource = new ProdutoItem((p => "P".Contains(p.tipo_produto)), "", ocultarEstoque: true).ListaItens;
            produtoComboBox.SelectedValue = valorSelecionado;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew creates the pump inside the shared view and makes it the view's current item
            // before these defaults are set.
            var BombaCombustivel = (ralritor_bomba_combustivel)View.AddNew();
            // codi_empresa comes from Titanium.Login.EmpresaRegistrada and the unit price starts
            // at 0. The product text and combo are cleared so no earlier choice carries over.
            BombaCombustivel.codi_empresa = Titanium.Login.EmpresaRegistrada.codi_empresa;
            BombaCombustivel.tipo_medicao = "D";
            BombaCombustivel.prec_unitario = 0;
            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;
        }

        public void AlteracaoEncerrada()
        {

        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public bool AntesDeGravar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Unlike the association grid, focusing the search box here also drops the combo
            // selection.
            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;
        }

        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            var popupProduto = new Produto.ListaProduto(Contexto, "")
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof (ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !Titanium.Utilitarios.GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar),
                },

            };

            // This property is static, so the value also applies to later ListaProduto instances.
            // It is set before ShowDialog, which blocks until the popup closes.
            Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "P";

            new Popup(popupProduto, Window.GetWindow(this)) { }.ShowDialog();
        }
    }
}
