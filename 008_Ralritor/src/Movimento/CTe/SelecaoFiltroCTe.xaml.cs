/*
 * Collects a date range for CT-e lists and exposes Filtro, a predicate over fiscal_cte that the
 * searching code applies. Both dates live in static fields, so every instance shares and keeps the
 * last range set. Confirming validates the two typed dates, sets SelecionadoComSucesso, raises
 * SelecaoSucesso and hides the window rather than closing it, so the same instance can be shown
 * again.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.CTe
{
    /// <summary>
    /// Lógica interna para SelecaoFiltroCTe.xaml
    /// </summary>
    public partial class SelecaoFiltroCTe : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Before any confirmation both dates are DateTime.MinValue, so Filtro would match only
        /// items dated on that first day.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;

        public DateTime DataInicial
        {
            get
            {
                return DataInicialAtual;
            }
            set
            {
                DataInicialAtual = value;
                // Raising the change lets bound controls refresh when the range is set through
                // these properties.
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(DataInicial)));
            }
        }
        public DateTime DataFinal
        {
            get
            {
                return DataFinalAtual;
            }
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(DataFinal)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public RalritorEntidades Contexto;

        /// <summary>
        /// The delegate reads the static dates on each call, so a later confirmation changes the
        /// results of a delegate already handed out; a start date typed with a time of day keeps
        /// that time as the lower bound.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                // DataInicial is inclusive and DataFinal covers its whole day, up to the next
                // midnight. Items not of the logged-in company are excluded.
                return delegate (object p) { return (p as fiscal_cte).codi_empresa == Login.EmpresaRegistrada.codi_empresa && (p as fiscal_cte).ide_dEmi >= DataInicial && (p as fiscal_cte).ide_dEmi < DataFinal.Date.AddDays(1); };
            }
        }

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroCTe()
        {
            // Clears any override cursor so the normal pointer shows while this window is used.
            Mouse.OverrideCursor = null;

            // DataContext is set before InitializeComponent so bindings resolve against this
            // instance as the XAML loads.
            DataContext = this;
            InitializeComponent();
        }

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
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            // Hide keeps the instance alive, so the stored dates and flag stay readable
            // afterwards.
            SelecionadoComSucesso = false;
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            // Owner opacity is restored only when the window truly closes; Hide does not raise
            // Closing.
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes straight to the static fields, bypassing the setters and raising no
            // PropertyChanged; a failed parse leaves the field at DateTime.MinValue, replacing the
            // earlier date. Parsing follows the current culture's date format.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.Vermelho);
                dataFinalTextBox.Focus();
                return;
            }

            // Equal dates pass, and Filtro then covers that whole day.
            if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelho);
                dataFinalTextBox.Focus();
                return;
            }

            SelecionadoComSucesso = true;
            // Listeners get a null sender and null arguments, so they must read the result from
            // the instance they hold.
            SelecaoSucesso.Invoke(null, null);
            Hide();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Focus returns to the start date each time the window is activated, including after
            // it is shown again.
            dataInicialTextBox.Focus();
        }
    }
}
