/*
 * Collects a filter for payable accounts: a status, a cost centre and a due-date range, kept in
 * static fields so the choices survive across instances. The properties bound to the window read
 * and write those fields and raise change notifications. Changing the status fills the date range
 * from the due dates of the accounts in the given context. Confirming checks the inputs in turn,
 * raises SelecaoSucesso and hides the window instead of closing it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Linq;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasPagar
{
    /// <summary>
    /// Interaction logic for SelecaoFiltroContasPagar.xaml
    /// </summary>
    public partial class SelecaoFiltroContasPagar : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static, so every instance of the window reads and writes the same filter values.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static string SituacaoAtual;
        public static short CentroDeCustoAtual;

        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                // Subscribers are notified after the shared field has been updated.
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(DataFinal)));
            }
        }

        public string Situacao
        {
            get { return SituacaoAtual; }
            set
            {
                SituacaoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(Situacao)));
            }
        }
        
        public short CentroDeCusto
        {
            get { return CentroDeCustoAtual; }
            set
            {
                CentroDeCustoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(CentroDeCusto)));
            }
        }

        //
        //INotifyPropertyChanged members
        //
        public event PropertyChangedEventHandler PropertyChanged;
        public Func<object, bool> Filtro { get { return p => true; } }
        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroContasPagar(CashEntidades contexto)
        {
            Mouse.OverrideCursor = null;

            InitializeComponent();

            // Keeps the current selection across the ItemsSource reset and falls back to the first
            // entry if it did not survive.
            var valorItemSelecionado = centroDeCustosComboBox.SelectedValue;
            centroDeCustosComboBox.ItemsSource = new CentroDeCustosItem(p => p.codi_centro_custo > 0, "TODOS").ListaItens;
            centroDeCustosComboBox.SelectedValue = valorItemSelecionado;

            if (centroDeCustosComboBox.SelectedValue == null) centroDeCustosComboBox.SelectedIndex = 0;

            situacaoComboBox.SelectedIndex = 1;

            // Each time the window is activated, focus returns to the status box.
            Activated += (sender, args) => situacaoComboBox.Focus();

            // Only status changes are handled; setting the dates inside this handler raises
            // PropertyChanged again, but those calls return at the first check.
            PropertyChanged += delegate(object sender, PropertyChangedEventArgs args)
            {
                if (args.PropertyName != "Situacao") return;
                // Under VENCIDAS the end date is fixed to yesterday, so it cannot be edited.
                dataFinalTextBox.IsEnabled = Situacao != "VENCIDAS";

                var contaPagars = contexto.cash_conta_pagar;

                if (Situacao == "VENCIDAS" || Situacao == "A PAGAR")
                {
                    // Set before the query, so yesterday remains the end date when there are no
                    // unpaid due dates.
                    DataFinal = DateTime.Today.AddDays(-1);
                    var datas = from p in contaPagars
                        where p.situ_conta != "LIQUIDADA" && p.data_vencimento != null
                        select p.data_vencimento.Value;

                    if (datas.Any())
                    {
                        // The start is the earliest due date among accounts not marked LIQUIDADA;
                        // A PAGAR also widens the end to the latest such date.
                        DataInicial = datas.Min();
                        if (Situacao == "A PAGAR") DataFinal = datas.Max();
                    }
                }
                else
                {
                    // For any other status, the range spans the due dates of all accounts; with
                    // none, the dates are left unchanged.
                    var datas = from p in contaPagars
                        where p.data_vencimento != null
                        select p.data_vencimento.Value;

                    if (datas.Any())
                    {
                        DataInicial = datas.Min();
                        DataFinal = datas.Max();
                    }
                }
            };

            DataContext = this;
        }

        private void PopupSelecaoFiltroContasPagar_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels and F9 confirms; both are marked handled so the keys go no further.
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
            // Hiding keeps the instance and its subscriptions alive, so the window can be shown
            // again.
            Hide();
        }

        private void SelecaoFiltroContasPagar_OnClosing(object sender, CancelEventArgs e)
        {
            // Restores the owner's opacity, if the window has an owner.
            if(Owner != null) Owner.Opacity = 1.0;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in order; the first failure shows a message, focuses the offending field
            // and stops.
            if (situacaoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, situação das Contas inválida:{situacaoComboBox.Text}.", CorFundo.Laranja);
                situacaoComboBox.Focus();
                return;
            }
             
            if (centroDeCustosComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, selecione o Centro de Custos.", CorFundo.Laranja);
                centroDeCustosComboBox.Focus();
                return;
            }

            // An empty mask fails TryParse, which leaves result at DateTime.MinValue, so a blank
            // start means no lower limit.
            if (DateTime.TryParse(dataInicialTextBox.Text, out var result) || dataInicialTextBox.Text == "__/__/____")
                DataInicial = result;
            else
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data Inválida:" + dataInicialTextBox.Text + ".", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }


            // A blank end becomes DateTime.MaxValue, so two blank fields give MinValue..MaxValue
            // and the dates filter nothing.
            if (DateTime.TryParse(dataFinalTextBox.Text, out var dataFinalParsed)) DataFinal = dataFinalParsed;
            else if (dataFinalTextBox.Text == "__/__/____") DataFinal = DateTime.MaxValue;
            else
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data Inválida:" + dataFinalTextBox.Text + ".", CorFundo.Vermelho);
                dataFinalTextBox.Focus();
                return;
            }

            // Compares the values just stored, after both fields have parsed.
            if (DataFinal < DataInicial)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final NÃO PODE SER ANTERIOR a Data Inicial.", CorFundo.Laranja);
                dataInicialTextBox.Focus();
                return;
            }

            // Raised with null sender and args, so handlers must read the filter from the
            // properties or the static fields.
            SelecaoSucesso(null, null);

            Hide();
        }
    }
}
