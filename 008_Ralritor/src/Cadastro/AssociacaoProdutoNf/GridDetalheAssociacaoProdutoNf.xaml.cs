/*
 * Supplies the field grid for editing a product/NF-e association and the hooks DetalheBase calls
 * around it. The constructor binds the grid to the association entity set, takes that set's
 * default view (the one the detail screen positions) and fills the product combo. The product
 * button opens the product list as a modal popup tied to that combo. Every bool hook returns true,
 * and DepoisDeGravar also clears the combo selection.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using ComboBox = Titanium.Controles.ComboBox;
using Popup = Titanium.Controles.Popup;

namespace Ralritor.Cadastro.AssociacaoProdutoNf
{
    public partial class GridDetalheAssociacaoProdutoNf : IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        public RalritorEntidades Contexto;

        public System.Windows.UIElement PrimeiroCampo => produtoTextBox;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public System.Enum PermissaoTela => Permissoes.Ralritor_Cadastro_ProdutoTL;

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual => View;

        public System.Windows.Controls.Panel ContainerCampos => camposGrid;


        public GridDetalheAssociacaoProdutoNf(RalritorEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.ralritor_associacao_produto;

            InitializeComponent();
            ErrosValidacao = new List<string>();

            View = (BindingListCollectionView)(CollectionViewSource.GetDefaultView(DataContext));

            // The selected value is saved and restored because replacing ItemsSource can reset the
            // selection.
            var valorSelecionado = produtoComboBox.SelectedValue;
            // Only products with codi_produto greater than zero are offered, so a product with
            // code 0 is left out.
            produtoComboBox.ItemsSource = new ProdutoItem((p => (p.codi_produto > 0)), "", ocultarEstoque: true).ListaItens;
            produtoComboBox.SelectedValue = valorSelecionado;
        }

        private void SelecaoProdutoPromocao_OnLoaded(object sender, RoutedEventArgs e)
        {

        }

        public void InicializaNovo(object itemPrevio)
        {
            var AssociacaoProduto = (ralritor_associacao_produto)View.AddNew();
        }

        public void AlteracaoEncerrada()
        {

        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // Clears the combo after every save, insert or edit alike.
            produtoComboBox.SelectedItem = null;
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
            // Focusing the search box always empties it, and the combo selection is left as it is.
            produtoTextBox.Text = "";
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

            // This property is static, so the value set here also stays for later ListaProduto
            // instances. It is set after construction but before the popup is shown.
            Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "P";

            // ShowDialog blocks until the popup is closed.
            new Popup(popupProduto, Window.GetWindow(this)) { }.ShowDialog();
        }
    }
}
