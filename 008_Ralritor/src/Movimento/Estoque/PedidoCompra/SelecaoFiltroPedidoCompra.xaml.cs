/*
 * Acts as a filter window for purchase orders, keeping its date range, supplier code and status in
 * static fields so the values survive between openings and across instances. The bound properties
 * wrap those fields and raise PropertyChanged, and Filtro turns the current values into a
 * predicate for the results list. Confirming validates the date boxes, sets SelecionadoComSucesso,
 * raises SelecaoSucesso and hides the window, while cancelling only hides it. Clearing the filters
 * rebuilds the defaults from the stored orders and their suppliers.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Estoque.PedidoCompra
{
    /// <summary>
    /// Lógica interna para SelecaoFiltroPedidoCompra.xaml
    /// </summary>
    public partial class SelecaoFiltroPedidoCompra : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        #region Propriedades Estáticas

        /// <summary>
        /// Static, so every instance of the window reads and writes the same filter state; the
        /// bound properties below are thin wrappers over these fields.
        /// </summary>
        public static DateTime DataInicialAtual, DataFinalAtual;
        public static short FornecedorAtual;
        public static String StatusPedidoCompraAtual;

        #endregion

        #region INotifyPropertyChanged

        public new event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Propriedades de Ligação

        public DateTime DataInicial
        {
            set
            {
                DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
            get => DataInicialAtual;
        }

        public DateTime DataFinal
        {
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
            get => DataFinalAtual;
        }

        public short CodigoFornecedor
        {
            set
            {
                FornecedorAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoFornecedor"));
            }
            get => FornecedorAtual;
        }

        public String StatusPedidoCompra
        {
            set
            {
                StatusPedidoCompraAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("StatusPedidoCompra"));
            }
            get => StatusPedidoCompraAtual;
        }

        #endregion

        /// <summary>
        /// Propriedade para ligação com a tabela que vai ser mostrada pelo componente
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            { 
                // A supplier code of 0 and a status of "T" act as wildcards, and the date test is
                // inclusive at both ends. Each item is read as a ralritor_pedido_compra.
                return p => (CodigoFornecedor == 0 || (p as ralritor_pedido_compra).codi_relacionamento == CodigoFornecedor)
                            &&
                            (StatusPedidoCompra == "T" || (p as ralritor_pedido_compra).situ_pedido_compra == StatusPedidoCompra)
                            &&
                            (p as ralritor_pedido_compra).data_pedido_compra >= DataInicial && (p as ralritor_pedido_compra).data_pedido_compra <= DataFinal; 
            }
        }

        public SelecaoFiltroPedidoCompra()
        {
            System.Windows.Input.Mouse.OverrideCursor = null;
            // DataContext is set before InitializeComponent so the XAML bindings resolve against
            // these properties as they are created.
            DataContext = this;
            InitializeComponent();
        }

        #region Eventos

        public bool SelecionadoComSucesso { get; private set; } = false;
        public event EventHandler SelecaoSucesso;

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

            // F10 arrives as Key.System, with the real key in SystemKey. The resets on the next
            // lines are overwritten by limpaFiltrosButton_Click, which recomputes both dates and
            // the supplier.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                DataInicial = DataFinal = DateTime.MinValue;
                CodigoFornecedor = 0;
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide rather than Close keeps the window reusable, and callers read
            // SelecionadoComSucesso to know the selection was cancelled.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Restores the owner's opacity only when the window actually closes.
            if(Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Parses straight into the static fields through out, which skips the property
            // setters, so no PropertyChanged is raised for the dates here.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Atencao);
                dataInicialTextBox.Focus();
                return;
            }

            if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.Atencao);
                dataFinalTextBox.Focus();
                return;
            }
            else if(DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Atencao);
                dataFinalTextBox.Focus();
                return;
            }
            SelecionadoComSucesso = true;
            // Raised with a null sender and null args, so subscribers read the filter through this
            // window or the static fields.
            SelecaoSucesso(null, null);
            Hide();
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // Orders are limited to the logged-in company only when stock is separated by company.
            var data = from p in (new RalritorEntidades(Titanium.Login.ConexaoStringRalritor)).ralritor_pedido_compra
                       where !Titanium.Login.SeparaEstoquePorEmpresa || p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa
                       select p;
            DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DataFinal = DateTime.Today;
            // The default range runs from the first of the current month to today. If orders exist
            // but none is dated on or after the 1st, the start moves back to the earliest order,
            // so orders only from earlier months widen the start to the oldest one.
            if (data.Any() && !data.Any(p => p.data_pedido_compra >= DataInicial))
                DataInicial = data.Min(p => p.data_pedido_compra).Value;
            // The end becomes the latest order dated after today, or today when there is none.
            DataFinal = data.Where(p => p.data_pedido_compra > DataFinal).Max(p => p.data_pedido_compra) ?? DateTime.Today;
            dataInicialTextBox.Text = DataInicial.ToShortDateString();
            dataFinalTextBox.Text = DataFinal.ToShortDateString();
            var fornecedores = (from p in data select p.geral_relacionamento).Distinct().ToList();
            var itens = new List<ItemCaixaCombinacao>();
            foreach (var fornecedor in fornecedores)
            {
                itens.Add(new ItemCaixaCombinacao
                {
                    chaveNumerica = fornecedor.codi_relacionamento,
                    texto = fornecedor.nome_razao_social
                });
            }
            // The item with key 0 at the top maps to the supplier wildcard in Filtro.
            itens.Insert(0, new ItemCaixaCombinacao()
            {
                chaveNumerica = 0,
                texto = "TODOS"
            });
            fornecedorComboBox.ItemsSource = itens;
            CodigoFornecedor = 0;
            dataInicialTextBox.Focus();
        }

        #endregion

        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Assigned to the field directly, so the status starts as the "T" wildcard on every
            // load without notifying the bindings.
            StatusPedidoCompraAtual = "T";
            // Loads relationships whose type contains "F", and limpaFiltrosButton_Click later
            // replaces this list with only the suppliers that have orders.
            fornecedorComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F"), "TODOS").ListaItens;
            fornecedorComboBox.SelectedValue = CodigoFornecedor;
        }
    }
}
