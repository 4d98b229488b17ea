/*
 * A WPF window that gathers a customer's open receivables into a new group record and can first
 * apply interest and split a deduction across them. The constructor fills the customer combo box,
 * and the filter button loads open receivables that are not yet grouped into the
 * ListaItensAgrupados rows. It refreshes fines and interest on each account as it goes.
 * AtualizaTotais writes the totals into labels. The calculate button can reapply interest or split
 * a deduction across the rows. The group button then reads the totals back from those labels,
 * saves the group with its items, and links each account to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.Entity;
using System.Windows.Documents;
using Cash.Movimento.ContasReceberAgrupamentoSemNfe;
using MouseKeyboardLibrary;
using Forms = System.Windows.Forms;

namespace Cash.Movimento.ContasReceber
{
    /// <summary>
    /// Lógica interna para SelecaoAgrupaEBaixa.xaml
    /// </summary>
    public partial class SelecaoAgrupaEBaixa : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared entity context: every handler reads and saves cash_conta_receber through it, so
        /// changes saved in one step are seen by the next.
        /// </summary>
        private CashEntidades Contexto;

        /// <summary>
        /// Rows shown in the grid, one per ungrouped open receivable. It stays null until the
        /// filter runs, which CalcularButton_Click and agruparButton_OnClick check before doing
        /// anything.
        /// </summary>
        private BindingList<cash_agrupamento_conta_receber_item> ListaItensAgrupados;

        private short _CodigoRelacionamento;
        private DateTime _DataInicial, _DataFinal;

        public short CodigoRelacionamento { get => _CodigoRelacionamento; set => _CodigoRelacionamento = value; }
        public DateTime DataInicial { get => _DataInicial; set => _DataInicial = value; }
        public DateTime DataFinal { get => _DataFinal; set => _DataFinal = value; }

        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Opens with the given customer preselected. The date range is copied from the static
        /// current values of SelecaoFiltroContasReceber.
        /// </summary>
        public SelecaoAgrupaEBaixa(CashEntidades contexto, short codigoRelacionamento)
        {
            // Clears any wait cursor left over from the window that opened this one.
            Mouse.OverrideCursor = null;
            Contexto = contexto;
            InitializeComponent();
            DataContext = this;
            CodigoRelacionamento = codigoRelacionamento;
            DataInicial = SelecaoFiltroContasReceber.DataInicialAtual;
            DataFinal = SelecaoFiltroContasReceber.DataFinalAtual;
            // The values above were set after DataContext, so the bindings are told to read them.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));

            // Starting state: interest fields are read-only until JurosButton_Click, and the
            // deduction panel stays hidden until DeducoesButton_Click. CalcularButton_Click keys
            // its work off both of these states.
            CarregaRelacionamentosMovimentados();
            percJurosAtrasoTextBox.defineEditavel(false);
            dataJurosTextBox.defineEditavel(false);
            deducoesStackPanel.Visibility = Visibility.Collapsed;

            relacionamentoComboBox.Focus();
            // Sends a Tab keystroke so focus moves on from the customer combo box.
            KeyboardSimulator.KeyPress(Forms.Keys.Tab);
        }

        /// <summary>
        /// CarregaRelacionamentosMovimentados();
        /// </summary>
        private void CarregaRelacionamentosMovimentados()
        {
            // Builds the combo list from customers that have at least one receivable of the logged
            // company with an open value above zero and no group (null or 0). They are distinct
            // and ordered by company name.
            var listaRelacionamentoFiltrada = new List<ItemCaixaCombinacao>();

            Contexto.cash_conta_receber
                .Where(p => p.valo_aberto > 0 && 
                        (p.codi_agrupamento == null || p.codi_agrupamento == 0) &&
                        p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa &&
                        p.geral_relacionamento != null )
                .AsNoTracking()
                .Select(g => g.geral_relacionamento).Distinct().OrderBy(q => q.nome_razao_social).ToList().ForEach(r =>
                {
                    string nome = r.nome_razao_social ?? "NÃO CADASTRADO";
                    // The fantasy name is appended only when it is not already part of the company
                    // name. A missing company name is shown as "NÃO CADASTRADO".
                    if (!String.IsNullOrEmpty(r.nome_fantasia) && !nome.Contains(r.nome_fantasia)) nome += " / " + r.nome_fantasia;
                    listaRelacionamentoFiltrada.Add(new ItemCaixaCombinacao() { chaveNumerica = r.codi_relacionamento, texto = nome });
                });

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_AGRUPAMENTO_EM_MASSA_DE_CONTAS_A_RECEBER_SN) == "S")
                listaRelacionamentoFiltrada.Insert(0, new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "TODOS" });

            relacionamentoComboBox.ItemsSource = listaRelacionamentoFiltrada;
            // Preselects the customer passed to the constructor; the filter itself reads
            // CodigoRelacionamento rather than the combo box.
            relacionamentoComboBox.SelectedValue = CodigoRelacionamento;

        }

        /// <summary>
        /// FiltrarButton_OnClick(object sender, RoutedEventArgs e);
        /// </summary>
        private void FiltrarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Verifica se preencheu a Origem
            if (relacionamentoComboBox.SelectedValue == null)
            {
                // The filter stops and moves focus to the first missing or invalid field, in the
                // order customer, start date, end date.
                relacionamentoComboBox.Focus();
                return;
            }

            if (!TrataString.EhDataValida(dataInicialTextBox.Text, true, true))
            {
                dataInicialTextBox.Focus();
                return;
            }

            if (!TrataString.EhDataValida(dataFinalTextBox.Text, true, true))
            {
                dataFinalTextBox.Focus();
                return;
            }

            MensagemStatus.ExibeStatus("Agrupando os Lançamentos...", CorFundo.Vermelho);

            // Detaches the grid before rebuilding the list so the old rows are not shown while
            // loading.
            ItensAgrupamentoDataGrid.ItemsSource = null;

            // Loads every open receivable of the company for the chosen customer, or for all
            // customers when the code is 0. The date and type filters are applied in memory below.
            List<cash_conta_receber> listaContaReceber = Contexto.cash_conta_receber.Where(p =>
                p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa &&
                (CodigoRelacionamento == 0 || p.codi_relacionamento == CodigoRelacionamento) &&
                p.valo_aberto > 0).ToList();

            DateTime agora = DateTime.Today;
            decimal multa = 0, juros = 0;
            // The rates are stored as text. A "." is turned into "," before parsing, so "0.33" is
            // read as 0,33 in the culture these labels use. A failed parse leaves the rate at 0,
            // which skips that update below.
            decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_TAXA_DE_MULTA_POR_ATRASO_CONTAS_RECEBER).Replace(".", ","), out multa);
            decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_TAXA_DE_JUROS_DIARIOS_CONTAS_A_RECEBER).Replace(".", ","), out juros);

            // The daily interest rate and today's date shown here are later saved with the group
            // as perc_juro_diario and data_juros.
            percJurosAtrasoTextBox.Text = $"{juros:n2}";
            dataJurosTextBox.Text = DateTime.Today.ToShortDateString();

            // A fresh list on each filter run, so rows removed earlier come back.
            ListaItensAgrupados = new BindingList<cash_agrupamento_conta_receber_item>();

            decimal totalGeralAberto = 0;
            short quantidadeAglutinados = 0;
            bool atualizou = false;

            foreach (cash_conta_receber contaReceber in listaContaReceber)
            {
                // The screen type set on ListaContasReceber limits the rows: "COB" skips card
                // receivables and "CAR" keeps only card receivables.
                if (ListaContasReceber.TipoContaReceber == "COB" && contaReceber.cash_bandeira_cartao != null || ListaContasReceber.TipoContaReceber == "CAR" && contaReceber.cash_bandeira_cartao == null)
                    continue;

                // A start or end date left at its null or minimum value does not limit the due
                // date.
                if (!GerenciadorObjetos.EstaNullOuMinValue(DataInicial) && contaReceber.data_vencimento < DataInicial)
                    continue;

                if (!GerenciadorObjetos.EstaNullOuMinValue(DataFinal) && contaReceber.data_vencimento > DataFinal)
                    continue;

                // Receivables already in a group are not listed; they are only counted and summed
                // for the warning shown after the loop.
                if (!GerenciadorObjetos.EstaNuloOuZero(contaReceber.codi_agrupamento))
                {
                    //somando todos os agrupados que estão abertos
                    totalGeralAberto += contaReceber.valo_aberto ?? 0;
                    quantidadeAglutinados += 1;
                }
                else
                {
                    var item = new cash_agrupamento_conta_receber_item();

                    // Fine and interest are brought up to today per account. When an update
                    // reports a change, the context is saved before the row values are read from
                    // the account's entries.
                    if (multa > 0 && GerenciadorContasReceber.AtualizaMultaIndividual(contaReceber, multa, agora)) atualizou = true;

                    if (juros > 0 && GerenciadorContasReceber.AtualizaJurosIndividual(contaReceber, juros, agora)) atualizou = true;

                    if (atualizou) Contexto.SaveChanges();

                    // Increases are the sum of entries typed "J", "A" and "M"; deductions are the
                    // entries typed "D".
                    item.valo_acrescimo = contaReceber.cash_conta_receber_dedu_acres
                        .Where(p => p.tipo_dedu_acres == "J" || p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "M").Sum(q => q.valo_dedu_acres);
                    item.valo_deducao = contaReceber.cash_conta_receber_dedu_acres
                        .Where(p => p.tipo_dedu_acres == "D").Sum(q => q.valo_dedu_acres);
                    item.valo_liquidado = contaReceber.valo_liquidado ?? 0;
                    item.valo_aberto = contaReceber.valo_aberto ?? 0;
                    item.codi_conta_receber = contaReceber.codi_conta_receber;
                    ListaItensAgrupados.Add(item);
                }
            }

            // Totals are computed before the grid is bound, so the labels match the rows shown.
            AtualizaTotais();

            ItensAgrupamentoDataGrid.ItemsSource = ListaItensAgrupados;

            // Tells the user how many grouped receivables are still open and their total, since
            // those are left out of this list.
            if (totalGeralAberto > 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nessa Totalização são exibidos apenas os Lançamentos NÃO AGRUPADOS." +
                        "\nEsse cliente possui " + quantidadeAglutinados + " Lançamentos AGRUPADOS EM ABERTO no Valor de " + totalGeralAberto.ToString("c2"));
            }

            // With no rows the group button is disabled so nothing empty can be saved.
            if (ListaItensAgrupados.Count == 0)
            {
                agruparButton.IsEnabled = false;
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não há lançamentos para agrupar.");
                relacionamentoComboBox.Focus();
            }
            else
            {
                agruparButton.IsEnabled = true;
                KeyboardSimulator.KeyPress(Forms.Keys.Tab);
                ItensAgrupamentoDataGrid.Focus();
            }

            MensagemStatus.ExibeStatus("", CorFundo.Transparente);
        }

        /// <summary>
        /// CancelarButton_OnClick(object sender, RoutedEventArgs e);
        /// </summary>
        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Window_PreviewKeyDown(object sender, KeyEventArgs e);
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F8 calls FiltroButton_OnClick, which only moves focus back to the customer combo
            // box; F9 runs the grouping and Escape closes the window.
            if (e.Key == Key.F8)
            {
                e.Handled = true;
                FiltroButton_OnClick(null, null);
                return;
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                agruparButton_OnClick(null, null);
                return;
            }

            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
                return;
            }

        }

        /// <summary>
        /// itensProcedimentosDataGridCell_GotFocus(object sender, RoutedEventArgs e);
        /// </summary>
        public void itensProcedimentosDataGridCell_GotFocus(object sender, RoutedEventArgs e)
        {
            // Cell focus handling is passed to the shared DataGridEditavel helper.
            DataGridEditavel.ItensDataGridCell_GotFocus(sender, e);
        }

        public void itensProcedimentosDataGridCell_LostFocus(object sender, RoutedEventArgs e)
        {
            DataGridEditavel.ItensDataGridCell_LostFocus(sender, e);
        }

        /// <summary>
        /// Only returns focus to the customer combo box; it does not run the filter.
        /// </summary>
        private void FiltroButton_OnClick(object sender, RoutedEventArgs e)
        {
            relacionamentoComboBox.Focus();
        }

        /// <summary>
        /// Dims the owner window to half opacity while this window is active and restores it when
        /// focus leaves.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 0.5;
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A click acts on the row whose "-" button was clicked; otherwise the row of the first
            // selected cell is used.
            var linha = (sender as FrameworkElement)?.DataContext as cash_agrupamento_conta_receber_item ?? (ItensAgrupamentoDataGrid.SelectedCells.Count > 0 ? ItensAgrupamentoDataGrid.SelectedCells.First().Item : null);
            // Does nothing when neither the clicked row nor a selected cell yields a row.
            if (!(linha is cash_agrupamento_conta_receber_item itemAgrupado)) return;
            // Removing from the BindingList updates the grid. The receivable is only dropped from
            // this group; nothing in the database changes here.
            ListaItensAgrupados.Remove(itemAgrupado);
            AtualizaTotais();
        }

        private void ItensAgrupamentoDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                // Delete is always marked handled in the grid, and the selected row is only
                // removed when the current cell is not being edited.
                if (!ItensAgrupamentoDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                    return;
                }
            }
        }

        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {

        }

        private void agruparButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Nothing is saved before a filter has produced at least one row.
            if (ListaItensAgrupados == null || ListaItensAgrupados.Count == 0) return;

            MensagemStatus.ExibeStatus("Gravando o Agrupamento..." + ListaItensAgrupados.Count + " lançtos", CorFundo.Vermelho);

            // **APURA O CODIGO DA PRIMEIRA CONTA RECEBER NA LISTA**
            var primCodiContaReceber = ListaItensAgrupados.First().codi_conta_receber;
            // The first item gives the group's carteira. The emission and due-date ranges are the
            // minimum and maximum dates over all items. The casts throw if no item has the date.
            cash_conta_receber primParcela = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == primCodiContaReceber);

            // **APURA O CODIGO DA ULTIMA CONTA RECEBER NA LISTA**
            var ultimoCodiContaReceber = ListaItensAgrupados.Last().codi_conta_receber;
            cash_conta_receber ultimoParcela = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == ultimoCodiContaReceber);
            // All grouped accounts are loaded in one query to get the date ranges below.
            var codigosAgrupados = ListaItensAgrupados.Select(i => i.codi_conta_receber).ToList();
            var parcelasAgrupadas = Contexto.cash_conta_receber.Where(p => codigosAgrupados.Contains(p.codi_conta_receber)).ToList();

            // **INICIALIZA A ENTIDADE DE AGRUPAMENTO DE CONTA RECEBER**
            var agrupamentoContaReceber = new cash_agrupamento_conta_receber
            {
                codi_carteira_cobranca_agrupar = 0,
                codi_carteira_cobranca = primParcela.codi_carteira_cobranca,
                codi_empresa = Login.EmpresaRegistrada.codi_empresa,
                codi_relacionamento = CodigoRelacionamento,
                data_agrupamento = DateTime.Today,
                data_emissao_inicial = (DateTime)parcelasAgrupadas.Min(p => p.data_emissao),
                data_emissao_final = (DateTime)parcelasAgrupadas.Max(p => p.data_emissao),
                data_vencimento_inicial = (DateTime)parcelasAgrupadas.Min(p => p.data_vencimento),
                data_vencimento_final = (DateTime)parcelasAgrupadas.Max(p => p.data_vencimento),
                data_vencimento = DateTime.Today,
                situ_conta = "A RECEBER",
                obse_documento = "Agrupamento gerado pela operação 'AGRUPA E BAIXA'",
                stat_entra_cartao_deb_cred = ListaContasReceber.TipoContaReceber == "CAR",
                valo_documento = Decimal.Parse(totalParcelasLabel.Content.ToString().Replace(".","")),  
                valo_liquidado = Decimal.Parse(totalRecParcialLabel.Content.ToString().Replace(".", "")), 
                valo_aberto = Decimal.Parse(totalAReceberLabel.Content.ToString().Replace(".", "")), 
                data_juros = DateTime.Parse(dataJurosTextBox.Text),
                perc_juro_diario = Decimal.Parse(percJurosAtrasoTextBox.Text)
            };

            if (CodigoRelacionamento == 0) agrupamentoContaReceber.codi_relacionamento = primParcela.codi_relacionamento;

            // **INCLUI OS LANCAMENTOS DE CONTAS A RECEBER A SEREM AGRUPADOS**
            foreach (var itemAgrupado in ListaItensAgrupados)
            {
            
                // Item values are recomputed from the stored account. The settled amount here is
                // the sum of its payments, while the grid row used the account's valo_liquidado.
                var contaReceber = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == itemAgrupado.codi_conta_receber);

                var parcelaAgrupada = new cash_agrupamento_conta_receber_item
                {
                    codi_conta_receber = itemAgrupado.codi_conta_receber,
                    valo_acrescimo = contaReceber.cash_conta_receber_dedu_acres
                        .Where(p => p.tipo_dedu_acres == "J" || p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "M").Sum(q => q.valo_dedu_acres),
                    valo_deducao = contaReceber.cash_conta_receber_dedu_acres
                        .Where(p => p.tipo_dedu_acres == "D").Sum(q => q.valo_dedu_acres),
                    valo_liquidado = contaReceber.cash_conta_receber_recebimento
                            .Sum(q => q.valo_recebimento ?? 0),
                    valo_aberto = contaReceber.valo_aberto ?? 0
                };
                agrupamentoContaReceber.cash_agrupamento_conta_receber_item.Add(parcelaAgrupada);
            }

            // **ADICIONA O AGRUPAMENTO E VAI GRAVAR OS ITENS TAMBÉM**
            Contexto.cash_agrupamento_conta_receber.AddObject(agrupamentoContaReceber);
            // This first save writes the group and its items. The code reads the group's generated
            // key only after it, so the accounts are linked in a second pass.
            Contexto.SaveChanges();

            // **VAI ALTERAR O CAMPO CODI_AGRUPAMENTO DES CONTA A RECEBER COM O CODIGO DADO ACIMA, APLICANDO OS VALORES ANTERIORES**
            
            foreach (var itemAgrupado in ListaItensAgrupados)
            {          
                // Each account gets the new group code. After this save the filter and the combo
                // list skip these accounts, since both require no group.
                var itemAgrupadoContaReceber = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == itemAgrupado.codi_conta_receber);
                itemAgrupadoContaReceber.codi_agrupamento = agrupamentoContaReceber.codi_agrupamento_conta_receber;
            }

            Contexto.SaveChanges();

            // Clears the status text before opening the detail screen for the saved group.
            MensagemStatus.LimpaMensagemStatus();

            // **ACESSA A TELA DE DETALHE, JÁ COM O CAMPO codi_agrupamento_receber CONSISTENTE**
            var detalheContasReceberAgrupamento =
                new DetalheContasReceberAgrupamento(Contexto, agrupamentoContaReceber);

            Popup popup = new Popup(detalheContasReceberAgrupamento, this);
            popup.ShowDialog();

            // After the detail popup closes, an Escape keystroke is simulated, which
            // Window_PreviewKeyDown turns into closing this window.
            KeyboardSimulator.KeyPress(Forms.Keys.Escape);


        /*********************************************************************************
         * FIM DA ROTINA DE INCLUIR NOVO REGISTRO DE CONTAS A RECEBER AGRUPADAS E DOS ITENS
         * *******************************************************************************/
        }

        /// <summary>
        /// Showing the panel is what enables deductions in CalcularButton_Click, which only applies
        /// them while this panel is visible.
        /// </summary>
        private void DeducoesButton_Click(object sender, RoutedEventArgs e)
        {
            deducoesStackPanel.Visibility = Visibility.Visible;
            deducoesTextBox.Focus();
        }

        /// <summary>
        /// Makes the interest fields editable; CalcularButton_Click checks the rate box's
        /// IsReadOnly to decide whether to reapply interest.
        /// </summary>
        private void JurosButton_Click(object sender, RoutedEventArgs e)
        {
            percJurosAtrasoTextBox.defineEditavel(true);
            dataJurosTextBox.defineEditavel(true);
            percJurosAtrasoTextBox.Focus();
        }

        private void CalcularButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing to calculate until the filter has listed the receivables.
            if (ListaItensAgrupados == null) return;

            decimal juros = 0;
            // The rate text has "." turned into "," before parsing; a value that does not parse
            // stops the calculation.
            if (!decimal.TryParse(percJurosAtrasoTextBox.Text.Replace(".", ","), out juros))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", você não informou a Taxa de Juros Diários corretamente.", default(CorFundo));
                return;
            }

            // A daily rate above 1 asks for confirmation, showing it times 30 as a monthly rate: 2
            // shows as "60,00".
            if (juros > 1 && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + " você confirma a taxa de Juros de " + $"{juros * 30:n2}" + " ao MÊS ?") == BotaoSelecao.Nao) return;

            DateTime dataJuros = DateTime.Today;
            if (!DateTime.TryParse(dataJurosTextBox.Text, out dataJuros))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", você não informou a Data Base dos Juros corretamente.", default(CorFundo));
                return;
            }

            // The deduction amount is asked for only when the deduction panel is open.
            decimal deducao = 0;
            if (deducoesStackPanel.Visibility == Visibility.Visible)
            {
                if (!decimal.TryParse(deducoesTextBox.Text.Replace(".", ","), out deducao))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", você não informou o Valor da Dedução corretamente.", default(CorFundo));
                    return;
                }

                // A zero deduction means removing every existing deduction, so it is confirmed
                // first.
                if (deducao == 0 && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + " você confirma o ZERAMENTO das DEDUÇÕES ?") == BotaoSelecao.Nao) return;
            }

            decimal totDeducaoDistribuida = 0;
            // The split uses the open total of all rows taken before any row changes, so every
            // share comes from the same base.
            decimal valoTotalGeralAberto = ListaItensAgrupados.Sum(P => P.valo_aberto);
            short ordem = 1;

            foreach (var item in ListaItensAgrupados)
            {
                cash_conta_receber conta = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == item.codi_conta_receber);
                if (!percJurosAtrasoTextBox.IsReadOnly)
                {
                    // Interest is reapplied with the chosen rate and base date, and saved when the
                    // update reports a change.
                    if (GerenciadorContasReceber.AtualizaJurosIndividual(conta, juros, dataJuros)) Contexto.SaveChanges();
                }
                if (deducoesStackPanel.Visibility == Visibility.Visible)
                {
                    if (deducao == 0)
                    {
                        // Copied to a list first because deleting the entries changes the
                        // collection being looped over. Each removed amount is added back to the
                        // open and net values.
                        var liqLista = conta.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "D").ToList();
                        foreach (var deduzido in liqLista)
                        {
                            var ddu = deduzido.valo_dedu_acres;
                            conta.valo_aberto = conta.valo_aberto + ddu;
                            conta.valo_liquido = conta.valo_liquido + ddu;
                            Contexto.cash_conta_receber_dedu_acres.DeleteObject(deduzido);
                            Contexto.SaveChanges();
                        }

                    }
                    else
                    {
                        // Each row gets a share of the deduction matching its part of the open
                        // total. Example: open values 100 and 300 with a 50 deduction give
                        // 100/400*50 = 12.50 for the first row, and the last row takes 50 - 12.50
                        // = 37.50.
                        decimal valorItemRateada = Math.Round((decimal)conta.valo_aberto / valoTotalGeralAberto * deducao, 2);

                        //DEDUCAO O RESIDUAL DO RATEIO. GARANTE QUE O TOTAL DO RATEIO SEJA O VALOR 'DESCONTO A CONCEDER'
                        if (ordem == ListaItensAgrupados.Count) valorItemRateada = deducao - totDeducaoDistribuida;

                        var deducaoAcres = new cash_conta_receber_dedu_acres
                        {
                            cash_conta_receber = conta,
                            codi_conta_receber = conta.codi_conta_receber,
                            data_dedu_acres = DateTime.Today,
                            desc_dedu_acres = "DEDUÇÃO CONCEDIDA NA OPERAÇÃO 'AGRUPA E BAIXA' - " + Login.UsuarioRegistrado.nome_usuario + " " + DateTime.Now.ToLongDateString(),
                            valo_dedu_acres = valorItemRateada,
                            tipo_dedu_acres = "D",
                            usua_responsavel =
                                Login.UsuarioRegistrado.codi_usuario.ToString().PadLeft(3, '0') + "-" +
                                TrataString.Trunca(Login.UsuarioRegistrado.nome_usuario, 15) + " " + DateTime.Now
                                    .ToString()
                        };
                        // The deduction is stored as a "D" entry and taken off the account's open
                        // and net values. It is saved per row, so earlier rows are already written
                        // if a later one fails.
                        conta.cash_conta_receber_dedu_acres.Add(deducaoAcres);
                        conta.valo_aberto -= valorItemRateada;
                        conta.valo_liquido -= valorItemRateada;
                        totDeducaoDistribuida += valorItemRateada;
                        Contexto.SaveChanges();
                    }
                }
                // The row is refreshed from the account so the grid and totals show the new
                // values.
                item.valo_acrescimo = conta.cash_conta_receber_dedu_acres
                    .Where(p => p.tipo_dedu_acres == "J" || p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "M").Sum(q => q.valo_dedu_acres);
                item.valo_deducao = conta.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "D").Sum(q => q.valo_dedu_acres);
                item.valo_liquidado = conta.valo_liquidado ?? 0;
                item.valo_aberto = conta.valo_aberto ?? 0;
                ordem += 1;
            }

            // Afterwards the interest fields are read-only again and the deduction panel is
            // hidden, so the next calculate does neither until its button is pressed.
            AtualizaTotais();

            percJurosAtrasoTextBox.defineEditavel(false);
            dataJurosTextBox.defineEditavel(false);
            deducoesStackPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Sums the rows into nine labels. Fines, interest and increases come from the account's
        /// "M", "J" and "A" entries, while deductions, settled and open values come from the row.
        /// The open value is split into overdue (due before today) and not yet due.
        /// agruparButton_OnClick reads the document, settled and open totals back from these
        /// labels.
        /// </summary>
        private void AtualizaTotais()
        {
            decimal totalContasReceber = 0, totalMultas = 0, totalJuros = 0, totalAcrescimos = 0;
            decimal totalDeducoes = 0, totalLiquidado = 0, totalAberto = 0, totalVencida = 0, totalAvencer = 0;

            foreach (var item in ListaItensAgrupados)
            {
                cash_conta_receber conta = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == item.codi_conta_receber);
                totalContasReceber += conta.valo_documento ?? 0;
                totalMultas +=
                    conta.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "M").Sum(q => q.valo_dedu_acres);
                totalJuros +=
                    conta.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "J").Sum(q => q.valo_dedu_acres);
                totalAcrescimos +=
                    conta.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "A").Sum(q => q.valo_dedu_acres);
                totalDeducoes += item.valo_deducao;
                totalLiquidado += item.valo_liquidado;
                totalAberto += item.valo_aberto;
                if (conta.data_vencimento < DateTime.Today) totalVencida += item.valo_aberto; else totalAvencer += item.valo_aberto;
            }

            // Labels use the "n2" format, for example "1.234,56". The group button strips the "."
            // to "1234,56" before parsing.
            totalParcelasLabel.Content = $"{totalContasReceber:n2}";
            totalMultaLabel.Content = $"{totalMultas:n2}";
            totalJurosLabel.Content = $"{totalJuros:n2}";
            totalAcrescimosLabel.Content = $"{totalAcrescimos:n2}";
            totalDeducoesLabel.Content = $"{totalDeducoes:n2}";
            totalRecParcialLabel.Content = $"{totalLiquidado:n2}";
            totalAReceberLabel.Content = $"{totalAberto:n2}";
            totalVencidasLabel.Content = $"{totalVencida:n2}";
            totalAVencerLabel.Content = $"{totalAvencer:n2}";
        }
    }
}
