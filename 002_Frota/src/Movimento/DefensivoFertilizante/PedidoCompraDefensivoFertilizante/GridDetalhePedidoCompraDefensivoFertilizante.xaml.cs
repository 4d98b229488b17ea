/*
 * Edits one purchase-order record and its item lines, working on the current item of a collection
 * view over the context's order set. Item lines are added through a selection dialog or edited in
 * grid cells, and each change runs through AtualizaTotaisPedidoCompra and is then saved through
 * the parent DetalheBase with GravaRegistro(true). AtualizaTotaisPedidoCompra recomputes the
 * totals, each line's delivered quantity and the order status from the non-cancelled entry lines
 * in Contexto. The constructor must set DataContext before building the view, because the view is
 * taken from that source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using KeyboardSimulator=MouseKeyboardLibrary.KeyboardSimulator;
using Forms = System.Windows.Forms;

namespace Frota.Movimento.DefensivoFertilizante.PedidoCompraDefensivoFertilizante
{
    /// <summary>
    /// Interaction logic for GridDetalhePedidoCompraDefensivoFertilizante.xaml
    /// </summary>
    public partial class GridDetalhePedidoCompraDefensivoFertilizante : UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Default view over the order set. Its CurrentItem is the order that every handler in this
        /// control reads and changes.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Used to query entry lines, delete item lines and update stock. Saving is left to the
        /// parent DetalheBase.
        /// </summary>
        public FrotaEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Frota_Movimento_Entrada_Defensivo_FertilizanteTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public GridDetalhePedidoCompraDefensivoFertilizante(FrotaEntidades contexto)
        {
            Contexto = contexto;
            // DataContext is assigned before InitializeComponent, so the XAML bindings are created
            // against the order set.
            this.DataContext = contexto.frota_pedido_compra_defensivo_fertilizante;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // The view is held per instance, so each control works on its own view.
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(this.DataContext);
            // The date box is the default first field. The Loaded handler replaces it with the
            // supplier box when an existing record is opened.
            PrimeiroCampo = dataPedidoCompraTextBox;
        }

        private void GridDetalhePedidoCompra_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The supplier list holds only active relationships whose type string contains "F".
            fornecedorComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo).ListaItens;
            // When an existing order is opened, the supplier box becomes the first field and does
            // not open on focus, and the first cell of the item grid is selected.
            if (!View.IsAddingNew)
            {
                fornecedorComboBox.AbreAoFocar = false;
                PrimeiroCampo = fornecedorComboBox;
                itensPedidoCompraDataGrid.SelecionarCelula(0, 0);
            }
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew makes the new order the view's current item. The following lines give it
            // today's date, zero totals, id 0 and status "D".
            var item = (frota_pedido_compra_defensivo_fertilizante) View.AddNew();
            item.data_pedido_compra = DateTime.Today;
            item.valo_total_produto = 0;
            item.valo_total_frete = 0;
            item.codi_pedido_compra_defensivo_fertilizante = 0;
            item.situ_pedido_compra = "D";

            // Focus is applied when the first field's visibility changes. A handler is added on
            // each call.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => { PrimeiroCampo.Focus(); };
        }

        /// <summary>
        /// Returning false stops the save and moves focus to the field that failed.
        /// </summary>
        public bool AntesDeGravar()
        {
            var item = View.CurrentItem as frota_pedido_compra_defensivo_fertilizante;

            // A null order date becomes DateTime.MinValue through Convert.ToDateTime, whose year 1
            // is below 2022, so it is rejected. A future date is also rejected, and so is
            // 2021-12-31.
            if (item.data_pedido_compra > DateTime.Today || Convert.ToDateTime(item.data_pedido_compra).Year < 2022)
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario, ", Data do Pedido RECUSADA !"), CorFundo.Vermelha);
                dataPedidoCompraTextBox.Focus();
                return false;
            }

            // Comparisons between nullable dates are false when either side is null, so a missing
            // due date passes this check.
            if (item.data_vencimento_pedido < item.data_pedido_compra)
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario, ", o Vencimento deve ser igual ou posterior à data do Pedido!"), CorFundo.Vermelha);
                dataVencimentoPedidoTextBox.Focus();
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
        /// The status box stays disabled unless there is no current order or its status is "D" or
        /// "A". In that case only these two statuses are offered.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            var item = View.CurrentItem as frota_pedido_compra_defensivo_fertilizante;
            statusPedidoComboBox.IsEnabled = false;
            if (item == null || "DA".Contains(item.situ_pedido_compra))
            {
                var lista = new List<ItemCaixaCombinacao>
                {
                    new ItemCaixaCombinacao {chaveCaractere = "D", texto = "Em DIGITAÇÃO"},
                    new ItemCaixaCombinacao {chaveCaractere = "A", texto = "AGUARDANDO ENTREGA"}
                };
                statusPedidoComboBox.ItemsSource = lista;
                statusPedidoComboBox.IsEnabled = true;
            }
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        /// <summary>
        /// Product total is the sum of line totals, and net is products + freight − discount. The
        /// status becomes "F" when nothing is pending, "P" when part is pending and "A" when
        /// nothing was delivered. Example: lines of 10 and 5 with 4 and 0 delivered give 11 pending
        /// of 15, so "P". An order with no lines gets "F".
        /// </summary>
        public void AtualizaTotaisPedidoCompra()
        {
            var item = View.CurrentItem as frota_pedido_compra_defensivo_fertilizante;
            item.valo_total_produto = item.frota_pedido_compra_defensivo_fertilizante_item.Sum(p => p.valo_total);
            item.valo_liquido = item.valo_total_produto + item.valo_total_frete - item.valo_total_desconto;
            decimal qtdePendente = 0, qtdeTotal = 0;

            foreach (var itemPedidoCompra in item.frota_pedido_compra_defensivo_fertilizante_item)
            {
                // The delivered quantity is reset and then rebuilt from entries whose header
                // status is not "C". A null entry quantity counts as 0.
                itemPedidoCompra.qtde_entregue = 0;
                Contexto.frota_entrada_defensivo_fertilizante_item.Where(p => p.codi_pedido_compra_defensivo_fertilizante_item == itemPedidoCompra.codi_pedido_compra_defensivo_fertilizante_item && p.frota_entrada_defensivo_fertilizante.situ_entrada != "C").ToList().ForEach(q => itemPedidoCompra.qtde_entregue += q.qtde_entrada ?? 0);
                qtdePendente += itemPedidoCompra.qtde_pedido_compra - itemPedidoCompra.qtde_entregue;
                qtdeTotal += itemPedidoCompra.qtde_pedido_compra;
            }

            // If no branch matches, the status keeps its previous value.
            if (qtdePendente == 0) item.situ_pedido_compra = "F";
            else if (qtdePendente < qtdeTotal) item.situ_pedido_compra = "P";
            else if (qtdePendente == qtdeTotal) item.situ_pedido_compra = "A";
        }

        private void fornecedorButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the relationship list filtered by 'F' as a modal popup. A chosen record is
            // returned into the supplier box.
            var formRelacionamento = new ListaRelacionamentos('F');
            formRelacionamento.ListaBaseTela.AbertaComoPopup = true;
            formRelacionamento.ListaBaseTela.ComboBoxRetornoPesquisa = fornecedorComboBox;
            formRelacionamento.ListaBaseTela.TipoComboBoxItem = typeof (RelacionamentosItem);
            new Popup(formRelacionamento, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Deletion is refused for a cancelled order, when no cell is selected, or when the line
        /// already has deliveries. The user must also confirm it.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_pedido_compra_defensivo_fertilizante;
            if (itemAtual.situ_pedido_compra == "C")
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario, ", este Pedido já está CANCELADO."), CorFundo.Vermelha);
                return;
            }
            if (!itensPedidoCompraDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario, ", é Necessario Selecionar um Item da Lista."));
                return;
            }
            // The line to delete is the row of the first selected cell.
            var item = itensPedidoCompraDataGrid.SelectedCells.First().Item as frota_pedido_compra_defensivo_fertilizante_item;
            if (item.qtde_entregue > 0)
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario, ", este Item já possui ENTREGA."), CorFundo.Vermelha);
                return;
            }
            if (!MensagemAlerta.ConfirmaExclusao("o Item " + item.frota_defensivo_fertilizante.nome_defensivo_fertilizante)) return;
            try
            {
                // The line is removed from the context, totals are recomputed, and then the parent
                // saves. The success message appears only if the save returns true and nothing
                // throws.
                Contexto.frota_pedido_compra_defensivo_fertilizante_item.DeleteObject(item);
                AtualizaTotaisPedidoCompra();
            if (!this.TryFindParent<DetalheBase>().GravaRegistro(true)) return;
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + exception.Message);
                return;
            }

            MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario, ", exclusão efetuada com sucesso."), CorFundo.Verde);
        }

        private void ItensPedidoCompraDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                // Delete is marked handled whether or not a cell is being edited. It reaches the
                // delete handler only outside edit mode.
                e.Handled = true;
                if (!itensPedidoCompraDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        private void incluirItemCompraButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Adding is blocked for a cancelled order, for a record that fails the parent's
            // validity check, or for a future order date.
            var itemAtual = View.CurrentItem as frota_pedido_compra_defensivo_fertilizante;
            if (itemAtual.situ_pedido_compra == "C")
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario, ", esse Pedido de Compra já está CANCELADO."), CorFundo.Vermelha);
                return;
            }
            var validadeOk = this.TryFindParent<DetalheBase>().VerificaValidade();

            if (!validadeOk)
            {
                dataPedidoCompraTextBox.Focus();
                return;
            }

            if (itemAtual.data_pedido_compra > DateTime.Today)
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario, ", a Data NÃO PODE ser FUTURA."));
                dataPedidoCompraTextBox.Focus();
                return;
            }

            // The dialog receives the order date, so the order date must not be null here.
            var selecao = new SelecaoItemPedidoCompraDefensivoFertilizante(itemAtual.data_pedido_compra.Value)
            {
                Owner = Window.GetWindow(this)
            };
            selecao.SelecaoSucesso += (o, args) =>
            {
                // A selection with the same product and unit price as an existing line is merged
                // into it by adding its quantity and total. Otherwise the selection is added as a
                // new line.
                var itemExistente = itemAtual.frota_pedido_compra_defensivo_fertilizante_item.FirstOrDefault(p => p.codi_defensivo_fertilizante == selecao.ItemAtual.codi_defensivo_fertilizante && p.valo_unitario == selecao.ItemAtual.valo_unitario);
                if (itemExistente != null)
                {
                    itemExistente.qtde_pedido_compra += selecao.ItemAtual.qtde_pedido_compra;
                    itemExistente.valo_total += selecao.ItemAtual.valo_total;
                }
                else
                    itemAtual.frota_pedido_compra_defensivo_fertilizante_item.Add(selecao.ItemAtual);
                // Stock is updated with the quantity and total of the selection alone, not of the
                // merged line.
                GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(Contexto, (short)selecao.ItemAtual.codi_defensivo_fertilizante, itemAtual.data_pedido_compra.Value, selecao.ItemAtual.qtde_pedido_compra, selecao.ItemAtual.valo_total, "ENTRADA");
                AtualizaTotaisPedidoCompra();
            this.TryFindParent<DetalheBase>().GravaRegistro(true);
            };
            selecao.ShowDialog();

            // Down is simulated after the dialog closes, whatever the user chose in it.
            KeyboardSimulator.KeyPress(Forms.Keys.Down);
        }

        private void ItensPedidoCompraDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            // The edited line is the row of the first selected cell. The new value comes from the
            // cell's text editor.
            var itemAtual = itensPedidoCompraDataGrid.SelectedCells.First().Item as frota_pedido_compra_defensivo_fertilizante_item;
            decimal valor = 0;
            // Non-numeric and negative input is refused. Zero is also refused for quantity and
            // unit price. Cancelling keeps the cell in edit mode.
            if (!decimal.TryParse((e.EditingElement as System.Windows.Controls.TextBox).Text, out valor) || valor < 0 || (e.Column.SortMemberPath == "qtde_pedido_compra" && valor <= 0) || (e.Column.SortMemberPath == "valo_unitario" && valor <= 0))
            {
                e.Cancel = true;
                return;
            }
            var columnName = e.Column.SortMemberPath;
            var valor_unitario = itemAtual.valo_unitario;
            var qtde_pedido = itemAtual.qtde_pedido_compra;
            switch (columnName)
            {
                case "qtde_pedido_compra":
                    // The quantity cannot drop below what has already been delivered. Example:
                    // with 6 delivered, entering 5 is cancelled.
                    if (valor < itemAtual.qtde_entregue)
                    {
                        itemAtual.qtde_pedido_compra = qtde_pedido;
                        e.Cancel = true;
                        return;
                    }
                    itemAtual.qtde_pedido_compra = valor;
                    // Example: unit price 12.50 × quantity 8 gives a line total of 100.00.
                    itemAtual.valo_total = itemAtual.valo_unitario * itemAtual.qtde_pedido_compra;
                    break;
                case "valo_unitario":
                    // Unit prices above 100000 are cancelled and the previous price is restored.
                    if (valor > 100000)
                    {
                        itemAtual.valo_unitario = valor_unitario;
                        e.Cancel = true;
                        return;
                    }
                    itemAtual.valo_unitario = valor;
                    itemAtual.valo_total = itemAtual.valo_unitario * itemAtual.qtde_pedido_compra;
                    break;
            }

            // Columns not handled by the switch still pass through the total recompute and the
            // save.
            AtualizaTotaisPedidoCompra();
            this.TryFindParent<DetalheBase>().GravaRegistro(true);
            // After a quantity edit, the delivery grid is refreshed for the selected line.
            if (columnName == "qtde_pedido_compra") ItensPedidoCompraDataGrid_OnSelectedCellsChanged(null, null);
        }

        private void GridDetalhePedidoCompra_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Insert starts adding a line unless the order status is "C" or "E". When the status
            // is "C" or "E", the key is left unhandled.
            if (e.Key == Key.Insert && !"CE".Contains((View.CurrentItem as frota_pedido_compra_defensivo_fertilizante).situ_pedido_compra))
            {
                e.Handled = true;
                incluirItemCompraButton_OnClick(null, null);
            }
        }

        private void botaoIncluirItemCompra_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // On a new record, Enter is simulated; otherwise Tab moves focus on.
                if (View.IsAddingNew)
                    KeyboardSimulator.KeyPress(Forms.Keys.Return);
                else
                    KeyboardSimulator.KeyPress(Forms.Keys.Tab);
            }
        }

        private void StatusPedidoButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The status box is made focusable only on demand, and then receives focus.
            statusPedidoComboBox.Focusable = true;
            statusPedidoComboBox.Focus();
        }

        private void ItensPedidoCompraDataGrid_OnSelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // The delivery grid can still be null if this event fires before that grid is created.
            if (itensPedidoEntregaDataGrid == null) return;
            if (!itensPedidoCompraDataGrid.SelectedCells.Any()) return;

            var linhaAtual = itensPedidoCompraDataGrid.SelectedCells.First().Item as frota_pedido_compra_defensivo_fertilizante_item;

            // The grid is bound to the query itself, which is run when the grid enumerates it.
            // Entries from cancelled headers ("C") are excluded.
            var listaEntregas = Contexto.frota_entrada_defensivo_fertilizante_item.Where(p => p.codi_pedido_compra_defensivo_fertilizante_item == linhaAtual.codi_pedido_compra_defensivo_fertilizante_item && p.frota_entrada_defensivo_fertilizante.situ_entrada != "C");

            itensPedidoEntregaDataGrid.ItemsSource = listaEntregas;
        }

        private void DataVencimentoPedidoTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            var item = View.CurrentItem as frota_pedido_compra_defensivo_fertilizante;

            // Each time the box gains focus, any typed due date is overwritten with the value
            // GerenciadorData.UltimoDiaDoMes gives for the order date. A null order date throws
            // here.
            item.data_vencimento_pedido = GerenciadorData.UltimoDiaDoMes(item.data_pedido_compra.Value);
        }

        private void AtualizaTotal_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var item = View.CurrentItem as frota_pedido_compra_defensivo_fertilizante;
            // Net value is recomputed whenever a bound field pushes its value to the source.
            // Example: products 1000 + freight 50 − discount 30 gives 1020.
            item.valo_liquido = item.valo_total_produto + item.valo_total_frete - item.valo_total_desconto;
        }
    }
}
