/*
 * Edits one outflow record of pesticides and fertilizers and its item lines, keeping stock in step
 * through GerenciadorEstoqueDefensivoFertilizante as the host DetalheBase drives the IDetalheGrid
 * hooks. Stock is withdrawn with negative quantity and cost and returned with positive ones, each
 * time an item is added, edited or deleted, and again when a saved record's date changes. The
 * static ItemAlterado holds the record's date as last saved; the item handlers compare it with the
 * date on screen and refuse changes while the two differ. Each item change recalculates the record
 * total and saves at once through the parent DetalheBase.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Frota.Cadastro.DestinacaoOutrasSaidas;
using Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina.Relatorios;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

#endregion

namespace Frota.Movimento.DefensivoFertilizante.SaidaDefensivoFertilizante
{
    public partial class GridDetalheSaidaDefensivoFertilizante : IDetalheGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Entity context shared with the host; all stock updates and saves go through it.
        /// </summary>
        public FrotaEntidades Contexto;
        /// <summary>
        /// Static, so one snapshot is shared by every instance of this grid; it holds only the
        /// saved data_saida, taken from the context by key in AoAlterarOuIncluir and
        /// DepoisDeGravar.
        /// </summary>
        public static frota_saida_defensivo_fertilizante ItemAlterado;

        public Enum PermissaoTela
        {
            get { return Permissoes.Frota_Movimento_Saida_Defensivo_FertilizanteTL; }
        }

        /// <summary>
        /// Starts empty in the constructor and is not filled by the code here.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// Default view over the context's outflow set; its CurrentItem is the record every handler
        /// reads and changes.
        /// </summary>
        private BindingListCollectionView View;

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return dataSaidaTextBox; }
        }

        /// <summary>
        /// DataContext is set before InitializeComponent so the XAML bindings resolve against the
        /// entity set, and the view is fetched from that same DataContext afterwards.
        /// </summary>
        public GridDetalheSaidaDefensivoFertilizante(FrotaEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.frota_saida_defensivo_fertilizante;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(DataContext);
        }

        #region IDetalheGrid Members

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew makes the new entity the view's current item, which the later handlers rely
            // on.
            var novo = (frota_saida_defensivo_fertilizante) View.AddNew();
            novo.data_saida = DateTime.Today;
            novo.valo_saida = 0;
            novo.codi_saida_defensivo_fertilizante = 0;
            // Shows the next number as the highest stored code plus one; with no rows
            // DefaultIfEmpty yields 0 and the label shows 1. The key itself stays 0 here.
            numeroLancamentoLabel.Content = Contexto.frota_saida_defensivo_fertilizante.Select(p => p.codi_saida_defensivo_fertilizante).DefaultIfEmpty().Max() + 1;
        }

        public bool AntesDeGravar()
        {
            // If the current year is Y, a date in year Y-2 or earlier is refused, as is any date
            // after today; dates in year Y-1 pass.
            if (Convert.ToDateTime((View.CurrentItem as frota_saida_defensivo_fertilizante).data_saida).Year <= DateTime.Today.Year - 2 ||
                (View.CurrentItem as frota_saida_defensivo_fertilizante).data_saida > DateTime.Today)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data da Saída RECUSADA !", CorFundo.Red);
                dataSaidaTextBox.Focus();
                return false;
            }

            var itemAtual = View.CurrentItem as frota_saida_defensivo_fertilizante;
            // Only a saved record whose date differs from the snapshot moves stock; a new record
            // has no stock to move yet.
            if (!View.IsAddingNew && itemAtual.data_saida != ItemAlterado.data_saida)
            {
                foreach (var item in itemAtual.frota_saida_defensivo_fertilizante_item.ToList())
                {
                    // Returns each item's quantity and cost to stock on the old date (positive
                    // amounts), saving after each item.
                    GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(Contexto, (short) item.codi_defensivo_fertilizante, ItemAlterado.data_saida.Value, item.qtde_saida.Value, item.cust_total.Value, "OUTRASAIDA");
                    Contexto.SaveChanges();
                }

                foreach (var item in itemAtual.frota_saida_defensivo_fertilizante_item.ToList())
                {
                    // Withdraws the same amounts on the new date (negative amounts), so each
                    // item's stock movement ends up on the new date.
                    GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(Contexto, (short) item.codi_defensivo_fertilizante, itemAtual.data_saida.Value, -item.qtde_saida.Value, -item.cust_total.Value, "OUTRASAIDA");
                }
            }

            return true;
        }

        /// <summary>
        /// Refreshes the snapshot from the context after a save, so the item handlers compare
        /// against the date now stored.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            ItemAlterado = new frota_saida_defensivo_fertilizante();
            if (View.CurrentItem != null)
            {
                var codigoItemAtual = (View.CurrentItem as frota_saida_defensivo_fertilizante).codi_saida_defensivo_fertilizante;
                var itemAtual = Contexto.frota_saida_defensivo_fertilizante.First(p => p.codi_saida_defensivo_fertilizante == codigoItemAtual);
                ItemAlterado.data_saida = itemAtual.data_saida;
            }

            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            // A non-empty message from the stock reprocessing check refuses to start editing.
            var msgAlerta = GerenciadorTarefas.ReprocessamentoEstoqueAlmoxarifado();
            if (msgAlerta != "")
            {
                MensagemAlerta.Exibe(msgAlerta, CorFundo.Vermelho);
                return false;
            }
            // Takes the snapshot of the stored date when editing starts; AntesDeGravar and the
            // item handlers use it to tell whether the date was changed.
            ItemAlterado = new frota_saida_defensivo_fertilizante();
            if (View.CurrentItem != null)
            {
                var codigoItemAtual = (View.CurrentItem as frota_saida_defensivo_fertilizante).codi_saida_defensivo_fertilizante;
                var itemAtual = Contexto.frota_saida_defensivo_fertilizante.First(p => p.codi_saida_defensivo_fertilizante == codigoItemAtual);
                ItemAlterado.data_saida = itemAtual.data_saida;
            }

            return true;
        }

        public void AlteracaoEncerrada()
        {
        }
        #endregion

        /// <summary>
        /// The total is the sum of the items' cust_total; Sum skips null values and gives 0 when
        /// there are no items.
        /// </summary>
        public void AtualizaTotaisSaidaDefensivoFertilizante()
        {
            var argumentoQuery = View.CurrentItem as frota_saida_defensivo_fertilizante;
            argumentoQuery.valo_saida = argumentoQuery.frota_saida_defensivo_fertilizante_item.Sum(p => p.cust_total);
        }

        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var argumentoQuery = View.CurrentItem as frota_saida_defensivo_fertilizante;
            // Deletion needs a selected cell; the item is taken from the first selected cell's
            // row.
            if (!itensSaidaDefensivoFertilizanteDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é Necessario Selecionar um Item da Lista.", CorFundo.Red);
            }
            else if (ItemAlterado != null && argumentoQuery.data_saida != ItemAlterado.data_saida)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Manutenção NÃO é permitido EXCLUIR ITENS.", CorFundo.Red);
            }
            else
            {
                var item = itensSaidaDefensivoFertilizanteDataGrid.SelectedCells.First().Item as frota_saida_defensivo_fertilizante_item;
                if (!MensagemAlerta.ConfirmaExclusao("a Saída selecionada "))
                    return;

                // These flags record how far the deletion got, so the recovery below undoes only
                // the steps that actually ran.
                var estoqueAtualizado = false;
                var itemExcluido = false;
                var gravado = false;
                // DeleteObject clears the item's foreign keys, so the product is kept for the undo.
                var codigoDefensivoFertilizante = item.codi_defensivo_fertilizante;
                try
                {
                    // Returns the item's quantity and cost to stock on the record's date before
                    // the item is removed.
                    GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(Contexto, (short) item.codi_defensivo_fertilizante, argumentoQuery.data_saida.Value, item.qtde_saida.Value, item.cust_total.Value,
                        "OUTRASAIDA");
                    estoqueAtualizado = true;
                    Contexto.frota_saida_defensivo_fertilizante_item.DeleteObject(item);
                    itemExcluido = true;
                    AtualizaTotaisSaidaDefensivoFertilizante();
                    // The save result decides between keeping the deletion and undoing it.
                    gravado = this.TryFindParent<DetalheBase>().GravaRegistro(true);
                }
                catch (Exception erro)
                {
                    MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + erro.Message);
                }

                // A failed save (GravaRegistro shows its own message) or an error puts the item
                // and its stock back, so nothing of the deletion stays pending in the context.
                if (!gravado)
                {
                    if (itemExcluido)
                    {
                        // Detaching and adding back to the parent's collection restores the item,
                        // and AcceptChanges leaves it Unchanged so it is not saved as a new row.
                        Contexto.Detach(item);
                        item.codi_defensivo_fertilizante = codigoDefensivoFertilizante;
                        argumentoQuery.frota_saida_defensivo_fertilizante_item.Add(item);
                        Contexto.ObjectStateManager.GetObjectStateEntry(item).AcceptChanges();
                    }
                    if (estoqueAtualizado)
                        GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(Contexto, (short) codigoDefensivoFertilizante, argumentoQuery.data_saida.Value, -item.qtde_saida.Value, -item.cust_total.Value,
                            "OUTRASAIDA");
                    AtualizaTotaisSaidaDefensivoFertilizante();
                    return;
                }

                // Shown only when the deletion was saved.
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void itensSaidaDefensivoFertilizanteDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Delete is always marked handled, so the grid never removes rows itself; the item is
            // deleted only when the selected cell is not being edited.
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (!itensSaidaDefensivoFertilizanteDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Host validation must pass before the item dialog opens; a failure sends focus to the
            // date.
            var valido = this.TryFindParent<DetalheBase>().VerificaValidade();
            if (!valido)
            {
                dataSaidaTextBox.Focus();
            }
            else if (destinacaoOutrasSaidasComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário informar a Destinação da Saída do Almoxarifado.", CorFundo.Red);
                destinacaoOutrasSaidasComboBox.Focus();
            }
            else
            {
                var itemAtual = View.CurrentItem as frota_saida_defensivo_fertilizante;
                if (itemAtual.data_saida > DateTime.Today)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data NÃO PODE ser FUTURA.", CorFundo.Red);
                    dataSaidaTextBox.Focus();
                }
                else
                {
                    // For a new record the snapshot takes the date on screen, so the date-change
                    // check below passes.
                    if (View.IsAddingNew)
                    {
                        ItemAlterado.data_saida = itemAtual.data_saida;
                    }

                    if (ItemAlterado != null && itemAtual.data_saida != ItemAlterado.data_saida)
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Saída NÃO é permitido INCLUIR ITENS.", CorFundo.Red);
                    }
                    else
                    {
                        // The dialog receives the current record, and SelecaoSucesso runs only
                        // when a selection is confirmed.
                        var selecao = new SelecaoItemSaidaDefensivoFertilizante(itemAtual)
                        {
                            Owner = Window.GetWindow(this)
                        };
                        selecao.SelecaoSucesso += (o, args) =>
                        {
                            // An item with the same product and same unit cost is merged; for
                            // example 5 units totalling 50 plus a selection of 3 totalling 30
                            // become 8 units totalling 80.
                            var itemExistente = (View.CurrentItem as frota_saida_defensivo_fertilizante).frota_saida_defensivo_fertilizante_item.FirstOrDefault(p => p.codi_defensivo_fertilizante == selecao.ItemAtual.codi_defensivo_fertilizante && p.cust_unitario == selecao.ItemAtual.cust_unitario);
                            if (itemExistente != null)
                            {
                                itemExistente.qtde_saida = itemExistente.qtde_saida + selecao.ItemAtual.qtde_saida;
                                itemExistente.cust_total = itemExistente.cust_total + selecao.ItemAtual.cust_total;
                            }
                            else
                                (View.CurrentItem as frota_saida_defensivo_fertilizante).frota_saida_defensivo_fertilizante_item.Add(selecao.ItemAtual);

                            // Only the newly selected quantity and cost are withdrawn, whether the
                            // line was merged or added.
                            GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(Contexto, (short) selecao.ItemAtual.codi_defensivo_fertilizante, itemAtual.data_saida.Value, -selecao.ItemAtual.qtde_saida.Value,
                                -selecao.ItemAtual.cust_total.Value, "OUTRASAIDA");

                            AtualizaTotaisSaidaDefensivoFertilizante();
                            // The record is saved right after each addition, so the stock
                            // withdrawal and the new line are stored together.
                            this.TryFindParent<DetalheBase>().GravaRegistro(true);
                        };
                        selecao.ShowDialog();
                    }
                }
            }
        }

        private void itensSaidaDefensivoFertilizanteDataGrid_OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // The edited column is chosen by its header text, so the case labels below must match
            // the headers exactly.
            var nomeColunaEdicao = e.Column.Header.ToString();
            var argumentoQuery = itensSaidaDefensivoFertilizanteDataGrid.SelectedCells.First().Item as frota_saida_defensivo_fertilizante_item;

            if (argumentoQuery == null)
                return;

            var codigoPecaReposicao = argumentoQuery.codi_defensivo_fertilizante;
            var itemAtual = View.CurrentItem as frota_saida_defensivo_fertilizante;
            // Item edits are refused while the date differs from the saved snapshot; the edit is
            // cancelled and a simulated Escape leaves edit mode.
            if (itemAtual.data_saida != ItemAlterado.data_saida)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Saída NÃO é permitido EDITAR itens.", CorFundo.Red);
                e.Cancel = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                return;
            }

            var tmp = 0M;
            // Text that does not parse as a decimal cancels the edit and leaves the values
            // unchanged.
            if (!decimal.TryParse((e.EditingElement as System.Windows.Controls.TextBox).Text, out tmp))
            {
                e.Cancel = true;
                return;
            }

            var quantAnterior = 0M;

            // se foi EDITANDO quantidade ou custo unitário ou total, exige que valor seja > 0
            if (tmp < 0 || nomeColunaEdicao == "Quantidade" && tmp <= 0 || nomeColunaEdicao == "Valor Unitário" && tmp <= 0 || nomeColunaEdicao == "Valor Total" && tmp <= 0)
            {
                e.Cancel = true;
                return;
            }

            // Values before the edit, kept to work out how much stock moves.
            var quantOriginal = argumentoQuery.qtde_saida.Value;
            var quantAtual = argumentoQuery.qtde_saida.Value;
            var custoAnterior = argumentoQuery.cust_total.Value;
            var custoAtual = argumentoQuery.cust_total.Value;

            switch (nomeColunaEdicao)
            {
                case "Quantidade":
                    // A new quantity keeps the unit cost and recalculates the total; for example 4
                    // units at 12.5 give 50.
                    argumentoQuery.qtde_saida = quantAtual = tmp;
                    argumentoQuery.cust_total = argumentoQuery.cust_unitario * quantAtual;
                    custoAtual = (decimal) argumentoQuery.cust_total;
                    break;

                case "Valor Unitário":
                    if (tmp > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // The new unit cost (held in quantAnterior) multiplies the current quantity to
                    // give the new total.
                    argumentoQuery.cust_unitario = quantAnterior = tmp;
                    argumentoQuery.cust_total = quantAnterior * argumentoQuery.qtde_saida;
                    custoAtual = (decimal) argumentoQuery.cust_total;
                    break;

                case "Valor Total":
                    // The unit cost is derived from the new total; for example 150 over 3 units
                    // gives 50, and a result above 100000 cancels the edit.
                    var valorUnitario = tmp / argumentoQuery.qtde_saida;
                    if (valorUnitario > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    argumentoQuery.cust_total = tmp;
                    custoAtual = (decimal) argumentoQuery.cust_total;
                    argumentoQuery.cust_unitario = tmp / argumentoQuery.qtde_saida;
                    break;
            }
            // Stock moves by the difference, old minus new; for example quantity 10 to 12 with
            // cost 100 to 120 passes -2 and -20, withdrawing 2 more units and 20 more cost.
            if (quantOriginal != quantAtual || custoAnterior != custoAtual)
            {
                GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(Contexto, (short) codigoPecaReposicao, itemAtual.data_saida.Value,
                    quantOriginal - quantAtual, custoAnterior - custoAtual, "OUTRASAIDA");
            }

            AtualizaTotaisSaidaDefensivoFertilizante();
            // Each accepted edit is saved at once, with the stock change and the new total.
            this.TryFindParent<DetalheBase>().GravaRegistro(true);
        }

        private void destinacaoOutraSaidaButton_Click(object sender, RoutedEventArgs e)
        {
            // The date is read once here and used by the filter below to list only destinations
            // active on that date.
            var dataLancamento = (View.CurrentItem as frota_saida_defensivo_fertilizante).data_saida;
            
            var lista = new ListaDestinacaoOutrasSaidas
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = destinacaoOutrasSaidasComboBox,
                    TipoComboBoxItem = typeof (DestinacaoOutrasSaidasItem),
                    FiltroComboBoxItem = p => ((p as frota_destinacao_outra_saida).data_inicio_atividade <= dataLancamento && (!GerenciadorObjetos.EstaNullOuMinValue((p as frota_destinacao_outra_saida).data_final_atividade) ? (p as frota_destinacao_outra_saida).data_final_atividade >= dataLancamento : true))
                }
            };
            // The popup writes the chosen destination into destinacaoOutrasSaidasComboBox through
            // ComboBoxRetornoPesquisa.
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        private void GridDetalheSaidaDefensivoFertilizante_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (!View.IsAddingNew)
            {
            }
        }

        private void GridDetalheSaidaDefensivoFertilizante_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Insert anywhere in the grid runs the same path as the include button, with the same
            // checks.
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }

        private void incluirItemButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Return on the include button simulates Return while a new record is being added
                // and Tab otherwise.
                if (View.IsAddingNew)
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                else
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
        }

        private void controleButton_OnClick(object sender, RoutedEventArgs e)
        {
            var manutencaoAlmoxarifadoAtual = View.CurrentItem as frota_saida_defensivo_fertilizante;
            // Builds a local data source for the ControleSaidaAlmoxarifado report from the current
            // record's items.
            var rel = new RelatorioBase
                ("Controle de Saídas de Defensivos e Fertilizantes", "", new ControleSaidaAlmoxarifado())
                {
                    FonteDeDadosLocal = true
            };

            var itensParaGeracao = new List<ItemSaidaPecaVeiculoMaquina>();
            // Items with a null or zero product code are left out of the report.
            var itensValidos = manutencaoAlmoxarifadoAtual.frota_saida_defensivo_fertilizante_item.Where(p => p.codi_defensivo_fertilizante != null && p.codi_defensivo_fertilizante != 0).ToList();
            
            // Header fields are set only on the first row object; rows for the second item on are
            // new objects without them.
            var item = new ItemSaidaPecaVeiculoMaquina();

            item.origemLancamento = "SAÍDAS";
            item.numeroLancamento = manutencaoAlmoxarifadoAtual.codi_saida_defensivo_fertilizante;
            item.dataSaidaPeca = manutencaoAlmoxarifadoAtual.data_saida.Value;
            item.numeDocumento = manutencaoAlmoxarifadoAtual.nume_documento;
            item.observacaoLancamento = manutencaoAlmoxarifadoAtual.obse_saida;
            // Report items are numbered from 1 in collection order, counting only the included
            // items.
            var numeroItem = 1;
            foreach (var itemManutencao in itensValidos)
            {
                if (numeroItem > 1)
                    item = new ItemSaidaPecaVeiculoMaquina();
                item.nomeMotorista = "";

                item.numeroItem = numeroItem;
                item.codigoPecaReposicao = itemManutencao.frota_defensivo_fertilizante.codi_defensivo_fertilizante.ToString();
                item.nomePecaReposicao = itemManutencao.frota_defensivo_fertilizante.nome_defensivo_fertilizante;
                if (itemManutencao.frota_defensivo_fertilizante != null)
                {
                    item.codigoPecaReposicao = itemManutencao.frota_defensivo_fertilizante.codi_defensivo_fertilizante.ToString();
                    item.nomePecaReposicao = itemManutencao.frota_defensivo_fertilizante.nome_defensivo_fertilizante;
                }

                item.quantidadePeca = itemManutencao.qtde_saida.Value;
                item.custoUnitario = itemManutencao.cust_unitario.Value;
                item.custoTotal = itemManutencao.cust_total.Value;

                itensParaGeracao.Add(item);
                numeroItem++;
            }

            // The rows are handed to the report class and the report is shown through Report.
            rel.ClasseRelatorio.SetDataSource(itensParaGeracao);
            new Report(rel, true);
        }
    }
}
