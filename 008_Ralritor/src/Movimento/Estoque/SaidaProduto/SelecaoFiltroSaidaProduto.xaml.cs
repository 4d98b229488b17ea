/*
 * Lets the user filter stock-output records by date range, client and a balcão/depósito option,
 * and exposes the result as the predicate in Filtro. Every chosen value lives in a static field,
 * so all instances share it and the last choice survives from one opening of the dialog to the
 * next. Confirming parses the two date boxes straight into those static fields, raises
 * SelecaoSucesso and hides the window instead of closing it. Window_Loaded fills both combo boxes,
 * taking the client list from output records of the registered company.
 */
using Ralritor.Utilitarios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.Estoque.SaidaProduto
{
    /// <summary>
    /// Interação lógica para SelecaoFiltroSaidaProduto.xam
    /// </summary>
    public partial class SelecaoFiltroSaidaProduto : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        #region Propriedades
        /// <summary>
        /// Used only in Window_Loaded to build the client list.
        /// </summary>
        public RalritorEntidades Contexto;

        /// <summary>
        /// Static backing for DataInicial and DataFinal, written both by the property setters and
        /// directly by confirmarButton_Click.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;

        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public static short DestinatarioAtual { get; set; }
        public short CodigoCliente
        {
            get { return DestinatarioAtual; }
            set
            {
                DestinatarioAtual = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CodigoCliente"));
            }
        }

        /// <summary>
        /// The value "T" disables this filter in Filtro; any other value must equal the record's
        /// esto_balcao_deposito.
        /// </summary>
        public static string EstoqueBalcaoDepositoAtual;
        public string EstoqueBalcaoDeposito
        {
            get { return EstoqueBalcaoDepositoAtual; }
            set
            {
                EstoqueBalcaoDepositoAtual = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("EstoqueBalcaoDeposito"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        /// <summary>
        /// Items are cast to ralritor_saida_produto, so the collection being filtered must hold only
        /// that type. Both date bounds are inclusive.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                return x =>
                {
                    // With DestinatarioAtual at 0 this check is skipped; with 15, only records
                    // whose codi_relacionamento is 15 go on to the next tests.
                    if (DestinatarioAtual != 0 && (x as ralritor_saida_produto).codi_relacionamento != CodigoCliente)
                        return false;

                    if (EstoqueBalcaoDeposito != "T" && (x as ralritor_saida_produto).esto_balcao_deposito != EstoqueBalcaoDeposito)
                        return false;

                    // If DataFinal has no time part, a data_saida later than midnight of that day
                    // fails the upper bound.
                    var DataProduto = (x as ralritor_saida_produto).data_saida;
                    if (DataProduto >= DataInicial && DataProduto <= DataFinal)
                        return true;

                    return false;
                };
            }
        }

        private bool _selecionadoComSucesso;
        public bool SelecionadoComSucesso
        {
            get { return _selecionadoComSucesso; }
            private set { _selecionadoComSucesso = value; }
        }

        public event EventHandler SelecaoSucesso;
        #region Construtor

        public SelecaoFiltroSaidaProduto(RalritorEntidades contexto)
        {
            Contexto = contexto;
            // Clears any busy cursor the caller set, so the dialog shows the normal pointer.
            Mouse.OverrideCursor = null;

            // Set before InitializeComponent so XAML bindings resolve against this window as soon
            // as they are created.
            DataContext = this;
            InitializeComponent();
        }
        #endregion

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // The button handlers ignore sender and args, so passing nulls is enough.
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
            // Hide keeps the instance and its values for reuse; PesquisaComposta_OnClosing runs
            // only on a real close.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes into the static field even on failure, leaving DateTime.MinValue
            // there, and no PropertyChanged is raised for either date.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data Inicial informada é inválida", CorFundo.Alerta);
                dataInicialTextBox.Focus();
            }
            else if(!DateTime.TryParse(dataFinalTextBox.Text, out  DataFinalAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data Final informada é inválida", CorFundo.Alerta);
                dataFinalTextBox.Focus();
            }
            else
            {
                SelecionadoComSucesso = true;
                // Raised before Hide, so subscribers run while the window is still visible.
                SelecaoSucesso?.Invoke(null, null);
                Hide();
            }
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Activated fires on every reactivation, so focus returns to the first date box each
            // time.
            dataInicialTextBox.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            balcaoDepositoComboBox.ItemsSource = new EstoqueBalcaoDepositoItem("TODOS").ListaItens;
            balcaoDepositoComboBox.SelectedIndex = 0;

            // When SeparaEstoquePorEmpresa is false this takes every company's records.
            IQueryable<ralritor_saida_produto> empresa = Contexto.ralritor_saida_produto.Where(p => !Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
            // The next Where still limits clients to the registered company, and Distinct removes
            // clients with several outputs.
            var listaCliente = empresa.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.geral_relacionamento != null).Select(q => q.geral_relacionamento).Distinct();
            List<ItemCaixaCombinacao> listaCombobox = new List<ItemCaixaCombinacao>();

            foreach (geral_relacionamento cliente in listaCliente)
            {
                listaCombobox.Add(new ItemCaixaCombinacao { chaveNumerica = cliente.codi_relacionamento, texto = cliente.nome_razao_social });
            }
            listaCombobox.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            clienteComboBox.ItemsSource = listaCombobox;
            // Preselects the client kept in the static field from an earlier use.
            clienteComboBox.SelectedValue = CodigoCliente;
        }
    }
}
