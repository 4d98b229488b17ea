/*
 * Filters grouped payables for a dialog: the user sets a due-date range, a relationship and a
 * status, and Filtro turns those choices into a predicate over cash_conta_pagar_agrupamento items.
 * The chosen values are kept in static fields, so they carry over from one dialog instance to the
 * next, and predicates handed out earlier see later changes. Confirming checks the text boxes,
 * writes the parsed dates straight into the static fields, raises SelecaoSucesso and hides the
 * window. Hiding keeps the instance alive. limpaFiltrosButton_Click resets the dates from stored
 * records and rebuilds the relationship list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;

namespace Cash.Movimento.ContasPagarAgrupamento
{
    public partial class SelecaoFiltroContasPagarAgrupamento : INotifyPropertyChanged, IPesquisaComposta
    {
        #region Fields

        /// <summary>
        /// Static backing stores for the instance properties below. confirmarButton_Click writes
        /// the two dates here directly, without raising PropertyChanged.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static Int16 ClienteAtual;
        public static string SituacaoAtual { get; set; }

        #endregion


        #region Constructor

        /// <summary>
        /// DataContext is set before InitializeComponent so that bindings resolve against this
        /// instance. Each new dialog resets the status to "TODAS", even though the other static
        /// values persist.
        /// </summary>
        public SelecaoFiltroContasPagarAgrupamento()
        {
            Mouse.OverrideCursor = null;

            DataContext = this;
            InitializeComponent();
            Situacao = "TODAS";

            Activated += (sender, args) => situacaoComboBox.Focus();

            // The first list holds only active relationships whose type contains "C". Selecting
            // index 0 picks the first entry.
            clienteComboBox.ItemsSource = (new Titanium.Utilitarios.RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "TODOS").ListaItens);
            clienteComboBox.SelectedIndex = 0;
        }

        #endregion
        public event PropertyChangedEventHandler PropertyChanged;

        #region Properties

        public DateTime DataInicial
        {
            get => DataInicialAtual;
            set
            {
                DataInicialAtual = value;
                // Raising PropertyChanged lets bound controls show values set in code, such as the
                // reset dates.
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(DataInicial)));
            }
        }

        public DateTime DataFinal
        {
            get => DataFinalAtual;
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(DataFinal)));
            }
        }

        public Int16 CodigoCliente
        {
            get => ClienteAtual;
            set
            {
                ClienteAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(CodigoCliente)));
            }
        }

        public string Situacao
        {
            get => SituacaoAtual;
            set
            {
                SituacaoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(Situacao)));
            }
        }

        /// <summary>
        /// The predicate reads the static values at call time, not when the getter runs, so a later
        /// change in this dialog alters lists that are already filtered. Every item must be a
        /// cash_conta_pagar_agrupamento; any other type makes the cast return null and the access
        /// throw.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                // A CodigoCliente of 0 turns off the relationship test. For status, "TODAS" passes
                // every item, and "RECEBIDAS" needs valo_aberto == 0. "A RECEBER" needs
                // valo_aberto > 0. "VENCIDAS" also needs data_vencimento before today. Any other
                // status string rejects every item.
                return (p =>
                        (
                            (p as cash_conta_pagar_agrupamento).data_vencimento >= DataInicial 
                                && 
                            (p as cash_conta_pagar_agrupamento).data_vencimento <= DataFinal
                        )
                            && 
                        (CodigoCliente == 0 || (p as cash_conta_pagar_agrupamento).codi_relacionamento == CodigoCliente)
                            &&
                        (Situacao == "TODAS" || (Situacao == "RECEBIDAS" && (p as cash_conta_pagar_agrupamento).valo_aberto == 0) || (Situacao == "A RECEBER" && (p as cash_conta_pagar_agrupamento).valo_aberto > 0)
                        || (Situacao == "VENCIDAS" && (p as cash_conta_pagar_agrupamento).valo_aberto > 0 && (p as cash_conta_pagar_agrupamento).data_vencimento < DateTime.Today))
                       );
            }
        }
        /// <summary>
        /// Set to true only after confirmation passes every check. Cancelling sets it back to
        /// false.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; } = false;
        #endregion
        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// Escape cancels and F9 confirms. Alt+F10 reaches WPF as Key.System with SystemKey F10. It
        /// sets both dates to MinValue first, so the reset below replaces the end date with today.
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
                DataInicial = DataFinal = DateTime.MinValue;
                CodigoCliente = 0;

                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }


        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            // Restores the owner's opacity when the window actually closes.
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // On a parse failure, TryParse leaves MinValue in the static field, and the dialog
            // stays open with focus on the faulty box.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.Vermelho);

                dataFinalTextBox.Focus();
            }
            else if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelho);

                dataFinalTextBox.Focus();
            }
            else if (clienteComboBox.SelectedValue == null)
            {
                clienteComboBox.Focus();
            }
            else
            {
                SelecionadoComSucesso = true;
                // Subscribers get null for both sender and args, so they must read the static
                // values or the Filtro property instead.
                SelecaoSucesso(null, null);

                // Hide, not Close, so the same instance and its values can be shown again.
                Hide();
            }
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // Loads every grouped payable into memory. The list drives both the date fallback and
            // which relationships appear in the combo box.
            var contasPagarAgrupamento = new CashEntidades(ConexaoStringCash).cash_conta_pagar_agrupamento.ToList();

            DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

            // Example: on 15 March the start date is 1 March. If the newest data_agrupamento is 20
            // January, no record is on or after 1 March, so the start date becomes 1 January. This
            // test uses data_agrupamento, while Filtro tests data_vencimento.
            if (contasPagarAgrupamento.Any() && !contasPagarAgrupamento.Any(p => p.data_agrupamento >= DataInicial))
            {
                var ultimaData = contasPagarAgrupamento.Max(p => p.data_agrupamento);
                DataInicial = new DateTime(ultimaData.Year, ultimaData.Month, 1);
            }


            // Keeps the current end date unless it is MinValue, as after Alt+F10 or a failed
            // parse, in which case it uses today.
            DataFinal = DataFinal == DateTime.MinValue ? DateTime.Today : DataFinal;


            dataInicialTextBox.Text = DataInicial.ToShortDateString();
            dataFinalTextBox.Text = DataFinal.ToShortDateString();

            var clienteHelper = new Titanium.Utilitarios.RelacionamentosItem().ListaItens;
            List<ItemCaixaCombinacao> clientes = new List<ItemCaixaCombinacao>();

            // Starts from the relationship list built without the constructor's predicate. It
            // keeps only relationships whose numeric key matches the codi_relacionamento of at
            // least one loaded record.
            foreach (var item in clienteHelper)
                if (contasPagarAgrupamento.Any(p => p.codi_relacionamento == item.chaveNumerica)) clientes.Add(item);

            // Key 0 matches the filter's rule that CodigoCliente == 0 means no relationship
            // restriction.
            clientes.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            clienteComboBox.ItemsSource = clientes;
            clienteComboBox.SelectedIndex = 0;

            dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }

    }
}
