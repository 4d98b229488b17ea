/*
 * Drives the filter controls of the sales report window. Choosing a bank or cash account refills
 * the daily cash control combo. The product text box (barcode) and the product combo are kept in
 * step through database lookups. A popup search refreshes the product list, the radio buttons
 * relabel the seller field, and double-clicking a report runs the generate handler.
 */
using BarcodeLib;
using Cash;
using Cash.Utilitarios;
using CrystalDecisions.CrystalReports.Engine;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using Gourmet;
using Ralritor.Cadastro;
using Ralritor.Cadastro.Produto;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Unimake.Business.DFe.Xml.NFCom;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;

namespace Ralritor.Movimento.Venda.Relatorios
{
	/// <summary>
	/// Interaction logic for RelatorioWindowAsync.xaml
	/// </summary>
	public partial class RelatorioWindowAsync : Window
	{
        void bancoCaixaComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The unboxing cast only works when the combo's SelectedValue is a boxed short.
            short codigoCaixaBancoSelecionado = (short)bancoCaixaComboBox.SelectedValue;

            if (codigoCaixaBancoSelecionado != 0)
            {
                // A nonzero account limits the cash control items to those whose codi_banco_caixa
                // matches it.
                var listaItens = new CaixaDiarioControleItem(r => r.codi_banco_caixa == codigoCaixaBancoSelecionado, null).ListaItens;

                caixaDiarioControleComboBox.ItemsSource = listaItens;
                // Selects the last item in the list. If the list is empty, Count - 1 is -1, which
                // leaves nothing selected.
                caixaDiarioControleComboBox.SelectedIndex = listaItens.Count - 1;
            }

            else
            {
                var listaItens = new CaixaDiarioControleItem().ListaItens;

                listaItens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

                caixaDiarioControleComboBox.ItemsSource = listaItens;
                caixaDiarioControleComboBox.SelectedIndex = 0;
            }
        }

        private void produtoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The alert is prefixed with the logged-in user's name.
            if (!ValidarProduto())
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Código de Produto não localizado ou Inativo.", CorFundo.Vermelha);
        }

        bool ValidarProduto()
        {
            // An empty box resets the combo to its first entry and counts as valid.
            if (string.IsNullOrEmpty(produtoTextBox.Text))
            {
                produtoComboBox.SelectedIndex = 0;
                return true;
            }

            long codigoBarras = 0;
            // Text that is not a number leaves codigoBarras at 0; for example, "abc" searches for
            // barcode 0.
            long.TryParse(produtoTextBox.Text, out codigoBarras);

            using (var entidades = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var produto = entidades.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarras);

                if (produto == null)
                    return false;

                // Setting the combo's Text to the product name is how a typed barcode is reflected
                // in the combo.
                produtoComboBox.Text = produto.nome_produto;

                return true;
            }
        }

        /// <summary>
        /// Captura Código de produto na pesquisa
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            ListaProduto listaProduto = new ListaProduto
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof(ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Inclusao)
                }
            };

            ListaProduto.TipoProdutoMercadoria = "*";
                        
            var popup = new Popup(listaProduto, Window.GetWindow(this));
            popup.ShowDialog();

            // The selected value is saved before ItemsSource is replaced and restored afterwards,
            // so the choice made in the popup survives the rebuild.
            object codigoSelecionado = produtoComboBox.SelectedValue;
            produtoComboBox.ItemsSource = new ProdutoItem(x => x.tipo_produto != ListaProduto.TipoProdutoMercadoria, "TODOS").ListaItens;
            produtoComboBox.SelectedValue = codigoSelecionado;           

        }

        /// <summary>
        /// Atualiza Código do Produto na caixa de texto
        /// </summary>
        private void produtoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // WPF can raise SelectionChanged while the XAML is loading, before the field is
            // assigned, and also when the selection is cleared.
            if (produtoComboBox == null || produtoComboBox.SelectedValue == null)
                return;

            int codigoProduto;
            int.TryParse(produtoComboBox.SelectedValue.ToString(), out codigoProduto);

            if (codigoProduto > 0)
            {
                using (var entidades = new RalritorEntidades(Login.ConexaoStringRalritor))
                {
                    // First throws if no product has this code.
                    produtoTextBox.Text = entidades.ralritor_produto.First(p => p.codi_produto == codigoProduto).codi_barras.ToString();
                }
            }
        }

        private void vendedorRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Checked can fire while the XAML is loading, before the label exists.
            if (vendedorFrentistaLabel != null)
                vendedorFrentistaLabel.Content = "Vendedor";
        }

        private void frentistaRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (vendedorFrentistaLabel != null)
                vendedorFrentistaLabel.Content = "Frentista";
        }

        private void selecaoRelatorioListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Passes null for the sender and event args, so the generate handler must not use
            // them.
            gerarRelatorioButton_Click(null, null);
        }
    }
}
