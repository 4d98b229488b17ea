/*
 * A WPF dialog lets the user pick an opening-date range for tables and tabs and exposes it as a
 * filter predicate over gourmet_mesa_controle. The range lives in static fields, so it carries
 * over to every later instance. Confirming parses the two text boxes into those fields, raises
 * SelecaoSucesso and hides the window, while clearing resets the range from the data in the
 * gourmet database.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Gourmet;
using Ralritor;
using Titanium;
using Titanium.Controles;
using System.ComponentModel;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.GourmetMesaComanda
{
    /// <summary>
    ///     Interação lógica para SelecaoFiltroConsumoMesaComanda.xaml
    /// </summary>
    public partial class SelecaoFiltroConsumoMesaComanda : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Shared by all instances. confirmarButton_Click writes them directly through TryParse,
        /// which bypasses the property setters and so raises no PropertyChanged.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// DataContext is set before InitializeComponent, and the range is reset after it, because
        /// the setters invoke PropertyChanged directly and depend on the bindings having
        /// subscribed.
        /// </summary>
        public SelecaoFiltroConsumoMesaComanda()
        {
            Mouse.OverrideCursor = null;
            DataContext = this;
            InitializeComponent();
            limpaFiltrosButton_Click(null, null);
        }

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

        public Func<object, bool> Filtro
        {
            get
            {
                // Both ends are inclusive and compared as full date-times; a date-only DataFinal
                // (midnight) covers the whole of that day.
                return p =>
                       (p as gourmet_mesa_controle).data_abertura >= DataInicial
                       && (p as gourmet_mesa_controle).data_abertura <= (DataFinal.TimeOfDay == TimeSpan.Zero ? DataFinal.AddDays(1).AddTicks(-1) : DataFinal);
            }
        }

        private bool selecionadoComSucesso;

        public bool SelecionadoComSucesso
        {
            get { return selecionadoComSucesso; }
            private set { selecionadoComSucesso = value; }
        }

        public event EventHandler SelecaoSucesso;
       
        /// <summary>
        /// Escape cancels, F9 confirms, and F10, which WPF reports as a system key, resets the
        /// range.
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
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // The window is hidden rather than closed, so this instance stays available.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // A failed parse leaves the static field at DateTime.MinValue, since TryParse assigns
            // its out argument even on failure, and the window stays open.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe("Data Inicial informada é inválida");
                dataInicialTextBox.Focus();
            }

            else if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe("Data Final informada é inválida");
                dataFinalTextBox.Focus();
            }

            else
            {
                SelecionadoComSucesso = true;
                // Raised with a null sender and null arguments before the window hides.
                SelecaoSucesso(null, null);
                Hide();
            }
        }

        /// <summary>
        /// Starts the range on the 1st of the current month. If no table opened on or after that
        /// day, it moves to the 1st of the month of the latest opening instead; for example, a
        /// latest opening on the 20th of an earlier month gives the 1st of that month. The end is
        /// today, which the filter stretches to the end of the day.
        /// </summary>
        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            var gourmetMesaTabela = new GourmetEntidades(Login.ConexaoStringGourmet).gourmet_mesa_controle;

            DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

            if (gourmetMesaTabela.Any())
            {
                if (!gourmetMesaTabela.Any(p => p.data_abertura >= DataInicial))
                {
                    var dataUltimaDev = gourmetMesaTabela.Max(p => p.data_abertura).Value;
                    DataInicial = new DateTime(dataUltimaDev.Year, dataUltimaDev.Month, 1);
                }
            }
            DataFinal = DateTime.Today;
            dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }
    }
}
