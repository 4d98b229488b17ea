/*
 * Collects filter criteria for product-entry records (date range, supplier code, counter/deposit
 * stock choice) in a popup window and exposes them as a predicate through Filtro. The criteria
 * live in static fields, so every instance shares them and they keep their values after the window
 * is hidden; the instance properties wrap those fields and raise PropertyChanged for bindings. On
 * load, the window fills the supplier list from existing entries and sets the stock choice from a
 * company parameter. Confirming parses and checks the dates, raises SelecaoSucesso and hides the
 * window, while cancelling only hides it.
 */
using Ralritor.Utilitarios;
using System;
using System.Linq;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Ralritor.Movimento.Estoque.EntradaProduto
{
    public partial class SelecaoFiltroEntradaProduto : System.ComponentModel.INotifyPropertyChanged, IPesquisaComposta
    {
        public RalritorEntidades Contexto;

        /// <summary>
        /// Static, so a later instance starts from the criteria chosen in an earlier one.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short FornecedorAtual;
        public static string EstoqueBalcaoDepositoAtual;

        public DateTime DataInicial
        {
            get => DataInicialAtual;
            set
            {
                DataInicialAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(DataInicial)));
            }
        }

        public DateTime DataFinal
        {
            get => DataFinalAtual;
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(DataFinal)));
            }
        }

        public short CodigoFornecedor
        {
            get => FornecedorAtual;
            set
            {
                FornecedorAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(CodigoFornecedor)));
            }
        }

        public string EstoqueBalcaoDeposito
        {
            get => EstoqueBalcaoDepositoAtual;
            set
            {
                EstoqueBalcaoDepositoAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(EstoqueBalcaoDeposito)));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each test casts the item to ralritor_entrada_produto. Any other item type gives null from
        /// the cast and throws on member access. A supplier code of 0 or a stock value of "T"
        /// disables that condition. The date range includes both ends.
        /// </summary>
        public System.Func<object, bool> Filtro => (p =>
            (CodigoFornecedor == 0 || (p as ralritor_entrada_produto).codi_relacionamento == CodigoFornecedor) &&
             (EstoqueBalcaoDeposito == "T" || (p as ralritor_entrada_produto).esto_balcao_deposito == EstoqueBalcaoDeposito) &&
            ((p as ralritor_entrada_produto).data_entrada >= DataInicial && (p as ralritor_entrada_produto).data_entrada <= DataFinal));

        /// <summary>
        /// Set false on cancel and true only after all date checks pass in confirmarButton_Click.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// DataContext is set to this instance, so the XAML bindings read and write the properties
        /// above.
        /// </summary>
        public SelecaoFiltroEntradaProduto(RalritorEntidades contexto)
        {
            Contexto = contexto;

            // Clears any cursor override, such as a busy cursor, left by the code that opened the
            // window.
            System.Windows.Input.Mouse.OverrideCursor = null;

            DataContext = this;

            InitializeComponent();
        }

        /// <summary>
        /// Escape and F9 call the same handlers as the buttons with null arguments; marking the key
        /// handled stops it from reaching other controls.
        /// </summary>
        private void PopupPesquisaComposta_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {

            if (e.Key == System.Windows.Input.Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == System.Windows.Input.Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }

        }

        /// <summary>
        /// Hide keeps the instance and its state, so the same window can be shown again.
        /// </summary>
        private void cancelarButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;

            Hide();
        }

        /// <summary>
        /// Brings the owner back to full opacity when the window really closes.
        /// </summary>
        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;

        }

        private void confirmarButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // TryParse writes straight into the static field, so no PropertyChanged is raised, and
            // a failed parse leaves DateTime.MinValue there.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Alerta);
                dataInicialTextBox.Focus();
                return;
            }

            if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.Alerta);
                dataFinalTextBox.Focus();
                return;
            }

            // Equal dates pass this check, so a one-day range is accepted.
            if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Alerta);
                dataFinalTextBox.Focus();
                return;
            }

            SelecionadoComSucesso = true;
            // Raised with null sender and arguments, after SelecionadoComSucesso is set, so
            // handlers can already see the success flag.
            SelecaoSucesso(null, null);
            Hide();
        }

        private void Window_Activated(object sender, System.EventArgs e)
        {
            dataInicialTextBox.Focus();
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // With the parameter at "S", the picker is shown and starts at "T", which Filtro
            // treats as no stock condition; otherwise it is hidden and the value is fixed at "B".
            // Both write the field directly, without PropertyChanged.
            if (GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_UTILIZA_ESTOQUE_DEPOSITO_SN) == "S")
            {
                balcaoDepositoStackPanel.Visibility = System.Windows.Visibility.Visible;
                balcaoDepositoComboBox.ItemsSource = new EstoqueBalcaoDepositoItem("TODOS").ListaItens;
                EstoqueBalcaoDepositoAtual = "T";
            }
            else
            {
                balcaoDepositoStackPanel.Visibility = System.Windows.Visibility.Collapsed;
                EstoqueBalcaoDepositoAtual = "B";
            }

            // When SeparaEstoquePorEmpresa is false, entries from every company are loaded, but
            // the supplier list below keeps only entries of the current company that have a linked
            // relationship, one code each.
            var lista = Contexto.ralritor_entrada_produto.AsNoTracking().Where(p => SeparaEstoquePorEmpresa == false || p.codi_empresa == EmpresaRegistrada.codi_empresa).ToList();
            var listaFornecedor = lista.Where(p => p.codi_empresa == EmpresaRegistrada.codi_empresa && p.codi_empresa != null && p.geral_relacionamento != null).Select(p => p.codi_relacionamento).Distinct();

            var listaFornecedorFinal = new System.Collections.Generic.List<ItemCaixaCombinacao>();

            foreach (var codigoFornecedor in listaFornecedor)
            {
                // Runs one lookup per distinct supplier code to get its display name.
                var forncedor = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == codigoFornecedor.Value);
                listaFornecedorFinal.Add(new ItemCaixaCombinacao { chaveNumerica = codigoFornecedor.Value, texto = forncedor.nome_razao_social });
            }

            // Key 0 is the value Filtro reads as no supplier condition, so this first item selects
            // all suppliers.
            listaFornecedorFinal.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            fornecedorComboBox.ItemsSource = listaFornecedorFinal;

            // Reselects the supplier kept in the static field; 0 selects the first item.
            fornecedorComboBox.SelectedValue = CodigoFornecedor;
        }
    }
}
