using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;

namespace Cash.Movimento.ContaCliente.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Shown in selecaoRelatorioListBox; its only item sits at index 0, which is the case
        /// handled in selecaoRelatorioListBox_SelectionChanged.
        /// </summary>
        public List<Titanium.Controles.RelatorioBase> Relatorios { get; set; }
        /// <summary>
        /// One context per window, used both by the constructor load and by every report query, so
        /// it lives as long as the window.
        /// </summary>
        public CashEntidades Contexto { get; set; }

        /// <summary>
        /// Earliest and latest data_movimento across all entries; they keep their default values
        /// when the table is empty and are compared with the chosen period to decide on the warning
        /// line in the report filter.
        /// </summary>
        public DateTime DataInicialLancamentos { get; set; }
        public DateTime DataFinalLancamentos { get; set; }


        public RelatorioWindow()
        {
            InitializeComponent();
            Contexto = new CashEntidades(Login.ConexaoStringCash);
            #region Lista_de_Relatorios
            Relatorios = new List<Titanium.Controles.RelatorioBase>();
            Relatorios.Add(
                new Titanium.Controles.RelatorioBase("Conta Corrente de Cliente", " ",
                new RelatorioContaCliente(), false));
            #endregion
            selecaoRelatorioListBox.ItemsSource = Relatorios;

            // Loads the whole table without tracking, only to derive the date range and the
            // distinct customer codes below.
            var listaLancamentos = Contexto.cash_conta_cliente.AsNoTracking().OrderBy(p => p.geral_relacionamento.nome_razao_social).ToList();

            if (listaLancamentos.Any())
            {
                DataInicialLancamentos = listaLancamentos.Min(p => p.data_movimento).Value;
                DataFinalLancamentos = listaLancamentos.Max(p => p.data_movimento).Value;
                var relacionamentos = listaLancamentos.Select(p => p.codi_relacionamento).Distinct().ToList();

                if (relacionamentos.Count > 0)
                {
                    var lista = new List<Titanium.Controles.ItemCaixaCombinacao>();

                    foreach (var item in relacionamentos)
                    {
                        // Null or zero codes get no entry of their own, and each remaining code
                        // costs one lookup query for its name, falling back to "NÃO CADASTRADO"
                        // when no relationship row matches.
                        if (!Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(item))
                            lista.Add(new Titanium.Controles.ItemCaixaCombinacao
                            {
                                chaveNumerica = item.Value,
                                texto = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == item.Value)?.nome_razao_social ??
                                        "NÃO CADASTRADO"
                            });
                    }

                    // Placed at the head of the list; the click handler reads a null or 0 selected
                    // value as all customers.
                    lista.Insert(0, new Titanium.Controles.ItemCaixaCombinacao(null, 0, "TODOS"));

                    relacionamentoComboBox.ItemsSource = lista;
                }
            }

            // Reopens with the period and customer last used, taken from
            // SelecaoFiltroContaCliente.
            periodoInicialTextBox.Text = SelecaoFiltroContaCliente.DataInicialAtual.ToShortDateString();
            periodoFinalTextBox.Text = SelecaoFiltroContaCliente.DataFinalAtual.ToShortDateString();
            relacionamentoComboBox.SelectedValue = SelecaoFiltroContaCliente.CodigoRelacionamentoAtual;
            saldoTodosRadioButton.IsChecked = true;
        }

        /// <summary>
        /// Only index 0 is handled: it hides the no-filters label and shows the customer and period
        /// panels; any other index leaves visibility unchanged.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    naoFiltrosLabel.Visibility = Visibility.Collapsed;
                    clienteStackPanel.Visibility = Visibility.Visible;
                    periodoStackPanel.Visibility = Visibility.Visible;
                    break;
            }
        }

        public void relatorioButton_Click(object sender, RoutedEventArgs e)
        {
            var relatorioBase = selecaoRelatorioListBox.SelectedItem as Titanium.Controles.RelatorioBase;
            if (relatorioBase != null)
            {
                // No selection, or the 0 value, becomes 0 = all customers; otherwise the selected
                // value's text is parsed as the customer code.
                var clienteSelecionado = relacionamentoComboBox.SelectedValue == null
                    ? 0
                    : int.Parse(relacionamentoComboBox.SelectedValue.ToString());
                List<cash_conta_cliente> listaLancamentos = new List<cash_conta_cliente>();
                List<ContasRelacionamentos> listaLancamentosCliente = new List<ContasRelacionamentos>();

                // Both texts must parse before anything is queried; on failure focus returns to
                // the start date.
                if (!DateTime.TryParse(periodoInicialTextBox.Text, out var periodoInicial) ||
                    !DateTime.TryParse(periodoFinalTextBox.Text, out var periodoFinal))
                {
                    Titanium.Controles.MensagemAlerta.Exibe(
                        Login.UsuarioRegistrado.nome_usuario + ", Período inválido",
                        Titanium.Controles.CorFundo.Vermelho);
                    periodoInicialTextBox.Focus();
                    return;
                }

                if (periodoInicial > periodoFinal)
                {
                    Titanium.Controles.MensagemAlerta.Exibe(
                        Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual à data final",
                        Titanium.Controles.CorFundo.Vermelho);
                    periodoInicialTextBox.Focus();
                    return;
                }

                if(clienteSelecionado != 0)
                    saldoTodosRadioButton.IsChecked = true;

                // The loop below does not use this value; it reaches the report only as the
                // tipoSaldo parameter and in the filter text.
                var tipoSaldo = "TODOS";

                if(saldoMaiorQZeroRadioButton.IsChecked.Value)
                    tipoSaldo = "CREDOR";
                else if(saldoMenorQZeroRadioButton.IsChecked.Value)
                        tipoSaldo = "DEVEDOR";
                else if(saldoIgualZeroRadioButton.IsChecked.Value)
                    tipoSaldo = "Igual a 0,00";


                if (relatorioBase.ClasseRelatorio is RelatorioContaCliente)
                {
                    if (relacionamentoComboBox.SelectedIndex == -1)
                    {
                        MessageBox.Show("É necessário selecionar um Cliente.");
                        relacionamentoComboBox.Focus();
                        return;
                    }

                    // There is no lower date bound, so entries before the start date are fetched
                    // too and can build each customer's opening balance; the ordering keeps each
                    // customer's entries together and in date order.
                    listaLancamentos = Contexto.cash_conta_cliente.Where(p => p.data_movimento <= periodoFinal && 
                                                                              (clienteSelecionado == 0 || p.codi_relacionamento == clienteSelecionado))
                        .OrderBy(p => p.geral_relacionamento.nome_razao_social).ThenBy(p => p.codi_relacionamento).ThenBy(p => p.data_movimento).ThenBy(q => q.codi_conta_cliente).AsNoTracking().ToList();
                }

                carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

                // saldoInicial is reset at each change of customer, so the value sent to the
                // report is the opening balance of the last customer processed, which is the
                // chosen customer when only one is listed.
                decimal saldoInicial = 0, totalSaldoPositivo = 0, totalSaldoNegativo = 0;

                try
                {
                    decimal saldoAcumulado = 0;
                    var clienteAtual = clienteSelecionado;

                    // When listing all customers, starts with the first entry's customer so the
                    // first iteration does not close an empty balance.
                    if (clienteSelecionado == 0 && listaLancamentos.Any())
                        clienteAtual = listaLancamentos.First().codi_relacionamento ?? 0;

                    // Entries arrive ordered by customer name, then customer code, then date, then
                    // entry code, so each customer's entries are contiguous and a change of customer
                    // code closes that customer's running balance, even when two customers share a
                    // name.
                    foreach (var item in listaLancamentos)
                    {
                        if (clienteAtual != item.codi_relacionamento)
                        {
                            // Only customers with at least one entry inside the period add to the
                            // totals; one whose entries all fall before the start adds nothing and
                            // produces no rows.
                            if (listaLancamentos.Any(p => p.codi_relacionamento == clienteAtual && p.data_movimento >= periodoInicial && p.data_movimento <= periodoFinal))
                            {
                                totalSaldoPositivo += saldoAcumulado >= 0 ? saldoAcumulado : 0;
                                totalSaldoNegativo += saldoAcumulado < 0 ? saldoAcumulado : 0;
                            }

                            // Both balances restart at zero, so a new customer never inherits the
                            // previous running balance.
                            saldoAcumulado = saldoInicial = 0;
                            clienteAtual = item.codi_relacionamento ?? 0;
                        }

                        // Example: start date on the 1st, a credit of 100 dated earlier and a
                        // debit of 30 on the 5th give saldoInicial 100 and one row with debito 30
                        // and saldo 70.
                        if (item.data_movimento < periodoInicial)
                        {
                            if (item.tipo_movimento == "C")
                            {
                                saldoInicial += item.valo_movimento;
                                saldoAcumulado += item.valo_movimento;
                            }
                            else
                            {
                                saldoInicial -= item.valo_movimento;
                                saldoAcumulado -= item.valo_movimento;
                            }
                        }
                        else
                        {
                            // Only entries inside the period become rows; earlier ones only move
                            // the balances.
                            var conta = new ContasRelacionamentos
                            {
                                numeroLançamento = item.codi_conta_cliente,
                                dataMovimento = item.data_movimento.Value,
                                codigoCliente = item.codi_relacionamento ?? 0,
                                nomeCliente = item.geral_relacionamento.nome_razao_social,
                                numeroDocumento = item.nume_documento,
                                historico = item.desc_movimento
                            };

                            if (item.tipo_movimento == "C")
                            {
                                conta.credito = item.valo_movimento;
                                saldoAcumulado += conta.credito;
                            }
                            else
                            {
                                conta.debito = item.valo_movimento;
                                saldoAcumulado -= conta.debito;
                            }
                            // The row's saldo is the running balance, opening balance included.
                            conta.saldo = saldoAcumulado;

                            listaLancamentosCliente.Add(conta);
                        }
                    }

                    // The loop closes a customer only when the next one starts, so the last
                    // customer is closed here.
                    if (listaLancamentos.Any(p => p.codi_relacionamento == clienteAtual && p.data_movimento >= periodoInicial && p.data_movimento <= periodoFinal))
                    {
                        totalSaldoPositivo += saldoAcumulado >= 0 ? saldoAcumulado : 0;
                        totalSaldoNegativo += saldoAcumulado < 0 ? saldoAcumulado : 0;
                    }
                }
                catch (Exception erro)
                {
                    // After the alert, execution continues to the empty check below, which either
                    // stops or goes on with the rows built before the failure.
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    Titanium.Utilitarios.ExcecaoValrazo.mostrarMensagem("Interrupção ao carregar os dados para o Relatório.", null, erro);
                }

                // Stops when no entry falls inside the period, even if earlier entries exist.
                if (!listaLancamentosCliente.Any())
                {
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    Titanium.Controles.MensagemAlerta.Exibe(
                        Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.",
                        Titanium.Controles.CorFundo.Vermelho);
                    return;
                }

                relatorioBase.ClasseRelatorio.SetDataSource(listaLancamentosCliente);

                relatorioBase.FonteDeDadosLocal = true;

                // When both date texts are equal only one date is written; otherwise " a ", the
                // end date and a line break are appended.
                var filtroRelatorio = "Periodo Movimentado " + periodoInicialTextBox.Text;
                filtroRelatorio += periodoInicialTextBox.Text == periodoFinalTextBox.Text
                    ? ""
                    : " a " + periodoFinalTextBox.Text + "\n";

                if (clienteSelecionado == 0)
                {
                    filtroRelatorio += tipoSaldo == "TODOS"
                        ? "COM SALDO ZERADO, DEVEDOR OU CREDOR "
                        : "SOMENTE COM SALDO " + tipoSaldo;

                    // The warning appears only when the period does not cover the full span of
                    // entry dates, because customers without movement in the period are left out.
                    if (DataInicialLancamentos < periodoInicial || DataFinalLancamentos > periodoFinal)
                    {
                        filtroRelatorio += "\n\nATENÇÃO !!! Nesse Relatório constam APENAS os Clientes que TIVERAM MOVIMENTO no Período";
                    }
                }

                relatorioBase.DefineParametro("filtroRelatorio", filtroRelatorio);
                relatorioBase.DefineParametro("saldoInicial", saldoInicial);
                relatorioBase.DefineParametro("listaTodosClientes",clienteSelecionado == 0);
                relatorioBase.DefineParametro("totalSaldoPositivo", totalSaldoPositivo);
                relatorioBase.DefineParametro("totalSaldoNegativo", totalSaldoNegativo);
                // Net portfolio balance: for example, 500 in credit balances and -200 in debit
                // balances give 300.
                relatorioBase.DefineParametro("totalSaldoCarteira", totalSaldoPositivo + totalSaldoNegativo);
                relatorioBase.DefineParametro("tipoSaldo", tipoSaldo);
                new Titanium.Controles.Report(relatorioBase, true, false);
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;

            }

            else
            {
                Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", Titanium.Controles.CorFundo.Vermelho);
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hides rather than closes, so the same window and its context can be shown again.
                this.Hide();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
                // The handler ignores its sender and event arguments, so passing null runs the
                // same report as the button.
                relatorioButton_Click(null, null);
                e.Handled = true;
            }
        }


        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Enter is swallowed and turned into a simulated Tab, moving focus to the next
                // field.
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // Dims the owner while this window is active and restores it on deactivation; both
            // handlers need Owner to be set before the window is shown.
            Owner.Opacity = 0.3;
            periodoInicialTextBox.Focus();
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            Owner.Opacity = 1;
        }
    }

    /// <summary>
    /// One row of the report's data source per in-period entry; only one of credito and debito is
    /// set, and the other stays 0.
    /// </summary>
    public class ContasRelacionamentos
    {
        public int numeroLançamento { get; set; }
        public DateTime dataMovimento { get; set; }
        public string nomeCliente { get; set; }
        public int codigoCliente { get; set; }
        public string numeroDocumento { get; set; }
        public string historico { get; set; }
        public decimal credito { get; set; }
        public decimal debito { get; set; }
        public decimal saldo { get; set; }

    }
}
