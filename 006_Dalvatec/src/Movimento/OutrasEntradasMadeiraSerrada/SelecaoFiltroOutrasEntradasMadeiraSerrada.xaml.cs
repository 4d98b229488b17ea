/*
 * Popup filter for dalvatec_outra_entrada_madeira_serrada records. The date range and patio code
 * live in static fields, so every instance shares the last choice and it survives the popup being
 * hidden and shown again. limpaFiltrosButton_Click builds default values from the database and
 * fills the patio combo. confirmarButton_Click checks the typed dates, stores them, raises
 * SelecaoSucesso and hides the window. Callers then use Filtro to test each record against the
 * stored values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Titanium;
using Titanium.Controles;

namespace Dalvatec.Movimento.OutrasEntradasMadeiraSerrada
{
    public partial class SelecaoFiltroOutrasEntradasMadeiraSerrada : IPesquisaComposta
    {
        /// <summary>
        /// Static, so all instances read and write the same values through the DataInicial,
        /// DataFinal and CodigoPatioEstoque properties.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static Int16 PatioEstoqueAtual;

        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                // Notifies bindings so controls bound to DataInicial refresh after code sets it,
                // as the reset does.
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DataFinal"));
            }
        }

        public Int16 CodigoPatioEstoque
        {
            get { return PatioEstoqueAtual; }
            set
            {
                PatioEstoqueAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CodigoPatioEstoque"));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The lambda reads the properties each time it runs, so it always uses the current values.
        /// A patio code of 0 matches any patio. Both date limits are inclusive: with DataFinal at
        /// midnight on a given day, an entry dated that same day at midnight passes.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                return p =>
                   (CodigoPatioEstoque == 0 ||
                   ((dalvatec_outra_entrada_madeira_serrada)p).codi_patio_estoque_madeira_serrada == CodigoPatioEstoque)
                   &&
                   ((dalvatec_outra_entrada_madeira_serrada)p).data_outra_entrada >= DataInicial
                   &&
                   ((dalvatec_outra_entrada_madeira_serrada)p).data_outra_entrada <= DataFinal;
            }
        }

        /// <summary>
        /// Only confirmarButton_Click sets this to true, and only cancelarButton_Click sets it to
        /// false.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; }
        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroOutrasEntradasMadeiraSerrada()
        {
            // DataContext is set before InitializeComponent so the XAML bindings resolve against
            // this instance.
            DataContext = this;
            InitializeComponent();
            // Runs the reset once at construction to load the default dates and the patio list.
            limpaFiltrosButton_Click(null, null);
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else
            {
                if (e.Key == System.Windows.Input.Key.F9)
                {
                    confirmarButton_Click(null, null);
                    e.Handled = true;
                }
            }
            // Alt+F10 arrives as Key.System, with the real key held in SystemKey, so it needs this
            // separate check.
            if (e.Key == System.Windows.Input.Key.System && e.SystemKey == System.Windows.Input.Key.F10)
            {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            this.Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Puts the owner's opacity back to 1 when the window closes.
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The dates are parsed into locals and copied to the static fields only once all
            // checks pass, with no PropertyChanged. Equal dates pass, which gives a one-day range.
            DateTime dataInicialDigitada, dataFinalDigitada;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.", CorFundo.Laranja);
                dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.", CorFundo.Laranja);
                dataFinalTextBox.Focus();
            }
            else if (dataInicialDigitada > dataFinalDigitada)
            {
                MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Laranja);
                dataFinalTextBox.Focus();
            }
            else
            {
                DataInicialAtual = dataInicialDigitada;
                DataFinalAtual = dataFinalDigitada;
                SelecionadoComSucesso = true;
                SelecaoSucesso(null, null);
                this.Hide();
            }
        }

        private void limpaFiltrosButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var equipeObjectContext = new DalvatecEntidades(Login.ConexaoStringDalvatec);
            var entrada_outra =
                equipeObjectContext.dalvatec_outra_entrada_madeira_serrada;
            // The default start is the first day of the current month. If the table has rows but
            // none on or after that day, the start moves back to the first day of the month of the
            // latest entry. For example, if the latest entry is on day 20 of an earlier month, the
            // start becomes day 1 of that month.
            DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            if (equipeObjectContext.dalvatec_outra_entrada_madeira_serrada.Any() &&
                !equipeObjectContext.dalvatec_outra_entrada_madeira_serrada.Any(p => p.data_outra_entrada >= DataInicial))
            {
                // Any() has already confirmed the table is not empty, so Max returns a row's date,
                // and .Value unwraps that nullable date.
                var maisRecente = equipeObjectContext.dalvatec_outra_entrada_madeira_serrada.Max(p => p.data_outra_entrada).Value;
                DataInicial = new DateTime(maisRecente.Year, maisRecente.Month, 1);
            }
            DataFinal = DateTime.Today;
            // The list keeps only patios that have at least one entry, and each patio runs its own
            // Any query.
            var patios = (new Utilitarios.PatioEstoqueMadeiraSerradaItem()).ListaItens;
            var patiosLista = new List<ItemCaixaCombinacao>();
            foreach (var item in patios)
            {
                if (entrada_outra.Any(p => p.codi_patio_estoque_madeira_serrada == item.chaveNumerica)) 
                    patiosLista.Add(item);
            }
            patiosLista.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            patioComboBox.ItemsSource = patiosLista;
            patioComboBox.SelectedIndex = 0;
            dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }
    }
}
