/*
 * A WPF dialog for adding a sale item that has no product record, edited through a
 * ralritor_venda_item_nao_cad object that is bound as the DataContext. When quantity or unit price
 * updates from the binding, the total is recomputed as unit price times quantity. Confirming runs
 * a chain of checks and, if all pass, raises SelecaoSucesso so the caller can read
 * ItemAtualNaoCad. Escape, F9, the numeric '*' key and F10 drive the form from the keyboard. The
 * tax combination and NCM fields are shown only while the invoice checkbox is checked, and their
 * lookup popups and checks all query the shared Contexto.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Ralritor.Cadastro.TabelasFiscais.CombinacaoTributaria;
using Ralritor.Cadastro.TabelasFiscais.Ncm;
using Ralritor.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Interaction logic for SelecaoItemNaoCadVenda.xaml
    /// </summary>
    public partial class SelecaoItemNaoCadVenda : Window
    {
        /// <summary>
        /// Data context supplied by the caller; the NCM and tax combination lookups and the NCM
        /// existence check all run against it.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Raised with a null sender and null args once confirmation passes every check; the dialog
        /// neither closes nor resets itself here.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        private ralritor_venda_item_nao_cad _itemAtualNaoCad;
        public ralritor_venda_item_nao_cad ItemAtualNaoCad { get => _itemAtualNaoCad; set => _itemAtualNaoCad = value; }
        private ralritor_venda _vendaAtual;
        public ralritor_venda VendaAtual { get => _vendaAtual; set => _vendaAtual = value; }

        /// <summary>
        /// The properties are assigned before InitializeComponent, and LimparTela runs after it
        /// because it touches named controls.
        /// </summary>
        public SelecaoItemNaoCadVenda(ralritor_venda vendaAtual, RalritorEntidades contexto)
        {
            VendaAtual = vendaAtual;
            Contexto = contexto;
            InitializeComponent();
            LimparTela();
        }

        private void SelecaoItemNaoCadVenda_OnLoaded(object sender, RoutedEventArgs e)
        {
            var larguraPrimaryMonitor = SystemParameters.PrimaryScreenWidth;
            // Centres horizontally on the primary screen, e.g. screen 1920 and width 800 give Left
            // = 960 - 400 = 560; the vertical position is left alone.
            Left = (larguraPrimaryMonitor / 2) - (Width ) / 2;
            HorizontalAlignment = HorizontalAlignment.Center;
        }

        /// <summary>
        /// Starts a fresh item with quantity 1 and zero values, so the previously bound object is
        /// no longer edited by the form.
        /// </summary>
        public void LimparTela()
        {
            // codi_unidade_medida starts at 0, which confirmation treats as not informed until a
            // unit is chosen.
            ItemAtualNaoCad = new ralritor_venda_item_nao_cad()
            {
                valo_desconto = 0,
                perc_desconto = 0,
                qtde_produto = 1,
                valo_unitario = 0,
                valo_total = 0,
                cust_unitario = 0,
                codi_unidade_medida = 0,
                stat_nota_fiscal = false,

            };
            DataContext = ItemAtualNaoCad;
            produtoTextBox.Text = "";

            // Fiscal panels are collapsed whatever state the invoice checkbox is in.
            combinacaoTributariaStackPanel.Visibility = NcmStackPanel.Visibility =  Visibility.Collapsed;
            produtoTextBox.Focus();
            
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoItemNaoCadVenda_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                // F9 with an empty description closes the dialog instead of validating.
                if (string.IsNullOrEmpty(produtoTextBox.Text))
                    cancelarButton_OnClick(null, null);
                else
                    confirmarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Rounds the quantity to the precision its display format allows, e.g. 1.23456 becomes
        /// 1.235 under the three-decimal format, then recomputes the total. decimal.Round uses
        /// banker's rounding, so 2.5 becomes 2 under the integer format.
        /// </summary>
        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (quantidadeTextBox.GetBindingExpression(Titanium.Controles.TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0}" && ItemAtualNaoCad.qtde_produto != decimal.Round(ItemAtualNaoCad.qtde_produto)) ItemAtualNaoCad.qtde_produto = decimal.Round(ItemAtualNaoCad.qtde_produto);
            if (quantidadeTextBox.GetBindingExpression(Titanium.Controles.TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0.000}" && ItemAtualNaoCad.qtde_produto != decimal.Round(ItemAtualNaoCad.qtde_produto, 3)) ItemAtualNaoCad.qtde_produto = decimal.Round(ItemAtualNaoCad.qtde_produto, 3);
            ItemAtualNaoCad.valo_total = ItemAtualNaoCad.valo_unitario * ItemAtualNaoCad.qtde_produto;
        }

        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            decimal valorTexto = 0;
            decimal.TryParse(valorUnitarioTextBox.Text, out valorTexto);
            // The total comes from the bound unit price, not from the text parsed above, e.g. 3 ×
            // 2.50 = 7.50.
            ItemAtualNaoCad.valo_total = ItemAtualNaoCad.valo_unitario * ItemAtualNaoCad.qtde_produto;
        }

        /// <summary>
        /// Re-entering the description enables the multiply button again and clears the unit of
        /// measure selection.
        /// </summary>
        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            multiplicaButton.IsEnabled = true;
            unidadeMedidaComboBox.SelectedValue = null;
            labelInserirItem.Content = "Inclusão de Item NÃO CADASTRADO na Venda";
            labelInserirItem.Foreground = System.Windows.Media.Brushes.Red;
            labelInserirItem.Background = System.Windows.Media.Brushes.Transparent;
        }

        /// <summary>
        /// Checks run in order: the '*' marker means quantity entry is pending, then quantity &gt;
        /// 0, total &gt;= 0, an explicit yes for a zero total, an explicit yes for a unit price of
        /// 10000 or more, and finally a non-zero unit of measure. Focus falls back to the
        /// description when the unit price box cannot take focus.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (produtoTextBox.Text == "*")
            {
                quantidadeTextBox.Focus();
            }
            else if (ItemAtualNaoCad.qtde_produto <= 0)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Quantidade deve ser MAIOR QUE ZERO.", CorFundo.Amarela);
                quantidadeTextBox.Focus();
            }
            else if (ItemAtualNaoCad.valo_total < 0)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Valor TOTAL deve ser MAIOR ou IGUAL a ZERO.", CorFundo.Amarela);
                if (valorUnitarioTextBox.Focusable) valorUnitarioTextBox.Focus();
                else produtoTextBox.Focus();
            }
            else if (ItemAtualNaoCad.valo_total == 0 && MensagemAlerta.Pergunta($"{UsuarioRegistrado.nome_usuario}, atenção! Você confirma o Valor Total = R$ 0,00 ?", CorFundo.Laranja) == BotaoSelecao.Nao)
            {
                if (valorUnitarioTextBox.Focusable) valorUnitarioTextBox.Focus();
                else produtoTextBox.Focus();
            }
            else if (
                ItemAtualNaoCad.valo_unitario < 10000 ||
                MensagemAlerta.Pergunta($"{UsuarioRegistrado.nome_usuario}, atenção! Você confirma o Valor Unitário de R$ {string.Format("{0:n2}", ItemAtualNaoCad.valo_unitario)} ?", CorFundo.Laranja) ==
                BotaoSelecao.Sim)
            {
                // The unit of measure is checked only after the value questions have been
                // answered.
                if (!GerenciadorObjetos.EstaNuloOuZero(ItemAtualNaoCad.codi_unidade_medida))
                {
                    SelecaoSucesso?.Invoke(null, null);
                }
                else
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Unidade de Medida NÃO INFORMADA.", CorFundo.Amarela);
                    unidadeMedidaComboBox.Focus();
                }
            }
            else
            {
                if (valorUnitarioTextBox.Focusable) valorUnitarioTextBox.Focus();
                else produtoTextBox.Focus();
            }
        }

        /// <summary>
        /// With text typed, '*' treats that text as the quantity, e.g. "3*" moves "3" into quantity
        /// and clears the description for typing. With no text, it leaves a "*" marker and jumps to
        /// quantity.
        /// </summary>
        private void produtoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Multiply)
            {
                e.Handled = true;
                if (!string.IsNullOrEmpty(produtoTextBox.Text))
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

            // Enter moves on to the unit of measure instead of confirming.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                unidadeMedidaComboBox.Focus();
            }
        }

        /// <summary>
        /// The quantity button forwards focus straight to its text box.
        /// </summary>
        private void quantidadeButton_GotFocus(object sender, RoutedEventArgs e)
        {
            quantidadeTextBox.Focus();
        }

        private void produtoTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Shows characters used against the limit, e.g. "12/60".
            labelContadorCaracter.Content = produtoTextBox.Text.Length + "/" + produtoTextBox.MaxLength;
        }

        private void quantidadeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Multiply stays disabled while quantity has focus and is turned back on when the
            // description regains focus.
            multiplicaButton.IsEnabled = false;
        }

        private void ncmPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the NCM list as a modal popup, configured with numeroNcmTextBox and
            // nume_codigo_ncm as the return target.
            var ListaNcm = new ListaNcm(Contexto);
            ListaNcm.ListaBaseTela.AbertaComoPopup = true;
            ListaNcm.ListaBaseTela.TextBoxRetornoPesquisa = numeroNcmTextBox;
            ListaNcm.ListaBaseTela.NomeCampoRetornoPesquisa = nameof(fiscal_ncm.nume_codigo_ncm);
            new Popup(ListaNcm, GetWindow(this)).ShowDialog();
        }

        private void combinacaoTributariaButton_Click(object sender, RoutedEventArgs e)
        {
            // Same popup pattern, returning into the combo box with CombinacaoTributariaItem as
            // the item type.
            var ListaCombinacaoTributaria = new ListaCombinacaoTributaria(Contexto);
            ListaCombinacaoTributaria.ListaBaseTela.AbertaComoPopup = true;
            ListaCombinacaoTributaria.ListaBaseTela.ComboBoxRetornoPesquisa = combinacaoTributariaComboBox;
            ListaCombinacaoTributaria.ListaBaseTela.TipoComboBoxItem = typeof(CombinacaoTributariaItem);
            new Popup(ListaCombinacaoTributaria, GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Also called with null args from SourceUpdated; it does not read them. Int16.Parse throws
        /// if the selected value is not a number within Int16 range.
        /// </summary>
        private void combinacaoTributariaComboBox_LosKeyBoardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (combinacaoTributariaComboBox == null || combinacaoTributariaComboBox.SelectedValue == null) return;
            var codigoCombinacao = Int16.Parse(combinacaoTributariaComboBox.SelectedValue.ToString());
            var combinacao = Contexto.fiscal_st_combinacao.FirstOrDefault(p => p.codi_st_combinacao == codigoCombinacao);
            if (combinacao == null) return;
            Int16.TryParse(combinacao.fiscal_st_pis_saida.codi_situacao_tributaria, out var cstPis);
        }

        private void combinacaoTributariaComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            combinacaoTributariaComboBox_LosKeyBoardFocus(null, null);
        }

        private void numeroNcmTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // WPF reports F10 as Key.System with the real key in SystemKey.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                e.Handled = true;
                ncmPesquisaButton_Click(null, null);
            }
        }

        private void numeroNcmTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Validation runs only when focus moves to another TextBox, so moving to a button such
            // as cancel does not trigger the not-found warning.
            if (e.NewFocus is System.Windows.Controls.TextBox && !string.IsNullOrEmpty(numeroNcmTextBox.Text))
                if (!Contexto.fiscal_ncm.Any(p => p.nume_codigo_ncm == numeroNcmTextBox.Text))
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, NCM não localizado na base de dados.", CorFundo.Vermelha);
                    numeroNcmTextBox.Focus();
                }
        }

        private void entraNfCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The null check covers the handler running while the XAML is still loading, before
            // the named panel fields are assigned.
            if (combinacaoTributariaStackPanel != null) combinacaoTributariaStackPanel.Visibility = NcmStackPanel.Visibility = Visibility.Visible;
            combinacaoTributariaComboBox.Focus();
        }
        private void entraNfCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Hiding the panels does not clear the tax combination or NCM already entered.
            if (combinacaoTributariaStackPanel != null) combinacaoTributariaStackPanel.Visibility = NcmStackPanel.Visibility = Visibility.Collapsed;
        }
    }

}
