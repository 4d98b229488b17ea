/*
 * Drives the edit screen for one purchase order and its item lines, plugged into a parent
 * DetalheBase through the IDetalheGrid hooks. The constructor reads company parameters into flags,
 * binds the control to the context's order set and takes that set's default view. Every later step
 * works on the view's current order. Items are added through a selection dialog, edited in grid
 * cells or removed. After each such change the footer totals are recomputed, and the parent is
 * asked to save at once, so item changes never wait for the user's own save. AntesDeGravar checks
 * the date and net total before the parent writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using DataGridCellInfo = System.Windows.Controls.DataGridCellInfo;

namespace Ralritor.Movimento.Estoque.PedidoCompra
{
    public partial class GridDetalhePedidoCompra : UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Per instance, so each screen keeps the view of its own context, set by its own
        /// constructor.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Shared with the item selection dialog and used to compute the next order code, so both
        /// work against the same entity context as the bound view.
        /// </summary>
        public RalritorEntidades Contexto;

        /// <summary>
        /// Permission key the host checks before opening this screen.
        /// </summary>
        public Enum PermissaoTela => Permissoes.Ralritor_Movimento_PedidoDeCompraTL;

        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;
        public UIElement PrimeiroCampo => dataPedido;

        /// <summary>
        /// Static, so the value written by the most recently built instance is what every instance
        /// and any other reader sees.
        /// </summary>
        public static bool UtilizaEmbalagemNaPedidoCompra { get; set; }
        public static bool UtilizaDescricaoProduto;
        public static bool UtilizaInfoAdicionais;
        public static bool UtilizaGradeDeProdutos { get; set; }
        public static bool UtilizaBuscaPorReferencia { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Bind the order set as DataContext before InitializeComponent so the XAML bindings
        /// resolve against it. The view taken later comes from that same DataContext.
        /// </summary>
        public GridDetalhePedidoCompra(RalritorEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.ralritor_pedido_compra;

            InitializeComponent();

            // Each flag is true only when the company parameter is exactly "S"; any other value,
            // including none, leaves the feature off.
            UtilizaEmbalagemNaPedidoCompra = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_EMBALAGEM_PRODUTO_ENTRADA_SAIDA_SN) == "S";
            UtilizaBuscaPorReferencia = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_BUSCA_POR_REFERENCIA_EM_VENDAS_SN) == "S";
            UtilizaDescricaoProduto = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAMPO_APLICACAO_PRODUTO_SN) == "S";
            UtilizaInfoAdicionais = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAMPO_INFORMACOES_ADICIONAIS_PRODUTO_SN) == "S";
            ErrosValidacao = new List<string>();
            // The cast yields null if the default view is not a BindingListCollectionView.
            // AtualizaTotaisPedidoCompra tolerates that, but the other members use View directly.
            View = CollectionViewSource.GetDefaultView(DataContext) as BindingListCollectionView;


            // The destination deposit panel is shown only when deposit stock is enabled for the
            // company.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ESTOQUE_DEPOSITO_SN) == "S")
                painelEstoqueDestino.Visibility = Visibility.Visible;

            #region Modificador Descrição dos volumes
            UtilizaGradeDeProdutos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S";

            // The units label takes the company's volume word, so a parameter of "Caixas" shows
            // "Quantidade de Caixas". With no parameter it falls back to "Unidades".
            string modificadorDescricaoVolume = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_VOLUMES_TICKET_NFE);
            if (string.IsNullOrEmpty(modificadorDescricaoVolume))
                quantidadeUnidadesLAbel.Content = "Quantidade de Unidades";
            else
                quantidadeUnidadesLAbel.Content = "Quantidade de " + modificadorDescricaoVolume;
            #endregion

            // Fills the footer for whatever order is current at construction. The column removal
            // that follows depends on the grid's column order.
            AtualizaTotaisPedidoCompra(null, null);

            // Se a grade estiver desativada, excluir a coluna
            if (!UtilizaGradeDeProdutos)
                itensPedidoCompraDataGrid.Columns.RemoveAt(2);
        }

        private void GridDetalhePedidoCompra_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Supplier choices are limited to active relationships whose type text contains "F".
            fornecedorComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo, "").ListaItens;
            // Supplier gets focus only while a new order is being added, not when an existing one
            // is opened.
            if (View.IsAddingNew)
                fornecedorComboBox.Focus();
        }

        /// <summary>
        /// Called by the host to start a new order. AddNew makes the new order the current item,
        /// and it gets the logged company, today's date, zeroed money fields and status "D".
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var itemAtual = View.AddNew() as ralritor_pedido_compra;
            itemAtual.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            itemAtual.data_pedido_compra = DateTime.Today;
            itemAtual.valo_total_produto = 0;
            itemAtual.valo_total_frete = 0;
            itemAtual.valo_total_outras = 0;
            itemAtual.valo_total_seguros = 0;
            itemAtual.valo_total_desconto = 0;
            itemAtual.situ_pedido_compra = "D";

            // Each time the first field becomes visible or hidden, focus is sent to it.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
            // Shows the next code as the company's highest order code plus one, for example 41
            // gives 42. The nullable cast makes an empty set give 0, so the first order shows 1.
            codigoPedidoCompraEstoquelLabel.Content = (Contexto.ralritor_pedido_compra.Where(p => p.codi_empresa == itemAtual.codi_empresa).Select(p => (int?)p.codi_pedido_compra).Max() ?? 0) + 1;

            // Status cannot be picked while creating; the button handler at the end re-enables
            // focus on it.
            statusPedidoComboBox.IsEnabled = false;
        }

        /// <summary>
        /// Save gate: returning false stops the host's save and leaves focus on the offending
        /// field.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as ralritor_pedido_compra;

            //Validação da Data do Pedido de Compra: não pode ser futura nem anterior a 2014
            if (itemAtual.data_pedido_compra > DateTime.Today || Convert.ToDateTime(itemAtual.data_pedido_compra).Year < 2014)
            {
                // Orders dated after today or before 2014 are refused.
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data de Pedido de Compra RECUSADA !");
                dataPedido.Focus();
                return false;
            }
            
            // Totals are refreshed first so the net total check below sees current values.
            AtualizaTotaisPedidoCompra(null, null);
            if (itemAtual.valo_total_produto == 0)
            {
                // A declared product total of zero is filled from the item totals. Items of 30 and
                // 20 make it 50, and totals are recomputed so the net value includes it.
                itemAtual.valo_total_produto = itemAtual.ralritor_pedido_compra_item.Sum(p => p.valo_total);
                AtualizaTotaisPedidoCompra(null, null);
            }

            // Net is products + freight + other + insurance − discount. For example, 50 + 0 + 0 +
            // 0 − 60 = −10 is refused, and the discount box gets focus.
            if (itemAtual.valo_total_liquido < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O TOTAL LÍQUIDO não pode ser MENOR que 0,00");
                valorDescontoTextBox.Focus();
                return false;
            }
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Trims the status list to its first two entries whenever the record enters edit or
        /// insert.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            while (statusPedidoComboBox.Items.Count > 2)
                statusPedidoComboBox.Items.RemoveAt(2);

            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        private void fornecedorButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the supplier list for type 'F' as a modal popup. A pick there is written back
            // into fornecedorComboBox.
            var lista = new ListaRelacionamentos('F');
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = fornecedorComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            //Verifica se o registro encontra-se no modo de edição!
            if (TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility != Visibility.Visible)
            {
                // Edit mode is detected by the visibility of the parent's save button; without it
                // nothing is removed.
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar dados de Pedido de Compra de Produto.", CorFundo.alerta);
                return;
            }

            // An item must be selected before deletion.
            if (!itensPedidoCompraDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é Necessario Selecionar um Item da Lista.", CorFundo.alerta); return;
            }
            // The line to delete is the item behind the first selected cell.
            var itemDGTemp = itensPedidoCompraDataGrid.SelectedCells.First().Item as ralritor_pedido_compra_item;
            if (!MensagemAlerta.ConfirmaExclusao("o produto " + itemDGTemp.ralritor_produto.nome_produto)) return;

            try
            {
                (View.CurrentItem as ralritor_pedido_compra).ralritor_pedido_compra_item.Remove(itemDGTemp);
                // Totals are refreshed before the save below, so the saved net value matches the
                // remaining items.
                AtualizaTotaisPedidoCompra(null, null);

                // The removal is saved immediately.
                if (TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true))
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.sucesso);
            }
            catch (Exception ex)
            {
                // Any exception from the removal or the immediate save is reported here instead of
                // propagating.
                System.Windows.MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);
            }
        }

        /// <summary>
        /// On focus, the grid reselects its current cell. If that row has a product, the info
        /// labels show name and brand, the maker reference when present, total stock and unit, plus
        /// description and additional info when those flags are on.
        /// </summary>
        private void itensPedidoCompraDataGrid_GotFocus(object sender, RoutedEventArgs e)
        {
            if (itensPedidoCompraDataGrid.CelulaSelecionada() != null)
                itensPedidoCompraDataGrid.CelulaSelecionada().IsSelected = true;


            if (itensPedidoCompraDataGrid.SelectedCells.Any() && itensPedidoCompraDataGrid.CurrentCell.Item as ralritor_pedido_compra_item != null)
            {
                var itemSelecionado = (itensPedidoCompraDataGrid.CurrentCell.Item as ralritor_pedido_compra_item).ralritor_produto;

                if (itemSelecionado != null)
                {
                    nomeProdutoLabel.Content = "Produto  -> " + itemSelecionado.nome_produto + " " + itemSelecionado.geral_marca_fabricante.nome_marca_fabricante;

                    if (!string.IsNullOrEmpty(itemSelecionado.nume_referencia_fabricante))
                        nomeProdutoLabel.Content += "  Ref.:" + itemSelecionado.nume_referencia_fabricante;

                    nomeProdutoLabel.Content += "   Estoque: " + itemSelecionado.qtde_estoque_total.FormataDecimais(9, 9) +
                                                " " + itemSelecionado.geral_unidade_medida_unitaria.unid_medida;

                    if (UtilizaDescricaoProduto)
                        descricaoProdutoLabel.Content = "Descrição-> " + itemSelecionado.desc_produto;

                    if (UtilizaInfoAdicionais)
                        aplicacaoProdutoLabel.Content = "Inf.Adic.-> " + itemSelecionado.info_adicionais;
                }
            }
        }

        private void ItensPedidoCompraDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Delete is always consumed by this handler, so the grid never deletes rows itself.
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                // Item deletion runs only when the selected cell is not being edited, so Delete
                // inside a cell editor does nothing here.
                if (itensPedidoCompraDataGrid.CelulaSelecionada.IsEditing == false)
                    excluirItemButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Checks run in this order: parent validity, a date that is not in the future, then edit
        /// mode. Only after these is the dialog shown.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            //Verifica se os dados do registro são válidos
            if (!TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade())
            {
                dataPedido.Focus();
                return;
            }

            var itemAtual = View.CurrentItem as ralritor_pedido_compra;
            if (itemAtual.data_pedido_compra > DateTime.Today)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data NÃO PODE ser FUTURA.", CorFundo.alerta);
                dataPedido.Focus();
                return;
            }

            // Clears the product info labels before a new selection.
            nomeProdutoLabel.Content = "";
            descricaoProdutoLabel.Content = "";
            aplicacaoProdutoLabel.Content = "";


            var selecao = new SelecaoItemPedidoCompra(Contexto) { Owner = Window.GetWindow(this) };
            //Verifica se o registro encontra-se no modo de edição!
            if (TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility != Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para incluir dados na PedidoCompra de Produto.", CorFundo.alerta);
                return;
            }

            // A selected line merges into an existing one with the same product, unit, grade
            // combination and unit price. Quantities and totals are added: 5 units for 50 plus 3
            // units for 30 become 8 units for 80. Otherwise the line is appended. Either way,
            // totals are recomputed and saved at once.
            selecao.SelecaoSucesso += (o, args) =>
            {
                var sameItem = itemAtual.ralritor_pedido_compra_item.FirstOrDefault(p =>
                    p.codi_produto == selecao.ItemAtual.codi_produto && p.codi_unidade_medida == selecao.ItemAtual.codi_unidade_medida &&
                    p.codi_combinacao_grade == selecao.ItemAtual.codi_combinacao_grade && p.valo_unitario == selecao.ItemAtual.valo_unitario);

                if (sameItem != null)
                {
                    sameItem.qtde_produto += selecao.ItemAtual.qtde_produto;
                    sameItem.valo_total += selecao.ItemAtual.valo_total;
                }
                else (View.CurrentItem as ralritor_pedido_compra).ralritor_pedido_compra_item.Add(selecao.ItemAtual);

                AtualizaTotaisPedidoCompra(null, null);

                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
            };

            selecao.ShowDialog();
            // After the modal dialog closes, a Down arrow key press is simulated.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Down);
        }

        private void ItensPedidoCompraDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Edits are applied to the item of the first selected cell, not read from the event's
            // row.
            var itemAtual = itensPedidoCompraDataGrid.SelectedCells.First().Item as ralritor_pedido_compra_item;
            if (itemAtual == null)
                return;
            // Text that is not a decimal cancels the edit, and the cell keeps its old value.
            if (!decimal.TryParse((e.EditingElement as System.Windows.Controls.TextBox).Text, out var valor))
            {
                e.Cancel = true;
                return;
            }
            var currentSelectedHeader = e.Column.Header.ToString();
            // Negative values are refused in every column. Zero is refused in the quantity, unit
            // price and total columns.
            if (valor < 0 || currentSelectedHeader == "Quantidade" && valor <=  0 || currentSelectedHeader == "Valor Unitário" && valor <= 0 || currentSelectedHeader == "Valor Total" && valor <= 0)
            {
                e.Cancel = true;
                return;
            }


            // The old quantity and total are kept so the code below saves only when one of them
            // actually changed.
            var quantidadeAnt = itemAtual.qtde_produto;
            var quantidadeAtu = itemAtual.qtde_produto;

            var totalAnt = itemAtual.valo_total;
            var totalAtu = itemAtual.valo_total;

            switch (currentSelectedHeader)
            {
                case "Quantidade":
                    // A quantity change recomputes the total as unit price × quantity, for example
                    // 4 × 12.50 = 50.
                    quantidadeAtu = itemAtual.qtde_produto = valor;
                    itemAtual.valo_total = itemAtual.valo_unitario * quantidadeAtu;
                    totalAtu = itemAtual.valo_total;
                    break;
                case "Valor Unitário":
                    // Unit prices above 100000 are refused.
                    if (valor > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemAtual.valo_unitario = itemAtual.valo_unitario =  valor;
                    itemAtual.valo_total = valor * itemAtual.qtde_produto;
                    totalAtu = itemAtual.valo_total;
                    break;
                case "Valor Total":
                    // The line total derives the unit price as total ÷ quantity, for example 90 ÷
                    // 4 = 22.50. The edit is refused when that unit price would exceed 100000.
                    if (valor / itemAtual.qtde_produto > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemAtual.valo_total = totalAtu = valor;
                    itemAtual.valo_unitario = valor / itemAtual.qtde_produto;
                    break;
            }

            // A unit price edit that leaves the quantity and total unchanged triggers neither
            // recalculation nor save.
            if (quantidadeAnt != quantidadeAtu || totalAnt != totalAtu)
            {
                AtualizaTotaisPedidoCompra(null, null);
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
            }
        }

        /// <summary>
        /// Without deposit stock, each time the date gets focus the destination is forced to its
        /// first entry and locked.
        /// </summary>
        private void dataPedido_OnGotFocus(object sender, RoutedEventArgs e)
        {
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ESTOQUE_DEPOSITO_SN) != "S")
            {
                destinoComboBox.SelectedIndex = 0;
                destinoComboBox.IsEnabled = false;
            }
        }

        private void GridDetalhePedidoCompra_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Insert opens item inclusion, except when the order status is "C" or "E".
            if (e.Key == Key.Insert && !"CE".Contains((View.CurrentItem as ralritor_pedido_compra).situ_pedido_compra))
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Tabbing from the document number onto a button starts item inclusion when the grid is
        /// empty. Otherwise a Tab key press is simulated to move past the button.
        /// </summary>
        private void numeroDocumentoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
            {
                if (itensPedidoCompraDataGrid.Items.Count == 0)
                {
                    incluirItemButton_OnClick(null, null);
                }
                else
                {
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                }
            }
        }

        /// <summary>
        /// The signature fits a binding data-transfer handler; code calls it with nulls. It returns
        /// early while no view or current order exists.
        /// </summary>
        private void AtualizaTotaisPedidoCompra(object sender, DataTransferEventArgs e)
        {
            if (View == null || View.CurrentItem == null)
                return;

            var itemAtual = View.CurrentItem as ralritor_pedido_compra;
            var qtdeItens = itemAtual.ralritor_pedido_compra_item.Count;
            var qtdeUnidades = itemAtual.ralritor_pedido_compra_item.Sum(p => p.qtde_produto);
            // Item count is the number of lines; units is the sum of their quantities.
            quantidadeItensTextBox.Text = $"{qtdeItens:n0}";
            quantidadeUnidadesTextBox.Text = qtdeUnidades.FormataDecimais(9, 9);

            var valorProdutos = itemAtual.valo_total_produto;
            var valorFretes = itemAtual.valo_total_frete;
            var valorOutras = itemAtual.valo_total_outras;
            var valorSeguros = itemAtual.valo_total_seguros;
            var descontosEGlobal = itemAtual.valo_total_desconto;

            // Net total is recomputed from the stored header values, not from item totals.
            itemAtual.valo_total_liquido = valorProdutos + valorFretes + valorOutras + valorSeguros - descontosEGlobal;

            var valoresItens = itemAtual.ralritor_pedido_compra_item.Sum(p => p.valo_total);
            // The difference is the declared product total minus the sum of line totals. For
            // example, 100 declared and 95 entered shows 5 in red, while a zero difference shows
            // green.
            var diferenca = itemAtual.valo_total_produto - valoresItens;

            valorDigitadoTextBox.Text = $"{valoresItens:c2}";
            valorDiferencaTextBox.Text = $"{diferenca:c2}";
            valorDiferencaTextBox.Foreground = diferenca == 0 ? Brushes.Green : Brushes.Red;
        }

        /// <summary>
        /// The status combo becomes focusable only through this button.
        /// </summary>
        private void StatusPedidoButton_OnClick(object sender, RoutedEventArgs e)
        {
            statusPedidoComboBox.Focusable = true;
            statusPedidoComboBox.Focus();
        }
    }
}
