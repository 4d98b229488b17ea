/*
 * Shows a dialog for choosing a cash box and one of its cash sessions, then checks and cleans that
 * session's entries on a background worker before reporting success. The constructor and the first
 * activation pick the box, and the box combo's change handler creates a first session if the box
 * has none and loads the session list. Confirming checks access to a closed session, starts the
 * worker and raises SelecaoSucesso when it ends without error or cancel. The chosen box, session
 * and status live in static fields, so they carry over between instances and showings and are used
 * to select the same items again. Cancelling hides the window and, unless the owner is
 * Titanium.Principal, reports session -1.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;
using Mouse = System.Windows.Input.Mouse;

#endregion

namespace Cash.Movimento.CaixaDiario
{
    /// <summary>
    ///     Classe da janela de SelecaoFiltroCaixaDiario.
    /// </summary>
    public partial class SelecaoFiltroCaixaDiario : INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Rebuilt on every confirm; cancelarButton_Click asks it to cancel while it is busy.
        /// </summary>
        public BackgroundWorker CarregaListaWorker;

        /// <summary>
        /// Static flag that ChecaIntegridadeCaixaDiario polls between steps and returns early on;
        /// confirm resets it before each run.
        /// </summary>
        public static bool OperacaoAsyncCancelada;

        public Exception ErroOcorrido;

        public int PercentualProgresso;

        private string _tarefaAtual;

        /// <summary>
        /// Context for UI-thread queries; the worker opens its own.
        /// </summary>
        public CashEntidades Contexto;

        public SelecaoFiltroCaixaDiario(short codigoBancoCaixaDiario, string statusCaixaDiario, CashEntidades contexto)
        {
            Mouse.OverrideCursor = null;

            InitializeComponent();

            // A null context from the caller is replaced with a new one. CommandTimeout is in
            // seconds, so 780 allows each query thirteen minutes.
            Contexto = contexto ?? new CashEntidades(Login.ConexaoStringCash);
            Contexto.CommandTimeout = 780;
            
            // Lets the XAML bindings resolve against the properties of this window.
            DataContext = this;

            // Sets a static, so the session filter in bancoCaixaComboBox_SelectionChanged uses the
            // status of the most recently built dialog.
            StatusCaixaDiario = statusCaixaDiario;
            progressoStackPanel.Visibility = Visibility.Hidden;

            // Runs on the first activation of each showing only, so the box selection, session
            // list and focus are applied once per showing and later activations keep the user's
            // choice.
            var selecaoInicialAplicada = false;
            // Hide keeps the instance alive, so this reset makes the next showing apply the
            // initial selection again.
            IsVisibleChanged += (sender, args) => { if (!IsVisible) selecaoInicialAplicada = false; };
            Activated += (sender, args) =>
                             {
                                 if (selecaoInicialAplicada)
                                     return;
                                 selecaoInicialAplicada = true;

                                 // With no box passed in, the access point's box is used, then the
                                 // box whose reduced code matches the company parameter. The
                                 // resolved value is stored back into the captured parameter, so
                                 // later showings skip this lookup.
                                 if (codigoBancoCaixaDiario == 0)
                                 {
                                     codigoBancoCaixaDiario = Login.PontoDeAcesso.codi_caixa_diario;

                                     if (codigoBancoCaixaDiario == 0 &&              !string.IsNullOrEmpty(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                                           Parametros.E_CODIGO_REDUZIDO_DO_CAIXA_DIARIO_EXCLUSIVO_QDO_NAO_INFORMADO_NO_PONTO_DE_ACESSO)))
                                     {
                                         var codigoReduzidoCaixa = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                                           Parametros.E_CODIGO_REDUZIDO_DO_CAIXA_DIARIO_EXCLUSIVO_QDO_NAO_INFORMADO_NO_PONTO_DE_ACESSO); 
                                         
                                         var caixaReduzido1 =  Contexto.cash_banco_caixa.FirstOrDefault(p =>

                                                                p.nume_codigo_reduzido == codigoReduzidoCaixa);
                                         if (caixaReduzido1 != null)
                                             codigoBancoCaixaDiario = caixaReduzido1.codi_banco_caixa;
                                     }

                                     // The allowed boxes are loaded here only when no box code was
                                     // passed to the constructor.
                                     bancoCaixaComboBox.ItemsSource = GerenciadorCaixaDiario.CaixasDiariosPermitidos();

                                 }
                                 
                                 // Choice of selection: both codes 0 selects the first box; only
                                 // the static code set, say 5 from an earlier showing, selects 5;
                                 // otherwise the resolved or passed code wins.
                                 if (codigoBancoCaixaDiario == 0 && CodigoBancoCaixaDiario == 0)
                                     bancoCaixaComboBox.SelectedIndex = 0;
                                 else if (codigoBancoCaixaDiario == 0 && CodigoBancoCaixaDiario != 0)
                                    bancoCaixaComboBox.SelectedValue = CodigoBancoCaixaDiario;
                                 else
                                    bancoCaixaComboBox.SelectedValue = codigoBancoCaixaDiario;

                                 // Runs the handler directly so the session list is loaded for the
                                 // chosen box; it returns early when nothing is selected.
                                 bancoCaixaComboBox_SelectionChanged(null, null);
                                 // With a single box there is nothing to choose, so the box combo
                                 // is disabled and focus goes to the session combo.
                                 bancoCaixaComboBox.IsEnabled = bancoCaixaComboBox.Items.Count > 1;
                                 if (bancoCaixaComboBox.Items.Count < 2)
                                     caixaDiarioControleComboBox.Focus();
                                 else
                                    bancoCaixaComboBox.Focus();
                             };
        }

        private static short _codigoBancoCaixaDiarioAtual;

        /// <summary>
        /// Static storage behind CodigoBancoCaixaDiario, shared by every instance of the dialog.
        /// </summary>
        public static short CodigoBancoCaixaDiarioAtual
        {
            get { return _codigoBancoCaixaDiarioAtual; }
            set { _codigoBancoCaixaDiarioAtual = value; }
        }

        /// <summary>
        /// Reads and writes the static value and raises PropertyChanged so bound controls refresh.
        /// </summary>
        public short CodigoBancoCaixaDiario
        {
            get { return CodigoBancoCaixaDiarioAtual; }
            set
            {
                CodigoBancoCaixaDiarioAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoBancoCaixaDiario"));
            }
        }

        private static string _statusCaixaDiario;
        /// <summary>
        /// Session filter used when listing sessions: "T" lists all, "A" lists open ones, "F" lists
        /// closed ones.
        /// </summary>
        public static string StatusCaixaDiario
        {
            get { return _statusCaixaDiario; }
            set { _statusCaixaDiario = value; }
        }

        private static string _statusCaixaDiarioAtual;
        /// <summary>
        /// Written by the worker from the chosen session: "P" when it has no opening time, "A" when
        /// open, "F" when closed.
        /// </summary>
        public static string StatusCaixaDiarioAtual
        {
            get { return _statusCaixaDiarioAtual; }
            set { _statusCaixaDiarioAtual = value; }
        }

     
        private static int _codigoCaixaDiarioControleAtual;

        /// <summary>
        /// Static id of the chosen session; -1 after a cancel, which
        /// bancoCaixaComboBox_SelectionChanged ignores because it only restores values above 0.
        /// </summary>
        public static int CodigoCaixaDiarioControleAtual
        {
            get { return _codigoCaixaDiarioControleAtual; }
            set { _codigoCaixaDiarioControleAtual = value; }
        }

        public int CodigoCaixaDiarioControle
        {
            get { return CodigoCaixaDiarioControleAtual; }
            set
            {
                CodigoCaixaDiarioControleAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoCaixaDiarioControle"));
            }
        }

        /// <summary>
        ///     Eventos e propriedades do INotifyPropertyChanged
        /// </summary>
        #region

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        ///     Eventos e propriedades do IPesquisaComposta
        /// </summary>
        #region

        public string TarefaAtual
        {
            // Text is "status|elapsed"; the progress handler splits on '|' and reads both halves,
            // so every value set keeps the separator.
            get { return _tarefaAtual; }
            set
            {
                _tarefaAtual = value;
                // Each assignment raises this event, which is where the running worker checks for
                // a pending cancel.
                if (TarefaAtualModificada != null)
                    TarefaAtualModificada(this, EventArgs.Empty);
            }
        }

        public event EventHandler TarefaAtualModificada;

        public Func<object, bool> Filtro
        {
            // Accepts every object.
            get { return p => true; }
        }

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        #endregion

        /// <summary>
        ///     Lida com eventos do botão fechar.
        /// </summary>
        #region

        private void PopupSelecaoFiltroCaixaDiario_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape acts as the cancel button and F9 as the confirm button.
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

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // A negative index means no box is selected, for example when the allowed list is
            // empty.
            if (bancoCaixaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", você não selecionou o Caixa Diário corretamente:" + bancoCaixaComboBox.Text + ".",
                                     CorFundo.Vermelha, 0);
                bancoCaixaComboBox.Focus();
            }
            else if (caixaDiarioControleComboBox.SelectedIndex < 0)
            {
                // The wording depends on the status filter: under "A" an empty selection means no
                // open session was found.
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", " +  (StatusCaixaDiario == "A" 
                                                                                   ? "Não foi possível identificar o Movimento de Caixa ABERTO " 
                                                                                   : "o Movimento de Caixa não foi selecionado corretamente ")
                                                                    +  " para " + bancoCaixaComboBox.Text,
                                                                    CorFundo.Vermelha, 0);
                caixaDiarioControleComboBox.Focus();
            }
            else
            {
                var controleCaixa = Contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == CodigoCaixaDiarioControleAtual);

                // A closed session is refused, with focus returned and no message, when its
                // closing user field lacks the current user name truncated to 30 characters and
                // the user lacks the permission to view sessions closed by others.
                if (!controleCaixa.data_hora_fechamento.EstaNullOuMinValue() &&
                    !controleCaixa.usua_fechamento.Contains(TrataString.Trunca(UsuarioRegistrado.nome_usuario, 30)) &&
                    !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Cash_Movimento_CaixaDiario_VisualizarMovimentoFechadoPorOutroUsuarioSN))
                {
                    caixaDiarioControleComboBox.Focus();
                    return;
                }

                var banco = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == CodigoBancoCaixaDiarioAtual);

                // Tells the entries list whether this box is handled as a manual-entry box.
                ListaCaixaDiario.CaixaLancamentoManual = banco.stat_caixa_manual;

                // Disabled until the run completes, so a second click cannot start another worker.
                confirmarButton.IsEnabled = false;
                OperacaoAsyncCancelada = false;
                CarregaListaWorker = new BackgroundWorker
                {
                    WorkerReportsProgress = true,
                    WorkerSupportsCancellation = true
                };
                CarregaListaWorker.DoWork += (o, args) =>
                {
                    // Each change of TarefaAtual on the worker thread checks CancellationPending;
                    // on a pending cancel it marks the run cancelled and sets the static flag that
                    // ChecaIntegridadeCaixaDiario polls.
                    TarefaAtualModificada += (o, e) =>
                    {
                        if (CarregaListaWorker.CancellationPending)
                        {
                            args.Cancel = true;
                            OperacaoAsyncCancelada = true;
                        }
                    };
                    ChecaIntegridadeCaixaDiario();
                };
                CarregaListaWorker.ProgressChanged += (o, args) =>
                {
                    progressoStackPanel.Visibility = Visibility.Visible;
                    // UserState is expected in the "status|elapsed" format, with the elapsed text
                    // after the separator.
                    statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                    tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                    progressoLabel.Content = args.ProgressPercentage + "%";
                    progressoProgressBar.Value = args.ProgressPercentage;
                };
                // Raised on the UI thread, so the controls can be updated here directly.
                CarregaListaWorker.RunWorkerCompleted += (o, args) =>
                {
                    // A cancelled run re-enables the confirm button and raises no SelecaoSucesso.
                    if (args.Cancelled)
                    {
                        confirmarButton.IsEnabled = true;
                        return;
                    }

                    // An exception thrown in the work is shown and the button re-enabled, without
                    // SelecaoSucesso.
                    if (args.Error != null)
                    {
                        ExcecaoValrazo.mostrarMensagem(
                            "Ocorreu um erro ao processar os lançamentos.", ex:
                            args.Error);
                        confirmarButton.IsEnabled = true;
                        return;
                    }

                    SelecionadoComSucesso = true;
                    SelecaoSucesso(null, null);

                    if (Owner != null)
                        Owner.Opacity = 1;

                    progressoStackPanel.Visibility = Visibility.Hidden;
                    // "|" keeps the split in the progress handler valid for the next run.
                    TarefaAtual = "|";
                    Hide();

                    // Result is a string only when the work returns a message for the user.
                    // An Exception goes to the error dialog, and no result shows nothing.
                    if (args.Result is string)
                    {
                        MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Azul, 0);
                    }
                    else if (args.Result is Exception)
                    {
                        ExcecaoValrazo.mostrarMensagem(
                            "Ocorreu um erro ao processar os lançamentos.", ex:
                            (Exception)args.Result);
                    }
                    GerenciadorMemoria.LimpaLixo();

                    confirmarButton.IsEnabled = true;
                };
                CarregaListaWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread for the session in CodigoCaixaDiarioControleAtual. It sets the
        /// session status, then, only for an open session with transfers dated on or after its
        /// opening, collects entries to delete and deletes them.
        /// </summary>
        private void ChecaIntegridadeCaixaDiario()
        {
           
            // Start time for the elapsed time shown per processed item.
            var now = DateTime.Now;
            // Runs on the worker thread, so it uses a context of its own: the shared Contexto is
            // not thread-safe and the UI thread keeps using it.
            var contexto = new CashEntidades(Login.ConexaoStringCash) { CommandTimeout = 780 };
            TarefaAtual = "Verificando lançamentos do Caixa Diário. Aguarde... |";

            var controleCaixa = contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == CodigoCaixaDiarioControleAtual);
                
            if (controleCaixa != null)
            {
                if (controleCaixa.data_hora_abertura != null)
                {
                    // Status comes from the timestamps: no opening gives "P", opening without
                    // closing gives "A", both give "F".
                    StatusCaixaDiarioAtual = controleCaixa.data_hora_fechamento == null
                                           ? "A"
                                           : "F";

                    // No transfer dated on or after the opening means there is nothing to check,
                    // so the run ends here.
                    if (!contexto.cash_conta_corrente_transferencia.Any(p => p.data_movimento >= controleCaixa.data_hora_abertura))
                        return;
                }
                else
                    StatusCaixaDiarioAtual = "P";
            }


            TarefaAtual = "Verificando integridade do Caixa Diário. Aguarde... |";

            // Checks again so that a missing, pending or closed session, or one without such
            // transfers, stops before any deletion work.
            if (controleCaixa == null || controleCaixa.data_hora_abertura == null || controleCaixa.data_hora_fechamento != null ||
                !contexto.cash_conta_corrente_transferencia.Any(p => p.data_movimento >= controleCaixa.data_hora_abertura))
                return;

            var itensExclusao = new List<cash_caixa_diario>();

            if (OperacaoAsyncCancelada)
                return;

          
            short? tipoOrigemTransferencia = (short) TipoCaixaDiario.TRANSFERENCIA;
            // Transfer-origin entries of this session that are neither reversed nor a reversal
            // (both codes 0) and whose document number lacks "FECH.".
            var movimentos = contexto.cash_caixa_diario.Where(p => p.tipo_origem_movimento == tipoOrigemTransferencia &&
                                                                          p.codi_caixa_diario_estornado == 0 &&
                                                                          p.codi_caixa_diario_estorno == 0 &&
                                                                          p.codi_caixa_diario_controle ==
                                                                          controleCaixa.codi_caixa_diario_controle &&
                                                                          !p.nume_documento.Contains("FECH.")).ToList();
            // FirstOrDefault only probes whether any entry has a null value or is a sale with no
            // installments, before loading them all.
            var itensComValorNulo =
                contexto.cash_caixa_diario.Where(p => p.codi_caixa_diario_estornado == 0 &&
                                                          p.codi_caixa_diario_estorno == 0 &&
                                                          p.codi_caixa_diario_controle ==
                                                          controleCaixa.codi_caixa_diario_controle &&
                                                          (p.valo_movimento == null ||
                                                           (p.tipo_origem_movimento == (int?)TipoCaixaDiario.VENDA &&
                                                           !p.ralritor_venda_parcela.Any()))).FirstOrDefault();



            TarefaAtual = "Carregando Dados para análise do Caixa Diário. Aguarde... |";

            // With nothing suspicious in either query there is nothing to delete.
            if (OperacaoAsyncCancelada || (itensComValorNulo == null && !movimentos.Any()))
                return;
        
            // Full list of the entries the probe above found.
            var itensComValorNulo1 = contexto.cash_caixa_diario.Where(p => p.codi_caixa_diario_estornado == 0 &&
                                                                           p.codi_caixa_diario_estorno == 0 &&
                                                                           p.codi_caixa_diario_controle ==
                                                                           controleCaixa.codi_caixa_diario_controle &&
                                                                           (p.valo_movimento == null ||
                                                                           (p.tipo_origem_movimento == (int?)TipoCaixaDiario.VENDA &&
                                                                            !p.ralritor_venda_parcela.Any()))).ToList();

            foreach (var itemCaixaDiario in movimentos)
            {
                if (OperacaoAsyncCancelada)
                    return;

                // A transfer entry counts as linked when any transfer row names it as origin or
                // destination.
                var possuiTransferencia = contexto.cash_conta_corrente_transferencia.Any(p => p.codi_caixa_diario_origem == itemCaixaDiario.codi_caixa_diario) ||
                                          contexto.cash_conta_corrente_transferencia.Any(p => p.codi_caixa_diario_destino == itemCaixaDiario.codi_caixa_diario);

                // Movimentos de transferência sem transferência associada são excluídos.
                if (possuiTransferencia)
                    continue;
             
                itensExclusao.Add(itemCaixaDiario);
            }
        
            // More than 3000 suspicious entries ends the run with nothing deleted, including the
            // transfer entries already collected.
            if (itensComValorNulo1.Count > 3000)
                return;
        
            decimal indice = 1;
            decimal totalRegistro = itensComValorNulo1.Count();
        
            foreach (var item in itensComValorNulo1)
            {
                if (OperacaoAsyncCancelada)
                    return;
        
                var tempoDecorrido = now.TempoDecorridoHhMmSs(DateTime.Now);
        
                // Math.Round on a decimal rounds halves to even: item 5 of 200 gives 2.5, shown as
                // 2%, and item 7 of 200 gives 3.5, shown as 4%.
                PercentualProgresso = (int) Math.Round(indice/totalRegistro*100, 0);
                // Set in two steps, so each item raises TarefaAtualModificada twice and checks for
                // a cancel each time.
                TarefaAtual = "Minerando inconsistências... " + '|';
                TarefaAtual += tempoDecorrido + "  Processando " + indice + " de " +
                                    totalRegistro + " itens";

                // Tests on the loaded entity the same condition the query used to select it.
                if (item.valo_movimento == null || !item.ralritor_venda_parcela.Any())
                    itensExclusao.Add(item);

                indice++;
            }
        
            // Deletions are saved in a single SaveChanges on the worker's context, only after the
            // loops finish. A cancel partway through deletes nothing.
            if (itensExclusao.Any())
            {
                foreach (var item in itensExclusao)
                    contexto.cash_caixa_diario.DeleteObject(item);
        
                contexto.SaveChanges();
            }
        }

        /// <summary>
        /// Restores the owner's opacity however the window is closed.
        /// </summary>
        private void SelecaoFiltroCaixaDiario_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            // CancelAsync only requests the stop; the worker notices it the next time TarefaAtual
            // changes.
            if (CarregaListaWorker != null && CarregaListaWorker.IsBusy)
                CarregaListaWorker.CancelAsync();
           
            SelecionadoComSucesso = false;
            // Hides instead of closing so the instance can be shown again with its state.
            Hide();

            // With Titanium.Principal as owner no result is reported.
            if (Owner is Titanium.Principal)
                return;

            // -1 tells the SelecaoSucesso handler that no session was chosen, as
            // SelecionadoComSucesso is false.
            CodigoCaixaDiarioControle = -1;
            SelecaoSucesso(null, null);
        }

        #endregion

        private void bancoCaixaComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Also guards calls made before the combo holds a value, including the direct call
            // from activation.
            if (bancoCaixaComboBox == null || bancoCaixaComboBox.SelectedValue == null)
                return;

            
            CodigoBancoCaixaDiario = Convert.ToInt16(bancoCaixaComboBox.SelectedValue);

            // Code 0 is not a box, so the session list is left as it is.
            if (CodigoBancoCaixaDiario == 0)
                return;


            // A box with no sessions gets a first one, numbered 1 with a zero opening balance for
            // the current company, saved through a short-lived context so the list query below
            // finds it.
            if (!Contexto.cash_caixa_diario_controle.Any(q => q.codi_banco_caixa == CodigoBancoCaixaDiario))
            {
                var novoControleCaixa = new cash_caixa_diario_controle
                    {
                        codi_banco_caixa = CodigoBancoCaixaDiario,
                        saldo_inicial = 0,
                        nume_caixa_diario_controle = 1,
                        codi_empresa = Login.EmpresaRegistrada.codi_empresa
                    };

                using (var contexto = new CashEntidades(Login.ConexaoStringCash))
                {
                    contexto.cash_caixa_diario_controle.AddObject(novoControleCaixa);
                    contexto.SaveChanges();
                }
            }

            // Filters by box, company and the status filter; a session with no opening time is
            // listed only under "T".
            var listagemCaixaDiarioControle = new CaixaDiarioControleItem(p =>
                                                                                   p.codi_banco_caixa == CodigoBancoCaixaDiario
                                                                                   && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                                                                                   && (StatusCaixaDiario == "T"
                                                                                   || (StatusCaixaDiario == "A" && p.data_hora_abertura != null && p.data_hora_fechamento == null)
                                                                                   || (StatusCaixaDiario == "F" && p.data_hora_fechamento != null)),
                                                                                 "").ListaItens;
            caixaDiarioControleComboBox.ItemsSource = listagemCaixaDiarioControle;
            
            // Restores the session chosen earlier when it is still in the list.
            if (CodigoCaixaDiarioControle > 0)
                caixaDiarioControleComboBox.SelectedValue = CodigoCaixaDiarioControle;
            
            // Otherwise the last listed session is chosen; on an empty list Count - 1 is -1, which
            // leaves nothing selected and makes confirm show its alert.
            if (caixaDiarioControleComboBox.SelectedIndex < 0)
                caixaDiarioControleComboBox.SelectedIndex = listagemCaixaDiarioControle.Count - 1;
        }
    }
}
