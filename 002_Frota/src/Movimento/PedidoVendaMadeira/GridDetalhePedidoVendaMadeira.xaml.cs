/*
 * Backs a WPF detail panel for one wood sales order. It gives a new order its defaults and next
 * number, keeps gross, discount and net totals in step with the order's items, and handles adding,
 * merging, editing and deleting items. It also prints two reports from the current order. Every
 * handler works on View.CurrentItem, and most changes end with AtualizaTotaisPedidoVendaMadeira
 * and then GravaRegistro(true) on the enclosing DetalheBase. A discount can be set per item or on
 * the whole order, and the enabled state of the two order-discount text boxes records which kind
 * is in force.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Frota.Movimento.PedidoVendaMadeira.Relatorios;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Cadastro.VendedoresRepresentantes;
using Titanium.Controles;
using Titanium.Utilitarios;
using MessageBox = System.Windows.MessageBox;

namespace Frota.Movimento.PedidoVendaMadeira
{
    public partial class GridDetalhePedidoVendaMadeira : INotifyPropertyChanged, IDetalheGrid
    {
        public Enum PermissaoTela => Permissoes.Frota_Movimento_Pedido_VendaMadeiraTL;
        /// <summary>
        /// Starts as an empty list in the constructor and is never filled by the code here.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }
        //propriedade que representa o viewSource na aba, para cada novo objeto aberto em uma aba
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;
        //O primeiro a receber foco ao ser exibida a aba
        public UIElement PrimeiroCampo => dataPrevisaoCarregamentoTextBox;

        /// <summary>
        /// Per instance, so each open tab keeps the view that its own constructor took from
        /// DetalhePedidoVendaMadeira.View.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// The entity context passed to the constructor; the item delete and the explicit
        /// SaveChanges both go through this instance.
        /// </summary>
        public FrotaEntidades Contexto;

        /// <summary>
        /// The DataContext is set to the context's order set before InitializeComponent loads the
        /// XAML. View is then taken from DetalhePedidoVendaMadeira.View as it stands at that
        /// moment.
        /// </summary>
        public GridDetalhePedidoVendaMadeira(FrotaEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.frota_pedido_venda_madeira;
            InitializeComponent();
            ErrosValidacao = new List<string>();

            View = DetalhePedidoVendaMadeira.View;

            //aqui são atribuido os tipos do ItemsSource dos comboBox
            clienteComboBox.ItemsSource =
                new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "").ListaItens;
        }

        //este evento é usado apenas quando um novo 'detalheBase' é criado e registrado na ViewManager.cs
        public void InicializaNovo(object itemPrevio)
        {
            //ao entrar em tela de incluir, é usado o NewItemPlaceholder da propria View para marcar que esta inserindo um novo
            var NovoRegistro = (frota_pedido_venda_madeira)View.AddNew();

            //valores padrao dos campos
            NovoRegistro.data_pedido_venda = DateTime.Today;
            // Both dates default to today on the local clock. The time of day comes from the
            // server clock through GerenciadorData, and .Value throws if that call yields null.
            NovoRegistro.data_previsao_carregamento = DateTime.Today;
            NovoRegistro.hora_pedido_venda = GerenciadorData.ObterDataHoraServidor().Value.TimeOfDay;
            // Status "P" is where a new order starts; the Insert shortcut below is blocked only
            // when the status is "E".
            NovoRegistro.stat_pedido_venda = "P";
            NovoRegistro.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            // The next number is the highest numeric order number of the logged company, plus one.
            // Non-numeric numbers count as 0, so with none the new order gets "1". The short cast
            // means a result above 32767 wraps.
            var numerosPedidosExistentes = Contexto.frota_pedido_venda_madeira.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).ToList();
            // The chained assignment sets the value discount, percent discount and net value to
            // zero in one statement.
            NovoRegistro.valo_desconto = NovoRegistro.perc_desconto = NovoRegistro.valo_liquido = 0;
            int maiorNumPedido = 0;
            if (numerosPedidosExistentes.Any()) {
                foreach (var pedidoExistente in numerosPedidosExistentes) {
                    int numPedido;
                    // Example: existing numbers "7", "A3" and "12" parse as 7, skipped and 12, so
                    // maiorNumPedido ends at 12 and the new order gets "13".
                    if (int.TryParse(pedidoExistente.nume_pedido_venda, out numPedido) && numPedido > maiorNumPedido)
                        maiorNumPedido = numPedido;
                }
            }
            // Example: a highest order "41" gives "42".
            NovoRegistro.nume_pedido_venda = ((short)(maiorNumPedido + 1)).ToString();

            // Attaches a new handler on each call, so the first field takes focus every time its
            // visibility changes, both when shown and when hidden.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// This hook and the next three return true without any check, and AlteracaoEncerrada does
        /// nothing.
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
            var data = (View.CurrentItem as frota_pedido_venda_madeira).data_pedido_venda;
            // Opens the sellers list as a popup that writes the chosen entry back into
            // vendedorComboBox as a VendedoresRepresentantesItem.
            var lista = new ListaVendedoresRepresentantes()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = vendedorComboBox,
                    TipoComboBoxItem = typeof(VendedoresRepresentantesItem)
                }
            };
            // ShowDialog blocks until the popup closes, and the popup is owned by the window that
            // holds this panel.
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Gross is the sum over items of net plus discount, which is each item's value before its
        /// discount. Example: items with net 90 and discount 10, and net 50 with no discount, give
        /// a gross of 150.
        /// </summary>
        public void AtualizaTotaisPedidoVendaMadeira()
        {
            var espelho = View.CurrentItem as frota_pedido_venda_madeira;
            espelho.valo_bruto = espelho.frota_pedido_venda_madeira_item.Sum(p => p.valo_total_liquido + p.valo_desconto);
            // With no item discounts, the value field is re-enabled. A discount that was derived
            // from items is cleared and the percent field re-enabled; otherwise the percent field
            // stays as the value-discount handler left it.
            if (espelho.frota_pedido_venda_madeira_item.Sum(p => p.valo_desconto) > 0)
            {
                espelho.valo_desconto = espelho.frota_pedido_venda_madeira_item.Sum(p => p.valo_desconto);
                // The ratio is rounded to four places before scaling. Continuing the example, 10 /
                // 150 = 0.0666… rounds to 0.0667, giving 6.67 percent.
                espelho.perc_desconto = Math.Round((decimal)(espelho.valo_desconto / espelho.valo_bruto), 4) * 100;
                // While any item carries a discount, both order-discount boxes are locked so the
                // derived figures cannot be overwritten.
                percDescontoVendaTextBox.IsEnabled = valorDescontoVendaTextBox.IsEnabled = false;
            }
            else
            {
                if (!valorDescontoVendaTextBox.IsEnabled)
                {
                    // A disabled value box with no item discounts can only mean the lock above was
                    // applied earlier, so the derived discount is cleared.
                    espelho.valo_desconto = espelho.perc_desconto = 0;
                    percDescontoVendaTextBox.IsEnabled = true;
                }
                valorDescontoVendaTextBox.IsEnabled = true;
            }

            // Example: 150 gross less 10 discount gives 140 net. The labels are then set directly
            // with two-decimal formatting in the current culture.
            espelho.valo_liquido = espelho.valo_bruto - espelho.valo_desconto;
            valorBrutoLabel.Content = $"{espelho.valo_bruto:n2}";
            valorLiquidoLabel.Content = $"{espelho.valo_liquido:n2}";
        }

        private void clienteButton_Click(object sender, RoutedEventArgs e)
        {
            // The 'C' argument opens the relationships list for customers. The pick is written
            // back into clienteComboBox, the same combo the constructor filled with active
            // customers.
            var lista = new ListaRelacionamentos('C')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = clienteComboBox,
                    TipoComboBoxItem = typeof(RelacionamentosItem)
                }
            };
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        private void GridDetalhePedidoVendaMadeira_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Insert opens item inclusion unless the order status is "E". Marking the key handled
            // stops it from also reaching the focused control.
            if (e.Key == Key.Insert && (View.CurrentItem as frota_pedido_venda_madeira).stat_pedido_venda != "E")
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }

        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The item to delete is read from the first selected cell, so a row must be selected
            // through at least one cell.
            if (!itensPedidoVendaMadeiraDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, é Necessario Selecionar um Item da Lista.", CorFundo.Vermelho, 0);
                return;
            }
            var item = itensPedidoVendaMadeiraDataGrid.SelectedCells.First().Item as frota_pedido_venda_madeira_item;
            // This marks the item for deletion in the context. Totals are recalculated before
            // saving so the order's values match the remaining items. A discounted item takes the
            // order discount derived from it along, as the discount edits do.
            if (item.valo_desconto > 0)
                (View.CurrentItem as frota_pedido_venda_madeira).valo_desconto = (View.CurrentItem as frota_pedido_venda_madeira).perc_desconto = 0;
            Contexto.frota_pedido_venda_madeira_item.DeleteObject(item);
            AtualizaTotaisPedidoVendaMadeira();
            try
            {
                // Each save step reports its own error. The success message needs the final
                // save to succeed.
                this.TryFindParent<DetalheBase>().GravaRegistro(true);
            }
            catch (Exception ex)
            {
                // A failure here is only reported, and the explicit SaveChanges below still runs.
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);
            }

            try
            {
                Contexto.SaveChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro no SaveChanges exclusão do Item:" + ex.Message);
                return;
            }
            MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, exclusão efetuada com sucesso.", CorFundo.Verde, 0);
        }

        private void GridDetalhePedidoVendaMadeira_OnLoaded(object sender, RoutedEventArgs e)
        {
            // A new record gets focus on the customer combo. An existing record has its totals
            // labels filled from the stored values, because AtualizaTotaisPedidoVendaMadeira has
            // not run yet for it.
            if (View.IsAddingNew)
            {
                clienteComboBox.Focus();
            }
            else
            {
                valorBrutoLabel.Content = $"{(View.CurrentItem as frota_pedido_venda_madeira).valo_bruto:n2}";
                valorLiquidoLabel.Content = $"{(View.CurrentItem as frota_pedido_venda_madeira).valo_liquido:n2}";
            }
        }


        //COISAS DA INTERFACE
        public event PropertyChangedEventHandler PropertyChanged;

        private void ItensVendaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            //impedindo que o evento da datagrid pai seja chamado duas vezes
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (itensPedidoVendaMadeiraDataGrid.CelulaSelecionada.IsEditing)
                    return;
                excluirItemButton_OnClick(null, null);
            }
        }

        private void ItensPedidoVendaMadeiraDataGrid_OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Each column is identified by its header text, so renaming a header in the XAML
            // silently stops its recalculation.
            var colHeader = e.Column.Header.ToString();
            var item = itensPedidoVendaMadeiraDataGrid.ObterItemSelecionado;
            // With no selected item the edit is accepted as typed and nothing is recalculated.
            if (item == null) return;
            var itemAtual = (frota_pedido_venda_madeira_item)item;
            var novoValorEditado = 0.0M;
            // Text that does not parse as a decimal cancels the edit, restoring the old cell
            // value.
            if (!decimal.TryParse(((System.Windows.Controls.TextBox)e.EditingElement).Text, out novoValorEditado))
            { e.Cancel = true; return; }
            // Negative values are refused in every column. Zero is refused for quantity, unit
            // price and total, but allowed for the two discount columns so a discount can be
            // removed.
            if (novoValorEditado < 0 || (colHeader == "Quantidade" && novoValorEditado <= 0) || (colHeader == "Valor Unitário" && novoValorEditado <= 0)
                || (colHeader == "Valor Total" && novoValorEditado <= 0))
            { e.Cancel = true; return; }
            var valorUnit = 0.0M;
            var quantidade = 0.0M;
            var valorDesconto = 0.0M;
            var percDesconto = 0.0M;
             //teste de tipo de campo, valor total calculado diferente dos outros
            switch (colHeader)
            {
                case "Quantidade":
                    valorUnit = itemAtual.valo_unitario.Value;
                    itemAtual.qtde_produto = quantidade = novoValorEditado;
                    valorDesconto = itemAtual.valo_desconto.Value;
                    // The net is the rounded gross line minus the discount. Example: unit 12.50,
                    // quantity 4 and discount 5 give 50.00 - 5 = 45.00.
                    itemAtual.valo_total_liquido = (Math.Round(valorUnit * quantidade, 2) - valorDesconto);
                    break;
                case "Valor Unitário":
                    // Unit prices above 100000 cancel the edit.
                    if (novoValorEditado > 100000) { e.Cancel = true; return; }
                    itemAtual.valo_unitario = valorUnit = novoValorEditado;
                    quantidade = itemAtual.qtde_produto.Value;
                    valorDesconto = itemAtual.valo_desconto.Value;
                    itemAtual.valo_total_liquido = (Math.Round(valorUnit * quantidade, 2) - valorDesconto);
                    break;
                case "Desconto (R$)":
                    valorUnit = itemAtual.valo_unitario.Value;
                    quantidade = itemAtual.qtde_produto.Value;
                    itemAtual.valo_desconto = valorDesconto = novoValorEditado;
                    // A zero discount yields a zero percent without dividing. Example: discount 5
                    // on a 50.00 line gives 10 percent.
                    itemAtual.perc_desconto = valorDesconto == 0 ? 0: (valorDesconto * 100) / (valorUnit * quantidade);
                    itemAtual.valo_total_liquido = (Math.Round(valorUnit * quantidade, 2) - valorDesconto);
                    (View.CurrentItem as frota_pedido_venda_madeira).valo_desconto = 0;
                    (View.CurrentItem as frota_pedido_venda_madeira).perc_desconto = 0;
                    break;
                case "Desconto (%)":
                    valorUnit = itemAtual.valo_unitario.Value;
                    quantidade = itemAtual.qtde_produto.Value;
                    itemAtual.perc_desconto = percDesconto = novoValorEditado;
                    // Example: 10 percent on a 50.00 line gives a discount of 5.00 and a net of
                    // 45.00.
                    itemAtual.valo_desconto = Math.Round(Math.Round(valorUnit * quantidade, 2) * (percDesconto / 100), 2);
                    itemAtual.valo_total_liquido = Math.Round(valorUnit * quantidade, 2) - itemAtual.valo_desconto;
                    (View.CurrentItem as frota_pedido_venda_madeira).valo_desconto = 0;
                    (View.CurrentItem as frota_pedido_venda_madeira).perc_desconto = 0;
                    break;
                case "Valor Total":
                    var valorQuantidade = itemAtual.qtde_produto;
                    // This derived unit price is used only for the 100000 cap check.
                    var novoValorUnitario = novoValorEditado / valorQuantidade;
                    if (novoValorUnitario > 100000) { e.Cancel = true; return; }
                    // An increase in the total raises the unit price by the difference over the
                    // quantity, rounded to four places. A decrease is added to the discount.
                    // Example with quantity 4 and net 45: a new total of 49 adds 1.0000 to the
                    // unit price, and a new total of 40 adds 5 to the discount.
                    var diferencaValores = novoValorEditado - itemAtual.valo_total_liquido;
                    itemAtual.valo_total_liquido = novoValorEditado;
                    if (diferencaValores > 0)
                        itemAtual.valo_unitario = itemAtual.valo_unitario + Math.Round((decimal)(diferencaValores / valorQuantidade), 4) ;
                    else if (diferencaValores < 0) itemAtual.valo_desconto = itemAtual.valo_desconto + (-diferencaValores);
                    break;
            }
            // The totals are recalculated from the updated item before the record is written.
            AtualizaTotaisPedidoVendaMadeira();
            this.TryFindParent<DetalheBase>().GravaRegistro(true);
        }
        //METODOS DE EVENTO


        private void ValorDescontoTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var valorDescontoOrdemServico = 0.0M;
            // Unparsable text leaves the discount at 0.
            decimal.TryParse(valorDescontoVendaTextBox.Text, out valorDescontoOrdemServico);
            (View.CurrentItem as frota_pedido_venda_madeira).valo_desconto = valorDescontoOrdemServico;
            var brutoAtual = (View.CurrentItem as frota_pedido_venda_madeira).valo_bruto;
            (View.CurrentItem as frota_pedido_venda_madeira).perc_desconto = brutoAtual > 0 ? Math.Round((decimal)((valorDescontoOrdemServico / brutoAtual) * 100), 2) : 0;
            // A positive value discount locks the percent box, which is the state
            // AtualizaTotaisPedidoVendaMadeira later uses to keep or clear it. Focus then moves on
            // to the notes field.
            percDescontoVendaTextBox.IsEnabled = (View.CurrentItem as frota_pedido_venda_madeira).valo_desconto <= 0;
            if (!percDescontoVendaTextBox.IsEnabled)
                observacaoTextBox.Focus();
            AtualizaTotaisPedidoVendaMadeira();
        }

        private void PercDescontoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            var percDesconto = 0.0M;
            decimal.TryParse(percDescontoVendaTextBox.Text, out percDesconto);
            (View.CurrentItem as frota_pedido_venda_madeira).valo_desconto = Math.Round((percDesconto * ((View.CurrentItem as frota_pedido_venda_madeira).valo_bruto ?? 0)) / 100, 2);
            (View.CurrentItem as frota_pedido_venda_madeira).perc_desconto = percDesconto;
            AtualizaTotaisPedidoVendaMadeira();
        }

        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            //se algum dos campos necessarios a inclusão não estiverem validos, é exibido essa mensagem
            //e focado o campo de data
            if (!this.TryFindParent<DetalheBase>().VerificaValidade())
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, Corrija os campos incosistentes antes de incluir os itens do Pedido.", CorFundo.Vermelho, 0);
                dataVendaTextBox.Focus();
                return;
            }
            //Exibe janela de pesquisa como popup
            var selecao = new SelecaoPedidoVendaMadeiraItem { Owner = Window.GetWindow(this) };

            //evento para o clique no botao 'Incluir' da janela de pesquisa
            selecao.SelecaoSucesso += (o, args) =>
            {
                // An existing item with the same description, unit of measure and unit price is
                // merged with the selection instead of being added as a new row.
                var itemMesmoProduto = (View.CurrentItem as frota_pedido_venda_madeira).frota_pedido_venda_madeira_item.FirstOrDefault(
                    p => p.desc_produto == selecao.ItemAtual.desc_produto && p.codi_unidade_medida == selecao.ItemAtual.codi_unidade_medida && p.valo_unitario == selecao.ItemAtual.valo_unitario);
                if (itemMesmoProduto != null) {
                    // Quantity and net total add up. The discount amount stays, so its percent is
                    // recomputed for the larger quantity.
                    itemMesmoProduto.qtde_produto += selecao.ItemAtual.qtde_produto;
                    itemMesmoProduto.valo_total_liquido += selecao.ItemAtual.valo_total_liquido;
                    // Example: unit price 10, quantity 5 + 5 = 10 and discount 5 give 5 * 100 /
                    // 100 = 5 percent.
                    itemMesmoProduto.perc_desconto = itemMesmoProduto.valo_desconto * 100 / (itemMesmoProduto.valo_unitario * itemMesmoProduto.qtde_produto);
                }
                else (View.CurrentItem as frota_pedido_venda_madeira).frota_pedido_venda_madeira_item.Add(selecao.ItemAtual);
                // Runs for each SelecaoSucesso raised while the dialog is open, so totals and the
                // save follow every inclusion.
                AtualizaTotaisPedidoVendaMadeira();
                //grava dados no objeto principal
                this.TryFindParent<DetalheBase>().GravaRegistro(true);
            };

            // Places the selection window 200 units from the top of the screen before it opens
            // modally.
            selecao.Top = 200;
            selecao.ShowDialog();
        }

        private void ItensPedidoVendaMadeiraDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
        }


        private void tipoFreteComboBox_LostKeyBoardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // When focus leaves the freight combo for a TitaniumButton, an order with no items
            // opens item inclusion. Otherwise a simulated Tab moves focus on, because the else
            // binds to the inner if.
            if(e.NewFocus is TitaniumButton)
                if (itensPedidoVendaMadeiraDataGrid.Items.Count == 0)
                    incluirItemButton_OnClick(null, null);
                else 
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        private void pedidoButton_OnClick(object sender, RoutedEventArgs e)
        {
            // FonteDeDadosLocal marks the report as fed by the lists set below rather than by its
            // own query.
            var relatorioBase = new RelatorioBase("Pedido de Venda", "", new EspelhoPedidoVendaDeMadeira(), false)
            {
                FonteDeDadosLocal = true
            };
            var lista = new List<TicketPedidoVendaMadeira>
                                {new TicketPedidoVendaMadeira((View.CurrentItem as frota_pedido_venda_madeira))};
            // Table 0 receives a one-element list wrapping the current order, and table 1 receives
            // that wrapper's item list, so the two tables describe the same order.
            relatorioBase.ClasseRelatorio.Database.Tables[0].SetDataSource(lista);
            relatorioBase.ClasseRelatorio.Database.Tables[1].SetDataSource(lista[0].TicketPedidoVendaMadeiraItemLista);
            new Report(relatorioBase, true);
        }

        private void ordemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Same construction as the order printout, with the loading-order report class in
            // place of the order mirror.
            var relatorioBase = new RelatorioBase("Ordem de Embarque", "", new OrdemDeEmbarqueMadeira(), false)
            {
                FonteDeDadosLocal = true
            };
            var lista = new List<TicketPedidoVendaMadeira>
                                {new TicketPedidoVendaMadeira((View.CurrentItem as frota_pedido_venda_madeira))};
            relatorioBase.ClasseRelatorio.Database.Tables[0].SetDataSource(lista);
            relatorioBase.ClasseRelatorio.Database.Tables[1].SetDataSource(lista[0].TicketPedidoVendaMadeiraItemLista);
            new Report(relatorioBase, true);
        }
    }
}
