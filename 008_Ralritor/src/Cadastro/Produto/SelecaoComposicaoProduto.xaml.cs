/*
 * Shows and edits the composition of one product. Each composition row becomes a
 * SelecaoComposicaoProdutoItem in a stack panel, and a blank row is added when there are none.
 * Rows save through the shared entity context and raise ComposicaoItemGravado, which makes the
 * window recompute its cost total. Insert adds a row only when all rows are saved, F9 saves
 * pending rows and closes, and Escape closes.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using static Titanium.Login;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Produto
{
    public partial class SelecaoComposicaoProduto
    {

        /// <summary>
        /// Static, so it is shared by every window instance; rows set it to true after a save or
        /// delete, and nothing in these files resets it.
        /// </summary>
        public static bool ComposicaoAlterada = false;

        public ralritor_produto ProdutoAtual;
        public decimal CustoTotal;
        /// <summary>
        /// The caller passes this context in and every row shares it, so rows and totals see the
        /// same tracked entities.
        /// </summary>
        public RalritorEntidades Contexto;
        public SelecaoComposicaoProduto(ralritor_produto produtoAtual, RalritorEntidades contexto)
        {
            Contexto = contexto;
            ProdutoAtual = produtoAtual;
            InitializeComponent();
            composicaoProdutoLabel.Content = "Composição:" + ProdutoAtual.nome_produto;

            if (produtoAtual.ralritor_produto_composicao_item.Any())
            {
                // Existing rows start read-only; when one reports a save, focus moves to the
                // finish button and the total is recomputed.
                produtoAtual.ralritor_produto_composicao_item.Select(composicao => new SelecaoComposicaoProdutoItem(composicao, Contexto)).ToList().
                    ForEach(receitaItem =>
                    {
                        composicaoStackPanel.Children.Add(receitaItem);
                        receitaItem.ComposicaoItemGravado += (o, args) =>
                        {
                            finalizarButton.Focus();
                            AtualizaTotalizadores();
                        };
                    });
            }
            else
                IncluirComposicao();

            // Computed once the rows exist; the first row's quantity is then shown in blue and its
            // insumo box takes focus.
            AtualizaTotalizadores();
            if (composicaoStackPanel.Children.Count > 0)
            {
                (composicaoStackPanel.Children[0] as SelecaoComposicaoProdutoItem).quantidadeComposicaoTextBox.Foreground = Brushes.Blue;
                (composicaoStackPanel.Children[0] as SelecaoComposicaoProdutoItem).produtoInsumoComboBox.Focus();
            }
        }


        /// <summary>
        /// Looks up each row's insumo by codi_produto_item and adds quantity ×
        /// prec_custo_atual_unitario; a row whose product is not found adds nothing. Example: 2 ×
        /// 1.50 plus 0.5 × 4.00 gives 5.000, shown in currency format with three decimals.
        /// </summary>
        public void AtualizaTotalizadores()
        {
            CustoTotal = 0;
            foreach (var itemInsumo in ProdutoAtual.ralritor_produto_composicao_item)
            {
                var produtoInsumo = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemInsumo.codi_produto_item);
                if (produtoInsumo != null)
                    CustoTotal += itemInsumo.qtde_produto * produtoInsumo.prec_custo_atual_unitario;
            }
            custoTotalLabel.Content = string.Format("{0:c3}", CustoTotal);
        }

        private void incluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A visible save button marks a row not yet saved; only one unsaved row is allowed, so
            // the first one found gets focus and no row is added.
            foreach (SelecaoComposicaoProdutoItem receitaItem in composicaoStackPanel.Children)
            {
                if (receitaItem.gravarButton.Visibility == Visibility.Visible)
                {    //Caso algum item não estiver finalizado 
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário gravar todos os itens da  Composição antes de incluir um novo.",
                        CorFundo.Branco);
                    receitaItem.gravarButton.Focus();
                    return;
                }
            }
            IncluirComposicao();
        }



        private void IncluirComposicao()
        {
            var novaComposicao = new ralritor_produto_composicao_item();
            var novaComposicaoItem = new SelecaoComposicaoProdutoItem(novaComposicao, Contexto);
            novaComposicaoItem.ComposicaoItemGravado += (o, args) =>
            {
                AtualizaTotalizadores();
            };

            composicaoStackPanel.Children.Add(novaComposicaoItem);
            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            novaComposicaoItem.produtoInsumoComboBox.Focus();
        }


        /// <summary>
        /// Evento Responsável por Fechar a Janela 
        /// </summary>
        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {

            Close();
        }

        private void SelecaoComposicaoProduto_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // As a tunnelling preview event this runs before the rows see the key; keys already
            // handled are left alone.
            if (e.Handled)
                return;
            //teclas para fechar a janela
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                fecharButton_OnClick(null, null);
            }
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                finalizarButton_Click(null, null);

            }
            if (e.Key == Key.Insert)
            {
                e.Handled = true;

                incluirButton_OnClick(null, null);

            }
        }

        private void finalizarButton_Click(object sender, RoutedEventArgs e)
        {
            // ToList fixes the set of unsaved rows first, since saving a row collapses its save
            // button; the window closes whatever the outcome, so a row that fails validation stays
            // unsaved.
            foreach (SelecaoComposicaoProdutoItem composicaoItem in composicaoStackPanel.Children.Cast<SelecaoComposicaoProdutoItem>()
                .Where(composicaoItem => composicaoItem.gravarButton.Visibility == Visibility.Visible).ToList())
            {
                composicaoItem.GravarComposicao();
            }
            Close();
        }
    }
}
