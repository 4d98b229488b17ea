/*
 * Collects the date range, client, salesperson and payment-method filters for budget searches and
 * exposes them as a predicate through Filtro. The values live in static fields, so a new window
 * reopens with the dates of the previous search. The properties only wrap those statics and raise
 * PropertyChanged for the bindings. Confirming validates the inputs, sets SelecionadoComSucesso,
 * raises SelecaoSucesso and hides the window, while cancelling clears the flag and hides it.
 * Neither path closes the window, so the caller can show the same instance again.
 */
using Cash;
using Cash.Utilitarios;
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ralritor.Movimento.Orcamento.Relatorios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using ComboBox = Titanium.Controles.ComboBox;
using Expression = System.Linq.Expressions.Expression;
using FuncionariosItem = Titanium.Utilitarios.FuncionariosItem;
using Mouse = System.Windows.Input.Mouse;

namespace Ralritor.Movimento.Orcamento
{
    /// <summary>
    /// Lógica interna para SelecaoFiltroOrcamento.xaml
    /// </summary>
    public partial class SelecaoFiltroOrcamento : Window, INotifyPropertyChanged, Titanium.Controles.IPesquisaComposta
    {
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        //STATICS E EVENTOS

        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// This is static, unlike the property that wraps it: every instance shares it, and it
        /// holds the default DateTime until something assigns it.
        /// </summary>
        public static DateTime DataInicialAtual;

        public static DateTime DataFinalAtual;

        /// <summary>
        /// A code of 0 means no filter for that field in Filtro; each combo box gets a first entry
        /// built with 0 for that purpose.
        /// </summary>
        public static short ClienteAtual;

        public static short VendedorAtual;

        public static short FormaPagamentoAtual;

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

        public short CodigoCliente
        {
            get { return ClienteAtual; }
            set
            {
                ClienteAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoCliente"));
            }
        }

        public short CodigoVendedor
        {
            get { return VendedorAtual; }
            set
            {
                VendedorAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoVendedor"));
            }
        }

        public short CodigoFormaPagamento
        {
            get { return FormaPagamentoAtual; }
            set
            {
                FormaPagamentoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoFormaPagamento"));
            }
        }

        /// <summary>
        /// Each read builds a new predicate that checks the current statics when it is called, so
        /// later filter changes also apply to a delegate obtained earlier. A code of 0 skips its
        /// test, and the date range is inclusive at both ends. For example, client 0, vendor 5 and
        /// dates 1 to 31 let through a budget from any client, made by vendor 5, dated within that
        /// range.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                return p => (CodigoCliente == 0 ||
                              ((p as ralritor_orcamento).codi_relacionamento_cliente == CodigoCliente)) &&
                             (CodigoVendedor == 0 ||
                              ((p as ralritor_orcamento).codi_funcionario_vendedor == CodigoVendedor)) &&
                             (CodigoFormaPagamento == 0 ||
                              ((p as ralritor_orcamento).codi_forma_pagamento == CodigoFormaPagamento)) &&
                       ((p as ralritor_orcamento).data_orcamento >= DataInicial
                        && (p as ralritor_orcamento).data_orcamento <= DataFinal);
            }
        }

        /// <summary>
        /// Only the cancel and confirm handlers set this; after the window is hidden, the caller
        /// reads it to tell a confirmed selection from a cancelled one.
        /// </summary>
        bool _selecionadoComSucesso = false;
        public bool SelecionadoComSucesso
        {
            get => _selecionadoComSucesso;
            private set => _selecionadoComSucesso = value;
        }

        public SelecaoFiltroOrcamento()
        {
            //FORÇA A VOLTA PADRÃO DO CURSOR
            Mouse.OverrideCursor = null;

            //CARREGA OBJECT ROOT DA CLASSE
            DataContext = this;
            // DataContext is set before InitializeComponent so the XAML bindings resolve against
            // this window's properties from the start.
            InitializeComponent();

            // Distinct client codes that have at least one budget in the logged-in company; the
            // client list below is limited to these.
            var ListCliente = new RalritorEntidades(Login.ConexaoStringRalritor).ralritor_orcamento.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Select(q => q.codi_relacionamento_cliente).Distinct().ToList();

            // The text boxes are filled from the shared static dates, so they show the last
            // confirmed range, or the default DateTime if none was ever set.
            dataInicialTextBox.Text = DataInicial.ToShortDateString();
            dataFinalTextBox.Text = DataFinal.ToShortDateString();

            var clientes = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C")).ListaItens;

            var listFiltradaCliente = new List<ItemCaixaCombinacao>();

            // Only relationship entries of type C whose numeric key appears among those budget
            // client codes are kept, so every listed client can match at least one budget.
            foreach (var item in clientes)
                if (ListCliente.Any(p => p == item.chaveNumerica))
                    listFiltradaCliente.Add(item);

            listFiltradaCliente.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            clienteComboBox.ItemsSource = listFiltradaCliente;
            clienteComboBox.SelectedIndex = 0;

            var listaVendedores = (new FuncionariosItem(p => p.stat_vendedor == true, "")).ListaItens;
            listaVendedores.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            vendedorComboBox.ItemsSource = listaVendedores;
            vendedorComboBox.SelectedIndex = 0;
            var listaRelacionadosCliente = new FormasPagamentoItem().ListaItens;
            listaRelacionadosCliente.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
            formaPagamentoComboBox.ItemsSource = listaRelacionadosCliente;
            formaPagamentoComboBox.SelectedIndex = 0;

            dataInicialTextBox.Focus();
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape) //ESC
            {
                e.Handled = true;
                // Escape goes to cancel and F9 to confirm; those handlers use neither argument, so
                // null is passed for both.
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9) //F9
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide, rather than Close, keeps this instance usable for the next search.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            // When the window actually closes, this restores full opacity on the owner window, if
            // there is one.
            if (Owner != null) Owner.Opacity = 1;
        }

        /// <summary>
        /// Dates are parsed straight into the static fields, which bypasses the property setters,
        /// so no PropertyChanged is raised; a failed parse leaves DateTime.MinValue in that field.
        /// The checks run in order and stop at the first failure, focusing the control at fault:
        /// initial date, final date, range order, then each combo box that has no selected value.
        /// </summary>
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            //VALIDA DATA INICIAL
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                //MENSAGEM
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, a Data Inicial informada é inválida.");

                //FORÇA FOCO
                dataInicialTextBox.Focus();
            }

            //VALIDA DATA FINAL
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                //MENSAGEM
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, a Data Final informada é inválida.");

                //FORÇA FOCO
                dataFinalTextBox.Focus();
            }
            //VALIDA DATA INICIAL > DATA FINAL
            else if (DataInicialAtual > DataFinalAtual)
            {
                //MENSAGEM
                MensagemAlerta.Exibe(
                        $"{Login.UsuarioRegistrado.nome_usuario}, a Data Final deve ser MAIOR que a DATA INICIAL.");

                //FORÇA FOCO
                dataFinalTextBox.Focus();
            }
            //SE CAMPO CODIGO NAO PREECHIDO RETORNA FOCO E MANTEM TEXTO NO CAMPO
            else if (clienteComboBox.SelectedValue == null)
            {
                clienteComboBox.Focus();
            }
            else if (vendedorComboBox.SelectedValue == null)
            {
                vendedorComboBox.Focus();
            }
            else if (formaPagamentoComboBox.SelectedValue == null)
            {
                formaPagamentoComboBox.Focus();
            }
            else
            {
                // The flag is set before the event fires, so SelecaoSucesso handlers already see
                // the confirmed state.
                SelecionadoComSucesso = true;

                SelecaoSucesso(null, null);

                Hide();
            }
        }
        /// <summary>
        /// Every activation, including showing the window again after Hide, puts focus back on the
        /// initial date.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }
    }
}
