/*
 * Edits one composition row: a combo box picks the insumo product, a text box holds the quantity,
 * and the row shows the line cost and unit of measure. A row whose item has no codi_produto_item
 * starts editable with save and cancel; one that has it is read-only with only delete. Saving
 * validates the input, links the entity to the parent window's product, adds it to the shared
 * context and saves. The parent window, found through the visual tree, recomputes its total, and
 * ComposicaoItemGravado is raised on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using Ralritor.Utilitarios;

namespace Ralritor.Cadastro.Produto
{
    public partial class SelecaoComposicaoProdutoItem
    {
        /// <summary>
        /// Both events are raised with null sender and arguments.
        /// </summary>
        public event EventHandler ComposicaoItemExcluido;
        public event EventHandler ComposicaoItemGravado;

        public ralritor_produto_composicao_item ComposicaoItem;
        private RalritorEntidades Contexto;

        public SelecaoComposicaoProdutoItem(ralritor_produto_composicao_item receitaItem, RalritorEntidades contexto)
        {
            ComposicaoItem = receitaItem;
            Contexto = contexto;
            // Set before InitializeComponent so the XAML bindings resolve against the composition
            // entity.
            DataContext = ComposicaoItem;
            InitializeComponent();

            // Fills the combo only if the XAML did not, with products whose tipo_produto is
            // contained in the literal string given.
            if (produtoInsumoComboBox.ItemsSource == null)
                produtoInsumoComboBox.ItemsSource = new ProdutoItem(p => "PESCU".Contains(p.tipo_produto)).ListaItens;

            // The row is tinted while any control inside it has focus, since GotFocus and
            // LostFocus bubble up from child controls.
            GotFocus += (o, args) => { Background = Brushes.Thistle; };
            LostFocus += (o, args) => { Background = Brushes.Transparent; };

            //Caso seja um produto novo, exibe componentes preparados para inclusão 
            if (!ComposicaoItem.codi_produto_item.HasValue)
            {
                excluirButton.Visibility = Visibility.Collapsed;
                quantidadeComposicaoTextBox.defineEditavel(true);
                produtoInsumoComboBox.defineEditavel(true);
                // Preselects the first product so a new row starts with an insumo chosen.
                produtoInsumoComboBox.SelectedIndex = 0;
            }
            //Caso seja um item existente, bloqueia a edição e deixa disponível apenas a exclusão
            else
            {
                cancelarButton.Visibility = Visibility.Collapsed;
                gravarButton.Visibility = Visibility.Collapsed;
                excluirButton.Visibility = Visibility.Visible;
                quantidadeComposicaoTextBox.defineEditavel(false);
                produtoInsumoComboBox.defineEditavel(false);

                var produtoInsumo = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ComposicaoItem.codi_produto_item);
                if (produtoInsumo != null)
                {
                    // Line cost is quantity × current unit cost, e.g. 3 × 0.25 = 0.750 with the n3
                    // format.
                    custoInsumoTextBox.Text = $"{ComposicaoItem.qtde_produto * produtoInsumo.prec_custo_atual_unitario:n3}";
                    unidadeMedidaTextBox.Text = produtoInsumo.geral_unidade_medida_unitaria.unid_medida;
                }
            }
        }




        /// <summary>
        /// Evento Responsável por Chamar a tela de Consulta de Produtos
        /// </summary>
        private void produtoInsumoButton_Click(object sender, RoutedEventArgs e)
        {
            // TipoProdutoMercadoria is static, so it is set to "*" only while the modal popup is
            // open and is then restored to its earlier value.
            var tipoProdutoMercadoria = ListaProduto.TipoProdutoMercadoria;
            ListaProduto.TipoProdutoMercadoria = "*";
            var listaProdutos = new ListaProduto(Contexto)
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = produtoInsumoComboBox, TipoComboBoxItem = typeof(ProdutoItem), 
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL) }
            };

            new Popup(listaProdutos, Window.GetWindow(this)).ShowDialog();
            ListaProduto.TipoProdutoMercadoria = tipoProdutoMercadoria;
        }


        #region Botoes de Navegação


        /// <summary>
        /// Evento  Responsável por Gravar os Dados da Composição 
        /// </summary>
        private void GravarButton_OnClick(object sender, RoutedEventArgs e)
        {
            GravarComposicao();
        }

        public void GravarComposicao()
        {
            //caso o item já esteja gravado, apenas finaliza a edição
            if (ComposicaoItem.codi_produto.HasValue)
            {
                produtoInsumoComboBox.defineEditavel(false);
                quantidadeComposicaoTextBox.defineEditavel(false);
                gravarButton.Visibility = Visibility.Collapsed;
                cancelarButton.Visibility = Visibility.Collapsed;
                excluirButton.Visibility = Visibility.Visible;
                SelecaoComposicaoProduto.ComposicaoAlterada = true;
                ComposicaoItemGravado?.Invoke(null, null);
                return;
            }

            decimal quantidadeItemInsumo = 0;
            // If parsing fails the quantity stays 0 and is rejected below; e.g. "abc" or "-1" both
            // end at the invalid-quantity alert. The value stored is the bound qtde_produto, not
            // this parsed copy.
            decimal.TryParse(quantidadeComposicaoTextBox.Text, out quantidadeItemInsumo);

            //caso  o item para composição não foi informado 
            if (produtoInsumoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario + ", O Item da composição  não foi informado corretamente.",
                    CorFundo.Branco, 0);
                produtoInsumoComboBox.Focus();
                return;
            }


            //caso a quantidade informada  seja invalida 
            if (quantidadeItemInsumo <= 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a quantidade informada não é válida.",
                    CorFundo.Vermelho, 0);
                quantidadeComposicaoTextBox.Focus();
                return;
            }


            // Links the row to the product of the window that holds it; the duplicate check below
            // and the early return above both test this value.
            ComposicaoItem.codi_produto = TreeHelper.TryFindParent<SelecaoComposicaoProduto>(this).ProdutoAtual.codi_produto;

            //caso o item já foi adicionado anteriormente 
            if (Contexto.ralritor_produto_composicao_item.Any(p => p.codi_produto == ComposicaoItem.codi_produto && p.codi_produto_item == ComposicaoItem.codi_produto_item))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esse  Item já foi informado anteriormente.", CorFundo.Branco, 0);
                produtoInsumoComboBox.Focus();
                return;
            }
            // AtualizaTotalizadores runs before SaveChanges, so the total already includes this
            // item; a failed save removes it again and recalculates the total.
            Contexto.ralritor_produto_composicao_item.AddObject(ComposicaoItem);

            TreeHelper.TryFindParent<SelecaoComposicaoProduto>(this).AtualizaTotalizadores();
            try
            {
                // On success the row becomes read-only with only delete available, matching the
                // layout of rows loaded with an insumo.
                Contexto.SaveChanges();
                produtoInsumoComboBox.defineEditavel(false);
                quantidadeComposicaoTextBox.defineEditavel(false);
                gravarButton.Visibility = Visibility.Collapsed;
                cancelarButton.Visibility = Visibility.Collapsed;
                excluirButton.Visibility = Visibility.Visible;
                SelecaoComposicaoProduto.ComposicaoAlterada = true;
                ComposicaoItemGravado?.Invoke(null, null);
            }

            catch (Exception)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Falha ao Gravar o Item da composição.", CorFundo.Vermelho, 0);
                // After the alert the entity is removed from the context so later saves do not
                // retry it, and the focus move below is skipped.
                Contexto.ralritor_produto_composicao_item.Detach(ComposicaoItem);
                ComposicaoItem.codi_produto = null;
                TreeHelper.TryFindParent<SelecaoComposicaoProduto>(this).AtualizaTotalizadores();
                return;
            }
            // Reached only after a successful save, ready for the next row.
            TreeHelper.TryFindParent<SelecaoComposicaoProduto>(this).incluirButton.Focus();
        }

        private void SelecaoComposicaoProdutoItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F8 saves and Delete removes, each only when that button is currently shown.
            if (e.Key == Key.F8 && gravarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                GravarButton_OnClick(null, null);
            }

            if (e.Key == Key.Delete && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                ExcluirButton_OnClick(null, null);
            }
        }


        /// <summary>
        /// Evento Responsável por Excluir o Item da Composição 
        /// </summary>
        private void ExcluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Finds the entity by the product and insumo pair; First throws if no such row exists.
            var composicaoItem = Contexto.ralritor_produto_composicao_item.First(p => p.codi_produto == ComposicaoItem.codi_produto && p.codi_produto_item == ComposicaoItem.codi_produto_item);
            Contexto.ralritor_produto_composicao_item.DeleteObject(composicaoItem);
            TreeHelper.TryFindParent<SelecaoComposicaoProduto>(this).AtualizaTotalizadores();

            // The total is recomputed before the delete is saved; exceptions from
            // ComposicaoItemExcluido handlers are swallowed, so the row is still removed from the
            // panel.
            Contexto.SaveChanges();
            try
            {
                SelecaoComposicaoProduto.ComposicaoAlterada = true;
                ComposicaoItemExcluido?.Invoke(null, null);
            }
            catch { }
            TreeHelper.TryFindParent<SelecaoComposicaoProduto>(this).composicaoStackPanel.Children.Remove(this);



        }
        /// <summary>
        /// Evento Responsável por Cancelar a  Inclusão da Composição 
        /// </summary>
        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Focus moves to the include button before the row leaves the panel. A new row's
            // entity is added to the context only by a save, so removing an unsaved row's control
            // discards it.
            TreeHelper.TryFindParent<SelecaoComposicaoProduto>(this).incluirButton.Focus();
            TreeHelper.TryFindParent<SelecaoComposicaoProduto>(this).composicaoStackPanel.Children.Remove(this);
        }

        #endregion

        private void SelecaoComposicaoProdutoItem_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels only while the cancel button is shown, which is only for a new row
            // that has not been saved.
            if (e.Key == Key.Escape && cancelarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }

        private void quantidadeComposicaoTextBox_SourceUpdate(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            // Returns when no parent SelecaoComposicaoProduto is found, since the total lives
            // there.
            if (TreeHelper.TryFindParent<SelecaoComposicaoProduto>(this) is null)
                return;

            var produtoInsumo = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ComposicaoItem.codi_produto_item);
            if (produtoInsumo != null)
            {
                // Refreshes the line cost in currency format with three decimals, then the window
                // total.
                custoInsumoTextBox.Text = $"{ComposicaoItem.qtde_produto * produtoInsumo.prec_custo_atual_unitario:c3}";
                unidadeMedidaTextBox.Text = produtoInsumo.geral_unidade_medida_unitaria.unid_medida;
            }
            TreeHelper.TryFindParent<SelecaoComposicaoProduto>(this).AtualizaTotalizadores();
        }
    }
}
