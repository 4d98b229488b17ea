/*
 * A WPF popup that collects filter values for `dalvatec_romaneio_carga_atacado` records and turns
 * them into a predicate. The date range, stock-yard code and client code are kept in static
 * fields, so every instance shares them and they survive the window being hidden and shown again.
 * Confirming checks the typed dates, stores them, sets `SelecionadoComSucesso`, raises
 * `SelecaoSucesso` and hides the window; callers then apply `Filtro`. Clearing reloads both combo
 * boxes from the database, and the keyboard handler sends Escape, F9 and Alt+F10 to the cancel,
 * confirm and clear handlers.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

#endregion

namespace Dalvatec.Movimento.RomaneioDeCargaAtacado
{
    public partial class SelecaoFiltroRomaneioDeCargaAtacado : INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static state read and written by the instance properties below, so a new instance starts
        /// with the last values chosen.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short PatioEstoqueAtual;
        public static short ClienteAtual;

        public SelecaoFiltroRomaneioDeCargaAtacado()
        {
            // The DataContext is set before the XAML loads, so the XAML bindings resolve against
            // this instance's properties.
            DataContext = this;
            InitializeComponent();
        }

        public DateTime DataInicial
        {
            get => DataInicialAtual;
            set
            {
                DataInicialAtual = value;
                // The event name must match the property name exactly, or bound controls will not
                // refresh.
                this.PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal
        {
            get => DataFinalAtual;

            set
            {
                DataFinalAtual = value;
                this.PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public short CodigoPatioEstoque
        {
            get => PatioEstoqueAtual;
            set
            {
                PatioEstoqueAtual = value;
                this.PropertyChanged(this, new PropertyChangedEventArgs("CodigoPatioEstoque"));
            }
        }

        public short CodigoCliente
        {
            get => ClienteAtual;
            set
            {
                ClienteAtual = value;
                this.PropertyChanged(this, new PropertyChangedEventArgs("CodigoCliente"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The lambda reads the properties each time it runs, not when it is obtained. A code of 0
        /// matches any value, and both date ends are inclusive. Example: yard 3, client 0, dates
        /// 1st to 31st; a record from yard 3 dated the 15th passes whatever its client.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                return p =>
                       (CodigoPatioEstoque == 0 || (p as dalvatec_romaneio_carga_atacado).codi_patio_estoque_madeira_serrada == CodigoPatioEstoque)
                       &&
                       (CodigoCliente == 0 || (p as dalvatec_romaneio_carga_atacado).dalvatec_pedido_venda_atacado.codi_relacionamento == CodigoCliente)
                       &&
                       (p as dalvatec_romaneio_carga_atacado).data_romaneio_carga_atacado >= this.DataInicial
                       && (p as dalvatec_romaneio_carga_atacado).data_romaneio_carga_atacado
                       <= this.DataFinal;
            }
        }

        /// <summary>
        /// True only after a confirm that passes every check, and false after a cancel. Callers
        /// read it once the window is hidden.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; }

        #region Implementation of IPesquisaComposta

        /// <summary>
        /// Raised only by a successful confirm, with a null sender and null arguments.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        #endregion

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

            // This is a separate `if`, not part of the chain above. Alt combinations arrive as
            // `Key.System`, with the real key in `SystemKey`.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;

            // The window is hidden rather than closed, so the same instance can be shown again.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            // Restores the owner window to full opacity when this window closes.
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The dates are parsed into locals and copied to the static fields, skipping
            // PropertyChanged, only once all checks pass. The final date is only parsed once
            // the initial one succeeds.
            DateTime dataInicialDigitada, dataFinalDigitada;
            if (!DateTime.TryParse(this.dataInicialTextBox.Text, out dataInicialDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.", CorFundo.Vermelha);
                this.dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(this.dataFinalTextBox.Text, out dataFinalDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.", CorFundo.Vermelha);
                this.dataFinalTextBox.Focus();
            }
            else if (dataInicialDigitada > dataFinalDigitada)
            {
                // Equal dates are accepted, because only an initial date strictly later than the
                // final one is rejected.
                MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelha);
                this.dataFinalTextBox.Focus();
            }
            else
            {
                // Only the dates are stored here. The yard and client codes keep whatever their
                // setters last stored.
                DataInicialAtual = dataInicialDigitada;
                DataFinalAtual = dataFinalDigitada;
                SelecionadoComSucesso = true;
                // Handlers run before `Hide`, while the window is still visible.
                this.SelecaoSucesso(null, null);
                Hide();
            }
        }

        private void limpaFiltrosButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            using (var db = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                PatioEstoqueMadeiraSerradaItem _patioEstoqueMadeiraSerradaItem =
                    new PatioEstoqueMadeiraSerradaItem();
                var lista =
                    _patioEstoqueMadeiraSerradaItem.ListaItens;
                var novaLista = new List<ItemCaixaCombinacao>();
                foreach (var item in lista)
                {
                    // This runs one database query for each candidate yard.
                    if (db.dalvatec_romaneio_carga_atacado.Any(p => p.codi_patio_estoque_madeira_serrada == item.chaveNumerica))
                        novaLista.Add(item);
                }

                novaLista.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                this.serrariaComboBox.ItemsSource = novaLista;
                this.serrariaComboBox.SelectedIndex = 0;

                RelacionamentosItem relacionamentosItem =
                    new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "");
                var listaClientes = relacionamentosItem.ListaItens;
                var novaListaClientes = new List<ItemCaixaCombinacao>();
                foreach (var item in listaClientes)
                {
                    if (db.dalvatec_romaneio_carga_atacado.Any(p => p.dalvatec_pedido_venda_atacado.codi_relacionamento == item.chaveNumerica))
                        novaListaClientes.Add(item);
                }

                novaListaClientes.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                // The client list is bound to `turnoComboBox`.
                this.turnoComboBox.ItemsSource = novaListaClientes;
                this.turnoComboBox.SelectedIndex = 0;
            }

            // The date boxes are not reset here, so the current range stays in place.
            this.dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Each time the window is activated, focus returns to the initial-date box.
            this.dataInicialTextBox.Focus();
        }
    }
}
