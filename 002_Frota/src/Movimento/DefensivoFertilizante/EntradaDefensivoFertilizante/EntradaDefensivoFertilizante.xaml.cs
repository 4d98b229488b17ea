/*
 * A WPF detail control for editing an entry and its item lines, bound to the
 * frota_entrada_defensivo_fertilizante set of a FrotaEntidades context through that set's default
 * collection view. Each item add, delete or cell edit goes through the same steps: it calls
 * GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque with signed quantity and value deltas
 * for the entry date, runs AtualizaTotaisEntrada, and saves through the parent DetalheBase.
 * AoAlterarOuIncluir stores the entry date in the static ItemAlterado before an edit starts. While
 * the current date differs from that snapshot, item operations are refused, and on save
 * AntesDeGravar moves each item's stock from the old date to the new one. Entries linked to an
 * invoice (codi_nf_entrada > 0) are read-only except for the observation and freight fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using MouseKeyboardLibrary;

namespace Frota.Movimento.DefensivoFertilizante.EntradaDefensivoFertilizante
{
    /// <summary>
    /// Interação lógica para EntradaDefensivoFertilizante.xaml
    /// </summary>
    public partial class GridDetalheEntradaDefensivoFertilizante : UserControl, IDetalheGrid, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Permission value this screen exposes through IDetalheGrid.
        /// </summary>
        public Enum PermissaoTela => Permissoes.Frota_Movimento_Entrada_Defensivo_FertilizanteTL;
        /// <summary>
        /// Created empty in the constructor; nothing else in this control adds to the list.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// Per instance, so each control keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Context used for every query, delete and SaveChanges here, so entity changes stay
        /// tracked in one place.
        /// </summary>
        public FrotaEntidades Contexto;
        public BindingListCollectionView ViewAtual => View;
        /// <summary>
        /// Root panel searched in AoAlterarOuIncluir when locking fields for invoice-generated
        /// entries.
        /// </summary>
        public Panel ContainerCampos => camposGrid;
        public UIElement PrimeiroCampo => dataEntradaTextBox;
        /// <summary>
        /// Static, so one snapshot is shared by every instance of this control. It holds the entry
        /// date as it was when editing started. It stays null until AoAlterarOuIncluir runs, and
        /// the item handlers compare against it to detect a pending date change.
        /// </summary>
        public static frota_entrada_defensivo_fertilizante ItemAlterado;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public GridDetalheEntradaDefensivoFertilizante(FrotaEntidades contexto)
        {
            Contexto = contexto;
            // The DataContext is set before InitializeComponent so the XAML bindings resolve
            // against the entity set from the start.
            this.DataContext = contexto.frota_entrada_defensivo_fertilizante;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // GetDefaultView returns the shared default view for this collection, so CurrentItem
            // here is the same record any other default-view consumer of the set is positioned on.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
            // Supplier list: only active relationships whose type string contains "F".
            fornecedorComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo).ListaItens;
            // AtualizaTotaisEntrada dereferences CurrentItem without a check, so it is only called
            // here when a record is current.
            if (View.CurrentItem != null) 
                AtualizaTotaisEntrada();
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew puts the view into adding mode; View.IsAddingNew stays true until the new
            // record is committed or cancelled, and other handlers branch on it.
            var novoItem = (frota_entrada_defensivo_fertilizante)View.AddNew();
            novoItem.situ_entrada = "O";
            novoItem.data_entrada = DateTime.Today;
            // Starts the three totals at zero rather than null, so the nullable sums in
            // AtualizaTotaisEntrada do not propagate null.
            novoItem.valo_total_produto = novoItem.valo_total_frete = novoItem.valo_total_desconto = 0;
            novoItem.codi_entrada_defensivo_fertilizante = 0;
            // The key is left as 0 on the entity and the label only shows the next number. The
            // (int?) cast makes an empty table yield null, giving 0 + 1 = 1; with a highest
            // existing code of 41 the label shows 42.
            codigoEntradaEstoquelLabel.Content = (Contexto.frota_entrada_defensivo_fertilizante.Select(p => (int?)p.codi_entrada_defensivo_fertilizante).Max() ?? 0) + 1;
            // Stamps the record as a manual entry with the current date, time and logged-in user
            // name.
            novoItem.hist_lancamento = "Lançto MANUAL " + DateTime.Today.ToShortDateString() + " "
                + DateTime.Now.ToShortTimeString() + " por " + Login.UsuarioRegistrado.nome_usuario;
        }

        public bool AntesDeGravar()
        {
            var itemAlterado = View.CurrentItem as frota_entrada_defensivo_fertilizante;
            
            // Rejects future dates and dates before 2022. A null date is rejected too:
            // Convert.ToDateTime(null) yields DateTime.MinValue, whose year 1 fails the second
            // test.
            if ( itemAlterado.data_entrada > DateTime.Today || Convert.ToDateTime(itemAlterado.data_entrada).Year < 2022 ) 
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data da Entrada RECUSADA !");
                dataEntradaTextBox.Focus();
                return false;
            }

            // Caps the product total at 99,999,999; a null total compares false and passes.
            if (itemAlterado.valo_total_produto > 99999999)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + "o Valor Total de R$ "
                    + string.Format("{0:n2}", itemAlterado.valo_total_produto) + " ultrapassa o máximo permitido, que é R$ 99.999.999,99");
                return false;
            }

            // Only for an existing record whose date changed since AoAlterarOuIncluir took the
            // snapshot. Example: an item of 10 units worth 500 moved from one date to another
            // posts -10/-500 on the old date, then +10/+500 on the new date.
            if (!View.IsAddingNew && itemAlterado.data_entrada != ItemAlterado.data_entrada)
            {
                foreach (var iitem in itemAlterado.frota_entrada_defensivo_fertilizante_item.ToList())
                {
                    GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(Contexto, (short)iitem.codi_defensivo_fertilizante,
                        ItemAlterado.data_entrada.Value, -iitem.qtde_entrada.Value, -iitem.valo_total.Value, "ENTRADA");
                    // The reversal is saved after every item, before any re-posting at the new
                    // date.
                    Contexto.SaveChanges();
                }
                
                // The re-postings at the new date are not saved here; they stay pending in the
                // context.
                foreach (var iitem in itemAlterado.frota_entrada_defensivo_fertilizante_item.ToList()) {
                    GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(Contexto, (short)iitem.codi_defensivo_fertilizante,
                        itemAlterado.data_entrada.Value, iitem.qtde_entrada.Value, iitem.valo_total.Value, "ENTRADA");
                }
            }

            // Every accepted save leaves the entry in situation "O".
            itemAlterado.situ_entrada = "O";
            return true;


        }

        /// <summary>
        /// Always returns true without side effects.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        /// <summary>
        /// Always returns true without side effects.
        /// </summary>
        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            // A non-empty message from the stock reprocessing check blocks editing: it is shown as
            // a warning, an Escape key press is simulated, and false is returned.
            var mensagem = GerenciadorTarefas.ReprocessamentoEstoqueAlmoxarifado();
            if (mensagem != "") {
                MensagemAlerta.Exibe(mensagem, CorFundo.Aviso);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                return false;
            }

            // A fresh snapshot is created on every call, even when there is no current record, so
            // the item handlers never see a stale date from an earlier record.
            ItemAlterado = new frota_entrada_defensivo_fertilizante();
            var itemAtual = View.CurrentItem as frota_entrada_defensivo_fertilizante;
            if (itemAtual != null)
            {
                // Re-reads the record by key from the context and copies its date as the baseline
                // for later date-change comparisons.
                var item = Contexto.frota_entrada_defensivo_fertilizante.First(p => p.codi_entrada_defensivo_fertilizante == itemAtual.codi_entrada_defensivo_fertilizante);
                ItemAlterado.data_entrada = item.data_entrada;

                // Invoice-generated entries: every text box, combo box, masked box, check box and
                // button under the field panel is made non-editable.
                if (itemAtual.codi_nf_entrada > 0)
                {
                    foreach (Titanium.Controles.TextBox txt in TreeHelper.FindChildren<Titanium.Controles.TextBox>(ContainerCampos))
                        txt.defineEditavel(false);
                    foreach (Titanium.Controles.ComboBox cbo in TreeHelper.FindChildren<Titanium.Controles.ComboBox>(ContainerCampos))
                        cbo.defineEditavel(false);
                    foreach (TextBoxMascarada msk in TreeHelper.FindChildren<TextBoxMascarada>(ContainerCampos))
                        msk.defineEditavel(false);
                    foreach (Titanium.Controles.CheckBox cbk in TreeHelper.FindChildren<Titanium.Controles.CheckBox>(ContainerCampos))
                        cbk.defineEditavel(false);
                    foreach (TitaniumButton btn in TreeHelper.FindChildren<TitaniumButton>(ContainerCampos))
                        btn.defineEditavel(false);
                    foreach (PesquisaButton btn in TreeHelper.FindChildren<PesquisaButton>(ContainerCampos))
                        btn.defineEditavel(false);

                    // Columns 0 through 5 of the items grid become read-only. This assumes the
                    // grid has at least six columns.
                    for (int i = 0; i <= 5; i++)
                        itensEntradaDataGrid.Columns[i].IsReadOnly = true;

                    // These two are unlocked again after the bulk lock, so observation and freight
                    // stay editable for invoice entries.
                    observacaoEntradaTextBox.defineEditavel(true);
                    valorFreteTextBox.defineEditavel(true);
                }

            }
            return true;

        }

        public void AlteracaoEncerrada()
        {
            // The local is never read; the method only recomputes totals.
            var itemAlterado = View.CurrentItem as frota_entrada_defensivo_fertilizante;
            AtualizaTotaisEntrada();
        }

        public void AtualizaTotaisEntrada()
        {
            var itemAlterado = View.CurrentItem as frota_entrada_defensivo_fertilizante;
            // Product total is the sum of unit price times quantity over all lines, ignoring any
            // stored line totals.
            itemAlterado.valo_total_produto = itemAlterado.frota_entrada_defensivo_fertilizante_item.Sum(p => p.valo_unitario * p.qtde_entrada);
            // The apportioning below divides by the product total, so it is skipped when that
            // total is null or zero.
            if (!itemAlterado.valo_total_produto.EstaNuloOuZero())
            {
                foreach (var item in itemAlterado.frota_entrada_defensivo_fertilizante_item.ToList())
                {
                    var totalItemAntes = item.valo_total ?? 0;
                    var precoItem = item.valo_unitario ?? 0;
                    var valorItem = Math.Round((precoItem * item.qtde_entrada) ?? 0, 2);
                    var calculoFrete = valorItem + valorItem / itemAlterado.valo_total_produto.Value * (itemAlterado.valo_total_frete ?? 0);
                    var calculoICMS = calculoFrete + valorItem / itemAlterado.valo_total_produto.Value * itemAlterado.valo_total_icms;
                    var calculoDesconto = calculoICMS - valorItem / itemAlterado.valo_total_produto.Value * itemAlterado.valo_total_desconto;
                    var totalItem = Math.Round(calculoDesconto, 2);
                    // Lines whose rounded total is unchanged post nothing to stock.
                    if (totalItemAntes == totalItem) continue;
                    item.valo_total = totalItem;
                    // Posts only the value difference with zero quantity. Apportioned freight,
                    // ICMS and discount changes therefore reach stock value without changing stock
                    // quantity.
                    GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(Contexto, (short)item.codi_defensivo_fertilizante.Value,
                        itemAlterado.data_entrada.Value, 0m, totalItem - totalItemAntes, "ENTRADA");
                }

                
            }

            // Net value uses lifted nullable arithmetic, so a null freight makes the whole result
            // null.
            itemAlterado.valo_liquido = itemAlterado.valo_total_produto + itemAlterado.valo_total_icms + itemAlterado.valo_total_frete - itemAlterado.valo_total_desconto;

        }

        private void fornecedorButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the supplier list ('F') as a modal popup that writes the chosen supplier back
            // into fornecedorComboBox.
            var tela = new ListaRelacionamentos('F')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = fornecedorComboBox,
                    TipoComboBoxItem = typeof (RelacionamentosItem)
                }
            };
            var popupRelacionamento = new Popup(tela, Window.GetWindow(this));
            popupRelacionamento.ShowDialog();
        }

        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Does nothing while the parent DetalheBase's alterar button is visible.
            if (Titanium.Utilitarios.TreeHelper.TryFindParent<Titanium.Controles.DetalheBase>(this).alterarButton.Visibility == System.Windows.Visibility.Visible) return;
            var itemAtual = View.CurrentItem as frota_entrada_defensivo_fertilizante;
            // Lines cannot be removed from cancelled ("C") entries or from entries generated by an
            // invoice.
            if (itemAtual.situ_entrada == "C")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa Entrada já está CANCELADA.");
                return;
            }
            if (itemAtual.codi_nf_entrada > 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa Entrada foi gerada AUTOMATICAMENTE por uma Nota Fiscal. Não é possível excluir itens.");
                return;
            }

            var data = itemAtual.data_entrada;
            if (itensEntradaDataGrid.SelectedCells.Any() == false)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é Necessario Selecionar um Item da Lista.", CorFundo.Aviso);
                return;
            }

            // Deleting would post the reversal at the new, unsaved date while the other items
            // still sit on the old one, so it is refused until the date change is saved.
            if (ItemAlterado != null && data != ItemAlterado.data_entrada)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Entrada NÃO é permitido EXCLUIR ITENS.",
                    CorFundo.Aviso);
                return;
            }

            // Only the row of the first selected cell is deleted, even when cells from several
            // rows are selected.
            var itemSelecionado = itensEntradaDataGrid.SelectedCells.First().Item as frota_entrada_defensivo_fertilizante_item;
            if (!MensagemAlerta.ConfirmaExclusao("o Item selecionado")) return;
            try
            {
                // The stock reversal is skipped for a line without a product code, and the line is
                // still deleted.
                if (!itemSelecionado.codi_defensivo_fertilizante.EstaNuloOuZero())
                    GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(Contexto, (short)(itemSelecionado.codi_defensivo_fertilizante ?? 0), data.Value,
                        -itemSelecionado.qtde_entrada.Value, -itemSelecionado.valo_total.Value, "ENTRADA");
                // Gives back the delivered quantity on the linked purchase order item, if one
                // exists.
                if (!itemSelecionado.codi_pedido_compra_defensivo_fertilizante_item.EstaNuloOuZero()) {
                    var itemCompra = Contexto.frota_pedido_compra_defensivo_fertilizante_item
                        .FirstOrDefault( p => p.codi_pedido_compra_defensivo_fertilizante_item
                            == itemSelecionado.codi_pedido_compra_defensivo_fertilizante_item);
                    if (itemCompra != null)
                        itemCompra.qtde_entregue -= itemSelecionado.qtde_entrada ?? 0;
                }
                
                Contexto.frota_entrada_defensivo_fertilizante_item.DeleteObject(itemSelecionado);
                AtualizaTotaisEntrada();
                // Order of steps: reverse stock, adjust the order, delete the line, recompute
                // totals, then save. If the save returns false, the method returns before the
                // success message is shown.
                if (!TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true)) return;
            }
            catch (Exception err)
            {
                // Any exception along the way is only reported in a message box; changes already
                // made to the context are not undone here.
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + err.Message);
                return;
            }
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Sucesso);
        }

        private void ItensEntradaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                // Delete is always consumed by the grid. Deletion runs only when the current cell
                // is not in edit mode.
                e.Handled = true;
                if (!itensEntradaDataGrid.CelulaSelecionada.IsEditing){
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Same guards as deletion: inactive when the alterar button is visible, and refused
            // for cancelled or invoice-generated entries.
            if (Titanium.Utilitarios.TreeHelper.TryFindParent<Titanium.Controles.DetalheBase>(this).alterarButton.Visibility == System.Windows.Visibility.Visible) return;
            var itemAtual = View.CurrentItem as frota_entrada_defensivo_fertilizante;
            if (itemAtual.situ_entrada == "C")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esta Entrada já está CANCELADA.");
                return;
            }
            
            if (itemAtual.codi_nf_entrada > 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esta Entrada foi gerada AUTOMATICAMENTE por uma Nota Fiscal. Não é possível incluir itens.");
                return;
            }
            // The parent's validation must pass before the selection dialog opens; if it fails,
            // focus goes back to the date field.
            var ok = TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade();
            if ( !ok )
            {
                dataEntradaTextBox.Focus();
                return;
            }

            if (itemAtual.data_entrada > DateTime.Today)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data NÃO PODE ser FUTURA.");
                dataEntradaTextBox.Focus();
                return;
            }
            
            // A new record has no stored date to compare with, so the snapshot takes the current
            // date and the date-change test below passes.
            if (View.IsAddingNew) ItemAlterado.data_entrada = itemAtual.data_entrada;

            if (ItemAlterado != null && itemAtual.data_entrada != ItemAlterado.data_entrada)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Entrada NÃO é permitido INCLUIR ITENS.",
                    CorFundo.Aviso);
                return;
            }

            var selecao = new SelecaoItemEntradaDefensivoFertilizante(itemAtual) { Owner = Window.GetWindow(this) };
            selecao.SelecaoSucesso += delegate
            {
                // A selection with the same product, unit price and order item is merged into the
                // existing line by summing quantity and total; otherwise it is added as a new
                // line.
                var item = itemAtual.frota_entrada_defensivo_fertilizante_item.FirstOrDefault(p =>
                    p.codi_defensivo_fertilizante == selecao.ItemAtual.codi_defensivo_fertilizante
                    && p.valo_unitario == selecao.ItemAtual.valo_unitario
                    && p.codi_pedido_compra_defensivo_fertilizante_item == selecao.ItemAtual.codi_pedido_compra_defensivo_fertilizante_item);
                if (item != null)
                {
                    item.qtde_entrada = item.qtde_entrada + selecao.ItemAtual.qtde_entrada;
                    item.valo_total = item.valo_total + selecao.ItemAtual.valo_total;
                }
                else itemAtual.frota_entrada_defensivo_fertilizante_item.Add(selecao.ItemAtual);

                // The cap is checked only after the line has been merged or added. On failure only
                // the message is shown, and the order, stock, totals and save steps below are
                // skipped.
                if (itemAtual.valo_total_produto + selecao.ItemAtual.valo_total > 99999999)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + "o Valor Total de R$ "
                        + string.Format("{0:n2}", itemAtual.valo_total_produto + selecao.ItemAtual.valo_total)
                        + " ultrapassa o máximo permitido, que é R$ 99.999.999,99");
                    return;
                }

                var pedidoCompraItem = Contexto.frota_pedido_compra_defensivo_fertilizante_item
                    .FirstOrDefault(p => p.codi_pedido_compra_defensivo_fertilizante_item
                        == selecao.ItemAtual.codi_pedido_compra_defensivo_fertilizante_item);
                if (pedidoCompraItem != null) {
                    // Adds the received quantity to the delivered quantity of the linked order
                    // item.
                    pedidoCompraItem.qtde_entregue += selecao.ItemAtual.qtde_entrada ?? 0;
                }

                GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(Contexto, (short)selecao.ItemAtual.codi_defensivo_fertilizante.Value,
                    itemAtual.data_entrada.Value, selecao.ItemAtual.qtde_entrada.Value, selecao.ItemAtual.valo_total.Value, "ENTRADA");
                AtualizaTotaisEntrada();
                // Saved after the stock posting and totals update; the order-status update below
                // is saved separately with SaveChanges.
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                
                if (pedidoCompraItem != null) {
                    var pedidoCompra = Contexto.frota_pedido_compra_defensivo_fertilizante.FirstOrDefault( 
                        p => p.codi_pedido_compra_defensivo_fertilizante 
                            == pedidoCompraItem.codi_pedido_compra_defensivo_fertilizante);
                    var qtdeEmAberto = (decimal)0;
                    var qtdeTotalItens = (decimal)0;
                    // Open quantity is the sum over all order items of ordered minus delivered.
                    // Example: ordered 100 and 50, delivered 100 and 0, gives 50 open of 150, so
                    // status "P".
                    foreach (var itenn in pedidoCompra.frota_pedido_compra_defensivo_fertilizante_item) {
                        qtdeEmAberto += itenn.qtde_pedido_compra - itenn.qtde_entregue;
                        qtdeTotalItens += itenn.qtde_pedido_compra;
                    }
                    // "F" means nothing is open, "P" means partly delivered, and "A" means nothing
                    // delivered. Any other combination keeps the current status.
                    if (qtdeEmAberto == 0) pedidoCompra.situ_pedido_compra = "F";
                    else if (qtdeEmAberto < qtdeTotalItens) pedidoCompra.situ_pedido_compra = "P";
                    else if (qtdeEmAberto == qtdeTotalItens) pedidoCompra.situ_pedido_compra = "A";

                    Contexto.SaveChanges();
                }

            };
            selecao.ShowDialog();
            // After the dialog closes, a Down key press is simulated.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Down);
        }

        private void AtualizaTotal_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Recomputes totals whenever a binding pushes a value to its source.
            AtualizaTotaisEntrada();
        }

        private void ItensEntradaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            var itemSelecionado = itensEntradaDataGrid.SelectedCells.First().Item as frota_entrada_defensivo_fertilizante_item;
            if (itemSelecionado == null) return;
            var codigo = itemSelecionado.codi_defensivo_fertilizante;
            var itemAtual = View.CurrentItem as frota_entrada_defensivo_fertilizante;
            var data = itemAtual.data_entrada;
            

            // Unlike the add and delete handlers, this one does not check ItemAlterado for null
            // before reading it.
            if (data != ItemAlterado.data_entrada)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Entrada NÃO é permitido EDITAR ITENS.",
                    CorFundo.Aviso);
                e.Cancel = true;
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                return;
            }
            
            var val = (decimal)0;
            // Text that does not parse as a decimal cancels the edit, and the old value stays.
            if (!decimal.TryParse(((System.Windows.Controls.TextBox) e.EditingElement).Text, out val))
            {
                e.Cancel = true;
                return;
            }
            var cabecalho = e.Column.Header.ToString();
            // Negative values are refused in every column, and zero is also refused for the
            // headers named here.
            if (val < 0 || cabecalho == "Quantidade" && val <= 0
                || cabecalho == "Valor Unitário" && val <= 0
                || cabecalho == "Valor Total" && val <= 0)
            {
                e.Cancel = true;
                return;
            }

            var totalDesc = (decimal)0;
            // Original and current values start equal, so the stock posting below only fires for a
            // field that actually changed.
            var qtdOriginal = itemSelecionado.qtde_entrada.Value;
            var qtdAtual = itemSelecionado.qtde_entrada.Value;
            var custoUnitOrig = itemSelecionado.valo_unitario ?? 0;
            var valorTotalItemOrig = itemSelecionado.valo_total.Value;
            var valorTotalItemAtual = itemSelecionado.valo_total.Value;
            switch (cabecalho)
            {
                case "Quantidade":
                    itemSelecionado.qtde_entrada = val;
                    qtdAtual = itemSelecionado.qtde_entrada.Value;
                    // A quantity edit recomputes the line total from the stored unit price.
                    // Example: unit 5, quantity 10 to 12 gives a total of 50 to 60.
                    itemSelecionado.valo_total = itemSelecionado.valo_unitario * qtdAtual;
                    valorTotalItemAtual = itemSelecionado.valo_total.Value;
                    break;
                case "Custo Unitário":
                    // Unit cost is capped at 100,000.
                    if (val > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemSelecionado.valo_unitario = totalDesc = val;
                    itemSelecionado.valo_total = totalDesc * itemSelecionado.qtde_entrada.Value;
                    valorTotalItemAtual = itemSelecionado.valo_total.Value;
                    break;
                case "Custo Total":
                    var desconto = val;
                    // A total edit derives the unit cost as total divided by quantity and applies
                    // the same 100,000 cap. Example: total 300 for 4 units gives 75.
                    if (desconto / itemSelecionado.qtde_entrada.Value > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemSelecionado.valo_total = val;
                    valorTotalItemAtual = itemSelecionado.valo_total.Value;
                    itemSelecionado.valo_unitario = desconto / itemSelecionado.qtde_entrada;
                    break;
            }

            AtualizaTotaisEntrada();
            // When the recomputed product total exceeds the cap, the edit is cancelled and the
            // edited field is restored.
            if (itemAtual.valo_total_produto > 99999999)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + "o Valor Total de R$ "
                    + string.Format("{0:n2}", itemAtual.valo_total_produto) + " ultrapassa o máximo permitido, que é R$ 99.999.999,99");
                e.Cancel = true;
                if (cabecalho == "Quantidade")
                    itemSelecionado.qtde_entrada = qtdOriginal;
                else if (cabecalho == "Custo Unitário") 
                    itemSelecionado.valo_unitario = custoUnitOrig;
                else if (cabecalho == "Custo Total")
                    itemSelecionado.valo_total = valorTotalItemOrig;
                // The line total is rebuilt from the restored quantity and unit price, and the
                // totals are recomputed again.
                itemSelecionado.valo_total = itemSelecionado.qtde_entrada * itemSelecionado.valo_unitario;
                AtualizaTotaisEntrada();
                return;
            }
            
            // Posts the quantity and value differences at the entry date. In the example above
            // that is +2 units and +10 value; a unit-cost edit posts only a value difference.
            if (qtdOriginal != qtdAtual || valorTotalItemOrig != valorTotalItemAtual)
                GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(Contexto, (short)codigo.Value,
                    data.Value, qtdAtual - qtdOriginal, valorTotalItemAtual - valorTotalItemOrig, "ENTRADA");
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);

        }

        private void GridDetalheEntrada_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Insert anywhere in the control starts the add-item flow.
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }  
        }

        private void botaoIncluirItem_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Return on the add button is turned into a simulated Return while a new record is
                // being added, and into Tab otherwise.
                if (View.IsAddingNew) KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                else KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
