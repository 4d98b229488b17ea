/*
 * Reusable WPF list screen: a data grid over a collection view of an Entity Framework collection,
 * with a search box, a search-field combo, header, filter and footer labels, and action buttons,
 * shown either inside the main window or as a modal picker popup. The hosting parent must
 * implement ILista, which supplies the collection, the search predicate, the composite filter and
 * the screen permission. AtualizaLista rebuilds the view from that collection after an optional
 * database refresh. One System.Timers.Timer serves two jobs told apart by its Interval: 60000 for
 * a periodic touch of the context and 500 for the search delay. Many steps chain by sending
 * simulated keys (F10, Enter, Down, Tab) back into this control's own preview handlers. In popup
 * mode, FecharButton_OnClick writes the chosen row back to the caller's ComboBox or TextBox before
 * closing the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using MouseKeyboardLibrary;
using Titanium.Utilitarios;
using Key = System.Windows.Input.Key;
using UserControl = System.Windows.Controls.UserControl;
using Label = System.Windows.Controls.Label;
using Control = System.Windows.Controls.Control;
using Timer = System.Timers.Timer;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using KeyEventHandler = System.Windows.Input.KeyEventHandler;

namespace Titanium.Controles
{
    /// <summary>
    ///     Interaction logic for ListaBase.xaml
    /// </summary>
    public partial class ListaBase : UserControl
    {
        /// <summary>
        /// Left shares the value of ESQUERDA, and Direita and Right share the value of DIREITA, so
        /// each alias compares equal to its side. Acima gets the next value and matches none of the
        /// alignment branches in AdicionaNovoBotaoOperacao.
        /// </summary>
        public enum AlinhamentoBotao
        {
            ESQUERDA,
            CENTRO,
            DIREITA,

            // The names the screens call the same sides by
            Left = ESQUERDA, Direita = DIREITA, Right = DIREITA,

            // In the action bar above the list, leaving its alignment as it is (Contas a Receber)
            Acima
        }

        /// <summary>
        /// Height in device-independent units taken from the grid for each footer label. For
        /// example, 3 footer labels take 39 off the grid height in ListaBase_OnLoaded.
        /// </summary>
        private const double TamanhoGridImpar = 13;


        /// <summary>
        /// The Elapsed handlers tell the two jobs apart by Interval: 60000 runs the idle context
        /// touch and 500 runs the pending search filter. Closing the list calls Close on it.
        /// </summary>
        public Timer Temporizador;
        
        /// <summary>
        /// Reads and writes the Content of the title label; the getter turns whatever Content holds
        /// into text.
        /// </summary>
        public string Titulo
        {
            get
            {
                return labelTitulo.Content.ToString();
            }
            set
            {
                labelTitulo.Content = value;
            }
        }

        public string TextoPesquisa
        {
            get
            {
                return TextoPesquisaTextBox.Text;
            }
            set
            {
                TextoPesquisaTextBox.Text = value;
            }
        }

        /// <summary>
        /// This and the three setters below only hide their button. Setting false never shows it
        /// again, and AbertaComoPopup or ListaBase_OnLoaded may change the same visibility later.
        /// </summary>
        public bool OcultaBotaoExcluir
        {
            set
            {
                if (value)
                { excluirButton.Visibility = Visibility.Collapsed; }
            }
        }

        

        public bool OcultaBotaoRelatorio
        {
            set
            {
                if (value)
                    relatorioButton.Visibility = Visibility.Collapsed;
            }
        }


        public bool OcultaBotaoIncluir
        {
            set
            {
                if (value)
                    incluirButton.Visibility = Visibility.Collapsed;
            }
        }


        public bool OcultaBotaoFiltrar
        {
            set
            {
                if (value)
                    filtrarButton.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// The view the grid is bound to; AtualizaLista replaces it and sets its Filter to the
        /// parent's AplicaPesquisa.
        /// </summary>
        public ICollectionView View { get; set; }

        /// <summary>
        /// Raised by excluirButton_OnClick after the user confirms. The subscriber performs the
        /// actual deletion while the row lock is still held.
        /// </summary>
        public event EventHandler ExcluiSelecionado;
        public event EventHandler ListaAtualizada;
        /// <summary>
        /// Raised by atualizaListaButton_Click in "last moved" mode before the reload, so the owner
        /// can apply the typed text to its query.
        /// </summary>
        public event EventHandler AplicaFiltroTextoPesquisa;
        /// <summary>
        /// Raised at the end of FecharButton_OnClick, only when ExibeSomenteOsUltimosMovimentados
        /// is set.
        /// </summary>
        public event EventHandler ListaFechada;

        /// <summary>
        /// Holds the row being viewed, deleted or picked. In popup mode, FecharButton_OnClick reads
        /// it to fill the caller's control, and Esc sets it to null so nothing is returned.
        /// </summary>
        public object ItemSelecionado = null;
        /// <summary>
        /// When true, database refreshes and list reloads are skipped in AtualizaLista,
        /// Detalhe_TelaDetalheFechada and atualizaListaButton_Click.
        /// </summary>
        public bool ImpedeAtualizacaoLista = false;
        /// <summary>
        /// One-shot request to reload when a detail screen closes; Detalhe_TelaDetalheFechada
        /// clears it after reloading.
        /// </summary>
        public bool ForcaAtualizacaoLista = false;
        private bool abertaComoPopup;

        /// <summary>
        /// Switches the control between main-window mode and picker mode. In picker mode, Enter
        /// selects a row and F9 opens it; in main-window mode, the two keys swap roles.
        /// DatagridPesquisa_PreviewKeyDown follows the same split.
        /// </summary>
        public bool AbertaComoPopup
        {
            get
            {
                return abertaComoPopup;
            }
            set
            {
                abertaComoPopup = value;
                // Reads TipoTelaDetalhe and the popup option fields, so those must be assigned
                // before this property is set to true.
                if (value)
                {
                    relatorioButton.Visibility = Visibility.Collapsed;
                    filtrarButton.Visibility = ExibeBotaoFiltrarNaPopUp ? Visibility.Visible : Visibility.Collapsed;
                    selecionarButton.Visibility = OcultaBotaoSelecionarNaPopUp ? Visibility.Collapsed : Visibility.Visible;
                    selecionarButton.Atalho = "Enter";
                    visualizarButton.Atalho = "F9";
                    // This extra 60 makes the first-run check in ListaBase_OnLoaded false, because
                    // that check compares the height to the value set in the constructor.
                    GridPesquisa.Height += 60;
                    Width = 1024;
                    // Without a detail screen type, a popup can neither add nor view a record, so
                    // both buttons are hidden.
                    if (TipoTelaDetalhe == null)
                    {
                        incluirButton.Visibility = Visibility.Collapsed;
                        visualizarButton.Visibility = Visibility.Collapsed;
                    }
                    else
                        visualizarButton.Visibility = OcultaBotaoVisualizarNaPopUp ? Visibility.Collapsed : Visibility.Visible;
                }
                else
                {
                    // Leaving popup mode shows the report and filter buttons again;
                    // ListaBase_OnLoaded may still hide them if their window types are unset.
                    relatorioButton.Visibility = filtrarButton.Visibility = Visibility.Visible;
                    selecionarButton.Visibility = Visibility.Collapsed;
                    selecionarButton.Atalho = "F9";
                    visualizarButton.Atalho = "Enter";
                }
            }
        }

        /// <summary>
        /// Disposed in ListaBase_OnUnloaded only when the list is not a popup. It is also passed as
        /// the first constructor argument to every detail screen.
        /// </summary>
        public ObjectContext Contexto;
        public object ContextoPesquisa;
        /// <summary>
        /// Elapsed time of the last load as hh:mm:ss text, shown in brackets after the record
        /// counts.
        /// </summary>
        private string TempoCargaLista;
        /// <summary>
        /// Total number of records loaded. DatagridPesquisa_ContagemItens raises it to the visible
        /// count whenever that count is larger.
        /// </summary>
        public int TotalRegistrosNaLista;
        public int RegistrosExibidosNaLista;
        public int TotalRegistrosNaTabelaSource;
        /// <summary>
        /// "Last moved" mode: Enter in the search box and the search button reload from the
        /// database instead of only filtering in memory.
        /// </summary>
        public bool ExibeSomenteOsUltimosMovimentados = false;
        public bool ExibeBotaoFiltrarNaPopUp = false;
        public bool OcultaBotaoSelecionarNaPopUp = false;
        public bool OcultaBotaoVisualizarNaPopUp = false;
        public bool FocaNaUltimaLinhaAoCarregar = false;
        public bool ForcaExibirBotaoIncluir = false;
        public bool AbrePrimeiroJanelaPesquisaComposta = false;
        /// <summary>
        /// Must have a constructor that takes the context and the item, with null for a new record.
        /// Its instance is cast to UserControl and shown in a Popup.
        /// </summary>
        public Type TipoTelaDetalhe;
        /// <summary>
        /// May have a constructor that takes an object, which then receives the selected row;
        /// otherwise its parameterless constructor is used.
        /// </summary>
        public Type TipoJanelaRelatorio;
        /// <summary>
        /// Must also be a Window, because filtrarButton_OnClick and FecharButton_OnClick cast it to
        /// Window.
        /// </summary>
        public IPesquisaComposta JanelaPesquisaComposta;

        /// <summary>
        /// Grid height computed in the constructor. ListaBase_OnLoaded compares the current height
        /// to it to detect the first load.
        /// </summary>
        private double AlturaOriginalGrid;

        /// <summary>
        /// Static, so all instances share one start time. Each load or refresh resets it before
        /// measuring.
        /// </summary>
        public static DateTime HoraInicioCarga;


        /// <summary>
        /// When set, closing the popup fills this ComboBox with the picked row's first "codi_"
        /// property value.
        /// </summary>
        public ComboBox ComboBoxRetornoPesquisa;
        public TextBox TextBoxRetornoPesquisa;
        public string NomeCampoRetornoPesquisa;
        /// <summary>
        /// The caller's ComboBox value at load time, put back when the popup closes with no row
        /// picked.
        /// </summary>
        public object ItemSelecionadoAntesPopup;
        /// <summary>
        /// When set, closing the popup builds a fresh instance of this type and binds its
        /// ListaItens property as the ComboBox's items.
        /// </summary>
        public Type TipoComboBoxItem;
        /// <summary>
        /// Passed to the TipoComboBoxItem constructor when present, so that type must then accept a
        /// Func&lt;object, bool&gt;.
        /// </summary>
        public Func<object, bool> FiltroComboBoxItem;
        /// <summary>
        /// Invoked when a row is selected in the popup. Any exception it throws is swallowed by
        /// selecionarButton_OnClick.
        /// </summary>
        public EventHandler ItemPesquisaSelecaoSucesso = null;
        /// <summary>
        /// Optional check in selecionarButton_OnClick; a false result keeps the popup open without
        /// a message.
        /// </summary>
        public Func<object, bool> ItemPesquisaValido = null;

        /// <summary>
        /// Sizes the grid from a stored row count, binds the collection's default view, adds the
        /// caller's columns and starts the one-minute timer. The cursor override set here is not
        /// reset in this constructor.
        /// </summary>
        public ListaBase(string titulo, ObjectContext contexto, IEnumerable<object> colecao, IEnumerable<DataGridColumn> colunas)
        {
            HoraInicioCarga = DateTime.Now;
            Mouse.OverrideCursor = App.AraraCursor;
            InitializeComponent();
            // Tamanho padrão do GRID
            short quantidadeRegistrosExibidosNaTela = 10;
            // TryParse writes 0 on failure, so a missing or non-numeric parameter reaches the
            // fallback below instead of keeping 10.
            short.TryParse(GerenciadorParametros.ObterParametro(Login.PontoDeAcesso, Parametros.P_QUANTIDADE_DE_LINHAS_EXIBIR_NA_TELA_DE_LANCAMENTOS), out quantidadeRegistrosExibidosNaTela);
            // The value derived from the screen resolution is stored back as the parameter, so
            // later lists read it directly.
            if (quantidadeRegistrosExibidosNaTela == 0)
            {
                quantidadeRegistrosExibidosNaTela = GerenciadorHardware.ResolucaoTela();
                GerenciadorParametros.DefineParametro(Login.PontoDeAcesso, Parametros.P_QUANTIDADE_DE_LINHAS_EXIBIR_NA_TELA_DE_LANCAMENTOS, quantidadeRegistrosExibidosNaTela.ToString());
            }
            // At 30 units per row, a stored value of 12 gives a grid height of 360.
            GridPesquisa.Height = quantidadeRegistrosExibidosNaTela * 30;
            AlturaOriginalGrid = GridPesquisa.Height;
            // Comuns aos filhos
            Contexto = contexto;
            // ObjectContext.CommandTimeout is in seconds, so queries may run for up to 8 minutes.
            if (Contexto != null) Contexto.CommandTimeout = 480;
            // The total below counts the source by enumerating it once. A source that does not
            // implement IEnumerable<object> counts as 0 until DatagridPesquisa_ContagemItens
            // raises it.
            View = CollectionViewSource.GetDefaultView(colecao);
            GridPesquisa.ItemsSource = View;
            // Número total que foi carregado da query
            TotalRegistrosNaLista = View.SourceCollection is IEnumerable<object> ? (View.SourceCollection as IEnumerable<object>).Count() : 0;
            Titulo = titulo;

            foreach (var col in colunas)
                GridPesquisa.Columns.Add(col);

            // Elapsed is raised on a thread-pool thread every 60000 ms.
            Temporizador = new Timer { Interval = 60000, Enabled = true, AutoReset = true };
            Temporizador.Elapsed += (o, args) =>
            {
                // Acts only while no search is pending, that is, while the interval is not the 500
                // set by TextoPesquisaTextBox_TextChanged. Dispatcher.Invoke runs the body on the
                // UI thread, where Contexto is touched through GetHashCode.
                if (Temporizador.Interval == 60000)
                    Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        if (Contexto != null)
                            Contexto.GetHashCode();
                    }));
            };
            Temporizador.Start();
        }

        /// <summary>
        /// Runs on every Loaded event. Button hiding and grid shrinking happen once, then focus
        /// goes to the combo or the search box, and a single-row result is acted on at once.
        /// </summary>
        private void ListaBase_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Saved so FecharButton_OnClick can restore the caller's previous value when nothing
            // is picked.
            if (abertaComoPopup && ComboBoxRetornoPesquisa != null)
                ItemSelecionadoAntesPopup = ComboBoxRetornoPesquisa.SelectedValue;

            // After this block the height is lowered, so later Loaded events (for example after
            // the control is re-shown) skip it.
            if (GridPesquisa.Height == AlturaOriginalGrid) //primeira execução
            {
                if (TipoTelaDetalhe == null)
                    visualizarButton.Visibility = incluirButton.Visibility = excluirButton.Visibility = Visibility.Collapsed;

                if (TipoJanelaRelatorio == null)
                    relatorioButton.Visibility = Visibility.Collapsed;

                if (JanelaPesquisaComposta == null)
                    filtrarButton.Visibility = Visibility.Collapsed;
                else
                    ((this.Parent as ILista)).Filtro = JanelaPesquisaComposta.Filtro;


                // With no footer labels, 10 units are still taken; otherwise 13 per label. For
                // example, 2 labels and an original height of 300 give 274.
                var alturaRodape = (int)TamanhoGridImpar * RodapeGrid.Children.Count;
                GridPesquisa.Height = AlturaOriginalGrid - (alturaRodape == 0 ? 10 : alturaRodape);

                // A readable user background file makes the control's gradient 60% opaque outside
                // popups. This assumes Background is a LinearGradientBrush; otherwise it throws.
                if (!AbertaComoPopup &&
                    !string.IsNullOrEmpty(Login.UsuarioRegistrado.path_fundo) &&
                    System.IO.File.Exists(Login.UsuarioRegistrado.path_fundo))
                    ((Background as LinearGradientBrush)).Opacity = 0.6;
                // Fills the "shown / total (time)" label for the first time.
                DatagridPesquisa_ContagemItens(null, null);
            }

            // Re-enabled because parametroComboBoxLostFocus makes the combo unfocusable after a
            // choice.
            ParametroPesquisaComboBox.Focusable = true;
            // With an empty search box, focus goes to the combo, and a simulated F10 reaches
            // ListaBase_OnPreviewKeyDown as a system key, which clears the search box and focuses
            // it.
            if (string.IsNullOrEmpty(TextoPesquisaTextBox.Text) && ParametroPesquisaComboBox.IsEnabled)
            {
                ParametroPesquisaComboBox.Focus();
                KeyboardSimulator.KeyPress(Keys.F10);
            }
            else
                TextoPesquisaTextBox.Focus();

            MensagemStatus.LimpaMensagemStatus();
            // A single result gets a simulated Enter, which the focused element handles. From the
            // search box, that moves into the first row.
            if (GridPesquisa.Items.Count == 1)
            {
                KeyboardSimulator.KeyPress(Keys.Return);
            }
            else if (GridPesquisa.Items.Count > 1 && FocaNaUltimaLinhaAoCarregar)
            {
                // Selects and scrolls to the last row. The simulated Up and Left keys then move
                // keyboard focus into the grid near it.
                GridPesquisa.SelectedItem = GridPesquisa.Items[GridPesquisa.Items.Count - 1];
                GridPesquisa.ScrollIntoView(GridPesquisa.Items[GridPesquisa.Items.Count - 1]);
                KeyboardSimulator.KeyPress(Keys.Up);
                KeyboardSimulator.KeyPress(Keys.Left);
            }

            // Measured from the constructor's start time, so the label includes building and
            // loading the control.
            TempoCargaLista = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicioCarga, DateTime.Now);
        }

        /// <summary>
        /// Clearing the main window's panel in FecharButton_OnClick removes this control and raises
        /// this event. A popup list leaves Contexto undisposed here.
        /// </summary>
        private void ListaBase_OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (!abertaComoPopup && Contexto != null)
                Contexto.Dispose();
            GerenciadorMemoria.ColetaLixo();
        }

        /// <summary>
        /// Reloads the grid from the parent's Colecao, optionally re-reading it from the database
        /// first. It keeps the user's column sorting, recounts rows and raises ListaAtualizada. The
        /// parent must implement ILista.
        /// </summary>
        public void AtualizaLista(bool forcaLeituraBanco = false)
        {
            HoraInicioCarga = DateTime.Now;
            Mouse.OverrideCursor = App.AraraCursor;

            // The sort keys are copied before ItemsSource is replaced and re-added afterwards, so
            // column sorting survives the reload.
            List<SortDescription> colecaoTemporaria = new List<SortDescription>();
            colecaoTemporaria.AddRange(GridPesquisa.Items.SortDescriptions);

            // RefreshMode.StoreWins overwrites the loaded entities with database values. All three
            // conditions must hold for the refresh to run.
            if (forcaLeituraBanco)
                if (Contexto != null)
                    if (!ImpedeAtualizacaoLista)
                        Contexto.Refresh(RefreshMode.StoreWins, (this.Parent as ILista).Colecao);

            // Takes the default view of the parent's collection, which then replaces the grid's
            // source.
            View = CollectionViewSource.GetDefaultView((this.Parent as ILista).Colecao);

            // The parent's AplicaPesquisa decides, item by item, what stays visible.
            this.View.Filter = ((this.Parent as ILista)).AplicaPesquisa;
            GridPesquisa.ItemsSource = View;
            DatagridPesquisa_ContagemItens(null, null);

            // Re-adds the sort keys copied before the reload.
            foreach (SortDescription s in colecaoTemporaria)
                GridPesquisa.Items.SortDescriptions.Add(s);

            // Raised with a null sender and null arguments.
            if (ListaAtualizada != null)
                ListaAtualizada(null, null);

            TempoCargaLista = GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicioCarga, DateTime.Now);
            // "{0:#,###,##0}" groups thousands with the current culture's separator: 1234567 shown
            // of 2500000 reads "1,234,567 / 2,500,000" followed by the time.
            labelTotalRegistrosFiltrados.Content = String.Format("{0:#,###,##0}", RegistrosExibidosNaLista) + " / " + String.Format("{0:#,###,##0}", TotalRegistrosNaLista) + " (" + TempoCargaLista + ")";
        }

        /// <summary>
        /// Called when a detail screen closes, with sender being an element inside that screen. It
        /// closes the screen's window, reloads if requested and returns focus to the selected row
        /// or to the search box.
        /// </summary>
        public void Detalhe_TelaDetalheFechada(object sender, EventArgs e)
        {
            // Reactivates the main window only when it owns the detail window.
            if (sender != null)
                if (System.Windows.Window.GetWindow((UIElement)sender).Owner == App.TelaPrincipal)
                    App.TelaPrincipal.Activate();

            if (sender != null)
                System.Windows.Window.GetWindow((UIElement)sender).Close();

            // Reloads only when a reload was requested and reloads are allowed; the request flag
            // is then cleared.
            if (ForcaAtualizacaoLista)
                if (!ImpedeAtualizacaoLista)
                {
                    AtualizaLista();
                    ForcaAtualizacaoLista = false;
                }
            // UpdateLayout and ScrollIntoView make sure the row container exists before
            // ContainerFromIndex looks it up.
            if (GridPesquisa.SelectedItem != null)
            {
                GridPesquisa.UpdateLayout();
                GridPesquisa.ScrollIntoView(GridPesquisa.SelectedItem);

                var row = (DataGridRow)GridPesquisa.ItemContainerGenerator.ContainerFromIndex(GridPesquisa.SelectedIndex);
                row.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            else
            {
                // With no selected row, the simulated F10 clears the search box and focuses it
                // through ListaBase_OnPreviewKeyDown.
                KeyboardSimulator.KeyPress(Keys.F10);
            }
            MensagemStatus.LimpaMensagemStatus();
        }

        #region Eventos

        /// <summary>
        /// Entering the search box clears the grid selection, highlights the box and selects its
        /// text, so the next keystroke replaces the old search.
        /// </summary>
        private void TextoPesquisaTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Hidden keeps the button's space in the layout; the button shows only in "last moved"
            // mode.
            pesquisarButton.Visibility = ExibeSomenteOsUltimosMovimentados ? Visibility.Visible : Visibility.Hidden;

            MensagemStatus.LimpaMensagemStatus();
            TextoPesquisaTextBox.Background = Brushes.LawnGreen;
            TextoPesquisaTextBox.SelectAll();
            GridPesquisa.SelectedItem = null;

            // Refreshes the count label only once at least one record has been counted.
            if (TotalRegistrosNaLista > 0)
                labelTotalRegistrosFiltrados.Content = String.Format("{0:#,###,##0}", RegistrosExibidosNaLista) + " / " + String.Format("{0:#,###,##0}", TotalRegistrosNaLista) + " (" + TempoCargaLista + ")";
        }

        /// <summary>
        /// Delays filtering until typing pauses. Setting Interval on an enabled System.Timers.Timer
        /// restarts its count, so each keystroke pushes the filter 500 ms later.
        /// </summary>
        public void TextoPesquisaTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {              
            Temporizador.Interval = 500;
            Temporizador.Elapsed += (o, args) =>
            {
                // Runs only while the 500 ms marker is set; the one-minute handler from the
                // constructor skips this state.
                if (Temporizador.Interval == 500)
                    Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        View.Filter = ((this.Parent as ILista)).AplicaPesquisa;
                        DatagridPesquisa_ContagemItens(null, null);
                        // Going back to 60000 ends the pending state, so this handler is skipped
                        // until the next keystroke.
                        Temporizador.Interval = 60000;
                        TextoPesquisaTextBox.Focus();
                    }));
            };
        }


        /// <summary>
        /// Leaving the box with a filter still pending applies it at once instead of waiting for
        /// the timer. Focus is then put back in the search box.
        /// </summary>
        private void TextoPesquisaTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Temporizador != null)
                if (Temporizador.Interval == 500)
                {
                    View.Filter = ((this.Parent as ILista)).AplicaPesquisa;
                    DatagridPesquisa_ContagemItens(null, null);
                    Temporizador.Interval = 60000;
                    TextoPesquisaTextBox.Focus();
                }
        }

        /// <summary>
        /// Adds a bold label to the filter caption row, with every other label styled differently.
        /// The fundo and frente arguments do not affect the label.
        /// </summary>
        public void AdicionaNovoTituloFiltro(String titulo = "", Brush fundo = null, Brush frente = null)
        {
            //filtros aplicados
            var Margem = NomeFiltrosGrid.Children.Count == 0 ? new Thickness(10.0, 0, 0, 0) : new Thickness(0.0, 0, 0, 0);
            int cor = 0;
            // Alternates by count: with 0 or 2 labels present, the new one is gray with 2 units of
            // right padding; with 1 or 3, it is black with 20.
            Math.DivRem(NomeFiltrosGrid.Children.Count, 2, out cor);
            Thickness onoff = (cor == 0) ? new Thickness(0.0, 2, 2, 2) : new Thickness(0.0, 2, 20, 2);
            NomeFiltrosGrid.Children.Add(new Label
            {
                Content = titulo,
                FontWeight = FontWeights.Bold,
                FontSize = 16,
                Padding = onoff,
                Margin = Margem,
                Foreground = cor == 0 ? Brushes.Gray : Brushes.Black,
                Background = Brushes.Transparent
            });
        }

        /// <summary>
        /// Cast to Label by position, so the index must point to a label added by
        /// AdicionaNovoTituloFiltro.
        /// </summary>
        public Label ObterTituloFiltro(int posicao)
        {
            return (Label)NomeFiltrosGrid.Children[posicao];
        }

        /// <summary>
        /// Position counts children of AcoesGrid in the order AdicionaNovoBotaoOperacao added them.
        /// </summary>
        public TitaniumButton ObterBotaoOperacao(int posicao)
        {
            return (TitaniumButton)AcoesGrid.Children[posicao];
        }

        /// <summary>
        /// Each footer label added before the first load takes 13 units from the grid height in
        /// ListaBase_OnLoaded.
        /// </summary>
        public void AdicionaNovoTituloRodape(String titulo, Brush fundo = null, Brush frente = null)
        {
            RodapeGrid.Children.Add(new Label
            {
                Content = titulo,
                FontWeight = FontWeights.SemiBold,
                FontSize = 16,
                Margin = new Thickness(0.0, 0, 0,0),
                Padding = new Thickness(0.0),
                Foreground = frente ?? Brushes.DarkBlue,
                Background = fundo ?? Brushes.Transparent
            });
        }

        /// <summary>
        /// Adds a search-field option to the combo and, when campoOrdenacao is given, sorts the
        /// view by that property whenever the option is picked from the drop-down.
        /// </summary>
        public void AdicionaParametroPesquisa(String titulo = "", string campoOrdenacao = null, string tipoOrdenacao = null)
        {
            // While the first item is still the default "Nome / Descrição", the combo is emptied
            // so the caller's options replace it. This needs at least one item present.
            if ((ParametroPesquisaComboBox.Items[0] as ComboBoxItem).Content.ToString() == "Nome / Descrição")
                ParametroPesquisaComboBox.Items.Clear();
            ParametroPesquisaComboBox.Items.Add(new ComboBoxItem {Content = titulo});
            ParametroPesquisaComboBox.SelectedIndex = 0;

            // Default direction is descending, except for fields starting with "nume" or "desc" or
            // containing "NOME" in any case. For example, "nome_cliente" sorts ascending and
            // "data_emissao" sorts descending.
            if(tipoOrdenacao == null)
            {
                tipoOrdenacao = "D";
                if (campoOrdenacao!=null && (campoOrdenacao.StartsWith("nume") || campoOrdenacao.ToUpper().Contains("NOME") || campoOrdenacao.StartsWith("desc")))
                    tipoOrdenacao = "A";
            }

            if(campoOrdenacao!=null)
                ParametroPesquisaComboBox.DropDownClosed += new EventHandler((o, args) => {
                    // Content is typed as object, so == compares references; it matches because
                    // Content holds this same titulo string.
                    if ((ParametroPesquisaComboBox.SelectedItem as ComboBoxItem).Content == titulo)
                        DefineOrdenacao(campoOrdenacao, tipoOrdenacao == "D" ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending);
                });
        }

        /// <summary>
        /// Position counts footer labels in the order AdicionaNovoTituloRodape added them.
        /// </summary>
        public Label ObterTituloRodape(int posicao)
        {
            return (Label)RodapeGrid.Children[posicao];
        }

        /// <summary>
        /// Replaces any existing sort with a single key and refreshes the view, showing a status
        /// message while it runs.
        /// </summary>
        public void DefineOrdenacao(string propriedade, System.ComponentModel.ListSortDirection direcao)
        {
            // An empty view is left unsorted and shows no status message.
            if (this.View.IsEmpty) return;
            MensagemStatus.ExibeStatus("Ordenando a Lista de Dados...", CorFundo.CINZACLARO);
            this.View.SortDescriptions.Clear();
            this.View.SortDescriptions.Add(new SortDescription(propriedade, direcao));
            this.View.Refresh();
            MensagemStatus.LimpaMensagemStatus();

        }


        /// <summary>
        /// Adds a header button and a shortcut for it. The shortcut is checked in this control's
        /// PreviewKeyDown and calls the click handler with null arguments.
        /// </summary>
        public void AdicionaNovoBotaoCabecalho(String titulo, String atalho, RoutedEventHandler eventoClick)
        {
            //controles cabeçalho
            var controle = new TitaniumButton(titulo, atalho);
            controle.Click += eventoClick;
            controle.Fundo = TitaniumCorFundo.AzulNaval;
            
            //identifica o atalho para o referido teclado
            var chave = atalho.ToUpper().Replace("CTRL", "").Replace("+", "").Trim();
            // "Ctrl+F2" becomes "F2" and converts to Key.F2. A shortcut string that KeyConverter
            // cannot read leaves no key to compare.
            var conversor = new KeyConverter();
            var k = (Key)conversor.ConvertFrom(chave);

            //evento de teclado
            PreviewKeyDown += new KeyEventHandler((o, args) => { 
                // Ctrl is required only when the shortcut text names CTRL; otherwise the bare key
                // fires regardless of modifiers.
                if(args.Key == k)
                    if (!atalho.ToUpper().Contains("CTRL") || (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                    {
                        args.Handled = true;
                        eventoClick(null, null);
                    }
            });
            ControlesCabecalhoGrid.Children.Add(controle);
        }

        /// <summary>
        /// Adds a large bold caption to the header row; the first header child gets a 20-unit left
        /// margin.
        /// </summary>
        public void AdicionaNovoTituloCabecalho(String titulo, Brush fundo = null, Brush frente = null)
        {
            //controles cabeçalho
            Thickness margem = ControlesCabecalhoGrid.Children.Count == 0 ? new Thickness(20.0, 0, 0, 0) : new Thickness(0.0, 0, 0, 0);
            ControlesCabecalhoGrid.Children.Add(new Label
            {
                Content = titulo,
                FontWeight = FontWeights.UltraBold,
                FontSize = 24,
                Margin = margem,
                Foreground = frente ?? Brushes.DarkBlue,
                Background = fundo ?? Brushes.Transparent
            });
        }

        /// <summary>
        /// Returns header children in insertion order, captions and buttons alike.
        /// </summary>
        public UIElement ObterControleCabecalho(int posicao)
        {
            return ControlesCabecalhoGrid.Children[posicao];
        }

        /// <summary>
        /// Adds a button to the action bar. Unlike header buttons, its keyboard shortcut always
        /// requires Ctrl, whatever the shortcut text says.
        /// </summary>
        public void AdicionaNovoBotaoOperacao(String titulo, String atalho, RoutedEventHandler eventoClick, ListaBase.AlinhamentoBotao alinhamento = AlinhamentoBotao.DIREITA)
        {
            var controle = new TitaniumButton(titulo, atalho);
            controle.Click += eventoClick;
            
            //identifica o atalho para o referido teclado
            var chave = atalho.ToUpper().Replace("CTRL", "").Replace("+", "").Trim();
            // The key comes from the shortcut text with "CTRL" and "+" removed, as in
            // AdicionaNovoBotaoCabecalho.
            var conversor = new KeyConverter();
            var k = (Key)conversor.ConvertFrom(chave);

            //evento de teclado
            PreviewKeyDown += new KeyEventHandler((o, args) => {
                // Handled is set so the key does not reach the grid or search box handlers.
                if (args.Key == k && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                {
                    args.Handled = true;
                    eventoClick(null, null);
                }
            });

            // Alignment applies to the whole bar, so the last button added decides it. Acima
            // leaves the current alignment as it is.
            if (alinhamento == AlinhamentoBotao.DIREITA)
                AcoesGrid.HorizontalAlignment = HorizontalAlignment.Right;
            else if (alinhamento == AlinhamentoBotao.CENTRO)
                AcoesGrid.HorizontalAlignment = HorizontalAlignment.Center;
            else if (alinhamento == AlinhamentoBotao.ESQUERDA)
                AcoesGrid.HorizontalAlignment = HorizontalAlignment.Left;

            AcoesGrid.Children.Add(controle);
        }

        /// <summary>
        /// Grid keys: Enter and F9 map to select or view depending on popup mode, and Delete runs
        /// the delete flow when that button is shown.
        /// </summary>
        private void DatagridPesquisa_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // In a popup Enter picks the row; otherwise it opens the detail screen.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                if (AbertaComoPopup && selecionarButton.Visibility == Visibility.Visible)
                    selecionarButton_OnClick(null, null);
                else if (visualizarButton.Visibility == Visibility.Visible)
                    visualizarCadastro(null, null);
            }
            else if (e.Key == Key.F9)
            {
                // F9 does the opposite of Enter, matching the Atalho labels set by
                // AbertaComoPopup.
                e.Handled = true;
                if (AbertaComoPopup)
                    visualizarCadastro(null, null);
                else if (selecionarButton.Visibility == Visibility.Visible)
                    selecionarButton_OnClick(null, null);
            }
            else if (e.Key == Key.Delete && excluirButton.Visibility == Visibility.Visible)
            {
                // Delete is marked handled only when the delete button is visible, so otherwise
                // the grid still receives it.
                e.Handled = true;
                if (excluirButton.Visibility == Visibility.Visible)
                    excluirButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Moves from the search box into the grid with Enter, Down or PageDown. In "last moved"
        /// mode with text present, Enter searches the database instead.
        /// </summary>
        private void TextoPesquisaTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter with text in "last moved" mode reloads through the refresh path rather than
            // only filtering.
            if (e.Key == Key.Return && ExibeSomenteOsUltimosMovimentados && !string.IsNullOrEmpty(TextoPesquisaTextBox.Text))
            {
                e.Handled = true;
                pesquisarButton_Click(null, null);
            }

            else if (e.Key == Key.Return || e.Key == Key.Down || e.Key == Key.Next)
            {
                // Key.Next is PageDown. An empty grid makes Items[0] throw, and a row container
                // that has not been created leaves row null; the catch returns focus to the search
                // box.
                try
                {
                    // The new row is discarded at once; the container of the first generated row
                    // replaces it.
                    var row = new DataGridRow();
                    row = (DataGridRow)GridPesquisa.ItemContainerGenerator.ContainerFromIndex(0);

                    var primeiraLinha = GridPesquisa.Items[0];
                    GridPesquisa.SelectedItem = primeiraLinha;
                    GridPesquisa.ScrollIntoView(primeiraLinha);

                    // Moves focus from the row into its first focusable cell.
                    row.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
                catch (Exception)
                {
                    // Reselecting the text lets the user keep typing over the search.
                    TextoPesquisaTextBox.Focus();
                    TextoPesquisaTextBox.SelectAll();
                }
                e.Handled = true;
            }
            // Up moves focus back to the previous element, normally the search-field combo.
            if (e.Key == Key.Up)
            {
                UIElement elementWithFocus = e.OriginalSource as UIElement;
                elementWithFocus.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                e.Handled = true;
            }

            
        }

        /// <summary>
        /// Control-wide shortcuts. As a preview handler on the UserControl, it runs before the grid
        /// and search box preview handlers, and a key marked handled here stops there.
        /// </summary>
        private void ListaBase_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F10 arrives as Key.System with the real key in SystemKey. The simulated F10 presses
            // from ListaBase_OnLoaded and Detalhe_TelaDetalheFechada land here.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                e.Handled = true;
                TextoPesquisaTextBox.Text = "";
                TextoPesquisaTextBox.Focus();
                TextoPesquisaTextBox.SelectAll();
            }
            else if (e.Key == Key.F3)
            {
                // F3 opens the search-field combo even after it was made unfocusable.
                e.Handled = true;
                ParametroPesquisaComboBox.Focusable = true;
                ParametroPesquisaComboBox.Focus();
                ParametroPesquisaComboBox.IsDropDownOpen = true;
            }
            else if (e.Key == Key.Insert)
            {
                // Insert is swallowed even when adding is not available.
                e.Handled = true;
                if (incluirButton.Visibility == Visibility.Visible)
                    incluirButton_OnClick(null, null);
            }
            else if (e.Key == Key.F8)
            {
                // F8 passes through unhandled when the filter button is hidden.
                if (filtrarButton.Visibility == Visibility.Visible)
                {
                    e.Handled = true;
                    filtrarButton_OnClick(null, null);
                }
            }
            else if (e.Key == Key.F5)
            {
                // F5 reloads from the database through the same path as the refresh button.
                e.Handled = true;
                atualizaListaButton_Click(null, null);
            }
            else if (e.Key == Key.P && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)

            {
                // Ctrl+P is marked handled only when the report button is visible.
                if (relatorioButton.Visibility == Visibility.Visible)
                {
                    if (relatorioButton.Visibility == Visibility.Visible)
                        relatorioButton_OnClick(null, null);
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Escape)
            {
                // In a popup, Esc clears the selection first so closing returns nothing to the
                // caller.
                e.Handled = true;
                if (AbertaComoPopup)
                    ItemSelecionado = null;
                FecharButton_OnClick(null, null);
            }
            else if (e.Key == Key.F12)
            {
                // F12 opens the calculator as a modal dialog.
                new Calculadora().ShowDialog();              
                e.Handled = true;
            }
        }

        /// <summary>
        /// Deletes one selected row: checks permission, locks the record, asks for confirmation,
        /// raises ExcluiSelecionado, unlocks, reloads from the database and puts the selection near
        /// the old position.
        /// </summary>
        private void excluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            //verifica se o user logado tem permissão para apagar
            if (!GerenciadorPermissoes.UsuarioAtualPossui((this.Parent as ILista).PermissaoTela, TipoPermissao.Excluir, Window.GetWindow(this), false, false))
                return;

            // Nothing is selected: the method returns without a message.
            if (GridPesquisa.SelectedItem == null) return;
            // Only single-row deletion is allowed.
            if (GridPesquisa.SelectedItems.Count > 1)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é possível selecionar mais de um item da grade em uma operação de exclusão.", CorFundo.CINZA);
            }
            else
            {
                // Scrolls and updates layout so ContainerFromItem can find the row before focus
                // moves into it.
                GridPesquisa.Focus();
                GridPesquisa.ScrollIntoView(GridPesquisa.SelectedItem);
                GridPesquisa.UpdateLayout();
                var row = (DataGridRow)GridPesquisa.ItemContainerGenerator.ContainerFromItem(GridPesquisa.SelectedItem);
                if (row != null)
                    row.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));

                // The index is remembered to reselect a nearby row after the reload.
                ItemSelecionado = GridPesquisa.SelectedItem;
                var selectedIndex = GridPesquisa.SelectedIndex;

                //Tenta colocar uma trava neste registro, se não conseguir, retorna.
                if (!Trava.SolicitaTrava(ItemSelecionado)) return;

                // The lock is released after deletion and also when the user answers no, so both
                // paths free it.
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você pressionou " + excluirButton.Titulo + "\nQuer mesmo fazer isso ?", CorFundo.BORDO, BotoesVisiveis.SIM_NAO) == BotaoSelecao.SIM)
                {
                    MensagemStatus.ExibeStatus("Checando restrições que impedem a Exclusão...", CorFundo.CINZACLARO);

                    // Raised without a null check, so a subscriber must be attached whenever the
                    // delete button is usable.
                    ExcluiSelecionado(this, null);

                    Trava.LiberaTravas(ItemSelecionado, Login.UsuarioRegistrado.codi_usuario);

                    // Reloads from the database so the deleted row disappears from the grid.
                    AtualizaLista(true);

                    //posiciona a seleção do grid em um ponto
                    if (selectedIndex >=GridPesquisa.Items.Count)
                        selectedIndex--;

                    //selectedIndex nunca pode ser maior que o tamanho do grid
                    var xx = selectedIndex == -1 || GridPesquisa.Items.Count < selectedIndex
                        ? null
                        : GridPesquisa.Items.GetItemAt(selectedIndex);

                    // Removing row 5 of 6 leaves 5 rows, so the index drops to 4 and the new last
                    // row is selected. Deleting the only row gives index -1 and sends focus to the
                    // search box.
                    if (xx != null)
                    {
                        GridPesquisa.ScrollIntoView(xx);

                        // The row was scrolled into view, which gives the container that receives
                        // focus; the simulated Right moves within the row.
                        row = (DataGridRow)GridPesquisa.ItemContainerGenerator.ContainerFromIndex(selectedIndex);
                        row.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                        KeyboardSimulator.KeyPress(Keys.Right);
                    }
                    else
                        TextoPesquisaTextBox.Focus();                                            
                }
                else
                    Trava.LiberaTravas(ItemSelecionado, Login.UsuarioRegistrado.codi_usuario);
            }
        }

        /// <summary>
        /// Delegates to visualizarCadastro, which also serves Enter, F9 and double-click.
        /// </summary>
        private void visualizarButton_OnClick(object sender, RoutedEventArgs e)
        {
            visualizarCadastro(null, null);
        }

        /// <summary>
        /// Opens the single selected row in a modal detail popup built from TipoTelaDetalhe.
        /// </summary>
        public void visualizarCadastro(object sender, RoutedEventArgs e)

        {

            // Hidden viewing means no detail screen type, so the method exits before creating one.
            if (visualizarButton.Visibility == Visibility.Collapsed)

                return;



            if (GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", por favor, selecione o item que deseja Visualizar.", CorFundo.CINZA);
            }
            else if (GridPesquisa.SelectedItems.Count > 1)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Para visualização/edição, é necessário selecionar um único item da grade.", CorFundo.CINZA);
            }
            else
            {
                // Set while the detail screen is open and cleared after it closes.
                ItemSelecionado = GridPesquisa.SelectedItem;
                try
                {
                    // Saved and restored after the dialog, so anything that clears the search box
                    // while the dialog is open is undone.
                    string textoAtualPesquisa = TextoPesquisaTextBox.Text;
                    // The detail type's constructor receives the shared context and the row;
                    // failures from it or from the cast are shown as a message.
                    var nj = Activator.CreateInstance(TipoTelaDetalhe, Contexto, ItemSelecionado);

                    var userControlDetalhes = (UserControl)nj;
                    // ShowDialog blocks until the detail popup closes.
                    new Popup(userControlDetalhes, Window.GetWindow(this)).ShowDialog();
                    TextoPesquisaTextBox.Text = textoAtualPesquisa;
                    ItemSelecionado = null;
                }
                catch (Exception ex)
                {
                    ExcecaoValrazo.mostrarMensagem("Falha ao visualizar o  registro.", null,ex);
                }
            }
        }

        /// <summary>
        /// Opens the detail screen with a null item to create a new record, after checking that the
        /// company is active, the user may add and the button is enabled.
        /// </summary>
        public void incluirButton_OnClick(object sender, RoutedEventArgs e)

        {
            // ForcaExibirBotaoIncluir lets adding go ahead even for an inactive company.
            if (!Login.EmpresaRegistrada.stat_ativa && !ForcaExibirBotaoIncluir)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esta Empresa está INATIVA.", CorFundo.CINZA);
                return;
            }

            //verifica se o user logado tem permissão para incluir
            if (!GerenciadorPermissoes.UsuarioAtualPossui((this.Parent as ILista).PermissaoTela, TipoPermissao.Incluir, Window.GetWindow(this), false, false))
                return;            
            
            // A disabled button also blocks the Insert shortcut, which calls this method directly.
            if (!incluirButton.IsEnabled) return;

            try
            {
                ItemSelecionado = null;
                // A null item tells the detail screen to start a new record.
                var nj = Activator.CreateInstance(TipoTelaDetalhe, Contexto, ItemSelecionado);
                var userControlDetalhes = (UserControl)nj;
                var pp = new Popup(userControlDetalhes, Window.GetWindow(this));
                pp.ShowDialog();
            }
            catch (Exception ex)
            {                
                ExcecaoValrazo.mostrarMensagem("Falha no método InicializaNovo().",null, ex);
            }
        }



        /// <summary>
        /// Same choice as Enter in DatagridPesquisa_PreviewKeyDown: pick the row in a popup,
        /// otherwise view it.
        /// </summary>
        private void DatagridPesquisa_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (AbertaComoPopup && selecionarButton.Visibility == Visibility.Visible)
                selecionarButton_OnClick(null, null);
            else if (visualizarButton.Visibility == Visibility.Visible)
                visualizarCadastro(null, null);
        }

        /// <summary>
        /// Changing the search field clears the old search text.
        /// </summary>
        private void ParametroPesquisaComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // TextoPesquisaTextBox can still be null if this fires while the XAML is being loaded.
            if (TextoPesquisaTextBox != null)
                TextoPesquisaTextBox.Text = "";
        }

        /// <summary>
        /// Shows the composite search window modally, owned by this control's window, then returns
        /// focus to the search box.
        /// </summary>
        public void filtrarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (JanelaPesquisaComposta == null) return;

            // Focusing the button first makes the search box's LostFocus run any pending filter
            // before the dialog opens.
            filtrarButton.Focus();
            ((Window)JanelaPesquisaComposta).Owner = Window.GetWindow(this);
            ((Window)JanelaPesquisaComposta).ShowDialog();

            // The chosen filter is copied to the parent only by ListaBase_OnLoaded and
            // atualizaListaButton_Click, not here.
            TextoPesquisaTextBox.Focus();
        }


        /// <summary>
        /// Opens the report window modally, passing the selected row when the report type accepts
        /// one, and reactivates the main window when it closes.
        /// </summary>
        private void relatorioButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (TipoJanelaRelatorio == null)
                return;

            var win = new Window();
            // Looks for a constructor that takes exactly one object parameter.
            var constructorInfo = TipoJanelaRelatorio.GetConstructor(new[] { typeof(object) });
            
            try
            {
                // The selected row may be null when nothing is selected.
                if (constructorInfo != null)
                    win = (Window)Activator.CreateInstance(TipoJanelaRelatorio, GridPesquisa.SelectedItem);
                else
                    win = (Window)Activator.CreateInstance(TipoJanelaRelatorio);

                win.Owner = Window.GetWindow(this);
                              
                // Reactivates the main window after the report window closes.
                win.Closed += new EventHandler((object o, EventArgs args) => App.TelaPrincipal.Activate());
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                ExcecaoValrazo.mostrarMensagem("Erro ao Gerar o Relatório",null, ex);
            }
            // Runs whether the report opened or failed.
            GerenciadorMemoria.ColetaLixo();
        }

        /// <summary>
        /// Closes the list: in the main window it hides the panel and shows the panorama; in a
        /// popup it writes the picked row back to the caller's control and closes the window.
        /// Either way the timer is closed.
        /// </summary>
        public void FecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The composite search window is closed as well, so it does not outlive the list.
            if (this.JanelaPesquisaComposta != null)
                (JanelaPesquisaComposta as Window).Close();

            // Hosted in the main window: clearing its panel removes this control and raises
            // ListaBase_OnUnloaded, which disposes the context.
            if (Window.GetWindow(this) is Principal)
            {
                ((Principal)Window.GetWindow(this)).PainelPrincipal.Visibility = Visibility.Collapsed;
                ((Principal)Window.GetWindow(this)).PanoramaAtual.Visibility = Visibility.Visible;
                ((Principal)Window.GetWindow(this)).PainelPrincipal.Children.Clear();
                // Closing the timer stops both the one-minute touch and any pending search.
                if (Temporizador != null)
                    Temporizador.Close();
            }
            else
            {
                try
                {


                    // The ComboBox takes precedence; the TextBox is filled only when no ComboBox
                    // is set.
                    if (ComboBoxRetornoPesquisa != null)
                    {
                        // Rebinding the combo's items lets a record added in the popup appear in
                        // the caller's list.
                        if (this.TipoComboBoxItem != null)
                        {
                            object tp;
                            if (this.FiltroComboBoxItem != null)
                                tp = Activator.CreateInstance(TipoComboBoxItem, this.FiltroComboBoxItem);
                            else
                                tp = Activator.CreateInstance(TipoComboBoxItem);

                            // The type must expose a ListaItens property holding a
                            // List<ItemCaixaCombinacao>.
                            var l = this.TipoComboBoxItem.GetProperty("ListaItens");
                            ComboBoxRetornoPesquisa.ItemsSource = (List<ItemCaixaCombinacao>)l.GetValue(tp, null);
                        }
                        // The first property whose name starts with "codi_" becomes the combo
                        // value. A type without one throws, which the catch reports after closing
                        // the window.
                        if (ItemSelecionado != null)
                        {
                           
                            var u = ItemSelecionado.GetType().GetProperties().First(p => p.Name.StartsWith("codi_"));
                            ComboBoxRetornoPesquisa.SelectedValue = u.GetValue(ItemSelecionado, null);
                        }
                        else
                            ComboBoxRetornoPesquisa.SelectedValue = ItemSelecionadoAntesPopup;


                    }
                    else if (TextBoxRetornoPesquisa != null)
                    {
                        // The property named by NomeCampoRetornoPesquisa is copied as text; a
                        // missing property or a null value throws and is reported.
                        if (ItemSelecionado != null)
                        {
                            var u = ItemSelecionado.GetType().GetProperties().First(p => p.Name.Equals(NomeCampoRetornoPesquisa));
                            TextBoxRetornoPesquisa.Text = u.GetValue(ItemSelecionado, null).ToString();
                        }
                    }

                    // The window closes even when nothing is returned.
                    Window.GetWindow(this).Close();
                    if (Temporizador != null)
                        Temporizador.Close();
                }
                catch (Exception ex)
                {
                    
                    // A failure while returning the value still closes the window and the timer
                    // before showing the error.
                    Window.GetWindow(this).Close();
                    if (Temporizador != null)
                        Temporizador.Close();
                    ExcecaoValrazo.mostrarMensagem("Exceção disparada ao atualizar a Lista de Itens", null, ex);
                }
            }
            // Raised without a null check, so a subscriber must be attached in "last moved" mode.
            if (ExibeSomenteOsUltimosMovimentados)
                this.ListaFechada(null, null);
        }

        /// <summary>
        /// Recounts visible rows and rewrites the "shown / total (time)" label. The total is raised
        /// to at least the visible count, so a total of 0 with 42 rows shown reads "42 / 42".
        /// </summary>
        public void DatagridPesquisa_ContagemItens(object sender, EventArgs e)
        {
            //any time after refresh

            RegistrosExibidosNaLista = GridPesquisa.Items.Count;
            // Only raises the total, never lowers it; after a filter shrinks the grid, the total
            // keeps its larger value.
            if (TotalRegistrosNaLista < RegistrosExibidosNaLista)
                TotalRegistrosNaLista = RegistrosExibidosNaLista;
            labelTotalRegistrosFiltrados.Content = String.Format("{0:#,###,##0}", RegistrosExibidosNaLista) + " / " + String.Format("{0:#,###,##0}", TotalRegistrosNaLista) + " (" + TempoCargaLista + ")";
        }


 
        /// <summary>
        /// Builds a shared header style: white text, the given horizontal alignment and a two-color
        /// vertical gradient background.
        /// </summary>
        public static Style EstiloCabecalho(System.Windows.HorizontalAlignment alinhamentoHorizontal)
        {
            var stHeader = new Style(typeof(System.Windows.Controls.Primitives.DataGridColumnHeader));
            stHeader.Setters.Add(new Setter(Control.ForegroundProperty, Brushes.White));
            stHeader.Setters.Add(new Setter(FrameworkElement.HorizontalAlignmentProperty, alinhamentoHorizontal));

            // Start and end points at x 0.5 make the gradient run from top (offset 0) to bottom
            // (offset 1).
            LinearGradientBrush lgb = new LinearGradientBrush();
            lgb.EndPoint = new Point(0.5, 1);
            lgb.StartPoint = new Point(0.5, 0);
            lgb.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#538309"), 0.0));
            lgb.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#72933F"), 1.0));



            // Returned as a new style on each call, so each caller gets its own instance.
            stHeader.Setters.Add(new Setter(Control.BackgroundProperty, lgb));
            return stHeader;
        }


        #endregion

        /// <summary>
        /// On leaving the search-field combo, an empty choice is reset to the first option and
        /// focus stays; otherwise the combo becomes unfocusable so Tab skips it, and focus goes to
        /// the search box.
        /// </summary>
        private void parametroComboBoxLostFocus(object sender, RoutedEventArgs e)
        {
            // Index -1 means no option is chosen, so the first one is forced.
            if (ParametroPesquisaComboBox.SelectedIndex < 0)
            {
                ParametroPesquisaComboBox.SelectedIndex = 0;
                ParametroPesquisaComboBox.Focus();
            }
            else
            {
                // Focusable is set back to true by F3 and by ListaBase_OnLoaded.
                ParametroPesquisaComboBox.Focusable = false;
                TextoPesquisaTextBox.Focus();
                // With a single row, the simulated Tab moves on from the search box.
                if (GridPesquisa.Items.Count == 1)
                    KeyboardSimulator.KeyPress(Keys.Tab);
            }
        }

        /// <summary>
        /// Picks the selected row in popup mode, runs the caller's validation and success callback,
        /// then closes through FecharButton_OnClick, which writes the value back.
        /// </summary>
        private void selecionarButton_OnClick(object sender, RoutedEventArgs e)
        {
            ItemSelecionado = GridPesquisa.SelectedItem;
            if (ItemSelecionado == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", por favor, escolha o item que deseja selecionar.", CorFundo.CINZA);
                return;
            }

            // A failed validation keeps the popup open; any message must come from the validator.
            if (ItemPesquisaValido != null)
                if (!ItemPesquisaValido(ItemSelecionado))
                {
                    return;
                }

            // Callback exceptions are swallowed so the popup still closes and returns the row.
            try
            {
                if (ItemPesquisaSelecaoSucesso != null)
                    ItemPesquisaSelecaoSucesso(null, null);
            }
            catch { }

            // ItemSelecionado is set by this point, so closing returns this row rather than the
            // previous value.
            FecharButton_OnClick(null, null);
        }

        /// <summary>
        /// Entering the combo clears the grid selection, as entering the search box does.
        /// </summary>
        private void ParametroPesquisaComboBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            GridPesquisa.SelectedItem = null;
        }

        /// <summary>
        /// After a search field is chosen, focus returns to the search box; a single row gets a
        /// simulated Down, which TextoPesquisaTextBox_PreviewKeyDown turns into a move to that row.
        /// </summary>
        private void ParametroPesquisaComboBox_DropDownClosed(object sender, EventArgs e)
        {
            TextoPesquisaTextBox.Focus();
            if (GridPesquisa.Items.Count == 1)
                KeyboardSimulator.KeyPress(Keys.Down);
        }

        /// <summary>
        /// Reloads from the database, shared by F5 and the search button. It updates the parent's
        /// filter first and, outside "last moved" mode, clears the search text afterwards.
        /// </summary>
        private void atualizaListaButton_Click(object sender, RoutedEventArgs e)
        {
            MensagemStatus.ExibeStatus("Atualizando a Lista ...", CorFundo.CINZACLARO);
            // In "last moved" mode the owner gets the typed text before the reload, so the query
            // can use it.
            if (ExibeSomenteOsUltimosMovimentados)
                this.AplicaFiltroTextoPesquisa(null, null);
            // The composite search window's current filter is copied to the parent so
            // AplicaPesquisa uses it.
            if (this.JanelaPesquisaComposta != null)
                ((this.Parent as ILista)).Filtro = JanelaPesquisaComposta.Filtro;
            // With reloads blocked, only the status message and the filter copy take effect.
            if (!ImpedeAtualizacaoLista)
            {
                AtualizaLista(true);
                // In "last moved" mode the text stays, because it was the database search term.
                if (!ExibeSomenteOsUltimosMovimentados)
                    TextoPesquisaTextBox.Text = "";
                TextoPesquisaTextBox.Focus();
                TextoPesquisaTextBox.SelectAll();
            }
        }

        /// <summary>
        /// Runs the same reload as F5.
        /// </summary>
        private void pesquisarButton_Click(object sender, RoutedEventArgs e)
        {
            atualizaListaButton_Click(null, null);
        }

        /// <summary>
        /// Applies the same visibility rule as TextoPesquisaTextBox_GotFocus whenever keyboard
        /// focus enters the search box.
        /// </summary>
        private void TextoPesquisaTextBox_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            pesquisarButton.Visibility = ExibeSomenteOsUltimosMovimentados ? Visibility.Visible : Visibility.Hidden;            
        }
    }
}
