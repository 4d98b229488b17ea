/*
 * Holds a popup's filter for other fuel outflows: start and end dates, a pump code and a
 * destination code, which feed the `Filtro` predicate. The values live in static fields, so every
 * instance of the window shares them and they persist between openings. The instance properties
 * wrap those fields and raise `PropertyChanged` for binding. Confirming validates the dates, then
 * raises `SelecaoSucesso` and hides the window. Cancelling only hides it, and on confirm or cancel
 * the next activation rebuilds the filter controls through `limpaFiltrosButton_Click`.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.BombaCombustivel.OutraSaidaCombustivel
{
    public partial class SelecaoFiltroOutraSaidaCombustivel : INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static, so the chosen period carries over to later instances; `DateTime.MinValue` here
        /// means "not set yet" to `limpaFiltrosButton_Click`.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;

        public static short BombaCombustivelAtual { get; set; }

        /// <summary>
        /// A value of 0 means "no destination restriction" in `Filtro`.
        /// </summary>
        public static short DestinacaoCombustivelAtual;

        public DateTime DataInicial
        {
            get
            {
                return DataInicialAtual;
            }
            set
            {
                DataInicialAtual = value;
                // Raised after the static field changes, so any instance reads the new value.
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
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
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public short CodigoDestinacao
        {
            get
            {
                return DestinacaoCombustivelAtual;
            }
            set
            {
                DestinacaoCombustivelAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoDestinacao"));
            }
        }

        public short CodigoBombaCombustivel
        {
            get
            {
                return BombaCombustivelAtual;
            }
            set
            {
                BombaCombustivelAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoBombaCombustivel"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// `DataContext` is set before `InitializeComponent` so bindings resolve against this
        /// window. The text boxes are then filled by the reset, and their text is parsed back into
        /// the date properties.
        /// </summary>
        public SelecaoFiltroOutraSaidaCombustivel()
        {
            Mouse.OverrideCursor = null;
            
            DataContext = this;
            InitializeComponent();
            limpaFiltrosButton_Click(null, null);

            DateTime diaInicial;
            if (DateTime.TryParse(dataInicialTextBox.Text, out diaInicial))
                DataInicial = diaInicial;
            DateTime diaFinal;
            if (DateTime.TryParse(dataFinalTextBox.Text, out diaFinal))
                DataFinal = diaFinal;
        }

        /// <summary>
        /// A zero pump or destination code skips that test, and both date bounds are inclusive.
        /// Example: pump 0, destination 3 and the range 01/05 to 31/05 keep only records with
        /// destination 3 dated in May.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                return
                    p =>
                    (CodigoBombaCombustivel == 0 ||
                     (p as frota_outra_saida_combustivel).codi_bomba_combustivel == CodigoBombaCombustivel) &&
                    (DestinacaoCombustivelAtual == 0 ||
                     (p as frota_outra_saida_combustivel).codi_destinacao_outra_saida == DestinacaoCombustivelAtual) &&
                    ((p as frota_outra_saida_combustivel).data_outra_saida_combustivel >= DataInicial &&
                     (p as frota_outra_saida_combustivel).data_outra_saida_combustivel <= DataFinal);
            }
        }

        /// <summary>
        /// Escape cancels and F9 confirms. F10 comes through WPF as `Key.System` with `SystemKey`
        /// F10; it resets the dates to `MinValue` so the reset below refills them with the
        /// defaults.
        /// </summary>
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
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                // Both are set to `MinValue` first; otherwise `limpaFiltrosButton_Click` would
                // keep the current dates.
                DataInicial = DataFinal = DateTime.MinValue;
                CodigoBombaCombustivel = 0;
                CodigoDestinacao = 0;

                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso = delegate { };

        /// <summary>
        /// When true, the next `Window_Activated` reruns the reset. Confirm and cancel set it again
        /// before hiding.
        /// </summary>
        private bool reiniciarFiltrosAoAtivar = true;

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            
            reiniciarFiltrosAoAtivar = true;
            // `Hide` rather than `Close` keeps the instance for reuse.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            // Restores the owner's opacity when the window actually closes.
            if (Owner != null) Owner.Opacity = 1.0;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // `TryParse` writes straight into the static field and bypasses `PropertyChanged`. A
            // failed parse leaves the field at `DateTime.MinValue`.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.",
                    CorFundo.Vermelho);
                dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.",
                    CorFundo.Vermelho);
                dataFinalTextBox.Focus();
            }
            else if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.",
                    CorFundo.Vermelho);
                dataFinalTextBox.Focus();
            }
            else
            {
                SelecionadoComSucesso = true;
                
                // Raised before `Hide`, so handlers see the window still visible and
                // `SelecionadoComSucesso` already true.
                SelecaoSucesso(null, null);                
                reiniciarFiltrosAoAtivar = true;
                Hide();
            }
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // A date is only replaced when it equals `MinValue`. Defaults are the first day of the
            // current month and today, so a reset keeps any dates already chosen.
            DataInicial = DataInicial == DateTime.MinValue ? new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1) : DataInicial;
            DataFinal = DataFinal == DateTime.MinValue ? DateTime.Today : DataFinal;

            dataInicialTextBox.Text = DataInicial.ToShortDateString();
            dataFinalTextBox.Text = DataFinal.ToShortDateString();

            bombaCombustivelSelecaoComboBox.ItemsSource =
                new BombaCombustivelItem(p => p.codi_bomba_combustivel > 0, "TODAS").ListaItens;
            bombaCombustivelSelecaoComboBox.SelectedIndex = 0;

            destinacaoCombustivelComboBox.ItemsSource =
                new DestinacaoOutrasSaidasItem(p => p.codi_destinacao_outra_saida > 0, "TODOS").ListaItens;
            destinacaoCombustivelComboBox.SelectedIndex = 0;

            dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Only the first activation after the window is shown refills the text boxes and
            // resets both combo boxes to index 0; later activations keep what the user entered.
            if (!reiniciarFiltrosAoAtivar) return;
            // The flag is cleared before the reset, so activations caused while it runs do not
            // repeat it.
            reiniciarFiltrosAoAtivar = false;
            limpaFiltrosButton_Click(null, null);
        }
    }
}
