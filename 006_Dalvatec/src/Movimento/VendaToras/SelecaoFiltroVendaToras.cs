/*
 * A WPF dialog that collects a date range and optional mato extração, veículo máquina and pátio
 * estoque codes for filtering dalvatec_venda_tora records. The values live in static fields, so
 * all instances read and write the same values, and they survive the window being hidden and
 * reshown. The instance properties wrap those fields and raise PropertyChanged for binding. The
 * constructor fills the combo boxes through limpaFiltrosButton_Click. Confirming validates the
 * typed dates, stores them, raises SelecaoSucesso and hides the window. Escape, F9 and Alt+F10 map
 * to cancel, confirm and clear.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Dalvatec.Utilitarios;
using System.Collections.Generic;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.VendaToras
{
    // ReSharper disable once RedundantExtendsListEntry
    /// <summary>
    /// Interação lógica para SelecaoFiltroVendaToras.xaml
    /// </summary>
    public partial class SelecaoFiltroVendaToras : Window, System.ComponentModel.INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static, so every instance of the dialog shares these filter values and a new instance
        /// starts with whatever the last one stored.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short MatoExtracaoAtual;
        public static short VeiculoMaquinaAtual;
        public static short PatioEstoqueAtual;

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
        public short CodigoMatoExtracao
        {
            get { return MatoExtracaoAtual; }
            set
            {
                MatoExtracaoAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CodigoMatoExtracao"));
            }
        }
        public short CodigoVeiculoMaquina
        {
            get { return VeiculoMaquinaAtual; }
            set
            {
                VeiculoMaquinaAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CodigoVeiculoMaquina"));
            }
        }
        public short CodigoPatioEstoque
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
        /// The lambda reads the properties on every call, so it applies the filter values current
        /// when it runs, not those from when it was obtained. Every item must be a
        /// dalvatec_venda_tora.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                // Both date bounds are inclusive. For example, with the range set from day 1 to
                // day 31 of a month, a sale on day 15 with codi_mato_extracao 4 passes when
                // CodigoMatoExtracao is 0 or 4, and fails when it is 7.
                return p =>
                         (p as dalvatec_venda_tora).data_venda_tora >= DataInicial &&
                         (p as dalvatec_venda_tora).data_venda_tora <= DataFinal &&
                         (CodigoMatoExtracao == 0 || (p as dalvatec_venda_tora).codi_mato_extracao == CodigoMatoExtracao);
            }
        }
        /// <summary>
        /// Set false by cancel and true by confirm, so after the window hides the caller can tell
        /// which way it ended.
        /// </summary>
        public bool SelecionadoComSucesso                { get; private set; }
        /// <summary>
        /// Raised with null sender and null args only after a successful confirmation; it is
        /// invoked without a null check, so a handler has to be attached before confirming.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public SelecaoFiltroVendaToras()
        {
            System.Windows.Input.Mouse.OverrideCursor = null;

            // Set before InitializeComponent so the XAML bindings resolve against this instance as
            // soon as they are created.
            DataContext = this;

            InitializeComponent();

            // Reuses the clear handler with null arguments to load the three combo boxes and focus
            // the initial date box.
            limpaFiltrosButton_Click(null, null);
        }
        private void PopupPesquisaComposta_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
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

            // Alt+F10 arrives as Key.System with the real key in SystemKey. That is why it is
            // tested separately instead of as another branch of the chain above.
            if (e.Key == System.Windows.Input.Key.System && e.SystemKey == System.Windows.Input.Key.F10)
            {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }
        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide keeps the window alive, so it can be shown again; the Closing handler does not
            // run on this path.
            this.Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Restores full opacity on the owning window. This only runs when the window actually
            // closes, not when it is hidden.
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // The dates are parsed into locals and copied to the static fields only once all
            // checks pass, bypassing the setter, so no change notification is raised.
            DateTime dataInicialDigitada, dataFinalDigitada;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.", CorFundo.Vermelha);
                dataInicialTextBox.Focus();
                return;
            }
            if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.", CorFundo.Vermelha);
                dataFinalTextBox.Focus();
                return;
            }
            // Equal dates pass this check, so a single-day range is accepted.
            if (dataInicialDigitada > dataFinalDigitada)
            {
                MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelha);
                dataFinalTextBox.Focus();
                return;
            }
                        
            DataInicialAtual = dataInicialDigitada;
            DataFinalAtual = dataFinalDigitada;
            SelecionadoComSucesso = true;
            SelecaoSucesso(null, null);
            this.Hide();
        }
        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // A new context is created on every call. The query is not run here; it is only
            // evaluated by the Any calls in the loop below.
            var dados = new DalvatecEntidades(Titanium.Login.ConexaoStringDalvatec).dalvatec_venda_tora;

            // - VEICULO MAQUINA

            var listaVeiculoMaquina = new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0, "").ListaItens;
            var listaVeiculoMaquinaFinal = new List<ItemCaixaCombinacao>();
            listaVeiculoMaquinaFinal.AddRange(listaVeiculoMaquina);

            listaVeiculoMaquinaFinal.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            veiculoMaquinaComboBox.ItemsSource = listaVeiculoMaquinaFinal;
            veiculoMaquinaComboBox.SelectedIndex = 0;

            var listaMatoExtracao = new MatoExtracaoItem(p => p.codi_mato_extracao > 0, "").ListaItens;
            var listaMatoExtracaoFinal = new List<ItemCaixaCombinacao>();

            foreach (var item in listaMatoExtracao)
            {
                bool existeNaVenda = dados.Any(p => p.codi_mato_extracao == item.chaveNumerica);
                if (existeNaVenda)
                    listaMatoExtracaoFinal.Add(item);
            }

            listaMatoExtracaoFinal.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            matoExtracaoComboBox.ItemsSource = listaMatoExtracaoFinal;
            matoExtracaoComboBox.SelectedIndex = 0;

            // - PATIO ESTOQUE

            var listaPatioEstoqueToras = new PatioEstoqueToraItem(p => p.codi_patio_estoque_tora > 0, "").ListaItens;
            var listaPatioEstoqueToraFinal = new List<ItemCaixaCombinacao>();
            listaPatioEstoqueToraFinal.AddRange(listaPatioEstoqueToras);

            listaPatioEstoqueToraFinal.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            patioEstoqueComboBox.ItemsSource = listaPatioEstoqueToraFinal;
            patioEstoqueComboBox.SelectedIndex = 0;

            dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Every time the window is activated, focus returns to the initial date box.
            dataInicialTextBox.Focus();
        }
    }
}
