/*
 * A WPF dialog that collects a date range and an optional product code and turns them into a
 * predicate over ItemEstoqueDefensivoFertilizante records. The values live in static fields, so
 * every instance shares them and a later opening shows the last confirmed range. The caller
 * attaches SelecaoSucesso and shows the window. Confirm parses the text boxes into the statics,
 * checks the range, raises the event and hides the window. Escape and F9 map to cancel and
 * confirm. Typing a barcode and leaving the box looks the product up and selects it in the combo
 * box.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;

namespace Frota.Movimento.DefensivoFertilizante.Estoque.FichaIndividualEstoqueDefensivoFertilizante
{
    /// <summary>
    /// Interação lógica para SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante.xaml
    /// </summary>
    public partial class SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante : Window, System.ComponentModel.INotifyPropertyChanged,IPesquisaComposta
    {
        public FrotaEntidades Contexto;
        /// <summary>
        /// Static, so the values persist across dialog instances. DateTime.MinValue marks a range
        /// that was never set, and the constructor replaces it with a default.
        /// </summary>
        public static DateTime DataInicialAtual, DataFinalAtual;
        public static int DefensivoFertilizanteAtual;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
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

        public int CodigoDefensivoFertilizante
        {
            get { return DefensivoFertilizanteAtual; }
            set
            {
                DefensivoFertilizanteAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CodigoDefensivoFertilizante"));
            }
        }

        public Func<object, bool> Filtro
        {
            get
            {
                // A code of 0 matches any product. Both date bounds are inclusive and compare time
                // of day too: with DataFinal at midnight, an entry at 10:00 that same day falls
                // outside.
                return p => (CodigoDefensivoFertilizante == 0 || (p as ItemEstoqueDefensivoFertilizante).codigoDefensivoFertilizante == CodigoDefensivoFertilizante)
                              && (p as ItemEstoqueDefensivoFertilizante).dataLancamento >= DataInicial
                              && (p as ItemEstoqueDefensivoFertilizante).dataLancamento <= DataFinal;
            }
        }

        private bool _selecionadoComsucesso;

        public bool SelecionadoComSucesso
        {
            get { return _selecionadoComsucesso; }
            private set { _selecionadoComsucesso = value; }
        }

        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante(FrotaEntidades contexto)
        {
            Contexto = contexto;

            Mouse.OverrideCursor = null;
            // Set before InitializeComponent, so the XAML bindings resolve against this window.
            DataContext = this;
            InitializeComponent();

            // The defaults apply only while the statics still hold MinValue. Otherwise the
            // previously confirmed dates are kept.
            DataInicial = DataInicial == DateTime.MinValue ? new DateTime(2014, 8, 1) : DataInicial;
            DataFinal = DataFinal == DateTime.MinValue ? DateTime.Today : DataFinal;

            // The text boxes are filled here because confirmarButton_Click parses the dates back
            // from their text.
            dataInicialTextBox.Text = DataInicial.ToShortDateString();
            dataFinalTextBox.Text = DataFinal.ToShortDateString();
        }

        private void defensivoFertilizanteButton_Click(object sender, RoutedEventArgs e)
        {
            // The list opens as a popup and writes the chosen item back into
            // defensivoFertilizanteComboBox.
            var lista = new Cadastro.DefensivoFertilizante.ListaDefensivoFertilizante
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = defensivoFertilizanteComboBox, TipoComboBoxItem = typeof(DefensivoFertilizanteItem) }
            };

            new Popup(lista, GetWindow(this)).ShowDialog();
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Null arguments are passed because the click handlers don't read them.
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            Owner.Opacity = 1;
            // Hide keeps the instance for reuse. The owner's opacity is restored because
            // Window_Activated dims it.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes straight into the static field. On failure it stores
            // DateTime.MinValue, so the next construction falls back to the default date.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Vermelha);
                dataInicialTextBox.Focus();
                return;
            }

            if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.Vermelha);
                dataFinalTextBox.Focus();
                return;
            }

            // Equal dates pass, which selects a single day.
            if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelha);
                dataFinalTextBox.Focus();
                return;
            }

            MensagemStatus.ExibeStatus("Selecionando a movimentação do Defensivo/Fertilizante...", CorFundo.Vermelha);
            SelecionadoComSucesso = true;
            // Raised with no handler null check, so the caller must attach one before the user can
            // confirm.
            SelecaoSucesso(null, null);
            Owner.Opacity = 1;
            Hide();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so the owner is dimmed again each time the dialog regains
            // focus.
            Owner.Opacity = .5;
            defensivoFertilizanteTextBox.Focus();
        }

        private void defensivoFertilizanteTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Moving to the cancel button skips the lookup, so cancelling is never blocked by
            // barcode handling.
            if (Equals(e.NewFocus, cancelarButton)) return;

            long codigoBarras;

            // Text that is not a number leaves codigoBarras at 0. For example, "abc" gives 0 and
            // the box is cleared.
            long.TryParse(defensivoFertilizanteTextBox.Text, out codigoBarras);

            if (codigoBarras == 0)
            {
                defensivoFertilizanteTextBox.Text = "";
                return;
            }

            // An unknown barcode returns null and leaves both the box text and the combo selection
            // unchanged.
            var defensivoFertilizante = Contexto.frota_defensivo_fertilizante.FirstOrDefault(p => p.codi_barras == codigoBarras);

            if (defensivoFertilizante == null) return;
            defensivoFertilizanteComboBox.SelectedValue = defensivoFertilizante.codi_defensivo_fertilizante;
        }
    }
}
