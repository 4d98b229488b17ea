/*
 * Edits records of parts issued from a warehouse to a vehicle or machine (a frota_manutencao
 * header with its frota_manutencao_item lines) inside a DetalheBase host, which calls the
 * IDetalheGrid hooks around add, edit, save and cancel. AoAlterarOuIncluir fills the static
 * ItemAlterado snapshot of the stored date, type, entry and warehouse, which the include, delete,
 * cell-edit and save paths compare against. When the type is "I", each line change is mirrored in
 * stock through GerenciadorEstoqueAlmoxarifado.AtualizaEstoque. Quantity and value are negative
 * when parts leave and positive when they come back. The header total is then recomputed and the
 * record saved through the host. Lines can also be copied in bulk from a selected warehouse entry,
 * and the record's lines can be printed as a report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using Frota.Cadastro.UsuarioAlmoxarifado;
using Frota.Movimento.Almoxarifado.EntradasAlmoxarifado;
using Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina.Relatorios;
using Frota.Utilitarios;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Cadastro.MotoristaOperador;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using ComboBox = System.Windows.Controls.ComboBox;
using DataGrid = System.Windows.Controls.DataGrid;
using DataGridCell = System.Windows.Controls.DataGridCell;
using DataGridCellEditEndingEventArgs = System.Windows.Controls.DataGridCellEditEndingEventArgs;
using DataGridCellInfo = System.Windows.Controls.DataGridCellInfo;
using DataTransferEventArgs = System.Windows.Data.DataTransferEventArgs;
using Key = System.Windows.Input.Key;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using KeyEventHandler = System.Windows.Input.KeyEventHandler;
using TextBox = System.Windows.Controls.TextBox;
using Window = System.Windows.Window;

namespace Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina
{
    /// <summary>
    /// Interação lógica para SaidaPecaParaVeiculoMaquina.xaml
    /// </summary>
    public partial class GridDetalheSaidaPecaParaVeiculoMaquina : IDetalheGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Permission value this screen exposes to the host through IDetalheGrid.
        /// </summary>
        public Enum PermissaoTela => Permissoes.Frota_Movimento_Saida_Peca_Para_VeiclosMaquinasTL;

        /// <summary>
        /// Created empty in the constructor; no code in this class adds messages to it.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;

        /// <summary>
        /// Read-only access for the host to this instance's view, whose CurrentItem is the record
        /// bound to the fields.
        /// </summary>
        public BindingListCollectionView ViewAtual => View;

        /// <summary>
        /// Context passed in by the host. Every query, DeleteObject, stock update and SaveChanges
        /// here goes through it, so the changes made by the different handlers are tracked together
        /// and saved together.
        /// </summary>
        public FrotaEntidades Contexto;

        /// <summary>
        /// Snapshot of the stored header taken in AoAlterarOuIncluir and compared with the edited
        /// record to detect a changed date or type. Being static, a single snapshot is shared by
        /// every instance of this grid. Most handlers test it for null first, so they still run
        /// before any snapshot exists.
        /// </summary>
        public static frota_manutencao ItemAlterado;

        /// <summary>
        /// Fields container and first focus target that the host reads through IDetalheGrid.
        /// </summary>
        public Panel ContainerCampos => camposGrid;
        public UIElement PrimeiroCampo => dataManutencaoTextBox;

        /// <summary>
        /// DataContext is set before InitializeComponent so the XAML bindings find the collection
        /// as soon as they are created. The default view is fetched afterwards and is the same view
        /// those bindings use. The cast needs a BindingListCollectionView, which supplies the
        /// AddNew and IsAddingNew used below.
        /// </summary>
        public GridDetalheSaidaPecaParaVeiculoMaquina(FrotaEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.frota_manutencao;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(DataContext);
        }

        private void GridDetalheSaidaPecaParaVeiculoMaquina_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The load handler rebuilds each combo's list. Before replacing ItemsSource it reads
            // the selected value, and it writes that value back afterwards, so the record's choice
            // survives the reload.
            var itemAtual = View.CurrentItem as frota_manutencao;
            var indexUsuarioEntrega = usuarioEntregaComboBox.SelectedValue;
            // "ET".Contains is a substring test: a tipo_usuario passes when its text occurs inside
            // "ET". The receiving list below uses "RT" the same way.
            usuarioEntregaComboBox.ItemsSource =
                new UsuarioAlmoxarifadoItem(p => "ET".Contains(p.tipo_usuario)).ListaItens;
            usuarioEntregaComboBox.SelectedValue = indexUsuarioEntrega;
            var indexUsuarioRecebimento = usuarioRecebimentoComboBox.SelectedValue;
            usuarioRecebimentoComboBox.ItemsSource =
                new UsuarioAlmoxarifadoItem(p => "RT".Contains(p.tipo_usuario)).ListaItens;
            usuarioRecebimentoComboBox.SelectedValue = indexUsuarioRecebimento;
            var indexVeiculo = veiculoComboBox.SelectedValue;
            // Vehicles with status "B" are left out unless the vehicle is the one already on the
            // current record, so an existing record still shows its own vehicle.
            veiculoComboBox.ItemsSource = new VeiculoMaquinaItem(p => (p.stat_veiculo_maquina != "B" ||
                                                                       p.codi_veiculo_maquina ==
                                                                       itemAtual.codi_veiculo_maquina)).ListaItens;
            veiculoComboBox.SelectedValue = indexVeiculo;
            // Saves only when recalculation changed the stored total. A null total counts as 0, so
            // a null total that recomputes to 0 causes no save. A stored 10,00 whose lines now add
            // up to 12,50 is saved.
            var valorTotalAtual = itemAtual.valo_manutencao ?? 0;
            AtualizaTotaisManutencaoVeiculoMaquina();
            if (itemAtual.valo_manutencao != valorTotalAtual) Contexto.SaveChanges();
            CarregaListaEntradasAlmoxarifado();
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew makes the new record the view's current item, so the fields bind to it at
            // once. The warehouse comes from the static filter value of
            // SelecaoFiltroSaidaPecaVeiculoMaquina. The type starts as "I", so stock moves by
            // default.
            var item = (frota_manutencao) View.AddNew();
            item.codi_almoxarifado = SelecaoFiltroSaidaPecaVeiculoMaquina.AlmoxarifadoAtual;
            item.data_manutencao = DateTime.Today;
            valorTotalLabel.Content = "0,00";
            item.tipo_interno_externo = "I";
            item.valo_manutencao = 0;
            item.codi_manutencao = 0;
            item.codi_entrada_peca_reposicao = 0;
            // The label shows the highest existing codi_manutencao plus one, for example 41 gives
            // 42. DefaultIfEmpty gives Max a value when the table has no rows. The record's own
            // codi_manutencao is left at 0 here.
            codigoManutencaoVeiculoLabel.Content = Contexto.frota_manutencao.Select(p => p.codi_manutencao)
                .DefaultIfEmpty().Max() + 1;
        }

        /// <summary>
        /// Returning false stops the host's save. Checks run in order: date range, part
        /// registration dates on a date change, then the stock move for that change.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as frota_manutencao;

            // Refuses future dates and dates before the previous calendar year. In year Y, any
            // date in Y-1 passes and a date in Y-2 is refused. A null date passes both tests,
            // because lifted comparisons with null are false.
            if (itemAtual.data_manutencao > DateTime.Today || itemAtual.data_manutencao?.Year < DateTime.Today.Year - 1)
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, a Data da Saída foi RECUSADA !",
                    CorFundo.Cinza_Claro);
                dataManutencaoTextBox.Focus();
                return false;
            }

            // Runs only when an existing record's date differs from the snapshot. Each line's part
            // must have been registered on or before the new date, otherwise the save is refused
            // with the part's barcode, name and registration date.
            if (!View.IsAddingNew && itemAtual.data_manutencao != ItemAlterado.data_manutencao)
            {
                foreach (var itemPecaAtual in itemAtual.frota_manutencao_item.ToList())
                {
                    var itemPeca = Contexto.frota_peca_reposicao.FirstOrDefault(p =>
                        p.codi_peca_reposicao == itemPecaAtual.codi_peca_reposicao);
                    if (itemPeca.data_cadastro > itemAtual.data_manutencao)
                    {
                        MensagemAlerta.Exibe(
                            $"{UsuarioRegistrado.nome_usuario}, {itemPeca.codi_barras}-" +
                            $"{itemPeca.nome_peca_reposicao} foi Cadastrada em {itemPeca.data_cadastro?.ToShortDateString()}. " +
                            $"Portanto não pode ser movimentada em {itemAtual.data_manutencao?.ToShortDateString()}.",
                            CorFundo.Cinza_Claro);
                        return false;
                    }
                }

                // Stock is moved only when the stored type was "I". The old date's movement is
                // undone and redone at the new date. A line of 4 units moved from date A to date B
                // gives +4 on A and -4 on B.
                if (ItemAlterado.tipo_interno_externo == "I")
                {
                    foreach (var item in itemAtual.frota_manutencao_item.ToList())
                    {
                        // Puts each line back at the snapshot's warehouse and date with positive
                        // amounts, saving after each line.
                        GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto,
                            (short) ItemAlterado.codi_almoxarifado, (short) item.codi_peca_reposicao,
                            (DateTime) ItemAlterado.data_manutencao, (decimal) item.qtde_peca_servico,
                            (decimal) item.valo_total_manutencao_item, "SAIDAMANUTENCAO");
                        Contexto.SaveChanges();
                    }

                    foreach (var item in itemAtual.frota_manutencao_item.ToList())
                    {
                        // Takes the lines out again at the current warehouse and date, with
                        // negated quantity and value.
                        GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto,
                            (short) itemAtual.codi_almoxarifado, (short) item.codi_peca_reposicao,
                            (DateTime) itemAtual.data_manutencao,
                            (decimal) (item.qtde_peca_servico == null ? null : -item.qtde_peca_servico),
                            (decimal) (item.valo_total_manutencao_item == null
                                ? null
                                : -item.valo_total_manutencao_item), "SAIDAMANUTENCAO");
                    }
                }
            }

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // No work after saving; the stock was moved before the save or by the line handlers.
            return true;
        }

        public bool AoCancelar()
        {
            // Re-enables and restores the host save button, which
            // EntradaAlmoxarifadoComboBox_OnSelectionChanged disables and dims.
            this.TryFindParent<DetalheBase>().gravarButton.IsEnabled = true;
            this.TryFindParent<DetalheBase>().gravarButton.Opacity = 1;
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            // A non-empty message from the stock reprocess check blocks starting an edit or
            // insert, and the message is shown in red.
            var strMensagem = GerenciadorTarefas.ReprocessamentoEstoqueAlmoxarifado();
            if (strMensagem != "")
            {
                MensagemAlerta.Exibe(strMensagem, CorFundo.Vermelho_Claro);
                return false;
            }

            var itemAtual = View.CurrentItem as frota_manutencao;
            // A fresh object each time, so nothing from a previous record lingers. With no current
            // item its fields stay null.
            ItemAlterado = new frota_manutencao();
            if (itemAtual != null)
            {
                var codigoItemAtual = itemAtual.codi_manutencao;
                // Copies the fields from the record found by its code in the context, so the
                // snapshot holds the values before this edit.
                var selecionado = Contexto.frota_manutencao.First(p => p.codi_manutencao == codigoItemAtual);
                ItemAlterado.data_manutencao = selecionado.data_manutencao;
                ItemAlterado.tipo_interno_externo = selecionado.tipo_interno_externo;
                ItemAlterado.codi_entrada_peca_reposicao = selecionado.codi_entrada_peca_reposicao;
                ItemAlterado.codi_almoxarifado = selecionado.codi_almoxarifado;
            }

            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        #region	GUIs

        public void AtualizaTotaisManutencaoVeiculoMaquina()
        {
            // Adds the line totals. Null totals are skipped by Sum over nullable decimals, and an
            // empty collection gives 0. The result is rounded to two places: 10,25 + 3,333 =
            // 13,583 gives 13,58. The label uses the current culture's separators. Writing
            // valo_manutencao changes the entity, and the callers save it.
            var itemAtual = View.CurrentItem as frota_manutencao;
            itemAtual.valo_manutencao = Math.Round(itemAtual.frota_manutencao_item.Sum(p => p.valo_total_manutencao_item)
                .GetValueOrDefault(), 2);
            valorTotalLabel.Content = $"{itemAtual.valo_manutencao:###,###,##0.00}";
        }

        private void motoristaButton_Click(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_manutencao;
            // Driver picker that returns to motoristaComboBox. It offers only drivers active on
            // the record's date: started on or before it, and with no end date (null or MinValue)
            // or an end on or after it. A driver whose activity ended the day before the record's
            // date is left out.
            var form = new ListaMotoristaOperador
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = motoristaComboBox,
                    TipoComboBoxItem = typeof(MotoristaPilotoOperadorItem),
                    FiltroComboBoxItem = p =>
                        (p as geral_motorista_operador).data_inicio_atividade <= itemAtual.data_manutencao &&
                        (GerenciadorObjetos.EstaNullOuMinValue((p as geral_motorista_operador).data_final_atividade) ||
                         (p as geral_motorista_operador).data_final_atividade >= itemAtual.data_manutencao)
                }
            };
            new Popup(form, Window.GetWindow(this)).ShowDialog();
        }

        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Deletion is refused with no selected cell, or when the date or type differs from the
            // snapshot, because the stock for those lines would be booked under different values.
            var itemAtual = View.CurrentItem as frota_manutencao;
            // SelectedCells is the one DataGridEditavel takes from the WPF DataGrid.
            if (!itensManutencaoDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, é Necessario Selecionar um Item da Lista.",
                    CorFundo.Vermelho_Claro);
            }
            else if (ItemAlterado != null && itemAtual.data_manutencao != ItemAlterado.data_manutencao)
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, " +
                    $"Quando está ALTERANDO a DATA da Saída do Almoxarifado NÃO é permitido EXCLUIR ITENS.",
                    CorFundo.Vermelho_Claro);
            }
            else if (ItemAlterado != null && itemAtual.tipo_interno_externo != ItemAlterado.tipo_interno_externo)
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, " +
                    $"Quando está ALTERANDO o TIPO/LOCAL da Saída do Almoxarifado NÃO é permitido EXCLUIR ITENS.",
                    CorFundo.Vermelho_Claro);
            }
            else
            {
                // The line is read from the first selected cell, and its part name goes into the
                // confirmation text.
                var itemSelecionado = itensManutencaoDataGrid.SelectedCells.First().Item as
                    frota_manutencao_item;
                if (!MensagemAlerta.ConfirmaExclusao($"o Item {itemSelecionado.frota_peca_reposicao.nome_peca_reposicao}")
                ) return;
                try
                {
                    // The line's values are read before DeleteObject. For type "I" its quantity
                    // and value return to stock as positive amounts at the current warehouse and
                    // date.
                    if (itemAtual.tipo_interno_externo == "I")
                    {
                        GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto, (short) itemAtual.codi_almoxarifado,
                            (short) itemSelecionado.codi_peca_reposicao, (DateTime) itemAtual.data_manutencao,
                            (decimal) itemSelecionado.qtde_peca_servico, (decimal) itemSelecionado.valo_total_manutencao_item, "SAIDAMANUTENCAO");
                    }

                    Contexto.frota_manutencao_item.DeleteObject(itemSelecionado);
                    AtualizaTotaisManutencaoVeiculoMaquina();
                    // If the host save fails, the handler returns without the success message. Any
                    // exception also ends it early, after its message is shown.
                    if (!this.TryFindParent<DetalheBase>().GravaRegistro(true)) return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Erro no TryFind<DetalheBase> exclusão do Item:{ex.Message}");
                    return;
                }

                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, exclusão efetuada com sucesso.",
                    CorFundo.Verde_Claro);
            }
        }

        #region Implementação INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Implementação INotifyPropertyChanged

        private void ItensManutencaoDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Marked handled so the grid's own Delete behaviour does not run. The exclusion path
            // is called only when the current cell is not in edit mode; null arguments are fine
            // because the handler ignores them.
            if (e.Key == Key.Delete)
            {
                e.Handled = true;

                if (!itensManutencaoDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Checks run in order, and each failure shows a message and moves focus: vehicle,
            // linked entry, entry selection, future date, host validation, then date or type
            // changes.
            if (veiculoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, é necessário informar o veículo/Máquina.",
                    CorFundo.Vermelho_Claro);
                veiculoComboBox.Focus();
            }
            else
            {
                var itemAtual = View.CurrentItem as frota_manutencao;
                // A record linked to an entry gets its lines only from that entry through
                // ConfirmaEntradaButton_OnClick, so manual inclusion is refused.
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_entrada_peca_reposicao))
                {
                    MensagemAlerta.Exibe(
                        $"{UsuarioRegistrado.nome_usuario}, os itens são lançados automaticamente a partir da Entrada selecionada.",
                        CorFundo.Cinza_Claro);
                    entradaAlmoxarifadoComboBox.Focus();
                }
                else if (entradaAlmoxarifadoComboBox.SelectedValue == null)
                {
                    MensagemAlerta.Exibe(
                        $"{UsuarioRegistrado.nome_usuario}, selecione a Entrada corretamente.",
                        CorFundo.Cinza_Claro);
                    entradaAlmoxarifadoComboBox.Focus();
                }
                else
                {
                    if (itemAtual.data_manutencao > DateTime.Today)
                    {
                        MensagemAlerta.Exibe(
                            $"{UsuarioRegistrado.nome_usuario}, a Data NÃO PODE ser FUTURA.",
                            CorFundo.Vermelho_Claro);
                        dataManutencaoTextBox.Focus();
                    }
                    else
                    {
                        // Runs the host's field validation before lines are added; on failure
                        // focus goes back to the date.
                        if (!this.TryFindParent<DetalheBase>().VerificaValidade())
                        {
                            dataManutencaoTextBox.Focus();
                        }
                        else
                        {
                            // For a record still being added, the current date and type are copied
                            // into the snapshot, so the two change checks below pass.
                            if (View.IsAddingNew)
                            {
                                ItemAlterado.data_manutencao = itemAtual.data_manutencao;
                                ItemAlterado.tipo_interno_externo = itemAtual.tipo_interno_externo;
                            }

                            if (ItemAlterado != null && itemAtual.data_manutencao != ItemAlterado.data_manutencao)
                            {
                                MensagemAlerta.Exibe(
                                    $"{UsuarioRegistrado.nome_usuario}, " +
                                    $"Quando está ALTERANDO a DATA da Saída do Almoxarifado NÃO é permitido INCLUIR ITENS.",
                                    CorFundo.Vermelho_Claro);
                            }
                            else if (ItemAlterado != null && itemAtual.tipo_interno_externo != ItemAlterado.tipo_interno_externo)
                            {
                                MensagemAlerta.Exibe(
                                    $"{UsuarioRegistrado.nome_usuario}, " +
                                    $"Quando está ALTERANDO o TIPO/LOCAL da Almoxarifado NÃO é permitido INCLUIR itens.",
                                    CorFundo.Vermelho_Claro);
                            }
                            else
                            {
                                var selecao = new SelecaoItemSaidaPecaParaVeiculoMaquina(itemAtual)
                                {
                                    Owner = Window.GetWindow(this)
                                };
                                // Runs when the selection dialog reports success.
                                // selecao.ItemAtual is the line the user built.
                                selecao.SelecaoSucesso += (sender1, e1) =>
                                {
                                    // Lines with the same part and unit price are merged. An
                                    // existing line of 2 units totalling 30,00 plus a selection of
                                    // 3 units totalling 45,00 becomes 5 units totalling 75,00.
                                    var itemExistente = itemAtual.frota_manutencao_item.FirstOrDefault(p =>
                                        p.codi_peca_reposicao == selecao.ItemAtual.codi_peca_reposicao &&
                                        p.valo_unitario == selecao.ItemAtual.valo_unitario);

                                    if (itemExistente != null)
                                    {
                                        itemExistente.qtde_peca_servico += selecao.ItemAtual.qtde_peca_servico;
                                        itemExistente.valo_total_manutencao_item +=
                                            selecao.ItemAtual.valo_total_manutencao_item;
                                    }
                                    else
                                    {
                                        itemAtual.frota_manutencao_item.Add(selecao.ItemAtual);
                                    }

                                    // With a single line, it gets the header's codi_manutencao.
                                    if (itemAtual.frota_manutencao_item.Count == 1)
                                    {
                                        itemAtual.frota_manutencao_item.First().codi_manutencao =
                                            itemAtual.codi_manutencao;
                                    }

                                    // Only the newly selected amounts leave stock, negated, not
                                    // the merged totals. Merging 3 units into an existing 2
                                    // removes 3.
                                    if (itemAtual.tipo_interno_externo == "I")
                                    GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto,
                                        (short) itemAtual.codi_almoxarifado,
                                        (short) selecao.ItemAtual.codi_peca_reposicao,
                                        (DateTime) itemAtual.data_manutencao,
                                        (decimal) (selecao.ItemAtual.qtde_peca_servico == null
                                            ? null
                                            : -selecao.ItemAtual.qtde_peca_servico),
                                        (decimal) (selecao.ItemAtual.valo_total_manutencao_item == null
                                            ? null
                                            : -selecao.ItemAtual.valo_total_manutencao_item), "SAIDAMANUTENCAO");


                                    // The total is recomputed before the host save, so the header
                                    // value saved matches the lines.
                                    AtualizaTotaisManutencaoVeiculoMaquina();
                                    this.TryFindParent<DetalheBase>().GravaRegistro(true);
                                };


                                selecao.ShowDialog();
                            }
                        }
                    }
                }
            }
        }

        private void ItensManutencaoDataGrid_FinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            // The header text chooses the rule, so renaming a column header in the XAML changes
            // which branch runs.
            var column = e.Column.Header.ToString();

            // The edited line comes from the first selected cell. A row that is not a
            // frota_manutencao_item ends the handler.
            var item = itensManutencaoDataGrid.SelectedCells.First().Item as frota_manutencao_item;

            if (item == null) return;
            var codigoItemAtual = item.codi_peca_reposicao;
            var itemAtual = View.CurrentItem as frota_manutencao;

            // When the type has changed, only a message is shown. The edit is not cancelled, and
            // no values or stock are written.
            if (ItemAlterado != null && itemAtual.tipo_interno_externo != ItemAlterado.tipo_interno_externo)
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, " +
                    $"Quando está ALTERANDO o TIPO/LOCAL da Manutenção NÃO é permitido ALTERAR itens.",
                    CorFundo.Vermelho_Claro);
                dataManutencaoTextBox.Focus();
            }
            else
            {
                var resultado = 0m;
                // The typed text is parsed with the current culture; text that does not parse
                // cancels the edit.
                if (!decimal.TryParse(((e.EditingElement as TextBox).Text), out resultado))
                {
                    e.Cancel = true;
                }
                else
                {
                    // Negative values are refused in every column, and zero is refused in the
                    // three priced columns. Other columns pass through the switch without touching
                    // amounts, but the total is still recomputed and the record saved.
                    if (resultado < 0 ||
                        (column == "Quantidade" && resultado <= 0) ||
                        (column == "Custo Unitário" && resultado <= 0) ||
                        (column == "Custo Total" && resultado <= 0))
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        // The earlier quantity and total are kept to compute the stock difference
                        // after the switch.
                        decimal valorUnitario = 0;
                        var qtdeServicoAtualAnterior = (decimal) item.qtde_peca_servico;
                        var qtdeServicoAtual = (decimal) item.qtde_peca_servico;
                        var valorServicoAtualAnterior = (decimal) item.valo_total_manutencao_item;
                        var valorServicoAtual = (decimal) item.valo_total_manutencao_item;

                        switch (column)
                        {
                            // The new quantity times the stored unit price gives the new total: 4
                            // × 12,50 = 50,00.
                            case "Quantidade":
                                qtdeServicoAtual = (decimal) (item.qtde_peca_servico = resultado);
                                valorUnitario = (decimal) item.valo_unitario;
                                item.valo_total_manutencao_item = (item.qtde_peca_servico * valorUnitario);
                                valorServicoAtual = (decimal) item.valo_total_manutencao_item;
                                break;
                            case "Custo Unitário":
                                // Unit costs above 100000 cancel the edit; otherwise the total
                                // becomes unit price × quantity.
                                if (resultado > 100000)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                item.valo_unitario = valorUnitario = resultado;
                                item.valo_total_manutencao_item = valorUnitario * (decimal) item.qtde_peca_servico;
                                valorServicoAtual = (decimal) item.valo_total_manutencao_item;
                                break;
                            case "Custo Total":
                                valorUnitario = resultado;
                                // Dividing by a zero quantity gives null, which cancels the edit
                                // as the limit does. For example, a total of 300 over quantity 2
                                // gives a unit cost of 150.
                                var custoUnitario = valorUnitario / (item.qtde_peca_servico == 0
                                                     ? null
                                                     : item.qtde_peca_servico);
                                if (custoUnitario == null || custoUnitario > 100000)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                // The typed total is stored and the unit price is derived from it,
                                // so the quantity is unchanged.
                                item.valo_total_manutencao_item = resultado;
                                valorServicoAtual = (decimal) item.valo_total_manutencao_item;
                                item.valo_unitario = valorUnitario / item.qtde_peca_servico;
                                break;
                        }

                        // The amounts booked are old minus new. Quantity 5 → 3 at 10,00 each
                        // returns +2 and +20,00; 3 → 5 takes -2 and -20,00. A unit price change
                        // moves only value.
                        if (itemAtual.tipo_interno_externo == "I" && (qtdeServicoAtualAnterior != qtdeServicoAtual || valorServicoAtualAnterior != valorServicoAtual))
                        {
                            GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto,
                                (short) itemAtual.codi_almoxarifado, (short) codigoItemAtual,
                                (DateTime) itemAtual.data_manutencao, qtdeServicoAtualAnterior - qtdeServicoAtual,
                                valorServicoAtualAnterior - valorServicoAtual, "SAIDAMANUTENCAO");
                        }

                        AtualizaTotaisManutencaoVeiculoMaquina();
                        this.TryFindParent<DetalheBase>().GravaRegistro(true);
                    }
                }
            }
        }

        #endregion GUIs

        private void veiculoButton_Click(object sender, RoutedEventArgs e)
        {
            // Vehicle picker that returns to veiculoComboBox. The list is then rebuilt without
            // status "B" vehicles, and the earlier selected value is written back.
            var form = new ListaVeiculosMaquinasImobilizado(null)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = veiculoComboBox,
                    TipoComboBoxItem = typeof(VeiculoMaquinaItem)
                }
            };
            new Popup(form, Window.GetWindow(this)).ShowDialog();
            var indexVeiculo = veiculoComboBox.SelectedValue;
            veiculoComboBox.ItemsSource =
                new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B")
                    .ListaItens;
            veiculoComboBox.SelectedValue = indexVeiculo;
        }

        private void GridDetalheManutencao_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Insert anywhere in the grid runs the same path as the include button.
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }

        private void incluirItemButton_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter on the include button sends a simulated Return while the record is new and a
            // Tab otherwise. The key codes are System.Windows.Forms values, as the simulator takes
            // them.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                if (View.IsAddingNew)
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                else
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
        }

        private void controleButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_manutencao;
            // Builds one ItemSaidaPecaVeiculoMaquina per line and gives them to a Crystal report
            // as a local data source.
            var relatorio = new RelatorioBase("Controle de Saídas do Almoxarifado",
                "", new Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina.Relatorios.ControleSaidaAlmoxarifado(), false)
            {
                FonteDeDadosLocal = true
            };
            var dados = new List<ItemSaidaPecaVeiculoMaquina>();

            var pecasManutencaoAtual = itemAtual.frota_manutencao_item.ToList();
            // The header fields (origin, number, date, document, hour/km, notes) are set only on
            // this first object. Later rows are new objects, so the header appears on row 1 only.
            var novoItem = new ItemSaidaPecaVeiculoMaquina();
            var veiculo = itemAtual.geral_veiculo_maquina.desc_veiculo_maquina;
            var motorista = itemAtual.geral_motorista_operador != null
                ? itemAtual.geral_motorista_operador.nome_motorista_operador
                : "Não informado";
            novoItem.origemLancamento = "P/ VEÍCULO/MAQUINÁRIO";
            novoItem.nomeFuncionario = novoItem.nomeDestinacao = "";
            novoItem.numeroLancamento = itemAtual.codi_manutencao;
            novoItem.dataSaidaPeca = Convert.ToDateTime(itemAtual.data_manutencao);
            novoItem.numeDocumento = itemAtual.nume_documento;
            novoItem.horaKmAtual = itemAtual.hora_km_atual ?? 0;
            novoItem.observacaoLancamento = itemAtual.obse_manutencao;
            var indice = 1;
            foreach (var item in pecasManutencaoAtual)
            {
                if (indice > 1)
                    novoItem = new ItemSaidaPecaVeiculoMaquina();

                // Per-row fields: the delivery and receiving users, a 1-based item number, the
                // driver ("Não informado" when none) and the vehicle description.
                novoItem.nomeEntreguePor = itemAtual.frota_usuario_almoxarifado_entregue.nome_usuario_almoxarifado;
                novoItem.nomeRecebidoPor = itemAtual.frota_usuario_almoxarifado_recebido.nome_usuario_almoxarifado;
                novoItem.numeroItem = indice;
                novoItem.nomeMotorista = motorista;
                novoItem.nomeVeiculoMaquina = veiculo;

                // The name comes first from a service (its code, with the line's free text
                // appended), then from a part, then from the free text alone. With none of these,
                // code and name are left unset.
                if (item.frota_servico_manutencao != null)
                {
                    novoItem.codigoPecaReposicao = item.frota_servico_manutencao.codi_servico_manutencao.ToString();
                    novoItem.nomePecaReposicao = item.frota_servico_manutencao.nome_servico_manutencao + " - " + item.nome_peca_servico;
                }
                else if (item.frota_peca_reposicao != null)
                {
                    novoItem.codigoPecaReposicao = item.frota_peca_reposicao.codi_peca_reposicao.ToString();
                    novoItem.nomePecaReposicao = item.frota_peca_reposicao.nome_peca_reposicao;
                }
                else if (!string.IsNullOrEmpty(item.nome_peca_servico))
                    novoItem.nomePecaReposicao = item.nome_peca_servico;

                novoItem.quantidadePeca = (decimal) item.qtde_peca_servico;
                novoItem.custoUnitario = (decimal) item.valo_unitario;
                novoItem.custoTotal = (decimal) item.valo_total_manutencao_item;
                dados.Add(novoItem);
                indice++;
            }

            // SetDataSource binds the rows to the report class; the Report object built from the
            // prepared RelatorioBase is not kept.
            relatorio.ClasseRelatorio.SetDataSource(dados);
            var _ = new Report(relatorio, true, false);
        }

        private void usuarioEntregaButton_Click(object sender, RoutedEventArgs e)
        {
            // Delivery user picker. Its validator refuses users whose tipo_usuario is not in "ET"
            // or who are inactive, showing a message and returning false. The list is then rebuilt
            // and the selected value restored.
            var form = new ListaUsuarioAlmoxarifado
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = usuarioEntregaComboBox,
                    TipoComboBoxItem = typeof(UsuarioAlmoxarifadoItem),
                    ItemPesquisaValido = o =>
                    {
                        if (!"ET".Contains((o as frota_usuario_almoxarifado).tipo_usuario) ||
                            (o as frota_usuario_almoxarifado).stat_inativo.EhVerdadeiro())
                        {
                            MensagemAlerta.Exibe(
                                $"O Usuário do Almoxarifado selecionado NÃO está habilitado para ser Responsável por ENTREGA de Peças/Almoxarifado.",
                                CorFundo.Cinza_Claro);
                            return false;
                        }

                        return true;
                    }
                }
            };
            new Popup(form, Window.GetWindow(this)).ShowDialog();
            var indexUsuario = usuarioEntregaComboBox.SelectedValue;
            usuarioEntregaComboBox.ItemsSource =
                new UsuarioAlmoxarifadoItem(p => "ET".Contains(p.tipo_usuario)).ListaItens;
            usuarioEntregaComboBox.SelectedValue = indexUsuario;
        }

        private void usuarioRecebimentoButton_Click(object sender, RoutedEventArgs e)
        {
            // Receiving user picker. It works like the delivery picker but with "RT" and the
            // receiving message.
            var form = new ListaUsuarioAlmoxarifado
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = usuarioRecebimentoComboBox,
                    TipoComboBoxItem = typeof(UsuarioAlmoxarifadoItem),
                    ItemPesquisaValido = o =>
                    {
                        if (!"RT".Contains((o as frota_usuario_almoxarifado).tipo_usuario) ||
                            (o as frota_usuario_almoxarifado).stat_inativo.EhVerdadeiro())
                        {
                            MensagemAlerta.Exibe(
                                $"O Usuário do Almoxarifado selecionado NÃO está habilitado para ser Responsável por RECEBIMENTO  de Peças/Almoxarifado.",
                                CorFundo.Cinza_Claro);
                            return false;
                        }

                        return true;
                    }
                }
            };
            new Popup(form, Window.GetWindow(this)).ShowDialog();
            var indexUsuario = usuarioRecebimentoComboBox.SelectedValue;
            usuarioRecebimentoComboBox.ItemsSource =
                new UsuarioAlmoxarifadoItem(p => "RT".Contains(p.tipo_usuario)).ListaItens;
            usuarioRecebimentoComboBox.SelectedValue = indexUsuario;
        }

        private void entradaAlmoxarifadoButton_Click(object sender, RoutedEventArgs e)
        {
            // Sets the static filters of the entries listing before it opens: every date up to
            // today, for the same warehouse as this output screen.
            SelecaoFiltroEntradasAlmoxarifado.DataInicialAtual = DateTime.MinValue;
            SelecaoFiltroEntradasAlmoxarifado.DataFinalAtual = DateTime.Today;
            SelecaoFiltroEntradasAlmoxarifado.AlmoxarifadoAtual = SelecaoFiltroSaidaPecaVeiculoMaquina.AlmoxarifadoAtual;
            var form = new ListaEntradasAlmoxarifado
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = entradaAlmoxarifadoComboBox
                }
            };
            new Popup(form, Window.GetWindow(this)).ShowDialog();
            // The combo list is rebuilt after the popup so it reflects the picker's result.
            CarregaListaEntradasAlmoxarifado();
        }

        private void CarregaListaEntradasAlmoxarifado()
        {
            var indexEntrada = entradaAlmoxarifadoComboBox.SelectedValue;
            var codigoAlmoxarifado = SelecaoFiltroSaidaPecaVeiculoMaquina.AlmoxarifadoAtual;
            // Offers entries with situation "O" from the current warehouse, with "Nenhuma" passed
            // to EntradaAlmoxarifadoItem. The earlier selected value is written back after the
            // reload.
            entradaAlmoxarifadoComboBox.ItemsSource =
                new EntradaAlmoxarifadoItem(p =>
                    p.situ_entrada_peca == "O" && p.codi_almoxarifado == codigoAlmoxarifado, "Nenhuma").ListaItens;
            entradaAlmoxarifadoComboBox.SelectedValue = indexEntrada;
        }

        private void ConfirmaEntradaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_manutencao;
            // Removes every current line. ToList copies the collection first, so deleting inside
            // the loop does not change what is being enumerated. For type "I" each line's amounts
            // return to stock, and the record is recomputed and saved after each line.
            foreach (var item in itemAtual.frota_manutencao_item.ToList())
            {
                if (itemAtual.tipo_interno_externo == "I")
                {
                    GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto, (short) itemAtual.codi_almoxarifado,
                        (short) item.codi_peca_reposicao, (DateTime) itemAtual.data_manutencao,
                        (decimal) item.qtde_peca_servico, (decimal) item.valo_total_manutencao_item, "SAIDAMANUTENCAO");
                }

                Contexto.frota_manutencao_item.DeleteObject(item);
                AtualizaTotaisManutencaoVeiculoMaquina();
                this.TryFindParent<DetalheBase>().GravaRegistro(true);
            }

            // With a linked entry, each entry line becomes a new line with the same part,
            // quantity, unit price and total. It is taken out of stock when the type is "I", and
            // the record is recomputed and saved per line.
            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_entrada_peca_reposicao))
            {
                var entradaAtual =
                    Contexto.frota_entrada_peca_reposicao.FirstOrDefault(p =>
                        p.codi_entrada_peca_reposicao == itemAtual.codi_entrada_peca_reposicao);
                foreach (var item in entradaAtual.frota_entrada_peca_reposicao_item.ToList())
                {
                    var itemManutencao = new frota_manutencao_item();
                    itemManutencao.codi_peca_reposicao = item.codi_peca_reposicao;
                    itemManutencao.qtde_peca_servico = item.qtde_entrada;
                    itemManutencao.valo_unitario = item.valo_unitario;
                    itemManutencao.valo_total_manutencao_item = item.valo_total;
                    itemAtual.frota_manutencao_item.Add(itemManutencao);
                    if (itemAtual.tipo_interno_externo == "I")
                    GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto,
                        (short) itemAtual.codi_almoxarifado,
                        (short) itemManutencao.codi_peca_reposicao,
                        (DateTime) itemAtual.data_manutencao,
                        (decimal) (itemManutencao.qtde_peca_servico == null ? null : -itemManutencao.qtde_peca_servico),
                        (decimal) (itemManutencao.valo_total_manutencao_item == null ? null : -itemManutencao.valo_total_manutencao_item),
                        "SAIDAMANUTENCAO");

                    AtualizaTotaisManutencaoVeiculoMaquina();
                    this.TryFindParent<DetalheBase>().GravaRegistro(true);
                }
            }

            // Undoes the disabling done by the entry combo's selection handler, then moves focus
            // to the vehicle.
            this.TryFindParent<DetalheBase>().gravarButton.IsEnabled = true;
            this.TryFindParent<DetalheBase>().gravarButton.Opacity = 1;
            veiculoComboBox.Focus();
        }

        private void DataManutencaoTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_manutencao;
            // A date or type that differs from the snapshot makes grid column 2 read-only; nothing
            // in this class sets it back.
            if (ItemAlterado != null && (itemAtual.tipo_interno_externo != ItemAlterado.tipo_interno_externo ||
                itemAtual.data_manutencao != ItemAlterado.data_manutencao))
            {
                itensManutencaoDataGrid.Columns[2].IsReadOnly = true;
            }
        }

        private void VeiculoComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Skips an empty selection and keys of 0 or less. Otherwise the record's driver is
            // replaced by the one assigned to the chosen vehicle, when the vehicle is found.
            if (veiculoComboBox == null) return;
            if (veiculoComboBox.SelectedItem == null) return;
            var codigoVeiculo = (veiculoComboBox.SelectedItem as ItemCaixaCombinacao).chaveNumerica;
            if (codigoVeiculo <= 0) return;
            var itemAtual = View.CurrentItem as frota_manutencao;
            var veiculoAtual = Contexto.geral_veiculo_maquina.FirstOrDefault(p => p.codi_veiculo_maquina == codigoVeiculo);
            if (veiculoAtual != null) itemAtual.codi_motorista = veiculoAtual.codi_motorista_operador;
        }

        private void EntradaAlmoxarifadoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Choosing an entry disables the save button and dims it to 0.2. It stays that way
            // until ConfirmaEntradaButton_OnClick or AoCancelar restores it, so the lines are
            // loaded from the entry before saving.
            if (string.IsNullOrEmpty(entradaAlmoxarifadoComboBox.Text)) return;
            var itemAtual = View.CurrentItem as frota_manutencao;
            this.TryFindParent<DetalheBase>().gravarButton.IsEnabled = false;
            this.TryFindParent<DetalheBase>().gravarButton.Opacity = 0.2;
        }
    }
}
