/*
 * Hosts the editing panel for one sawn-wood trimming production record and its list of pieces,
 * bound to the context's dalvatec_producao_madeira_serrada_refilamento set. The control reads its
 * collection view from the static DetalheProducaoRefilamentoMadeiraSerrada.View, so that view must
 * be set before construction. Pieces are added through a modal selection dialog and removed from
 * the grid. After each change the code saves through the enclosing DetalheBase, recomputes the
 * record's totals, and refreshes the filter totals of the ListaProducaoRefilamentoMadeiraSerrada
 * under the owner window. Grid key handling lets the user leave the piece list from its first or
 * last row.
 */
using System;
using System.Windows.Controls;
using Titanium;
using System.Windows;
using System.Windows.Data;
using System.Linq;
using Dalvatec.Cadastro.PatiosEstoques;
using Titanium.Controles;
using System.Data.Objects;
using Dalvatec.Utilitarios;
using MouseKeyboardLibrary;
using System.Collections.Generic;
using Dalvatec.Movimento.ProducaoRefilamentoMadeiraSerrada.Relatorios;
using System.Windows.Input;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.ProducaoRefilamentoMadeiraSerrada
{
    /// <summary>
    ///   Lógica interna para ProducaoRefilamentoMadeiraSerrada.xaml
    /// </summary>
    public partial class GridDetalheProducaoRefilamentoMadeiraSerrada : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Shared by all instances; each constructor overwrites it with 0, 1 or 2, because the
        /// upper bound of Random.Next is exclusive.
        /// </summary>
        public static int OrdemCor = 0;
        public Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Movimento_Producao_Madeira_SerradaTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Per instance, so each control keeps the view set by its own constructor, which copies it
        /// from DetalheProducaoRefilamentoMadeiraSerrada.View.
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
            get { return dataProducaoRefilamentoMadeiraSerradaTextBox; }
        }

        /// <summary>
        /// Static, so every instance shares the context passed to the most recent constructor; the
        /// save, query and delete steps below all go through it.
        /// </summary>
        public static DalvatecEntidades Contexto;

        /// <summary>
        /// View is copied from the static view before atualizaTotais runs, because atualizaTotais
        /// dereferences View.CurrentItem.
        /// </summary>
        public GridDetalheProducaoRefilamentoMadeiraSerrada(DalvatecEntidades contexto)
        {
            Contexto = contexto;
            DataContext = Contexto.dalvatec_producao_madeira_serrada_refilamento;
            OrdemCor = new Random().Next(0,3);
            ErrosValidacao = new List<string>();
            InitializeComponent();
            // ReSharper disable PossibleNullReferenceException
            View = DetalheProducaoRefilamentoMadeiraSerrada.View;
            atualizaTotais();
            // ReSharper restore PossibleNullReferenceException
        }

        /// <summary>
        /// Adds a new record through the view, so the new record becomes the view's current item,
        /// and fills in today's date and the logged-in company.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            dalvatec_producao_madeira_serrada_refilamento producaoRefilamento = View.AddNew() as dalvatec_producao_madeira_serrada_refilamento;
            producaoRefilamento.data_producao_refilamento = DateTime.Today;
            producaoRefilamento.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            // When a previous record is passed, its stock yard is preselected so consecutive
            // entries keep the same yard.
            if (itemPrevio != null)
            {
                var producaoRefilamentoPrevio = itemPrevio as dalvatec_producao_madeira_serrada_refilamento;
                // ReSharper disable once PossibleNullReferenceException
                patioEstoqueComboBox.SelectedValue = producaoRefilamentoPrevio.codi_patio_estoque_madeira_serrada;                
                
            }
            // The whole set is loaded and the last record in query order is taken, not the highest
            // key; if that record has code 41, the new one gets 42. On an empty set the key keeps
            // the value AddNew gave it.
            var ultimaProducaoRefilamento = Contexto.dalvatec_producao_madeira_serrada_refilamento.ToList().LastOrDefault();
            // ReSharper disable once PossibleNullReferenceException
            if (ultimaProducaoRefilamento != null)
                                              producaoRefilamento.codi_producao_madeira_serrada_refilamento = ultimaProducaoRefilamento.codi_producao_madeira_serrada_refilamento + 1;
            // Moves focus to the date field whenever the field's visibility changes, in either
            // direction.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
            // ReSharper restore PossibleNullReferenceException
        }

        /// <summary>
        /// Runs as the save check and also before pieces are added; on failure it shows an alert,
        /// focuses the bad field and returns false.
        /// </summary>
        public bool AntesDeGravar()
        {

            // The date must fall between 2014 and today. Text that is not a date is rejected.
            DateTime dataProducao;
            if(!DateTime.TryParse(dataProducaoRefilamentoMadeiraSerradaTextBox.Text, out dataProducao) || dataProducao > DateTime.Today || dataProducao.Year < 2014)
            {
                MensagemAlerta.Exibe("Data da Produção RECUSADA !", CorFundo.Vermelha);
                dataProducaoRefilamentoMadeiraSerradaTextBox.Focus();
                return false;
            }

            // A stock yard must be chosen before the record can be saved or pieces added.
            if (patioEstoqueComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe("Opa! Patio/Estoque de Madeira Serrada NÃO informado Corretamente !", CorFundo.Vermelha);
                patioEstoqueComboBox.Focus();
                return false;
            }

            return true;

            // ReSharper restore PossibleNullReferenceException
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            if(isInsercao)
            {

            }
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

        /// <summary>
        /// Insert and Delete act only while the items button is visible. Escape is checked
        /// separately, so it is handled no matter what the first branch did.
        /// </summary>
        private void gridListaItensProducaoRefilamentoMadeiraSerrada_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert && itensProducaoRefilamentoButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                incluirItemButton_OnClick(sender, null);
            }
            else if (e.Key == Key.Delete && itensProducaoRefilamentoButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                excluirItemButton_Click(null, null);
            }
            // Escape first cancels an edit in progress; otherwise it sends focus back to the date
            // field. In both cases the cell selection is cleared.
            if(e.Key == Key.Escape)
            {
                e.Handled = true;
                // ReSharper disable once PossibleNullReferenceException
                DataGridCell cell = gridListaItensProducaoRefilamentoMadeiraSerrada.CelulaSelecionada();                
                // CelulaSelecionada may return null, and then focus returns to the date field.
                if (cell != null && cell.IsEditing)
                    gridListaItensProducaoRefilamentoMadeiraSerrada.CancelEdit();
                else
                    dataProducaoRefilamentoMadeiraSerradaTextBox.Focus();
                gridListaItensProducaoRefilamentoMadeiraSerrada.SelectedCells.Clear();
            }

            else if (e.Key == Key.PageUp)
            {
                // On the first row, PageUp leaves the grid by moving focus to the previous control
                // instead of scrolling.
                if (gridListaItensProducaoRefilamentoMadeiraSerrada.LinhaSelecionada() == 0)
                {
                    e.Handled = true;
                    gridListaItensProducaoRefilamentoMadeiraSerrada.Focus();
                    gridListaItensProducaoRefilamentoMadeiraSerrada.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                    gridListaItensProducaoRefilamentoMadeiraSerrada.SelectedCells.Clear();
                }

            }
            else if (e.Key == Key.Enter)
            {
                // On the last row, Enter clears the selection and sends End and then Tab as real
                // key presses, which moves focus out of the grid.
                if (gridListaItensProducaoRefilamentoMadeiraSerrada.LinhaSelecionada() == gridListaItensProducaoRefilamentoMadeiraSerrada.UltimaLinha())
                {
                    e.Handled = true;
                    gridListaItensProducaoRefilamentoMadeiraSerrada.SelectedCells.Clear();
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.End);
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                }
            }
        }

        /// <summary>
        /// The loop for adding pieces: the parent form and AntesDeGravar must both pass, then a
        /// modal dialog receives the current record, a list copy of its items and the context.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {            
            // ReSharper disable once PossibleNullReferenceException

            bool canContinue = TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade();

            if (!canContinue || !AntesDeGravar())
                return;

            dalvatec_producao_madeira_serrada_refilamento producaoRefilamento = View.CurrentItem as dalvatec_producao_madeira_serrada_refilamento;
            // ToList gives the dialog a separate list, so the dialog's changes to that list do not
            // touch the record's item collection.
            List<dalvatec_producao_madeira_serrada_refilamento_item> itensMadeiraSerrada = (View.CurrentItem as dalvatec_producao_madeira_serrada_refilamento).dalvatec_producao_madeira_serrada_refilamento_item.ToList();

            var selecaoMadeiraSerrada = new SelecaoMadeiraSerradaProducaoRefilamentoMadeiraSerrada(Window.GetWindow(this), itensMadeiraSerrada, producaoRefilamento, Contexto);
            var pecasGravadas = false;
            selecaoMadeiraSerrada.SelecaoSucesso += (p, o) =>
            {
                // A success with no item only closes the dialog; nothing is added or saved.
                if(selecaoMadeiraSerrada.ItemProducaoRefilamentoMadeiraSerrada != null)
                {
                    (View.CurrentItem as dalvatec_producao_madeira_serrada_refilamento).dalvatec_producao_madeira_serrada_refilamento_item.Add(selecaoMadeiraSerrada.ItemProducaoRefilamentoMadeiraSerrada);
                // ReSharper disable once PossibleNullReferenceException
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                pecasGravadas = true;
                }
                selecaoMadeiraSerrada.Close();
                // Reopens the dialog from inside the handler, so selection repeats until a dialog
                // closes without success. Each nested call runs the steps after ShowDialog as it
                // unwinds, innermost first.
                incluirItemButton_OnClick(null, null);
            };
            selecaoMadeiraSerrada.ShowDialog();
            // Recomputes totals after the dialog, then refreshes the filter totals on the first
            // ListaProducaoRefilamentoMadeiraSerrada found under the owner window.
            atualizaTotais();

            // ReSharper disable once PossibleNullReferenceException
            // ReSharper disable once PossibleNullReferenceException
            Window.GetWindow(this).Owner.FindChildren<ListaProducaoRefilamentoMadeiraSerrada>().First().atualizaTotaisFiltro();
            // Only a record that got pieces was saved, and so shows Alterar in place of Gravar.
            if (pecasGravadas)
            {
                // ReSharper disable once PossibleNullReferenceException
                TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Hidden;
                TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Visible;
            }
            gridListaItensProducaoRefilamentoMadeiraSerrada.Focus();
            // Refocuses the grid and sends a real Tab key press.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);

        }

        private void gridListaItensProducaoRefilamentoMadeiraSerrada_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are 1-based, so the row at index 0 shows "1".
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        /// <summary>
        /// Enables adding pieces. An empty list on a record still showing Gravar opens the
        /// selection dialog right away. A list that already has pieces gets a Tab and then focus
        /// instead.
        /// </summary>
        private void itensProducaoRefilamentoButton_Click(object sender, RoutedEventArgs e)
        {
            incluirItemButton.IsEnabled = true;
            if (gridListaItensProducaoRefilamentoMadeiraSerrada.Items.Count < 1 && TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility == Visibility.Visible)
                incluirItemButton_OnClick(null, null);
            else if(gridListaItensProducaoRefilamentoMadeiraSerrada.Items.Count > 0)
            {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                gridListaItensProducaoRefilamentoMadeiraSerrada.Focus();
            }
            incluirItemButton.defineEditavel(true);
            excluirItemButton.defineEditavel(true);
        }

        /// <summary>
        /// Reselects the current cell and sets tooltips that match the PgUp and Enter exits in the
        /// key handler. With a single row both tests pass and the Enter hint wins.
        /// </summary>
        private void gridListaItensProducaoRefilamentoMadeiraSerrada_GotFocus(object sender, RoutedEventArgs e)
        {
            // ReSharper disable once PossibleNullReferenceException
            if (gridListaItensProducaoRefilamentoMadeiraSerrada.CelulaSelecionada() != null)
                gridListaItensProducaoRefilamentoMadeiraSerrada.CelulaSelecionada().IsSelected = true;
            if (gridListaItensProducaoRefilamentoMadeiraSerrada.SelectedCells.Any() && gridListaItensProducaoRefilamentoMadeiraSerrada.CurrentCell.Item is dalvatec_producao_madeira_serrada_refilamento_item)
            {
                if (gridListaItensProducaoRefilamentoMadeiraSerrada.LinhaSelecionada() == 0)
                    gridListaItensProducaoRefilamentoMadeiraSerrada.CelulaSelecionada().ToolTip = "Pressione PgUp se quiser sair da Lista de Peças...";
                if (gridListaItensProducaoRefilamentoMadeiraSerrada.LinhaSelecionada() == gridListaItensProducaoRefilamentoMadeiraSerrada.UltimaLinha())
                    gridListaItensProducaoRefilamentoMadeiraSerrada.CelulaSelecionada().ToolTip = "Pressione ENTER se quiser sair da Lista de Peças...";
            }
            // ReSharper restore PossibleNullReferenceException
        }

        /// <summary>
        /// Deletes the piece under the current cell after a confirmation that shows its quantity
        /// and wood name.
        /// </summary>
        private void excluirItemButton_Click(object sender, RoutedEventArgs e)
        {
            if (!gridListaItensProducaoRefilamentoMadeiraSerrada.SelectedCells.Any())
            {
                MensagemAlerta.Exibe("Para EXCLUIR é necessário SELECIONAR uma Peça.", CorFundo.Ambar);
            }                
            else
            {
                dalvatec_producao_madeira_serrada_refilamento_item itemExcluido = gridListaItensProducaoRefilamentoMadeiraSerrada.CurrentCell.Item as dalvatec_producao_madeira_serrada_refilamento_item;
                if (itemExcluido == null)
                    return;

                if (MessageBox.Show("Confirma a exclusão de " + itemExcluido.qtde_pecas + " de " + itemExcluido.dalvatec_madeira_serrada.nome_madeira_serrada + " ?", "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    (View.CurrentItem as dalvatec_producao_madeira_serrada_refilamento).dalvatec_producao_madeira_serrada_refilamento_item.Remove(itemExcluido);
                    // Uses the item captured before the Remove above, so a moved current cell
                    // does not change which item is deleted.
                    var codigoProducaoRefilamentoItem = itemExcluido.codi_producao_madeira_serrada_refilamento_item;
                    // Looks the entity up again by key in the context set; First throws if no
                    // entity has that key.
                    Contexto.dalvatec_producao_madeira_serrada_refilamento_item.DeleteObject(Contexto.dalvatec_producao_madeira_serrada_refilamento_item.First(p => p.codi_producao_madeira_serrada_refilamento_item == codigoProducaoRefilamentoItem));

                    // Totals are recomputed before saving, so the new sums are saved with the
                    // deletion.
                    atualizaTotais();
                    // ReSharper disable once PossibleNullReferenceException                    

                    try
                    {
                        // Each save step has its own try block, so a failure in GravaRegistro only
                        // shows a message, and SaveChanges and the refresh still run.
                        TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + exc.Message);
                    }
                    
                    try
                    {
                        Contexto.SaveChanges();
                        // ReSharper disable once PossibleNullReferenceException
                        // ReSharper disable once PossibleNullReferenceException
                        Window.GetWindow(this).Owner.FindChildren<ListaProducaoRefilamentoMadeiraSerrada>().First().atualizaTotaisFiltro();
                        // StoreWins overwrites the in-memory piece entities with the values now in
                        // the database.
                        Contexto.Refresh(RefreshMode.StoreWins, Contexto.dalvatec_producao_madeira_serrada_refilamento_item);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show("Erro no SaveChanges exclusão do Item:" + exc.Message);
                    }
                    
                }
                // Runs whether or not the deletion was confirmed.
                gridListaItensProducaoRefilamentoMadeiraSerrada.Focus();
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
        }
        /// <summary>
        /// Sums pieces and cubic metres over the current record's items, writes both totals to the
        /// record and shows them. With no current record nothing happens, not even the display
        /// update.
        /// </summary>
        private void atualizaTotais()
        {
            if (View.CurrentItem as dalvatec_producao_madeira_serrada_refilamento == null)
                return;
            
            var prodMadSerRef = View.CurrentItem as dalvatec_producao_madeira_serrada_refilamento;
            var totalPeca = (from itens in prodMadSerRef.dalvatec_producao_madeira_serrada_refilamento_item
                             select
                                 itens.qtde_pecas).Sum();
            var totalMCubico = (from itens in prodMadSerRef.dalvatec_producao_madeira_serrada_refilamento_item
                                select
                                    itens.metr_cubico_total_peca).Sum();
            
            // The change test runs before the assignments, so SaveChanges is called only when a
            // total actually differs. That call saves every pending change in the context, not
            // just the totals.
            var atualiza = ((prodMadSerRef.qtde_pecas_total != totalPeca) || (prodMadSerRef.metr_cubico_total != totalMCubico));

            // Example: items of 10 and 5 pieces and 0.1234 and 0.0500 m³ give 15 pieces and 0.1734
            // m³.
            if (totalPeca != null) prodMadSerRef.qtde_pecas_total = (int)totalPeca;

            if (totalMCubico != null) prodMadSerRef.metr_cubico_total = totalMCubico;
            // ReSharper restore PossibleNullReferenceException
            if (atualiza)
            {
                Contexto.SaveChanges();
            }
            // n0 shows group separators and no decimals; n4 shows four decimals. Both follow the
            // current culture.
            totaPecaTextBox.Text = string.Format("{0:n0}", totalPeca);
            totalMCubicoTextBox.Text = string.Format("{0:n4}", totalMCubico);

        }

        /// <summary>
        /// Opens the stock-yard list as a modal popup. It is set up with this combo box as
        /// ComboBoxRetornoPesquisa and PatioEstoqueMadeiraSerradaItem as the item type.
        /// </summary>
        private void patioEstoquePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            UserControl tela = new ListaPatioEstoqueMadeiraSerrada { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = patioEstoqueComboBox, TipoComboBoxItem = typeof(PatioEstoqueMadeiraSerradaItem) } };
            new Popup(tela, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Leaving the combo box for any TitaniumButton runs the items button logic, as if the
        /// button had been clicked.
        /// </summary>
        private void patioEstoqueComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
                itensProducaoRefilamentoButton_Click(null, null);
        }

        /// <summary>
        /// Reloads the current record from the context by its key, then feeds the report one mirror
        /// object for table 0 and that object's piece list for table 1.
        /// </summary>
        private void imprimirRomaneioButton_Click(object sender, RoutedEventArgs e)
        {
            int codigoProducaoRefilamentoAtual;
            var producaoRefilamentoAtualPosAtualizacao = View.CurrentItem as dalvatec_producao_madeira_serrada_refilamento;
            if (producaoRefilamentoAtualPosAtualizacao == null)
            {
                MensagemAlerta.Exibe("Opa ! Selecione um Romaneio de Carga para Imprimir.", CorFundo.Vermelha);
                return;
            }
            codigoProducaoRefilamentoAtual = producaoRefilamentoAtualPosAtualizacao.codi_producao_madeira_serrada_refilamento;

            var producaoRefilamento = Contexto.dalvatec_producao_madeira_serrada_refilamento.First(p => p.codi_producao_madeira_serrada_refilamento == codigoProducaoRefilamentoAtual);

            var relatorio = new RelatorioBase("Romaneio de Produção Madeira Serrada - Refilamento", "", new RomaneioProducaoRefilamentoMadeiraSerrada(), false) { FonteDeDadosLocal = true };

            var itens = new List<EspelhoProducaoRefilamentoMadeiraSerrada> { new EspelhoProducaoRefilamentoMadeiraSerrada(Contexto, producaoRefilamento) };

            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(itens);
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(itens[0].EspelhoProducaoRefilamentoMadeiraSerradaItemLista);

            // The Report is created with the filled report and is not kept in a variable.
            new Report(relatorio);
        }

    }
}
