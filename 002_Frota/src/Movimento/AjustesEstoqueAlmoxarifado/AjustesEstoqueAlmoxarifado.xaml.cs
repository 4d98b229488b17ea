/*
 * A WPF detail panel edits one warehouse stock-adjustment header (frota_ajuste_estoque_peca) and
 * its item lines, and posts every item change to stock at once through
 * GerenciadorEstoqueAlmoxarifado.AtualizaEstoque before asking the parent DetalheBase to save. The
 * hosting detail screen calls the IDetalheGrid hooks: AoAlterarOuIncluir and DepoisDeGravar
 * snapshot the saved date and warehouse into the static ItemAlterado. AntesDeGravar uses that
 * snapshot to move every item's stock effect from the old date to the new one when the date was
 * changed. While the date differs from the snapshot, adding, editing and deleting items are
 * refused, so stock effects are never posted against an unsaved date.
 */
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Utilitarios;
using static Titanium.Login;
using MouseKeyboardLibrary;
using Titanium.Controles;
using System.Linq;
using System;
using Keys = System.Windows.Forms.Keys;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Data;
using System.Collections.Generic;
using Frota.Movimento.Almoxarifado;


namespace Frota.Movimento.AjustesEstoqueAlmoxarifado
{
    public partial class GridDetalheAjustesEstoqueAlmoxarifado : System.Windows.Controls.UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared entity context: the same instance is queried here, passed to every stock update
        /// and saved by the parent DetalheBase.
        /// </summary>
        public FrotaEntidades Contexto;
        /// <summary>
        /// Default collection view over the adjustment headers; CurrentItem is the header being
        /// edited and IsAddingNew tells insert from edit.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Static snapshot of the last saved date and warehouse, shared by every instance of this
        /// panel; only data_ajuste and codi_almoxarifado are filled in.
        /// </summary>
        public static frota_ajuste_estoque_peca ItemAlterado;
        /// <summary>
        /// Permission key the hosting screen checks for access to this panel.
        /// </summary>
        public Enum PermissaoTela
        {
            get { return Permissoes.Frota_Movimento_Ajuste_Estoque_AlmoxarifadoTL; }
        }

        
        private List<string> _erros;
        public List<string> ErrosValidacao
        {
            get
            {
                return _erros;
            }

            set
            {
                _erros = value;
            }
        }

        public BindingListCollectionView ViewAtual
        {
            get
            {
                return View;
            }
        }

        public Panel ContainerCampos
        {
            get
            {
                return camposGrid;
            }
        }

        public UIElement PrimeiroCampo
        {
            get
            {
                return dataAjusteTextBox;
            }
        }

        /// <summary>
        /// DataContext is set before InitializeComponent so the XAML bindings resolve against the
        /// adjustment set; the view cast gives null if the default view is not a
        /// BindingListCollectionView.
        /// </summary>
        public GridDetalheAjustesEstoqueAlmoxarifado(FrotaEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.frota_ajuste_estoque_peca;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = CollectionViewSource.GetDefaultView(DataContext) as BindingListCollectionView;
        }

        /// <summary>
        /// Starts a new header in the warehouse currently selected in the filter, dated today with
        /// a zero total. itemPrevio is not used.
        /// </summary>
        public void InicializaNovo(Object itemPrevio)
        {
            var item = (View.AddNew() as frota_ajuste_estoque_peca);
            item.codi_almoxarifado = Movimento.Almoxarifado.AjustesEstoqueAlmoxarifado.SelecaoFiltroAjustesEstoqueAlmoxarifado.AlmoxarifadoAtual;
            item.data_ajuste = DateTime.Today;
            valorTotalLabel.Content = "0,00";
            item.valo_ajuste = 0;
            item.codi_ajuste_estoque_peca = 0;
            // The entry number shown is only a preview: the highest existing code plus one, with
            // the int? cast making Max return null instead of throwing on an empty table, e.g.
            // codes up to 41 show 42, and no rows show 1. The entity's own code stays 0.
            numeroLancamentoLabel.Content =
                ((Contexto.frota_ajuste_estoque_peca.Select(p => (int?)p.codi_ajuste_estoque_peca).Max() ?? 0) + 1);
        }

        /// <summary>
        /// Validation and stock re-dating run before the parent saves; returning false cancels the
        /// save.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = (View.CurrentItem as frota_ajuste_estoque_peca);

            // Rejects dates after today or before 2014; a null date goes through
            // Convert.ToDateTime as DateTime.MinValue (year 1), so it is rejected too.
            if (itemAtual.data_ajuste > DateTime.Today || Convert.ToDateTime(itemAtual.data_ajuste).Year < 2014)
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario, ", Data do Ajuste RECUSADA !"), CorFundo.Vermelha);
                dataAjusteTextBox.Focus();
                return false;
            }

            // Only on an edit whose date differs from the snapshot: every item's effect is first
            // reversed at the snapshot's warehouse and date, then posted again at the header's
            // current warehouse and date.
            if (!View.IsAddingNew && itemAtual.data_ajuste != ItemAlterado.data_ajuste)
            {
                // ToList copies the lines so the collection is not enumerated while the stock
                // updates and SaveChanges run.
                foreach (var i in itemAtual.frota_ajuste_estoque_peca_item.ToList())
                {
                    // These signs are the negatives of the ones used when an item is added, so
                    // this call cancels that item's earlier stock effect.
                    GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto,
                                                                    ItemAlterado.codi_almoxarifado.Value,
                                                                    (short) i.codi_peca_reposicao.Value,
                                                                    ItemAlterado.data_ajuste.Value,
                                                                    i.qtde_peca.Value*(itemAtual.tipo_ajuste == "S" ? 1 : -1),
                                                                    i.cust_total.Value,
                                                                    "AJUSTE");
                    Contexto.SaveChanges();
                }

                // Same signs as incluirItemButton_OnClick, re-posting each item on the new date;
                // unlike the first loop, this one has no SaveChanges per item, so these changes
                // are saved by the parent's save.
                foreach (var i in itemAtual.frota_ajuste_estoque_peca_item.ToList())
                    GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto,
                                                                   itemAtual.codi_almoxarifado.Value,
                                                                   (short) i.codi_peca_reposicao.Value,
                                                                   itemAtual.data_ajuste.Value,
                                                                   i.qtde_peca.Value*(itemAtual.tipo_ajuste == "S" ? 1 : -1)*-1,
                                                                   i.cust_total.Value*-1,
                                                                   "AJUSTE");
            }

            return true;
        }

        /// <summary>
        /// After a save, the snapshot is rebuilt from the current header so later date comparisons
        /// use the values just stored.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, Object item)
        {
            ItemAlterado = new frota_ajuste_estoque_peca();
            if (View.CurrentItem != null)
            {
                var codigoItemAtual = (View.CurrentItem as frota_ajuste_estoque_peca).codi_ajuste_estoque_peca;
                // First throws if no header with that code is found in Contexto.
                var itemAtual = Contexto.frota_ajuste_estoque_peca.First(p => p.codi_ajuste_estoque_peca == codigoItemAtual);
                ItemAlterado.data_ajuste = itemAtual.data_ajuste;
                ItemAlterado.codi_almoxarifado = itemAtual.codi_almoxarifado;
            }

            return true;
        }

        public bool AoCancelar()
        {
            return true;
            
        }

        /// <summary>
        /// Runs the warehouse stock reprocessing before insert or edit; a non-empty message blocks
        /// the action, shows the message and sends Escape to back out of the screen's edit mode.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            var mensagemErro = GerenciadorTarefas.ReprocessamentoEstoqueAlmoxarifado();
            if (mensagemErro != "")
            {
                MensagemAlerta.Exibe(mensagemErro, CorFundo.Laranja);
                KeyboardSimulator.KeyPress(Keys.Escape);
                return false;
            }

            // Takes the same snapshot as DepoisDeGravar, so any date change made from here on can
            // be detected by the item handlers and AntesDeGravar.
            ItemAlterado = new frota_ajuste_estoque_peca();
            if (View.CurrentItem != null)
            {
                var codigoItemAtual = (View.CurrentItem as frota_ajuste_estoque_peca).codi_ajuste_estoque_peca;
                var itemAtual = Contexto.frota_ajuste_estoque_peca.First(p => p.codi_ajuste_estoque_peca == codigoItemAtual);
                ItemAlterado.data_ajuste = itemAtual.data_ajuste;
                ItemAlterado.codi_almoxarifado = itemAtual.codi_almoxarifado;
            }

            return true;

        }

        public void  AlteracaoEncerrada()
        {
           
        }

        /// <summary>
        /// Recomputes the header total as the sum of the item totals and shows it grouped with two
        /// decimals in the current culture, e.g. 1234.5 shows as 1.234,50 under pt-BR.
        /// </summary>
        public void AtualizaTotaisAjustesEstoqueAlmoxarifado()
        {
            (View.CurrentItem as frota_ajuste_estoque_peca).valo_ajuste =
                (View.CurrentItem as frota_ajuste_estoque_peca).frota_ajuste_estoque_peca_item.Sum(p => p.cust_total);
            valorTotalLabel.Content = String.Format("{0:###,###,##0.00}", (View.CurrentItem as frota_ajuste_estoque_peca).valo_ajuste);
        }

        /// <summary>
        /// Deletes the selected item: it reverses its stock effect, removes the line, recomputes
        /// the total and asks the parent to save at once.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemCabecalhoAtual = (View.CurrentItem as frota_ajuste_estoque_peca);

            if (!itensAjustesEstoqueAlmoxarifadoDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario,
                                                   ", é Necessario Selecionar um Item da Lista."), CorFundo.Laranja);
                return;
            }


            // Deletion is refused while the header date differs from the saved snapshot, because
            // the stock effect being reversed was posted on the saved date.
            if (ItemAlterado != null && itemCabecalhoAtual.data_ajuste != ItemAlterado.data_ajuste)
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario,
                                    ", Quando está ALTERANDO a DATA da Manutenção NÃO é permitido EXCLUIR ITENS."), CorFundo.Laranja);
                return;
            }
            
            // The item is taken from the first selected cell, so with several rows selected only
            // the first is deleted.
            var item =
                itensAjustesEstoqueAlmoxarifadoDataGrid.SelectedCells.First().Item as frota_ajuste_estoque_peca_item;


            if (!MensagemAlerta.ConfirmaExclusao(string.Concat("o Item ", item.frota_peca_reposicao.nome_peca_reposicao)))
                return;

            try
            {
                // Sign rule: a "S" adjustment is added with -qty and -cost, so deleting posts +qty
                // and +cost; any other type is added with +qty and -cost and deleted with -qty and
                // +cost.
                GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto,
                                                               itemCabecalhoAtual.codi_almoxarifado.Value,
                                                               (short) item.codi_peca_reposicao.Value,
                                                               itemCabecalhoAtual.data_ajuste.Value,
                                                               item.qtde_peca.Value*
                                                               (itemCabecalhoAtual.tipo_ajuste == "S" ? 1 : -1),
                                                               item.cust_total.Value, "AJUSTE");

                Contexto.frota_ajuste_estoque_peca_item.DeleteObject(item);
                AtualizaTotaisAjustesEstoqueAlmoxarifado();
                // If the parent save fails, the success message is skipped; exceptions from any of
                // these steps are shown in a MessageBox.
                if (!this.TryFindParent<DetalheBase>().GravaRegistro(true)) return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);
                return;
            }

            MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario, ", exclusão efetuada com sucesso."), CorFundo.Verde);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Delete is always marked handled so the grid never removes a row by itself; while a cell
        /// is being edited the key does nothing.
        /// </summary>
        private void itensAjustesEstoqueAlmoxarifadoDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (!itensAjustesEstoqueAlmoxarifadoDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        /// <summary>
        /// Adds an item chosen in a selection dialog: it checks the parent's validation and the
        /// date, then merges or appends the line, posts its stock effect and saves.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var avaliaValidade = this.TryFindParent<DetalheBase>().VerificaValidade();
            if (avaliaValidade == false)
            {
                dataAjusteTextBox.Focus();
                return;
            }
            var itemAtual = (View.CurrentItem as frota_ajuste_estoque_peca);
            if (itemAtual.data_ajuste > DateTime.Today)
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario,
                                    ", a Data NÃO PODE ser FUTURA."), CorFundo.Laranja);
                dataAjusteTextBox.Focus();
                return;
            }
            // For a header not yet saved, the snapshot takes the typed date, so the changed-date
            // check below cannot block the first items.
            if (View.IsAddingNew)
            {
                ItemAlterado.data_ajuste = itemAtual.data_ajuste;
               
            }
            
            if (ItemAlterado != null && itemAtual.data_ajuste != ItemAlterado.data_ajuste)
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario,
                                    ", Quando está ALTERANDO a DATA do Ajuste NÃO é permitido INCLUIR ITENS."), CorFundo.Laranja);
                return;
            }
            
            var selecao = new SelecaoAjustesEstoqueAlmoxarifadoItem(itemAtual) {Owner = Window.GetWindow(this)};
            
            selecao.SelecaoSucesso += (s, ea) =>
                                      {
                                          // A line with the same part and the same unit cost
                                          // absorbs the new quantity and total; a different unit
                                          // cost for the same part becomes a separate line.
                                          var item =
                                              (View.CurrentItem as frota_ajuste_estoque_peca).frota_ajuste_estoque_peca_item.FirstOrDefault
                                                  (
                                                      p =>
                                                      p.codi_peca_reposicao == selecao.ItemAtual.codi_peca_reposicao &&
                                                      p.cust_unitario == selecao.ItemAtual.cust_unitario);
                                          if (item != null)
                                          {
                                              item.qtde_peca += selecao.ItemAtual.qtde_peca;
                                              item.cust_total += selecao.ItemAtual.cust_total;
                                          }
                                          else
                                              (View.CurrentItem as frota_ajuste_estoque_peca).frota_ajuste_estoque_peca_item.Add(
                                                  selecao.ItemAtual);

                                          // Only the newly selected quantity and cost are posted,
                                          // even when merged into an existing line, e.g. "S" with
                                          // 3 units costing 30 posts -3 and -30.
                                          GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto,
                                                                                         itemAtual.codi_almoxarifado.Value,
                                                                                         (short)
                                                                                         selecao.ItemAtual.
                                                                                             codi_peca_reposicao.Value,
                                                                                         itemAtual.data_ajuste.Value,
                                                                                         selecao.ItemAtual.qtde_peca.Value*(itemAtual.tipo_ajuste == "S" ? 1 : -1)*-1,
                                                                                         selecao.ItemAtual.cust_total.Value*-1,
                                                                                         "AJUSTE");

                                          AtualizaTotaisAjustesEstoqueAlmoxarifado();
                                          this.TryFindParent<DetalheBase>().GravaRegistro(true);
                                      };
            
            selecao.ShowDialog();
        }

        /// <summary>
        /// Applies an inline edit of quantity, unit value or total, keeps the other two consistent,
        /// posts only the change to stock and saves.
        /// </summary>
        private void itensAjustesEstoqueAlmoxarifadoDataGrid_OnCellEditEnding(object sender,DataGridCellEditEndingEventArgs e)
        {
            // Column header text picks the field, so renaming a column header in the XAML disables
            // its handling here.
            var cabecalho = e.Column.Header.ToString();
            var item =
                itensAjustesEstoqueAlmoxarifadoDataGrid.SelectedCells.First().Item as frota_ajuste_estoque_peca_item;
            if (item == null)return;
            
            var codigoItem = item.codi_peca_reposicao;
            var itemCabecalhoAtual = (View.CurrentItem as frota_ajuste_estoque_peca);

            // Edits are refused while the date differs from the snapshot; the edit is cancelled
            // and Escape is sent to leave edit mode.
            if (itemCabecalhoAtual.data_ajuste != ItemAlterado.data_ajuste)
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario,
                                    ", Quando está ALTERANDO a DATA do Ajuste NÃO é permitido EDITAR itens."), CorFundo.Laranja);
                e.Cancel = true;
                KeyboardSimulator.KeyPress(Keys.Escape);
                return;
            }

            decimal valor = 0;
            decimal qtdeOld;
            decimal totalOld;
            if (!decimal.TryParse((e.EditingElement as System.Windows.Controls.TextBox).Text, out valor))
            {
                e.Cancel = true;
                return;
            }

            // Negative values are rejected for any column and zero for the three handled columns;
            // an unparsable value also cancels the edit.
            if (valor < 0 || (cabecalho == "Quantidade" && valor <= 0) || (cabecalho == "Valor Unitário" && valor <= 0) || (cabecalho == "Valor Total" && valor <= 0))
            {
                e.Cancel = true;
                return;
            }
            decimal cstUnitario = 0;

            qtdeOld = item.qtde_peca.Value;
            totalOld = item.cust_total.Value;

            switch (cabecalho)
            {
                case "Quantidade":
                    item.qtde_peca = valor;
                    item.cust_total = item.cust_unitario * item.qtde_peca;
                    break;
                case "Valor Unitário":
                    if (valor > 100000) //estouro de campo
                    {
                        e.Cancel = true;
                        return; 
                    }
                    item.cust_unitario = cstUnitario = valor;
                    item.cust_total = cstUnitario*item.qtde_peca.Value;
                    break;
                case "Valor Total":
                    // A total is refused when it would make the unit value exceed 100000, e.g.
                    // 600000 over 5 units gives 120000 and is cancelled.
                    if (valor/item.qtde_peca > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    item.cust_total = valor;
                    item.cust_unitario = valor/item.qtde_peca;
                    break;
            }
            
            // Posts only the difference, with the same signs as an addition: for "S", quantity 5
            // to 8 and total 50 to 80 posts -3 and -30; for other types the quantity part is +3.
            if ((qtdeOld != item.qtde_peca.Value) || (totalOld != item.cust_total.Value))
                GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto, itemCabecalhoAtual.codi_almoxarifado.Value,
                                                               (short) codigoItem.Value, itemCabecalhoAtual.data_ajuste.Value, 
                                                               (item.qtde_peca.Value - qtdeOld)*(itemCabecalhoAtual.tipo_ajuste == "S" ? -1 : 1),
                                                               totalOld - item.cust_total.Value, "AJUSTE");

            AtualizaTotaisAjustesEstoqueAlmoxarifado();
            this.TryFindParent<DetalheBase>().GravaRegistro(true);
        }

        private void GridDetalheAjustesEstoqueAlmoxarifado_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (!View.IsAddingNew)
            {
            }
        }

        /// <summary>
        /// Insert anywhere in the panel opens the add-item dialog, as if the include button was
        /// clicked.
        /// </summary>
        private void GridDetalheAjustesEstoqueAlmoxarifado_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Enter on the include button is passed on as Enter when inserting a new header and as Tab
        /// when editing.
        /// </summary>
        private void incluirItemButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (View.IsAddingNew)
                    KeyboardSimulator.KeyPress(Keys.Return);
                else
                    KeyboardSimulator.KeyPress(Keys.Tab);
            }
        }
    }
}
