using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium.Controles;
using System.Data.Objects;
using System.Linq.Expressions;
using Titanium;
using Titanium.Utilitarios;
using Dalvatec.Utilitarios;

namespace Dalvatec.Movimento.TransporteToras
{
    /// <summary>
    /// Interação lógica para SelecaoFiltroTransporteToras.xaml
    /// </summary>
    public partial class SelecaoFiltroTransporteToras : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// These static fields back the bound properties, so a new instance starts with the last
        /// confirmed criteria rather than defaults.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short MatoExtracaoAtual;
        public static short VeiculoMaquinaAtual;
        public static string StatusTransporteToraAtual;
        public static short PatioEstoqueAtual;

        /// <summary>
        /// Each setter writes the shared static field and raises PropertyChanged with its own
        /// property name, so bound controls refresh.
        /// </summary>
        public DateTime DataInicial { get { return DataInicialAtual; } set { DataInicialAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("DataInicial")); } }
        public DateTime DataFinal { get { return DataFinalAtual; } set { DataFinalAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("DataFinal")); } }
        public short CodigoMatoExtracao { get { return MatoExtracaoAtual; } set { MatoExtracaoAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("CodigoMatoExtracao")); } }
        public short CodigoVeiculoMaquina { get { return VeiculoMaquinaAtual; } set { VeiculoMaquinaAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("CodigoVeiculoMaquina")); } }
        public string StatusTransporteTora { get { return StatusTransporteToraAtual; } set { StatusTransporteToraAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("StatusTransporteTora")); } }
        public short CodigoPatioEstoque { get { return PatioEstoqueAtual; } set { PatioEstoqueAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("CodigoPatioEstoque")); } }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The caller must pass dalvatec_transporte_tora objects. Both date ends are inclusive, a code
        /// of 0 matches any record, and status "T" matches every status.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                // The lambda reads the properties each time it runs, so later changes to the
                // criteria apply even to a predicate fetched earlier. For example, with
                // CodigoVeiculoMaquina 5 and every other code 0, a record with
                // codi_veiculo_maquina 5 passes whatever its other codes, provided its date and
                // status match.
                return p =>
                            (p as dalvatec_transporte_tora).data_transporte_tora >= DataInicial &&
                            (p as dalvatec_transporte_tora).data_transporte_tora <= DataFinal &&
                            (CodigoVeiculoMaquina == 0 || (p as dalvatec_transporte_tora).codi_veiculo_maquina == CodigoVeiculoMaquina) &&
                            (CodigoMatoExtracao == 0 || (p as dalvatec_transporte_tora).codi_mato_extracao == CodigoMatoExtracao) &&
                            (CodigoPatioEstoque == 0 || (p as dalvatec_transporte_tora).codi_patio_estoque_tora == CodigoPatioEstoque) &&
                            (StatusTransporteTora == "T" || (p as dalvatec_transporte_tora).stat_transporte_tora == StatusTransporteTora);
            }
        }

        /// <summary>
        /// This is true only after a confirm whose dates passed validation, and cancel sets it back
        /// to false.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; }
        public event EventHandler SelecaoSucesso;
        
        public SelecaoFiltroTransporteToras()
        {
            // Clears any application-wide cursor override so the dialog shows normal cursors.
            System.Windows.Input.Mouse.OverrideCursor = null;

            // Setting the DataContext before InitializeComponent lets the bindings resolve against
            // this instance as the XAML loads.
            DataContext = this;
            InitializeComponent();

            // Reuses the clear action to fill the combo boxes on open, but it leaves the date text
            // unchanged.
            limpaFiltrosButton_Click(null, null);
        }

        /// <summary>
        /// Escape cancels and F9 confirms. WPF reports F10 as Key.System with the real key in
        /// SystemKey, so Alt+F10 and F10 both clear the filters.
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

            if ((e.Key == Key.System) && (e.SystemKey == Key.F10))
            {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide keeps the instance alive, so its static criteria and SelecionadoComSucesso stay
            // readable and the window can be shown again.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Sets the owner window back to full opacity when this window actually closes, which
            // hiding does not trigger.
            if (this.Owner != null)
                this.Owner.Opacity = 1;
        }

        /// <summary>
        /// The dates are parsed into locals and copied to the static fields only once all checks
        /// pass, so no PropertyChanged is raised. Parsing follows the current culture,
        /// while the boxes display dd/MM/yyyy.
        /// </summary>
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            DateTime dataInicialDigitada, dataFinalDigitada;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.", Titanium.Controles.CorFundo.Vermelho);
                dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.", Titanium.Controles.CorFundo.Vermelho);
                dataFinalTextBox.Focus();
            }
            else if (dataInicialDigitada > dataFinalDigitada)
            {
                // Only a start date later than the end date is rejected, so equal dates pass.
                MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.", Titanium.Controles.CorFundo.Vermelho);
                dataFinalTextBox.Focus();
            }
            else
            {
                DataInicialAtual = dataInicialDigitada;
                DataFinalAtual = dataFinalDigitada;
                SelecionadoComSucesso = true;
                // Handlers run with null sender and arguments while the window is still visible,
                // because Hide comes after.
                SelecaoSucesso(null, null);
                Hide();
            }
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // Each call creates a new context. Every Any below sends its own existence query for
            // one lookup item, so the number of queries grows with the size of each lookup list.
            var entidadeContexto = new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_transporte_tora;

            //Veículo/Máquina
            var veiculoMaquinaTodaLista = new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0).ListaItens;
            var veiculoMaquinaUtilizadasLista = new List<ItemCaixaCombinacao>();
            foreach (var item in veiculoMaquinaTodaLista)
                if (entidadeContexto.Any(p => p.codi_veiculo_maquina == item.chaveNumerica)) veiculoMaquinaUtilizadasLista.Add(item);

            veiculoMaquinaUtilizadasLista.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            veiculoMaquinaComboBox.ItemsSource = veiculoMaquinaUtilizadasLista;
            veiculoMaquinaComboBox.SelectedIndex = 0;

            //Mato Extração
            var matoExtracaoTodaLista = new MatoExtracaoItem(p => p.codi_mato_extracao > 0).ListaItens;
            var matoExtracaoUtilizadasLista = new List<ItemCaixaCombinacao>();
            foreach (var item in matoExtracaoTodaLista)
                if (entidadeContexto.Any(p => p.codi_mato_extracao == item.chaveNumerica)) matoExtracaoUtilizadasLista.Add(item);

            matoExtracaoUtilizadasLista.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            matoExtracaoComboBox.ItemsSource = matoExtracaoUtilizadasLista;
            matoExtracaoComboBox.SelectedIndex = 0;

            //Pátio de Estoque
            var patioEstoqueTodaLista = new PatioEstoqueToraItem(p => p.codi_patio_estoque_tora > 0).ListaItens;
            var patioEstoqueUtilizadasLista = new List<ItemCaixaCombinacao>();
            foreach (var item in patioEstoqueTodaLista)
                if (entidadeContexto.Any(p => p.codi_patio_estoque_tora == item.chaveNumerica)) patioEstoqueUtilizadasLista.Add(item);

            patioEstoqueUtilizadasLista.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            patioEstoqueComboBox.ItemsSource = patioEstoqueUtilizadasLista;
            patioEstoqueComboBox.SelectedIndex = 0;

            //Status
            var listaStatus = new StatusTransporteToraItem().ListaItens;
            listaStatus.Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));
            statusTransporteComboBox.ItemsSource = listaStatus;
            statusTransporteComboBox.SelectedIndex = 0;

            dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Puts focus back on the start date each time the window is activated, including when
            // a hidden instance is shown again.
            dataInicialTextBox.Focus();
        }
    }
}
