/*
 * Shows a filter dialog for the dalvatec_cadastro_tora records and turns its choices into a
 * predicate over them. Each choice is kept in a static field behind an instance property that
 * raises PropertyChanged, so every instance of the window shares the same values.
 * limpaFiltrosButton_Click runs from the constructor and on F10. It reads the database to set the
 * default date range and fills each combo box with a leading "all" entry. confirmarButton_Click
 * checks the typed dates, stores them, sets SelecionadoComSucesso and raises SelecaoSucesso before
 * hiding, and callers then use Filtro.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using Titanium;
using Titanium.Controles;
using Dalvatec.Utilitarios;

namespace Dalvatec.Movimento.EstoqueToras
{
    public partial class SelecaoFiltroEstoqueToras : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        #region Public static properties

        /// <summary>
        /// Static, so the value outlives a hidden or closed window and is seen by any other
        /// instance. The instance property below wraps it so bindings and PropertyChanged work
        /// through DataContext.
        /// </summary>
        public static DateTime DataInicialAtual;
        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public static DateTime DataFinalAtual;
        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public static short PatioAtual;
        public short CodigoPatio
        {
            get { return PatioAtual; }
            set
            {
                PatioAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoPatio"));
            }
        }

        public static short EspecieAtual;
        public short CodigoEspecie
        {
            get { return EspecieAtual; }
            set
            {
                EspecieAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoEspecie"));
            }
        }

        public static short MatoAtual;
        public short CodigoMato
        {
            get { return MatoAtual; }
            set
            {
                MatoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoMato"));
            }
        }

        /// <summary>
        /// Status, origin and write-off type use "T" as their no-restriction value, matching the
        /// key of the leading "TODAS" item in each list.
        /// </summary>
        public static string StatusAtual;
        public string StatusTora
        {
            get { return StatusAtual; }
            set
            {
                StatusAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("StatusTora"));
            }
        }

        public static string OrigemAtual;
        public string OrigemTora
        {
            get { return OrigemAtual; }
            set
            {
                OrigemAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("OrigemTora"));
            }
        }

        public static string TipoBaixaAtual;
        public string TipoBaixa
        {
            get { return TipoBaixaAtual; }
            set
            {
                TipoBaixaAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("TipoBaixa"));
            }
        }
        #endregion

        #region Implementação da interface INotifyPropertyChanged
        /// <summary>
        /// The empty delegate keeps the setters' direct PropertyChanged(...) calls from running
        /// against a null event when nothing is subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        #endregion

        #region Filtro

        /// <summary>
        /// The getter builds a new lambda on each read, but the lambda reads the static fields when
        /// it runs, so later filter changes affect predicates already handed out.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                // Each item is read through an as-cast, so the predicate expects every item to be
                // a dalvatec_cadastro_tora. Both date bounds are inclusive. For example,
                // DataInicial 01/03 and DataFinal 10/03 keep a record dated exactly 10/03 00:00. A
                // record with a null date fails the lifted comparisons and is excluded.
                return p => (CodigoPatio == 0 || (p as dalvatec_cadastro_tora).codi_patio_estoque_tora == CodigoPatio)
                  && (CodigoMato == 0 || (p as dalvatec_cadastro_tora).codi_mato_extracao == CodigoMato)
                  && (CodigoEspecie == 0 || (p as dalvatec_cadastro_tora).codi_especie_madeira == CodigoEspecie)
                  && (StatusTora == "T" || (p as dalvatec_cadastro_tora).stat_tora == StatusTora)
                  && (OrigemTora == "T" || (p as dalvatec_cadastro_tora).tipo_origem_tora == OrigemTora)
                  && (TipoBaixa == "T" || (p as dalvatec_cadastro_tora).tipo_baixa_tora == TipoBaixa)
                  && (p as dalvatec_cadastro_tora).data_cadastro_tora >= DataInicial && (p as dalvatec_cadastro_tora).data_cadastro_tora <= DataFinal;
            }
        }

        #endregion

        #region Propriedades de interface IPesquisaComposta
        /// <summary>
        /// Read by the caller after SelecaoSucesso fires. Cancel resets it to false.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; }
        public event EventHandler SelecaoSucesso = delegate { };
        #endregion

        public SelecaoFiltroEstoqueToras()
        {
            // DataContext is set before InitializeComponent so the XAML bindings resolve against
            // this window as it loads.
            DataContext = this;
            InitializeComponent();

            // When numbered logs are not used, the status and write-off panels are hidden. Their
            // values still come from the reset below, so Filtro keeps checking them.
            if (!ListaEstoqueToras.UtilizaNumeracaoDeToras)
            {
                statusToraStackPanel.Visibility = System.Windows.Visibility.Collapsed;
                tipoBaixaStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            }

            // The reset runs in the constructor, so opening a new instance overwrites the shared
            // static filters and queries the database before the window is shown.
            limpaFiltrosButton_Click(null, null);
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }

            // F10 is reported by WPF as Key.System, so the real key has to be read from SystemKey.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Hide rather than Close leaves the window and its controls reusable for the next search.
        /// </summary>
        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            Hide();
        }

        /// <summary>
        /// Restores the owner's opacity when the window actually closes. Hiding does not reach this
        /// handler.
        /// </summary>
        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // The dates are parsed into locals and copied to the static fields only once both are
            // valid. Writing straight into the fields skips the setters, so no PropertyChanged
            // is raised.
            DateTime dataInicialDigitada, dataFinalDigitada;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.");
                dataInicialTextBox.Focus();
                return;
            }
            if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.");
                dataFinalTextBox.Focus();
                return;
            }
            // Only a start after the end is rejected, so equal dates pass and select a single day.
            if (dataInicialDigitada > dataFinalDigitada)
            {
                MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.");
                dataFinalTextBox.Focus();
                return;
            }
            DataInicialAtual = dataInicialDigitada;
            DataFinalAtual = dataFinalDigitada;

            MensagemStatus.ExibeStatus("Selecionando Toras de acordo com os Filtros...");

            // The flag is set before the event is raised so handlers see a successful selection.
            // The event passes null for both sender and arguments.
            SelecionadoComSucesso = true;
            SelecaoSucesso(null, null);
            Hide();
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // The context is disposed at the end of the block. Each Any below issues its own query
            // while it is open.
            using (var db = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                // Define a data inicial como o primeiro dia do mês do registro mais antigo
                DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                // Min would have no value when no log has a date, so the first day of the current month
                // stays as the default. Otherwise an oldest log dated on the 17th gives the 1st of
                // that month.
                if (db.dalvatec_cadastro_tora.Any(p => p.data_cadastro_tora != null))
                {
                    // Min is taken over the nullable column, and the Any check above guarantees at
                    // least one non-null value, so Value cannot be empty here.
                    DateTime dataMinimaRegistro = db.dalvatec_cadastro_tora.Min(p => p.data_cadastro_tora).Value;
                    DataInicial = new DateTime(dataMinimaRegistro.Year, dataMinimaRegistro.Month, 1);
                }
                // Define a data final como hoje
                DataFinal = DateTime.Today;

                #region Preenche filtros (pela variável temporária listaEstoqueToras)

                // This is the entity set itself, not a loaded list, so every Any in the loops
                // below runs as a separate database query.
                var listaEstoqueToras = db.dalvatec_cadastro_tora;

                // Define a sequência de Pátios, apenas Pátios que existem no estoque
                var filtroPatios = new PatioEstoqueToraItem().ListaItens;
                var patiosComToras = new List<ItemCaixaCombinacao>();
                // One existence query per catalog entry keeps only entries that have at least one
                // matching record. A catalog of 20 entries costs 20 queries.
                foreach (var item in filtroPatios)
                {
                    if(listaEstoqueToras.Any(p => p.codi_patio_estoque_tora == item.chaveNumerica))
                        patiosComToras.Add(item);
                }
                // Inserted after the loop so the "all" entry is always first, whatever the
                // database holds, and index 0 selects it.
                patiosComToras.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                patioEstoqueSelecaoComboBox.ItemsSource = patiosComToras;
                patioEstoqueSelecaoComboBox.SelectedIndex = 0;

                // Define a sequência de Matos, apenas Matos que existem no estoque
                var filtroMatos = new MatoExtracaoItem().ListaItens;
                var matosComToras = new List<ItemCaixaCombinacao>();
                foreach (var item in filtroMatos)
                {
                    if (listaEstoqueToras.Any(p => p.codi_mato_extracao == item.chaveNumerica))
                        matosComToras.Add(item);
                }
                matosComToras.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                matoSelecaoComboBox.ItemsSource = matosComToras;
                matoSelecaoComboBox.SelectedIndex = 0;

                // Define a sequência de Espécies, apenas Espécies que existem no estoque
                var filtroEspecies = new EspecieMadeiraItem().ListaItens;
                var especiesComToras = new List<ItemCaixaCombinacao>();
                foreach (var item in filtroEspecies)
                {
                    if (listaEstoqueToras.Any(p => p.codi_especie_madeira == item.chaveNumerica))
                        especiesComToras.Add(item);
                }
                especiesComToras.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
                especieSelecaoComboBox.ItemsSource = especiesComToras;
                especieSelecaoComboBox.SelectedIndex = 0;

                // Define a sequência de Status possíveis
                var filtroStatus = new StatusToraItem().ListaItens;
                // These lists come straight from their catalogs without checking the database, so
                // every possible value is offered.
                filtroStatus.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));
                statusToraSelecaoComboBox.ItemsSource = filtroStatus;
                // With numbering in use the default is the item at index 3, which counts the
                // inserted "TODAS" entry at index 0. Otherwise the default is "TODAS".
                statusToraSelecaoComboBox.SelectedIndex = ListaEstoqueToras.UtilizaNumeracaoDeToras ? 3 : 0;

                // Define a sequência de Origens possíveis
                var filtroOrigem = new OrigemToraItem().ListaItens;
                filtroOrigem.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));
                origemToraSelecaoComboBox.ItemsSource = filtroOrigem;
                origemToraSelecaoComboBox.SelectedIndex = 0;

                // Define a sequência de Tipos de Baixa possíveis
                var filtroTipoBaixa = new TipoBaixaToraItem().ListaItens;
                filtroTipoBaixa.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));
                tipoBaixaToraSelecaoComboBox.ItemsSource = filtroTipoBaixa;
                tipoBaixaToraSelecaoComboBox.SelectedIndex = 0;
                
                #endregion
            }

            // Focus goes back to the first date field after each reset, including resets from F10.
            dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so reopening the hidden window always starts on the
            // initial date.
            dataInicialTextBox.Focus();
        }
    }
}
