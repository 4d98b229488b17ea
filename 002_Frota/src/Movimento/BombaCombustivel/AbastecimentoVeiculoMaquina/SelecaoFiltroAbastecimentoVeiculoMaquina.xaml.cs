/*
 * A filter popup for refuellings of vehicles and machines, holding a date range, a vehicle code
 * and a pump code. The values live in static fields so that a later instance reopens with the last
 * choice. Instance properties wrap those fields and raise PropertyChanged for the bindings on this
 * window. Filtro returns a predicate over those values, confirm checks the date boxes and raises
 * SelecaoSucesso, and the clear routine fills in defaults and reloads both combo boxes.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.BombaCombustivel.AbastecimentoVeiculoMaquina
{
    public partial class SelecaoFiltroAbastecimentoVeiculoMaquina : INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static, so the values are shared by every instance of this window and outlive it.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static Int16    VeiculoMaquinaAtual;
        public static Int16    BombaCombustivelAtual { get; set; }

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

        public Int16 CodigoVeiculoMaquina
        {
            get { return VeiculoMaquinaAtual; }
            set
            {
                VeiculoMaquinaAtual = value;
                PropertyChanged( this, new PropertyChangedEventArgs("CodigoVeiculoMaquina"));
            }
        }

        public Int16 CodigoBombaCombustivel
        {
            get { return BombaCombustivelAtual; }
            set
            {
                BombaCombustivelAtual = value;
                PropertyChanged( this, new PropertyChangedEventArgs("CodigoBombaCombustivel"));
            }
        }


        /// <summary>
        /// Starting with an empty delegate lets the setters raise the event with no null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        public Func<Object, Boolean> Filtro
        {
            get
            {
                // A code of zero means no restriction, and both date bounds are inclusive. The
                // lambda reads the static values each time it runs, not when Filtro is read. For
                // example, with pump 0, vehicle 5 and the range 1st to 31st, it keeps every record
                // for vehicle 5 dated in that range.
                return p => (((CodigoBombaCombustivel == 0 || (p as frota_abastecimento_veiculo_maquina).codi_bomba_combustivel == CodigoBombaCombustivel) &&
                             (VeiculoMaquinaAtual == 0    || (p as frota_abastecimento_veiculo_maquina).codi_veiculo_maquina  == VeiculoMaquinaAtual  ) &&
                                                             ((p as frota_abastecimento_veiculo_maquina).data_abastecimento >= DataInicial   && 
                                                              (p as frota_abastecimento_veiculo_maquina).data_abastecimento <= DataFinal)));
            }
        }

        public Boolean SelecionadoComSucesso { get; private set; } = false;


        public event EventHandler SelecaoSucesso = delegate { };

        public SelecaoFiltroAbastecimentoVeiculoMaquina()
        {
            Mouse.OverrideCursor = null;
            // The data context is set before InitializeComponent so the bindings in the markup
            // find this object.
            DataContext = this;

            InitializeComponent();

            // This fills the text boxes, so the parses below read back the text it just wrote and
            // keep the properties equal to what is shown. If a parse fails, the previous value
            // stays.
            limpaFiltrosButton_Click(null, null);

            DateTime DataInicialTemporariaParaComparacao;

            if (DateTime.TryParse(dataInicialTextBox.Text, out DataInicialTemporariaParaComparacao))
                DataInicial = DataInicialTemporariaParaComparacao;

            DateTime DataFinalTemporariaParaComparacao;

            if (DateTime.TryParse(dataFinalTextBox.Text, out DataFinalTemporariaParaComparacao))
                DataFinal = DataFinalTemporariaParaComparacao;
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

            // Alt+F10 arrives as Key.System with the real key in SystemKey. Setting the dates to
            // MinValue makes the clear routine pick defaults. For example, on the 15th the range
            // becomes the 1st of the month to today.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                DataInicial               = DataFinal                 = DateTime.MinValue;
                CodigoVeiculoMaquina      = 0;
                CodigoBombaCombustivel    = 0;
                
                this.limpaFiltrosButton_Click(null, null);

                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide rather than Close keeps the window so it can be shown again.
            Hide();
        }


        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1.0;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // The parse writes straight into the static fields and skips the setters, so no
            // PropertyChanged is raised. On failure the out argument leaves the field at
            // DateTime.MinValue.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Amarelo);
                dataInicialTextBox.Focus();
            }

            else if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.Amarelo);
                dataFinalTextBox.Focus();
            }

            else if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Amarelo);
                dataFinalTextBox.Focus();
            }
            else
            {
                SelecionadoComSucesso = true;
                // Subscribers get a null sender and null arguments and must read this window's
                // state themselves.
                SelecaoSucesso(null, null);
                Hide();
            }
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // Existing dates are kept, and only a MinValue date is replaced. So the button alone
            // does not reset a chosen range, while Alt+F10 does.
            DataInicial                                   = DataInicial             == DateTime.MinValue ? new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1) : DataInicial;
            DataFinal                                     = DataFinal               == DateTime.MinValue ? DateTime.Today : DataFinal;

            dataInicialTextBox.Text                       = DataInicial.ToShortDateString();
            dataFinalTextBox.Text                         = DataFinal.ToShortDateString();

            // Both lists are rebuilt with code greater than zero and a label, and the first entry
            // is selected.
            bombaCombustivelSelecaoComboBox.ItemsSource   = new BombaCombustivelItem(p => p.codi_bomba_combustivel > 0, "TODAS").ListaItens;
            bombaCombustivelSelecaoComboBox.SelectedIndex = 0;

            veiculoMaquinaSelecaoComboBox.ItemsSource     = new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0, "TODOS").ListaItens;
            veiculoMaquinaSelecaoComboBox.SelectedIndex   = 0;

            dataInicialTextBox.Focus();
        }
    }
}
