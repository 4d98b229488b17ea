/*
 * Keeps a popup window of filter choices for log register changes and turns them into a predicate
 * over dalvatec_alteracao_tora rows, judged by each row's linked dalvatec_cadastro_tora record.
 * The bound properties read and write static fields, so every instance sees the same filter
 * values. The constructor resets those values through limpaFiltrosButton_Click, which also fills
 * the combo boxes from the database. Confirming parses the two date boxes, stores them, sets
 * SelecionadoComSucesso and raises SelecaoSucesso before hiding the window, while cancelling only
 * clears the flag and hides it. Because the window is hidden rather than closed, the same instance
 * can be shown again with its values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Titanium;
using Titanium.Controles;

namespace Dalvatec.Movimento.AlteracaoCadastroToras
{
    /// <summary>
    /// Interação lógica para SelecaoFiltroAlteracaoCadastroToras.xaml
    /// </summary>
    public partial class SelecaoFiltroAlteracaoCadastroToras : IPesquisaComposta, INotifyPropertyChanged
    {
        #region Variáveis

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Static, so the values outlive a hidden or discarded window and are shared by all
        /// instances; each property below wraps one of them and raises PropertyChanged on set.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short PatioAtual;
        public static short EspecieAtual;
        public static short MatoAtual;
        public static string StatusAtual;
        public static string OrigemAtual;
        public static string TipoBaixaAtual;

        #endregion

        #region Propriedades

        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public short CodigoPatio
        {
            get { return PatioAtual; }
            set
            {
                PatioAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoPatio"));
            }
        }

        public short CodigoEspecie
        {
            get { return EspecieAtual; }
            set
            {
                EspecieAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoEspecie"));
            }
        }

        public short CodigoMato
        {
            get { return MatoAtual; }
            set
            {
                MatoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoMato"));
            }
        }

        public string StatusTora
        {
            get { return StatusAtual; }
            set
            {
                StatusAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("StatusTora"));
            }
        }

        public string OrigemTora
        {
            get { return OrigemAtual; }
            set
            {
                OrigemAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("OrigemTora"));
            }
        }

        public string TipoBaixa
        {
            get { return TipoBaixaAtual; }
            set
            {
                TipoBaixaAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("TipoBaixa"));
            }
        }

        /// <summary>
        /// Each read builds a new lambda that reads the properties when it runs, not when Filtro is
        /// read, so later changes to the static fields reach a predicate already handed out. A code
        /// of 0 or a string of "T" drops that condition. The date bounds are always applied and are
        /// inclusive. A register with a null date compares false on both bounds and is excluded. If
        /// stored dates carry a time of day, a register later on DataFinal's day falls outside,
        /// since DataFinal is midnight.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                return p =>
                    (CodigoPatio == 0 || (p as dalvatec_alteracao_tora).dalvatec_cadastro_tora.codi_patio_estoque_tora == CodigoPatio) &&
                    (CodigoMato == 0 || (p as dalvatec_alteracao_tora).dalvatec_cadastro_tora.codi_mato_extracao == CodigoMato) &&
                    (CodigoEspecie == 0 || (p as dalvatec_alteracao_tora).dalvatec_cadastro_tora.codi_especie_madeira == CodigoEspecie) &&
                    (StatusTora == "T" || (p as dalvatec_alteracao_tora).dalvatec_cadastro_tora.stat_tora == StatusTora) &&
                    (OrigemTora == "T" || (p as dalvatec_alteracao_tora).dalvatec_cadastro_tora.tipo_origem_tora == OrigemTora) &&
                    (TipoBaixa == "T" || (p as dalvatec_alteracao_tora).dalvatec_cadastro_tora.tipo_baixa_tora == TipoBaixa) &&
                    (p as dalvatec_alteracao_tora).dalvatec_cadastro_tora.data_cadastro_tora >= DataInicial &&
                    (p as dalvatec_alteracao_tora).dalvatec_cadastro_tora.data_cadastro_tora <= DataFinal;
            }
        }

        /// <summary>
        /// True only after confirmarButton_Click passes all date checks; cancelling sets it back to
        /// false, so the caller can read it once the window is hidden.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; }

        #endregion

        #region Eventos

        /// <summary>
        /// Raised by confirmarButton_Click with null sender and arguments, after the dates have
        /// been stored.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        #endregion

        #region Construtores

        public SelecaoFiltroAlteracaoCadastroToras()
        {
            // Set before InitializeComponent so bindings declared in the XAML resolve against this
            // instance as they are created.
            DataContext = this;
            InitializeComponent();

            // Resets the shared static filter values, so a new instance does not keep the previous
            // window's choices, and fills the combo boxes.
            limpaFiltrosButton_Click(null, null);
        }

        #endregion

        #region Eventos Visuais

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                // Marked handled before cancelling so Escape does not travel on to other handlers.
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == System.Windows.Input.Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }

            // WPF reports F10 as Key.System with the real key in SystemKey, so it needs its own
            // check; it cannot overlap the Escape and F9 branches above.
            if (e.Key == System.Windows.Input.Key.System && e.SystemKey == System.Windows.Input.Key.F10)
            {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide keeps the window and its values for showing again and does not raise Closing.
            this.Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Owner can be absent when the window is shown without one, hence the check.
            if (Owner != null) Owner.Opacity = 1;
        }

        #endregion

        private void confirmarButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The dates are parsed into locals and copied to the static fields, skipping the
            // setters and PropertyChanged, only once both are valid.
            DateTime dataInicialDigitada, dataFinalDigitada;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.", CorFundo.Vermelho, 0);
                dataInicialTextBox.Focus();
                return;
            }

            if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.", CorFundo.Vermelho, 0);
                dataFinalTextBox.Focus();
                return;
            }

            // Equal dates pass; only a start after the end is rejected, for example 05/03 to
            // 04/03.
            if (dataInicialDigitada > dataFinalDigitada)
            {
                MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelho, 0);
                dataFinalTextBox.Focus();
                return;
            }
            DataInicialAtual = dataInicialDigitada;
            DataFinalAtual = dataFinalDigitada;

            SelecionadoComSucesso = true;

            // Raised before Hide, with SelecionadoComSucesso already true, so a handler sees the
            // final state.
            SelecaoSucesso(null, null);

            Hide();
        }

        private void limpaFiltrosButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            using (var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                // Day 1 of the current month is the default when no log has a date. Otherwise
                // the range starts on day 1 of the earliest register date's month; for example, an
                // earliest log on the 17th starts the range on the 1st of that month.
                DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                if (contexto.dalvatec_cadastro_tora.Any(p => p.data_cadastro_tora != null))
                {
                    // The Any check above guarantees at least one non-null date, so the minimum
                    // has a value and .Value holds.
                    var primeiroDia = contexto.dalvatec_cadastro_tora.Min(p => p.data_cadastro_tora).Value;
                    DataInicial = new DateTime(primeiroDia.Year, primeiroDia.Month, 1);
                }

                // Today at midnight, the same form TryParse gives for a typed date.
                DataFinal = DateTime.Today;

                var dadosTora = contexto.dalvatec_cadastro_tora;

                // Only pátios used by at least one register are offered. Each candidate runs its
                // own Any query against the database, so the query count grows with the list
                // length.
                var patios = new Utilitarios.PatioEstoqueToraItem().ListaItens;
                var patiosFiltro = new List<ItemCaixaCombinacao>();
                foreach (var item in patios)
                    if (dadosTora.Any(p => p.codi_patio_estoque_tora == item.chaveNumerica))
                        patiosFiltro.Add(item);
                patiosFiltro.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                patioEstoqueSelecaoComboBox.ItemsSource = patiosFiltro;
                patioEstoqueSelecaoComboBox.SelectedIndex = 0;

                var matos = new Utilitarios.MatoExtracaoItem().ListaItens;
                var matosFiltro = new List<ItemCaixaCombinacao>();
                foreach (var item in matos)
                    if (dadosTora.Any(p => p.codi_mato_extracao == item.chaveNumerica))
                        matosFiltro.Add(item);
                // Same narrowing and leading entry as the pátio list, for the mato codes.
                matosFiltro.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                matoSelecaoComboBox.ItemsSource = matosFiltro;
                matoSelecaoComboBox.SelectedIndex = 0;

                var especies = new Utilitarios.EspecieMadeiraItem().ListaItens;
                var especiesFiltro = new List<ItemCaixaCombinacao>();
                foreach (var item in especies)
                    if (dadosTora.Any(p => p.codi_especie_madeira == item.chaveNumerica))
                        especiesFiltro.Add(item);
                // Same pattern for species, labelled TODAS.
                especiesFiltro.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
                especieSelecaoComboBox.ItemsSource = especiesFiltro;
                especieSelecaoComboBox.SelectedIndex = 0;

                var status = new Utilitarios.StatusToraItem().ListaItens;
                // Status, origin and write-off lists are not narrowed to values in use. Their
                // leading entry carries "T", the value Filtro treats as no restriction.
                status.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));
                statusToraSelecaoComboBox.ItemsSource = status;
                // Index 3 counts the inserted TODAS entry, so it selects the third item of the
                // status list rather than TODAS.
                statusToraSelecaoComboBox.SelectedIndex = 3;

                var origem = new Utilitarios.OrigemToraItem().ListaItens;
                origem.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));
                origemToraSelecaoComboBox.ItemsSource = origem;
                origemToraSelecaoComboBox.SelectedIndex = 0;

                var baixa = new Utilitarios.TipoBaixaToraItem().ListaItens;
                baixa.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));
                tipoBaixaToraSelecaoComboBox.ItemsSource = baixa;
                tipoBaixaToraSelecaoComboBox.SelectedIndex = 0;
            }

            // Returns the cursor to the start date after a reset, including one triggered by
            // Alt+F10.
            dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, System.EventArgs e)
        {
            // Runs on every activation, including a reshow after Hide, so typing starts in the
            // start date box.
            dataInicialTextBox.Focus();
        }
    }
}
