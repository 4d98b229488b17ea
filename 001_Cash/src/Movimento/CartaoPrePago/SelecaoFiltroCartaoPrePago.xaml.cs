/*
 * Collects the period and client filter for prepaid card movements and exposes it as a predicate
 * through Filtro, for a caller that shows this window and then checks SelecionadoComSucesso or
 * listens to SelecaoSucesso. The chosen dates and client code are kept in static fields, so every
 * instance of the window reads and writes the same values, and a later opening starts from the
 * last confirmed or cleared filter. The window is hidden rather than closed on confirm and cancel,
 * so the same instance can be shown again.
 */
#region

using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using static Titanium.Login;

#endregion

namespace Cash.Movimento.CartaoPrePago
{
    /// <summary>
    /// Interação lógica para SelecaoFiltroCartaoPrePago.xaml
    /// </summary>
    public partial class SelecaoFiltroCartaoPrePago : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static backing stores for DataInicial, DataFinal and CodigoRelacionamento; they outlive
        /// the window and are shared by all instances.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static Int16 CodigoRelacionamentoAtual;

        public SelecaoFiltroCartaoPrePago()
        {
            Mouse.OverrideCursor = null;

            InitializeComponent();

            // An empty handler keeps PropertyChanged from being null, so the property setters can
            // raise it without a null check.
            PropertyChanged += delegate { };
            // The XAML bindings resolve against this window's own DataInicial, DataFinal and
            // CodigoRelacionamento.
            DataContext = this;

            // Focus moves to the client combo box each time the window becomes active, not only on
            // the first showing.
            Activated += delegate
            {
                relacionamentoComboBox.Focus();
            };

            // Sends a simulated Return key press to the operating system during construction.
            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);

            dataFinalTextBox.defineEditavel(false);
            dataInicialTextBox.defineEditavel(false);
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            if (relacionamentoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O Cliente não foi selecionado corretamente.",
                    CorFundo.Amarelo);
                relacionamentoComboBox.Focus();
                return;
            }

            DateTime dataInicial;
            // The initial date is only read when its box is visible; otherwise the previously
            // stored static DataInicial is kept and used in the range check below.
            if (dataInicialTextBox.Visibility == Visibility.Visible)
            {
                if (DateTime.TryParse(dataInicialTextBox.Text, out dataInicial))
                    DataInicial = dataInicial;
                else
                {
                    MensagemAlerta.Exibe(
                        UsuarioRegistrado.nome_usuario + ", Data Inválida:" + dataInicialTextBox.Text + ".",
                        CorFundo.Vermelho);
                    dataInicialTextBox.Focus();
                    return;
                }
            }

            DateTime dataFinal;
            // A final date with no time part is stretched to the end of that day: one day is added
            // and one tick removed, so a value at 00:00 becomes 23:59:59.9999999 of the same day
            // and rows from that whole day pass the <= test in Filtro.
            if (DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
                DataFinal = dataFinal.TimeOfDay == TimeSpan.Zero ? dataFinal.AddDays(1).AddTicks(-1) : dataFinal;
            else
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data Inválida:" + dataFinalTextBox.Text + ".",
                    CorFundo.Vermelho);
                dataFinalTextBox.Focus();
                return;
            }

            // Both values are compared after parsing, so an inverted range is rejected before the
            // flag is set or the event raised.
            if (DataFinal < DataInicial)
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario + ", a Data Final NÃO PODE SER ANTERIOR a Data Inicial.",
                    CorFundo.Amarelo);
                dataInicialTextBox.Focus();
                return;
            }

            SelecionadoComSucesso = true;
            // Subscribers receive a null sender and null event args.
            SelecaoSucesso?.Invoke( null, null );
            // Hidden, not closed, so the caller can still read the result and reopen this
            // instance.
            Hide();
        }

        private void SelecaoFiltroRelacionamento_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Escape cancels and F9 confirms; marking the key handled keeps it from reaching the
            // focused control.
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == System.Windows.Input.Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            Hide();
        }

        private void SelecaoFiltroRelacionamento_OnClosing(object sender, CancelEventArgs e)
        {
            // Restores full opacity on the owner window.
            if (Owner != null) Owner.Opacity = 1;
        }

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

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Limpa os Filtros de Período e Cliente.
        /// Quando clicado traz o padrão entre a Data Mínima e Data Máxima do banco de dados,
        /// e o primeiro Cliente da lista.
        /// </summary>
        /// <param name="sender">Botão de Retornar padrão.</param>
        /// <param name="e"></param>
        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            var entidades = new CashEntidades(ConexaoStringCash);
            var contasPagar = entidades.cash_cartao_prepago;

            // These defaults (first day of the current month, and now when no final date is set or
            // it equals today) only remain when the table has no rows.
            DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DataFinal = (DataFinal == DateTime.MinValue || DataFinal == DateTime.Today) ? DateTime.Now : DataFinal;

            //Verifica que a lista não está vazia para não obter datas nulas
            if (contasPagar.Any())
            {
                // Min and Max over the nullable data_movimento set the range to span every stored
                // movement.
                DataInicial = contasPagar.Min(p => p.data_movimento).Value;
                DataFinal = contasPagar.Max(p => p.data_movimento).Value;
            }

            relacionamentoComboBox.SelectedIndex = 0;
            // Requires at least one item in the combo box and an Int16 SelectedValue; otherwise
            // the cast or selection fails.
            CodigoRelacionamento = (Int16)relacionamentoComboBox.SelectedValue;

            relacionamentoComboBox.Focus();
        }

        /// <summary>
        /// The predicate reads the properties each time it runs, so it follows the current static
        /// values rather than those at the time Filtro was read. Both date bounds are inclusive; a
        /// CodigoRelacionamento of 0 accepts every client, while 5 accepts only rows whose
        /// codi_relacionamento is 5.
        /// </summary>
        public Func<object, bool> Filtro =>
            (p => (p as cash_cartao_prepago).data_movimento >= DataInicial &&
                  (p as cash_cartao_prepago).data_movimento <= DataFinal && (
                      CodigoRelacionamento == 0
                          ? true
                          : (p as cash_cartao_prepago).codi_relacionamento == CodigoRelacionamento));

        public Int16 CodigoRelacionamento
        {
            get { return CodigoRelacionamentoAtual; }
            set
            {
                CodigoRelacionamentoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoRelacionamento"));
            }
        }

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;
    }
}
