/*
 * Collects a budget line item that is not in the product catalog, in a window that is opened for
 * one budget. The constructor keeps the budget and calls LimparTela, which picks a default unit,
 * builds a fresh item and binds the window to it. Edits to quantity or unit price recompute
 * valo_total through the source-updated handlers. Confirming, by button or F9, validates quantity,
 * total, large unit prices and unit in that order, then raises SelecaoSucesso. The item stays in
 * ItemAtualNaoCad for subscribers to read. The numeric-keypad multiply key in the product box
 * switches between typing the quantity and the product name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using TextBox = System.Windows.Controls.TextBox;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Ralritor.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Orcamento
{
    /// <summary>
    /// Lógica interna para SelecaoItemNaoCadOrcamento.xaml
    /// </summary>
    public partial class SelecaoItemNaoCadOrcamento : Window
    {
        /// <summary>
        /// Raised only from confirmarButton_OnClick, with null sender and args, once every check
        /// has passed; the window does not close itself here.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Replaced with a new object on each LimparTela call, and bound as DataContext, so
        /// bindings always target the current instance.
        /// </summary>
        public ralritor_orcamento_item_nao_cad ItemAtualNaoCad { get; set; }
        public ralritor_orcamento OrcamentoAtual { get; set; }

        /// <summary>
        /// Default unit key chosen by LimparTela, reused as the item's unit and reapplied whenever
        /// the product box gains focus.
        /// </summary>
        private short CodigoUnidade { get; set; }

        public SelecaoItemNaoCadOrcamento(ralritor_orcamento orcamentoAtual)
        {
            OrcamentoAtual = orcamentoAtual;
            this.InitializeComponent();
            // Must run after InitializeComponent, because it reads the combo box items and focuses
            // the product box.
            LimparTela();
        }

        private void SelecaoItemNaoCadOrcamento_OnLoaded(object sender, RoutedEventArgs e)
        {
            Double tela = SystemParameters.PrimaryScreenWidth;
            // Centers horizontally on the primary screen only; e.g. screen 1920, window 800 gives
            // Left = 560.
            this.Left = (tela / 2) - (this.Width / 2);
            this.HorizontalAlignment = HorizontalAlignment.Center;
        }

        public void LimparTela()
        {
            // The first entry whose uppercase text contains "UN" wins; if none matches,
            // CodigoUnidade keeps its previous value, 0 on the first call.
            foreach (var item in unidadeMedidaComboBox.ItemsSource)
            {
                if ((item as ItemCaixaCombinacao).texto.ToUpper().Contains("UN"))
                {
                    CodigoUnidade = (item as ItemCaixaCombinacao).chaveNumerica;
                    break;
                }
            }

            ItemAtualNaoCad = new ralritor_orcamento_item_nao_cad
            {
                valo_desconto = 0,
                perc_desconto = 0,
                qtde_produto = 1,
                valo_unitario = 0,
                valo_total = 0,
                cust_unitario = 0,
                cust_total = 0,
                codi_unidade_medida = CodigoUnidade
            };

            // Rebinding to the new object makes every bound field show the reset values: quantity
            // 1 and zero amounts.
            this.DataContext = ItemAtualNaoCad;
            produtoTextBox.Text = "";
            produtoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void SelecaoItemNaoCadOrcamento_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            // With an empty product name, F9 closes the window instead of validating.
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                if (String.IsNullOrEmpty(produtoTextBox.Text)) cancelarButton_OnClick(null, null);
                else confirmarButton_OnClick(null, null);
            }
        }

        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Quantity is rounded to match the binding's display format: whole numbers for the
            // integer mask, three places for the decimal mask. Decimal.Round uses banker's
            // rounding, so 2.5 becomes 2 and 3.5 becomes 4.
            if (!String.IsNullOrEmpty(quantidadeTextBox.GetBindingExpression(TextBox.TextProperty).ParentBinding.StringFormat))
            {
                if(quantidadeTextBox.GetBindingExpression(TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0}" &&
                    ItemAtualNaoCad.qtde_produto != Decimal.Round(ItemAtualNaoCad.qtde_produto)) ItemAtualNaoCad.qtde_produto = Decimal.Round(ItemAtualNaoCad.qtde_produto);

                if (quantidadeTextBox.GetBindingExpression(TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0.000}" &&
                    ItemAtualNaoCad.qtde_produto != Decimal.Round(ItemAtualNaoCad.qtde_produto, 3)) ItemAtualNaoCad.qtde_produto = Decimal.Round(ItemAtualNaoCad.qtde_produto, 3);
            }

            // Computed after rounding so the total matches the shown quantity; e.g. 3 × 12.50 =
            // 37.50.
            ItemAtualNaoCad.valo_total = ItemAtualNaoCad.valo_unitario * ItemAtualNaoCad.qtde_produto;
        }

        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            Decimal novoValorUnitario = 0;
            Decimal.TryParse(valorUnitarioTextBox.Text, out novoValorUnitario);

            // Uses the bound valo_unitario, which the binding has already updated when this
            // handler runs.
            ItemAtualNaoCad.valo_total = ItemAtualNaoCad.valo_unitario * ItemAtualNaoCad.qtde_produto;
        }

        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            multiplicaButton.IsEnabled = true; //criado para ser liberado, qndo não for o FOCUS do trasferência de dados
            // Clearing and then reassigning restores the default unit on every focus, discarding a
            // unit picked earlier.
            unidadeMedidaComboBox.SelectedValue = null;

            this.labelInserirItem.Content = "Inclusão de Itens NÃO CADASTRADOS";
            this.labelInserirItem.Foreground = Brushes.Red;
            this.labelInserirItem.Background = Brushes.Transparent;

            unidadeMedidaComboBox.SelectedValue = CodigoUnidade;
        }

        #region CONFIRMAÇÃO DE CADASTRO DE ITENS DO ORÇAMENTO

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // "*" is set by the multiply key to mean quantity entry, so confirming only moves to
            // the quantity box without validating.
            if (produtoTextBox.Text == "*")
            {
                quantidadeTextBox.Focus();
            }
            else if (ItemAtualNaoCad.qtde_produto <= 0)
            {
                MensagemAlerta.Exibe("" + UsuarioRegistrado.nome_usuario + ", Quantidade deve ser MAIOR QUE ZERO.", CorFundo.Laranja);
                quantidadeTextBox.Focus();
            }
            else if (ItemAtualNaoCad.valo_total <= 0)
            {
                MensagemAlerta.Exibe("" + UsuarioRegistrado.nome_usuario + ", Valor TOTAL deve ser MAIOR que ZERO.", CorFundo.Laranja);
                // Falls back to the product box when the unit price box cannot take focus.
                if (valorUnitarioTextBox.Focusable) valorUnitarioTextBox.Focus();
                else produtoTextBox.Focus();
            }
            else
            {
                // The condition short-circuits, so prices below 10000 pass silently; 10000 or more
                // need a Yes answer. After that, a missing unit still blocks the SelecaoSucesso
                // event.
                Boolean confirmado = ItemAtualNaoCad.valo_unitario < 10000 || MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", atenção! Você confirma o Valor Unitário de R$ "+ $"{ItemAtualNaoCad.valo_unitario:n2}" + " ?") == BotaoSelecao.Sim;

                if (!confirmado)
                {
                    if (valorUnitarioTextBox.Focusable) valorUnitarioTextBox.Focus();
                    else produtoTextBox.Focus();
                }
                else if (GerenciadorObjetos.EstaNuloOuZero(ItemAtualNaoCad.codi_unidade_medida))
                {
                    MensagemAlerta.Exibe("" + UsuarioRegistrado.nome_usuario + ", Unidade de Medida NÃO INFORMADA.", CorFundo.Laranja);
                    unidadeMedidaComboBox.Focus();
                }
                else SelecaoSucesso.Invoke(null, null);
            }
        }
        #endregion

        private void produtoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // If text was typed first, it is treated as the quantity: e.g. "3" then * moves 3 to
            // the quantity box and clears the box for the name. With an empty box, "*" is written
            // and focus moves to quantity.
            if (e.Key == Key.Multiply)
            {
                e.Handled = true;
                if (!String.IsNullOrEmpty(produtoTextBox.Text))
                {
                    quantidadeTextBox.Text = produtoTextBox.Text;
                    produtoTextBox.Text = "";
                }
                else
                {
                    produtoTextBox.Text = "*";
                    quantidadeTextBox.Focus();
                }
            }
            // Enter is consumed and moves focus to the unit combo box instead of reaching the text
            // box.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                unidadeMedidaComboBox.Focus();
            }
        }

        private void quantidadeButton_GotFocus(object sender, RoutedEventArgs e)
        {
            // The quantity button only forwards focus, so tabbing onto it lands in the quantity
            // box.
            this.quantidadeTextBox.Focus();
        }

        private void produtoTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Shows length against limit; e.g. 12 characters with MaxLength 60 shows "12/60".
            this.labelContadorCaracter.Content = produtoTextBox.Text.Length.ToString() + "/" + produtoTextBox.MaxLength.ToString();
        }

        private void quantidadeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            multiplicaButton.IsEnabled = false; //criado para evitar que, ao clicar no BTN de x (que zera a qtde) o Focus for automaticamente deslocado para TBox PRODUTO
        }
    }
}
