/*
 * Implements a date-range picker window for ralritor_romaneio_entrega records. The chosen range
 * lives in two static fields, so it carries over between instances. The properties expose it to
 * XAML bindings with change notification, and Filtro turns it into a predicate. Confirming
 * validates both text boxes, then commits the range and raises SelecaoSucesso; cancelling only
 * hides the window.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Movimento.RomaneioDeEntrega
{
    /// <summary>
    /// Interaction logic for SelecaoFiltroRomaneioDeEntrega.xaml
    /// </summary>
    public partial class SelecaoFiltroRomaneioDeEntrega : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static, so every instance reads and writes the same range, and a reopened picker starts
        /// from the last confirmed values.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;

        public DateTime DataInicial
        {
            get => DataInicialAtual;
            set { DataInicialAtual = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DataInicial))); }
        }
        public DateTime DataFinal
        {
            get => DataFinalAtual;
            set
            {
                DataFinalAtual = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DataFinal)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        ///<inheritdoc />
        public Func<object, bool> Filtro
        {
            get
            {
                // Bounds are read on each call, so a predicate taken earlier follows later
                // confirmations. Both ends are inclusive: with 01/03 to 31/03, a record dated
                // 31/03 at midnight passes.
                return p =>
                    (p as ralritor_romaneio_entrega).data_romaneio >= DataInicial
                    && (p as ralritor_romaneio_entrega).data_romaneio <= DataFinal;
            }
        }

        public bool SelecionadoComSucesso { get; private set; }
        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroRomaneioDeEntrega()
        {
            Mouse.OverrideCursor = null;
            DataContext = this;
            InitializeComponent();

            // Resets the range on every construction; the handler ignores its arguments, so nulls
            // are fine.
            limpaFiltrosButton_Click(null, null);
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //Fecha o popup ao pressionar ESC
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Escape cancels and F9 confirms, and both mark the key as handled.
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
            // Hides instead of closing, so the same instance can be shown again; only a real close
            // runs the Closing handler that restores the owner's opacity.
            Hide();
        }
        
        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes into locals, so the stored range changes only once both dates are
            // valid and in order.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out var dataInicial))
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, a Data Inicial informada é inválida.", CorFundo.Alerta);
                dataInicialTextBox.Focus();
                return;
            }

            if (!DateTime.TryParse(dataFinalTextBox.Text, out var dataFinal))
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, a Data Final informada é inválida.", CorFundo.Alerta);
                dataFinalTextBox.Focus();
                return;
            }

            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Alerta);
                dataFinalTextBox.Focus();
                return;
            }

            DataInicialAtual = dataInicial;
            DataFinalAtual = dataFinal;
            SelecionadoComSucesso = true;
            // Subscribers get a null sender and null args, so they must read the range from the
            // window itself.
            SelecaoSucesso?.Invoke(null, null);
            Hide();
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // All ralritor_orcamento rows are loaded only to choose the default start date.
            var orcamentos = new RalritorEntidades(ConexaoStringRalritor).ralritor_orcamento.ToList();

            DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

            // If no row falls on or after the first of the current month, the start moves back.
            // For example, in June with the latest row on 12/03, the start becomes 01/03.
            if (orcamentos.Any() && !orcamentos.Any(p => p.data_orcamento >= DataInicial))
            {
                var dataMaxima = orcamentos.Max(p => p.data_orcamento).Value;
                DataInicial = new DateTime(dataMaxima.Year, dataMaxima.Month, 1);
            }

            // A DataFinal already set by an earlier instance is kept; only the unset MinValue
            // falls back to today.
            DataFinal = DataFinal == DateTime.MinValue ? DateTime.Today : DataFinal;

            // The boxes are filled in short-date format, which TryParse in the confirm handler
            // reads back.
            dataInicialTextBox.Text = DataInicial.ToShortDateString();
            dataFinalTextBox.Text = DataFinal.ToShortDateString();

            dataInicialTextBox.Focus();
        }
        
        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }
    }
}
