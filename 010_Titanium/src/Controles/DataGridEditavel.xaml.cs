/*
 * Extends the WPF DataGrid with index-based lookup of rows and cells, keyboard rules for leaving
 * the grid, and two flags that decide whether an ending edit is committed or cancelled. ObterLinha
 * and ObterCelula turn indices into containers, scrolling virtualized rows into view, and the
 * selection properties build on them. OnPreviewKeyDown sets EdicaoConfirmada or EdicaoCancelada
 * when Enter or Escape is pressed during an edit. OnCellEditEnding then reads and resets those
 * flags, and raises FinalizandoEdicao only for Enter.
 */
using System;
using System.Windows.Media;
using System.Windows.Threading;
using MouseKeyboardLibrary;

namespace Titanium.Controles
{
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;

    using System.Windows.Forms;

    using DataGridCell = System.Windows.Controls.DataGridCell;
    using KeyEventArgs = System.Windows.Input.KeyEventArgs;

    /// <summary>
    /// Interaction logic for DataGridEditavel.xaml
    /// </summary>
    public partial class DataGridEditavel : IControleValrazo
    {
        /// <summary>
        /// Backing field for Editavel; setting it does not change IsReadOnly, which only
        /// defineEditavel touches.
        /// </summary>
        private bool editavel = true;

        private string mensagemErro;

        /// <summary>
        /// Set by OnPreviewKeyDown when Enter is pressed on an editing cell, and cleared by
        /// OnCellEditEnding when it commits.
        /// </summary>
        public bool EdicaoConfirmada = false;

        /// <summary>
        /// Set when Escape ends an edit or when OnCellEditEnding cancels an edit itself; the next
        /// OnCellEditEnding pass clears it and does nothing else.
        /// </summary>
        public bool EdicaoCancelada = false;

        public DataGridEditavel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Obtém ou define se o DataGrid é editável
        /// </summary>
        public bool Editavel
        {
            get
            {
                return this.editavel;
            }

            set
            {
                this.editavel = value;
            }
        }

        /// <summary>
        /// Obtém ou define a mensagem de erro que sera apresentada caso não seja digitado um (informar campo)
        /// </summary>
        public string MensagemErro
        {
            get
            {
                return this.mensagemErro;
            }

            set
            {
                this.mensagemErro = value;
            }
        }

        /// <summary>
        /// Obtém a célula selecionada no DataGrid
        /// </summary>
        public DataGridCell CelulaSelecionada
        {
            get
            {
                // With no current column there is no cell to resolve; otherwise the item and
                // column become indices for ObterCelula, which may scroll the grid to realize the
                // row.
                if (this.CurrentCell.Column == null)
                    return null;
                else
                return this.ObterCelula(this.Items.IndexOf(this.CurrentCell.Item), this.Columns.IndexOf(this.CurrentCell.Column));
            }
        }

        /// <summary>
        /// Obtém o indice da coluna selecionada no DataGrid
        /// </summary>
        public int IndiceColunaSelecionada
        {
            get
            {
                // Requires a current cell. Returns DisplayIndex, the column's on-screen position,
                // which can differ from its index in Columns once columns are reordered.
                return this.CelulaSelecionada.Column.DisplayIndex;
            }
        }

        /// <summary>
        /// Obtém o item da linha selecionada
        /// </summary>
        public object ObterItemSelecionado
        {
            get
            {
                if (this.IndiceLinhaSelecionada == -1)
                    return null;
                else
                    return this.ObterLinha(this.IndiceLinhaSelecionada).Item;
            }
        }

        public int IndiceLinhaSelecionada
        {
            get { return this.Items.IndexOf(this.CurrentCell.Item); }
        }

        public int IndiceUltimaLinha
        {
            // Gives 0 for a null or empty Items and also for a single row, so with fewer than two
            // rows the first and last row share index 0; with 5 rows it gives 4.
            get { return (this.Items != null) && (this.Items.Count > 0) ? this.Items.Count - 1 : 0; }
        }

        public event EventHandler<DataGridCellEditEndingEventArgs> FinalizandoEdicao;

        /// <summary>
        /// Busca uma célula do DataGrid por índice de linha e coluna
        /// </summary>
        public DataGridCell ObterCelula(int indiceLinha, int indiceColuna)
        {
            DataGridRow linha = this.ObterLinha(indiceLinha);
            
            if (linha == null)
                return null;

            return this.ObterCelula(linha, indiceColuna);
        }

        /// <summary>
        /// Busca uma célula do DataGrid por linha e índice de coluna
        /// </summary>
        public DataGridCell ObterCelula(DataGridRow linha, int indiceColuna)
        {
            if (linha != null)
            {
                // A row whose cells have not been generated has no DataGridCellsPresenter yet;
                // scrolling the row and column into view generates them, and the search is then
                // repeated.
                DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(linha);
                
                if (presenter == null)
                {
                    this.ScrollIntoView(linha, this.Columns[indiceColuna]);
                    presenter = GetVisualChild<DataGridCellsPresenter>(linha);
                }

                DataGridCell celula = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(indiceColuna);
                return celula;
            }
            else
                return null;
        }

        /// <summary>
        /// Define o foco na célula base informada
        /// </summary>
        /// <param name="linha">Índice da linha base</param>
        /// <param name="coluna">Índice da coluna base</param>
        public void SelecionarCelula(int linha, int coluna)
        {
            // Does nothing on an empty grid; otherwise linha and coluna must be valid indices into
            // Items and Columns. The cell is added to SelectedCells without clearing cells already
            // selected.
            if (this.Items.Count > 0)
            {
                this.CurrentCell = new DataGridCellInfo(this.Items[linha], this.Columns[coluna]);
                this.SelectedCells.Add(this.CurrentCell);
            }
        }

        /// <summary>
        /// Obtém a mensagem de erro
        /// </summary>
        public string getMensagemErro()
        {
            return this.MensagemErro;
        }

        public void ModificaBordas(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Obtém a validação
        /// </summary>
        public bool getValid()
        {
            // Always returns true, so this grid never reports itself invalid.
            return true;
        }

        /// <summary>
        /// Static, so it can handle any cell's focus event. The background is compared by brush
        /// instance against the shared Brushes.White, not by colour. A cell with that exact brush
        /// turns black with yellow text and a GreenYellow border; any other cell turns light blue
        /// with black text.
        /// </summary>
        public static void ItensDataGridCell_GotFocus(object sender, RoutedEventArgs e)
        {
            var theDataGridCell = sender as DataGridCell;

            theDataGridCell.BorderThickness = new Thickness(1);
            theDataGridCell.BorderBrush = Brushes.Red;

            if (theDataGridCell.Background == Brushes.White)
            {
                theDataGridCell.BorderBrush = Brushes.GreenYellow;
                theDataGridCell.Background = Brushes.Black;
                theDataGridCell.Foreground = Brushes.Yellow;
            }
            else
            {
                theDataGridCell.Foreground = Brushes.Black;
                theDataGridCell.Background = Brushes.LightBlue;
            }
        }

        /// <summary>
        /// Counterpart of ItensDataGridCell_GotFocus: a cell it turned black returns to white with
        /// blue text, and any other cell becomes MediumSpringGreen with black text.
        /// </summary>
        public static void ItensDataGridCell_LostFocus(object sender, RoutedEventArgs e)
        {
            var theDataGridCell = sender as DataGridCell;

            theDataGridCell.BorderThickness = new Thickness(1);
            theDataGridCell.BorderBrush = Brushes.White;
            theDataGridCell.Foreground = Brushes.Blue;

            if (theDataGridCell.Background == Brushes.Black)
            {
                theDataGridCell.Background = Brushes.White;
                theDataGridCell.Foreground = Brushes.Blue;
            }
            else
            {
                theDataGridCell.Background = Brushes.MediumSpringGreen;
                theDataGridCell.Foreground = Brushes.Black;
            }

        }

        /// <summary>
        /// Define a editabilidade do DataGrid, utilizado na troca de telas de visualização / manipulação
        /// </summary>
        public void defineEditavel(bool isEditavel)
        {
            this.IsReadOnly = !isEditavel;
            this.FontWeight = this.IsReadOnly ? FontWeights.Normal : FontWeights.Normal;
        }

        /// <summary>
        /// Depth-first search: each child is tested and, if it is not a T, its own subtree is
        /// searched before the next sibling. The first match in that order is returned, or null
        /// when there is none.
        /// </summary>
        private static T GetVisualChild<T>(System.Windows.Media.Visual parent) where T : System.Windows.Media.Visual
        {
            T child = default(T);
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                System.Windows.Media.Visual v = (System.Windows.Media.Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        /// <summary>
        /// Obtém uma linha do DataGrid por índice
        /// </summary>
        public DataGridRow ObterLinha(int indiceLinha)
        {
            try
            {
                // ContainerFromIndex returns null for a row that virtualization has not generated;
                // scrolling its item into view lets the second lookup find it.
                DataGridRow row = (DataGridRow)this.ItemContainerGenerator.ContainerFromIndex(indiceLinha);
                if (row == null)
                {
                    ScrollIntoView(this.Items[indiceLinha]);
                    row = (DataGridRow)this.ItemContainerGenerator.ContainerFromIndex(indiceLinha);
                }

                return row;
            }
            catch (Exception)
            {
                // Any failure, such as an index outside Items, is reported as a null row instead
                // of an exception.
                return null;
            }
        }

        /// <summary>
        /// Obtém o índice da linha de uma célula
        /// </summary>
        public int ObterIndiceLinha(DataGridCell celula)
        {
            // DataGridCell does not expose its row item publicly, so the non-public instance
            // property RowDataItem is read by reflection; the result is -1 when that item is not
            // in Items.
            PropertyInfo pi = celula.GetType().GetProperty("RowDataItem", BindingFlags.NonPublic | BindingFlags.Instance);
            return this.Items.IndexOf(pi.GetValue(celula, null));
        }

        #region Eventos

        private void DataGridEditavel_GotFocus(object sender, RoutedEventArgs e)
        {
            if (this.CelulaSelecionada == null)
                return;

            if (this.SelectionUnit == DataGridSelectionUnit.Cell)
                this.CelulaSelecionada.IsSelected = true;

            if (this.IndiceLinhaSelecionada == 0)
                this.CelulaSelecionada.ToolTip = "Pressione PgUp ou Shift+Tab se quiser sair da Lista de Itens...";

            // Checked after the first-row case, so in a one-row grid the Enter hint replaces the
            // PgUp hint.
            if (this.IndiceLinhaSelecionada == this.IndiceUltimaLinha)
                this.CelulaSelecionada.ToolTip = "Pressione ENTER se quiser sair da Lista de Itens...";
        }

        private void DataGridEditavel_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape on an editing cell is consumed so the grid does not also handle it, and the
            // edit is cancelled.
            if (e.Key == Key.Escape && this.CelulaSelecionada != null && this.CelulaSelecionada.IsEditing)
            {
                e.Handled = true;
                this.CancelEdit();
            }
        }

        private void DataGridEditavel_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are 1-based: the row at index 0 shows "1".
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        private void DataGridEditavel_OnPreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // When focus lands on a cell of a template column, a Tab key press is simulated so
            // keyboard focus moves on past that cell.
            if ((e.NewFocus as DataGridCell) is DataGridCell && ((e.NewFocus as DataGridCell).Column is DataGridTemplateColumn))
                KeyboardSimulator.KeyPress(Keys.Tab);
        }

        private void DataGridEditavel_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Cancels the edit and clears the selection when the source is null, or when it is
            // neither a cell nor an element directly inside one while the current cell is editing.
            if (e.OriginalSource == null || (!(e.OriginalSource is DataGridCell) && !((e.OriginalSource as FrameworkElement).Parent is DataGridCell) && this.CelulaSelecionada != null && this.CelulaSelecionada.IsEditing))
            {
                this.CancelEdit();
                this.SelectedCells.Clear();
            }
        }

        private void DataGridEditavel_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // As a preview handler this runs before the grid ends the edit, so OnCellEditEnding
            // finds the flags already set.
            if (e.Key == Key.Return && this.CelulaSelecionada != null && this.CelulaSelecionada.IsEditing)
            {
                this.EdicaoConfirmada = true;
            }

            if (e.Key == Key.Escape && this.CelulaSelecionada != null && this.CelulaSelecionada.IsEditing)
            {
                this.EdicaoCancelada = true;
            }

            // Key.Prior is Page Up. On the first row it leaves the grid by moving focus to the
            // previous element and sets Principal.TeclaUpPressionada.
            if (e.Key == Key.Prior)
            {
                if (this.IndiceLinhaSelecionada == 0)
                {
                    e.Handled = true;

                    UIElement elementWithFocus = e.OriginalSource as UIElement;

                    elementWithFocus.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                    Principal.TeclaUpPressionada = true;
                }
            }
            else if (e.Key == Key.Up)
            {
                // An empty grid has no row to move to, so Up leaves it the same way Page Up does
                // on the first row.
                if (this.Items.Count == 0)
                {
                    e.Handled = true;

                    UIElement elementWithFocus = e.OriginalSource as UIElement;

                    elementWithFocus.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                    Principal.TeclaUpPressionada = true;
                }
                else if (this.CelulaSelecionada != null && this.IndiceLinhaSelecionada == 0)
                {
                    // On the first row Up is replaced by a simulated Left arrow instead of leaving
                    // the grid.
                    e.Handled = true;
                    KeyboardSimulator.KeyPress(Keys.Left);
                }
            }
            else if (e.Key == Key.Return && this.CelulaSelecionada != null && !this.CelulaSelecionada.IsEditing)
            {
                // Enter outside edit mode on the last row is consumed and replaced by a simulated
                // Ctrl+Tab, matching the tooltip that says Enter leaves the list. Enter while
                // editing skips this branch and reaches the grid's normal commit.
                if (this.IndiceLinhaSelecionada == this.IndiceUltimaLinha)
                {
                    e.Handled = true;
                    
                    KeyboardSimulator.KeyDown(Keys.Control);
                    KeyboardSimulator.KeyPress(Keys.Tab);
                    KeyboardSimulator.KeyUp(Keys.Control);
                }
            }
        }

        private void DataGridEditavel_OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Three cases. If Escape already cancelled, the flag is only cleared. If the edit
            // ended without Enter or Escape, for example by a click elsewhere, it is cancelled
            // with the flag set, so a re-entry from CancelEdit takes the first branch. If Enter
            // was pressed, its flag is cleared and FinalizandoEdicao subscribers are notified.
            if (this.EdicaoCancelada)
            {
                this.EdicaoCancelada = false;
            }
            else if (!this.EdicaoConfirmada)
            {
                this.EdicaoCancelada = true;
                this.CancelEdit();
            }
            else
            {
                this.EdicaoConfirmada = false;

                if (this.FinalizandoEdicao != null)
                    this.FinalizandoEdicao(sender, e);
            }
        }

        #endregion
    }
}
