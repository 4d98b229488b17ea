/*
 * Runs the detail form for a warehouse "other output" record and its grid of items, and keeps
 * warehouse stock in step with every change. The record set from the Entity context is the
 * DataContext, and View, its default collection view, supplies the current record that every
 * handler reads. The static ItemAlterado holds the stored date and warehouse of the record,
 * captured in AoAlterarOuIncluir and refreshed in DepoisDeGravar. Items cannot be added, edited or
 * deleted while the edited date differs from that snapshot, and AntesDeGravar moves the items'
 * stock from the old date to the new one. Each item change passes its quantity and cost difference
 * to AtualizaEstoque, recomputes the record total and saves through the parent DetalheBase.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using Frota.Cadastro.DestinacaoOutrasSaidas;
using Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina.Relatorios;
using Frota.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.OutrasSaidasAlmoxarifado
{
    /// <summary>
    /// Interação lógica para GridDetalheOutrasSaidasAlmoxarifado
    /// </summary>
    public partial class GridDetalheOutrasSaidasAlmoxarifado : UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts empty after construction; nothing in this control adds messages to it, so it only
        /// carries what other code places there through the property.
        /// </summary>
        private List<string> _errosValidacao;

        /// <summary>
        /// Permission enum value returned to the host so it can gate access to this screen.
        /// </summary>
        public Enum PermissaoTela {
            get { return Permissoes.Frota_Movimento_Outra_Saida_AlmoxarifadoTL; }
        }
        public List<string> ErrosValidacao {
            get { return _errosValidacao; }
            set { _errosValidacao = value; }
        }

        /// <summary>
        /// Default view over the record set. It supplies CurrentItem, IsAddingNew and AddNew for
        /// every method here, so it must be built before any of them run.
        /// </summary>
        private BindingListCollectionView View = null;
        public BindingListCollectionView ViewAtual
        {
            get
            {
                return View;
            }
        }

        /// <summary>
        /// Panel holding the bound input fields, exposed through IDetalheGrid.
        /// </summary>
        public Panel ContainerCampos
        {
            get
            {
                return camposGrid;
            }
        }

        /// <summary>
        /// Control exposed as the first field of the form; it is the date box that validation
        /// failures also send focus back to.
        /// </summary>
        public System.Windows.UIElement PrimeiroCampo
        {
            get { return dataSaidaTextBox; }
        }

        /// <summary>
        /// Shared Entity context. Stock updates, item deletions and SaveChanges calls all go
        /// through it, so they end up in the same unit of work as the record being edited.
        /// </summary>
        public FrotaEntidades Contexto;

        /// <summary>
        /// Static, so one snapshot is shared by every instance of this control. It holds only the
        /// date and warehouse of the record as last stored, and all the date-change checks compare
        /// against it.
        /// </summary>
        public static frota_outra_saida_almoxarifado ItemAlterado;

        /// <summary>
        /// DataContext is set before InitializeComponent so that XAML bindings resolve against the
        /// record set from the start. The cast on the view requires the set's default view to be a
        /// BindingListCollectionView; otherwise it throws.
        /// </summary>
        public GridDetalheOutrasSaidasAlmoxarifado(FrotaEntidades contexto)
        {
            this.Contexto = contexto;
            this.DataContext = contexto.frota_outra_saida_almoxarifado;
            InitializeComponent();

            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        /// <summary>
        /// Adds a blank record through the view, which also makes it the current item. It defaults
        /// the date to today, the warehouse to the one chosen in the filter screen, and value and
        /// code to zero.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var itemAtual = View.AddNew() as frota_outra_saida_almoxarifado;
            itemAtual.data_outra_saida_almoxarifado = DateTime.Today;
            valorTotalLabel.Content = "0,00";
            itemAtual.codi_almoxarifado = Almoxarifado.OutrasSaidasAlmoxarifado.SelecaoFiltroOutrasSaidasAlmoxarifado.AlmoxarifadoAtual;
            itemAtual.valo_outra_saida_almoxarifado = 0;
            itemAtual.codi_outra_saida_almoxarifado = 0;
            // Only displays the next number: the highest existing code plus one. DefaultIfEmpty
            // gives 0 when there are no records, so the first record shows 1; with codes 5 and 9
            // stored it shows 10. The record's own code stays 0.
            numeroLancamentoLabel.Content = (from p in Contexto.frota_outra_saida_almoxarifado select p.codi_outra_saida_almoxarifado).DefaultIfEmpty().Max() + 1;
        }

        /// <summary>
        /// Runs before saving. It returns false to abort the save, and when the date has changed on
        /// an existing record it also moves stock.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as frota_outra_saida_almoxarifado;

            // Rejects a date after today or before 2014. A null date passes the first test (a
            // lifted comparison with null is false) but Convert.ToDateTime of null gives
            // DateTime.MinValue, year 1, so it is rejected too.
            if ((itemAtual.data_outra_saida_almoxarifado > DateTime.Today) || (Convert.ToDateTime(itemAtual.data_outra_saida_almoxarifado).Year < 2014))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data da Saída RECUSADA !", CorFundo.Vermelho);
                dataSaidaTextBox.Focus();
                return false;
            }
            // Only for an existing record whose date now differs from the stored snapshot. Because
            // of this, ItemAlterado must have been filled by AoAlterarOuIncluir before saving.
            if (View.IsAddingNew == false && itemAtual.data_outra_saida_almoxarifado != ItemAlterado.data_outra_saida_almoxarifado)
            {
                // First pass: each item is sent with positive quantity and cost under the old
                // warehouse and old date, the opposite sign of an inclusion, and the context is
                // saved after each item.
                foreach (var p in itemAtual.frota_outra_saida_almoxarifado_item.ToList())
                {
                    // Atualiza estoque quando subtraindo a saída anterior
                    Almoxarifado.GerenciadorEstoqueAlmoxarifado.AtualizaEstoque
                    (
                        Contexto,
                        ItemAlterado.codi_almoxarifado.Value,
                        (short) p.codi_peca_reposicao.Value,
                        ItemAlterado.data_outra_saida_almoxarifado.Value,
                        p.qtde_peca.Value,
                        p.cust_total.Value,
                        "OUTRASAIDA"
                    );
                    Contexto.SaveChanges();
                }
                // Second pass: the same items are sent with negated values under the current
                // warehouse and new date. The context is not saved here.
                foreach (var p in itemAtual.frota_outra_saida_almoxarifado_item.ToList())
                {
                    // Atualiza estoque com a nova data da saída
                    Almoxarifado.GerenciadorEstoqueAlmoxarifado.AtualizaEstoque
                    (
                        Contexto,
                        itemAtual.codi_almoxarifado.Value,
                        (short) p.codi_peca_reposicao.Value,
                        itemAtual.data_outra_saida_almoxarifado.Value,
                        -p.qtde_peca.Value,
                        -p.cust_total.Value,
                        "OUTRASAIDA"
                    );
                }
            }
            return true;
        }

        /// <summary>
        /// After a save, reloads the current record by code and copies its stored date and
        /// warehouse into a fresh snapshot, so later date-change checks compare against what was
        /// just written. First throws if no record has that code. If there is no current item, the
        /// snapshot stays empty with a null date.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, Object item)
        {
            ItemAlterado = new frota_outra_saida_almoxarifado();
            if (View.CurrentItem != null)
            {
                int codigoItemAtual = (View.CurrentItem as frota_outra_saida_almoxarifado).codi_outra_saida_almoxarifado;
                frota_outra_saida_almoxarifado itemGravado =
                    Contexto.frota_outra_saida_almoxarifado.First(
                        p => p.codi_outra_saida_almoxarifado == codigoItemAtual);
                ItemAlterado.data_outra_saida_almoxarifado = itemGravado.data_outra_saida_almoxarifado;
                ItemAlterado.codi_almoxarifado = itemGravado.codi_almoxarifado;
            }
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Runs when editing or inserting starts. A non-empty string from the stock reprocessing
        /// task blocks the operation and is shown in blue; an empty string lets it continue and
        /// take the snapshot.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            string erro = GerenciadorTarefas.ReprocessamentoEstoqueAlmoxarifado();
            if (erro != "")
            {
                MensagemAlerta.Exibe(erro, CorFundo.Azul);
                return false;
            }
            // Same snapshot logic as DepoisDeGravar, so editing starts with the date and warehouse
            // as stored rather than as currently typed.
            ItemAlterado = new frota_outra_saida_almoxarifado();
            if (View.CurrentItem != null)
            {
                int codigoItemAtual = (View.CurrentItem as frota_outra_saida_almoxarifado).codi_outra_saida_almoxarifado;
                frota_outra_saida_almoxarifado item =
                    Contexto.frota_outra_saida_almoxarifado.First(
                        p => p.codi_outra_saida_almoxarifado == codigoItemAtual);
                ItemAlterado.data_outra_saida_almoxarifado = item.data_outra_saida_almoxarifado;
                ItemAlterado.codi_almoxarifado = item.codi_almoxarifado;
            }
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        /// <summary>
        /// Sets the record value to the sum of its items' total costs (null totals add nothing) and
        /// shows it with group separators and two decimals, for example 1234.5 shown with the
        /// thousands separator and ",50" or ".50" per culture.
        /// </summary>
        public void AtualizaTotaisOutrasSaidasAlmoxarifado()
        {
            (View.CurrentItem as frota_outra_saida_almoxarifado).valo_outra_saida_almoxarifado =
                    (View.CurrentItem as frota_outra_saida_almoxarifado).frota_outra_saida_almoxarifado_item.Sum(p => p.cust_total);
            valorTotalLabel.Content = String.Format("{0:###,###,##0.00}", (View.CurrentItem as frota_outra_saida_almoxarifado).valo_outra_saida_almoxarifado);
        }

        /// <summary>
        /// Deletes the selected item. It needs a selected cell, an unchanged date and the user's
        /// confirmation; then it gives the item's stock back, removes it, recomputes the total and
        /// saves.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_outra_saida_almoxarifado;
            if (itensOutrasSaidasAlmoxarifadoDataGrid.SelectedCells.Any() == false)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é Necessario Selecionar um Item da Lista.", CorFundo.Vermelho);
                return;
            }
            // Deleting under a changed date would give stock back on the new date while the stored
            // movement is on the old one, so deletion waits until the date change is saved.
            if (ItemAlterado != null && itemAtual.data_outra_saida_almoxarifado != ItemAlterado.data_outra_saida_almoxarifado)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Manutenção NÃO é permitido EXCLUIR ITENS.", CorFundo.Vermelho);
                return;
            }
            frota_outra_saida_almoxarifado_item itemSelecionado = itensOutrasSaidasAlmoxarifadoDataGrid.SelectedCells.First().Item as frota_outra_saida_almoxarifado_item;
            if (MensagemAlerta.ConfirmaExclusao("o Item " + itemSelecionado.frota_peca_reposicao.nome_peca_reposicao) == false)
                return;
            try
            {
                // Positive quantity and cost, the reverse of the negated values used when the item
                // was included, under the record's current date.
                Almoxarifado.GerenciadorEstoqueAlmoxarifado.AtualizaEstoque
                (
                    Contexto,
                    itemAtual.codi_almoxarifado.Value,
                    (short)itemSelecionado.codi_peca_reposicao.Value,
                    itemAtual.data_outra_saida_almoxarifado.Value,
                    itemSelecionado.qtde_peca.Value,
                    itemSelecionado.cust_total.Value,
                    "OUTRASAIDA"
                );
                Contexto.frota_outra_saida_almoxarifado_item.DeleteObject(itemSelecionado);
                AtualizaTotaisOutrasSaidasAlmoxarifado();
                // Só deve gravar no banco de dados sem retirar a seleção na grid (gravando = true).
                if (!this.TryFindParent<DetalheBase>().GravaRegistro(true)) return;
            }
            catch (Exception ex)
            {
                // Any exception from the stock update, deletion or save ends here, and the success
                // message is not shown.
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);
                return;
            }
            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Verde);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void itensOutrasSaidasAlmoxarifadoDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The key is always marked handled, so the DataGrid's own row deletion never runs. An
            // item is deleted through excluirItemButton_OnClick only when the selected cell is not
            // being edited.
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (itensOutrasSaidasAlmoxarifadoDataGrid.CelulaSelecionada.IsEditing == false)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        /// <summary>
        /// Opens the item picker after several checks in order: parent form validity, a chosen
        /// destination, a date not in the future, and an unchanged date. The selection is then
        /// merged or added, stock is moved and the record is saved.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Validar o grid pai e retornar informando se o Grid Filho (Detalhe) irá passar a validação ou não // se for true então prossiga:
            bool validado = this.TryFindParent<DetalheBase>().VerificaValidade();
            if (validado == false)
            {
                dataSaidaTextBox.Focus();
                return;
            }


            if (destinacaoOutrasSaidasComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário informar a Destinação da Saída do Almoxarifado.", CorFundo.Vermelho);
                this.destinacaoOutrasSaidasComboBox.Focus();
                return;
            }


            frota_outra_saida_almoxarifado itemAtual = View.CurrentItem as frota_outra_saida_almoxarifado;
            if ((itemAtual.data_outra_saida_almoxarifado > DateTime.Today))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data NÃO PODE ser FUTURA.", CorFundo.Vermelho);
                dataSaidaTextBox.Focus();
                return;
            }
            // For a record still being added, the snapshot takes the typed date so the date-change
            // test below passes. This assumes ItemAlterado was already created by
            // AoAlterarOuIncluir or DepoisDeGravar.
            if (View.IsAddingNew)
            {
                ItemAlterado.data_outra_saida_almoxarifado = itemAtual.data_outra_saida_almoxarifado;
            }
            if (ItemAlterado != null && itemAtual.data_outra_saida_almoxarifado != ItemAlterado.data_outra_saida_almoxarifado)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Saída NÃO é permitido INCLUIR ITENS.", CorFundo.Vermelho);
                return;
            }
            SelecaoItemOutrasSaidasAlmoxarifado selecao = new SelecaoItemOutrasSaidasAlmoxarifado(itemAtual) { Owner = Window.GetWindow(this) };
            // Runs when the picker reports success. A line with the same part and unit cost
            // absorbs the new quantity and total. For example, 3 units totalling 30.00 plus a pick
            // of 2 totalling 20.00 becomes 5 units and 50.00. Otherwise the pick is added as a new
            // line.
            selecao.SelecaoSucesso += (sender2, e2) =>
            {
                frota_outra_saida_almoxarifado_item itemOutrSaidItem = (View.CurrentItem as frota_outra_saida_almoxarifado).frota_outra_saida_almoxarifado_item.FirstOrDefault(
                                                                                           p => p.codi_peca_reposicao == selecao.ItemAtual.codi_peca_reposicao &&
                                                                                                p.cust_unitario == selecao.ItemAtual.cust_unitario);
                if (itemOutrSaidItem != null)
                {
                    itemOutrSaidItem.qtde_peca += selecao.ItemAtual.qtde_peca;
                    itemOutrSaidItem.cust_total += selecao.ItemAtual.cust_total;
                }
                else
                {
                    (View.CurrentItem as frota_outra_saida_almoxarifado).frota_outra_saida_almoxarifado_item.Add(selecao.ItemAtual);
                }
                // Only the picked amounts are sent, negated. In the merge example above that is -2
                // and -20.00, not the merged 5 and 50.00.
                Almoxarifado.GerenciadorEstoqueAlmoxarifado.AtualizaEstoque
                (
                    Contexto,
                    itemAtual.codi_almoxarifado.Value,
                    (short)selecao.ItemAtual.codi_peca_reposicao.Value,
                    itemAtual.data_outra_saida_almoxarifado.Value,
                    -selecao.ItemAtual.qtde_peca.Value,
                    -selecao.ItemAtual.cust_total.Value,
                    "OUTRASAIDA"
                );
                AtualizaTotaisOutrasSaidasAlmoxarifado();
                // Só deve gravar no banco de dados sem retirar a seleção na grid (gravando = true).
                this.TryFindParent<DetalheBase>().GravaRegistro(true);
            };
            selecao.ShowDialog();
        }

        /// <summary>
        /// Validates an edited cell by its column header text, updates the dependent cost field,
        /// sends the change in quantity and total to stock, then recomputes and saves.
        /// </summary>
        private void itensOutrasSaidasAlmoxarifadoDataGrid_OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            var header = e.Column.Header.ToString();
            var itemSaidaPeca = itensOutrasSaidasAlmoxarifadoDataGrid.SelectedCells.First().Item as frota_outra_saida_almoxarifado_item;
            if (itemSaidaPeca == null)
                return;
            int? codigoPeça = itemSaidaPeca.codi_peca_reposicao;
            frota_outra_saida_almoxarifado itemAtual = View.CurrentItem as frota_outra_saida_almoxarifado;
            // Date changed: the edit is cancelled and an Escape key press is simulated so the grid
            // leaves edit mode and drops the typed value.
            if (itemAtual.data_outra_saida_almoxarifado != ItemAlterado.data_outra_saida_almoxarifado)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Saída NÃO é permitido EDITAR itens.", CorFundo.Vermelho);
                e.Cancel = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                return;
            }
            decimal valorConvertido = 0;
            // Text that does not parse as a decimal cancels the edit; the value is read from the
            // editing TextBox.
            if (decimal.TryParse((e.EditingElement as System.Windows.Controls.TextBox).Text, out valorConvertido) == false)
            {
                e.Cancel = true;
                return;
            }
            // Negatives are refused in any column, and zero is refused in the three numeric
            // columns named here.
            if (valorConvertido < 0 ||
                header == "Quantidade" && valorConvertido <= 0 ||
                header == "Valor Unitário" && valorConvertido <= 0 ||
                header == "Valor Total" && valorConvertido <= 0
            )
            {
                e.Cancel = true;
                return;
            }

            decimal novoUnitarioCalculado = 0;
            // The previous and updated quantity and total start equal, so a column outside the
            // switch leaves the difference at zero and skips the stock call.
            decimal quantidadeAtualizada = itemSaidaPeca.qtde_peca.Value;
            decimal quantidadeAnterior = itemSaidaPeca.qtde_peca.Value;
            decimal totalAnterior = itemSaidaPeca.cust_total.Value;
            decimal totalAtual = itemSaidaPeca.cust_total.Value;
            switch (header)
            {
                case "Quantidade":
                    // ao alterar a qtde setar o total com produto da qtde e custo unitario.
                    itemSaidaPeca.qtde_peca = valorConvertido;
                    quantidadeAtualizada = itemSaidaPeca.qtde_peca.Value;
                    // New total is unit cost times the new quantity. For example, a unit cost of
                    // 10.00 with quantity changed from 5 to 3 moves the total from 50.00 to 30.00.
                    itemSaidaPeca.cust_total = itemSaidaPeca.cust_unitario * quantidadeAtualizada; // recalcula o valor.
                    totalAtual = itemSaidaPeca.cust_total.Value;
                    break;
                case "Valor Unitário":
                    // Unit costs above 100000 are refused.
                    if (valorConvertido > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemSaidaPeca.cust_unitario = novoUnitarioCalculado = valorConvertido;
                    // For example, unit cost 12.00 with quantity 4 gives a total of 48.00. If the
                    // previous total was 40.00, stock receives 0 and -8.00.
                    itemSaidaPeca.cust_total = novoUnitarioCalculado * itemSaidaPeca.qtde_peca.Value; // total = unitario x qtde.
                    totalAtual = itemSaidaPeca.cust_total.Value;
                    break;
                case "Valor Total":
                    // recalula o unitario pela divisao do total pela qtde.
                    decimal? unitarioRecalculado = valorConvertido / itemSaidaPeca.qtde_peca;
                    if (unitarioRecalculado > 100000 && unitarioRecalculado != null)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemSaidaPeca.cust_total = valorConvertido;
                    totalAtual = itemSaidaPeca.cust_total.Value;
                    itemSaidaPeca.cust_unitario = valorConvertido / itemSaidaPeca.qtde_peca; // unitario = total / qtde.
                    break;
            }
            // The stock call gets previous minus new, so a reduction is sent as positive. Going
            // from 5 units and 50.00 to 3 units and 30.00 sends +2 and +20.00.
            if (quantidadeAtualizada != quantidadeAnterior || totalAtual != totalAnterior)
            {
                Almoxarifado.GerenciadorEstoqueAlmoxarifado.AtualizaEstoque
                (
                   Contexto,
                   itemAtual.codi_almoxarifado.Value,
                   (short)codigoPeça.Value,
                   itemAtual.data_outra_saida_almoxarifado.Value,
                   quantidadeAnterior - quantidadeAtualizada,
                   totalAnterior - totalAtual,
                   "OUTRASAIDA"
                );
            }
            AtualizaTotaisOutrasSaidasAlmoxarifado();
            // Só deve gravar no banco de dados sem retirar a seleção na grid (gravando = true).
            this.TryFindParent<DetalheBase>().GravaRegistro(true);
        }

        /// <summary>
        /// Opens the destination list as a popup that writes its choice into
        /// destinacaoOutrasSaidasComboBox.
        /// </summary>
        private void destinacaoOutraSaidaButton_Click(object sender, RoutedEventArgs e)
        {
            DateTime? dataLancamento = (View.CurrentItem as frota_outra_saida_almoxarifado).data_outra_saida_almoxarifado;
            ListaDestinacaoOutrasSaidas subForm = new ListaDestinacaoOutrasSaidas
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = destinacaoOutrasSaidasComboBox,
                    TipoComboBoxItem = typeof(DestinacaoOutrasSaidasItem),
                    FiltroComboBoxItem = p => (p as frota_destinacao_outra_saida).data_inicio_atividade <= dataLancamento &&
                                              (GerenciadorObjetos.EstaNullOuMinValue(
                                                  (p as frota_destinacao_outra_saida).data_final_atividade) ||(p as frota_destinacao_outra_saida).data_final_atividade >= dataLancamento)
                }
            };

            Popup popup = new Popup(subForm, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void GridDetalheOutrasSaidasAlmoxarifado_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (View.IsAddingNew == false)
            {
            }
        }

        /// <summary>
        /// Insert anywhere in the control acts like the include button, and the key is marked
        /// handled.
        /// </summary>
        private void GridDetalheOutrasSaidasAlmoxarifado_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Return on the include button simulates Return while a new record is being added and Tab
        /// otherwise.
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

        /// <summary>
        /// Builds rows for the "Controle de Saídas" report from items with a non-zero part code,
        /// numbering them from 1, and passes them to the report as a local data source.
        /// </summary>
        private void controleButton_OnClick(object sender, RoutedEventArgs e)
        {
            var brEntrada = View.CurrentItem as frota_outra_saida_almoxarifado;
            var relatorio = new RelatorioBase("Controle de Saídas do Almoxarifado", "", new ControleSaidaAlmoxarifado(), false)
            {
                FonteDeDadosLocal = true
            };
            List<ItemSaidaPecaVeiculoMaquina> lancamentoConsumoCombustivel = new List<ItemSaidaPecaVeiculoMaquina>();
            List<frota_outra_saida_almoxarifado_item> itensOutrasSaidas = brEntrada.frota_outra_saida_almoxarifado_item.Where(p => p.codi_peca_reposicao != null && p.codi_peca_reposicao != 0).ToList();
            // This first object carries the header fields (origin, destination, number, date,
            // document, notes). Rows after the first are new objects and get only the per-item
            // fields set in the loop.
            ItemSaidaPecaVeiculoMaquina item = new ItemSaidaPecaVeiculoMaquina();            
            item.origemLancamento = "OUTRAS SAÍDAS";
            item.nomeDestinacao = brEntrada.frota_destinacao_outra_saida.nome_destinacao_outra_saida;
            item.numeroLancamento = brEntrada.codi_outra_saida_almoxarifado;
            item.dataSaidaPeca = brEntrada.data_outra_saida_almoxarifado.Value;
            item.numeDocumento = brEntrada.nume_documento;
            item.observacaoLancamento = brEntrada.obse_outra_saida_almoxarifado;

            int numeroItem = 1;
            foreach (var itemOutrSaid in itensOutrasSaidas)
            {
                if (numeroItem > 1)
                    item = new ItemSaidaPecaVeiculoMaquina();
                item.nomeMotorista = "";
                item.nomeEntreguePor = brEntrada.nome_entregue_por;
                item.nomeRecebidoPor = brEntrada.nome_recebido_por;
                item.numeroItem = numeroItem;
                item.codigoPecaReposicao = itemOutrSaid.frota_peca_reposicao.codi_peca_reposicao.ToString();
                item.nomePecaReposicao = itemOutrSaid.frota_peca_reposicao.nome_peca_reposicao;
                if (itemOutrSaid.frota_peca_reposicao != null)
                {
                    item.codigoPecaReposicao = itemOutrSaid.frota_peca_reposicao.codi_peca_reposicao.ToString();
                    item.nomePecaReposicao = itemOutrSaid.frota_peca_reposicao.nome_peca_reposicao;
                }
                item.quantidadePeca = itemOutrSaid.qtde_peca.Value;
                item.custoUnitario = itemOutrSaid.cust_unitario.Value;
                item.custoTotal = itemOutrSaid.cust_total.Value;

                // Entregue and recebido names come from the record and are repeated on every row.
                lancamentoConsumoCombustivel.Add(item);
                numeroItem++;
            }
            relatorio.ClasseRelatorio.SetDataSource(lancamentoConsumoCombustivel);
            // The report object is built with the filled data source; what it shows depends on the
            // Report class.
            Report reportView = new Report(relatorio, true);
        }
    }
}
