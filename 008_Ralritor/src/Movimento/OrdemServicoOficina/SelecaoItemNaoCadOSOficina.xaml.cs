/*
 * Lets the user enter an item that is not in the product catalog, either a product or a service,
 * for a workshop service order. The constructor stores the order, fills the product-type list and
 * calls LimparTela, which creates a fresh item with default values and makes it the DataContext,
 * so the bound controls edit that item directly. When quantity or unit price is committed,
 * valo_total is recalculated from them. Confirming, by button or F9, checks the item and raises
 * SelecaoSucesso, after which the caller reads ItemAtualOSOficinaNaoCad; Escape closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.OrdemServicoOficina
{
    /// <summary>
    /// Interação lógica para SelecaoItemNaoCadOSOficina.xaml
    /// </summary>
    public partial class SelecaoItemNaoCadOSOficina : Window
    {
        /// <summary>
        /// LimparTela replaces this with a new instance, so any earlier reference taken from
        /// ItemAtualOSOficinaNaoCad keeps pointing at the old item.
        /// </summary>
        private ralritor_o_s_oficina_item_nao_cad _itemAtualOSOficinaNaoCad;
        private ralritor_o_s_oficina _ordemServicoOficinaAtual;

        public ralritor_o_s_oficina_item_nao_cad ItemAtualOSOficinaNaoCad
        {
            get => _itemAtualOSOficinaNaoCad;
            set => _itemAtualOSOficinaNaoCad = value;
        }

        public ralritor_o_s_oficina OrdemServicoOficinaAtual
        {
            get => _ordemServicoOficinaAtual;
            set => _ordemServicoOficinaAtual = value;
        }

        public event EventHandler SelecaoSucesso;
        public event PropertyChangedEventHandler PropertyChanged;

        public SelecaoItemNaoCadOSOficina(ralritor_o_s_oficina ordemServicoAtual)
        {
            OrdemServicoOficinaAtual = ordemServicoAtual;
            // LimparTela comes last because it reads the unit combo and sets focus on controls
            // that exist only after InitializeComponent.
            InitializeComponent();

            var tiposProduto = new List<ItemCaixaCombinacao>
            {
                new ItemCaixaCombinacao {chaveCaractere = "P", texto = "PRODUTO"},
                new ItemCaixaCombinacao {chaveCaractere = "S", texto = "SERVIÇO"}
            };
            tipoProdutoComboBox.ItemsSource = tiposProduto;
            LimparTela();
        }

        private void SelecaoItemNaoCadOSOficina_OnLoaded(object sender, RoutedEventArgs e)
        {
            var width = SystemParameters.PrimaryScreenWidth;
            // Centers only horizontally on the primary screen, for example 1920 wide and Width 800
            // gives Left = 960 - 400 = 560; the vertical position is left as it is.
            Left = width / 2 - Width / 2;
            HorizontalAlignment = HorizontalAlignment.Center;
        }

        public void LimparTela()
        {
            // If the unit combo has no List source, or no entry's text contains "UN", the unit
            // code falls back to 0, which confirmarButton_OnClick then rejects.
            var unMed = (unidadeMedidaComboBox.ItemsSource as List<ItemCaixaCombinacao>)?.FirstOrDefault(p => p.texto.Contains("UN"));
            // Defaults are quantity 1, every value and cost 0 and type "S", so the total stays
            // zero and confirmation fails until a positive unit price is entered.
            ItemAtualOSOficinaNaoCad = new ralritor_o_s_oficina_item_nao_cad
            {
                valo_desconto = 0.0m,
                perc_desconto = 0.0m,
                qtde_produto = 1.0m,
                valo_unitario = 0.0m,
                valo_total = 0.0m,
                cust_unitario = 0.0m,
                cust_total = 0.0m,
                codi_unidade_medida = unMed?.chaveNumerica ?? 0,

                tipo_produto = "S"
            };
            // Replacing the DataContext rebinds every field to the new item and discards the old
            // values on screen.
            DataContext = ItemAtualOSOficinaNaoCad;
            produtoTextBox.Text = "";
            produtoTextBox.Focus();
        }
        
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoItemNaoCadOSOficina_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the window without raising SelecaoSucesso.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            
            // With an empty description, F9 closes the window rather than showing the
            // missing-description alert.
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                if (string.IsNullOrEmpty(produtoTextBox.Text))
                    cancelarButton_OnClick(null, null);
                else
                    confirmarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// How the quantity is rounded depends on the binding's StringFormat. The integer format
        /// rounds to a whole number, with decimal.Round sending midpoints to even, so 2.5 becomes 2
        /// and 2.6 becomes 3. The three-decimal format turns 1.23456 into 1.235.
        /// </summary>
        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Forçando...Não ter mais de 3 casas decimais pois db aceita no máximo 3.
            if (quantidadeTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0}" &&
                ItemAtualOSOficinaNaoCad.qtde_produto != decimal.Round(ItemAtualOSOficinaNaoCad.qtde_produto))
                ItemAtualOSOficinaNaoCad.qtde_produto = decimal.Round(ItemAtualOSOficinaNaoCad.qtde_produto);
            if (quantidadeTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0.000}" &&
                ItemAtualOSOficinaNaoCad.qtde_produto != decimal.Round(ItemAtualOSOficinaNaoCad.qtde_produto, 3))
                ItemAtualOSOficinaNaoCad.qtde_produto = decimal.Round(ItemAtualOSOficinaNaoCad.qtde_produto, 3);

            // The total is recalculated after rounding and ignores the discount fields, for
            // example 3 × 12.50 = 37.50.
            ItemAtualOSOficinaNaoCad.valo_total = ItemAtualOSOficinaNaoCad.valo_unitario * ItemAtualOSOficinaNaoCad.qtde_produto;
        }
        
        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            decimal valorDecimal;
            decimal.TryParse(valorUnitarioTextBox.Text, out valorDecimal);

            // The total uses the bound valo_unitario, not the text parsed above.
            ItemAtualOSOficinaNaoCad.valo_total = ItemAtualOSOficinaNaoCad.valo_unitario * ItemAtualOSOficinaNaoCad.qtde_produto;
        }

        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Entering the description enables the multiply button and sets the header back to red
            // text on a transparent background.
            multiplicaButton.IsEnabled = true;

            labelInserirItem.Content = "Inclusão de Item NÃO CADASTRADOS na Ordem de Serviço";
            labelInserirItem.Foreground = Brushes.Red;
            labelInserirItem.Background = Brushes.Transparent;
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Checks run in this order: description, quantity above 0, total above 0, unit price
            // at most 10000, then unit of measure. The first failure shows an alert, focuses the
            // matching field and stops.
            if (string.IsNullOrEmpty(produtoTextBox.Text))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Descrição do Serviço ou Produto não foi preenchida.", CorFundo.Vermelho);
                produtoTextBox.Focus();
            }
            else if (ItemAtualOSOficinaNaoCad.qtde_produto <= 0.0m)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Quantidade deve ser MAIOR QUE ZERO.", CorFundo.Vermelho);
                quantidadeTextBox.Focus();
            }
            else if (ItemAtualOSOficinaNaoCad.valo_total <= 0.0m)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Valor TOTAL deve ser MAIOR que ZERO.", CorFundo.Vermelho);
                // Moves focus to the description when the unit price box cannot take focus.
                if (valorUnitarioTextBox.Focusable)
                    valorUnitarioTextBox.Focus();
                else
                    produtoTextBox.Focus();
            }
            else if (ItemAtualOSOficinaNaoCad.valo_unitario > 10000.0m)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Valor UNITÁRIO LIMITADO a R$ 10.000,00.", CorFundo.Vermelho);
                if (valorUnitarioTextBox.Focusable)
                    valorUnitarioTextBox.Focus();
                else
                    produtoTextBox.Focus();
            }
            else if (GerenciadorObjetos.EstaNuloOuZero(ItemAtualOSOficinaNaoCad.codi_unidade_medida))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Unidade de Medida NÃO INFORMADA.", CorFundo.Vermelho);
                unidadeMedidaComboBox.Focus();
            }
            else
            {
                // Success only raises the event and the window stays open, so closing it or
                // clearing it is up to the subscriber.
                SelecaoSucesso.Invoke(null, null);
            }
        }

        private void quantidadeButton_GotFocus(object sender, RoutedEventArgs e)
        {
            // This button hands its focus on to the quantity box so it never keeps focus itself.
            quantidadeTextBox.Focus();
        }

        private void produtoTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Shows the length against the limit, for example "OLEO" with MaxLength 60 shows
            // "4/60".
            labelContadorCaracter.Content = $"{produtoTextBox.Text.Length}/{produtoTextBox.MaxLength}";
        }
    }
}
