/*
 * Shows a product search window for a sale: typed text is turned into a product-name query, each
 * match becomes an editable produtoVendaItem row in the grid, and the quantity, unit price and
 * order-number cells are checked as each edit ends. Running totals are recalculated after every
 * accepted edit. FiltroAtivo keeps the last successful search, so pressing Enter again with
 * unchanged text only moves focus. Confirming raises SelecaoSucesso and closes the window, leaving
 * ListaProdutosConfirmar as the selection. Simulated key presses move the grid's current cell
 * after a search and after edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Label = System.Windows.Controls.Label;

namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Lógica interna para SelecaoVariosItensVenda.xaml
    /// </summary>
    public partial class SelecaoVariosItensVenda
    {
        /// <summary>
        /// The query source for product searches; queries use AsNoTracking, so rows read here are
        /// not tracked by this context.
        /// </summary>
        private RalritorEntidades Contexto;
        /// <summary>
        /// Date used when reading the stock balance and shown in the stock warnings.
        /// </summary>
        private DateTime DataVenda;
        public BindingList<produtoVendaItem> ListaProdutosConfirmar;
        /// <summary>
        /// Text of the last search that found products; it is not changed when a search finds
        /// nothing.
        /// </summary>
        public string FiltroAtivo;
        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// Removes columns by fixed position, so the XAML column order matters: index 8 is removed
        /// before 7 so that 7 still names the same column, and index 2 lies before both, so its
        /// removal afterwards is unaffected.
        /// </summary>
        public SelecaoVariosItensVenda(RalritorEntidades contexto, DateTime dataVenda)
        {
            Contexto = contexto;
            DataVenda = dataVenda;
            InitializeComponent();

            if (!GridDetalheVenda.UtilizaNumeroDePedidoCompraCliente)
            {
                itensVendaDataGrid.Columns.RemoveAt(8);
                itensVendaDataGrid.Columns.RemoveAt(7);
            }

            if (!GridDetalheVenda.UtilizaControleDeEstoque)
                itensVendaDataGrid.Columns.RemoveAt(2);

            filtroTextBox.Focus();
        }

        private void FiltrarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(filtroTextBox.Text))
            {
                filtroTextBox.Focus();
                return;
            }

            // Repeating the current search skips the database query and only runs the focus moves
            // at the end.
            if (filtroTextBox.Text != FiltroAtivo)
            {
                // A '*' only picks the match mode below and is removed from the search text; the
                // mode is read from the original box text, so a leading '*' wins over a trailing
                // one and over '+'.
                var criterios = filtroTextBox.Text.RemoveAcentos().Replace("*", "");
                List<ralritor_produto> listaProdutos = new List<ralritor_produto>();

                var criterioMais1 = "";
                var criterioMais2 = "";
                // Only the first two parts around '+' are used. For "para+fuso", the two terms are
                // "para" and "fuso", and criterios becomes "parafuso"; that joined text is used
                // only when the text also starts or ends with '*'.
                if (criterios.Contains("+"))
                {
                    criterioMais1 = criterios.Split('+')[0].Trim();
                    criterioMais2 = criterios.Split('+')[1].Trim();
                    criterios = criterios.Replace("+", "").Trim();
                }

                if (filtroTextBox.Text.StartsWith("*"))
                    listaProdutos = Contexto.ralritor_produto.Where(p => p.nome_produto.EndsWith(criterios)).AsNoTracking().ToList();
                else if (filtroTextBox.Text.EndsWith("*"))
                    listaProdutos = Contexto.ralritor_produto.Where(p => p.nome_produto.StartsWith(criterios)).AsNoTracking().ToList();
                else if (!string.IsNullOrEmpty(criterioMais1) && !string.IsNullOrEmpty(criterioMais2))
                    listaProdutos = Contexto.ralritor_produto.Where(p => p.nome_produto.Contains(criterioMais1) && p.nome_produto.Contains(criterioMais2)).AsNoTracking().ToList();
                else
                    listaProdutos = Contexto.ralritor_produto.Where(p => p.nome_produto.Contains(criterios)).AsNoTracking().ToList();

                // With no match, the previous list and FiltroAtivo are kept, so the grid still
                // shows the last successful search.
                if (!listaProdutos.Any())
                {
                    statusFiltroLabel.Content = "0 Produtos localizados";
                    filtroTextBox.Focus();
                    return;
                }

                FiltroAtivo = filtroTextBox.Text;

                ListaProdutosConfirmar = new BindingList<produtoVendaItem>();
                ListaProdutosConfirmar.RaiseListChangedEvents = true;
                // The row position kept on each item is later compared with the grid's last-row
                // index to decide which keys to simulate.
                short indice = 0;
                foreach (ralritor_produto produto in listaProdutos)
                {
                    ListaProdutosConfirmar.Add(new produtoVendaItem
                    {
                        IndiceProduto = indice,
                        CodigoProduto = produto.codi_produto,
                        CodigoBarras = produto.codi_barras,
                        NomeProduto = produto.nome_produto,
                        TipoProduto = produto.tipo_produto,
                        CodigoUnidadeMedida = produto.codi_unidade_medida_unitaria == null ? (short)0 : (short)produto.codi_unidade_medida_unitaria,
                        UnidadeMedida = produto.geral_unidade_medida_unitaria == null ? null : produto.geral_unidade_medida_unitaria.unid_medida,
                        ValorUnitario = produto.prec_unitario1,
                        CustoUnitario = produto.prec_custo_atual_unitario,
                        EstoqueItem = produto.qtde_estoque_total.FormataDecimais(9),
                        QuantidadeItem = 0,
                        ValorTotal = 0

                    });
                    indice++;
                }
                statusFiltroLabel.Content = listaProdutos.Count + " Produtos selecionados";
                itensVendaDataGrid.ItemsSource = ListaProdutosConfirmar;
            }

            // Moves from the search box into the grid and steps right to an editable column; the
            // extra Right press is needed only when the stock column at index 2 was kept.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Right);
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Right);
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Right);
            if (GridDetalheVenda.UtilizaControleDeEstoque)
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Right);
            itensVendaDataGrid.Focus();
        }

        private void itensVendaDataGrid_OnFinalizandoEdicao(object sender, System.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
            // The row is taken from the first selected cell, not from the event arguments.
            var itemDataGrid = itensVendaDataGrid.SelectedCells.First().Item as produtoVendaItem;
            if (itemDataGrid == null)
            {
                e.Cancel = true;
                return;
            }

            var colunaControlada = e.Column.SortMemberPath;
            // Text that is not a number parses to 0, so it is accepted as a zero value instead of
            // being rejected; the order-number column holds free text and is not parsed.
            decimal valorEditado = 0;
            if (colunaControlada != "NumeroPedidoItem")
                decimal.TryParse(((System.Windows.Controls.TextBox)e.EditingElement).Text, out valorEditado);

            if (valorEditado < 0)
            {
                e.Cancel = true;
                return;
            }

            if (colunaControlada == "ValorUnitario" && !GridDetalheVenda.PermiteAlterarPrecoUnitario)
            {
                e.Cancel = true;
                return;
            }

            if (colunaControlada == "QuantidadeItem")
            {
                // The stock check runs only for products whose type is not "S" and only when stock
                // control and the unavailable-stock warning are both enabled. Example: stock 5 and
                // typed 7 asks for confirmation if the user has the sell-without-stock permission,
                // otherwise it shows the balance and cancels the edit.
                if (itemDataGrid.TipoProduto != "S" && GridDetalheVenda.UtilizaControleDeEstoque && GridDetalheVenda.UtilizaAvisoEstoqueNaoDisponivelNaVenda)
                {
                    var estoqueSaldo = Ralritor.Movimento.Estoque.GerenciadorEstoqueProdutos.ObterEstoqueBalcao(itemDataGrid.CodigoProduto, 0, DataVenda, Titanium.Login.EmpresaRegistrada.codi_empresa);
                    if (valorEditado > estoqueSaldo)
                    {
                        var msgEstoque = "Opa ! O ESTOQUE em " + DataVenda.ToShortDateString() + "  é de " + string.Format("{0:n3}", estoqueSaldo) + " " + itemDataGrid.UnidadeMedida + " \n";
                        msgEstoque += "Confirma a Venda do item sem ESTOQUE DISPONÍVEL ?";
                        if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_VendaDeProdutoSemEstoqueSN))
                        {
                            if (MensagemAlerta.Pergunta(msgEstoque, CorFundo.Gold, BotoesVisiveis.YesNo) == BotaoSelecao.No)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        else
                        {
                            MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", O ESTOQUE em " + DataVenda.ToShortDateString() + "  é de " + string.Format("{0:n3}", estoqueSaldo) + " " + itemDataGrid.UnidadeMedida);
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }

            switch (colunaControlada)
            {
                case "QuantidadeItem":
                    itemDataGrid.QuantidadeItem = valorEditado;
                    // The order quantity is a short, so fractional quantities such as "1.5" are
                    // truncated and values above 32767 are capped.
                    itemDataGrid.QtdePedidoItem = (short)Math.Min(valorEditado, short.MaxValue);
                    // Total is rounded to cents, for example 3 × 2.499 = 7.497 gives 7.50; the
                    // cost total is not rounded.
                    itemDataGrid.ValorTotal = Math.Round(itemDataGrid.ValorUnitario * itemDataGrid.QuantidadeItem, 2);
                    itemDataGrid.CustoTotal = itemDataGrid.CustoUnitario * itemDataGrid.QuantidadeItem;
                    // When the price may be edited, the keys move the current cell so that the
                    // price cell is reached next; on the last row there is no Up press.
                    if (GridDetalheVenda.PermiteAlterarPrecoUnitario)
                    {
                        if (itemDataGrid.IndiceProduto != itensVendaDataGrid.IndiceUltimaLinha)
                            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
                        KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                    }
                    break;
                case "ValorUnitario":
                    // Unit prices above 100000 are rejected; zero is allowed.
                    if (valorEditado > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }

                    itemDataGrid.ValorUnitario = valorEditado;
                    itemDataGrid.ValorTotal = Math.Round(itemDataGrid.ValorUnitario * itemDataGrid.QuantidadeItem, 2);
                    if (itemDataGrid.IndiceProduto != itensVendaDataGrid.IndiceUltimaLinha)
                        KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Left);
                    break;
                case "NumeroPedidoItem":
                    // Order numbers longer than 15 characters are rejected; the text is stored as
                    // typed.
                    if (((System.Windows.Controls.TextBox)e.EditingElement).Text.Length > 15)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemDataGrid.NumeroPedidoItem = ((System.Windows.Controls.TextBox)e.EditingElement).Text;
                    break;
                case "QtdePedidoItem":
                    if (valorEditado > short.MaxValue)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // The limit above matches the range of short, so the cast below stays in
                    // range; a fractional quantity is truncated.
                    itemDataGrid.QtdePedidoItem = (short)valorEditado;
                    break;
            }

            // produtoVendaItem raises no change notifications, so the source is detached and
            // reattached to make the grid show the new values.
            itensVendaDataGrid.ItemsSource = null;
            AtualizaTotais();
            itensVendaDataGrid.ItemsSource = ListaProdutosConfirmar;
        }

        private void AtualizaTotais()
        {
            // The quantity total is shown with no decimals, so fractional quantities are not
            // visible in it.
            quantidadeTotalTextBox.Text = ListaProdutosConfirmar.Sum(p => p.QuantidadeItem).ToString("n0");
            valorTotalTextBox.Text = ListaProdutosConfirmar.Sum(p => p.ValorTotal).ToString("n2");
        }

        private void ConfirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The handler runs before the window closes, while ListaProdutosConfirmar still holds
            // the edited rows.
            SelecaoSucesso(null, null);
            Close();
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void FiltroButton_OnClick(object sender, RoutedEventArgs e)
        {
            filtroTextBox.Focus();
        }

        /// <summary>
        /// Enter in the search box runs the search and is marked handled so it does not also reach
        /// the window.
        /// </summary>
        private void filtroTextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                e.Handled = true;
                FiltrarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Shortcuts: F8 returns to the search box, F9 confirms, Escape closes without confirming.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.F8)
            {
                e.Handled = true;
                FiltroButton_OnClick(null, null);
            }
            else if (e.Key == System.Windows.Input.Key.F9)
            {
                e.Handled = true;
                ConfirmarButton_OnClick(null, null);
            }
            else if (e.Key == System.Windows.Input.Key.Escape)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }

        public void itensVendaDataGridCell_GotFocus(object sender, RoutedEventArgs e)
        {
            DataGridEditavel.ItensDataGridCell_GotFocus(sender, e);
        }

        public void itensVendaDataGridCell_LostFocus(object sender, RoutedEventArgs e)
        {
            DataGridEditavel.ItensDataGridCell_LostFocus(sender, e);
        }

        /// <summary>
        /// The owner window is dimmed to 70% opacity while this window is active and restored when
        /// it loses activation.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = .7;
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void itensVendaDataGrid_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter outside edit mode on the last row jumps to the confirm button instead of
            // moving down.
            if (e.Key == System.Windows.Input.Key.Return && !itensVendaDataGrid.CelulaSelecionada.IsEditing)
            {
                if (ListaEditavel.LinhaSelecionada(itensVendaDataGrid) == ListaEditavel.UltimaLinha(itensVendaDataGrid))
                {
                    e.Handled = true;
                    confirmarButton.Focus();
                    return;
                }

                // On column index 4, Enter is replaced by Left and Down, moving to the next row
                // one column to the left.
                if (itensVendaDataGrid.IndiceColunaSelecionada == 4)
                {
                    e.Handled = true;
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Left);
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Down);
                }
            }
        }

        private void itensVendaDataGrid_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // Focus that leaves the grid for any TitaniumButton is sent to the confirm button.
            if (e.NewFocus is TitaniumButton)
                confirmarButton.Focus();
        }
    }

    /// <summary>
    /// One grid row: product data copied from the search plus the quantity, price, totals and order
    /// fields edited in the grid; it raises no change notifications.
    /// </summary>
    public class produtoVendaItem
    {
        
        public short IndiceProduto { get; set; }
        public int CodigoProduto { get; set; }
        public Int64 CodigoBarras { get; set; }
        public string NomeProduto { get; set; }
        public string TipoProduto { get; set; }
        public short CodigoUnidadeMedida { get; set; }
        public string UnidadeMedida { get; set; }
        /// <summary>
        /// Stock is stored as already formatted text, for display only.
        /// </summary>
        public string EstoqueItem { get; set; }
        public decimal QuantidadeItem { get; set; }
        public decimal ValorUnitario { get; set; }

        /// <summary>
        /// Public backing field of ValorTotal; writing either one changes the same value.
        /// </summary>
        public decimal valor;
        public decimal ValorTotal
        {
            get { return valor; }
            set { valor = value; }
        }

        public decimal CustoUnitario { get; set; }
        public decimal CustoTotal { get; set; }
        public string NumeroPedidoItem { get; set; }
        /// <summary>
        /// Filled from the quantity column or edited in its own column; both paths keep it within
        /// short's range.
        /// </summary>
        public short QtdePedidoItem { get; set; }
    }
}
