/*
 * Collects a filter for `cash_cheque_proprio` rows: a bank/cash code plus an inclusive issue-date
 * range and an inclusive due-date range. Every value lives in static fields, so each instance of
 * the dialog shares them and a new instance starts with the last values set. The `Filtro`
 * predicate reads those values. On activation the dialog loads the account list and preselects the
 * code with the most cheques. Choosing an account fills the four date boxes. Confirming validates
 * the boxes in order, stores the dates, raises `SelecaoSucesso` and hides the window instead of
 * closing it.
 */
using MouseKeyboardLibrary;
using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Cash.Movimento.ChequesEmitidos
{
    /// <summary>
    /// Interaction logic for SelecaoFiltroChequesEmitidos.xaml
    /// </summary>
    public partial class SelecaoFiltroChequesEmitidos : Window , System.ComponentModel.INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static backing stores for the instance properties below. They keep their values after
        /// the window hides and across instances, even when the dialog is cancelled.
        /// </summary>
        public static DateTime EmissaoInicialAtual, EmissaoFinalAtual, VencimentoInicialAtual, VencimentoFinalAtual;
        public static short ContaBancariaAtual;
        public static string StatusAtual { get; set; }
        /// <summary>
        /// The setter stores the value statically and raises `PropertyChanged`. The constructor's
        /// handler turns that event into showing the status label and the loading image.
        /// </summary>
        public string Status
        {
            get => StatusAtual;
            set
            {
                StatusAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Status"));
            }
        }

        public DateTime EmissaoInicial
        {
            get => EmissaoInicialAtual;
            set
            {
                EmissaoInicialAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("EmissaoInicial"));
            }
        }

        public DateTime EmissaoFinal
        {
            get => EmissaoFinalAtual;
            set
            {
                EmissaoFinalAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("EmissaoFinal"));
            }
        }

        public DateTime VencimentoInicial
        {
            get => VencimentoInicialAtual;
            set
            {
                VencimentoInicialAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("VencimentoInicial"));
            }
        }

        public DateTime VencimentoFinal
        {
            get => VencimentoFinalAtual;
            set
            {
                VencimentoFinalAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("VencimentoFinal"));
            }
        }

        public short CodigoContaBancaria
        {
            get => ContaBancariaAtual;
            set
            {
                ContaBancariaAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CodigoContaBancaria"));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each object is cast to `cash_cheque_proprio`. Both date ranges include their bounds. A
        /// `CodigoContaBancaria` of 0 turns off the account test. The dates are nullable (see the
        /// `.Value` calls below), and a lifted comparison with null yields false, so a row with no
        /// issue or due date never passes.
        /// </summary>
        public Func<object, bool> Filtro => p =>
            (p as cash_cheque_proprio).data_emissao >= EmissaoInicial &&
            (p as cash_cheque_proprio).data_emissao <= EmissaoFinal &&
            (p as cash_cheque_proprio).data_vencimento >= VencimentoInicial &&
            (p as cash_cheque_proprio).data_vencimento <= VencimentoFinal &&
            (CodigoContaBancaria != 0 ?
            (p as cash_cheque_proprio).codi_banco_caixa == CodigoContaBancaria
            : true);

        /// <summary>
        /// Set to true only after every check in `confirmarButton_Click` passes. Cancelling sets it
        /// back to false.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// `DataContext` is set to this window so the XAML bindings resolve against the properties
        /// above.
        /// </summary>
        public SelecaoFiltroChequesEmitidos()
        {
            Mouse.OverrideCursor = null;
            InitializeComponent();
            DataContext = this;
            // Reacts only to changes of `Status`. The date properties raise the event too, but
            // they are ignored here.
            PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "Status")
                {
                    statusAtualLabel.Content = StatusAtual;
                    carregandoOperacaoParalelaImage.Visibility = System.Windows.Visibility.Visible;
                    statusAtualLabel.Visibility = Visibility.Visible;
                }
            };

            // `Activated` fires each time the window gains focus, so the list is rebuilt and the
            // preselection runs again on every activation. Only items whose `tipo_banco_caixa` is
            // "B" are listed.
            Activated += (sender, args) =>
            {
                contaBancariaComboBox.ItemsSource = new BancoCaixaItem(p => p.tipo_banco_caixa == "B", null).ListaItens;

                // With a single item, a Return key press is simulated and nothing is preselected
                // from the database.
                if (contaBancariaComboBox.Items.Count == 1)
                    KeyboardSimulator.KeyPress(Keys.Return);
                else
                {
                    try
                    {
                        // Groups every cheque by `codi_banco_caixa` and takes the key of the
                        // largest group. For example, counts 1→5 and 2→12 give 2. On an empty
                        // table `First()` throws, and the empty catch leaves the selection
                        // unchanged.
                        var cnab = new CashEntidades(Login.ConexaoStringCash)
                        .cash_cheque_proprio
                        .GroupBy(p => p.codi_banco_caixa)
                        .OrderByDescending(p => p.Count())
                        .First()
                        .Key;

                        // A null key fails the type test, so no value is selected. A boxed
                        // non-null key reports `Int16`.
                        if (cnab?.GetType() == typeof(Int16))
                            contaBancariaComboBox.SelectedValue = cnab;
                    }
                    catch
                    {
                    }
                }

                contaBancariaComboBox.Focus();
            };
        }

        /// <summary>
        /// Checks run in a fixed order: account, issue start, issue end, issue order, due start,
        /// due end, due order. The first failure shows a message, focuses the offending box and
        /// returns. Any dates parsed before that failure stay stored in the static fields.
        /// </summary>
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            if (contaBancariaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Conta Bancária não foi selecionada corretamente.", CorFundo.Vermelho);
                contaBancariaComboBox.Focus();
                return;
            }
            DateTime dtEmissaoInicialOut;
            // When the start box is hidden, its text is not parsed and the current
            // `EmissaoInicial` is kept.
            if (emissaoInicialTextBox.Visibility == Visibility.Visible)
                if (DateTime.TryParse(emissaoInicialTextBox.Text, out dtEmissaoInicialOut))
                {
                    EmissaoInicial = dtEmissaoInicialOut;
                }
                else
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", emissão Inicial Inválida:" + emissaoInicialTextBox.Text + ".", CorFundo.Cinza);
                    emissaoInicialTextBox.Focus();
                    return;
                }

            DateTime dtEmissaoFinalOut;
            if (DateTime.TryParse(emissaoFinal.Text, out dtEmissaoFinalOut))
            {
                EmissaoFinal = dtEmissaoFinalOut;
            }
            else
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", emissão Final Inválida:" + emissaoFinal.Text + ".", CorFundo.Cinza);
                emissaoFinal.Focus();
                return;
            }

            // Equal dates are accepted. A start of 10/03 with an end of 05/03 is rejected.
            if (EmissaoFinal < EmissaoInicial)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data de Emissão Final NÃO PODE SER ANTERIOR a Data de Emissão Inicial.", CorFundo.Vermelho);
                emissaoInicialTextBox.Focus();
                return;
            }

            DateTime dtVencimentoInicialOut;
            // Same rule as the issue start: a hidden box keeps the current `VencimentoInicial`.
            if (vencimentoInicialTextBox.Visibility == Visibility.Visible)
                if (DateTime.TryParse(vencimentoInicialTextBox.Text, out dtVencimentoInicialOut))
                {
                    VencimentoInicial = dtVencimentoInicialOut;
                }
                else
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Vencimento Inicial Inválido:" + vencimentoInicialTextBox.Text + ".", CorFundo.Cinza);
                    vencimentoInicialTextBox.Focus();
                    return;
                }

            DateTime dtVencimentoFinalOut;
            if (DateTime.TryParse(vencimentoFinal.Text, out dtVencimentoFinalOut))
            {
                VencimentoFinal = dtVencimentoFinalOut;
            }
            else
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Vencimento Final Inválido:" + vencimentoFinal.Text + ".", CorFundo.Cinza);
                vencimentoFinal.Focus();
                return;
            }

            if (VencimentoFinal < VencimentoInicial)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data de Vencimento Final NÃO PODE SER ANTERIOR a Data de Vencimento Inicial.", CorFundo.Vermelho);
                vencimentoInicialTextBox.Focus();
                return;
            }

            SelecionadoComSucesso = true;
            // Subscribers receive null for both sender and arguments.
            SelecaoSucesso(null, null);

            // Hiding keeps the instance alive, so the caller can read `SelecionadoComSucesso` and
            // `Filtro` afterwards and show the dialog again.
            Hide();
        }

        /// <summary>
        /// The preview event runs before the focused control handles the key. Escape acts like
        /// Cancel, and F9 acts like Confirm.
        /// </summary>
        private void SelecaoFiltroChequesEmitidos_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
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
            SelecionadoComSucesso = false;

            Hide();
        }

        /// <summary>
        /// Runs only when the window really closes. `Hide()` does not raise `Closing`.
        /// </summary>
        private void SelecaoFiltroChequesEmitidos_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        /// <summary>
        /// Sets defaults first. Each start becomes day 1 of the current month; for example, on the
        /// 17th it becomes the 1st. Each end becomes today only if it has never been set.
        /// </summary>
        private void contaBancariaComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if(contaBancariaComboBox.SelectedValue == null)
                return;

            using (var entidades = new
                CashEntidades(Login.ConexaoStringCash))
            {
                var cheques = entidades.cash_cheque_proprio.AsNoTracking();
                
                EmissaoInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                EmissaoFinal = 
                    EmissaoFinal == DateTime.MinValue 
                    ? DateTime.Today : EmissaoFinal;

                VencimentoInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                VencimentoFinal =
                    VencimentoFinal == DateTime.MinValue
                    ? DateTime.Today : VencimentoFinal;

                // When the table has rows, all four defaults are replaced by the minimum and
                // maximum dates over every cheque, whichever account is selected.
                if (cheques.Any())
                {
                    EmissaoInicial = cheques.Min(p => p.data_emissao).Value;
                    EmissaoFinal = cheques.Max(p => p.data_emissao).Value;
                    VencimentoInicial = cheques.Min(p => p.data_vencimento).Value;
                    VencimentoFinal = cheques.Max(p => p.data_vencimento).Value;                 
                }
                
                // `ToShortDateString` uses the current culture. `confirmarButton_Click` parses the
                // text back with `DateTime.TryParse`, which reads it in that same culture.
                emissaoInicialTextBox.Text = EmissaoInicial.ToShortDateString();
                emissaoFinal.Text = EmissaoFinal.ToShortDateString();

                vencimentoInicialTextBox.Text = 
                    VencimentoInicial.ToShortDateString();
                vencimentoFinal.Text =
                    VencimentoFinal.ToShortDateString();
            }
        }

    }
}
