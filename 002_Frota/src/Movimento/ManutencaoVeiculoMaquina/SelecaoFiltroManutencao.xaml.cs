/*
 * Filter window for maintenance selection that keeps a start date, an end date, a vehicle/machine
 * code and a supplier code in static fields, so every instance shares them and the last choice
 * survives between openings. The instance properties read and write those statics and raise
 * PropertyChanged so bound controls refresh. Confirm parses both date boxes, sets
 * SelecionadoComSucesso, raises SelecaoSucesso and hides the window. Cancel hides it with the flag
 * false. Hiding rather than closing lets the same instance be shown again, and a caller should
 * subscribe to SelecaoSucesso before the user can confirm.
 */
using Frota.Movimento.ManutencaoVeiculoMaquina.Relatorios;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.ManutencaoVeiculoMaquina
{
    /// <summary>
    /// Interaction logic for SelecaoFiltroManutencao.xaml
    /// </summary>
    public partial class SelecaoFiltroManutencao : Window, INotifyPropertyChanged, Titanium.Controles.IPesquisaComposta
    {
        /// <summary>
        /// Static and therefore shared by every window of this class; DataInicial and DataFinal
        /// wrap these two fields.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler SelecaoSucesso;
        public bool SelecionadoComSucesso { get; private set; }

        /// <summary>
        /// Static like the dates; Alt+F10 resets both codes to 0.
        /// </summary>
        public static short VeiculoMaquinaAtual { get; set; }

        public static short FornecedorAtual { get; set; }

        public SelecaoFiltroManutencao()
        {
            // Clears any cursor override still active, so the normal pointer shows while the
            // window is open.
            Mouse.OverrideCursor = null;
            // Set before InitializeComponent so the XAML bindings resolve against this instance as
            // they are created.
            DataContext = this;
            InitializeComponent();
            veiculoMaquinaComboBox.ItemsSource =
                new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0, "TODOS").ListaItens;

            // Suppliers are the relationships whose type is "F".
            fornecedorComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento == "F", "TODOS").ListaItens;

            // Reads whatever text the date boxes hold after InitializeComponent; if parsing fails,
            // the stored static date is left as it was.
            if (DateTime.TryParse(dataInicialTextBox.Text, out DateTime dataInicial)) DataInicial = dataInicial;
            if (DateTime.TryParse(dataFinalTextBox.Text, out DateTime dataFinal)) DataFinal = dataFinal;
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }

            if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }

            // Alt+F10 arrives as Key.System with the real key in SystemKey; it resets the dates to
            // DateTime.MinValue and both codes to 0.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                DataInicial = DataFinal = DateTime.MinValue;
                CodigoFornecedor = 0;
                CodigoVeiculoMaquina = 0;
                e.Handled = true;
            }
        }

        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public short CodigoFornecedor
        {
            get { return FornecedorAtual; }
            set
            {
                FornecedorAtual = value;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs("CodigoFornecedor"));
            }
        }

        public short CodigoVeiculoMaquina
        {
            get { return VeiculoMaquinaAtual; }
            set
            {
                VeiculoMaquinaAtual = value;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs("CodigoVeiculoMaquina"));
            }
        }

        /// <summary>
        /// Accepts every object, so this filter never excludes anything.
        /// </summary>
        public Func<object, bool> Filtro => p => true;

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide keeps the instance and its static filter values alive for the next Show.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Restores the owner's opacity to 1 when the window really closes.
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes straight into the static field, bypassing the DataInicial setter, so
            // no PropertyChanged is raised; on failure it stores DateTime.MinValue before the
            // alert.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Data Inicial informada é inválida");
                dataInicialTextBox.Focus();
                return;
            }

            if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Data Final informada é inválida");
                dataFinalTextBox.Focus();
                return;
            }

            // The flag is set before the event fires, so handlers can read it as true.
            SelecionadoComSucesso = true;
            SelecaoSucesso.Invoke(null, null);
            Hide();
        }

        private void SelecaoFiltroManutencao_OnActivated(object sender, EventArgs e)
        {
            // Each activation puts the cursor in the start-date box.
            dataInicialTextBox.Focus();
        }
    }
}
