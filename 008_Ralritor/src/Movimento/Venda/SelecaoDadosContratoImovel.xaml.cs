/*
 * Code-behind for a dialog that pre-fills contract data for a sale. When the caller passes no
 * value description, the constructor builds one from the gross, discount and net amounts, each in
 * figures and in words. When no payment description is passed, it falls back to a blank payment
 * template. The customer combo lists relationships whose type contains "C", plus a "Nenhum" entry,
 * and can be set from a popup search list. Confirming raises SelecaoSucesso and then closes;
 * cancelling or Escape closes without raising it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda
{
    public partial class SelecaoDadosContratoImovel
    {
        public event EventHandler SelecaoSucesso;

        public SelecaoDadosContratoImovel(string descricaoFormaPagamento, decimal valorTotal, decimal valorDesconto, string descricaoValorTotal, short codigComprador2,int numeroContrato)
        {
            InitializeComponent();

            if (String.IsNullOrEmpty(descricaoValorTotal))
            {
                descricaoValorTotal = "";
                // The total and discount lines appear only for a positive discount. For example,
                // total 100 and discount 10 give both lines, then a net line of 90 formatted with
                // n2 (current culture). With a zero discount, only the net line appears, showing
                // the full total.
                if (valorDesconto > 0)
                    descricaoValorTotal = descricaoValorTotal + "VALOR TOTAL: R$ " + string.Format("{0:n2}", valorTotal) + " (" + ConverteValorPorExtenso.MoedaPorExtenso(valorTotal) + ")" + "\nVALOR DE DESCONTO PROMOCIONAL: R$ " + string.Format("{0:n2}", valorDesconto) + " (" + ConverteValorPorExtenso.MoedaPorExtenso(valorDesconto) + ")" + "\n";
                
                descricaoValorTotal = descricaoValorTotal + "VALOR LÍQUIDO: R$ " + string.Format("{0:n2}", (valorTotal-valorDesconto)) + " (" +ConverteValorPorExtenso.MoedaPorExtenso((valorTotal - valorDesconto)) + ")";
            }

            if(string.IsNullOrEmpty(descricaoFormaPagamento))
            {
                // Placeholder template with blanks for the down payment, installments and due day,
                // used when the caller supplies no payment description.
                descricaoFormaPagamento = "ENTRADA DE R$ _______(____________________________________)\n___ PARCELAS DE R$ ________(_______________________________), COM VENCIMENTO TODO DIA __ DE CADA MES SUBSEQUENTE. SENDO A PRIMEIRA DIA __/__/____";
            }


            // The filter keeps relationships whose tipo_relacionamento contains "C"; "Nenhum" is
            // passed as the label for the empty choice.
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "Nenhum").ListaItens;
            descricaoFormaPagamentoTextBox.Text = descricaoFormaPagamento;
            descricaoValorTotalTextBox.Text = descricaoValorTotal;
            // Preselects the buyer whose value matches codigComprador2 among the items just
            // loaded, so ItemsSource must be set first.
            clienteComboBox.SelectedValue = codigComprador2; 
            numeroContratoTextBox.Text = numeroContrato.ToString();
            viaContratoTextBox.Focus();

        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Raised with null sender and args, so handlers must not depend on them. It fires
            // before Close so handlers can still read the dialog's controls.
            SelecaoSucesso?.Invoke(null, null);
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }


        private void SelecaoInformacoesAdicionais_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }

            // F9 confirms only while the confirm button is visible, so hiding that button also
            // disables the shortcut.
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                if (confirmarButton.Visibility == Visibility.Visible)
                    confirmarButton_OnClick(null, null);
            }
        }

        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {

            // Centres the window horizontally on the primary screen and places it at 10% of the
            // screen height. For example, width 1920 and Width 800 give Left 560; height 1080
            // gives Top 108.
            var resolution = SystemParameters.PrimaryScreenWidth;
            var height = SystemParameters.PrimaryScreenHeight;
            Left = resolution / 2 - Width / 2;
            Top = height * 0.1;
        }

        private void clientePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the relationship list filtered to 'C' as a modal popup, which returns the
            // chosen item into clienteComboBox.
            var lista = new ListaRelacionamentos('C')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = clienteComboBox,
                    TipoComboBoxItem = typeof(RelacionamentosItem)
                }
            };

            new Popup(lista, GetWindow(this)).ShowDialog();
        }
    }
}
