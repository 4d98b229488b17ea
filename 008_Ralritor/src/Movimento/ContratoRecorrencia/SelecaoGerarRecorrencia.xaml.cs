/*
 * Lists the recurring contract charges that fall due in a chosen window, issues bank slips
 * (boletos) for their receivables and sends a chosen slip to the customer. The constructor seeds
 * the static filter dates. The filter action checks those dates and calls
 * CarregaRecorrenciasPeriodo, which reads contracts, receivables and slips through the shared
 * ListaContratoRecorrencia.Contexto and fills ListaRecorrencias and the static ValorTotalComissao.
 * Slip generation requires every listed row to already have a receivable, works through its own
 * Cash context and then replaces the shared context. Sending looks up the row's
 * CodigoBoletoCobranca, uploads the PDF to the client area once, then delivers by WhatsApp
 * template API, e-mail or a WhatsApp web link, and records the send time.
 */
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Data.Entity;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Cash;
using Cash.Movimento.ContasReceber;
using Cash.Movimento.ContasReceberBoleto;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Application = System.Windows.Application;
using CheckBox = System.Windows.Controls.CheckBox;
using Control = System.Windows.Controls.Control;
using Cursors = System.Windows.Input.Cursors;
using DataGridCell = System.Windows.Controls.DataGridCell;
using KeyboardSimulator = MouseKeyboardLibrary.KeyboardSimulator;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using Label = System.Windows.Controls.Label;
using MessageBox = System.Windows.MessageBox;
using Mouse = System.Windows.Input.Mouse;
using Orientation = System.Windows.Controls.Orientation;
using Point = System.Windows.Point;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using System.Net.Http;
using Microsoft.CSharp.RuntimeBinder;
using Color = System.Windows.Media.Color;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.Http.Headers;
using System.Net;

namespace Ralritor.Movimento.ContratoRecorrencia
{
    /// <summary>
    /// Interaction logic for SelecaoGerarRecorrencia.xaml
    /// </summary>
    public partial class SelecaoGerarRecorrencia : Window
    {
        #region CONSTRUTORES

        public static SelecaoGerarRecorrencia Instance { get; private set; }
        public ObservableCollection<ItemRecorrencia> ListaRecorrencias { get; set; }
        /// <summary>
        /// Static total commission for the loaded period. CarregaRecorrenciasPeriodo resets it and
        /// then adds value × percent / 100 for every active item of every contract in range,
        /// without rounding and whether or not the receivable is paid. For example, an item of 150
        /// at 10% adds 15.
        /// </summary>
        public static decimal ValorTotalComissao = 0;

        public SelecaoGerarRecorrencia()
        {
            // Clearing the application-wide cursor override restores the normal pointer, in case a
            // caller left a wait cursor set while the window was being built.
            Mouse.OverrideCursor = null;
            InitializeComponent();
            // Pointing the DataContext at the window itself exposes its properties to bindings
            // declared in the XAML.
            DataContext = this;

            // The grid is bound to this one collection instance, which later calls clear and
            // refill instead of replacing. Because it is observable, adds and removes reach the
            // grid directly.
            ListaRecorrencias = new ObservableCollection<ItemRecorrencia>();
            RecorrenciaDataGrid.ItemsSource = ListaRecorrencias;

            // Picks a default window that lies inside a single month. On day 1–10 it is the
            // 11th–20th. On day 11–20 it is the 21st to the month's last day. From day 21 on it is
            // the 1st–10th of the next month. Adding 11 days to any day of 21 or later always
            // crosses into the following month, including from the 21st of February and from
            // December into January. For example, on the 25th the window becomes the 1st–10th of
            // the next month.
            DataInicialFiltro = DateTime.Today.Day <= 20
                ? (DateTime.Today.Day <= 10
                    ? new DateTime(DateTime.Today.Year, DateTime.Today.Month, 11)
                    : new DateTime(DateTime.Today.Year, DateTime.Today.Month, 21)
                ) :
                new DateTime((DateTime.Today.AddDays(11).Year),
                    (DateTime.Today.AddDays(11).Month),
                    1);

            // The end date mirrors the start-date branches, so the pair always shares month and
            // year and passes the same-month check in FiltrarButton_OnClick.
            DataFinalFiltro = DateTime.Today.Day <= 20 ?
                (DateTime.Today.Day <= 10
                    ? new DateTime(DateTime.Today.Year, DateTime.Today.Month, 20)
                    : new DateTime(DateTime.Today.Year, DateTime.Today.Month,
                        DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month)))
                :
                new DateTime((DateTime.Today.AddDays(11).Year),
                    (DateTime.Today.AddDays(11).Month),
                    10);

            // Sends a simulated Tab key press through the keyboard library. Whichever control has
            // keyboard focus when the press is processed receives it.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        #endregion

        #region CARREGAR_RECORRENCIAS_PERIODO

        /// <summary>
        /// Rebuilds the grid rows for the current static filter dates. With imprimirItens false it
        /// adds one row per contract due in the window. With true it adds one row per active item,
        /// and the contract's remaining value goes only on the first row. Every contract row is
        /// read into memory first, and each one then costs separate queries for the salesperson,
        /// receivable and slip.
        /// </summary>
        public void CarregaRecorrenciasPeriodo(bool imprimirItens = false)
        {
            // Alimenta a lista de recorrencias do DataGrid principal
            ListaRecorrencias.Clear();
            // Reset here because the item loop below accumulates into this static across every
            // contract of the run.
            ValorTotalComissao = 0;

            // Any tipo_recorrencia other than "M" goes through the annual branch.
            foreach (var itemRecorrencia in ListaContratoRecorrencia.Contexto.ralritor_contrato_recorrencia.ToList())
            {
                // This placeholder is always overwritten by one of the two branches below before
                // it is compared with the window.
                DateTime vencimentoRecorrencia = DateTime.MinValue;

                // Monthly contracts are placed in the month and year of DataInicialFiltro. A day
                // above 28 in February becomes the 28th, even in leap years. A day past the
                // month's end becomes the last day. For example, day 31 in April gives the 30th,
                // and day 30 in February gives the 28th.
                if (itemRecorrencia.tipo_recorrencia == "M")
                {
                    // Recorrencia Mensal
                    if (itemRecorrencia.data_dia_vencimento > 28 && DataInicialFiltro.Month == 2)
                        vencimentoRecorrencia = new DateTime(DataInicialFiltro.Year, DataInicialFiltro.Month, 28);
                    else if (itemRecorrencia.data_dia_vencimento > DateTime.DaysInMonth(DataInicialFiltro.Year, DataInicialFiltro.Month))
                        vencimentoRecorrencia = new DateTime(DataInicialFiltro.Year, DataInicialFiltro.Month,
                            DateTime.DaysInMonth(DataInicialFiltro.Year, DataInicialFiltro.Month));
                    else
                        vencimentoRecorrencia = new DateTime(DataInicialFiltro.Year, DataInicialFiltro.Month,
                            Convert.ToInt32(itemRecorrencia.data_dia_vencimento));
                }
                else
                {
                    // Recorrencia Anual
                    if (itemRecorrencia.data_dia_vencimento > 28 && itemRecorrencia.data_mes_vencimento == 2)
                        vencimentoRecorrencia = new DateTime(DataInicialFiltro.Year, 2, 28);
                    else
                        vencimentoRecorrencia = new DateTime(DataInicialFiltro.Year,
                            Convert.ToInt32(itemRecorrencia.data_mes_vencimento),
                            Convert.ToInt32(itemRecorrencia.data_dia_vencimento));
                }

                // cai fora se o vencimento estiver fora do intervalo solicitado
                if (vencimentoRecorrencia < DataInicialFiltro || vencimentoRecorrencia > DataFinalFiltro) continue;

                // busca funcionário vendedor
                var vendedor = ListaContratoRecorrencia.Contexto.geral_funcionario
                    .FirstOrDefault(p => p.codi_funcionario == itemRecorrencia.codi_funcionario);

                // localiza Conta a Receber do contrato na data de vencimento da recorrência
                var contaReceber = ListaContratoRecorrencia.Contexto.cash_conta_receber
                    .FirstOrDefault(p => p.codi_contrato_recorrencia == itemRecorrencia.codi_contrato_recorrencia
                                         && p.data_vencimento == vencimentoRecorrencia);

                // ----------------- BOLETO ----------------
                var horaEnviadoAreaCliente = "";
                // Every slip field defaults to empty or zero. Rows whose receivable has no slip
                // number therefore show blanks and carry CodigoBoletoCobranca 0, and the send
                // handler treats that as a missing slip.
                var horaEnviadoWhats = "";
                var horaEnviadoApiMeta = "";
                var horaEnviadoEmail = "";
                string nroBoleto = "";
                int codigoBoletoCobranca = 0;

                // Slip details are read only when a receivable exists for this contract and due
                // date and already carries a slip number. Otherwise the defaults above stand.
                if (contaReceber != null && !string.IsNullOrEmpty(contaReceber.nume_boleto))
                    // Busca os dados do Boleto gerado
                {
                    // The slip is found by receivable key. If there are several, FirstOrDefault
                    // takes whichever row the database returns first.
                    var boletoCobranca = ListaContratoRecorrencia.Contexto.cash_boleto_cobranca
                        .FirstOrDefault(p => p.codi_conta_receber == contaReceber.codi_conta_receber);

                    if (boletoCobranca != null)
                    {
                        // A null or minimum timestamp means the slip was never sent on that
                        // channel, and it becomes an empty string. The send handler tests that
                        // empty string to decide whether the client-area upload is still due.
                        horaEnviadoAreaCliente =
                            (GerenciadorObjetos.EstaNullOuMinValue(boletoCobranca.hora_area_do_cliente))
                                ? ""
                                : boletoCobranca.hora_area_do_cliente.ToString();
                        // Same empty-or-text rule for the WhatsApp web send time.
                        horaEnviadoWhats = (GerenciadorObjetos.EstaNullOuMinValue(boletoCobranca.hora_enviado_whats))
                            ? ""
                            : boletoCobranca.hora_enviado_whats.ToString();
                        // Same rule for the WhatsApp API send time.
                        horaEnviadoApiMeta =
                            (GerenciadorObjetos.EstaNullOuMinValue(boletoCobranca.hora_enviado_api_meta))
                                ? ""
                                : boletoCobranca.hora_enviado_api_meta.ToString();
                        // Same rule for the e-mail send time.
                        horaEnviadoEmail = (GerenciadorObjetos.EstaNullOuMinValue(boletoCobranca.hora_enviado_email))
                            ? ""
                            : boletoCobranca.hora_enviado_email.ToString();

                        // The slip number and key are copied into the row so the send handler can
                        // find this slip again without repeating this lookup.
                        nroBoleto = boletoCobranca.nume_boleto;
                        codigoBoletoCobranca = boletoCobranca.codi_boleto_cobranca;
                    }
                }

                // Qdo é produto, cada item tera sua linha de recorrencia (Qdo Serviço, já esta no valor de recorrencia do contrato)
                decimal valorRecorrencia = itemRecorrencia.valo_recorrencia;

                // Subtracts every active product item from the contract value, leaving the
                // residual that the grid and totals show. For example, a contract of 500 with
                // active items of 200 and 100 shows 200.
                foreach (var item in itemRecorrencia.ralritor_contrato_recorrencia_item.ToList())
                {
                    // Plain alias of the loop variable, used by the tests below.
                    var ralritor_contrato_recorrencia_item = item;

                    // An item whose end date falls before the window start is skipped. A null or
                    // minimum end date counts as open-ended.
                    if (!GerenciadorObjetos.EstaNullOuMinValue(
                            ralritor_contrato_recorrencia_item.data_final_recorrencia) &&
                        ralritor_contrato_recorrencia_item.data_final_recorrencia < DataInicialFiltro) continue;
                    // Only items that start on or before the window end are subtracted and earn
                    // commission.
                    if (ralritor_contrato_recorrencia_item.data_inicio_recorrencia <= DataFinalFiltro)
                    {
                        // Items that reduce the contract value here also add to ValorTotalComissao
                        // on the next line. The two figures therefore always cover the same set of
                        // items.
                        valorRecorrencia -= ralritor_contrato_recorrencia_item.valo_recorrencia;
                        ValorTotalComissao += ralritor_contrato_recorrencia_item.valo_recorrencia *
                                              ralritor_contrato_recorrencia_item.perc_comissao /
                                              100;
                    }
                }

                // Item rows use the same activity test as the subtraction loop above, so every
                // item counted in the subtraction gets a row here.
                if (imprimirItens)
                {
                    // Adiciona o ITEM na lista de recorrencias DataGrid principal
                    int i = 1;
                    // A contract with no active item gets no row at all in this mode, because rows
                    // are added only inside this loop.
                    foreach (var itens in itemRecorrencia.ralritor_contrato_recorrencia_item.ToList())
                    {
                        var ralritor_contrato_recorrencia_item = itens;
                        // Stays zero unless the receivable is paid, so unpaid items show no
                        // commission even though they are counted in ValorTotalComissao.
                        var valorComissaoPagar = 0m;

                        // Skips items that start after the window ends, matching the start test of
                        // the subtraction loop.
                        if (ralritor_contrato_recorrencia_item.data_inicio_recorrencia > DataFinalFiltro)
                            continue;

                        // Same end-date rule as the subtraction loop. The item is kept when it is
                        // open-ended or ends on or after the window start.
                        if (GerenciadorObjetos.EstaNullOuMinValue(
                                ralritor_contrato_recorrencia_item.data_final_recorrencia) ||
                            ralritor_contrato_recorrencia_item.data_final_recorrencia >= DataInicialFiltro)
                        {
                            // Commission per row is paid only on a receivable in situation
                            // "LIQUIDADA". It is rounded to 2 decimals, for example 199.90 × 7.5 /
                            // 100 = 14.9925, shown as 14.99.
                            if (contaReceber != null && contaReceber.situ_conta == "LIQUIDADA")
                            {
                                valorComissaoPagar = Math.Round(
                                    ralritor_contrato_recorrencia_item.valo_recorrencia *
                                    ralritor_contrato_recorrencia_item.perc_comissao / 100, 2);
                            }

                            // Each item row repeats the contract, customer, receivable and slip
                            // data, so deleting or sending from any of them addresses the same
                            // receivable.
                            ListaRecorrencias.Add(new ItemRecorrencia()
                            {
                                CodigoRecorrencia = itemRecorrencia.codi_contrato_recorrencia,
                                CodigoRelacionamento = itemRecorrencia.codi_relacionamento ?? 0,
                                RazaoSocialRelacionamento = itemRecorrencia.geral_relacionamento?.nome_razao_social,
                                NomeFantasiaRelacionamento = itemRecorrencia.geral_relacionamento?.nome_fantasia,
                                CodigoFuncionarioVendedor = itemRecorrencia.codi_funcionario ?? 0,
                                NomeVendedor = (vendedor == null) ? "Nenhum" : vendedor.nome_funcionario,
                                DataVencimento = vencimentoRecorrencia,
                                EstaVencida = vencimentoRecorrencia < DateTime.Today,
                                ValorRecorrencia = (i == 1) ? valorRecorrencia : 0,
                                TipoRecorrencia = itemRecorrencia.tipo_recorrencia == "M" ? "MENSAL" : "ANUAL",
                                NomeProduto = ralritor_contrato_recorrencia_item.ralritor_produto.nome_produto,
                                PercComissaoProduto = ralritor_contrato_recorrencia_item.perc_comissao,
                                ValorProduto = ralritor_contrato_recorrencia_item.valo_recorrencia,
                                InicioRecorrenciaProduto = ralritor_contrato_recorrencia_item.data_inicio_recorrencia ??
                                                           DateTime.MinValue,
                                ValorComissaoPagar = valorComissaoPagar,
                                CodigoContaReceber = (contaReceber == null) ? 0 : contaReceber.codi_conta_receber,
                                CodigoBoletoCobranca = codigoBoletoCobranca,
                                NumeroBoleto = nroBoleto,
                                HoraAreaDoCliente = horaEnviadoAreaCliente,
                                HoraEnviadoApiMeta = horaEnviadoApiMeta,
                                HoraEnviadoEmail = horaEnviadoEmail,
                                HoraEnviadoWhats = horaEnviadoWhats

                            });
                            // Only the first row of a contract carries valorRecorrencia and later
                            // rows carry 0. The grid total then counts the residual once, and slip
                            // generation, which skips zero-value rows, handles each receivable
                            // once.
                            i++;
                        }
                    }
                }
                else
                {
                    // Adiciona o Recorrencia na lista de recorrencias DataGrid principal
                    ListaRecorrencias.Add(new ItemRecorrencia()
                    {
                        CodigoRecorrencia = itemRecorrencia.codi_contrato_recorrencia,
                        CodigoRelacionamento = itemRecorrencia.codi_relacionamento ?? 0,
                        RazaoSocialRelacionamento = itemRecorrencia.geral_relacionamento?.nome_razao_social,
                        NomeFantasiaRelacionamento = itemRecorrencia.geral_relacionamento?.nome_fantasia,
                        CodigoFuncionarioVendedor = itemRecorrencia.codi_funcionario ?? 0,
                        NomeVendedor = (vendedor == null) ? "Nenhum" : vendedor.nome_funcionario,
                        DataVencimento = vencimentoRecorrencia,
                        EstaVencida = vencimentoRecorrencia < DateTime.Today,
                        ValorRecorrencia = valorRecorrencia,
                        TipoRecorrencia = itemRecorrencia.tipo_recorrencia == "M" ? "MENSAL" : "ANUAL",
                        CodigoContaReceber = (contaReceber == null) ? 0 : contaReceber.codi_conta_receber,
                        CodigoBoletoCobranca = codigoBoletoCobranca,
                        NumeroBoleto = nroBoleto,
                        HoraAreaDoCliente = horaEnviadoAreaCliente,
                        HoraEnviadoApiMeta = horaEnviadoApiMeta,
                        HoraEnviadoEmail = horaEnviadoEmail,
                        HoraEnviadoWhats = horaEnviadoWhats
                    });
                }
            }

            // Clears the "Agrupando" status that FiltrarButton_OnClick shows before calling this
            // method.
            MensagemStatus.LimpaMensagemStatus();
        }

        #endregion

        #region FILTROS

        /// <summary>
        /// Static filter dates are shared by all instances of this window. The constructor, the
        /// same-month check and CarregaRecorrenciasPeriodo all read these values, not the text
        /// boxes.
        /// </summary>
        public static DateTime DataInicialFiltro { get; set; }
        public static DateTime DataFinalFiltro { get; set; }

        #endregion

        #region FILTRAR_BUTTON

        /// <summary>
        /// Validates both date boxes and returns focus to the first invalid one. It then requires
        /// both filter dates to share month and year, because CarregaRecorrenciasPeriodo places
        /// monthly due dates in a single month. After that it reloads the rows and refreshes the
        /// count, value total and commission labels.
        /// </summary>
        private void FiltrarButton_OnClick(object sender, RoutedEventArgs e)
        {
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

            // For example, a window from the 21st of one month to the 10th of the next is refused
            // here, so the user never sees a partial load.
            if (DataFinalFiltro.Month != DataInicialFiltro.Month || DataFinalFiltro.Year != DataInicialFiltro.Year)
            {
                MensagemAlerta.Exibe("O Período deve ser do mesmo mês e ano", CorFundo.Vermelha, 0);
                return;
            }

            MensagemStatus.ExibeStatus("Agrupando as Recorrências...", CorFundo.Laranja);

            // Called without arguments, so the grid always gets one row per contract from this
            // handler.
            CarregaRecorrenciasPeriodo();
            
            // Rebinding the same collection through null makes the grid rebuild every row,
            // including fields of existing items that the collection alone would not report.
            RecorrenciaDataGrid.ItemsSource = null;
            RecorrenciaDataGrid.ItemsSource = ListaRecorrencias;

            quantidadeContratos.Content = ListaRecorrencias.Count;
            // The value total sums ValorRecorrencia, which is each contract's residual after
            // subtracting its active items.
            valorTotal.Content = ListaRecorrencias.Sum(p => p.ValorRecorrencia);
            valorTotalComissao.Content = ValorTotalComissao;

            // Generating slips and saving are enabled only when the filter produced rows. An empty
            // period leaves both off.
            gravarButton.IsEnabled = gerarBoletoButton.IsEnabled = RecorrenciaDataGrid.Items.Count > 0;
        }

        #endregion

        #region CANCELAR_BUTTON

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion

        #region KEY_DOWN

        /// <summary>
        /// Keyboard shortcuts call the click handlers with null sender and arguments, so those
        /// handlers must not read either parameter. Marking the key handled stops it from reaching
        /// the focused control.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F8)
            {
                e.Handled = true;
                FiltrarButton_OnClick(null, null);
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                // F9 invokes gravarContaReceberButton_OnClick.
                gravarContaReceberButton_OnClick(null, null);
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }

        #endregion

        #region OPACITY_CHANGE

        /// <summary>
        /// The owner is dimmed while this window is active and restored on deactivation, so the
        /// owner's opacity follows focus switches between windows.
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
        #endregion

        #region EXCLUIR_ITEM_CLICK
        
        /// <summary>
        /// Removes the selected row from the in-memory list only, so the database is untouched.
        /// Slip generation iterates this list, so a removed contract is left out of the next
        /// generation.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // obtém a linha selecionada
            var itemSelecionado = RecorrenciaDataGrid.SelectedItem as ItemRecorrencia;
            if (itemSelecionado == null)
                return;
           
            // remove a linha
            ListaRecorrencias.Remove(itemSelecionado);

            // Count and value total are recomputed from what is left in the list.
            quantidadeContratos.Content = ListaRecorrencias.Count;
            valorTotal.Content = ListaRecorrencias.Sum(p => p.ValorRecorrencia);
        }

        #endregion

        #region EXCLUIR_ITEM_KEYDOWN
        
        /// <summary>
        /// The Delete key removes the selected row only when the current cell is not being edited.
        /// </summary>
        private void ItensAgrupamentoDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;

                // CelulaSelecionada is read from the grid control.
                if (!RecorrenciaDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        #endregion

        #region GERAR_BOLETO_CLICK

        /// <summary>
        /// Issues slips for the listed receivables that still lack one. First it picks the bank
        /// account, then it checks that every row has a receivable. It then validates each
        /// customer's CEP and CPF or CNPJ, and any failure aborts before anything is generated.
        /// After generation it waits for slip numbers, reloads the shared context and copies the
        /// numbers into the rows.
        /// </summary>
        private void gerarBoletoButton_OnClick(object sender, RoutedEventArgs e)
        {
            // idenfica a conta bancária para cobrança
            cash_banco_caixa contaBanco = ListaContratoRecorrencia.Contexto.cash_banco_caixa
                .FirstOrDefault(p => p.tipo_banco_caixa == "B");

            // Verifica se tem mais de uma conta com boletagem
            if (ListaContratoRecorrencia.Contexto.cash_banco_caixa.Count(p => p.tipo_banco_caixa == "B") > 1)
            {
                // With several slip-issuing accounts the user must choose one. A result of 0 means
                // no choice and aborts generation.
                var selecaoContaCobranca = new SelecaoContaCobrancaBoleto {Owner = GetWindow(this)};
                selecaoContaCobranca.ShowDialog();

                if (selecaoContaCobranca.CodigoBancoCaixaSelecionado == 0)
                {
                    MensagemAlerta.Exibe("A Conta para Cobrança não foi informada.", CorFundo.Vermelha, 0);
                    return;
                }

                contaBanco = ListaContratoRecorrencia.Contexto.cash_banco_caixa
                    .FirstOrDefault(p => p.codi_banco_caixa == selecaoContaCobranca.CodigoBancoCaixaSelecionado);
            }

            // localiza quais recorrencias necessitam de lançamento a receber
            var usuarioCash = new CashEntidades(Titanium.Login.ConexaoStringCash);
            // A separate Cash context loads every receivable into memory. Both passes below search
            // this same list, and GerarBoleto later works on entities tracked by this context.
            var contasReceber = usuarioCash.cash_conta_receber.ToList();
            
            // First pass: each row must already have a receivable for its contract and due date.
            // The first missing one aborts with the customer's name. Item rows of one contract
            // share that key and pass or fail together.
            foreach (var itemRecorrencia in ListaRecorrencias)
            {
                // caso seja uma gravação e já exista lançamento em uma chave nova, cai fora
                Cash.cash_conta_receber contaReceber = contasReceber.FirstOrDefault(p =>
                    p.codi_contrato_recorrencia == itemRecorrencia.CodigoRecorrencia &&
                    p.data_vencimento == itemRecorrencia.DataVencimento);
                
                if (contaReceber == null)
                {
                    MensagemAlerta.Exibe($"Falta gravar a Conta a Receber do cliente {itemRecorrencia.RazaoSocialRelacionamento}", CorFundo.Vermelha, 0);
                    return;
                }
            }

            // Counts the receivables queued below, so it always equals the list's Count.
            short qtoBoletosGerados = 0;
            
            // Alimenta a lista de AR com as contas a Receber de Recorrencia
            List<Cash.cash_conta_receber> listaContasReceberAGerarBoletos = new List<Cash.cash_conta_receber>();
            
            // This empty account object is replaced as soon as one receivable is queued, and it is
            // used only when the list is not empty.
            Cash.cash_banco_caixa contaBancoBoleto = new Cash.cash_banco_caixa();
            
            foreach (var itemRecorrencia in ListaRecorrencias)
            {
                // Zero-value rows are skipped. These are the later item rows of a contract and any
                // contract whose items consume its whole value.
                if (itemRecorrencia.ValorRecorrencia == 0)
                    continue;

                // localiza a conta a receber que ainda não tem boleto
                Cash.cash_conta_receber contaReceber = contasReceber.FirstOrDefault(p =>
                    p.codi_contrato_recorrencia == itemRecorrencia.CodigoRecorrencia &&
                    p.data_vencimento == itemRecorrencia.DataVencimento &&
                    string.IsNullOrEmpty(p.nume_boleto));
                
                // The lookup also requires an empty slip number, so receivables that already have
                // a slip are not queued again. Re-running only issues the missing ones.
                if (contaReceber != null )
                {
                    // Localiza o relacionamento e verifica se tem os dados necessarios para gerar Boleto (Endereço, CEP, CPF ou CNPJ)
                    geral_relacionamento geralRelacionamento = ListaContratoRecorrencia.Contexto.geral_relacionamento.FirstOrDefault(p =>
                        p.codi_relacionamento == itemRecorrencia.CodigoRelacionamento);
                    
                    // A CEP shorter than 8 characters aborts the whole run before any slip is
                    // generated, because generation happens only after this loop.
                    if (string.IsNullOrEmpty(geralRelacionamento.ende_cep) || geralRelacionamento.ende_cep.Length < 8)
                    {
                        MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, o CEP do endereço do Cliente não está preenchido corretamente no Cadastro.", 
                            CorFundo.Vermelha, 0);

                        return;
                    }

                    // Individuals ("F") need a CPF of at least 11 characters. Null counts as
                    // empty.
                    if (geralRelacionamento.tipo_fisica_juridica == "F" && (geralRelacionamento.nume_cpf ?? "").Length < 11)
                    {
                        MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, o CPF do Cliente não está preenchido corretamente no Cadastro.", 
                            CorFundo.Vermelha, 0);

                        return;
                    }
                    
                    // Companies ("J") need a CNPJ of at least 14 characters. Other type codes pass
                    // without a document check.
                    if (geralRelacionamento.tipo_fisica_juridica == "J" && (geralRelacionamento.nume_cnpj ?? "").Length < 14)
                    {
                        MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, o CNPJ do Cliente não está preenchido corretamente no Cadastro.", 
                            CorFundo.Vermelha, 0);

                        return;
                    }
                    
                    // Localiza os dados da conta Boleto
                    contaBancoBoleto = usuarioCash.cash_banco_caixa.FirstOrDefault(p =>
                        p.codi_banco_caixa == contaBanco.codi_banco_caixa);

                    // Queued entities are the very objects whose nume_boleto the wait loop below
                    // polls.
                    listaContasReceberAGerarBoletos.Add(contaReceber);
                    qtoBoletosGerados++;
                }
            }
            
            if (listaContasReceberAGerarBoletos.Count > 0)
            {
                // For example, with 3 receivables queued the status reads "gerando 3 boletos", and
                // with 1 it drops the "s".
                MensagemStatus.ExibeStatus($"Aguarde, gerando {listaContasReceberAGerarBoletos.Count} boleto{(listaContasReceberAGerarBoletos.Count > 1 ? "s": "")}...",
                    CorFundo.Laranja);

                // Generation fills nume_boleto on the listed entities; the loop below polls them
                // every 500 ms on the UI thread and waits with no timeout until all have a number.
                // A refused generation has shown its message and numbers none, so it ends here.
                if (!GerenciadorBoletos.GerarBoleto(usuarioCash, null, contaBancoBoleto, listaContasReceberAGerarBoletos))
                    return;

                // The UI thread blocks during each sleep, so the window does not repaint or
                // respond until every queued receivable has a number.
                var temPendente = true;
                while (temPendente)
                {
                    System.Threading.Thread.Sleep(500);
                    temPendente = listaContasReceberAGerarBoletos.Any(p => string.IsNullOrEmpty(p.nume_boleto));
                }
                
                // A fresh context replaces the shared one so the queries below, and every later
                // handler, read the slip numbers written during generation rather than values
                // cached by the old context.
                ListaContratoRecorrencia.Contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);

                // The count reported is the number of receivables queued, since the wait loop
                // above ends only when all of them are numbered.
                MensagemAlerta.Exibe($"Foram gerados {qtoBoletosGerados} Boletos",
                    qtoBoletosGerados > 0 ? CorFundo.Verde : CorFundo.Vermelha);
                
                // Atualiza os dados na tela com os boletos gerados
                foreach (var itemRecorrencia in ListaRecorrencias)
                {
                    // Busca a conta receber
                    cash_conta_receber contaReceber = ListaContratoRecorrencia.Contexto.cash_conta_receber.FirstOrDefault(p =>
                        p.codi_contrato_recorrencia == itemRecorrencia.CodigoRecorrencia &&
                        p.data_vencimento == itemRecorrencia.DataVencimento);

                    if (contaReceber != null)
                    {
                        // Only NumeroBoleto is refreshed. CodigoBoletoCobranca and the send times
                        // keep their loaded values until the list is filtered again, and the send
                        // handler looks the slip up by CodigoBoletoCobranca.
                        itemRecorrencia.NumeroBoleto = contaReceber.nume_boleto;
                    }
                }

                // Rebinding makes the grid show the slip numbers just written into existing rows.
                RecorrenciaDataGrid.ItemsSource = null;
                RecorrenciaDataGrid.ItemsSource = ListaRecorrencias;
            }
            else
            {
                // Reached when every row has zero value or already has a slip.
                MensagemAlerta.Exibe("Não há Boletos para gerar!", CorFundo.Amarela);
            }
        }
        
        #endregion
        
        #region ENVIAR_BOLETO_CLIENTE_CLICK
        
        /// <summary>
        /// Sends the selected row's slip. The channel is chosen from the clicked TitaniumButton's
        /// Titulo. "Whats API" is tested before the plain "Whats" match, since that substring also
        /// matches the API title, and anything else containing "E-mail" goes by e-mail. Before any
        /// channel runs, the PDF is uploaded to the client area if the row shows no upload time.
        /// Send times go to the slip entity and the row, and the shared context is saved at the
        /// end.
        /// </summary>
        private async void enviarBoletoClienteButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Retorna a Linha selecionada do grid
            var itemSelecionado = RecorrenciaDataGrid.SelectedItem as ItemRecorrencia;

            // With no selected row nothing happens.
            if (itemSelecionado == null) return;
            
            // Busca o Boleto Gerado no Banco
            var boletoGerado = ListaContratoRecorrencia.Contexto.cash_boleto_cobranca
                .FirstOrDefault(p => p.codi_boleto_cobranca ==
                                     itemSelecionado.CodigoBoletoCobranca);

            // A row loaded without a slip carries CodigoBoletoCobranca 0 and finds nothing here,
            // so it gets the same cancelled-or-deleted message as a slip in situation "C".
            if (boletoGerado == null || boletoGerado.situ_boleto == "C")
            {
                MensagemAlerta.Exibe("Este Boleto foi Cancelado ou Excluído !", CorFundo.Vermelha, 0);
                return;
            }
            
            // The contract supplies the WhatsApp number, e-mail address and recipient name used
            // below.
            var contratoRecorrencia = ListaContratoRecorrencia.Contexto.ralritor_contrato_recorrencia.FirstOrDefault(p =>
                p.codi_contrato_recorrencia ==
                itemSelecionado.CodigoRecorrencia);
            
            // Busca a Conta onde foi gerado o Boleto
            var contaBanco = ListaContratoRecorrencia.Contexto.cash_banco_caixa
                .FirstOrDefault(p => p.codi_banco_caixa ==
                                     boletoGerado.codi_banco_caixa);

            // Busca o CNPJ ou CPF da empresa local da conexão
            var documentoEmpresa = "";
            // The company folder segment uses the CNPJ when present, else the CPF, else stays
            // empty.
            if (!string.IsNullOrEmpty(Titanium.Login.EmpresaRegistrada.nume_cnpj))
                documentoEmpresa = Titanium.Login.EmpresaRegistrada.nume_cnpj;
            else if (!string.IsNullOrEmpty(Titanium.Login.EmpresaRegistrada.nume_cpf))
                documentoEmpresa = Titanium.Login.EmpresaRegistrada.nume_cpf;
            
            // Busca os Dados do Sacado do Boleto
            var geralRelacionamento = ListaContratoRecorrencia.Contexto.geral_relacionamento.FirstOrDefault(p =>
                p.codi_relacionamento == itemSelecionado.CodigoRelacionamento);
            
            // Busca o PDF do Boleto salvo
            var razaoSocialSemBarras = geralRelacionamento.nome_razao_social.Replace("/", " ");

            // Builds the PDF name from customer, slip number and due date. Slashes in the company
            // name become spaces first, because they would otherwise act as folder separators, and
            // the date's slashes become dashes. For example, "Alfa/Beta" with slip 123 becomes
            // "Alfa_Beta_Boleto_123_Vencto_" followed by the dashed date.
            var nomeArquivo = TrataString.RemoveAcentos(razaoSocialSemBarras, null) +
                              " Boleto " + boletoGerado.nume_boleto + " Vencto " +
                              itemSelecionado.DataVencimento.ToShortDateString().Replace("/","-");
            // Runs after the whole name is assembled, so spaces inside the customer name and
            // around the fixed words all become underscores.
            nomeArquivo = nomeArquivo.Replace(" ", "_");

            // Se a conexão é da base administrativa monta um sufixo no nome do arquivo para identificar o sistema de onde ele veio
            if (Titanium.Login.BancoAdmValrazo)
            {
                // identifica de qual banco veio
                var licencaSoftware = Titanium.Login.ContextoTitanium.sistema_licenca_software
                    .Where(p => p.codi_relacionamento == itemSelecionado.CodigoRelacionamento)
                    .ToList().FirstOrDefault();
                
                // With the administrative-database flag set, the customer's software license adds
                // its nome_banco_atual in upper case as a suffix. Without a license row no suffix
                // is added.
                if (licencaSoftware != null)
                    nomeArquivo += "_" + licencaSoftware.nome_banco_atual.ToUpper();
            }

            nomeArquivo += ".pdf";


            // The base folder is PastaArquivosComunsValrazo unless the
            // CaminhoPastaTempRelatorioRede parameter holds a non-empty path, which then takes
            // over.
            var caminhoTemp = Path.Combine(Titanium.Login.PastaArquivosComunsValrazo);
            var pastaTemp = GerenciadorParametros.ObterParametro(Titanium.Login.UsuarioRegistrado, Cash.Parametros.CaminhoPastaTempRelatorioRede);
            if (!string.IsNullOrEmpty(pastaTemp))
                caminhoTemp = Path.Combine(pastaTemp);
    
            // Folder layout is base, Cobranca, company document, BoletosEmitidos, the account's
            // nume_codigo_reduzido, then the file. It must match where the slip PDFs are saved.
            string caminho = Path.Combine(caminhoTemp, "Cobranca", documentoEmpresa, 
            "BoletosEmitidos", contaBanco.nume_codigo_reduzido, nomeArquivo);

            
            // dados para compor o template
            var numeroDocumento = boletoGerado.nosso_numero;
            // Same dashed date as in the file name, reused in the message and the template.
            var dataVencimento = itemSelecionado.DataVencimento.ToShortDateString().Replace("/","-");

            // se ainda não foi enviado para a area do cliente, envia
            if (string.IsNullOrEmpty(itemSelecionado.HoraAreaDoCliente))
            {
                // When the shared-folder file is missing and VersaoSistema contains no ".", the
                // path is rebuilt under "C:" and NomeSistema with the same folder layout.
                if (!File.Exists(caminho) && !Titanium.Login.VersaoSistema.Contains("."))
                    caminho = Path.Combine("C:", Titanium.Login.NomeSistema, "Cobranca", documentoEmpresa, 
                        "BoletosEmitidos", contaBanco.nume_codigo_reduzido, nomeArquivo);

                // se não existe o arquivo não deixa prosseguir
                if (!File.Exists(caminho))
                {
                   // Without the PDF neither the upload nor any send can proceed.
                   MensagemAlerta.Exibe($"O Boleto {caminho} não foi localizado.", CorFundo.Sepia, 0);
                    return;
                }

                var urlArea = "https://portal.example/AreaDoCliente/upload.php";
                
                // UploadBoleto reports success with the exact text "Sucesso". Any other text is
                // shown to the user as the error and stops the send.
                var resultado = await GerenciadorHttp.UploadBoleto(caminho, urlArea, nomeArquivo);
                
                if (resultado != "Sucesso")
                {
                    MensagemAlerta.Exibe(resultado, CorFundo.Vermelha, 0);
                    return;
                }
                
                // The upload time is saved right away, so a later failure on the chosen channel
                // does not cause a second upload on the next attempt.
                boletoGerado.hora_area_do_cliente = DateTime.Now;
                itemSelecionado.HoraAreaDoCliente = boletoGerado.hora_area_do_cliente.ToString();
                // salva a database
                ListaContratoRecorrencia.Contexto.SaveChanges();
            }

            // Prefixes the country code 55 to the stored number. The length checks below require
            // at least 12 characters, meaning 10 stored digits.
            var telefoneDestino = "55" + contratoRecorrencia.nume_whatsapp_cobranca;
            MensagemStatus.ExibeStatus($"Enviando Boleto {itemSelecionado.NumeroBoleto}...", CorFundo.Laranja);

            // The download link points at the client-area folder where the upload above placed the
            // file under this same name.
            var urlDownload = "https://portal.example/AreaDoCliente/Boletos/" + nomeArquivo;
            
            // dados para compor o template
            var valorDocumento = $"{itemSelecionado.ValorRecorrencia:c2}";
            // Falls back to the customer's trade name when the contract names no recipient.
            var nomeDestinatario = string.IsNullOrEmpty(contratoRecorrencia.nome_destinatario) ? contratoRecorrencia.geral_relacionamento.nome_fantasia : contratoRecorrencia.nome_destinatario;
            var nomeSacado = razaoSocialSemBarras;
            var textoMensagem = "";

            // Only the e-mail and WhatsApp web texts get a greeting. The API path sends template
            // parameters, not this text.
            if (!(sender as TitaniumButton).Titulo.Contains("Whats API"))
            {
                // An empty recipient name gives "Olá, tudo bem ?". A filled one gives the name
                // followed by " ! Tudo bem ?".
                textoMensagem = $"Olá, ";
                if (string.IsNullOrEmpty(nomeDestinatario))
                    nomeDestinatario += "tudo bem ?";
                else
                    nomeDestinatario += " ! Tudo bem ?";
                textoMensagem += $"{nomeDestinatario}{Environment.NewLine}";
            }

            // Asterisks mark bold text for WhatsApp. The e-mail path strips them before sending.
            textoMensagem += 
            $"Queremos lembrá-lo de que o pagamento programado para a *ORION Software* está se aproximando. Seguem os detalhes:{Environment.NewLine}" +
            
            $"*Boleto do Banco do Brasil*{Environment.NewLine}" +
            $"*Beneficiário:ORION SOFTWARE S.A.*{Environment.NewLine}" +
            $"*Nº* {numeroDocumento}{Environment.NewLine}" +
            $"*Vencimento*: {dataVencimento}{Environment.NewLine}" +
            $"*VALOR*: {valorDocumento}{Environment.NewLine}" + 
            $"*Sacado*:{razaoSocialSemBarras}{Environment.NewLine}{Environment.NewLine}";

            // WhatsApp messages carry the download link, while the e-mail says the slip is
            // attached, because the e-mail sends the PDF itself.
            if (!(sender as TitaniumButton).Titulo.Contains("E-mail"))
            {
                textoMensagem += 
                   $"Para sua comodidade, aqui está o link para baixar o boleto:{Environment.NewLine}" +
                   $"{Environment.NewLine}{urlDownload}";
            }
            else
                textoMensagem += $"Para sua comodidade, o boleto está anexo.";
            
            textoMensagem += $"{Environment.NewLine}{Environment.NewLine}" +
                
            $"Qualquer dúvida, estamos à disposição para ajudar!{Environment.NewLine}" +
            $"Tenha um excelente dia!{Environment.NewLine}{Environment.NewLine}" +

            $"Atenciosamente,{Environment.NewLine}" +
            $"          ORION Software{Environment.NewLine}" +
            $"         Depto Financeiro";
               
            // Envia a Mensagem Whats via API
            if ((sender as TitaniumButton).Titulo.Contains("Whats API"))
            {
                // A stored number shorter than 10 digits is rejected before any API call.
                if (telefoneDestino.Length < 12)
                {
                    MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, o nº do Whats informado\n{contratoRecorrencia.nume_whatsapp_cobranca}\nNÃO É VÁLIDO.", CorFundo.Sepia);   
                    return;
                }

                // The API receives the pieces as template parameters under the "boleto_anexo"
                // template. textoMensagem is not used on this path.
                var result = await enviarAvisoWhatsApiAsync(telefoneDestino, 
                    nomeDestinatario,
                    nomeSacado,
                    dataVencimento,
                    valorDocumento,
                    numeroDocumento,
                    urlDownload,
                    "boleto_anexo");

                // Only a "Sucesso" result records the API send time. A failure shows the returned
                // text and records nothing.
                if (result == "Sucesso")
                {
                    boletoGerado.hora_enviado_api_meta = DateTime.Now;
                    itemSelecionado.HoraEnviadoApiMeta = DateTime.Now.ToString();
                    MensagemAlerta.Exibe($"Boleto {numeroDocumento} enviado com Sucesso.", CorFundo.VerdeClara);
                }
                else
                {
                    MensagemAlerta.Exibe(result, CorFundo.Vermelha);
                }
            }
            // Envia o Boleto via E-MAIL
            else if ((sender as TitaniumButton).Titulo.Contains("E-mail"))
            {
                // With no contract the address stays empty.
                var emailDestinatario = "";
                if (contratoRecorrencia != null)
                    emailDestinatario = contratoRecorrencia.mail_cobranca;
                
                // Appending ";" when none is present makes a single address split into that
                // address plus an empty entry.
                if (!emailDestinatario.Contains(";"))
                    emailDestinatario += ";";
                
                // envia para múltiplos endereços, separados por ponto e vírgula
                var emails = emailDestinatario.Split(';');
                // Every entry from the split is checked, empty ones included, and the first one
                // that fails ValidaEmail aborts the send.
                foreach (string email in emails)
                {
                    if (!Preenchimento.ValidaEmail(email.Trim()))
                    {
                        MensagemAlerta.Exibe(
                            $"{Titanium.Login.UsuarioRegistrado.nome_usuario}, o e-mail informado\n{email}\nNÃO É VÁLIDO.",
                            CorFundo.Sepia);
                        return;
                    }
                }
                
                MensagemStatus.ExibeStatus($"Enviando e-mail...", CorFundo.Azul);
                
                string assuntoMensagem = $"Boleto emitido por ORION SOFTWARE Vencimento:{dataVencimento} Nº {numeroDocumento}";

                // The attachment is the PDF file path resolved above.
                var anexo = new List<string> {caminho};

                // Asterisks are replaced with spaces because the bold marks apply only to
                // WhatsApp.
                GerenciadorEmail.EnviarEmail(assuntoMensagem, textoMensagem.Replace("*", " "), anexo, emails);
                
                // The e-mail send time is recorded on the slip and the row after EnviarEmail
                // returns.
                boletoGerado.hora_enviado_email = DateTime.Now;
                itemSelecionado.HoraEnviadoEmail = DateTime.Now.ToString();
            }
            // Envia a Mensagem Whats via WhatsApp Web
            else if ((sender as TitaniumButton).Titulo.Contains("Whats"))
            {
                // Envio por Whats     
                if (telefoneDestino.Length < 12)
                {
                    // Same minimum-length rule as the API path.
                    MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, o nº do Whats informado\n{contratoRecorrencia.nume_whatsapp_cobranca}\nNÃO É VÁLIDO.", CorFundo.Sepia);   
                    return;
                }
               
                // The time is recorded when the browser link is opened, before the user actually
                // sends the message in WhatsApp.
                boletoGerado.hora_enviado_whats = DateTime.Now;
                itemSelecionado.HoraEnviadoWhats = DateTime.Now.ToString();
                
                // The message is URL-encoded into the text parameter of the wa.me link, and
                // Process.Start hands the link to the default browser.
                var whatsappUrl = $"https://wa.me/{telefoneDestino}?text={System.Web.HttpUtility.UrlEncode(textoMensagem)}";
                // Abra o WhatsApp Web no navegador padrão
                Process.Start(whatsappUrl);
            }

            // Atualiza o grid com os dados de envio
            RecorrenciaDataGrid.ItemsSource = null;
            // Rebinds so the new send times appear, then saves the shared context, which writes
            // the send times stored on the slip entity.
            RecorrenciaDataGrid.ItemsSource = ListaRecorrencias;
            
            // grava dados no BD
            ListaContratoRecorrencia.Contexto.SaveChanges();
        }

        #endregion
        
        #region ENVIAR_AVISO_PRODUTO_WHATS_API
        
        /// <summary>
        /// Sends a WhatsApp template message and returns "Sucesso" or an error text. HTTP request
        /// failures are turned into that text rather than thrown. It first normalizes the number
        /// and, when the stored token expires within three days, exchanges it for a new one and
        /// stores that token and its expiry. The message is posted with
        /// Titanium.Login.TokenPermanenteApiMeta.
        /// </summary>
        public static async Task<string> enviarAvisoWhatsApiAsync(string telefoneDestino, 
            string nomeDestinatario,
            string nomeSacado,
            string dataVencimento,
            string valorDocumento,
            string numeroDocumento,
            string linkDownload,
            string nomeTemplate)
        {
            var resultado = "";

            #region //========= QUANDO SMS, REMOVE O 9 DO CELULAR =========

            // A 13-character number (55, a 2-digit area code, 9 digits) loses the 9 right after
            // the area code. For example, 5511987654321 becomes 551187654321. Shorter numbers pass
            // unchanged.
            if (telefoneDestino.Length == 13)
                if (telefoneDestino.Substring(4, 1) == "9")
                    telefoneDestino = telefoneDestino.Substring(0, 4) + telefoneDestino.Substring(5);

            #endregion
            
            #region //========= ATUALIZA O TOKEN ACCESS A CADA EXECUCAO =========

            // The token read here is the one sent for exchange. The exchanged result is stored
            // under TokenPermanenteApiMeta, which is the one used to post messages.
            var tokenAccess = GerenciadorParametros.ObterParametro(Titanium.Login.ClienteValrazo,
                Titanium.Parametros.TokenAccessAppMeta);
            
            // Tempo de expiração do Token
            if (Titanium.Login.ValidadeTokenApiMeta < DateTime.Now.AddDays(3))
            {
                // The warning shows the current expiry before the exchange is attempted.
                Titanium.Controles.MensagemAlerta.Exibe("Atenção ! O Token da API do Whats, expira dia " + 
                                                        Titanium.Login.ValidadeTokenApiMeta.ToShortDateString(), CorFundo.Sepia, 0);

                string idClient = "<APP_ID>";
                string secretkey = "<APP_SECRET>";
                
                // OAuth token-exchange request that trades the current access token for a new one,
                // identified by the app id and secret.
                var url = $"https://graph.facebook.com/v22.0/oauth/access_token?grant_type=fb_exchange_token&client_id=" +
                              $"{idClient}&client_secret={secretkey}&fb_exchange_token={tokenAccess}";

                using (HttpClient httpClient = new HttpClient())
                {
                    try
                    {
                        // This setting is process-wide, so it affects every later
                        // ServicePointManager-based connection in the application, not just this
                        // request.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                        HttpResponseMessage response = await httpClient.GetAsync(url);
                        string response_body = await response.Content.ReadAsStringAsync();

                        // Values are cut out of the response text between fixed markers, not
                        // parsed as JSON. The token is taken up to the next quote and expires_in
                        // up to the next comma.
                        var tokenPermanente = GerenciadorJson.ExtrairValor(response_body, "\"access_token\":\"", "\"");
                        var expiraEm = GerenciadorJson.ExtrairValor(response_body, "\"expires_in\":", ",");
                        int expiraEmInt = 0;
                        // An expires_in that does not parse leaves 0, which makes the new validity
                        // the current moment.
                        int.TryParse(expiraEm, out expiraEmInt);
                        var validadeToken = DateTime.UtcNow.AddSeconds(expiraEmInt);

                        // Both the token and its expiry date are persisted as client parameters
                        // and also updated in memory, so later calls in this session use them
                        // right away.
                        GerenciadorParametros.DefineParametro(Titanium.Login.ClienteValrazo, Titanium.Parametros.TokenPermanenteApiMeta, tokenPermanente);
                        GerenciadorParametros.DefineParametro(Titanium.Login.ClienteValrazo, Titanium.Parametros.ValidadeTokenApiMeta, validadeToken.ToShortDateString());

                        Titanium.Login.TokenPermanenteApiMeta = tokenPermanente;
                        Titanium.Login.ValidadeTokenApiMeta = validadeToken;
                    }
                    catch (HttpRequestException httpRequestException)
                    {
                        // If the exchange fails and the token has already expired, the method
                        // returns an error without sending. Otherwise it shows the error and sends
                        // with the token it already has.
                        if (Titanium.Login.ValidadeTokenApiMeta < DateTime.Today)
                        {
                            resultado = "O Token de Autorização da API do Whats expirou em " + Titanium.Login.ValidadeTokenApiMeta.ToShortDateString();
                            return resultado;
                        }
                        else
                        {
                            Titanium.Controles.MensagemAlerta.Exibe("Erro na requisição: " + httpRequestException.Message,
                                CorFundo.Azul);
                        }
                    }
                }
            }

            #endregion

            #region //==================== RESTO DO METODO ====================

            var phoneId = "<PHONE_NUMBER_ID>";

            // Messages endpoint for the sending phone-number id.
            string apiUrl = "https://graph.facebook.com/v22.0/" + phoneId + "/messages";
                
            // Public logo image used as the template's header parameter.
            var logotipo = "https://portal.example/AreaDoCliente/logoWhats.png";
                
            // The template's body parameters are positional, so their order (recipient, slip
            // number, due date, amount, payer, link) must match the placeholders defined in the
            // "boleto_anexo" template. The language is fixed to pt_BR.
            string jsonPayloadText = "{\"messaging_product\": \"whatsapp\"," +
                                     "\"to\": \"" + telefoneDestino + "\"," +
                                     "\"type\": \"template\"," +
                                     "\"template\": {" +
                                     "\"name\": \"" + nomeTemplate + "\"," +
                                     "\"language\": { \"code\": \"pt_BR\" }," +
                                     "\"components\": [{" +
                                     "\"type\": \"header\"," +
                                     "\"parameters\": [{ \"type\": \"image\", \"image\": { \"link\": \"" +
                                     logotipo + "\" } }]}," +
                                     "{\"type\": \"body\"," +
                                     "\"parameters\": [" +
                                     "{ \"type\": \"text\", \"text\": \"" + nomeDestinatario + "\" }," + 
                                     "{ \"type\": \"text\", \"text\": \"" + numeroDocumento + "\" }," +
                                     "{ \"type\": \"text\", \"text\": \"" + dataVencimento + "\" }," +
                                     "{ \"type\": \"text\", \"text\": \"" + valorDocumento + "\" }," +
                                     "{ \"type\": \"text\", \"text\": \"" + nomeSacado + "\" }," +
                                     "{ \"type\": \"text\", \"text\": \"" + linkDownload + "\" }" +
                                     "]}]}}";
            
            // The client is disposed in finally, so it is released on success, on the early error
            // return and on request exceptions.
            var client = new HttpClient();

            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    
                // Uses the stored permanent token, which may just have been refreshed above.
                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + Titanium.Login.TokenPermanenteApiMeta);
                
                var content = new StringContent(jsonPayloadText, Encoding.UTF8, "application/json");
                var response = await client.PostAsync(apiUrl, content);
                var response_body = await response.Content.ReadAsStringAsync();

                // Any response body containing "accepted" counts as success. Otherwise the whole
                // body is returned as the error text.
                if (response_body.Contains("accepted"))
                    resultado = "Sucesso";
                else
                {
                    resultado = "Erro ao enviar a Mensagem:" + response_body;
                    return resultado;
                }
            }
            catch (HttpRequestException httpRequestException)
            {
                // A network or HTTP failure becomes an error text instead of an exception.
                resultado = "Erro ao enviar a Mensagem:" + httpRequestException.Message;
            }
            finally
            {
                client.Dispose();
            }

            #endregion
            
            return resultado;
        }

        
        #endregion
        
        /// <summary>
        /// Shows the WhatsApp API and e-mail buttons only for a row whose contract has the matching
        /// contact. Both start as Hidden, and a filled row switches each to Visible or Collapsed.
        /// </summary>
        private void RecorrenciaDataGrid_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            whatsApiButton.Visibility = enviarEmailButton.Visibility = Visibility.Hidden;

            // A null event or a deselection leaves both buttons hidden, and only the first newly
            // selected row is considered.
            if (e == null || e.AddedItems.Count == 0) return;
            
            var linhaCorrente = e.AddedItems[0] as ItemRecorrencia;

            if (linhaCorrente != null)
            {
                var contratoRecorrencia = ListaContratoRecorrencia.Contexto.ralritor_contrato_recorrencia.FirstOrDefault(p =>
                    p.codi_contrato_recorrencia ==
                    linhaCorrente.CodigoRecorrencia);

                whatsApiButton.Visibility = string.IsNullOrEmpty(contratoRecorrencia.nume_whatsapp_cobranca)
                    ? Visibility.Collapsed
                    : Visibility.Visible;

                enviarEmailButton.Visibility = string.IsNullOrEmpty(contratoRecorrencia.mail_cobranca)
                    ? Visibility.Collapsed
                    : Visibility.Visible;
            }
        }
    }
}
