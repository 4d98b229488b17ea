/*
 * Edits one wholesale sales order and its item grid. The view comes from DetalhePedidoVenda.View,
 * and its CurrentItem is the order every handler reads and writes. A new order gets defaults and
 * the next number for the company. Each item edit recomputes that line, saves through the
 * enclosing DetalheBase, and calls AtualizaTotaisPedidoVenda to rebuild the order's gross,
 * discount and net. The order discount can be typed as a value or as a percentage, but it is
 * locked while any item carries its own discount. Adding or removing items is refused once the
 * status is "E".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Cadastro.VendedoresRepresentantes;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.PedidoVenda
{
    public partial class GridDetalhePedidoVenda : IDetalheGrid
    {
        public Enum PermissaoTela => Permissoes.Dalvatec_Movimento_Pedido_VendaTL;

        /// <summary>
        /// Collection view over the orders. Every handler below casts its CurrentItem to
        /// dalvatec_pedido_venda_atacado.
        /// </summary>
        BindingListCollectionView View;

        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Entity context given by the caller. It is used for the numbering query in InicializaNovo
        /// and for SaveChanges after an item is removed.
        /// </summary>
        public DalvatecEntidades Contexto;

        public BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;

        public UIElement PrimeiroCampo => dataPrevisaoCarregamentoTextBox;

        public GridDetalhePedidoVenda(DalvatecEntidades contexto)
        {
            Contexto = contexto;

            // Set before InitializeComponent, so the XAML bindings find the order set as soon as
            // they are created.
            DataContext = contexto.dalvatec_pedido_venda_atacado;

            InitializeComponent();

            ErrosValidacao = new List<string>();

            // Per instance, so each screen keeps the view set by its own constructor.
            View = DetalhePedidoVenda.View;

            // The client list holds only relationships whose tipo_relacionamento contains "C".
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "").ListaItens;
        }

        /// <summary>
        /// Adds a new order through the view and fills its defaults: today for both dates, status
        /// "P", the registered company, and zero discount and net.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var novo = ((dalvatec_pedido_venda_atacado) View.AddNew());
            novo.data_pedido_venda = DateTime.Today;
            novo.data_previsao_carregamento = DateTime.Today;
            // The time of day comes from the server clock, not the local machine.
            novo.hora_pedido_venda = GerenciadorData.ObterDataHoraServidor().Value.TimeOfDay;
            novo.stat_pedido_venda = "P";
            novo.codi_empresa = EmpresaRegistrada.codi_empresa;

            // Every order of the company is loaded so the highest number can be found in memory.
            // The number is stored as a string, so it has to be parsed rather than compared
            // directly.
            var pedidosVendas = Contexto.dalvatec_pedido_venda_atacado.Where(p=>p.codi_empresa == EmpresaRegistrada.codi_empresa).ToList();
            novo.valo_desconto = novo.perc_desconto = novo.valo_liquido = 0;

            var numero = 0;

            if (pedidosVendas.Any())
            {
                // Pega o maior numero de pedido salvo
                foreach (var pedidoSalvo in pedidosVendas)
                {
                    // Example: saved numbers "7", "12" and "A3" leave numero at 12, so the new
                    // order gets "13".
                    int numeroSalvo;
                    // Stored numbers that do not parse are skipped. If none parses, numero stays 0
                    // and the new order gets number "1".
                    if (int.TryParse(pedidoSalvo.nume_pedido_venda, out numeroSalvo) && numeroSalvo > numero)
                        numero = numeroSalvo;
                }
            }

            // The new number is one above the highest saved number.
            novo.nume_pedido_venda = (numero+1).ToString();

            // The handler runs on every visibility change of the first field and moves focus to
            // it.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// These IDetalheGrid hooks each return true and do nothing else.
        /// </summary>
        public bool AntesDeGravar()
        {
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

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        private void vendedorButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the seller list as a modal popup, set up to return its pick through
            // vendedorComboBox as a VendedoresRepresentantesItem.
            new Popup(new ListaVendedoresRepresentantes
                {
                    ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = vendedorComboBox, TipoComboBoxItem = typeof(VendedoresRepresentantesItem) }
                }, Window.GetWindow(this)).ShowDialog();
        }
      

        /// <summary>
        /// Rebuilds the current order's totals from its items and decides which order discount
        /// fields may be edited. It is called after every item change and after either discount box
        /// changes.
        /// </summary>
        public void AtualizaTotaisPedidoVenda()
        {
            var pedidoVenda = View.CurrentItem as dalvatec_pedido_venda_atacado;
            
            // Gross is the value before discounts: each item's net plus its discount. Example: one
            // item with net 90 and discount 10 plus one with net 100 and discount 0 gives a gross
            // of 200.
            pedidoVenda.valo_bruto = pedidoVenda.dalvatec_pedido_venda_atacado_item.Sum(p => (p.valo_total_liquido + p.valo_desconto));

            // Traz ou o desconto manual ou o desconto calculado pelo perc.
            if (pedidoVenda.dalvatec_pedido_venda_atacado_item.Sum(p => p.valo_desconto) > 0)
            {
                pedidoVenda.valo_desconto = pedidoVenda.dalvatec_pedido_venda_atacado_item.Sum(p => p.valo_desconto);
                // This uses the recalculated valo_bruto above. For example, item
                // discounts of 10 on a gross of 200 give 0.05, which becomes 5 (%). Rounding to 4
                // places before multiplying by 100 keeps two decimals in the percentage.
                pedidoVenda.perc_desconto = pedidoVenda.valo_bruto > 0 ? Math.Round((pedidoVenda.valo_desconto/pedidoVenda.valo_bruto).Value, 4)*100 : 0;
                // Both order discount boxes are locked because the order discount now comes only
                // from the items.
                percDescontoVendaTextBox.IsEnabled = valorDescontoVendaTextBox.IsEnabled = false;
            }
            else
            {
                if (!valorDescontoVendaTextBox.IsEnabled)
                {
                    // The order discount came from item discounts that no longer exist.
                    pedidoVenda.valo_desconto = pedidoVenda.perc_desconto = 0;
                    percDescontoVendaTextBox.IsEnabled = true;
                }
                // The value box is always re-enabled here. The percentage box keeps whatever state
                // ValorDescontoTextBox_OnSourceUpdated last gave it, unless it was unlocked just
                // above.
                valorDescontoVendaTextBox.IsEnabled = true;
            }

            // Example: a gross of 200 with a discount of 10 gives a net of 190.
            pedidoVenda.valo_liquido = pedidoVenda.valo_bruto - pedidoVenda.valo_desconto;

            // The labels are set here rather than by binding, so they change only when this method
            // or the Loaded handler runs.
            valorBrutoLabel.Content = $"{pedidoVenda.valo_bruto:n2}";
            valorLiquidoLabel.Content = $"{pedidoVenda.valo_liquido:n2}";
        }

        private void clienteButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the relationship list filtered by 'C' as a modal popup, returning its pick
            // through clienteComboBox.
            new Popup(new ListaRelacionamentos('C')
                {
                    ListaBaseTela = {AbertaComoPopup = true, ComboBoxRetornoPesquisa = clienteComboBox, TipoComboBoxItem = typeof(RelacionamentosItem)}
                }, Window.GetWindow(this)).ShowDialog();
        }

        private void GridDetalhePedidoVenda_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Insert opens the add-item flow unless the order is shipped ("E"). The key is marked
            // handled so no other control acts on it.
            if (e.Key == Key.Insert && (View.CurrentItem as dalvatec_pedido_venda_atacado).stat_pedido_venda != "E")
            {
                e.Handled = true;
                incluirItemButton_OnClick(null,null);
            }
        }

        /// <summary>
        /// Removes the item under the first selected cell, recomputes the totals, then saves twice.
        /// First it saves through DetalheBase.GravaRegistro, then through Contexto.SaveChanges.
        /// Each save has its own try block, so a failure in the first still lets the second run.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var pedido = (View.CurrentItem as dalvatec_pedido_venda_atacado);

            if (pedido.stat_pedido_venda == "E")
            {
                MensagemAlerta.Exibe("Hum. Esse Pedido Já foi Embarcado.", CorFundo.Perigo);
                return;
            }

            if (!itensPedidoVendaDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe("É Necessario Selecionar um Item da Lista.", CorFundo.Perigo);
                return;
            }

            // Only the row of the first selected cell is removed, even when cells from several
            // rows are selected.
            var item = (itensPedidoVendaDataGrid.SelectedCells.First().Item as dalvatec_pedido_venda_atacado_item);

            (View.CurrentItem as dalvatec_pedido_venda_atacado).dalvatec_pedido_venda_atacado_item.Remove(item);
            // As when an item discount is edited, the order discount is rebuilt from the items left.
            if (item.valo_desconto > 0) pedido.valo_desconto = pedido.perc_desconto = 0;
            // Totals are rebuilt before saving, so the stored gross and net match the remaining
            // items.
            AtualizaTotaisPedidoVenda();

            try
            {
                this.TryFindParent<DetalheBase>().GravaRegistro(true);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + exception.Message);
            }
         
            try
            {
                Contexto.SaveChanges();
                // The success message appears only when SaveChanges raises no exception.
                MensagemAlerta.Exibe("Exclusão efetuada com sucesso.", CorFundo.Sucesso);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erro no SaveChanges exclusão do Item:" + exception.Message);
            }
        }

        private void GridDetalhePedidoVenda_OnLoaded(object sender, RoutedEventArgs e)
        {
            // A new order puts focus on the client. An existing one fills the total labels from
            // its stored values, because AtualizaTotaisPedidoVenda has not run yet.
            if (View.IsAddingNew)
            {
                clienteComboBox.Focus();
            }
            else
            {
                valorBrutoLabel.Content = $"{(View.CurrentItem as dalvatec_pedido_venda_atacado).valo_bruto:n2}";
                valorLiquidoLabel.Content = $"{(View.CurrentItem as dalvatec_pedido_venda_atacado).valo_liquido:n2}";
            }
        }

        private void ItensVendaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                // Delete is always marked handled, so the grid never removes a row on its own.
                // Removal goes through excluirItemButton_OnClick and its checks, and only when no
                // cell is selected or the selected cell is not being edited.
                e.Handled = true;
                if (itensPedidoVendaDataGrid.CelulaSelecionada == null || !itensPedidoVendaDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        /// <summary>
        /// Validates the edited cell and recomputes the item according to the column header text.
        /// It then saves through DetalheBase and rebuilds the order totals, in that order.
        /// </summary>
        private void ItensPedidoVendaDataGrid_OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            var column = e.Column.Header.ToString();
            var item = itensPedidoVendaDataGrid.ObterItemSelecionado ;

            if(item==null)
                return;

            var itemSelesionado = (dalvatec_pedido_venda_atacado_item) item;

            decimal campoNovoValor;
            if (!decimal.TryParse((e.EditingElement as System.Windows.Controls.TextBox).Text, out campoNovoValor))
            {
                // Non-numeric text cancels the commit of the edit.
                e.Cancel = true;
                return;
            }

            // Negative values are refused everywhere. Quantity, unit price and total must also be
            // above zero, while both discount columns accept zero.
            if (campoNovoValor < 0
                || ((column == "Quantidade" || column == "Valor Unitário" || column == "Valor Total") && campoNovoValor <= 0))
            {
                e.Cancel = true;
                return;
            }

            var valorUnitario = 0.0m;
            var qtdeProduto = 0.0m;
            var valorDesconto = 0.0m;
            var percDesconto = 0.0m;

            switch (column)
            {
                case "Quantidade":
                    valorUnitario = itemSelesionado.valo_unitario.Value;
                    itemSelesionado.qtde_produto = qtdeProduto = campoNovoValor;
                    valorDesconto = itemSelesionado.valo_desconto.Value;
                    // The item's discount value is kept as it is, and its percentage is not
                    // touched. Example: unit price 3.333 and quantity 3 give 9.999, which rounds
                    // to 10.00. With a discount of 1 the net is 9.00.
                    itemSelesionado.valo_total_liquido = Math.Round(valorUnitario*qtdeProduto,2) - valorDesconto;
                    break;
                case "Valor Unitário":
                    itemSelesionado.valo_unitario = valorUnitario = campoNovoValor;
                    qtdeProduto = itemSelesionado.qtde_produto.Value;
                    valorDesconto = itemSelesionado.valo_desconto.Value;
                    itemSelesionado.valo_total_liquido = Math.Round(valorUnitario * qtdeProduto, 2) - valorDesconto;
                    break;
                case "Desconto (R$)":
                    valorUnitario = itemSelesionado.valo_unitario.Value;
                    qtdeProduto = itemSelesionado.qtde_produto.Value;
                    itemSelesionado.valo_desconto = valorDesconto = campoNovoValor;
                    // The percentage is taken over the unrounded unit price times quantity.
                    // Example: a discount of 10 on 4 × 50 = 200 gives 5.
                    itemSelesionado.perc_desconto = (valorDesconto == 0 ? 0 : ((valorDesconto * 100) / (valorUnitario * qtdeProduto)));
                    itemSelesionado.valo_total_liquido = Math.Round(valorUnitario * qtdeProduto, 2) - valorDesconto;

                    (View.CurrentItem as dalvatec_pedido_venda_atacado).valo_desconto = 0;
                    (View.CurrentItem as dalvatec_pedido_venda_atacado).perc_desconto = 0;
                    break;
                case "Desconto (%)":
                    valorUnitario = itemSelesionado.valo_unitario.Value;
                    qtdeProduto = itemSelesionado.qtde_produto.Value;
                    itemSelesionado.perc_desconto = percDesconto = campoNovoValor;
                    // Example: 7.5% of a rounded gross of 200 gives a discount of 15.00 and a net
                    // of 185.00.
                    itemSelesionado.valo_desconto = Math.Round(Math.Round(valorUnitario*qtdeProduto,2) * (percDesconto/100), 2);
                    itemSelesionado.valo_total_liquido = Math.Round(valorUnitario*qtdeProduto, 2) - itemSelesionado.valo_desconto;

                    (View.CurrentItem as dalvatec_pedido_venda_atacado).valo_desconto = 0;
                    (View.CurrentItem as dalvatec_pedido_venda_atacado).perc_desconto = 0;
                    break;
                case "Valor Total":
                    // A higher total raises the unit price by the difference divided by quantity,
                    // rounded to 4 places. A lower total adds the difference to the discount.
                    // Example: quantity 4 and total 100 → 110 adds 2.5 to the unit price, while
                    // 100 → 90 adds 10 to the discount.
                    var totalAnterior = itemSelesionado.valo_total_liquido;
                    itemSelesionado.valo_total_liquido = campoNovoValor;

                    qtdeProduto = itemSelesionado.qtde_produto.Value;
                    var diferenca = campoNovoValor - totalAnterior;

                    if (diferenca > 0)
                        itemSelesionado.valo_unitario = itemSelesionado.valo_unitario + Math.Round((diferenca / qtdeProduto).Value, 4);
                    else
                        if (diferenca < 0)
                        itemSelesionado.valo_desconto += -diferenca;
                    break;
            }

            this.TryFindParent<DetalheBase>().GravaRegistro(true);
         
            AtualizaTotaisPedidoVenda();
        }

        private void ValorDescontoTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Runs when the order discount value is written to its binding source. Text that
            // doesn't parse leaves the value at 0. The percentage is the value over gross, rounded
            // to 2 places. Example: 15 on 200 gives 7.5.
            const int base100 = 100;

            decimal campoNovoValor;
            decimal.TryParse(valorDescontoVendaTextBox.Text, out campoNovoValor);

            (View.CurrentItem as dalvatec_pedido_venda_atacado).valo_desconto = campoNovoValor;

            (View.CurrentItem as dalvatec_pedido_venda_atacado).perc_desconto = (View.CurrentItem as dalvatec_pedido_venda_atacado).valo_bruto > 0 ? Math.Round((((campoNovoValor / (View.CurrentItem as dalvatec_pedido_venda_atacado).valo_bruto) * base100)).Value, 2) : 0;
            
            // Caso a edição focar na células de Valor Desconto, desabilita o campo de percDesconto.
            percDescontoVendaTextBox.IsEnabled = (View.CurrentItem as dalvatec_pedido_venda_atacado).valo_desconto <= 0;

            // se percDescontoVenda não estiver habilitado passa o foco para campo de observação
            if(!percDescontoVendaTextBox.IsEnabled)
                observacaoTextBox.Focus();

            AtualizaTotaisPedidoVenda();
        }

        private void PercDescontoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // The value is the typed percentage of gross, rounded to 2 places. Example: 7.5 on 200
            // gives 15.00. Text that doesn't parse counts as 0.
            const int base100 = 100; 

            decimal campoNovoValor;
            decimal.TryParse(percDescontoVendaTextBox.Text, out campoNovoValor);

            (View.CurrentItem as dalvatec_pedido_venda_atacado).valo_desconto = Math.Round(((campoNovoValor * (View.CurrentItem as dalvatec_pedido_venda_atacado).valo_bruto)/base100).Value, 2);
            (View.CurrentItem as dalvatec_pedido_venda_atacado).perc_desconto = campoNovoValor;

            AtualizaTotaisPedidoVenda();
        }

        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var pedido = (View.CurrentItem as dalvatec_pedido_venda_atacado);

            // Shipped orders take no new items, and the parent form must pass VerificaValidade
            // before the selection dialog opens.
            if (pedido.stat_pedido_venda == "E")
            {
                MensagemAlerta.Exibe("Hum. Esse Pedido Já foi Embarcado.", CorFundo.Perigo);
                return;
            }

            if (!this.TryFindParent<DetalheBase>().VerificaValidade())
                return;

            var selecao = new SelecaoPedidoVendaItem {Owner = Window.GetWindow(this)};
            selecao.SelecaoSucesso += (r, o) =>
            {
                // An item counts as repeated when its description, unit of measure and unit price
                // all match.
                var itemRepetido =
                    (View.CurrentItem as dalvatec_pedido_venda_atacado).dalvatec_pedido_venda_atacado_item.FirstOrDefault(
                        p => p.desc_produto == selecao.ItemAtual.desc_produto && 
                                    p.codi_unidade_medida== selecao.ItemAtual.codi_unidade_medida &&
                                        p.valo_unitario == selecao.ItemAtual.valo_unitario);

                if (itemRepetido != null)
                {
                    // Quantity and net are added together, but the discount value stays the same,
                    // so the percentage is recomputed over the larger gross. Example: discount 10,
                    // unit price 5 and quantity growing from 20 to 40 gives 10 × 100 / 200 = 5.
                    itemRepetido.qtde_produto = itemRepetido.qtde_produto + selecao.ItemAtual.qtde_produto;
                    itemRepetido.valo_total_liquido = itemRepetido.valo_total_liquido + selecao.ItemAtual.valo_total_liquido;
                    itemRepetido.perc_desconto = (itemRepetido.valo_desconto*100)/(itemRepetido.valo_unitario*itemRepetido.qtde_produto);
                }
                else (View.CurrentItem as dalvatec_pedido_venda_atacado).dalvatec_pedido_venda_atacado_item.Add(selecao.ItemAtual);

                // Totals are rebuilt first, so the save that follows stores them.
                AtualizaTotaisPedidoVenda();
                this.TryFindParent<DetalheBase>().GravaRegistro(true);
            };

            selecao.Top = 200;
            selecao.ShowDialog();
        }

        private void ItensPedidoVendaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            
        }

        /// <summary>
        /// Leaving the freight combo toward a TitaniumButton opens the add-item flow when the grid
        /// is empty. Otherwise it sends a Tab keystroke. The else belongs to the inner if.
        /// </summary>
        private void tipoFreteComboBox_LostKeyBoardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if(e.NewFocus is TitaniumButton)
                if (itensPedidoVendaDataGrid.Items.Count == 0)
                    incluirItemButton_OnClick(null, null);
                else
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        private void pedidoButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Prints the order mirror from local data. Table 0 gets a single TicketPedidoVenda
            // built from the current order, and table 1 gets that ticket's item list.
            var relatorio = new RelatorioBase("Pedido de Venda", "", new Relatorios.EspelhoPedidoVenda(), false)
            {FonteDeDadosLocal = true};
            var lista = new List<Relatorios.TicketPedidoVenda>
            {
                new Relatorios.TicketPedidoVenda(View.CurrentItem as dalvatec_pedido_venda_atacado)
            };
            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(lista);
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(lista[0].TicketPedidoVendaItemLista);
            new Report(relatorio);
        }

        private void ordemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Same data layout as pedidoButton_OnClick, printed as the loading order instead.
            var relatorio = new RelatorioBase("Ordem de Embarque", "", new Relatorios.OrdemDeEmbarque(), false)
            { FonteDeDadosLocal = true };
            var lista = new List<Relatorios.TicketPedidoVenda>
            {
                new Relatorios.TicketPedidoVenda(View.CurrentItem as dalvatec_pedido_venda_atacado)
            };
            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(lista);
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(lista[0].TicketPedidoVendaItemLista);
            new Report(relatorio);
        }

        private void statusPedidoButton_Click(object sender, RoutedEventArgs e)
        {
            // Unlocks the status combo, which is otherwise left disabled, so the status can be
            // changed by hand.
            statusPedidoComboBox.IsEnabled = true;
            statusPedidoComboBox.defineEditavel(true);
            statusPedidoComboBox.Focus();
        }

        private void statusPedidoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Once a new status is written, the parent form switches to edit mode: Alterar is
            // hidden, Gravar is shown and EstaEditando is set.
            this.TryFindParent<DetalheBase>().alterarButton.Visibility = Visibility.Collapsed;
            this.TryFindParent<DetalheBase>().gravarButton.Visibility = Visibility.Visible;
            this.TryFindParent<DetalheBase>().EstaEditando = true;
        }
    }
}
