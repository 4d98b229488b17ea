/*
 * A WPF dialog that collects a start and end date and turns them into a predicate over
 * cash_conta_corrente_transferencia rows by data_movimento. Both dates live in static fields, so
 * every instance shares them and they survive the window being hidden and shown again. Confirming
 * parses the text boxes, validates the range, then sets SelecionadoComSucesso, raises
 * SelecaoSucesso and hides. Escape cancels and F9 confirms.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;

namespace Cash.Movimento.TransferenciaFinanceira
{
    /// <summary>
    /// Interação lógica para SelecaoFiltroTransferencia.xaml
    /// </summary>
    public partial class SelecaoFiltroTransferencia : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static backing fields for DataInicial and DataFinal, so the last confirmed range is what
        /// any later instance starts with.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;

        public SelecaoFiltroTransferencia()
        {
            Mouse.OverrideCursor = null;

            InitializeComponent();

            Activated += (sender, args) => { dataInicialTextBox.Focus(); };
            // The window binds to itself, so the XAML date bindings resolve to DataInicial and
            // DataFinal.
            this.DataContext = this;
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
        /// The start bound keeps whatever time was parsed. For example, a start of 01/03 and an end
        /// of 05/03 give 01/03 00:00 up to, but not including, 06/03 00:00.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                return delegate (object p)
                {
                    // The end date covers its whole day: a movement on the end date at any hour
                    // falls inside the filter.
                    return (p as cash_conta_corrente_transferencia).data_movimento >= DataInicial && (p as cash_conta_corrente_transferencia).data_movimento < DataFinal.Date.AddDays(1);
                };
            }
        }
        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            DateTime dataTemp;

            // The start box is checked only while visible. When it is hidden, DataInicial keeps
            // its previous static value.
            if (dataInicialTextBox.Visibility == Visibility.Visible)
            {
                if (DateTime.TryParse(dataInicialTextBox.Text, out dataTemp))
                    DataInicial = dataTemp;
                else
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", emissão Inicial Inválida:" + dataInicialTextBox.Text + ".", CorFundo.Vermelha, 0);
                    dataInicialTextBox.Focus();
                    return;
                }
            }

            if (DateTime.TryParse(dataFinalTextBox.Text, out dataTemp))
                DataFinal = dataTemp;
            else
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", emissão Final Inválida:" + dataFinalTextBox.Text + ".", CorFundo.Vermelha, 0);
                dataFinalTextBox.Focus();
                return;
            }

            // Equal dates pass this check and select a single whole day through Filtro.
            if (DataFinal < DataInicial)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data de Emissão Final NÃO PODE SER ANTERIOR a Data de Inicial.", CorFundo.Amarela, 0);
                dataInicialTextBox.Focus();
                return;
            }

            // Hiding instead of closing keeps the instance and its state for reuse. Callers check
            // SelecionadoComSucesso to tell a confirm from a cancel.
            SelecionadoComSucesso = true;
            SelecaoSucesso(null, null);
            Hide();
        }

        /// <summary>
        /// The keys are marked handled so they do not reach the focused control.
        /// </summary>
        private void SelecaoFiltroTransferencia_PreviewKeyDown(object sender, KeyEventArgs e)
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
            // Cancelling leaves the dates at their last assigned values.
            SelecionadoComSucesso = false;
            Hide();
        }

        private void SelecaoFiltroTransferencia_OnClosing(object sender, CancelEventArgs e)
        {
            // Restores the owner's opacity.
            if (Owner != null)
                Owner.Opacity = 1;
        }
    }
}
