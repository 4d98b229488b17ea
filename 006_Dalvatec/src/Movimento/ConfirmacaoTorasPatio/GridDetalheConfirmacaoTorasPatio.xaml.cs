/*
 * Holds the header fields and the item grid of a log confirmation, and plugs into DetalheBase
 * through the IDetalheGrid members: permission, view, field container, first field and the hooks
 * called around saving. The constructor reloads confirmations from the store, takes the view that
 * the outer detail control set, and recomputes the totals. Adding items runs a selection dialog in
 * a loop that attaches each chosen log and saves through DetalheBase. Deleting removes the item
 * from the confirmation and the context, unlinks its log and saves. Both paths rewrite the
 * header's count and volume totals and refresh the totals in the owner window's list.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using MouseKeyboardLibrary;
using Dalvatec.Cadastro.PatiosEstoques;
using Dalvatec.Utilitarios;
using Titanium.Controles;
using Titanium.Utilitarios;
using IDataErrorInfo = System.ComponentModel.IDataErrorInfo;
// ReSharper disable InconsistentNaming

namespace Dalvatec.Movimento.ConfirmacaoTorasPatio {
    /// <summary>
    /// Interaction logic for GridDetalheConfirmacaoTorasPatio.xaml
    /// </summary>
    public partial class GridDetalheConfirmacaoTorasPatio : IDetalheGrid {

        /// <summary>
        /// OrdemCor and Contexto are static and shared by every instance of this screen; opening a
        /// second detail replaces the context used by the first. The view is per instance, so each
        /// grid keeps the view set by its own constructor.
        /// </summary>
        public static int OrdemCor;
        private BindingListCollectionView View;
        public static DalvatecEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Dalvatec_Movimento_ConfirmacaoTorasPatioTL;
        public List<String> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual { get { return View; } }
        public Panel ContainerCampos { get { return camposGrid; } }
        public UIElement PrimeiroCampo { get { return dataConfirmacaoToraTextBox; } }

        public GridDetalheConfirmacaoTorasPatio(DalvatecEntidades contexto) {
            // The StoreWins refresh overwrites the loaded confirmations with database values
            // before binding, so the grid shows stored data instead of pending in-memory changes.
            contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, contexto.dalvatec_confirmacao_tora_patio);
            Contexto = contexto;
            DataContext = Contexto.dalvatec_confirmacao_tora_patio;
            
            //Cor da Grid
            OrdemCor = new Random().Next(0, 3);

            ErrosValidacao = new List<String>();

            InitializeComponent();

            // Reads the view the outer control assigned just before creating this grid;
            // atualizaTotaisConfirmacao below depends on it.
            View = DetalheConfirmacaoTorasPatio.View;
            atualizaTotaisConfirmacao();
        }

        public void InicializaNovo(Object itemPrevio) {
            // AddNew creates the entity and makes it the view's current item, which the rest of
            // this class reads through View.CurrentItem. Defaulting the date to today lets it pass
            // the date check in AntesDeGravar.
            var lista = (dalvatec_confirmacao_tora_patio)View.AddNew();
            lista.data_confirmacao_tora_patio = DateTime.Today;

            if (itemPrevio != null) {
                var item = itemPrevio as dalvatec_confirmacao_tora_patio;

                // A previous record passed in has its patio/stock preselected in the new one.
                patioEstoqueToraComboBox.SelectedValue = item.codi_patio_estoque_tora;
                
                // Focus waits until the first field becomes visible, since focusing a hidden
                // element has no effect; the handler stays attached and also runs on later
                // visibility changes.
                PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
            }
        }

        public bool AntesDeGravar() {
            // Rejects future dates, any year before 2014 and a text that is not a valid date.
            DateTime dataConfirmacao;
            // TryParse uses the current culture, so a text such as 05/03/2014 is read as day/month
            // or month/day depending on the machine.
            if (!DateTime.TryParse(dataConfirmacaoToraTextBox.Text, out dataConfirmacao) || (dataConfirmacao > DateTime.Today) || (dataConfirmacao.Year < 2014)) {
                MensagemAlerta.Exibe("Data da Confirmação RECUSADA !", CorFundo.Vermelho);
                dataConfirmacaoToraTextBox.Focus(); 
                return false;
            }

            // A null SelectedValue means no patio/stock item was chosen in the combo.
            if (patioEstoqueToraComboBox.SelectedValue == null) {
                MensagemAlerta.Exibe("Opa! Pátio/Estoque NÃO informado Corretamente !", CorFundo.Vermelho);
                patioEstoqueToraComboBox.Focus();
                return false;
            }

            return true;
        }

        public bool DepoisDeGravar(Boolean isInsercao, Object item) {
            if (isInsercao) { 
                // Regra geral de toda a Insercoes !
            }
            return true;
        }

        public bool AoCancelar() {
            return true;
        }

        public bool AoAlterarOuIncluir() {
            return true;
        }

        public void AlteracaoEncerrada() { }


        private void patioEstoqueToraPesquisaButton_Click(object sender, RoutedEventArgs e) {
            var lista = new ListaPatioEstoqueTora() { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = patioEstoqueToraComboBox, TipoComboBoxItem = typeof(PatioEstoqueToraItem) } };

            new Popup(lista, Window.GetWindow(this)).ShowDialog();

            // The combo's items are rebuilt from PatioEstoqueToraItem only while a new record is
            // being added; in edit or view mode the existing list is kept.
            if (View.IsAddingNew)
                patioEstoqueToraComboBox.ItemsSource = new PatioEstoqueToraItem().ListaItens;
        }


        #region Grid de Itens da Confirmação de Tora

        //Inserir com Ctrl+Insert / Excluir com Ctrl+Del
        private void gridListaItensConfirmacaoTora_PreviewKeyDown(object sender, KeyEventArgs e) {
            
            // Aciona a inclusão de um Item na grid de confirmação de Tora
            if (e.Key == Key.Insert && itensCargaButton.Visibility == Visibility.Visible) {
                // Insert and Delete act only while itensCargaButton is visible. Setting Handled
                // keeps the DataGrid from acting on the key itself, so deletion always goes
                // through the checks in excluirItemButton_Click.
                e.Handled = true;
                incluirItemButton_OnClick(sender, null);
            }
            // Aciona a exclusão de um Item na grid de confirmação de Tora
            else if (e.Key == Key.Delete && itensCargaButton.Visibility == Visibility.Visible) {
                e.Handled = true;
                excluirItemButton_Click(null, null);
            }

            // Botão Escape, Cancela ou direciona Foco para o primeiro Campo
            if (e.Key == Key.Escape) {
                e.Handled = true;
                var celula = ListaEditavel.CelulaSelecionada(gridListaItensConfirmacaoTora);
                // Escape first cancels a cell that is being edited; a second Escape sends focus to
                // the date field.
                if ((celula != null) && (celula.IsEditing)) gridListaItensConfirmacaoTora.CancelEdit();
                else dataConfirmacaoToraTextBox.Focus();
                gridListaItensConfirmacaoTora.SelectedCells.Clear();
            }

            // Botão Page Up, na primeira linha, Direciona Foco para o Campo anterior
            else if (e.Key == Key.Prior) {
                // On the first row, the grid itself is focused before MoveFocus(Previous), so
                // traversal starts from the grid rather than from a cell and lands on the control
                // before it.
                if (ListaEditavel.LinhaSelecionada(gridListaItensConfirmacaoTora) == 0) {
                    e.Handled = true;
                    gridListaItensConfirmacaoTora.Focus();
                    gridListaItensConfirmacaoTora.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                    gridListaItensConfirmacaoTora.SelectedCells.Clear();
                }
            }

            // Botão Enter, Se Ultima linha, sai da Lista de Toras
            else if (e.Key == Key.Return) {
                // On the last row, End and Tab are simulated as real key presses to move focus out
                // of the grid.
                if (ListaEditavel.LinhaSelecionada(gridListaItensConfirmacaoTora) == ListaEditavel.UltimaLinha(gridListaItensConfirmacaoTora)) {
                    e.Handled = true;
                    gridListaItensConfirmacaoTora.SelectedCells.Clear();
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.End);
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                }
            }
        }

        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e) {
            // The enclosing DetalheBase's validation must pass before any item can be attached to
            // the header.
            var regras = TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade();

            if (!regras) return; 

            dalvatec_confirmacao_tora_patio confirmacaoAtual = View.CurrentItem as dalvatec_confirmacao_tora_patio;
            var toraConfirmacaos = (View.CurrentItem as dalvatec_confirmacao_tora_patio).dalvatec_confirmacao_tora_patio_item.ToList();

            // The dialog receives the current items, the header and the shared context.
            var selecaoTora = new SelecaoToraConfirmacao(Window.GetWindow(this), toraConfirmacaos, confirmacaoAtual, Contexto);

            //Desencadeia a Inserção de itens de Confirmação até Cancelar
            selecaoTora.SelecaoSucesso += (o, eventArgs) => {

                // A selection without a log adds nothing, but the loop below still reopens the
                // dialog.
                if (selecaoTora.ItemConfirmacaoTora.dalvatec_cadastro_tora != null) {
                
                    (View.CurrentItem as dalvatec_confirmacao_tora_patio).dalvatec_confirmacao_tora_patio_item.Add(selecaoTora.ItemConfirmacaoTora);

                    // GravaRegistro(true) persists the header with its new item; the delete path
                    // passes true as well.
                    TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);

                    // The link back to this confirmation's key is set here only when the first
                    // item is attached.
                    if ((View.CurrentItem as dalvatec_confirmacao_tora_patio).dalvatec_confirmacao_tora_patio_item.Count() == 1) {
                        (View.CurrentItem as dalvatec_confirmacao_tora_patio).dalvatec_confirmacao_tora_patio_item.First().dalvatec_cadastro_tora.codi_confirmacao_tora_patio = confirmacaoAtual.codi_confirmacao_tora_patio;
                        Contexto.SaveChanges();
                    }
                }

                // Each success reopens the dialog through this method, so one user session nests
                // several calls. The chain ends when a dialog closes without SelecaoSucesso, and
                // each nested call then runs its own totals, save and button steps as it returns.
                incluirItemButton_OnClick(null, null);
            };

            selecaoTora.ShowDialog();

            // Runs after the dialog closes, so the header totals written here reach the database
            // with the SaveChanges that follows.
            atualizaTotaisConfirmacao();

            Contexto.SaveChanges();

            //Atualizar os Totais na Lista
            TreeHelper.FindChildren<ListaConfirmacaoTorasPatio>(Window.GetWindow(this).Owner).First().atualizaTotaisFiltro();

            // Hiding save and showing and focusing alterar leaves the frame in its saved,
            // non-editing button state.
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Hidden;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Visible;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Focus();
        }

        private void gridListaItensConfirmacaoTora_LoadingRow(object sender, DataGridRowEventArgs e) {
            // GetIndex is zero-based, so the first row is labelled 1.
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        private void itensCargaButton_Click(object sender, RoutedEventArgs e) {
            // With no items and the save button visible, the button starts the add loop; with
            // items, it moves focus into the grid; with no items and save hidden, it does nothing.
            if ((gridListaItensConfirmacaoTora.Items.Count < 1) && (TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility == Visibility.Visible))
                incluirItemButton_OnClick(null, null);
            else if (gridListaItensConfirmacaoTora.Items.Count > 0) {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                gridListaItensConfirmacaoTora.Focus();
            }
        }



        private void gridListaItensConfirmacaoTora_GotFocus(object sender, RoutedEventArgs e) {
            if (ListaEditavel.CelulaSelecionada(gridListaItensConfirmacaoTora) != null) 
                ListaEditavel.CelulaSelecionada(gridListaItensConfirmacaoTora).IsSelected = true;
            
            if ((gridListaItensConfirmacaoTora.SelectedCells.Any())
                && (gridListaItensConfirmacaoTora.CurrentCell.Item as dalvatec_confirmacao_tora_patio_item != null)) {
                
                    if (ListaEditavel.LinhaSelecionada(gridListaItensConfirmacaoTora) == 0) 
                        ListaEditavel.CelulaSelecionada(gridListaItensConfirmacaoTora).ToolTip = "Pressione PgUp se quiser sair da Lista de Toras...";

                    // The hints match the PgUp and Enter handling in the key handler. In a grid
                    // with one row, both checks hold and the Enter text wins because it is
                    // assigned last.
                    if (ListaEditavel.LinhaSelecionada(gridListaItensConfirmacaoTora) == ListaEditavel.UltimaLinha(gridListaItensConfirmacaoTora))
                        ListaEditavel.CelulaSelecionada(gridListaItensConfirmacaoTora).ToolTip = "Pressione ENTER se quiser sair da Lista de Toras...";
            }
        }

        private void excluirItemButton_Click(object sender, RoutedEventArgs e) {
            if (!gridListaItensConfirmacaoTora.SelectedCells.Any()) {
                MensagemAlerta.Exibe("Para EXCLUIR é necessário SELECIONAR uma Tora.", CorFundo.Amarelo);
                return;
            }
            // Only real item rows go on; the new-row placeholder or any other object returns
            // silently.
            if (gridListaItensConfirmacaoTora.CurrentCell.Item as dalvatec_confirmacao_tora_patio_item == null) return;
            
            var codigoTora = 0;
            
            dalvatec_cadastro_tora toraAtualizar = new dalvatec_cadastro_tora();
            if ((gridListaItensConfirmacaoTora.CurrentCell.Item as dalvatec_confirmacao_tora_patio_item).dalvatec_cadastro_tora != null) {
                codigoTora = (gridListaItensConfirmacaoTora.CurrentCell.Item as dalvatec_confirmacao_tora_patio_item).dalvatec_cadastro_tora.codi_tora;
            }
            // When the item has no log, codigoTora stays 0. If no stored log has key 0,
            // toraAtualizar stays the blank new instance, whose stat_tora is not "P", so the
            // message below is shown.
            if (Contexto.dalvatec_cadastro_tora.Any(p => p.codi_tora == codigoTora)) toraAtualizar = Contexto.dalvatec_cadastro_tora.First(p => p.codi_tora == codigoTora);

            // Only a log whose status is "P" can be removed; the message calls that state 'in the
            // patio'.
            if ((toraAtualizar != null) && (toraAtualizar.stat_tora != "P")) {
                MensagemAlerta.Exibe("A tora NÃO pode ser excluída porque NÃO ESTÁ 'no Pátio'", CorFundo.Amarelo);
            } else {
                
                if (MessageBox.Show("Confirma a exclusão da Tora Nº " + toraAtualizar.nume_tora + " ?", "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.Yes) {
                    
                    // The selected item and its key are read before removal, since CurrentCell
                    // moves once the item leaves the collection.
                    var itemSelecionado = gridListaItensConfirmacaoTora.CurrentCell.Item as dalvatec_confirmacao_tora_patio_item;
                    var codigoConfirmacaoItem = itemSelecionado.codi_confirmacao_tora_patio_item;

                    (View.CurrentItem as dalvatec_confirmacao_tora_patio).dalvatec_confirmacao_tora_patio_item.Remove(itemSelecionado);
                    // Remove only breaks the item's link to the confirmation. The item is then
                    // fetched from the context by its saved key, and DeleteObject marks it for
                    // deletion.
                    var itemConfirmacaoToraPatio = Contexto.dalvatec_confirmacao_tora_patio_item.First(p => p.codi_confirmacao_tora_patio_item == codigoConfirmacaoItem);

                    Contexto.dalvatec_confirmacao_tora_patio_item.DeleteObject(itemConfirmacaoToraPatio);
                    // Clearing codi_confirmacao_tora_patio unlinks the log from this confirmation.
                    if (toraAtualizar != null) toraAtualizar.codi_confirmacao_tora_patio = null;
                    // Totals are recomputed before GravaRegistro, so the saved header carries the
                    // reduced count and volumes.
                    atualizaTotaisConfirmacao();

                    try {
                        TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                    } catch (Exception ex) {
                        MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);
                    }

                    try {
                        Contexto.SaveChanges();
                        TreeHelper.FindChildren<ListaConfirmacaoTorasPatio>(Window.GetWindow(this).Owner).First().atualizaTotaisFiltro();
                        // After the save, the items are reloaded from the database with StoreWins.
                        Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.dalvatec_confirmacao_tora_patio_item);
                    } catch (Exception ex) {
                        MessageBox.Show("Erro no SaveChanges exclusão do Item:" + ex.Message);
                    }
                }
                // Focus returns to the grid whether or not the user confirmed the deletion.
                gridListaItensConfirmacaoTora.Focus();
            }
        }

        void atualizaTotaisConfirmacao() {
            // With no current confirmation, for example an empty view, neither the header nor the
            // text boxes are touched.
            if (View.CurrentItem as dalvatec_confirmacao_tora_patio == null) return;

            dalvatec_confirmacao_tora_patio venv = View.CurrentItem as dalvatec_confirmacao_tora_patio;

            var quantidadeItens = venv.dalvatec_confirmacao_tora_patio_item.Count();
            // Volumes are summed from each item's log; a confirmation without items gets a count
            // of 0.
            var metrCubAriItens = venv.dalvatec_confirmacao_tora_patio_item.Sum(p => p.dalvatec_cadastro_tora.metr_cubico_aritmetico);
            var metrCubGeoItens = venv.dalvatec_confirmacao_tora_patio_item.Sum(p => p.dalvatec_cadastro_tora.metr_cubico_geometrico);

            venv.qtde_tora_confirmacao = quantidadeItens;
            venv.metr_cubico_aritmetico_confirmacao = metrCubAriItens;
            venv.metr_cubico_geometrico_confirmacao = metrCubGeoItens;

            // n0 shows the count with group separators and no decimals, so 1234 becomes 1,234 in
            // an en-US culture. n4 gives the volumes four decimals, so 12.5 becomes 12.5000.
            totalToraTextBox.Text = $"{quantidadeItens:n0}";
            totalMCubAritTextBox.Text = $"{metrCubAriItens:n4}";
            totalMCubGeomTextBox.Text = $"{metrCubGeoItens:n4}";
        }

        #endregion


    }
}
