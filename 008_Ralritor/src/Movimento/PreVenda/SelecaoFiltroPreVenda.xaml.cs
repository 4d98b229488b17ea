/*
 * Dialog that gathers a date range plus client, seller and payment-method filters for pre-sales,
 * and hands them back through static fields. Changing either date through its bound property
 * queries the current company's pre-sales in that range, and the distinct client, seller and
 * payment-method codes found there refill the three combo boxes, each headed by an all-items
 * entry. Confirming (button or F9) re-parses the date text boxes, checks their order and that each
 * combo box has a selection, then sets SelecionadoComSucesso, raises SelecaoSucesso and hides the
 * window. Cancelling (button or Escape) clears the flag and hides the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Ralritor;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Movimento.PreVenda
{
    public partial class SelecaoFiltroPreVenda : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Entity context supplied by the constructor and used by the date-change handler to query
        /// pre-sales and look up names.
        /// </summary>
        public RalritorEntidades Contexto;

        /// <summary>
        /// Static backing fields, so the chosen filters are shared by every instance and keep their
        /// values after the window is hidden.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short ClienteAtual;
        public static short VendedorAtual;
        public static short FormaPagamentoAtual;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Bound properties over the static fields; setting DataInicial or DataFinal raises
        /// PropertyChanged, which the constructor routes to the handler that reloads the combo
        /// boxes.
        /// </summary>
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

        // Um filtro que apenas retorna positivo, usado para concordar com a interface IPesquisaComposta
        public Func<object, Boolean> Filtro
        {
            get { return p => true; }
        }

        private bool _SelecionadoComSucesso;
        /// <summary>
        /// True only after confirmarButton_Click passes every check; cancelarButton_Click sets it
        /// back to false.
        /// </summary>
        public bool SelecionadoComSucesso
        {
            get { return _SelecionadoComSucesso; }
            private set { _SelecionadoComSucesso = value; }
        }

        /// <summary>
        /// Raised by confirmarButton_Click after validation, with null sender and arguments, just
        /// before the window hides.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroPreVenda(RalritorEntidades contexto)
        {
            Contexto = contexto;

            // Clears any cursor override left by whoever opened the dialog.
            Mouse.OverrideCursor = null;

            // The window is its own binding source, so the XAML bindings read and write the
            // properties above.
            DataContext = this;
            InitializeComponent();

            // Until a date changes, each combo box holds only the single all-items entry, and all
            // three share this one list.
            var cbItens = new List<ItemCaixaCombinacao>();
            cbItens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            formaPagamentoComboBox.ItemsSource = clienteComboBox.ItemsSource = vendedorComboBox.ItemsSource = cbItens;

            // The window handles its own PropertyChanged so that a change to either date property
            // reloads the combo boxes.
            PropertyChanged += SelecaoFiltroPreVenda_PropertyChanged;
        }

        private void Window_Activated(Object sender, EventArgs e)
        {
            // Each activation puts the caret on the start date.
            dataInicialTextBox.Focus();
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape and F9 are marked handled so the keys don't also reach the focused control;
            // the button handlers are called directly with null arguments, which they don't read.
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
            SelecionadoComSucesso = false;

            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Restores the owner's opacity only when the window really closes, since Hide in the
            // button handlers doesn't raise Closing.
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Dates are re-parsed from the text boxes with the current culture and written
            // straight into the static fields; this path bypasses the properties, so it raises no
            // PropertyChanged and doesn't reload the combo boxes.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.VERMELHA);
                dataInicialTextBox.Focus();
                return;
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.VERMELHA);
                dataFinalTextBox.Focus();
                return;
            }
            else if (DataInicialAtual > DataFinalAtual)
            {
                // Equal dates pass this check, so a single-day range is accepted; only a start
                // date later than the end date is refused.
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.VERMELHA);
                dataFinalTextBox.Focus();
                return;
            }
            else if (clienteComboBox.SelectedValue == null)
            { clienteComboBox.Focus(); return; }
            else if (vendedorComboBox.SelectedValue == null)
            { vendedorComboBox.Focus(); return; }
            else if (formaPagamentoComboBox.SelectedValue == null)
            { formaPagamentoComboBox.Focus(); return; }

            // Reached only when both dates parse, are in order, and each combo box has a selected
            // value.
            SelecionadoComSucesso = true;
            SelecaoSucesso(null, null);
            Hide();
        }

        // Rotina que popula os ComboBox de acordo com as datas setadas no SelecaoFiltroPreVenda
        private void SelecaoFiltroPreVenda_PropertyChanged(Object sender, PropertyChangedEventArgs args)
        {
            // Other property changes are ignored, because only the date range decides which codes
            // appear.
            if (args.PropertyName == "DataInicial" || args.PropertyName == "DataFinal")
            {
                // One query fetches just the three codes of each pre-sale for the logged-in
                // company within the inclusive range, and the resulting list feeds all three combo
                // boxes. Example: pre-sales with clients 5, 5 and 8 give client entries 5 and 8.
                var resultado = Contexto.ralritor_prevenda.Where(p => p.data_prevenda >= DataInicialAtual && p.data_prevenda <= DataFinalAtual
                    && p.codi_empresa == EmpresaRegistrada.codi_empresa)
                    .Select(q => new { codigoClienteVenda = q.codi_relacionamento_cliente, codigoVendedorVenda = q.codi_funcionario_vendedor,
                        codigoFormaPagtoVenda = q.codi_forma_pagamento }).ToList();

                var itemsClienteCB = new List<ItemCaixaCombinacao>();
                foreach (var item in resultado.Select(p => p.codigoClienteVenda).Distinct())
                {
                    // Pre-sales with no client code are skipped. Each remaining code costs one
                    // lookup query, and a code with no matching record is listed as NÃO
                    // CADASTRADO.
                    if (!item.HasValue) continue;
                    var nomeCliente = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == item);
                    itemsClienteCB.Add(new ItemCaixaCombinacao { chaveNumerica = item.Value, texto = (nomeCliente == null ? "NÃO CADASTRADO" : nomeCliente.nome_razao_social) });
                }
                // Inserted at index 0 after the loop so the all-items entry stays first.
                itemsClienteCB.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                clienteComboBox.ItemsSource = itemsClienteCB;
                // Tries to reselect the previously chosen client in the new list.
                clienteComboBox.SelectedValue = CodigoCliente;

                var itemsVendedorCB = new List<ItemCaixaCombinacao>();
                // Same steps for sellers, with names looked up in the employee table.
                foreach (var item in resultado.Select(p => p.codigoVendedorVenda).Distinct())
                {
                    if (!item.HasValue) continue;
                    var nomeCliente = Contexto.geral_funcionario.FirstOrDefault(p => p.codi_funcionario == item);
                    itemsVendedorCB.Add(new ItemCaixaCombinacao { chaveNumerica = item.Value, texto = (nomeCliente == null ? "NÃO CADASTRADO" : nomeCliente.nome_funcionario) });
                }
                itemsVendedorCB.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                vendedorComboBox.ItemsSource = itemsVendedorCB;
                vendedorComboBox.SelectedValue = CodigoVendedor;

                // Same steps for payment methods, using the labels NÃO CADASTRADA and TODAS.
                var itemsFormaPagtoCB = new List<ItemCaixaCombinacao>();
                foreach (var item in resultado.Select(p => p.codigoFormaPagtoVenda).Distinct())
                {
                    if (!item.HasValue) continue;
                    var descFormaPagto = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == item);
                    itemsFormaPagtoCB.Add(new ItemCaixaCombinacao { chaveNumerica = item.Value, texto = (descFormaPagto == null ? "NÃO CADASTRADA" : descFormaPagto.desc_forma_pagamento) });
                }
                itemsFormaPagtoCB.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
                formaPagamentoComboBox.ItemsSource = itemsFormaPagtoCB;
                formaPagamentoComboBox.SelectedValue = CodigoFormaPagamento;
            }
        }
    }
}
