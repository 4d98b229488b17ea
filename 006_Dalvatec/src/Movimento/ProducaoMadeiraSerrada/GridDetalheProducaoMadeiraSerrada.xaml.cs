/*
 * Drives a WPF detail screen for one sawn-wood production record: a header (date, sawmill, shift,
 * stock yard) and a grid of produced pieces whose counts and cubic metres are summed into the
 * header totals. The parent DetalheBase found up the visual tree does the validation, saving and
 * Gravar/Alterar button switching, while this control runs the item dialogs, keyboard shortcuts
 * and totals. Adding or editing a piece goes through a SelecaoMadeiraSerradaProducao dialog, saves
 * through the parent and then recomputes totals from the item collection. Every instance shares
 * the static Contexto, which the newest constructor sets, and works on the current item of its own
 * View.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using MouseKeyboardLibrary;
using Dalvatec.Cadastro.PatiosEstoques;
using Dalvatec.Cadastro.SerrariasProducao;
using Dalvatec.Cadastro.TurnosProducao;
using Dalvatec.Movimento.ProducaoMadeiraSerrada.Relatorios;
using Dalvatec.Utilitarios;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.ProducaoMadeiraSerrada
{
    public partial class GridDetalheProducaoMadeiraSerrada : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela => Permissoes.Dalvatec_Movimento_Producao_Madeira_SerradaTL;
        /// <summary>
        /// Set to 0, 1 or 2 at random in each constructor; being static, the newest instance's
        /// value is the one all instances see.
        /// </summary>
        public static int              OrdemCor;
        /// <summary>
        /// Created empty in the constructor; nothing in this control adds to it.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// Per instance, so each screen keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Static, so opening another instance replaces the context every open instance uses for
        /// adding, deleting and saving items.
        /// </summary>
        public static DalvatecEntidades Contexto;

        /// <summary>
        /// Exposes the view taken from DetalheProducaoMadeiraSerrada.View at construction; later
        /// changes to that member do not reach this instance.
        /// </summary>
        public BindingListCollectionView ViewAtual => View;

        public Panel    ContainerCampos => camposGrid;
        public UIElement    PrimeiroCampo => dataProducaoMadeiraSerradaTextBox;

        public GridDetalheProducaoMadeiraSerrada(DalvatecEntidades contexto)
        {
            // The context is assigned before DataContext and the controls are built, because the
            // bindings read the production set from it.
            Contexto = contexto;

            DataContext = Contexto.dalvatec_producao_madeira_serrada;

            OrdemCor = new Random().Next(0, 3);
            ErrosValidacao = new List<string>();
            InitializeComponent();

            View = DetalheProducaoMadeiraSerrada.View;
        }

        private void GridDetalheProducaoMadeiraSerrada_Loaded(object sender, RoutedEventArgs e)
        {
            // Scrolls to the last row only when there are more than 17 rows; with 20 rows it
            // brings row index 19 into view, while 17 or fewer are left as they are.
            if (itensProducaoMadeiraSerradaDataGrid != null && itensProducaoMadeiraSerradaDataGrid.Items.Count > 17)
            {
                itensProducaoMadeiraSerradaDataGrid.ScrollIntoView(itensProducaoMadeiraSerradaDataGrid.Items.GetItemAt(itensProducaoMadeiraSerradaDataGrid.Items.Count - 1));
                itensProducaoMadeiraSerradaDataGrid.UpdateLayout();
            }
        }

        /// <summary>
        /// Adds a new production record through the view, dated today, and fills the header combos
        /// from the previous record or from their first entries.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var item = (dalvatec_producao_madeira_serrada)View.AddNew();
            item.data_producao_madeira_serrada = DateTime.Today;

            if (itemPrevio != null)
            {
                var aux = itemPrevio as dalvatec_producao_madeira_serrada;
                // Only the sawmill carries over from the previous record; shift and stock yard
                // keep whatever the combos already hold.
                serrariaProducaoComboBox.SelectedValue = aux.codi_serraria_producao;
            }
            else
            {
                serrariaProducaoComboBox.SelectedIndex = 0;
                turnoComboBox.SelectedIndex = 0;
                patioEstoqueComboBox.SelectedIndex = 0;
            }

            // The handler is attached on each call and focuses the first field whenever its
            // visibility changes.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        public bool AntesDeGravar()
        {
            // Dates in the future or before 2014 are rejected, as is text that is not a date.
            DateTime dataProducao;
            if (!DateTime.TryParse(dataProducaoMadeiraSerradaTextBox.Text, out dataProducao) ||
                dataProducao > DateTime.Today || dataProducao.Year < 2014)
            {
                MensagemAlerta.Exibe("Data da Produção RECUSADA !", CorFundo.Vermelha);
                dataProducaoMadeiraSerradaTextBox.Focus();

                return false;
            }

            // Only the sawmill is required here; shift and stock yard are not checked before
            // saving.
            if (serrariaProducaoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe("Opa! Serraria NÃO informada Corretamente !", CorFundo.Vermelha);
                serrariaProducaoComboBox.Focus();

                return false;
            }

            return true;
        }

        /// <summary>
        /// These hooks return true without acting, so they never stop a save, cancel or edit that
        /// the caller runs.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, Object item)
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

        private void serrariaProducaoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            new Popup(new ListaSerrariasProducao {ListaBaseTela = {AbertaComoPopup = true, ComboBoxRetornoPesquisa = serrariaProducaoComboBox, TipoComboBoxItem = typeof(SerrariaProducaoItem)}}, Window.GetWindow(this)).ShowDialog();
            // Reloads the sawmill list from a new SerrariaProducaoItem only while a new record is
            // being added; in edit mode the combo keeps its items.
            if (View.IsAddingNew)
                serrariaProducaoComboBox.ItemsSource = new SerrariaProducaoItem().ListaItens;
        }

        /// <summary>
        /// Setting Handled keeps the grid from also running its own handling of the same key, such
        /// as deleting a row or moving down on Enter.
        /// </summary>
        private void itensProducaoMadeiraSerradaDataGrid_PreviewKeyDown(object sender, KeyEventArgs e) // Adição e Exclusão de Itens do Grid
        {
            if (e.Key == Key.Insert && itensProducaoButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                incluirItemButton_OnClick(sender, null);
                return;
            }

            if (e.Key == Key.F4 && alterarItemButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                alterarItemButton_Click(null, null);
                return;
            }

            if (e.Key == Key.Delete && itensProducaoButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                excluirItemButton_Click(null, null);
                return;
            }

            // Escape first cancels a cell edit in progress; only when no cell is editing does it
            // send focus back to the date field.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                var celulaSelecionada = ListaEditavel.CelulaSelecionada(itensProducaoMadeiraSerradaDataGrid);

                if (celulaSelecionada != null && celulaSelecionada.IsEditing)
                    itensProducaoMadeiraSerradaDataGrid.CancelEdit();
                else dataProducaoMadeiraSerradaTextBox.Focus();

                itensProducaoMadeiraSerradaDataGrid.SelectedCells.Clear();

                return;
            }

            // PageUp on the first row leaves the grid toward the previous control; on any other
            // row it is left unhandled so the grid pages normally.
            if (e.Key == Key.PageUp)
            {
                if (ListaEditavel.LinhaSelecionada(itensProducaoMadeiraSerradaDataGrid) == 0)
                {
                    e.Handled = true;

                    itensProducaoMadeiraSerradaDataGrid.Focus();
                    itensProducaoMadeiraSerradaDataGrid.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));

                    itensProducaoMadeiraSerradaDataGrid.SelectedCells.Clear();
                }


                return;
            }

            // Enter on the last row leaves the grid by simulating End then Tab; on other rows the
            // grid's own Enter behaviour runs.
            if (e.Key == Key.Return)
            {
                if (ListaEditavel.LinhaSelecionada(itensProducaoMadeiraSerradaDataGrid) == ListaEditavel.UltimaLinha(itensProducaoMadeiraSerradaDataGrid))
                {
                    e.Handled = true;

                    itensProducaoMadeiraSerradaDataGrid.SelectedCells.Clear();

                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.End);
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                }
            }
        }

        /// <summary>
        /// Runs the parent's validation and the header checks first, so a piece is never added to a
        /// record with an invalid date or no sawmill.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade() || !AntesDeGravar()) return;

            var producaoAtual = View.CurrentItem as dalvatec_producao_madeira_serrada;
            var SelecaoMadeiraSerrada = new SelecaoMadeiraSerradaProducao(Contexto, producaoAtual);
            var pecaIncluida = false;

            // Raised once per confirmed piece; since the dialog is cleared rather than closed, one
            // dialog session can add several pieces, each saved on its own.
            SelecaoMadeiraSerrada.SelecaoSucesso += (p, o) =>
            {
                producaoAtual.dalvatec_producao_madeira_serrada_item.Add(SelecaoMadeiraSerrada.ItemProducaoMadeiraSerrada);
                // The running totals are first raised by the new piece (10 pieces plus 5 gives
                // 15); atualizaTotaisProducao then sets both from the sum over all items.
                producaoAtual.qtde_pecas_producao = (producaoAtual.qtde_pecas_producao + SelecaoMadeiraSerrada.ItemProducaoMadeiraSerrada.qtde_pecas_producao);
                producaoAtual.metr_cubico_producao = (producaoAtual.metr_cubico_producao + SelecaoMadeiraSerrada.ItemProducaoMadeiraSerrada.metr_cubico_total_peca);

                atualizaTotaisProducao();
                // Saving through the parent right after each piece means a piece already added
                // stays stored even if the dialog is later cancelled.
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                pecaIncluida = true;

                if (itensProducaoMadeiraSerradaDataGrid.Items.Count > 17)
                {
                    itensProducaoMadeiraSerradaDataGrid.ScrollIntoView(itensProducaoMadeiraSerradaDataGrid.Items.GetItemAt(itensProducaoMadeiraSerradaDataGrid.Items.Count - 1));
                    itensProducaoMadeiraSerradaDataGrid.UpdateLayout();
                }

                SelecaoMadeiraSerrada.LimparTela();
            };

            SelecaoMadeiraSerrada.ShowDialog();

            // After the dialog closes with at least one piece added, the record counts as saved,
            // so the parent shows Alterar instead of Gravar.
            if (pecaIncluida)
            {
                // The Gravar/Alterar switch happens only after the modal dialog returns, and only
                // if at least one piece was added during it.
                TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Collapsed;
                TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Visible;
            }

            itensProducaoMadeiraSerradaDataGrid.Focus();
            // The simulated Tab moves keyboard focus from the grid itself into its cells.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        private void itensProducaoMadeiraSerradaDataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are 1-based: the row at index 0 shows "1".
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        private void itensProducaoButton_Click(object sender, RoutedEventArgs e)
        {
            incluirItemButton.IsEnabled = true;

            // An empty grid on a record whose Gravar button is still visible opens the add dialog
            // directly; a grid with rows just takes focus; an empty grid on a saved record does
            // neither.
            if (itensProducaoMadeiraSerradaDataGrid.Items.Count < 1 && TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility == Visibility.Visible)
                incluirItemButton_OnClick(null, null);
            else if (itensProducaoMadeiraSerradaDataGrid.Items.Count > 0)
            {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                itensProducaoMadeiraSerradaDataGrid.Focus();
            }

            incluirItemButton.defineEditavel(true);
            excluirItemButton.defineEditavel(true);
        }

        private void itensProducaoMadeiraSerradaDataGrid_GotFocus(object sender, RoutedEventArgs e)
        {
            // Re-marks the current cell as selected when the grid regains focus, so the selection
            // checks below and in the key handlers see it.
            if (ListaEditavel.CelulaSelecionada(itensProducaoMadeiraSerradaDataGrid) != null) ListaEditavel.CelulaSelecionada(itensProducaoMadeiraSerradaDataGrid).IsSelected = true;

            if (itensProducaoMadeiraSerradaDataGrid.SelectedCells.Any() && itensProducaoMadeiraSerradaDataGrid.CurrentCell.Item is dalvatec_producao_madeira_serrada_item)
            {
                // These tooltips match the PgUp and Enter exits in the key handler; with a single
                // row both conditions hold and the Enter hint, set last, is the one kept.
                if (ListaEditavel.LinhaSelecionada(itensProducaoMadeiraSerradaDataGrid) == 0)
                    ListaEditavel.CelulaSelecionada(itensProducaoMadeiraSerradaDataGrid).ToolTip = "Pressione PgUp se quiser sair da Lista de Peças...";
                if (ListaEditavel.LinhaSelecionada(itensProducaoMadeiraSerradaDataGrid) == ListaEditavel.UltimaLinha(itensProducaoMadeiraSerradaDataGrid))
                    ListaEditavel.CelulaSelecionada(itensProducaoMadeiraSerradaDataGrid).ToolTip = "Pressione ENTER se quiser sair da Lista de Peças...";
            }
        }

        private void excluirItemButton_Click(object sender, RoutedEventArgs e)
        {
            if (!itensProducaoMadeiraSerradaDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe("Para EXCLUIR é necessário SELECIONAR uma Peça.", CorFundo.Azul);
                return;
            }

            // A selected cell outside an item row, such as a new-item placeholder, casts to null
            // and ends the delete quietly.
            var itemProducaoMadeiraSerrada = itensProducaoMadeiraSerradaDataGrid.CurrentCell.Item as dalvatec_producao_madeira_serrada_item;
            
            if (itemProducaoMadeiraSerrada == null) 
                return;

            if (MessageBox.Show("Confirma a exclusão de " + itemProducaoMadeiraSerrada.qtde_pecas_producao.ToString() + " peças de " + itemProducaoMadeiraSerrada.dalvatec_madeira_serrada.nome_madeira_serrada + " ?", "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // DeleteObject marks the item for deletion; nothing reaches the database until
                // SaveChanges.
                Contexto.dalvatec_producao_madeira_serrada_item.DeleteObject(itemProducaoMadeiraSerrada);

                // atualizaTotaisProducao can already call SaveChanges itself when the header
                // totals change; only the SaveChanges that follows is inside the try.
                atualizaTotaisProducao();

                try
                {
                    Contexto.SaveChanges();
                }
                catch (Exception ex)
                {
                    // A failed save is reported but the context is left as it is.
                    MessageBox.Show("Erro ao Gravar a exclusão do Item:" + ex.Message);
                }
            }

            itensProducaoMadeiraSerradaDataGrid.Focus();
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Rebuilds the header totals from the item collection, saves only when they differ from
        /// the stored values, and writes them to the total text boxes.
        /// </summary>
        private void atualizaTotaisProducao() 
        {
            // Returns without touching anything when the view's current item is not a production
            // record, for example when there is none.
            if (!(View.CurrentItem is dalvatec_producao_madeira_serrada))
                return;

            var producaoAtual = View.CurrentItem as dalvatec_producao_madeira_serrada;
            // Sum over nullable values skips nulls and gives 0 for no items, so Value has a number
            // even on an empty list; items of 12 and 8 pieces give 20.
            int qtdePecasItensProducao = producaoAtual.dalvatec_producao_madeira_serrada_item.Sum(p => p.qtde_pecas_producao).Value;
            decimal metrCubPecasItensProducao = producaoAtual.dalvatec_producao_madeira_serrada_item.Sum(p => p.metr_cubico_total_peca).Value;

            // Comparing before assigning avoids a save when nothing changed, such as when an edit
            // keeps the same piece count and volume.
            bool totaisAlterados = producaoAtual.qtde_pecas_producao != qtdePecasItensProducao ||
                                   producaoAtual.metr_cubico_producao != metrCubPecasItensProducao;

            producaoAtual.qtde_pecas_producao = qtdePecasItensProducao;
            producaoAtual.metr_cubico_producao = metrCubPecasItensProducao;

            if (totaisAlterados)
            {
                Contexto.SaveChanges();
            }

            totaPecaTextBox.Text = $"{qtdePecasItensProducao:n0}";
            // The volume is shown with four decimals in the current culture; 0.5 plus 0.25 cubic
            // metres shows as 0.7500 where the decimal separator is a point.
            totalMCubicoTextBox.Text = $"{metrCubPecasItensProducao:n4}";
        }

        private void turnoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the sawmill search, the shift and stock yard searches do not reload their
            // combos afterwards.
            new Popup(new ListaTurnosProducao { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = turnoComboBox, TipoComboBoxItem = typeof(TurnoProducaoItem) } }, Window.GetWindow(this)).ShowDialog();
        }

        private void patioEstoquePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            new Popup(new ListaPatioEstoqueMadeiraSerrada { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = patioEstoqueComboBox, TipoComboBoxItem = typeof(PatioEstoqueMadeiraSerradaItem) } }, Window.GetWindow(this)).ShowDialog();
        }

        private void patioEstoqueComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Leaving the stock yard combo for a Titanium button acts as a click on the items
            // button, carrying keyboard entry from the header into the piece list.
            if (e.NewFocus is TitaniumButton)
                itensProducaoButton_Click(null, null);
        }

        private void alterarItemButton_Click(object sender, RoutedEventArgs e)
        {
            // Requires a selected cell that belongs to an item row; anything else only shows a
            // notice.
            if (!itensProducaoMadeiraSerradaDataGrid.SelectedCells.Any() || itensProducaoMadeiraSerradaDataGrid.CurrentCell.Item as dalvatec_producao_madeira_serrada_item == null)
            {
                MensagemAlerta.Exibe("Para ALTERAR é necessário SELECIONAR uma Peça da lista.", CorFundo.Azul);
                return;
            }

            var celulaSelecionada = ListaEditavel.CelulaSelecionada(itensProducaoMadeiraSerradaDataGrid);
            var itemProducaoMadeiraSerrada = itensProducaoMadeiraSerradaDataGrid.CurrentCell.Item as dalvatec_producao_madeira_serrada_item;

            var producaoAtual = View.CurrentItem as dalvatec_producao_madeira_serrada;
            // Passing the existing item opens the dialog for editing it, unlike the add path,
            // which passes only the production record.
            var selecaoMadeiraSerrada = new SelecaoMadeiraSerradaProducao(Contexto, producaoAtual, itemProducaoMadeiraSerrada);

            selecaoMadeiraSerrada.SelecaoSucesso += (p, o) =>
            {
                // The local variable is pointed at the dialog's item so that, after the dialog
                // closes, the same item is reselected in the grid.
                itemProducaoMadeiraSerrada = selecaoMadeiraSerrada.ItemProducaoMadeiraSerrada;

                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                // Here the dialog is closed on success, so an edit session handles exactly one
                // piece.
                selecaoMadeiraSerrada.Close();

                // Clearing and resetting ItemsSource forces the grid to rebuild its rows so the
                // edited values appear.
                itensProducaoMadeiraSerradaDataGrid.ItemsSource = null;
                itensProducaoMadeiraSerradaDataGrid.ItemsSource = producaoAtual.dalvatec_producao_madeira_serrada_item;

                atualizaTotaisProducao();

                TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Collapsed;
                TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Visible;
            };

            selecaoMadeiraSerrada.ShowDialog();

            itensProducaoMadeiraSerradaDataGrid.SelectedItem = itemProducaoMadeiraSerrada;
            // After the dialog returns, the edited item is reselected and its cell focused; the
            // null check covers the case where no cell is current.
            ListaEditavel.CelulaSelecionada(itensProducaoMadeiraSerradaDataGrid)?.Focus();
        }

        private void itensProducaoMadeiraSerradaDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            alterarItemButton_Click(null, null);
        }

        private void EspelhoProducaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            // FonteDeDadosLocal is set so the report is fed from the lists below instead of its
            // own data source.
            var relatorio = new RelatorioBase("Espelho da Produção", "", new EspelhoProducaoMadeiraSerrada())
            {
                FonteDeDadosLocal = true
            };

            // The report's first table gets a one-element list built from the current production
            // record, and its second table gets that element's item list; the table order has to
            // match the report layout.
            var espelhoLista = new List<EspelhoMadeiraSerrada> { new EspelhoMadeiraSerrada(View.CurrentItem as dalvatec_producao_madeira_serrada) };

            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(espelhoLista);
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(espelhoLista[0].EspelhoMadeiraSerradaItemLista);

            new Report(relatorio, true);
        }
    }
}
