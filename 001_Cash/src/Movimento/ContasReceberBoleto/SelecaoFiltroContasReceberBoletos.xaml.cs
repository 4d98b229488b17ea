/*
 * Window that collects an issue-date range and a bank account for listing collection slips, and
 * exposes them as the predicate in Filtro. The three values live in static fields behind bindable
 * properties, so every instance shares them and they survive between showings. On the first
 * activation after each showing, it loads the accounts, preselects the one used most lately and
 * sets default dates. Confirming validates the text boxes, raises SelecaoSucesso and hides the
 * window rather than closing it, so the same instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using MessageBox = System.Windows.Forms.MessageBox;


namespace Cash.Movimento.ContasReceberBoleto
{
    /// <summary>
    /// Interação lógica para SelecaoFiltroContasReceberBoletos.xaml
    /// </summary>
    public partial class SelecaoFiltroContasReceberBoletos : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        private readonly CashEntidades Contexto;
        private bool filtroCarregado;

        /// <summary>
        /// Static, so a final date chosen once is kept for later showings and for other instances.
        /// </summary>
        public static DateTime DataInicialAtual, DataFinalAtual;
        public static short BancoCaixaAtual;

        /// <summary>
        /// Backing delegate for PropertyChanged; the property setters invoke it directly, and the
        /// explicit add and remove accessors below combine handlers into it.
        /// </summary>
        private event PropertyChangedEventHandler PropertyChangedEvent;
        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                PropertyChangedEvent(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }
        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                PropertyChangedEvent(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public short CodigoContaBancaria

        {
            get { return BancoCaixaAtual; }
            set
            {
                BancoCaixaAtual = value;
                PropertyChangedEvent(this, new PropertyChangedEventArgs("CodigoContaBancaria"));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEvent = (PropertyChangedEventHandler)Delegate.Combine
                                                (PropertyChangedEvent, value);
            }
            remove
            {
                PropertyChangedEvent = (PropertyChangedEventHandler)Delegate.Remove
                                                (PropertyChangedEvent, value);
            }
        }

        /// <summary>
        /// The lambda reads the static values each time it is called, not when Filtro is fetched.
        /// An account code of 0 matches every account, so with 1 March to 31 March and code 0,
        /// every slip issued in March passes.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                return p => (p as cash_boleto_cobranca).data_emissao >= DataInicial
                            && (p as cash_boleto_cobranca).data_emissao <= DataFinal
                            && ((CodigoContaBancaria == 0) || ((p as cash_boleto_cobranca).codi_banco_caixa == CodigoContaBancaria));
            }
        }
        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroContasReceberBoletos(CashEntidades contexto)
        {
            // Clears any cursor override left by the caller so the normal cursor shows over this
            // window.
            Mouse.OverrideCursor = null;

            Contexto = contexto ?? new CashEntidades(Login.ConexaoStringCash);

            InitializeComponent();

            DataContext = this;
            // Hiding the window resets the flag, so the next activation reloads the filter.
            IsVisibleChanged += delegate
                {
                    if (!IsVisible)
                        filtroCarregado = false;
                };
            // Runs on the first activation after each showing, so the list, the preferred account and
            // the start date are refreshed each time the window is shown again.
            Activated += delegate (object sender, EventArgs args)
                {
                    if (filtroCarregado)
                        return;
                    filtroCarregado = true;

                    // Only accounts with a next slip number filled in are offered.
                    contaBancariaComboBox.ItemsSource = new BancoCaixaItem(p => !string.IsNullOrEmpty(p.nume_proximo_boleto),null).ListaItens;

                    // With a single account, a simulated Return key press is sent to the focused
                    // control instead of waiting for the user.
                    if (contaBancariaComboBox.Items.Count == 1)
                        KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                    else
                        if (contaBancariaComboBox.Items.Count > 1)
                    {
                        //Verifica o historico para trazer a conta mais utilizada recentemente
                        if (Contexto.cash_boleto_cobranca.Any())
                        {
                            // Among the 30 newest slips by code, the account with the most slips
                            // wins; for example, 18 on account 3 and 12 on account 5 preselect
                            // account 3. The Any check above keeps First from running on an empty
                            // table.
                            var valorComboBox = Contexto.cash_boleto_cobranca.OrderByDescending(p => p.codi_boleto_cobranca).Take(30).GroupBy(p => p.codi_banco_caixa).OrderByDescending(p => p.Count()).First().Key;
                            contaBancariaComboBox.SelectedValue = valorComboBox;
                        }
                    }

                    DataInicial = DateTime.Today;

                    // When no slip is issued today or later but slips exist, the start date moves
                    // back to the latest issue date so the default range still shows recent slips.
                    if ((!Contexto.cash_boleto_cobranca.Any(p => p.data_emissao >= DataInicial)) && Contexto.cash_boleto_cobranca.Any())
                        DataInicial = (DateTime) Contexto.cash_boleto_cobranca.Select(p => p.data_emissao).Max();

                    // Keeps the final date from an earlier showing and uses today only when none
                    // was ever set.
                    DataFinal = (DataFinal == DateTime.MinValue) ? DateTime.Today : DataFinal;

                    contaBancariaComboBox.Focus();
                };
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            if (contaBancariaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Conta Bancária não foi selecionada corretamente.", CorFundo.Advertencia);
                contaBancariaComboBox.Focus();
                return;
            }

            // The start date is parsed only while its box is visible; otherwise the stored value
            // stands.
            if (dataInicialTextBox.Visibility == Visibility.Visible)
            {
                DateTime dataVendaInicial;
                if (DateTime.TryParse(dataInicialTextBox.Text, out dataVendaInicial))
                    DataInicial = dataVendaInicial;
                else
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", emissão Inicial Inválida:"+ dataInicialTextBox.Text + ".", CorFundo.Erro);
                    dataInicialTextBox.Focus();
                    return;
                }
            }

            DateTime dataVendaFinal;
            if (DateTime.TryParse(dataFinalTextBox.Text, out dataVendaFinal))
                DataFinal = dataVendaFinal;
            else
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", emissão Final Inválida:" + dataFinalTextBox.Text + ".", CorFundo.Erro);
                dataFinalTextBox.Focus();
                return;
            }

            // Checked after both dates are parsed, so it compares the values just typed.
            if (DataFinal < DataInicial)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data de Emissão Final NÃO PODE SER ANTERIOR a Data de Emissão Inicial.", CorFundo.Advertencia);
                dataFinalTextBox.Focus();
                return;
            }

            SelecaoSucesso(null, null);
            Hide();
        }

        private void SelecaoFiltroContasReceberBoletos_PreviewKeyDown(object sender, KeyEventArgs e)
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
        /// Restores the owner's full opacity when the window really closes.
        /// </summary>
        private void SelecaoFiltroContasReceberBoletos_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }
    }
}
