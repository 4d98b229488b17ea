/*
 * Lets the user rebuild stock records for one product, chosen by barcode, or for all products, and
 * runs the work on a BackgroundWorker while a progress panel shows status. On confirm, the code
 * takes one of two paths based on the company grade parameter. In the first path, a worker kept in
 * a static field of SelecaoFiltroFichaEstoqueProduto deletes old stock rows, loads sales and calls
 * CarregaColecaoAsync for each product. In the other path,
 * GerenciadorEstoqueProdutos.ReprocessaEstoqueComGrade does the work. Both paths report progress
 * through TarefaAtualModificada events, with messages in the form "status|elapsed". The selected
 * product code lives in a static field that every instance shares.
 */
using MouseKeyboardLibrary;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.Estoque;
using Ralritor.Movimento.Estoque.FichaIndividualEstoqueProduto;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows.Media;
using Button = Titanium.Controles.TitaniumButton;
using ComboBox = Titanium.Controles.ComboBox;
using TextBox = Titanium.Controles.TextBox;
using Forms = System.Windows.Forms;

namespace Ralritor.Movimento.Estoque.Reprocessamento
{
    /// <summary>
    ///     Lógica interna para JanelaReprocessaEstoque.xaml
    /// </summary>
    public partial class JanelaReprocessaEstoque : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        #region variaveis
        /// <summary>
        /// Read only by cancelarButton_Click: when it is busy and the user confirms, cancellation
        /// is requested and the main window status text is cleared.
        /// </summary>
        public BackgroundWorker EstoqueWorker;
        /// <summary>
        /// Created once in the constructor and used by the validation, the product popup and both
        /// worker bodies, so the DoWork queries run on the worker thread against this same context.
        /// </summary>
        public RalritorEntidades Contexto;
        #endregion
        #region ProdutoAtualChangedEventHandler EventHandler

        /// <summary>
        /// Static, so the value is shared by every instance of this window and survives closing it.
        /// </summary>
        private static int _produtoAtual;

        public static int ProdutoAtual
        {
            set { _produtoAtual = value; }
            get { return _produtoAtual; }
        }

        #endregion
        #region CodigoProduto {get;set; } Produto INT

        /// <summary>
        /// Notifies on every assignment, even when the value is unchanged, because there is no
        /// equality check before PropertyChanged is raised.
        /// </summary>
        public int CodigoProduto
        {
            get { return ProdutoAtual; }
            set
            {
                ProdutoAtual = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("CodigoProduto"));
            }
        }

        #endregion
        #region PropertyChangeEventHandler EventHandler
        
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Filtro devolve bool
        /// <summary>
        ///     Expressão usada para Todas as pesquisas do Combobox_Popup.
        /// </summary>
        public Func<object, bool> Filtro
        {
            // Zero means no filter; for example, with CodigoProduto 15 only ItemEstoqueProduto
            // entries whose codigoProduto is 15 pass.
            get { return p => CodigoProduto == 0 || (p as ItemEstoqueProduto).codigoProduto == CodigoProduto; }
        }

        #endregion
        #region SelecionadoComSucesso Boolean
        private bool _selecionadoComSucesso;

        /// <summary>
        /// Set to true by confirmarButton_Click once validation passes and the run is about to
        /// start, and set to false by cancelarButton_Click.
        /// </summary>
        public bool SelecionadoComSucesso
        {
            get { return _selecionadoComSucesso; }
            private set { _selecionadoComSucesso = value; }
        }
        #endregion

        #region TratamentoFechamentoView Eventhandler
        public event EventHandler SelecaoSucesso;

        #endregion
        #region Construtor()
        /// <summary>
        /// DataContext is assigned before InitializeComponent so the XAML bindings resolve against
        /// this instance.
        /// </summary>
        public JanelaReprocessaEstoque()
        {
            // Definir essa string antes de exibir a lista
            ListaProduto.TipoProdutoMercadoria = "*";
            // Clears any wait cursor left overridden by the caller.
            Mouse.OverrideCursor = null;
            DataContext = this;
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            InitializeComponent();

            // Stays hidden until confirmarButton_Click starts a run; both completion handlers hide
            // it again.
            progressoStackPanel.Visibility = Visibility.Hidden;

            produtoComboBox.ItemsSource = new List<Titanium.Controles.ItemCaixaCombinacao>
            {
                new Titanium.Controles.ItemCaixaCombinacao(null, 0, "TODOS")
            };
            produtoComboBox.SelectedIndex = 0;
            produtoTextBox.Focus();
        }

        #endregion

        #region Eventos Botões Principais do Form
        /// <summary>
        /// Opens the product search modally with the combo as its return target, then rebuilds the
        /// combo items and reapplies whatever value the search selected.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            // The view button in the popup is hidden when the current user lacks the view
            // permission for the product register.
            var listaProduto = new ListaProduto(Contexto)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof (ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp =
                        !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL,
                            TipoPermissao.Visualizar)
                }
            };

            // Definir essa string antes de exibir a lista
            ListaProduto.TipoProdutoMercadoria = "*";
            new Popup(listaProduto, GetWindow(this)).ShowDialog();
            // Read before ItemsSource is replaced, because swapping the items drops the current
            // selection.
            var valor = produtoComboBox.SelectedValue;
            produtoComboBox.ItemsSource =
                new ProdutoItem(p => p.tipo_produto != "S", "TODOS", true, false)
                    .ListaItens;
            produtoComboBox.SelectedValue = valor;
        }

        /// <summary>
        /// Escape cancels, F7 loads the product list and F9 confirms; the handlers are called
        /// directly with null sender and arguments.
        /// </summary>
        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }

            if (e.Key == Key.F7)
            {
                e.Handled = true;
                carregarProdutosButton_OnClick(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Each running worker gets its own confirmation question, and the question is asked only
        /// while that worker is busy. The window closes whatever the answers are, so answering no
        /// leaves that worker running.
        /// </summary>
        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            // This worker is static on another class, so the run being cancelled may have been
            // started by any instance of this window.
            if (SelecaoFiltroFichaEstoqueProduto.CarregaListaWorker != null &&
                SelecaoFiltroFichaEstoqueProduto.CarregaListaWorker.IsBusy &&
                MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Deseja CANCELAR o Reprocessamento") ==
                BotaoSelecao.Sim)
                SelecaoFiltroFichaEstoqueProduto.CarregaListaWorker.CancelAsync();

            SelecionadoComSucesso = false;

            if (EstoqueWorker != null && EstoqueWorker.IsBusy &&
                MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Deseja CANCELAR o Reprocessamento") ==
                BotaoSelecao.Sim)
            {
                EstoqueWorker.CancelAsync();
                (Owner as Principal).StatusAtual = "";
            }


            // Undoes the dimming applied by confirmarButton_Click (0.3) and Window_Activated
            // (0.5).
            Owner.Opacity = 1;

            Close();
        }

        /// <summary>
        /// Also covers closes that do not go through the cancel button; Owner is checked for null
        /// here.
        /// </summary>
        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        /// <summary>
        /// Returns silently while the non-grade worker is busy, so a second run cannot start on top
        /// of it.
        /// </summary>
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            if (SelecaoFiltroFichaEstoqueProduto.CarregaListaWorker != null &&
                SelecaoFiltroFichaEstoqueProduto.CarregaListaWorker.IsBusy)
                return;
            var codigoProduto = 0;
            // Text that is not a number parses to 0, which later means all products; leading zeros
            // are lost, so "00789" becomes 789.
            double.TryParse(produtoTextBox.Text, out var codiBarrasSemZero);
            if (codiBarrasSemZero > 0)
            {
                produtoTextBox.Text = codiBarrasSemZero == 0 ? "" : codiBarrasSemZero.ToString();

                // Only the displayed text is cut to 13 characters, for example "12345678901234"
                // becomes "1234567890123". The lookup below still uses the full parsed number.
                if (produtoTextBox.Text.Length > 13)
                    produtoTextBox.Text = codiBarrasSemZero.ToString().Substring(0, 13);

                // Unlike ValidarProduto, this lookup does not filter by company.
                var produtoSelecionado =
                    Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codiBarrasSemZero);

                if (produtoSelecionado == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Produto INVÁLIDO.", CorFundo.Vermelho);
                    produtoComboBox.Focus();
                    return;
                }

                // The product code comes only from the barcode box; the combo selection is not
                // read, so an empty box leads to an all-products run.
                codigoProduto = produtoSelecionado.codi_produto;
            }
            
            // Zero means every product, so the user must confirm the long run or the method
            // returns with focus on the combo.
            if (codigoProduto == 0)
            {
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario +
                                            ", ATENÇÃO !!! O Reprocessamento de TODOS os PRODUTOS pode DEMORAR HORAS.") ==
                    BotaoSelecao.Nao)
                {
                    produtoComboBox.Focus();
                    return;
                }
            }

            SelecionadoComSucesso = true;
            Owner.Opacity = 0.3;
            progressoStackPanel.Visibility = Visibility.Visible;
            
            // The static start time is read by both completion handlers to show the elapsed time.
            SelecaoFiltroFichaEstoqueProduto.HoraInicio = DateTime.Now;

            // When the active period has no start date, DateTime.MinValue is used, so the delete
            // and the sales filter cover all dates.
            var dataInicialEstoque = Login.ClienteValrazo.data_periodo_ativo ?? DateTime.MinValue;


            // Any parameter value other than "S" takes the non-grade path; "S" hands the whole run
            // to GerenciadorEstoqueProdutos.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) !=
                "S")
            {
                SelecaoFiltroFichaEstoqueProduto.CarregaListaWorker = new BackgroundWorker
                {
                    WorkerReportsProgress = true,
                    WorkerSupportsCancellation = true
                };
                // Declared outside DoWork so that RunWorkerCompleted can also detach it; it is
                // assigned inside DoWork.
                EventHandler tarefaHandler = null;
                SelecaoFiltroFichaEstoqueProduto.CarregaListaWorker.DoWork +=
                    delegate(object o, DoWorkEventArgs args)
                    {
                        // Runs each time TarefaAtual changes: it forwards the current percentage
                        // and text as progress, and it checks for cancellation. When cancellation
                        // is pending, it marks the run as cancelled and sets the static
                        // OperacaoAsyncCancelada flag. The product loop never tests cancellation
                        // itself, so a cancel is noticed only when a task change is raised.
                        tarefaHandler = delegate(object o,
                            EventArgs e)
                        {
                            SelecaoFiltroFichaEstoqueProduto.CarregaListaWorker.ReportProgress(
                                SelecaoFiltroFichaEstoqueProduto.PercentualProgresso,
                                SelecaoFiltroFichaEstoqueProduto.TarefaAtual);
                            if (SelecaoFiltroFichaEstoqueProduto.CarregaListaWorker.CancellationPending)
                            {
                                args.Cancel = true;
                                SelecaoFiltroFichaEstoqueProduto.OperacaoAsyncCancelada = true;
                            }
                        };
                        SelecaoFiltroFichaEstoqueProduto.TarefaAtualModificada += tarefaHandler;

                        // Each message carries a '|', so ProgressChanged can take the text before
                        // it as the status and the text after it as the elapsed time.
                        SelecaoFiltroFichaEstoqueProduto.TarefaAtual =
                            "Removendo informações de estoques para iniciar reprocessamento...|";

                        // Old stock rows are deleted only for an all-products run; those removed
                        // are dated on or after the period start, or equal to DateTime.MinValue.
                        if (codigoProduto == 0)
                        {
                            // ToList loads the matching rows first, so the entity set is not
                            // changed while it is being enumerated.
                            Contexto.ralritor_estoque_produto
                                .Where(
                                    p =>
                                        p.data_estoque >= dataInicialEstoque ||
                                        p.data_estoque == DateTime.MinValue).ToList()
                                .ForEach(Contexto.ralritor_estoque_produto.DeleteObject);
                            Contexto.SaveChanges();
                            
                            // Only when the table is now empty, its auto-increment counter is
                            // reset to 1 through a separate MySQL connection built from settings
                            // and login values. Any exception in that block is ignored and the run
                            // continues.
                            if (!Contexto.ralritor_estoque_produto.Any())
                            {
                                try
                                {
                                    var conn =
                                        new MySqlConnection("server=" + Settings.Default.enderecoBanco +
                                                            ";database=" + Settings.Default.nomeBanco + "; uid=" +
                                                            Login.UserBanco
                                                            + "; password=" + Login.PasswordBanco + "; port=" +
                                                            Login.PortaMySqlServer);
                                    conn.Open();

                                    var command = new MySqlCommand(
                                        "ALTER TABLE ralritor_estoque_produto AUTO_INCREMENT = 1;", conn)
                                    {
                                        CommandType = CommandType.Text
                                    };

                                    var trans = conn.BeginTransaction();
                                    command.ExecuteNonQuery();
                                    trans.Commit();
                                    conn.Close();
                                }
                                catch (Exception ex)
                                {
                                }

                                // StoreWins reloads the tracked stock rows from the database, so
                                // the context agrees with the table after the outside change.
                                Contexto.Refresh(RefreshMode.StoreWins, Contexto.ralritor_estoque_produto);
                            }
                        }

                        SelecaoFiltroFichaEstoqueProduto.TarefaAtual = "Organizando a lista de produtos...|";
                        // True only for all-products runs; it is passed through to
                        // CarregaColecaoAsync.
                        var mostrarMsg = codigoProduto == 0;
                        // A single product is loaded by its code whatever its type. All products
                        // excludes type "S" and is sorted by name, so progress moves
                        // alphabetically.
                        var listaProdutos = codigoProduto != 0
                            ? Contexto.ralritor_produto.Where(p => p.codi_produto == codigoProduto).ToList()
                            : Contexto.ralritor_produto.Where(p => p.tipo_produto != "S").OrderBy(p => p.nome_produto)
                                .ToList();

                        SelecaoFiltroFichaEstoqueProduto.TarefaAtual = "Carregando Vendas a partir de " +
                                                                       dataInicialEstoque.ToShortDateString() + "...|";
                        try
                        {
                            // The 480-second timeout stays on the context for every later command,
                            // not just this query.
                            Contexto.CommandTimeout = 480;
                            // Cancelled sales ("C") and sales linked to a workshop service order
                            // are excluded. When stock is separated by company, only the logged-in
                            // company's sales are loaded. If this query throws, the run stops
                            // with the error.
                            SelecaoFiltroFichaEstoqueProduto.ListaItensVendidos =
                                Contexto.ralritor_venda_item
                                    .Where(p => (codigoProduto == 0 || p.codi_produto == codigoProduto) && (p.ralritor_venda.data_venda >= dataInicialEstoque) &&
                                              p.ralritor_venda != null &&
                                              p.ralritor_venda.situ_venda != "C" &&
                                              (
                                                  p.ralritor_venda.codi_ordem_servico_oficina == null ||
                                                  p.ralritor_venda.codi_ordem_servico_oficina == 0
                                              ) &&
                                              (
                                                  !Login.SeparaEstoquePorEmpresa ||
                                                  p.ralritor_venda.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                                    )
                                    .OrderBy(q => q.codi_venda).AsNoTracking()
                                    .ToList();
                        }
                        catch (Exception)
                        {
                            // Rethrowing keeps the stack trace, and the exception reaches
                            // RunWorkerCompleted as args.Error.
                            throw;
                        }

                        // The percentage is i/amb*100, rounded. With 250 products, the third
                        // counted one gives 1.2, which rounds to 1%. Skipped products do not
                        // advance i, so with 10 products of which 2 are skipped, the last report
                        // is 80%.
                        var i = new decimal(1);
                        decimal amb = listaProdutos.Count;

                        foreach (var produto in listaProdutos)
                        {
                            // A missing or minimum registration date is replaced with the period
                            // start and saved at once, product by product.
                            if (GerenciadorObjetos.EstaNullOuMinValue(produto.data_cadastro))
                            {
                                produto.data_cadastro = Login.ClienteValrazo.data_periodo_ativo;
                                Contexto.SaveChanges();
                            }

                            // Products with any of the four grade flags set are skipped in this
                            // path.
                            var temGradeOuLote = TrataBooleano.EhVerdadeiro(produto.stat_grade_cor) ||
                                                 TrataBooleano.EhVerdadeiro(produto.stat_grade_lote) ||
                                                 TrataBooleano.EhVerdadeiro(produto.stat_grade_tamanho) ||
                                                 TrataBooleano.EhVerdadeiro(produto.stat_grade_vencimento);

                            if (temGradeOuLote)
                            {
                                continue;
                            }

                            SelecaoFiltroFichaEstoqueProduto.PercentualProgresso =
                                (int) Math.Round(i/amb*100, 0);

                            // Each product is processed from the period start to today, labelled
                            // with "i/amb" text such as "3/250".
                            SelecaoFiltroFichaEstoqueProduto.CarregaColecaoAsync(produto.codi_produto,
                                dataInicialEstoque,
                                DateTime.Today, mostrarMsg, i + "/" + amb, false, false);
                            i++;
                        }
                        // Detaching here covers normal completion; RunWorkerCompleted detaches
                        // again for runs where DoWork ended with an exception.
                        SelecaoFiltroFichaEstoqueProduto.TarefaAtualModificada -= tarefaHandler;
                    };

                SelecaoFiltroFichaEstoqueProduto.CarregaListaWorker.ProgressChanged +=
                    delegate(object o, ProgressChangedEventArgs args)
                    {
                        // BackgroundWorker raises this on the thread that called RunWorkerAsync,
                        // which is the UI thread here, so the controls can be updated directly.
                        statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                        tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                        progressoLabel.Content = args.ProgressPercentage + "%";
                        progressoProgressBar.Value = args.ProgressPercentage;
                    };

                SelecaoFiltroFichaEstoqueProduto.CarregaListaWorker.RunWorkerCompleted +=
                    delegate(object o, RunWorkerCompletedEventArgs args)
                    {
                        progressoStackPanel.Visibility = Visibility.Hidden;
                        // Memory cleanup runs on every outcome, before the cancel and error
                        // checks.
                        GerenciadorMemoria.LimpaLixo();

                        // Removing a handler that is already gone has no effect, so this is
                        // harmless after the normal detach in DoWork.
                        SelecaoFiltroFichaEstoqueProduto.TarefaAtualModificada -= tarefaHandler;

                        // A cancelled run shows no message at all.
                        if (args.Cancelled)
                            return;

                        if (args.Error != null)
                        {
                            ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao Reprocessar o Estoque.", null,
                                args.Error);
                            return;
                        }

                        // The elapsed-time message is shown only when the run was neither cancelled nor failed.
                        // The panel is hidden in both cases.
                        MensagemAlerta.ExibeTempoDecorrido(SelecaoFiltroFichaEstoqueProduto.HoraInicio);
                    };
                SelecaoFiltroFichaEstoqueProduto.CarregaListaWorker.RunWorkerAsync();
            }
            else
            {
                // A new manager is created for each run; this worker does not enable cancellation,
                // so the cancel button cannot stop it.
                var gerenciadorEstoque = new GerenciadorEstoqueProdutos();

                var estoqueWorker = new BackgroundWorker {WorkerReportsProgress = true};

                estoqueWorker.DoWork += delegate(object o, DoWorkEventArgs args)
                {
                    gerenciadorEstoque.TarefaAtualModificada += delegate(object o,
                        EventArgs e)
                    {
                        estoqueWorker.ReportProgress(
                            gerenciadorEstoque.PercentualProgresso,
                            gerenciadorEstoque.TarefaAtual);
                    };

                    // The string "Sucesso" maps to a result of true. Any other reply yields
                    // ErroOcorrido when it is not null, or else the reply text, and clears
                    // ReprocessaEmAndamento.
                    var resp = gerenciadorEstoque.ReprocessaEstoqueComGrade(Contexto, codigoProduto);

                    if (resp == "Sucesso")
                    {
                        args.Result = true;
                    }else
                    {
                        args.Result = (object)gerenciadorEstoque.ErroOcorrido ?? resp;
                        gerenciadorEstoque.ReprocessaEmAndamento = false;
                    }
                };

                // Unlike the other path, this one also writes a status line on the main window
                // while the run is going.
                estoqueWorker.ProgressChanged += delegate(object o, ProgressChangedEventArgs args)
                {
                    (Owner as Principal).StatusAtual = "Reprocessando Estoques em segundo plano...";
                    statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                    tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                    progressoLabel.Content = args.ProgressPercentage + "%";
                    progressoProgressBar.Value = args.ProgressPercentage;
                };

                // The outcome depends on the result: a thrown error or an exception result shows
                // the error dialog, true shows the elapsed time, and a string shows an alert. Any
                // other result falls to the last branch.
                estoqueWorker.RunWorkerCompleted += delegate(object o, RunWorkerCompletedEventArgs args)
                {
                    progressoStackPanel.Visibility = Visibility.Hidden;
                    (Owner as Principal).StatusAtual = "";

                    if (args.Error != null)
                        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao Reprocessar o Estoque.", null,
                            args.Error);
                    else if (args.Result is Exception)
                        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao Reprocessar o Estoque.", null,
                            (Exception) args.Result);
                    else if (args.Result is bool)
                    {
                        MensagemAlerta.ExibeTempoDecorrido(
                            SelecaoFiltroFichaEstoqueProduto.HoraInicio);
                    }
                    else if (args.Result is string)
                    {
                        MensagemAlerta.Exibe(args.Result.ToString(),
                            CorFundo.Alerta);
                    }
                    else
                    {
                        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao Reprocessar o Estoque.", null,
                            (Exception) args.Result);
                    }
                    GerenciadorMemoria.LimpaLixo();
                };

                estoqueWorker.RunWorkerAsync();
            }
        }
        #endregion

        /// <summary>
        /// Runs on every activation, so returning to this window dims the owner to 0.5 again and
        /// puts focus back on the barcode box.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            Owner.Opacity = 0.5;
            produtoTextBox.Focus();
        }

        /// <summary>
        /// Validation runs on every focus loss and may rewrite the text, but the error message
        /// appears only when focus moves to the combo or the confirm button.
        /// </summary>
        private void produtoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var valida = ValidarProduto();
            if (e.NewFocus == produtoComboBox || e.NewFocus == confirmarButton)
            {
                if (!valida)
                    MensagemAlerta.Exibe(
                        Login.UsuarioRegistrado.nome_usuario + ", Código de Barras não  localizado ou Inativo.",
                        CorFundo.Vermelho);
            }
        }

        /// <summary>
        /// Returns true for empty, non-numeric or zero text, since there is nothing to check.
        /// Otherwise it normalizes the text as confirm does and looks up the barcode, filtered by
        /// company when SeparaProdutoPorEmpresa is on.
        /// </summary>
        private bool ValidarProduto()
        {
            ralritor_produto produtoSelecionado;
            double.TryParse(produtoTextBox.Text, out var codiBarrasSemZero);
            if (codiBarrasSemZero == 0) return true;
            produtoTextBox.Text = codiBarrasSemZero == 0 ? "" : codiBarrasSemZero.ToString();

            if (produtoTextBox.Text.Length > 13)
                produtoTextBox.Text = codiBarrasSemZero.ToString().Substring(0, 13);


            produtoSelecionado =
                Contexto.ralritor_produto.FirstOrDefault(
                    p => p.codi_barras == codiBarrasSemZero &&
                         (!Login.SeparaProdutoPorEmpresa ||
                          p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));

            if (produtoSelecionado == null) return false;
            // This only shows the product name; confirmarButton_Click still decides the product
            // from the barcode.
            produtoComboBox.Text = produtoSelecionado.nome_produto;

            return true;
        }

        /// <summary>
        /// The product list is loaded only when the label holds the "Carregando" text set by
        /// carregarProdutosButton_OnClick; the label is reset either way.
        /// </summary>
        private void produtoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (labelInserirItem.Content.ToString().Contains("Carregando"))
            {
                produtoComboBox.ItemsSource =
                    new ProdutoItem(p => p.tipo_produto != "S", "TODOS", true, false)
                        .ListaItens;
            }

            labelInserirItem.Content = "Selecione o produto ou TODOS para Reprocessar...";
            labelInserirItem.Foreground = Brushes.Olive;
            labelInserirItem.Background = Brushes.Transparent;
        }

        private void carregarProdutosButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The label must change before Focus is called, because produtoComboBox_GotFocus
            // checks it to decide whether to load the list.
            labelInserirItem.Content = "Aguarde! Carregando Tabela de Produtos....";
            labelInserirItem.Foreground = Brushes.Yellow;
            labelInserirItem.Background = Brushes.Red;
            produtoComboBox.Focusable = true;
            produtoComboBox.Focus();
            // The simulated Down key press reaches the combo only because it was just made
            // focusable and focused.
            KeyboardSimulator.KeyPress(Forms.Keys.Down);
        }

        private void produtoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Button here is the TitaniumButton alias, so focus moving to any such button is sent
            // to the confirm button.
            if (e.NewFocus is Button) confirmarButton.Focus();
        }
    }
}
