/*
 * WPF detail grid for warehouse sales. It binds to the context's frota_venda_almoxarifado set and
 * keeps warehouse stock in step with the items of the current sale through
 * GerenciadorEstoqueAlmoxarifado.AtualizaEstoque with the "OUTRASAIDA" movement type. Adding an
 * item moves stock out (negative quantity and cost), deleting one returns it (positive), and a
 * cell edit moves only the difference. Each item change is persisted at once through
 * GravaRegistro(true) on the enclosing DetalheBase. The static ItemAlterado holds the sale date as
 * read before editing, and item changes are refused while the current date differs from it. Dates
 * are only rebooked in AntesDeGravar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina.Relatorios;
using Frota.Movimento.Almoxarifado.VendasAlmoxarifado;

namespace Frota.Movimento.Almoxarifado.VendasAlmoxarifado
{
    public partial class GridDetalheVendasAlmoxarifado : UserControl, IDetalheGrid, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Screen permission checked for the warehouse sales detail.
        /// </summary>
        public System.Enum PermissaoTela { get { return Permissoes.Frota_Movimento_Venda_AlmoxarifadoTL; } }
        public List<string> ErrosValidacao { get; set; }
        public FrotaEntidades Contexto;
        /// <summary>
        /// Static, so it is shared by every instance of this grid. Only data_venda_almoxarifado is
        /// filled, by AoAlterarOuIncluir, DepoisDeGravar or incluirItemButton_OnClick. A difference
        /// from the current record's date means the user is changing the sale date.
        /// </summary>
        public static frota_venda_almoxarifado ItemAlterado;
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        BindingListCollectionView View; public BindingListCollectionView ViewAtual { get { return View; } }
        public Panel ContainerCampos { get { return camposGrid; } }
        public UIElement PrimeiroCampo { get { return dataSaidaTextBox; } }
        /// <summary>
        /// DataContext is set before InitializeComponent so the XAML bindings resolve against the
        /// sales set. The view is the collection's default view, so CurrentItem follows the bound
        /// controls, and the cast throws if that view is not a BindingListCollectionView.
        /// </summary>
        public GridDetalheVendasAlmoxarifado(FrotaEntidades contexto)
        {
           Contexto = contexto;
           this.DataContext = contexto.frota_venda_almoxarifado;
           InitializeComponent();
           ErrosValidacao = new List<string>();
           View = (BindingListCollectionView)(System.Windows.Data.CollectionViewSource.GetDefaultView(this.DataContext));
        }

        /// <summary>
        /// itemPrevio is not used. AddNew appends a new sale and makes it the view's current item,
        /// defaulting it to the warehouse chosen in the filter, today's date and zero value.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var venda = (frota_venda_almoxarifado)(View.AddNew());
            venda.codi_almoxarifado         = SelecaoFiltroVendasAlmoxarifado.AlmoxarifadoAtual;
            venda.data_venda_almoxarifado       = DateTime.Today;
            valorTotalLabel.Content          = "0,00";
            venda.valo_venda_almoxarifado    = 0;
            // The entity code stays 0. The label shows the highest existing code plus one, for
            // example codes 5 and 9 give 10 and an empty set gives 1.
            venda.codi_venda_almoxarifado  = 0;
            numeroLancamentoLabel.Content    = Contexto.frota_venda_almoxarifado.Select(p => p.codi_venda_almoxarifado).DefaultIfEmpty(0).Max() + 1;
        }
        /// <summary>
        /// Returns false to stop the save. The date must not be in the future and its year must be
        /// 2014 or later. A null date also fails, because Convert.ToDateTime on null yields
        /// DateTime.MinValue (year 1).
        /// </summary>
        public bool AntesDeGravar()
        {
            frota_venda_almoxarifado auxItem = (View.CurrentItem as frota_venda_almoxarifado);
            if (auxItem.data_venda_almoxarifado > DateTime.Today || Convert.ToDateTime(auxItem.data_venda_almoxarifado).Year < 2014)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data da Venda RECUSADA !", CorFundo.Exclamacao);
                dataSaidaTextBox.Focus();
                return false;
            }

            //atualiza estoque somente se alterar a data da movimetação, las rotinas específicas estão nos botões incluir/excluir
            if (View.IsAddingNew != true && (auxItem.data_venda_almoxarifado != ItemAlterado.data_venda_almoxarifado))
            {
                // First pass puts every item back at the old date with positive quantity and cost,
                // saving after each call. The second pass then takes the same amounts out again at
                // the new date.
                foreach (frota_venda_almoxarifado_item item in auxItem.frota_venda_almoxarifado_item.ToList())
                {
                    GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto, auxItem.codi_almoxarifado.Value, (Int16)item.codi_peca_reposicao.Value, ItemAlterado.data_venda_almoxarifado.Value, item.qtde_peca.Value, item.cust_total.Value, "OUTRASAIDA");
                    Contexto.SaveChanges();
                }
                // Negated amounts book the outflow on the new date. This loop calls no SaveChanges
                // itself.
                foreach (frota_venda_almoxarifado_item item in auxItem.frota_venda_almoxarifado_item.ToList())
                {
                    GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto, auxItem.codi_almoxarifado.Value, (Int16)item.codi_peca_reposicao.Value, auxItem.data_venda_almoxarifado.Value, -item.qtde_peca.Value, -item.cust_total.Value, "OUTRASAIDA");
                }
            }
            return true;
        }
        /// <summary>
        /// Refreshes the date snapshot from the saved record, so later item operations compare
        /// against the stored date. First throws if no sale in the context has the current code.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            ItemAlterado = new frota_venda_almoxarifado();
            if (View.CurrentItem != null)
            {
                var codigoItemAtual = (View.CurrentItem as frota_venda_almoxarifado).codi_venda_almoxarifado;
                var rec = Contexto.frota_venda_almoxarifado.First(p => p.codi_venda_almoxarifado == codigoItemAtual);
                ItemAlterado.data_venda_almoxarifado = rec.data_venda_almoxarifado;
            }
            return true;
        }
        public bool AoCancelar()
        {
            return true;
        }
        /// <summary>
        /// A non-empty string from ReprocessamentoEstoqueAlmoxarifado means stock reprocessing is
        /// pending. It is shown, and the edit or insert is refused.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            string reqReprocessamento = GerenciadorTarefas.ReprocessamentoEstoqueAlmoxarifado();
            if (reqReprocessamento != "")
            {
                MensagemAlerta.Exibe(reqReprocessamento, CorFundo.Vermelho);
                return false;
            }
            
            // Takes the same date snapshot as DepoisDeGravar before editing starts.
            ItemAlterado = new frota_venda_almoxarifado();
            if (View.CurrentItem != null)
            {
                var codigoItemAtual = (View.CurrentItem as frota_venda_almoxarifado).codi_venda_almoxarifado;
                var rec = Contexto.frota_venda_almoxarifado.First(p => p.codi_venda_almoxarifado == codigoItemAtual);
                ItemAlterado.data_venda_almoxarifado = rec.data_venda_almoxarifado;
            }
            return true;
        }
        public void AlteracaoEncerrada()
        {
        }

        /// <summary>
        /// Sale value is the sum of item valo_total, where null totals are skipped and no items
        /// give 0. The label uses the culture's group and decimal separators with two decimals.
        /// </summary>
        public void AtualizaTotaisVendasAlmoxarifado()
        {
            (View.CurrentItem as frota_venda_almoxarifado).valo_venda_almoxarifado = (Decimal)(View.CurrentItem as frota_venda_almoxarifado).frota_venda_almoxarifado_item.Sum(p => p.valo_total);
            this.valorTotalLabel.Content           = string.Format("{0:###,###,##0.00}", (View.CurrentItem as frota_venda_almoxarifado).valo_venda_almoxarifado);
        }

        /// <summary>
        /// Deletes the item in the grid's first selected cell and returns its stock. It needs a
        /// selection and is refused while the sale date is being changed.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var item = View.CurrentItem as frota_venda_almoxarifado;
            if (itensVendasAlmoxarifadoDataGrid.SelectedCells.Any() == false)
               { MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é Necessario Selecionar um Item da Lista.", CorFundo.Vermelho); return; }
            if (ItemAlterado != null && item.data_venda_almoxarifado != ItemAlterado.data_venda_almoxarifado)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da VENDA NÃO é permitido EXCLUIR ITENS.", CorFundo.Vermelho);
                return;
            }
            var removItem = itensVendasAlmoxarifadoDataGrid.SelectedCells.First().Item as frota_venda_almoxarifado_item;
            if (MensagemAlerta.ConfirmaExclusao("o Item " + removItem.frota_peca_reposicao.nome_peca_reposicao) == false) return;
                try
                {
                    // Positive quantity and cost put the item's stock back at the sale's date
                    // before the entity is deleted.
                    GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto, item.codi_almoxarifado.Value, (Int16)removItem.codi_peca_reposicao.Value, item.data_venda_almoxarifado.Value, removItem.qtde_peca.Value, removItem.cust_total.Value, "OUTRASAIDA");
                    Contexto.frota_venda_almoxarifado_item.DeleteObject(removItem);

                    AtualizaTotaisVendasAlmoxarifado();
                    // If the parent save fails, the method leaves without the success message. Any
                    // exception, including a missing DetalheBase parent, is shown in a MessageBox
                    // instead.
                    if (!Titanium.Utilitarios.TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true)) return;
                }
                catch (Exception er)
                { MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + er.Message); return; }
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Azul);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Delete is always marked handled, so the DataGrid never runs its own row removal.
        /// Deletion through excluirItemButton_OnClick happens only when the selected cell is not in
        /// edit mode.
        /// </summary>
        private void itensVendasAlmoxarifadoDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (itensVendasAlmoxarifadoDataGrid.CelulaSelecionada.IsEditing == false)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        /// <summary>
        /// Validates the parent form, refuses a future date and opens the item picker. The stock
        /// and save work happens only when the dialog raises SelecaoSucesso.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var validacao = Titanium.Utilitarios.TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade();
            if (validacao == false) 
                { dataSaidaTextBox.Focus();
                  return;
                }
            var itemAtual = View.CurrentItem as frota_venda_almoxarifado;
            if ((View.CurrentItem as frota_venda_almoxarifado).data_venda_almoxarifado > DateTime.Today)
                { MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data NÃO PODE ser FUTURA.", CorFundo.Vermelho); dataSaidaTextBox.Focus(); return; }
            // For a new sale there is no stored date yet, so the snapshot takes the current date
            // and the date-change check below passes.
            if( View.IsAddingNew == true) { ItemAlterado.data_venda_almoxarifado = itemAtual.data_venda_almoxarifado; }
            if (ItemAlterado != null && itemAtual.data_venda_almoxarifado != ItemAlterado.data_venda_almoxarifado)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Venda NÃO é permitido INCLUIR ITENS.", CorFundo.Vermelho);
                return;
            }
            var selecao = new SelecaoItemVendasAlmoxarifado(itemAtual) { Owner = Window.GetWindow(this) };
            selecao.SelecaoSucesso += (esender, eventArgs) =>
            {
                // Lines are merged only when both part and unit cost match. Picking 2 of a part
                // already listed at the same cost adds 2 to its quantity and the matching amounts
                // to its cost and value.
                var itemExistente = (View.CurrentItem as frota_venda_almoxarifado).frota_venda_almoxarifado_item.FirstOrDefault(p => p.codi_peca_reposicao == selecao.ItemAtual.codi_peca_reposicao && p.cust_unitario == selecao.ItemAtual.cust_unitario);
                if (itemExistente != null)
                {
                    itemExistente.qtde_peca     = itemExistente.qtde_peca + selecao.ItemAtual.qtde_peca;
                    itemExistente.cust_total    = itemExistente.cust_total + selecao.ItemAtual.cust_total;                   
                    itemExistente.valo_total    = itemExistente.valo_total + selecao.ItemAtual.valo_total;
                }
                else
                {
                    (View.CurrentItem as frota_venda_almoxarifado).frota_venda_almoxarifado_item.Add(selecao.ItemAtual);
                }
                // Stock moves out only by the newly picked amounts, not by the merged line totals.
                GerenciadorEstoqueAlmoxarifado.AtualizaEstoque( Contexto, itemAtual.codi_almoxarifado.Value, (Int16) selecao.ItemAtual.codi_peca_reposicao.Value, itemAtual.data_venda_almoxarifado.Value, -selecao.ItemAtual.qtde_peca.Value, -selecao.ItemAtual.cust_total.Value, "OUTRASAIDA"); 
                AtualizaTotaisVendasAlmoxarifado();
                Titanium.Utilitarios.TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
            };
            selecao.ShowDialog();
        }

        /// <summary>
        /// Commits a cell edit in the items grid. The column header text picks the field to change,
        /// and the stock is moved by the resulting change in quantity and cost.
        /// </summary>
        private void itensVendasAlmoxarifadoDataGrid_FinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            var campo = e.Column.Header.ToString();
            var itemAtual = itensVendasAlmoxarifadoDataGrid.SelectedCells.First().Item as frota_venda_almoxarifado_item;
            if (itemAtual == null) return;
            var codiPecaReposicao = itemAtual.codi_peca_reposicao;
            var registroCorrente = View.CurrentItem as frota_venda_almoxarifado;
            // While the date is being changed the edit is cancelled, and a simulated Escape leaves
            // the cell's edit mode.
            if (registroCorrente.data_venda_almoxarifado != ItemAlterado.data_venda_almoxarifado)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Venda NÃO é permitido EDITAR itens.", CorFundo.Vermelho);
                e.Cancel = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                return;
            }
            decimal novoValor = 0;
            // Text that is not a decimal cancels the edit. The editing element is assumed to be a
            // TextBox.
            if (!decimal.TryParse((((e.EditingElement) as System.Windows.Controls.TextBox).Text), out novoValor)) 
            { 
                e.Cancel = true; 
                return; 
            };
            // Negatives are refused in any column. Zero is also refused in the quantity, unit
            // value and total value columns.
            if ((novoValor < 0) || (campo == "Quantidade" && novoValor <= 0) || (campo == "Valor Unitário" && novoValor <= 0) || (campo == "Valor Total" && novoValor <= 0))
              { e.Cancel = true; return; }
                var valorAtualSaldo = 0m;
                var qtdeAtual    = itemAtual.qtde_peca.Value;
                var qtdeNova     = itemAtual.qtde_peca.Value;
                var valTotalAtual= itemAtual.valo_total.Value;
                var valTotalNovo = itemAtual.valo_total.Value;
                // Cost before the edit, with null read as 0. The stock delta is measured against
                // it.
                var custTotalAtual = itemAtual.cust_total ?? 0;

                switch (campo)
                {
                    // Quantity drives both totals. With unit value 12 and unit cost 10, changing 3
                    // to 5 gives valo_total 60 and cust_total 50.
                    case "Quantidade":
                        itemAtual.qtde_peca    = novoValor; qtdeNova = itemAtual.qtde_peca.Value;
                        itemAtual.valo_total   = itemAtual.valo_unitario*qtdeNova;
                        itemAtual.cust_total = itemAtual.cust_unitario * qtdeNova;
                        valTotalNovo           = itemAtual.valo_total.Value;
                        break;
                    // Unit price above 100000 is refused. Only the sale value changes, while
                    // quantity and cost stay the same.
                    case "Valor Unitário":
                        if (novoValor > 100000) { e.Cancel = true; return; }
                        itemAtual.valo_unitario   = valorAtualSaldo = novoValor;
                        itemAtual.valo_total      = itemAtual.qtde_peca.Value * novoValor;
                        valTotalNovo              = itemAtual.valo_total.Value;
                        break;
                    case "Valor Total":
                        // A null quantity is read as 1 only for the 100000 unit-price limit. The
                        // stored unit price divides by the nullable quantity.
                        var valorUnitario = novoValor/(itemAtual.qtde_peca??1);
                        if (valorUnitario > 100000 )
                        {
                            e.Cancel = true; return;
                        }
                        itemAtual.valo_total = novoValor;
                        valTotalNovo         = itemAtual.valo_total.Value;
                        itemAtual.valo_unitario = novoValor / itemAtual.qtde_peca;
                        break;
                }
                // Quantity and cost deltas are old minus new. In the 3-to-5 example with unit cost
                // 10 the call gets -2 and -20, so 2 more units leave stock. Price-only edits pass
                // 0 and 0.
                if (qtdeAtual != qtdeNova || valTotalAtual != valTotalNovo)
                { 
                    GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto, registroCorrente.codi_almoxarifado.Value, (Int16)codiPecaReposicao.Value, registroCorrente.data_venda_almoxarifado.Value, (qtdeAtual - qtdeNova), (custTotalAtual - (itemAtual.cust_total ?? 0)), "OUTRASAIDA"); 
                }
                AtualizaTotaisVendasAlmoxarifado();                
                Titanium.Utilitarios.TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }

        /// <summary>
        /// Insert anywhere in the control opens item inclusion, the same as the include button.
        /// </summary>
        private void GridDetalheVendasAlmoxarifado_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Enter on the include button is turned into a simulated Return while a new sale is being
        /// added, and into Tab otherwise.
        /// </summary>
        private void incluirItemButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (View.IsAddingNew)
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                else
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
        }

        private void destinatarioButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the relationship list as a modal popup. The chosen entry is written into
            // destinatarioComboBox as a RelacionamentosItem.
            var lista = new Titanium.Cadastro.Relacionamentos.ListaRelacionamentos('T')
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = destinatarioComboBox , TipoComboBoxItem = typeof(Titanium.Utilitarios.RelacionamentosItem) }
            };
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Builds local report rows for the current sale from its items that have a non-zero part
        /// code. The sale's unit and total values fill the report's cost columns.
        /// </summary>
        private void controleButton_OnClick(object sender, RoutedEventArgs e)
        {
            var item = View.CurrentItem as frota_venda_almoxarifado;
            var relatorio = new RelatorioBase("Controle de Saídas do Almoxarifado", "", new ControleSaidaAlmoxarifado(), false)
            {
                FonteDeDadosLocal = true
            };
            var fonteDados = new List<ItemSaidaPecaVeiculoMaquina>();
            var itensVenda = item.frota_venda_almoxarifado_item.Where(p => p.codi_peca_reposicao != null && p.codi_peca_reposicao != 0 && p.codi_peca_reposicao != null).ToList();
            // Sale-level fields are set only on this first row object. Later rows are new objects
            // that carry just item data and the delivery and receipt names.
            var itemRel = new ItemSaidaPecaVeiculoMaquina();
            itemRel.origemLancamento    = "VENDAS EVENTUAIS";
            itemRel.nomeDestinacao      = item.geral_relacionamento?.nome_razao_social;
            itemRel.numeroLancamento    = item.codi_venda_almoxarifado;
            itemRel.dataSaidaPeca       = item.data_venda_almoxarifado.Value ;
            itemRel.numeDocumento       = item.nume_documento;
            itemRel.observacaoLancamento = item.obse_venda_almoxarifado;
            var numeroItem = 1;
            foreach (var itemVenda in itensVenda)
            {
                // The first item reuses the header row, and each later item starts a fresh row
                // numbered from 2.
                if (numeroItem > 1) itemRel = new ItemSaidaPecaVeiculoMaquina();
                itemRel.nomeMotorista       = "";
                itemRel.nomeEntreguePor     = item.nome_entregue_por;
                itemRel.nomeRecebidoPor     = item.nome_recebido_por;
                itemRel.numeroItem          = numeroItem;
                itemRel.codigoPecaReposicao = itemVenda.frota_peca_reposicao.codi_peca_reposicao.ToString();
                itemRel.nomePecaReposicao   = itemVenda.frota_peca_reposicao.nome_peca_reposicao;
                if (itemVenda.frota_peca_reposicao != null)
                {
                    itemRel.codigoPecaReposicao = itemVenda.frota_peca_reposicao.codi_peca_reposicao.ToString();
                    itemRel.nomePecaReposicao = itemVenda.frota_peca_reposicao.nome_peca_reposicao;
                }
                
                itemRel.quantidadePeca = itemVenda.qtde_peca.Value;
                itemRel.custoUnitario = itemVenda.valo_unitario.Value;
                itemRel.custoTotal = itemVenda.valo_total.Value;
                fonteDados.Add(itemRel);
                numeroItem++;
            }
            // The report receives the rows through SetDataSource and is then passed to a Report
            // object.
            relatorio.ClasseRelatorio.SetDataSource(fonteDados);
            var rel = new Report(relatorio, true, false, "", false, "", 1);
        }
    }
}
