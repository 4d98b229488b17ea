/*
 * Lets the user pick one client or all of them and runs the limit recalculation of
 * GerenciadorLimiteClientes on a BackgroundWorker, while a panel shows the status, elapsed time
 * and percentage. The confirm handler forwards the manager's text-change event to ReportProgress,
 * the progress handler splits each message on '|', and the completion handler chooses a message by
 * the type of the result. Cancelling sets CancellationPending; the next progress event then throws
 * inside the worker, and the run ends as cancelled. The owner window is dimmed while this window
 * is active and set back to full opacity when it closes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.Reprocessamento
{
    /// <summary>
    /// Interação lógica para JanelaReprocessaLimiteCliente.xaml
    /// </summary>
    public partial class JanelaReprocessaLimiteCliente : Window, INotifyPropertyChanged
    {

        /// <summary>
        /// Holds the worker created by the latest confirm, which is the only one
        /// cancelarButton_Click checks and cancels.
        /// </summary>
        public BackgroundWorker ReprocessaEstoqueWorker;
        public CashEntidades Contexto;

        /// <summary>
        /// Static, so the value is shared by every instance of this window; CodigoProduto reads and
        /// writes it and notifies bindings of the change.
        /// </summary>
        private static int produtoAtual;
        public static int ProdutoAtual
        {
            get => produtoAtual; 
            set => produtoAtual = value;
        }
        
        public int CodigoProduto
        {
            get { return ProdutoAtual; }
            set
            {
                ProdutoAtual = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CodigoProduto"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public JanelaReprocessaLimiteCliente()
        {
            Mouse.OverrideCursor = null;
            DataContext = this;
            Contexto = new CashEntidades(Login.ConexaoStringCash);
            InitializeComponent();
            progressoStackPanel.Visibility = Visibility.Collapsed;
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
            clienteComboBox.SelectedIndex = 0;
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Esc cancels and F9 confirms; passing null sender and arguments works because neither
            // handler reads them.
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
            // The user is only asked for confirmation while the worker is busy; Sim stops the run
            // before the next client. The window closes whatever the answer is.
            if (ReprocessaEstoqueWorker != null && ReprocessaEstoqueWorker.IsBusy)
            {
                if( MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Deseja CANCELAR o Reprocessamento") == BotaoSelecao.Sim)
                {
                    ReprocessaEstoqueWorker.CancelAsync();
                }
            }
            Owner.Opacity = 1;
            this.Close();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if(Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Unboxing needs SelectedValue to hold an Int16, so a null or any other type throws
            // here.
            Int16 codigoCliente = (Int16)clienteComboBox.SelectedValue;
            Owner.Opacity = 0.3;
            progressoStackPanel.Visibility = Visibility.Visible;
            DateTime horaInicio = DateTime.Now;
            GerenciadorLimiteClientes gerenciadorLimite = new GerenciadorLimiteClientes();

            BackgroundWorker EstoqueWorker = new BackgroundWorker();
            EstoqueWorker.WorkerReportsProgress = true;
            EstoqueWorker.WorkerSupportsCancellation = true;
            ReprocessaEstoqueWorker = EstoqueWorker;
            EstoqueWorker.DoWork += (o, args) =>
            {
                // This handler is subscribed inside DoWork, so it runs on the worker thread; the
                // OperationCanceledException it throws makes ReprocessaLimiteClientes return an
                // error text, which the check below turns into a cancelled run.
                gerenciadorLimite.TarefaAtualModificada += (o, args) =>
                {
                    if (EstoqueWorker.CancellationPending) throw new OperationCanceledException();
                    EstoqueWorker.ReportProgress(gerenciadorLimite.PercentualProgresso, gerenciadorLimite.TarefaAtual);
                };
                string status = gerenciadorLimite.ReprocessaLimiteClientes(codigoCliente, true);
                // The result is true on success; otherwise it is the stored exception or, when
                // none was stored, the status text.
                if(status == "Sucesso")
                    args.Result = true;
                else if (EstoqueWorker.CancellationPending)
                    args.Cancel = true;
                else
                {
                    args.Result = gerenciadorLimite.ErroOcorrido ?? (object)status;
                    gerenciadorLimite.ReprocessaEmAndamento = false;
                }
            };
            EstoqueWorker.ProgressChanged += (o, args) =>
            {
                // Every message from the manager contains '|', so index 1 always exists; the first
                // message has an empty time part.
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
            };
            EstoqueWorker.RunWorkerCompleted += (o, args) =>
            {
                // Cancelled is tested first because reading Result after a cancelled run throws
                // InvalidOperationException, so a cancelled run shows no message.
                if (args.Cancelled) return;
                if (args.Result is Exception)
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao Reprocessar os Limite de Clientes.", null, (Exception) args.Result, false);
                else if (args.Result is bool)
                {
                    // The progress panel is hidden only after a successful run.
                    progressoStackPanel.Visibility = Visibility.Collapsed;
                    MensagemAlerta.ExibeTempoDecorrido(horaInicio);
                }
                else if( args.Result is string)
                {
                    MensagemAlerta.Exibe(args.Result.ToString());
                }
                else
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao Reprocessar os Limites de Clientes.", null, (Exception)args.Result, false);
                }

                GerenciadorMemoria.LimpaLixo(); 
            };
            EstoqueWorker.RunWorkerAsync();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so it also replaces the 0.3 set on confirm with 0.5.
            Owner.Opacity = 0.5;
            clienteComboBox.Focus();
        }

        private void ClientePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // The search list is given clienteComboBox as ComboBoxRetornoPesquisa, and ShowDialog
            // blocks until the popup closes.
            ListaRelacionamentos janelaRelacionamentos = new ListaRelacionamentos('C')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = clienteComboBox,
                    TipoComboBoxItem = typeof(RelacionamentosItem)
                }
            };
            new Popup(janelaRelacionamentos, GetWindow(this)).ShowDialog();

        }
    }
}
