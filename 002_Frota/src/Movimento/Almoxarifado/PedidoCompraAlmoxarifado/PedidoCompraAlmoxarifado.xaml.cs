/*
 * Edits one almoxarifado purchase order and its item lines, bound through a collection view over
 * the order set of the Entity Framework context passed to the constructor. The IDetalheGrid
 * members are entry points for a containing panel. The item handlers find the parent DetalheBase
 * through TreeHelper to validate and save after each change. The static ItemAlterado holds the
 * order date captured when editing starts. The add, delete and edit handlers compare the current
 * date with it and refuse to change items while the two differ. AtualizaTotaisPedido sums the item
 * lines, then adds freight and subtracts discount; every item change calls it before saving. Items
 * come from a selection dialog, from typing in the grid, or from a stored electronic invoice
 * matched by number and supplier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using Frota.Cadastro.UsuarioAlmoxarifado;
using Frota.Movimento.Almoxarifado.PedidoCompraAlmoxarifado.Relatorios;
using Frota.Utilitarios;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using Titanium.Controles;
using Titanium.Utilitarios;
using Popup = Titanium.Controles.Popup;

namespace Frota.Movimento.Almoxarifado.PedidoCompraAlmoxarifado
{
    /// <summary>
    /// Interaction logic for PedidoCompraAlmoxarifado.xaml
    /// </summary>
    public partial class GridDetalhePedidoCompraAlmoxarifado : UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Per instance, so each control keeps the view set by its own constructor. ViewAtual and
        /// all handlers read the current order from it.
        /// </summary>
        BindingListCollectionView View;
        public System.Enum PermissaoTela { get { return Permissoes.Frota_Movimento_Entrada_Peca_ReposicaoTL; } }

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual { get { return View; } }

        public Panel ContainerCampos { get { return camposGrid; } }

        public UIElement PrimeiroCampo { get { return dataPedidoTextBox; } }

        public FrotaEntidades Contexto;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Static, so one snapshot is shared by every instance of this control; it stays null until
        /// AoAlterarOuIncluir first runs and only its data_pedido_compra is ever filled.
        /// </summary>
        public static frota_pedido_compra_almoxarifado ItemAlterado;

        public GridDetalhePedidoCompraAlmoxarifado(FrotaEntidades contexto)
        {
            Contexto = contexto;
            // The DataContext is set before InitializeComponent so the bindings created from the
            // XAML already resolve against the order set.
            DataContext = contexto.frota_pedido_compra_almoxarifado;

            InitializeComponent();
            ErrosValidacao = new List<string>();
            // GetDefaultView returns the shared default view of that set, so any control bound to
            // the same set follows the same current order.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        private void GridDetalhePedidoCompraAlmoxarifado_OnLoaded(object sender, RoutedEventArgs e)
        {
            // For each of the three user combos the selected value is saved, the list is rebuilt
            // with a key 0 "not informed" entry on top, and the value is restored; a stored 0 then
            // shows that entry instead of a blank.
            var usuarioRecebedor = usuarioRecebedorComboBox.SelectedValue;
            var itemRecebedor = new UsuarioAlmoxarifadoItem().ListaItens;
            itemRecebedor.Insert(0, new ItemCaixaCombinacao { chaveNumerica = 0, texto = "---Não informado---" });
            usuarioRecebedorComboBox.ItemsSource = itemRecebedor;
            usuarioRecebedorComboBox.SelectedValue = usuarioRecebedor;

            var usuarioConferente = usuarioConferenteComboBox.SelectedValue;
            var itemConferente = new UsuarioAlmoxarifadoItem().ListaItens;
            itemConferente.Insert(0, new ItemCaixaCombinacao { chaveNumerica = 0, texto = "---Não informado---" });
            usuarioConferenteComboBox.ItemsSource = itemConferente;
            usuarioConferenteComboBox.SelectedValue = usuarioConferente;

            var usuarioMontador = usuarioMontadorComboBox.SelectedValue;
            var itemMontador = new UsuarioAlmoxarifadoItem().ListaItens;
            itemMontador.Insert(0, new ItemCaixaCombinacao { chaveNumerica = 0, texto = "---Não informado---" });
            usuarioMontadorComboBox.ItemsSource = itemMontador;
            usuarioMontadorComboBox.SelectedValue = usuarioMontador;

            // Only relationships whose type contains "F" and that are active are offered as
            // suppliers.
            fornecedorComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo, "").ListaItens;

            // AtualizaTotaisPedido dereferences the current order without a null check, so it is
            // only called when one exists.
            if (View.CurrentItem != null)
                AtualizaTotaisPedido();

            // Called with null arguments to set which delivery and assembly fields are editable
            // for the order just loaded; delivery runs first because it can clear the assembly
            // date the second handler reads.
            EntregaTextBox_OnSourceUpdated(null,null);
            MontagemTextBox_OnSourceUpdated(null, null);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew puts the view into its adding-new state and makes the new order the current
            // item before the defaults are filled in.
            var itemNovo = ((frota_pedido_compra_almoxarifado)View.AddNew());
            itemNovo.codi_almoxarifado = SelecaoFiltroPedidoCompraAlmoxarifado.AlmoxarifadoAtual;
            itemNovo.data_pedido_compra = DateTime.Today;
            itemNovo.valo_total_produto = 0;
            itemNovo.valo_total_frete = 0;
            itemNovo.codi_pedido_compra_almoxarifado = 0;
            itemNovo.situ_pedido_compra = "D";
            // The label shows one more than the highest stored code: with codes 3 and 7 it shows
            // 8, and with no orders DefaultIfEmpty(0) makes it 1.
            codigoPedidoEstoquelLabel.Content = (Contexto.frota_pedido_compra_almoxarifado.Select(p => p.codi_pedido_compra_almoxarifado).DefaultIfEmpty(0).Max() + 1);
        }

        public bool AntesDeGravar()
        {
            // Assumes a current order exists.
            var _item = View.CurrentItem as frota_pedido_compra_almoxarifado;

            // A null date is boxed to a null object, which Convert.ToDateTime turns into
            // DateTime.MinValue, so its year is 1 and it fails the minimum-year test; a date after
            // today fails the first test.
            if (_item.data_pedido_compra > DateTime.Today || Convert.ToDateTime(_item.data_pedido_compra).Year < 2014)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data do Pedido RECUSADA !", CorFundo.Vermelha);
                dataPedidoTextBox.Focus();
                return false;
            }

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // The print button is disabled when editing starts and re-enabled here after a save or
            // in AlteracaoEncerrada.
            ImprimeAutorizacaoDeCompraButton.IsEnabled = true;
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            frota_pedido_compra_almoxarifado itemAlterado;
            ImprimeAutorizacaoDeCompraButton.IsEnabled = false;
            // A fresh snapshot is created on every call, so a date captured for an earlier order
            // never leaks into this one.
            ItemAlterado = new frota_pedido_compra_almoxarifado();

            var itemAtual = View.CurrentItem as frota_pedido_compra_almoxarifado;

            if (itemAtual != null)
            {
                // The date is read from the context by order code, and that value becomes the
                // reference the item handlers compare against.
                itemAlterado = Contexto.frota_pedido_compra_almoxarifado.First(p => p.codi_pedido_compra_almoxarifado == itemAtual.codi_pedido_compra_almoxarifado);
                ItemAlterado.data_pedido_compra = itemAlterado.data_pedido_compra;
            }

            return true;
        }

        public void AlteracaoEncerrada()
        {
            ImprimeAutorizacaoDeCompraButton.IsEnabled = true;
        }

        public void AtualizaTotaisPedido()
        {
            var itemAtual = View.CurrentItem as frota_pedido_compra_almoxarifado;
            // For example, lines totalling 100 and 50 with freight 10 and discount 5 give a
            // product total of 150 and a net total of 155.
            itemAtual.valo_total_produto = itemAtual.frota_pedido_compra_almoxarifado_item.Sum(p => p.valo_total);
            itemAtual.valo_total_liquido = itemAtual.valo_total_produto + itemAtual.valo_total_frete - itemAtual.valo_total_desconto;
        }

        private void fornecedorButton_Click(object sender, RoutedEventArgs e)
        {
            // The search list is shown as a modal popup and writes the chosen supplier back into
            // fornecedorComboBox.
            var lista = new ListaRelacionamentos('F')
            {
                ListaBaseTela = { AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = fornecedorComboBox,
                    TipoComboBoxItem = typeof(RelacionamentosItem)
                }
            };

            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_pedido_compra_almoxarifado;

            // Orders whose status is "C" are reported as cancelled and their items cannot be
            // deleted.
            if (itemAtual.situ_pedido_compra == "C")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Pedido já está CANCELADO.", CorFundo.Vermelha);
                return;
            }

            var dataAtualPedido = itemAtual.data_pedido_compra;

            if (!itensPedidoDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é Necessario Selecionar um Item da Lista.", CorFundo.Laranja);
                return;
            }


            // Item deletion is blocked while the order date on screen differs from the one
            // captured when editing started.
            if (ItemAlterado != null && dataAtualPedido != ItemAlterado.data_pedido_compra)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA do Pedido NÃO é permitido EXCLUIR ITENS.", CorFundo.Laranja);
                return;
            }
            // The row of the first selected cell is the item removed.
            var item = itensPedidoDataGrid.SelectedCells.First().Item as frota_pedido_compra_almoxarifado_item;

            if (!MensagemAlerta.ConfirmaExclusao("o Item " + item.frota_peca_reposicao.nome_peca_reposicao))
                return;

            try
            {
                // DeleteObject marks the item for deletion in the context; the totals are
                // recomputed before the save, so the saved totals no longer include it.
                Contexto.frota_pedido_compra_almoxarifado_item.DeleteObject(item);
                AtualizaTotaisPedido();
                // When the parent save reports failure the method returns without the success
                // message; exceptions from the delete or save are shown in a message box instead.
                if (!TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true)) return;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);
                return;
            }

            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Verde);
        }

        private void ItensPedidoDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Delete is consumed here and routed to the delete handler, except while the selected
            // cell is being edited.
            if (e.Key != Key.Delete) return;

            e.Handled = true;

            if (itensPedidoDataGrid.CelulaSelecionada.IsEditing)
                return;

            excluirItemButton_OnClick(null, null);
        }

        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_pedido_compra_almoxarifado;

            if (itemAtual.situ_pedido_compra == "C")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Pedido já está CANCELADA.", CorFundo.Vermelha);
                return;
            }

            // The parent validates the order fields before any item dialog opens; on failure focus
            // goes back to the date.
            var possoIncluir = TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade();

            if (!possoIncluir)
            {
                dataPedidoTextBox.Focus();
                return;
            }

            if (itemAtual.data_pedido_compra > DateTime.Today)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data NÃO PODE ser FUTURA.", CorFundo.Laranja);
                dataPedidoTextBox.Focus();
                return;
            }

            // While a new order is being added, the snapshot takes the current date so the
            // comparison below passes.
            if (View.IsAddingNew)
                ItemAlterado.data_pedido_compra = itemAtual.data_pedido_compra;

            if (ItemAlterado != null && itemAtual.data_pedido_compra != ItemAlterado.data_pedido_compra)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA do Pedido NÃO é permitido INCLUIR ITENS.", CorFundo.Laranja);
                return;
            }

            // The dialog receives the order date. Its success callback either merges into an
            // existing line or appends a new one, then recomputes totals and saves.
            var selecao = new SelecaoItemPedidoCompraAlmoxarifado(Contexto, itemAtual.data_pedido_compra.Value) { Owner = Window.GetWindow(this) };
            selecao.SelecaoSucesso += delegate
            {
                var codigoVeiculoMaquinaSaidaPeca = selecao.CodigoVeiculoMaquinaSaidaPeca;
                var itemLocalizado = itemAtual.frota_pedido_compra_almoxarifado_item.FirstOrDefault(p => p.codi_peca_reposicao == selecao.ItemAtual.codi_peca_reposicao && p.valo_unitario == selecao.ItemAtual.valo_unitario);

                // A selection with no vehicle (code 0) merges into a line with the same part and
                // unit price: 2 × 10 = 20 plus 3 × 10 = 30 gives 5 and 50. Otherwise it becomes a
                // separate line.
                if (codigoVeiculoMaquinaSaidaPeca == 0 && itemLocalizado != null)
                {
                    itemLocalizado.qtde_peca += selecao.ItemAtual.qtde_peca;
                    itemLocalizado.valo_total += selecao.ItemAtual.valo_total;
                }
                else
                {
                    itemAtual.frota_pedido_compra_almoxarifado_item.Add(selecao.ItemAtual);
                }

                AtualizaTotaisPedido();
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
            };

            selecao.ShowDialog();
            // Sent after the modal dialog returns, whether or not a selection was made.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Down);
        }

        private void AtualizaTotal_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_pedido_compra_almoxarifado;
            // Recomputes only the net total from the stored product total, freight and discount,
            // without re-summing the items, and shows the parent's save button.
            itemAtual.valo_total_liquido = itemAtual.valo_total_produto + itemAtual.valo_total_frete - itemAtual.valo_total_desconto;
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Visible;
        }

        private void ItensPedidoDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            var item = itensPedidoDataGrid.SelectedCells.First().Item as frota_pedido_compra_almoxarifado_item;

            if (item == null)
                return;

            var itemAtual = View.CurrentItem as frota_pedido_compra_almoxarifado;
            var dataAtualPedido = itemAtual.data_pedido_compra;

            // Edits are cancelled and the cell is left with a simulated Escape while the order
            // date differs from the captured one.
            if (dataAtualPedido != ItemAlterado.data_pedido_compra)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA do Pedido NÃO é permitido EDITAR ITENS.", CorFundo.Laranja);
                e.Cancel = true;
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                return;
            }

            decimal palavra = 0;
            // Assumes the editing element is a TextBox; text that does not parse as a decimal
            // cancels the edit.
            if (!decimal.TryParse(((System.Windows.Controls.TextBox)e.EditingElement).Text, out palavra))
            {
                e.Cancel = true;
                return;
            }

            var tituloColuna = e.Column.Header.ToString();

            // && binds tighter than ||, so negatives are rejected in any column and zero is also
            // rejected in the quantity, unit price and total columns.
            if (palavra < 0 || tituloColuna == "Quantidade" && palavra <= 0 || tituloColuna == "Valor Unitário" && palavra <= 0 || tituloColuna == "Valor Total" && palavra <= 0)
            {
                e.Cancel = true;
                return;
            }

            decimal valorUnitario = 0;
            var qtdePeca = item.qtde_peca;

            // Columns are chosen by header text, so renaming a header in the XAML stops its
            // recalculation here.
            switch (tituloColuna)
            {
                case "Quantidade":
                    qtdePeca = item.qtde_peca = palavra;
                    item.valo_total = item.valo_unitario * qtdePeca;
                    break;
                // A unit price above 100000, for example 150000, cancels the edit.
                case "Valor Unitário" when palavra > 100000:
                    e.Cancel = true;
                    return;
                case "Valor Unitário":
                    item.valo_unitario = valorUnitario = palavra;
                    item.valo_total = valorUnitario * item.qtde_peca;
                    break;
                // The zero-quantity test is evaluated first, so the division never runs with a
                // zero divisor; total 500000 over quantity 4 gives 125000 and is rejected.
                case "Valor Total" when item.qtde_peca == 0 || palavra / item.qtde_peca > 100000:
                    e.Cancel = true;
                    return;
                case "Valor Total":
                    // The total is set here and the unit price is derived from it: for example,
                    // total 90 with quantity 3 gives a unit price of 30.
                    item.valo_total = palavra;
                    item.valo_unitario = palavra / item.qtde_peca;
                    break;
            }

            // Every accepted cell edit recomputes the order totals and saves at once.
            AtualizaTotaisPedido();
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }

        private void GridDetalhePedido_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Insert anywhere in the panel opens the add-item flow as if the button were clicked.
            if (e.Key != Key.Insert) return;

            e.Handled = true;
            incluirItemButton_OnClick(null, null);
        }

        private void botaoIncluirItem_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return) return;

            // While a new order is being added Enter is passed on as Return; otherwise it becomes
            // Tab and moves focus onward.
            if (View.IsAddingNew)
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            else
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        private void StatusPedidoButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_pedido_compra_almoxarifado;

            // Status changes are refused for orders with status "C".
            if (itemAtual.situ_pedido_compra == "C")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este Pedido foi CANCELADA. Não pode mais ser alterado.", CorFundo.Laranja);
                return;
            }

            // Only the status combo is unlocked; the parent is switched into editing with save
            // shown and alter hidden.
            statusPedidoComboBox.defineEditavel(true);
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Visible;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Collapsed;


            TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = true;
            statusPedidoComboBox.Focus();
        }

        private void veiculoButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new Titanium.Cadastro.VeiculosMaquinasImobilizado.ListaVeiculosMaquinasImobilizado()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = veiculoComboBox,
                    TipoComboBoxItem = typeof(VeiculoMaquinaItem)
                }
            };

            new Popup(lista, Window.GetWindow(this)).ShowDialog();
            // After the popup closes the vehicle list is reloaded without vehicles whose status is
            // "B", and the previous selection is restored.
            var veiculoMaquinaAtual = veiculoComboBox.SelectedValue;
            veiculoComboBox.ItemsSource = new Titanium.Utilitarios.VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B", "").ListaItens;
            veiculoComboBox.SelectedValue = veiculoMaquinaAtual;
        }

        private void usuarioAlmoxarifadoButton_Click(object sender, RoutedEventArgs e)
        {
            var controle = sender as PesquisaButton;
            // The target combo is chosen by which search button raised the event; any other sender
            // falls through to the assembler combo.
            Titanium.Controles.ComboBox comboBoxRetorno = controle == usuarioCompradorPesquisaButton
                ? usuarioCompradorComboBox
                : controle == usuarioSolicitantePesquisaButton
                    ? usuarioSolicitanteComboBox
                    : controle == usuarioRecebedorPesquisaButton
                        ? usuarioRecebedorComboBox
                        : controle == usuarioConferentePesquisaButton
                            ? usuarioConferenteComboBox
                            : usuarioMontadorComboBox;

            var lista = new ListaUsuarioAlmoxarifado()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = comboBoxRetorno,
                    TipoComboBoxItem = typeof(UsuarioAlmoxarifadoItem),

                    ItemPesquisaValido = o =>
                    {
                        // The popup accepts only users whose type is contained in "RT", such as R
                        // or T, and who are not inactive; others are refused with a message.
                        if (!"RT".Contains((o as frota_usuario_almoxarifado).tipo_usuario) || TrataBooleano.EhVerdadeiro((o as frota_usuario_almoxarifado).stat_inativo))
                        {
                            MensagemAlerta.Exibe("O Usuário do Almoxarifado selecionado NÃO está habilitado Ativo.", CorFundo.Vermelha);
                            return false;
                        }

                        return true;
                    }
                }
            };

            new Popup(lista, Window.GetWindow(this)).ShowDialog();
            var usuarioAlmoxarifadoAtual = comboBoxRetorno.SelectedValue;
            // The list is reloaded with the same type filter but without the key 0 entry that the
            // Loaded handler inserts.
            comboBoxRetorno.ItemsSource = new UsuarioAlmoxarifadoItem(p => "RT".Contains(p.tipo_usuario), "").ListaItens;
            comboBoxRetorno.SelectedValue = usuarioAlmoxarifadoAtual;
        }

        private void EntregaTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_pedido_compra_almoxarifado;
            if (itemAtual == null) return;

            // With no delivery date the receiver, assembler and checker are reset to 0, the
            // assembly date is cleared and all four fields are locked; with a date they are
            // unlocked.
            if (GerenciadorObjetos.EstaNullOuMinValue(itemAtual.data_entrega))
            {
                itemAtual.codi_usuario_recebedor = itemAtual.codi_usuario_montador = itemAtual.codi_usuario_conferente = 0;
                itemAtual.data_montagem = null;
                usuarioRecebedorComboBox.defineEditavel(false);
                dataMontagemTextBox.defineEditavel(false);
                usuarioMontadorComboBox.defineEditavel(false);
                usuarioConferenteComboBox.defineEditavel(false);
            }
            else
            {
                usuarioRecebedorComboBox.defineEditavel(true);
                dataMontagemTextBox.defineEditavel(true);
                usuarioMontadorComboBox.defineEditavel(true);
                usuarioConferenteComboBox.defineEditavel(true);
            }
        }

        private void MontagemTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_pedido_compra_almoxarifado;
            if (itemAtual == null) return;

            // With no assembly date the assembler is reset to 0 and locked, so an assembler is
            // only kept alongside an assembly date.
            if (GerenciadorObjetos.EstaNullOuMinValue(itemAtual.data_montagem))
            {
                itemAtual.codi_usuario_montador = 0;
                usuarioMontadorComboBox.defineEditavel(false);
            }
            else
            {
                usuarioMontadorComboBox.defineEditavel(true);
            }
        }

        private void ImprimeAutorizacaoDeCompraButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_pedido_compra_almoxarifado;

            // The report is fed from a local list with one row per order item; each row repeats
            // the order's totals, dates and user names.
            var relatorio = new RelatorioBase("Controle de Saídas do Almoxarifado", "", new AutorizacaoDeCompraAlmoxarifado(), false) { FonteDeDadosLocal = true };
            var listaItens = new List<ItemPedidoCompraAlmoxarifado>();

            var itensAUTOR = itemAtual.frota_pedido_compra_almoxarifado_item.ToList();
            var nomeComprador = "";
            var nomeSolicitante = "";
            var nomeRecebedor = "";
            var nomeConferente = "";
            var nomeMontador = "";

            // A separate short-lived context, which shadows the field inside this block, resolves
            // the five user codes to names; a code with no match leaves its name empty.
            using (FrotaEntidades Contexto = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                var comprador = Contexto.frota_usuario_almoxarifado.FirstOrDefault(p => p.codi_usuario_almoxarifado == itemAtual.codi_usuario_comprador);
                if (comprador != null) nomeComprador = comprador.nome_usuario_almoxarifado;

                var solicitante = Contexto.frota_usuario_almoxarifado.FirstOrDefault(p => p.codi_usuario_almoxarifado == itemAtual.codi_usuario_solicitante);
                if (solicitante != null) nomeSolicitante = solicitante.nome_usuario_almoxarifado;

                var recebedor = Contexto.frota_usuario_almoxarifado.FirstOrDefault(p => p.codi_usuario_almoxarifado == itemAtual.codi_usuario_recebedor);
                if (recebedor != null) nomeRecebedor = recebedor.nome_usuario_almoxarifado;

                var conferente = Contexto.frota_usuario_almoxarifado.FirstOrDefault(p => p.codi_usuario_almoxarifado == itemAtual.codi_usuario_conferente);
                if (conferente != null) nomeConferente = conferente.nome_usuario_almoxarifado;

                var montador = Contexto.frota_usuario_almoxarifado.FirstOrDefault(p => p.codi_usuario_almoxarifado == itemAtual.codi_usuario_montador);
                if (montador != null) nomeMontador = montador.nome_usuario_almoxarifado;
            }

            var itemAutorizacao = new ItemPedidoCompraAlmoxarifado();
            itemAutorizacao.codigoPedidoCompra = itemAtual.codi_pedido_compra_almoxarifado;
            itemAutorizacao.dataPedidoCompra = itemAtual.data_pedido_compra.Value;

            // Outside the using block Contexto is the field again.
            itemAutorizacao.nomeVeiculoMaquina = Contexto.geral_veiculo_maquina.First(p => p.codi_veiculo_maquina == itemAtual.codi_veiculo_maquina).desc_veiculo_maquina;
            itemAutorizacao.numeroDocumento = itemAtual.nota_fiscal.ToString();
            itemAutorizacao.observacaoLancamento = itemAtual.obse_pedido_compra;
            itemAutorizacao.nomeFornecedor = itemAtual.geral_relacionamento.nome_fantasia;
            itemAutorizacao.nomeVendedor = itemAtual.nome_vendedor;
            itemAutorizacao.justificaCompra = itemAtual.just_motivo_compra;
            itemAutorizacao.condicaoPagamento = itemAtual.cond_pagamento;

            // The order number is padded to four digits, so order 42 appears as 0042.
            var autorb_string = "Pedido de Compra do Almoxarifado Nº " + itemAtual.codi_pedido_compra_almoxarifado.ToString().PadLeft(4, '0') + Environment.NewLine;
            autorb_string += "Solicitado por: " + nomeSolicitante + Environment.NewLine;

            var cont = 1;
            foreach (var p in itensAUTOR)
            {
                // Only the first row reuses the object that already holds the order code, date,
                // vehicle, document, supplier and payment fields; later rows are new objects
                // carrying only the fields set inside the loop.
                if (cont > 1)
                    itemAutorizacao = new ItemPedidoCompraAlmoxarifado();

                itemAutorizacao.nomeComprador = nomeComprador;
                itemAutorizacao.nomeSolicitante = nomeSolicitante;
                itemAutorizacao.nomeRecebedor = nomeRecebedor;
                itemAutorizacao.nomeConferente = nomeConferente;
                itemAutorizacao.nomeMontador = nomeMontador;
                itemAutorizacao.chaveAutorizacao = itemAtual.chav_autorizacao;
                itemAutorizacao.dataAutorizacao = itemAtual.data_autorizacao.EstaNullOuMinValue() ? "" : itemAtual.data_autorizacao.Value.ToShortDateString();
                itemAutorizacao.dataEntrega = itemAtual.data_entrega.EstaNullOuMinValue() ? "" : itemAtual.data_entrega.Value.ToShortDateString();
                itemAutorizacao.dataMontagem = itemAtual.data_montagem.EstaNullOuMinValue() ? "" : itemAtual.data_montagem.Value.ToShortDateString();
                itemAutorizacao.valorBrutoPredidoCompra = itemAtual.valo_total_produto;
                itemAutorizacao.valorFretePedidoCompra = itemAtual.valo_total_frete;
                itemAutorizacao.valorDescontoPedidoCompra = itemAtual.valo_total_desconto;
                itemAutorizacao.valorLiquidoPedidoCompra = itemAtual.valo_total_liquido;
                itemAutorizacao.observacaoLancamento = itemAtual.obse_pedido_compra;
                itemAutorizacao.codigoBarrasPecaReposicao = p.frota_peca_reposicao.codi_peca_reposicao.ToString();
                itemAutorizacao.nomePecaReposicao = p.frota_peca_reposicao.nome_peca_reposicao;
                itemAutorizacao.quantidadePeca = p.qtde_peca;
                itemAutorizacao.unidadeMedida = p.frota_peca_reposicao.geral_unidade_medida.unid_medida;
                itemAutorizacao.valorUnitario = p.valo_unitario;
                itemAutorizacao.valorTotal = p.valo_total;
                listaItens.Add(itemAutorizacao);

                autorb_string += string.Format("Item {0}.{1} : {2} {3} x  R$ {4} = R$ {5}{6}", cont, itemAutorizacao.nomePecaReposicao, TrataString.FormataDecimais(itemAutorizacao.quantidadePeca, 9, 9),
                    itemAutorizacao.unidadeMedida, TrataString.FormataDecimais(itemAutorizacao.valorUnitario, 2, 2), TrataString.FormataDecimais(itemAutorizacao.valorTotal, 2, 2), Environment.NewLine);

                cont++;
            }

            autorb_string += "==> VALOR TOTAL R$ " + itemAtual.valo_total_liquido;

            // The built rows become the report's data source.
            relatorio.ClasseRelatorio.SetDataSource(listaItens);
            var relatorioNovo = new Report(relatorio, true, false,"", false, "", 1);

            var telEnvio = "5500000000000";
            var url = string.Format("https://wa.me/{0}?text={1}", telEnvio, System.Web.HttpUtility.UrlEncode(autorb_string));
        }

        private void DataPedidoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the date field re-runs both editability handlers.
            EntregaTextBox_OnSourceUpdated(null,null);
            MontagemTextBox_OnSourceUpdated(null, null);
        }

        private void NumeroDocumentoTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_pedido_compra_almoxarifado;
            // Importing from an invoice only happens while the order still has no items.
            if (itemAtual == null || itemAtual.frota_pedido_compra_almoxarifado_item.Any()) return;

            // The invoice must carry the typed number and have the order's supplier as emitter.
            var nfExistente = Contexto.fiscal_nfe.FirstOrDefault(p => p.ide_nNF == itemAtual.nota_fiscal && p.codi_relacionamento_emitente == itemAtual.codi_relacionamento);
            if (nfExistente == null || nfExistente.codi_relacionamento_emitente != itemAtual.codi_relacionamento) return;

            var itens = Contexto.fiscal_nfe_item.Where(p => p.codi_nfe == nfExistente.codi_nfe).ToList();
            // Nothing is imported when no invoice item maps to a part.
            if (itens.All(p => p.codi_peca_reposicao.EstaNuloOuZero())) return;

            if (!TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade())
            {
                dataPedidoTextBox.Focus();
                return;
            }

            // The grid is detached while the lines are added and rebound at the end.
            itensPedidoDataGrid.ItemsSource = null;
            foreach (var p in itens)
            {
                if (p.codi_peca_reposicao.EstaNuloOuZero()) continue;

                // Invoice items without a part are skipped, and null quantities or values become
                // 0.
                itemAtual.frota_pedido_compra_almoxarifado_item.Add(new frota_pedido_compra_almoxarifado_item()
                {
                    codi_peca_reposicao = p.codi_peca_reposicao,
                    qtde_peca = p.qtde_entrada_unitaria ?? 0,
                    valo_unitario = p.valo_unitario ?? 0,
                    valo_desconto = p.valo_desconto ?? 0,
                    valo_total = p.valo_total ?? 0
                });
            }

            // The carrier name is cut to 30 characters, and the discount and freight come from the
            // invoice's ICMS totals.
            itemAtual.nome_transportadora = nfExistente.transp_xNome.Trunca(30);
            itemAtual.valo_total_desconto = nfExistente.total_ICMSTot_vDesc ?? 0;
            itemAtual.valo_total_frete = nfExistente.total_ICMSTot_vFrete ?? 0;

            AtualizaTotaisPedido();
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
            itensPedidoDataGrid.ItemsSource = itemAtual.frota_pedido_compra_almoxarifado_item;
        }
    }
}
