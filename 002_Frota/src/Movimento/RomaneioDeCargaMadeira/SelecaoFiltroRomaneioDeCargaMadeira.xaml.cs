/*
 * A popup that filters wood load manifests by a date range and a customer code. It keeps these
 * values in static fields, so they are shared by all instances and outlast the window. It exposes
 * them through notifying properties bound via DataContext. The Filtro predicate that the caller
 * applies to frota_romaneio_carga_madeira objects is built from them. Opening the popup resets the
 * filters; confirming checks the two date boxes, stores them, raises SelecaoSucesso and hides the
 * window; cancelling hides it with SelecionadoComSucesso false. The reset queries the database to
 * choose a default start month and to list only customers that have manifests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.RomaneioDeCargaMadeira
{
    /// <summary>
    ///     Interaction logic for SelecaoFiltroRomaneioDeCargaMadeira
    /// </summary>
    public partial class SelecaoFiltroRomaneioDeCargaMadeira : INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// These are static, so a new instance of the popup shows and filters with the last values
        /// set by any instance.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static Int16 ClienteAtual;

        public SelecaoFiltroRomaneioDeCargaMadeira()
        {
            // DataContext is set before InitializeComponent so the XAML bindings resolve against
            // this instance.
            DataContext = this;
            InitializeComponent();

            // The reset runs after InitializeComponent because it uses the named controls
            // turnoComboBox and dataInicialTextBox, which exist only from that point.
            limpaFiltrosButton_Click(null, null);
        }

        public DateTime DataInicial
        {
            get => DataInicialAtual;
            set
            {
                DataInicialAtual = value;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal
        {
            get => DataFinalAtual;
            set
            {
                DataFinalAtual = value;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public Int16 CodigoCliente
        {
            get => ClienteAtual;
            set
            {
                ClienteAtual = value;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs("CodigoCliente"));
            }
        }

        #region IPesquisaComposta Members

        public event PropertyChangedEventHandler PropertyChanged;

        public Func<Object, Boolean> Filtro
        {
            get
            {
                return p =>
                {
                    // The lambda reads the properties each time it is called, so later changes to
                    // the filters apply to a delegate obtained earlier. A customer code of 0 skips
                    // the customer test. Because the date is nullable, both lifted comparisons are
                    // false for a null date, so manifests without a date never pass. For example,
                    // with a range from day 1 to day 20 of a month and customer 0, a manifest
                    // dated day 5 passes.
                    return (CodigoCliente == 0 || (p as frota_romaneio_carga_madeira).frota_pedido_venda_madeira.codi_relacionamento == CodigoCliente) &&
                        ((p as frota_romaneio_carga_madeira).data_romaneio_carga_madeira >= DataInicial &&
                        (p as frota_romaneio_carga_madeira).data_romaneio_carga_madeira <= DataFinal);
                };
            }
        }

        private Boolean selecionadoComSucesso;

        public Boolean SelecionadoComSucesso
        {
            get { return selecionadoComSucesso; }
            private set { selecionadoComSucesso = value; }
        }

        public event EventHandler SelecaoSucesso;

        #endregion IPesquisaComposta Members

        /// <summary>
        /// Escape cancels and F9 confirms.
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

            // This is a separate if, not an else branch: WPF reports F10 as Key.System with the
            // real key in SystemKey, so this resets the filters.
            if ((e.Key == Key.System) && (e.SystemKey == Key.F10))
            {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Puts the owner's opacity back to 1 when the window closes.
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes straight into the static field, so PropertyChanged is not raised. A
            // failed parse leaves the field at DateTime.MinValue before the method returns.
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

            // Equal start and end dates pass; only a start later than the end is rejected.
            if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelho);
                dataFinalTextBox.Focus();
                return;
            }

            SelecionadoComSucesso = true;
            // The flag is set before the event is raised, so handlers can read
            // SelecionadoComSucesso and Filtro.
            SelecaoSucesso(null, null);
            Hide();
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            var Contxt = new FrotaEntidades(Login.ConexaoStringFrota);

            var lstRomaneioCargaMadeira = Contxt.frota_romaneio_carga_madeira;

            // The default start is the first day of the current month.
            DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

            // If manifests exist but none is on or after that start, the start moves to day 1 of
            // the month of the latest manifest date. If the latest manifest was three months ago,
            // the range runs from the first of that month to today.
            if (Contxt.frota_romaneio_carga_madeira.Any() && !Contxt.frota_romaneio_carga_madeira.Any(p => p.data_romaneio_carga_madeira >= DataInicial))
            {
                var maiorData = Contxt.frota_romaneio_carga_madeira.Max(p => p.data_romaneio_carga_madeira).Value;
                DataInicial = new DateTime(maiorData.Year, maiorData.Month, 1);
            }

            DataFinal = DateTime.Today;

            var lstClientes = new RelacionamentosItem().ListaItens;
            var lstItensturnoComboBox = new List<ItemCaixaCombinacao>();

            foreach (var item in lstClientes)
            {
                // Each customer runs its own Any query against the database. Only customers whose
                // sales orders appear on some manifest are kept.
                if (lstRomaneioCargaMadeira.Any(p => p.frota_pedido_venda_madeira.codi_relacionamento == item.chaveNumerica))
                    lstItensturnoComboBox.Add(item);
            }
            lstItensturnoComboBox.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            turnoComboBox.ItemsSource = lstItensturnoComboBox;
            turnoComboBox.SelectedIndex = 0;

            dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }
    }
}
