/*
 * Lets the user pick a sale date range plus optional customer, seller, payment method and access
 * point, and reports the choice to the caller through SelecaoSucesso and SelecionadoComSucesso.
 * Every filter value is kept in a static field, so a later instance of the window starts from the
 * last confirmed values. When either date property is set, the handler attached in the constructor
 * queries the company's sales in that range and rebuilds the four combo boxes from the codes
 * found. Confirming parses both dates, checks their order, turns empty selections into 0 and hides
 * the window instead of closing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.Venda
{
    public partial class SelecaoFiltroVenda : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Raised with no null check by every setter below, so a setter only works once the
        /// constructor has attached its handler.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        public RalritorEntidades Contexto;
        /// <summary>
        /// Static, so the value is shared by all instances and survives after the window is hidden.
        /// </summary>
        public static DateTime DataInicialAtual;
        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set { DataInicialAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("DataInicial")); }
        }

        public static DateTime DataFinalAtual;
        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set { DataFinalAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("DataFinal")); }
        }

        public static short ClienteAtual;
        public short CodigoCliente
        {
            get { return ClienteAtual; }
            set { ClienteAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("CodigoCliente")); }
        }

        public static short VendedorAtual;
        public short CodigoVendedor
        {
            get { return VendedorAtual; }
            set { VendedorAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("CodigoVendedor")); }
        }

        public static short FormaPagamentoAtual;
        public short CodigoFormaPagamento
        {
            get { return FormaPagamentoAtual; }
            set { FormaPagamentoAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("CodigoFormaPagamento")); }
        }		

        public static short PontoAcessoAtual;
        public short CodigoPontoAcesso
        {
            get { return PontoAcessoAtual; }
            set { PontoAcessoAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("CodigoPontoAcesso")); }
        }

        /// <summary>
        /// Lets every item through, so this window adds no item-level filtering of its own.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get { return p => true; }
        }

        private bool _selecionadoComSucesso;
        public bool SelecionadoComSucesso { get => _selecionadoComSucesso; private set => _selecionadoComSucesso = value; }

        public event EventHandler SelecaoSucesso;

        [SuppressMessage("ReSharper", "ExplicitCallerInfoArgument")]
        public SelecaoFiltroVenda(RalritorEntidades contexto, string tipoMovimento = "PERIODO-ATIVO")
        {
            Contexto = contexto;

            // Clears any cursor override still set by the caller so the normal cursor shows while
            // the dialog is open.
            Mouse.OverrideCursor = null;

            DataContext = this;
            InitializeComponent();

            var itensCaixa = new List<ItemCaixaCombinacao>();
            itensCaixa.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            // All four combos share one list until a date change gives each combo its own list.
            clienteComboBox.ItemsSource = vendedorComboBox.ItemsSource = formaPagamentoComboBox.ItemsSource = pontoAcessoComboBox.ItemsSource = itensCaixa;

            PropertyChanged += (sender, args) =>
            {
                //Atualizar os ComboBoxes apenas de acordo com o intervalo de datas.
                if (args.PropertyName != "DataInicial" && args.PropertyName != "DataFinal") return;

                // Correção das notas sendo filtradas 1 dia a menos
                if (tipoMovimento == "ARQUIVO-MORTO") return;//Não filtrar datas, pois arquivo-morto (AGRUPADAS) tem datas sem horas
                // The end date counts as a whole day: the query uses "< end + 1 day". For example,
                // an end date of 10/03 gives a limit of 11/03 00:00, so a sale at 10/03 15:30 is
                // still included.
                var dataFinalComHora = DataFinalAtual.AddDays(1);

                // ToList runs a single query for the range and company. The loops below then take
                // the distinct codes in memory and run one lookup query per code.
                var distinctIdCliente = Contexto.ralritor_venda.Where(p => p.data_venda >= DataInicialAtual && p.data_venda < dataFinalComHora
                    && p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa).Select(p => new
                    {
                        codigoClienteVenda = p.codi_relacionamento_cliente,
                        codigoVendedorVenda = p.codi_funcionario_vendedor,
                        codigoFormaPagtoVenda = p.codi_forma_pagamento,
                        codigoPontoAcessoVenda = p.codi_ponto_de_acesso
                    })
                    .ToList();

                var itensComboClientes = new List<ItemCaixaCombinacao>();
                // Sales with no customer are skipped, so they add no entry.
                foreach (var item in distinctIdCliente.Select(p => p.codigoClienteVenda).Distinct())
                {
                    var intNullValue = (int?)item ?? default(int?);
                    if (!intNullValue.HasValue) continue;
                    var relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == item);
                    // A code with no matching record still gets an entry, labelled "NÃO
                    // CADASTRADO", so sales pointing to a missing record can still be picked.
                    itensComboClientes.Add(new ItemCaixaCombinacao { chaveNumerica = item.Value, texto = (relacionamento == null ? "NÃO CADASTRADO" : relacionamento.nome_razao_social)});
                }
                itensComboClientes.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                clienteComboBox.ItemsSource = itensComboClientes;
                // Reapplies the stored code so a selection kept from an earlier use is restored
                // after the list is rebuilt.
                clienteComboBox.SelectedValue = CodigoCliente;

                var itensComboVendedores = new List<ItemCaixaCombinacao>();
                foreach (var item in distinctIdCliente.Select(p => p.codigoVendedorVenda).Distinct())
                {
                    var funcionario = Contexto.geral_funcionario.FirstOrDefault(p => p.codi_funcionario == item);
                    itensComboVendedores.Add(new ItemCaixaCombinacao { chaveNumerica = (item == null ? (short)0 : item.Value), texto = (funcionario == null ? "NÃO CADASTRADO" : funcionario.nome_funcionario)});
                }
                itensComboVendedores.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                vendedorComboBox.ItemsSource = itensComboVendedores;
                vendedorComboBox.SelectedValue = CodigoVendedor;

                var itensComboFormaPagtos = new List<ItemCaixaCombinacao>();
                // Null payment methods are skipped, as with customers.
                foreach (var item in distinctIdCliente.Select(p => p.codigoFormaPagtoVenda).Distinct())
                {
                    var intNullValue = (int?)item ?? default(int?);
                    if (!intNullValue.HasValue) continue;
                    var formaPagamento = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == item);
                    itensComboFormaPagtos.Add(new ItemCaixaCombinacao { chaveNumerica = (item == null ? (short)0 : item.Value), texto = (formaPagamento == null ? "NÃO CADASTRADA" : formaPagamento.desc_forma_pagamento) });
                }
                itensComboFormaPagtos.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
                formaPagamentoComboBox.ItemsSource = itensComboFormaPagtos;
                formaPagamentoComboBox.SelectedValue = CodigoFormaPagamento;

                var itensComboPontosDeAcesso = new List<ItemCaixaCombinacao>();
                foreach (var item in distinctIdCliente.Select(p => p.codigoPontoAcessoVenda).Distinct())
                {
                    var pontoAcesso = Contexto.sistema_ponto_de_acesso.FirstOrDefault(p => p.codi_ponto_de_acesso == item);
                    // A null access point becomes key 0, the same as for sellers.
                    itensComboPontosDeAcesso.Add(new ItemCaixaCombinacao { chaveNumerica = (item == null ? (short)0 : item.Value), texto = (pontoAcesso == null ? "NÃO CADASTRADO" : pontoAcesso.nome_ponto_de_acesso) });
                }
                itensComboPontosDeAcesso.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                pontoAcessoComboBox.ItemsSource = itensComboPontosDeAcesso;
                pontoAcessoComboBox.SelectedValue = CodigoPontoAcesso;
            };
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                e.Handled = true;
                // Escape cancels and F9 confirms. Both handlers are called with null arguments,
                // which they do not use.
                cancelarButton_Click(null, null);
            }
            else if(e.Key == System.Windows.Input.Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide rather than Close keeps the instance alive so the caller can show it again. The
            // static filter values are kept either way.
            Hide();            
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only runs when the window really closes, not on Hide. It makes the owner fully
            // opaque again.
            if(Owner != null)
                Owner.Opacity = 1;
           
        }

        private void confirmarButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // TryParse writes straight into the static fields and bypasses the properties, so no
            // PropertyChanged fires and the combos are not reloaded here. On failure the field is
            // set to DateTime.MinValue.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.AMARELO);
                dataInicialTextBox.Focus();
                return;
            }
            if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.AMARELO);
                dataFinalTextBox.Focus();
                return;
            }

            // Equal dates are accepted, which selects a single day.
            if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.AMARELO);
                dataFinalTextBox.Focus();
                return;
            }

            if (clienteComboBox.SelectedValue == null) clienteComboBox.SelectedValue = 0;
            if (vendedorComboBox.SelectedValue == null) vendedorComboBox.SelectedValue = 0;
            if (formaPagamentoComboBox.SelectedValue == null) formaPagamentoComboBox.SelectedValue = 0;
            if (pontoAcessoComboBox.SelectedValue == null) pontoAcessoComboBox.SelectedValue = 0;

            SelecionadoComSucesso = true;
            // Invoked with no null check, so the caller must subscribe before confirming.
            // SelecionadoComSucesso is already true when the event fires.
            SelecaoSucesso(null, null);
            Hide();
        }
    }
}
