/*
 * Lets the user pick a customer and runs GeradorScoreFinanceiroCliente for it on a
 * BackgroundWorker so the window stays responsive. The generator's TarefaAtualModificada event is
 * forwarded through ReportProgress, and ProgressChanged updates the status, elapsed-time and
 * percentage controls on the UI thread. RunWorkerCompleted reads back the result stored by DoWork
 * and shows an error or the elapsed time. The Contexto built in the constructor is not the one a
 * run uses.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Cash.Movimento.ScoreFinanceiroCliente;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.ScoreFinanceiroCliente
{
    public partial class ScoreFinanceiroCliente : Window
    {
        public BackgroundWorker ScoreWorker;
        public CashEntidades Contexto;

        public ScoreFinanceiroCliente()
        {
            Mouse.OverrideCursor = null;
            // The window is its own DataContext, so XAML bindings resolve against its public
            // members.
            DataContext = this;

            this.Contexto = new CashEntidades(Titanium.Login.ConexaoStringCash);

            this.InitializeComponent();

            this.progressoStackPanel.Visibility = Visibility.Hidden;
            // Only relationships whose tipo_relacionamento contains "C" are listed, and the first
            // one is preselected.
            this.clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C")).ListaItens;
            this.clienteComboBox.SelectedIndex = 0;
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (Owner != null) Owner.Opacity = 0.5;
            this.Close();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Each activation dims the owner to half opacity and returns focus to the customer
            // list.
            if (Owner != null) Owner.Opacity = 0.5;
            this.clienteComboBox.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Escape)
            {
                return;
            }
            // Escape is marked handled and takes the same path as the cancel button; the null
            // arguments are not read there.
            e.Handled = true;
            this.CancelarButton_OnClick(null, null);
        }

        private void ClienteButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.clienteComboBox.Focus();
        }

        private void ClientePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // The search list is filtered with 'C' and given clienteComboBox and
            // RelacionamentosItem as its return target, then shown modally over the window that
            // contains this one.
            System.Windows.Controls.UserControl page = new ListaRelacionamentos('C')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = this.clienteComboBox,
                    TipoComboBoxItem = typeof(RelacionamentosItem)
                }
            };
            new Popup(page, Window.GetWindow(this)).ShowDialog();
        }

        private void ConfirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // SelectedValue is unboxed straight to short, so an empty selection or a value boxed
            // as another type throws here before any UI changes.
            short codigoCliente = (short)this.clienteComboBox.SelectedValue;
            if (this.Owner != null)
            {
                this.Owner.Opacity = 0.3;
            }
            this.progressoStackPanel.Visibility = Visibility.Visible;

            DateTime horaInicio = DateTime.Now;
            // A new generator, worker and context are made on every click, so each run owns the
            // context it hands over and disposes.
            GeradorScoreFinanceiroCliente geradorScore = new GeradorScoreFinanceiroCliente();
            this.ScoreWorker = new BackgroundWorker();
            // Required for ReportProgress, which otherwise throws InvalidOperationException.
            this.ScoreWorker.WorkerReportsProgress = true;
            this.ScoreWorker.DoWork += delegate(object o, DoWorkEventArgs args)
            {
                // Subscribed inside DoWork, so the handler runs on the worker thread and
                // ReportProgress marshals each TarefaAtual change to ProgressChanged.
                geradorScore.TarefaAtualModificada += delegate
                {
                    this.ScoreWorker.ReportProgress(geradorScore.PercentualProgresso, geradorScore.TarefaAtual);
                };
                // MinValue to Today covers every sale up to the end of today, since the generator
                // extends the end bound by a day.
                string resultado = geradorScore.ExecutaGeracaoScore(DateTime.MinValue, DateTime.Today, new CashEntidades(Titanium.Login.ConexaoStringCash), codigoCliente);
                if (resultado == "Sucesso")
                {
                    args.Result = true;
                }
                else
                {
                    // On failure the stored exception is preferred; without one the "Erro:" string
                    // is passed on.
                    args.Result = geradorScore.ErroOcorrido != null ? (object)geradorScore.ErroOcorrido : resultado;
                    geradorScore.ProcessoEmAndamento = false;
                }
            };
            this.ScoreWorker.ProgressChanged += delegate(object o, ProgressChangedEventArgs args)
            {
                // Text before '|' goes to the status label and text after it, if any, to the
                // elapsed-time label; a message without '|' leaves that label as it was.
                string[] partes = args.UserState.ToString().Split(new char[]
                                                                  {
                                                                      '|'
                                                                  });
                this.statusAtualLabel.Content = partes[0];
                if (partes.Length > 1)
                {
                    this.tempoDecorridoLabel.Content = partes[1];
                }
                this.progressoLabel.Content      = args.ProgressPercentage + "%";
                this.progressoProgressBar.Value  = args.ProgressPercentage;
            };
            this.ScoreWorker.RunWorkerCompleted += delegate(object o, RunWorkerCompletedEventArgs args)
            {
                // Result is an Exception, true, or a string; an exception thrown by DoWork itself
                // arrives in Error, and the final else covers a null result.
                if (args.Error != null)
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao calcular Score do Cliente.", null, args.Error, false);
                }
                else if (args.Result is Exception)
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao calcular Score do Cliente.", null, args.Result as Exception, false);
                }
                else if (args.Result is bool)
                {
                    // Only the success path hides the progress panel; the error paths leave it
                    // showing.
                    this.progressoStackPanel.Visibility = Visibility.Hidden;
                    MensagemAlerta.ExibeTempoDecorrido(horaInicio);
                }
                else if (args.Result is string)
                {
                    MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Vermelho, 0);
                }
                else
                {
                    // Reached for a null result, so the message is shown with a null exception.
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao calcular Score do Cliente.", null, args.Result as Exception, false);
                }
                GerenciadorMemoria.LimpaLixo();
            };
            // Starts the work and returns at once; results arrive in the handlers above.
            this.ScoreWorker.RunWorkerAsync();
        }
    }
}
