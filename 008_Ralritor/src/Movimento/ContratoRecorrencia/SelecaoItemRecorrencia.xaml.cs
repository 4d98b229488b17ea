/*
 * Dialog for adding one item to a recurrence contract, editing a fresh
 * ralritor_contrato_recorrencia_item bound as the window's DataContext. The product is picked in
 * one of three ways: typing a barcode and pressing Enter, choosing from a combo that loads lazily,
 * or using a product-list popup that writes back into that combo. The code box, the combo and the
 * label's text share state: the Enter handler puts a loading message in the label, and the combo's
 * focus handler reads it to decide whether to load. Confirming runs field checks in order and, if
 * all pass, raises SelecaoSucesso for the caller to read ItemAtual.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using MensagemAlerta = Titanium.Controles.MensagemAlerta;
using TextBox = Titanium.Controles.TextBox;
using Ralritor.Cadastro.Produto;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.ContratoRecorrencia
{
    /// <summary>
    /// Lógica interna para SelecaoItemRecorrencia.xaml
    /// </summary>
    public partial class SelecaoItemRecorrencia : Window
    {
        /// <summary>
        /// Raised only after confirmarButton_OnClick passes every check; the window does not close
        /// itself on success.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Replaced by a new object in LimparTela; since it is the DataContext, bound fields write
        /// straight into it.
        /// </summary>
        public ralritor_contrato_recorrencia_item ItemAtual { get; set; }
        public ralritor_contrato_recorrencia RecorrenciaAtual { get; set; }
        /// <summary>
        /// Context supplied by the caller and used for every product lookup in this window.
        /// </summary>
        public RalritorEntidades Contexto;


        public SelecaoItemRecorrencia(RalritorEntidades contexto, ralritor_contrato_recorrencia recorrenciaAtual)
        {
            // Both fields are set before InitializeComponent and LimparTela, so the context exists
            // before the first item is created and bound.
            RecorrenciaAtual = recorrenciaAtual;
            Contexto = contexto;
            InitializeComponent();
            LimparTela();
        }

        /// <summary>
        /// Ocorre após o carregamento do layout para ajustar a posição da tela.
        /// </summary>
        private void SelecaoItemOrcamento_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Centers the window horizontally on the primary screen, while its vertical position
            // is left alone; for example, a 1920-wide screen and an 800-wide window give Left =
            // 960 - 400 = 560.
            var largura = SystemParameters.PrimaryScreenWidth;
            Left = largura / 2 - Width / 2;
            HorizontalAlignment = HorizontalAlignment.Center;
        }

        /// <summary>
        /// Limpa os campos da tela.
        /// </summary>
        public void LimparTela()
        {
            // Zero product and zero value are what the confirm checks treat as not yet filled; the
            // start date defaults to today.
            ItemAtual = new ralritor_contrato_recorrencia_item
            {
                codi_produto = 0,
                valo_recorrencia = 0,
                data_inicio_recorrencia = DateTime.Today
            };
            DataContext = ItemAtual;
            produtoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoItemRecorrencia_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handled is set so the key does not also reach the focused control.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                //se não possuir texto digitado, cancela janela, senão, confirma preenchimento da tela.
                if (string.IsNullOrEmpty(produtoTextBox.Text))
                    cancelarButton_OnClick(null, null);
                else
                    confirmarButton_OnClick(null, null);
            }
        }

        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the product list as a modal popup that returns the choice into
            // produtoComboBox; its View button is hidden unless the user has view permission on
            // the product screen.
            var janela = new ListaProduto(Contexto)
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = produtoComboBox, TipoComboBoxItem = typeof(ProdutoItem), OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar, null, false, false) }
            };
            // Static setting on ListaProduto, assigned before ShowDialog so the popup already sees
            // it.
            ListaProduto.TipoProdutoMercadoria = "*";
            (new Popup(janela, Window.GetWindow(this))).ShowDialog();
        }

        /// <summary>
        /// Retorna da seleção de produtos pela ComboBox e atualiza os campos na tela.
        /// </summary>
        private void produtoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Does nothing until a product code is bound; a null or zero code means nothing was
            // picked.
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_produto))
                return;
            var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produto == null) return;
            // Keeps any text already in the combo and only fills in the product name when it is
            // empty.
            if (string.IsNullOrEmpty(produtoComboBox.Text))
                produtoComboBox.Text = produto.nome_produto;
            // Mirrors the barcode into the code box, so the confirm and F9 checks see non-empty
            // text.
            produtoTextBox.Text = produto.codi_barras.ToString();
        }

        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            produtoComboBox.SelectedValue = null;
            labelInserirItem.Content = "Inclusão de Item no Contrato de Recorrência";
            labelInserirItem.Foreground = Brushes.Red;
            labelInserirItem.Background = Brushes.Transparent;
        }

        private bool ValidarProduto()
        {
            ralritor_produto produto = null;
            double codiBarrasSemZero = 0;
            // Parsing as a number drops leading zeros, so "0007891234" becomes 7891234, while text
            // that fails to parse becomes 0 and blanks the box.
            double.TryParse(produtoTextBox.Text, out codiBarrasSemZero);
            produtoTextBox.Text = codiBarrasSemZero == 0 ? "" : codiBarrasSemZero.ToString();

            if (produtoTextBox.Text.Length > 13)
                produtoTextBox.Text = codiBarrasSemZero.ToString().Substring(0, 13);

            // Matches the barcode as a number and takes the first match; when
            // Login.SeparaProdutoPorEmpresa is set, the product must also belong to the registered
            // company.
            produto = (from p in Contexto.ralritor_produto where p.codi_barras == codiBarrasSemZero && (! Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa) select p).FirstOrDefault();
            if (produto == null)
            {
                // On no match, ItemAtual is left unchanged and the caller decides what to show.
                return false;
            }
            else
            {
                ItemAtual.codi_produto = produto.codi_produto;
                produtoComboBox.Text = produto.nome_produto;
                ItemAtual.codi_produto = produto.codi_produto;
                return true;
            }
        }

        /// <summary>
        /// Carrega a lista de produtos no combo quando solicitado pelo campo de código; caso contrário, devolve o foco a esse campo.
        /// </summary>
        private void produtoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // An empty combo loads only when the code box is empty and the label holds the
            // "Carregando" text set by the Enter handler; any other way into it sends focus back
            // to the code box.
            if (produtoComboBox.Items.Count == 0 && string.IsNullOrEmpty(produtoTextBox.Text))
            {
                if((labelInserirItem.Content.ToString().Contains("Carregando")))
                    produtoComboBox.ItemsSource = new ProdutoItem(c => "PSI".Contains(c.tipo_produto)).ListaItens;

                else
                {
                    produtoTextBox.Focus();
                    return;
                }
            }
            // Replacing the loading text means later visits no longer match the "Carregando"
            // check.
            labelInserirItem.Content = "Inclusão de Item na Recorrência";
            labelInserirItem.Foreground = Brushes.Red;
            labelInserirItem.Background = Brushes.Transparent;
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(produtoTextBox.Text))
                Close();
            // A "*" code only moves focus to the value field; nothing is checked or raised.
            if (produtoTextBox.Text == "*")
            {
                valorRecorrenciaTextBox.Focus();
                return;
            }
            // The typed barcode is looked up only when no product code is bound yet, for example
            // when the user typed a code and clicked confirm without pressing Enter.
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_produto))
            {
                if (!ValidarProduto())
                    return;
            }
            // Checks run in this order and stop at the first failure, focusing the field to fix:
            // value, end date, start date, product, then commission.
            if (ItemAtual.valo_recorrencia == 0)
            {
                MensagemAlerta.Exibe(string.Concat(Login.UsuarioRegistrado.nome_usuario, ", informe o valor corretamente"));
                valorRecorrenciaTextBox.Focus();
                return;
            }
            // The end date is optional; when set, it may equal the start date but not come before
            // it.
            if (!ItemAtual.data_final_recorrencia.EstaNullOuMinValue() && ItemAtual.data_final_recorrencia < ItemAtual.data_inicio_recorrencia)
            {
                MensagemAlerta.Exibe(string.Concat(Login.UsuarioRegistrado.nome_usuario, ", informe a Data Final corretamente!"));
                dataFinalTextBox.Focus();
                return;
            }
            if(ItemAtual.data_inicio_recorrencia.EstaNullOuMinValue())
            {
                MensagemAlerta.Exibe(string.Concat(Login.UsuarioRegistrado.nome_usuario, ", informe a Data Inicial corretamente!"));
                dataInicioTextBox.Focus();
                return;
            }
            // Re-reads the product by code, so a code set through the combo or popup is also
            // confirmed to exist.
            var produtoConsulta = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            if (produtoConsulta == null)
            {
                MensagemAlerta.Exibe(string.Concat(Login.UsuarioRegistrado.nome_usuario, ", Produto RECUSADO."), CorFundo.Vermelho);
                produtoTextBox.Focus();
                return;
            }
            // The commission must be below 100, so 99.99 passes and 100 is refused; negative
            // values are not checked here.
            if (ItemAtual.perc_comissao >= 100)
            {
                MensagemAlerta.Exibe(string.Concat(Login.UsuarioRegistrado.nome_usuario, ", o percentual de comissão não pode ser maior que 99,99%"));
                comissaoTextBox.Focus();
                return;
            }
            SelecaoSucesso.Invoke(null, null);
        }


        private void produtoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // An empty box with Enter moves to the combo, first setting the loading label when the
            // combo has no items so its focus handler loads them; with text, a found product moves
            // on to commission, and a missing one is warned about and cleared.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                if (string.IsNullOrEmpty(produtoTextBox.Text))
                {
                    if (produtoComboBox.Items.Count == 0)
                    {
                        labelInserirItem.Content = "Aguarde! Carregando Tabela de Produtos....";
                        labelInserirItem.Foreground = Brushes.Red;
                        labelInserirItem.Background = Brushes.Yellow;
                    }
                    produtoComboBox.Focus();
                }
                else if (!ValidarProduto())
                {
                    MensagemAlerta.Exibe(string.Concat(Login.UsuarioRegistrado.nome_usuario, ", Produto não  localizado ou Inativo."), CorFundo.Vermelho);
                    produtoTextBox.Text = "";
                }
                else
                    comissaoTextBox.Focus();
            }
        }
    }
}
