/*
 * Lets the user pick an inclusive date range that filters sales-by-payment-method records. The
 * start and end dates live in static fields, so the last range is kept for every instance of the
 * window. Confirming parses both text boxes into those fields, checks them, sets
 * SelecionadoComSucesso, raises SelecaoSucesso and hides the window instead of closing it.
 * Clearing the filters loads the earliest and latest dates stored in the table.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using static Titanium.Login;
using Titanium;
using Titanium.Controles;
using System.Windows.Input;

namespace Ralritor.Movimento.SpedFiscal.VendasMeioPagamento
{
    /// <summary>
    /// Lógica interna para SelecaoFiltroVendasMeioPagamento.xaml
    /// </summary>
    public partial class SelecaoFiltroVendasMeioPagamento : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Static and shared by all windows. confirmarButton_Click writes these directly as out
        /// parameters, which raises no property notification.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;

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

        public RalritorEntidades Contexto;

        /// <summary>
        /// Filtro criado dinamicamente pelo usuario
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                // Both ends are inclusive. A record with a null date never matches, because a
                // lifted comparison with null is false.
                return p => (p as fiscal_venda_meio_pagamento).data_movimento >= DataInicial &&
                            (p as fiscal_venda_meio_pagamento).data_movimento <= DataFinal;
            }
        }

        public SelecaoFiltroVendasMeioPagamento()
        {
            // Clears any application-wide cursor override so that this window shows the normal
            // cursor.
            Mouse.OverrideCursor = null;

            // Set before InitializeComponent so that the XAML bindings to DataInicial and
            // DataFinal resolve against this window.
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

            // WPF reports F10 as Key.System with the real key in SystemKey. The dates are reset
            // first, and then the table bounds are reloaded.
            if ((e.Key == Key.System) && (e.SystemKey == Key.F10))
            {
                DataInicial = DataFinal = DateTime.MinValue;
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;

            // Hide keeps the instance alive so the caller can still read SelecionadoComSucesso and
            // reuse the window.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            // Restores full opacity on the owner when this window closes.
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // When parsing fails, TryParse still overwrites the static field with
            // DateTime.MinValue.
            if (!DateTime.TryParse(this.dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Critica);
                this.dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(this.dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.Critica);
                this.dataFinalTextBox.Focus();
            }
            else if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Critica);
                this.dataFinalTextBox.Focus();
            }
            else
            {
                SelecionadoComSucesso = true;

                // Subscribers run while the window is still visible, before Hide.
                SelecaoSucesso(null, null);

                Hide();
            }
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // Uses its own short-lived context, read without tracking and disposed at the end of
            // the block.
            using (var contexto = new RalritorEntidades(ConexaoStringRalritor))
            {
                var fiscal = contexto.fiscal_venda_meio_pagamento.AsNoTracking();
                // Min and Max return null on an empty table, so the range falls back to MinValue
                // through today.
                DataInicial = fiscal.Min(p => p.data_movimento) ?? DateTime.MinValue;
                DataFinal = fiscal.Max(p => p.data_movimento) ?? DateTime.Today;
            }
            this.dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            this.dataInicialTextBox.Focus();
        }

        public bool SelecionadoComSucesso { get; private set; }
        public event EventHandler SelecaoSucesso;
    }
}
