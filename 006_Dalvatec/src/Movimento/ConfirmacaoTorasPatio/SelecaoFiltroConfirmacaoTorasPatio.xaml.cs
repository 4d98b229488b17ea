/*
 * Filter dialog for yard log confirmation records that keeps a date range and a yard code in
 * static fields, so the chosen values carry over to every later instance. It exposes them through
 * bound properties and the Filtro predicate over dalvatec_confirmacao_tora_patio rows. The
 * constructor resets the inputs through limpaFiltrosButton_Click, which lists only yards already
 * present in records, plus a "TODAS" entry with code 0. Confirming validates the typed dates,
 * stores them, raises SelecaoSucesso and hides the window, while cancelling hides it with
 * SelecionadoComSucesso false.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Linq;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;

namespace Dalvatec.Movimento.ConfirmacaoTorasPatio
{
    public partial class SelecaoFiltroConfirmacaoTorasPatio: Window, System.ComponentModel.INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static, so the values are shared across instances and survive between openings of the
        /// dialog.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short PatioEstoqueToraAtual;
        public DateTime DataInicial { get { return DataInicialAtual; } set { DataInicialAtual = value; PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DataInicial")); } }
        public DateTime DataFinal { get { return DataFinalAtual; } set { DataFinalAtual = value; PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DataFinal")); } }

        public short CodigoPatioEstoqueTora { get { return PatioEstoqueToraAtual; } set { PatioEstoqueToraAtual = value; PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CodigoPatioEstoqueTora")); } }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// A row passes when its confirmation date lies between DataInicial and DataFinal
        /// inclusive; a yard code of 0 accepts every yard, while code 3, for example, keeps only
        /// rows whose codi_patio_estoque_tora is 3.
        /// </summary>
        public Func<object, bool> Filtro { get { return p => (p as dalvatec_confirmacao_tora_patio).data_confirmacao_tora_patio >= DataInicial &&
                                                            (p as dalvatec_confirmacao_tora_patio).data_confirmacao_tora_patio <= DataFinal &&
                                                            (CodigoPatioEstoqueTora != 0 ? (p as dalvatec_confirmacao_tora_patio).codi_patio_estoque_tora == CodigoPatioEstoqueTora : true ); } }
        public bool SelecionadoComSucesso { get; private set; }
        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroConfirmacaoTorasPatio()
        {
            Mouse.OverrideCursor = null;
            DataContext = this;
            InitializeComponent();
            // The reset writes default dates into the text boxes, and the two parses below copy
            // those texts into the properties.
            limpaFiltrosButton_Click(null, null);

            DateTime data;
            if (DateTime.TryParse(dataInicialTextBox.Text, out data)) DataInicial = data;
            if (DateTime.TryParse(dataFinalTextBox.Text, out data)) DataFinal = data;
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape is marked handled before cancelling, so it goes no further once the
                // window is hidden.
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }

            // A separate if rather than else: WPF reports F10 as Key.System with the real key in
            // SystemKey.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide instead of Close keeps the instance available to be shown again.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Restores the owner's opacity when the window is actually closed.
            if (Owner != null) Owner.Opacity = 1;
        }
        
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // The dates are parsed into locals and copied to the static fields only once all three
            // checks pass, so no PropertyChanged is raised for the dates here.
            DateTime dataInicialDigitada, dataFinalDigitada;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.", CorFundo.Aviso);
                dataInicialTextBox.Focus();
                return;
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.", CorFundo.Aviso);
                dataFinalTextBox.Focus();
                return;
            }
            else if (dataInicialDigitada > dataFinalDigitada)
            {
                // Only a start after the end is rejected, so equal dates give a single-day range.
                MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Aviso);
                dataFinalTextBox.Focus();
                return;
            }
            DataInicialAtual = dataInicialDigitada;
            DataFinalAtual = dataFinalDigitada;

            SelecionadoComSucesso = true;
            // Sender and arguments are null, so subscribers can rely only on the event having
            // fired.
            SelecaoSucesso(null, null);
            Hide();
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // Default range runs from the first of the current month to today; on the 17th it
            // covers the 1st through the 17th.
            var dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            var dataFinal = DateTime.Today;
            dataInicialTextBox.Text = dataInicial.ToShortDateString();
            dataFinalTextBox.Text = dataFinal.ToShortDateString();

            var context = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            // Only yards with a positive code are considered, leaving 0 free for the "TODAS"
            // entry.
            var patiosDoCombo = new PatioEstoqueToraItem(p => p.codi_patio_estoque_tora > 0, "").ListaItens;
            var patioQueExisteEmRegistros = new System.Collections.Generic.List<Titanium.Controles.ItemCaixaCombinacao>();

            foreach (var item in patiosDoCombo)
            {
                // Runs one Any query against the database for each yard in the list.
                var existePatioEmInformacoes = context.dalvatec_confirmacao_tora_patio.Any(p => p.codi_patio_estoque_tora == item.chaveNumerica);

                if (existePatioEmInformacoes)
                    patioQueExisteEmRegistros.Add(item);
            }

            // Code 0 here matches the Filtro rule that a zero yard code accepts every yard.
            patioQueExisteEmRegistros.Insert(0, new Titanium.Controles.ItemCaixaCombinacao(null, 0, "TODAS"));

            patioEstoqueToraComboBox.ItemsSource = patioQueExisteEmRegistros;
            // Selecting index 0 puts the combo back on "TODAS".
            patioEstoqueToraComboBox.SelectedIndex = 0;
            dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // The first date field gets focus each time the window is activated.
            dataInicialTextBox.Focus();
        }
    }
}
