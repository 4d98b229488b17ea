/*
 * A WPF dialog that collects filter criteria for tyre movement records (a date range, vehicle or
 * machine, driver or operator, tyre number, operation and status) and turns them into the
 * predicate Filtro over frota_movimentacao_pneu objects. The criteria live in static fields, so
 * every instance and every later showing of the dialog shares them. The instance properties wrap
 * those fields and raise PropertyChanged for the XAML bindings. limpaFiltrosButton_Click fills the
 * combo boxes from entity lists, keeping only entries that occur in movement records. Confirming
 * validates the dates, raises SelecaoSucesso and hides the window, after which the caller can read
 * Filtro.
 */
using Frota.Utilitarios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.ControlePneu
{
    public partial class SelecaoFiltroMovimentacaoPneu : Window , INotifyPropertyChanged , IPesquisaComposta
    {
        /// <summary>
        /// Shared by all instances. DateTime.MinValue marks a date as unset, and
        /// limpaFiltrosButton_Click replaces it with a default.
        /// </summary>
        public static DateTime DataInicialAtual = DateTime.MinValue, DataFinalAtual = DateTime.MinValue;
        /// <summary>
        /// A value of 0 in any of these means no restriction in Filtro.
        /// </summary>
        public static short VeiculoMaquinaAtual = 0, MotoristaOperadorAtual = 0, NumeroPneuAtual= 0;
        /// <summary>
        /// In Filtro, "T" in either field matches every operation or status.
        /// </summary>
        public static string OperacaoPneuAtual, StatusAtual;

        /// <summary>
        /// Backing delegate for the explicit PropertyChanged accessors. The setters below invoke it
        /// directly.
        /// </summary>
        private PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// This property and the ones after it read and write the static fields, so a change made
        /// through one instance is seen by every instance.
        /// </summary>
        public DateTime DataInicial
        {
            get
            {
                return DataInicialAtual;
            }
            set
            {
                DataInicialAtual = value;
                _propertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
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
                _propertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public short CodigoMotoristaOperador
        {
            get
            {
                return MotoristaOperadorAtual;
            }
            set
            {
                MotoristaOperadorAtual = value;
                _propertyChanged(this, new PropertyChangedEventArgs("CodigoMotoristaOperador"));
            }
        }

        public short CodigoVeiculoMaquina
        {
            get
            {
                return VeiculoMaquinaAtual;
            }
            set
            {
                VeiculoMaquinaAtual = value;
                _propertyChanged(this, new PropertyChangedEventArgs("CodigoVeiculoMaquina"));
            }
        }

        public short CodigoNumeroPneu
        {
            get
            {
                return NumeroPneuAtual;
            }
            set
            {
                NumeroPneuAtual = value;
                _propertyChanged(this, new PropertyChangedEventArgs("CodigoNumeroPneu"));
            }
        }

        public string OperacaoPneu
        {
            get
            {
                return OperacaoPneuAtual;
            }
            set
            {
                OperacaoPneuAtual = value;
                _propertyChanged(this, new PropertyChangedEventArgs("OperacaoPneu"));
            }
        }

        public string StatusPneu
        {
            get
            {
                return StatusAtual;
            }
            set
            {
                StatusAtual = value;
                _propertyChanged(this, new PropertyChangedEventArgs("StatusPneu"));
            }
        }

        /// <summary>
        /// The explicit accessors combine and remove handlers on _propertyChanged, so the setters
        /// can invoke the delegate without going through the event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                _propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_propertyChanged, value);
            }
            remove
            {
                _propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_propertyChanged, value);
            }
        }

        /// <summary>
        /// Each read builds a new lambda, but the lambda reads the properties when it runs, so
        /// later filter changes affect a predicate already handed out. Each clause is bypassed by
        /// its "all" value, which is "T" or 0. The date range includes both ends. For example, with
        /// operation "T", status "T" and vehicle code 5, only records for vehicle 5 inside the
        /// range pass.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                return new Func<object, bool>(p =>
                (OperacaoPneu == "T" || (p as frota_movimentacao_pneu).oper_pneu == OperacaoPneu) &&
                (StatusPneu == "T" || (p as frota_movimentacao_pneu).frota_pneu.stat_pneu == StatusPneu) &&
                (CodigoVeiculoMaquina == 0 || (p as frota_movimentacao_pneu).geral_veiculo_maquina.codi_veiculo_maquina == CodigoVeiculoMaquina) &&
                (CodigoMotoristaOperador == 0 || (p as frota_movimentacao_pneu).geral_motorista_operador.codi_motorista_operador == CodigoMotoristaOperador) &&
                ((CodigoNumeroPneu == 0 || (p as frota_movimentacao_pneu).codi_pneu == CodigoNumeroPneu) &&
                ((p as frota_movimentacao_pneu).data_movimentacao_pneu >= DataInicial && (p as frota_movimentacao_pneu).data_movimentacao_pneu <= DataFinal))
                );
            }
        }

        
        /// <summary>
        /// Set to true only after confirmarButton_Click passes validation. Cancelling sets it to
        /// false.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; }


        /// <summary>
        /// Raised with a null sender and null event args.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// DataContext is assigned before InitializeComponent so the bindings resolve against this
        /// window. Each list gets an "all" entry carrying 0 or "T" at index 0, and that entry is
        /// selected, so the filters start unrestricted.
        /// </summary>
        public SelecaoFiltroMovimentacaoPneu()
        {
            // Clears any application-wide cursor override so the normal cursor shows over the
            // dialog.
            Mouse.OverrideCursor = null;
            this.DataContext = this;
            InitializeComponent();
            ((List<ItemCaixaCombinacao>)motoristaOperadorComboBox.ItemsSource).Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            ((List<ItemCaixaCombinacao>)numeroPneuComboBox.ItemsSource).Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            ((List<ItemCaixaCombinacao>)veiculoMaquinaComboBox.ItemsSource).Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            ((List<ItemCaixaCombinacao>)statusPneuComboBox.ItemsSource).Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));
            ((List<ItemCaixaCombinacao>)operacaoPneuComboBox.ItemsSource).Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));
            
            motoristaOperadorComboBox.SelectedIndex = 0;
            numeroPneuComboBox.SelectedIndex = 0;
            veiculoMaquinaComboBox.SelectedIndex = 0;
            statusPneuComboBox.SelectedIndex = 0;
            operacaoPneuComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Escape cancels, F9 confirms and Alt+F10 resets the filters.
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

            // Windows reports F10 as a system key, so the actual key has to be read from
            // SystemKey. Setting the dates to MinValue makes limpaFiltrosButton_Click apply its
            // default range.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                DataInicial = DataFinal = DateTime.MinValue;
                CodigoNumeroPneu = 0;
                CodigoVeiculoMaquina = 0;
                CodigoMotoristaOperador = 0;
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The window is hidden rather than closed, so the same instance can be shown again.
        /// </summary>
        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            this.Hide();
        }

        /// <summary>
        /// Puts back the owner's full opacity. This runs only on a real close; Hide does not
        /// trigger it.
        /// </summary>
        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.Owner != null)
                this.Owner.Opacity = 1;
        }

        /// <summary>
        /// TryParse writes straight into the static fields, skipping the setters, so no
        /// PropertyChanged is raised. When parsing fails, the field becomes DateTime.MinValue.
        /// </summary>
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            
            if (!DateTime.TryParse(dataInicialTextBox.Text,out DataInicialAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.Vermelho);
                dataFinalTextBox.Focus();
                return;
            }

            // Equal start and end dates are accepted.
            if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelho);
                dataFinalTextBox.Focus();
                return;
            }

            // This only shows a message; confirmation still goes ahead.
            if (StatusAtual == "")
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não existe lançamento na opção selecionada!", CorFundo.Vermelho);

            SelecionadoComSucesso = true;
            SelecaoSucesso(null, null);
            this.Hide();
        }

        /// <summary>
        /// An unset start date becomes the first day of the current month, and an unset end date
        /// becomes today. Run mid-month on a fresh dialog, the range therefore covers that month up
        /// to today. Dates that are already set are kept.
        /// </summary>
        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            DataInicial = DataInicial == DateTime.MinValue ? new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1) : DataInicial;
            DataFinal = DataFinal == DateTime.MinValue ? DateTime.Today : DataFinal;
            
            dataInicialTextBox.Text = DataInicial.ToShortDateString();
            dataFinalTextBox.Text = DataFinal.ToShortDateString();

            // Each Any call below sends its own query against the movement table, once per
            // candidate item.
            var UP = new FrotaEntidades(Login.ConexaoStringFrota).frota_movimentacao_pneu;

            // Only drivers or operators that appear in at least one movement record are kept.
            var motoristas = new MotoristaPilotoOperadorItem(p => p.codi_motorista_operador > 0).ListaItens;
            List<ItemCaixaCombinacao> motoristasAux = new List<ItemCaixaCombinacao>();

            foreach (var item in motoristas)          
                if (UP.Any(p => p.codi_motorista == item.chaveNumerica))
                    motoristasAux.Add(item);

            // The "all" entry is added only when more than one driver remains. With one driver,
            // the combo is disabled and index 0 selects it. With none, the combo is disabled and
            // nothing is selected.
            if (motoristasAux.Count > 1)
                motoristasAux.Insert(0, new ItemCaixaCombinacao(null, default(short), "TODOS"));
            else
                this.motoristaOperadorComboBox.IsEnabled = false;

            motoristaOperadorComboBox.ItemsSource = motoristasAux;

            motoristaOperadorComboBox.SelectedIndex = 0;
            // The same filtering as for drivers, applied to vehicles and machines.
            var meio = new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0).ListaItens;
            List<ItemCaixaCombinacao> meioAux = new List<ItemCaixaCombinacao>();

            foreach (var item in meio)
                if (UP.Any(p => p.codi_veiculo_maquina == item.chaveNumerica))
                    meioAux.Add(item);

            if (meioAux.Count > 1)
                meioAux.Insert(0, new ItemCaixaCombinacao(null, default(short), "TODOS"));
            else
                this.veiculoMaquinaComboBox.IsEnabled = false;

            veiculoMaquinaComboBox.ItemsSource = meioAux;

            veiculoMaquinaComboBox.SelectedIndex = 0;

            // The same filtering, applied to tyres by codi_pneu.
            var pneus = new PneusItem(p => p.codi_pneu > 0).ListaItens;
            List<ItemCaixaCombinacao> pneusAux = new List<ItemCaixaCombinacao>();

            foreach (var item in pneus)
                if (UP.Any(p => p.codi_pneu == item.chaveNumerica))
                    pneusAux.Add(item);

            if (pneusAux.Count > 1)
                pneusAux.Insert(0, new ItemCaixaCombinacao(null, default(short), "TODOS"));
            else
                this.numeroPneuComboBox.IsEnabled = false;

            numeroPneuComboBox.ItemsSource = pneusAux;

            numeroPneuComboBox.SelectedIndex = 0;

            // Operations and statuses are not filtered against the records, and they always
            // receive their "all" entry.
            var oper = new OperacaoPneuItem().ListaItens;
            oper.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));
            operacaoPneuComboBox.ItemsSource = oper;
            operacaoPneuComboBox.SelectedIndex = 0;

            var stat = new StatusPneuItem().ListaItens;
            stat.Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));
            statusPneuComboBox.ItemsSource = stat;
            statusPneuComboBox.SelectedIndex = 0;
            dataInicialTextBox.Focus();
        }

        /// <summary>
        /// Moves focus back to the start date every time the window is activated, including each
        /// time it is shown again after Hide.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }
    }
}
