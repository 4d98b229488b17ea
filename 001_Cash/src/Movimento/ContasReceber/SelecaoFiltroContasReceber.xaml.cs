/*
 * Shows a dialog that gathers the filters for the receivables listing: situation, due-date range,
 * client and the lost-account flag. Every filter value sits in a static field, so all instances
 * share it and a reopened dialog starts from the last choices. The instance properties wrap those
 * fields and raise PropertyChanged for the window's bindings. The constructor loads the distinct
 * due dates once, and a change of Situacao sets the date range from them. Confirming checks the
 * inputs, raises SelecaoSucesso and hides the window so it can be shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasReceber
{
    /// <summary>
    /// Interaction logic for SelecaoFiltroContasReceber.xaml
    /// </summary>
    public partial class SelecaoFiltroContasReceber : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static and overwritten by each constructed instance, so it holds the context of the most
        /// recently built dialog.
        /// </summary>
        public static CashEntidades Contexto;

        /// <summary>
        /// Static backing value that all instances share, so the last confirmed start date persists
        /// after the window is hidden.
        /// </summary>
        public static DateTime DataInicialAtual;
        public DateTime DataInicial
        {
            get
            {
                return DataInicialAtual;
            }
            set
            {
                DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public static DateTime DataFinalAtual;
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

        private static string situacaoAtual;
        /// <summary>
        /// Static accessor that raises no notification; Situacao is the notifying wrapper the
        /// bindings use.
        /// </summary>
        public static string SituacaoAtual
        {
            get => situacaoAtual;
            set => situacaoAtual = value;
        }

        /// <summary>
        /// Assigning this runs the constructor's handler, which recomputes DataInicial and
        /// DataFinal.
        /// </summary>
        public string Situacao
        {
            get
            {
                return SituacaoAtual;
            }
            set
            {
                SituacaoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("Situacao"));
            }
        }

        /// <summary>
        /// ClienteComboBox_OnSelectionChanged treats a value above zero as a specific client.
        /// </summary>
        public static short ClienteAtual;
        public short CodigoCliente
        {
            get
            {
                return ClienteAtual;
            }
            set
            {
                ClienteAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoCliente"));
            }
        }
        
        public static bool ContaPerdidaSimAtual;
        public bool ContaPerdidaSim
        {
            get
            {
                return ContaPerdidaSimAtual;
            }
            set
            {
                ContaPerdidaSimAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("ContaPerdidaSimNao"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Accepts every object, so the dialog adds no row filter of its own through
        /// IPesquisaComposta.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get { return p => true; }
        }

        /// <summary>
        /// Raised only after every check in confirmarButton_Click passes.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroContasReceber(CashEntidades contexto)
        {
            // Clears any cursor override left by the caller so the dialog shows the normal cursor.
            Mouse.OverrideCursor = null;

            InitializeComponent();

            DataContext = this;
            Contexto = contexto;

            var listaLancamentos = new List<DateTime?>();

            // Takes the registered company's non-null due dates, keeping card rows for type "CAR"
            // and rows without a card brand for "COB". Any other type gives an empty list.
            listaLancamentos = Contexto.cash_conta_receber
                .Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                        && p.data_vencimento != default(DateTime?)
                        && ((ListaContasReceber.TipoContaReceber == "CAR" && p.cash_bandeira_cartao != null)
                            || (ListaContasReceber.TipoContaReceber == "COB" && p.cash_bandeira_cartao == null)))
                .Select(r => r.data_vencimento).Distinct().ToList();

            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "TODOS").ListaItens;
            clienteComboBox.SelectedIndex = 0;
               
            // The default range runs from the first of the current month to today, so on the 15th
            // it is the 1st to the 15th. If due dates exist, the start becomes the earliest one
            // and the end becomes yesterday for "VENCIDAS" or the latest due date otherwise. The
            // date setters raise other property names, so this handler does not recurse.
            PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "Situacao")
                {
                    DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    DataFinal = DateTime.Today;

                    if (listaLancamentos.Any())
                    {
                        DataInicial = listaLancamentos.Min(p => p.Value);

                        if (Situacao == "VENCIDAS")
                            DataFinal = DateTime.Today.AddDays(-1);
                        else
                            DataFinal = listaLancamentos.Max(p => p.Value);
                    }
                }
            };

            this.Activated += (sender, args) =>
            {
                // Picks the second entry only when nothing is selected, so a reopened dialog keeps
                // the earlier choice.
                if (situacaoComboBox.SelectedIndex < 0)
                    situacaoComboBox.SelectedIndex = 1;
                situacaoComboBox.Focus();
            };
        }

        /// <summary>
        /// Checks run in order: situation, start date (only when visible), end date, then range.
        /// The first failure shows a message, moves focus and stops.
        /// </summary>
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            if (situacaoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", situação das Contas inválida:" + situacaoComboBox.Text + ".", CorFundo.Alerta);
                
                situacaoComboBox.Focus();
            }
            else
            {
                // When the start-date box is hidden, DataInicial keeps its current value.
                if (dataInicialTextBox.Visibility == Visibility.Visible)
                {
                    DateTime dataRetorno;
                    if (DateTime.TryParse(dataInicialTextBox.Text, out dataRetorno))
                        DataInicial = dataRetorno;
                    else
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data Inválida:" + dataInicialTextBox.Text + ".", CorFundo.Erro);

                        dataInicialTextBox.Focus();
                        return;
                    }
                }

                DateTime dataRetornoFinal;
                if (DateTime.TryParse(dataFinalTextBox.Text, out dataRetornoFinal))
                    DataFinal = dataRetornoFinal;
                else
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data Inválida:" + dataFinalTextBox.Text + ".", CorFundo.Erro);

                    dataFinalTextBox.Focus();
                    return;
                }

                // Equal dates pass, so a single-day range is allowed.
                if (DataFinal < DataInicial)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final NÃO PODE SER ANTERIOR a Data Inicial.", CorFundo.Alerta);

                    dataInicialTextBox.Focus();
                }
                else
                {
                    // The flag is stored before SelecaoSucesso fires, so handlers read the current
                    // shared values. Hide keeps the instance for reuse.
                    ContaPerdidaSim = contaPerdidaSimRadioButton.IsChecked == true;
                    SelecaoSucesso(null, null);
                    Hide();
                }
            }
        }

        /// <summary>
        /// Preview handling catches Escape (cancel) and F9 (confirm) before the focused control
        /// sees them.
        /// </summary>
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
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Dims the owner while this dialog is active; Window_Deactivated restores full opacity.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 0.8;
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1.0;
        }

        private void situacaoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Re-applies the client rule after the situation binding updates, then moves focus to
            // the start date.
            ClienteComboBox_OnSelectionChanged(null, null);
            dataInicialTextBox.Focus();
        }

        private void ClienteComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A specific client selects "Sim". Zero or a negative code selects "Não".
            if (CodigoCliente > 0)
                contaPerdidaSimRadioButton.IsChecked = true;
            else
                contaPerdidaNaoRadioButton.IsChecked = true;
        }
    }
}
