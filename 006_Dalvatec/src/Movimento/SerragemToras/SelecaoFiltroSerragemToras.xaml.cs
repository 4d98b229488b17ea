/*
 * Holds a filter for sawn-log records (a date range plus optional serraria and turno codes) and
 * exposes it as the Filtro predicate. The values live in static fields, so any instance and any
 * later window sees the last confirmed choice. The constructor binds the window to itself and
 * fills both combo boxes from the serragem table. The user then confirms, cancels or clears with
 * buttons or keys. Confirm checks the typed dates, stores them, sets SelecionadoComSucesso and
 * raises SelecaoSucesso before hiding, so a caller can read Filtro once that event fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Dalvatec.Utilitarios;

namespace Dalvatec.Movimento.SerragemToras
{
    public partial class SelecaoFiltroSerragemToras : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static, so the range and codes outlive the window; the instance properties below only
        /// read and write these fields.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short TurnoProducaoAtual;
        public static short SerrariaProducaoAtual;
        public DateTime DataInicial
        {
            get
            {
                return DataInicialAtual;
            }

            set
            {
                SelecaoFiltroSerragemToras.DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(DataInicial)));
            }
        }

        public DateTime DataFinal
        {
            get
            {
                return DataFinalAtual;
            }
            set
            {
                SelecaoFiltroSerragemToras.DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(DataFinal)));
            }
        }

        public short CodigoTurnoProducao
        {
            get
            {
                return TurnoProducaoAtual;
            }

            set
            {
                SelecaoFiltroSerragemToras.TurnoProducaoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(CodigoTurnoProducao)));
            }
        }

        public short CodigoSerrariaProducao
        {
            get
            {
                return SerrariaProducaoAtual;
            }

            set
            {
                SelecaoFiltroSerragemToras.SerrariaProducaoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(CodigoSerrariaProducao)));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Example: a range of 01/03 to 31/03 with serraria 0 and turno 2 keeps a record dated
        /// 15/03 with turno 2 from any serraria. The predicate reads the properties on each call,
        /// so later changes apply without rebuilding it.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                // Items must be dalvatec_serragem_tora. Both date bounds are inclusive, and a code of
                // 0 drops that condition.
                return p =>
                    (p as dalvatec_serragem_tora).data_serragem_tora >= DataInicial &&
                    (p as dalvatec_serragem_tora).data_serragem_tora <= DataFinal
                    && (CodigoSerrariaProducao != 0 ? (p as dalvatec_serragem_tora).codi_serraria_producao == CodigoSerrariaProducao : true)
                    && (CodigoTurnoProducao != 0 ? (p as dalvatec_serragem_tora).codi_turno_producao == CodigoTurnoProducao : true);
            }
        }
        /// <summary>
        /// True only after a confirm that passes every date check; cancel sets it back to false.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroSerragemToras()
        {
            // Clears any cursor override, such as a wait cursor, still in force when the window
            // opens.
            System.Windows.Input.Mouse.OverrideCursor = null;
            // Set before InitializeComponent so XAML bindings resolve against this window's own
            // properties.
            this.DataContext = this;
            this.InitializeComponent();

            // Fills the combo boxes at startup; the dates are not touched, so the last confirmed
            // static values stay.
            this.limpaFiltrosButton_Click(null, null);
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                this.cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }

            // WPF reports F10 as Key.System with the real key in SystemKey, so this test sits
            // apart from the Escape/F9 branch.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            this.SelecionadoComSucesso = false;
            // Hide, not Close, so the same instance and its state can be shown again; the closing
            // handler does not run here.
            this.Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            // Runs only on a real close and restores the owner's full opacity.
            if (this.Owner != null) this.Owner.Opacity = 1.0D;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // The dates are parsed into locals and copied to the static fields only once all
            // checks pass, so no PropertyChanged is raised.
            DateTime dataInicialDigitada, dataFinalDigitada;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.", Titanium.Controles.CorFundo.Vermelho, 0);
                dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.", Titanium.Controles.CorFundo.Vermelho, 0);
                dataFinalTextBox.Focus();
            }
            else if (dataInicialDigitada > dataFinalDigitada)
            {
                MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.", Titanium.Controles.CorFundo.Vermelho, 0);
                dataFinalTextBox.Focus();
            }
            else
            {
                // Only the dates are stored here; this method does not set the serraria and turno
                // codes.
                DataInicialAtual = dataInicialDigitada;
                DataFinalAtual = dataFinalDigitada;
                this.SelecionadoComSucesso = true;
                // Raised after the statics and SelecionadoComSucesso are set, so a handler sees
                // the confirmed values.
                SelecaoSucesso(null, null);
                this.Hide();
            }
        }
        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // A new context on every clear; the set is queried by each Any call below.
            ObjectSet<dalvatec_serragem_tora> serragens = new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_serragem_tora;

            var listaCompleta = new SerrariaProducaoItem(p => p.codi_serraria_producao > 0, "").ListaItens;
            var listaTodasSerragens = new List<ItemCaixaCombinacao>();

            // One Any query per serraria, so only serrarias used by at least one record are
            // offered.
            foreach (var item in listaCompleta)
                if (serragens.Any(p => p.codi_serraria_producao == item.chaveNumerica))
                    listaTodasSerragens.Add(item);

            // The TODAS entry goes first and is selected, so a clear returns the choice to all
            // serrarias.
            listaTodasSerragens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
            this.serrariaComboBox.ItemsSource = listaTodasSerragens;
            this.serrariaComboBox.SelectedIndex = 0;

            var turnos = new TurnoProducaoItem(p => p.codi_turno_producao > 0, "").ListaItens;
            var listaTodosTurnos = new List<ItemCaixaCombinacao>();

            // The turnos are pruned the same way, again with one query per turno.
            foreach (var item in turnos)
                if (serragens.Any(p => p.codi_turno_producao == item.chaveNumerica))
                    listaTodosTurnos.Add(item);

            listaTodosTurnos.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            this.turnoComboBox.ItemsSource = listaTodosTurnos;
            this.turnoComboBox.SelectedIndex = 0;

            this.dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, including when a hidden instance is shown again, so typing
            // starts in the start-date box.
            this.dataInicialTextBox.Focus();
        }
    }
}
