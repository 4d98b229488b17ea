/*
 * A window that lists the available reports, fills three filter combo boxes and restores the last
 * dates and filter choices from the static state of SelecaoFiltroEstoqueMadeiraSerrada. Generating
 * a report, by button or F9, checks the filters and then runs a BackgroundWorker kept in that
 * shared class. The worker calls CarregaColecaoAsync and passes its progress back through the
 * TarefaAtualModificada event. When the worker finishes, the shared ListaTemporaria is sorted and
 * handed to the report class, report parameters are set and a Report is built from the selected
 * RelatorioBase. Closing the window while the worker is busy asks whether to cancel it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;
using Dalvatec.Utilitarios;

namespace Dalvatec.Movimento.EstoqueMadeiraSerrada.Relatorios
{
    public partial class RelatorioWindowAsync
    {
        /// <summary>
        /// Bound as the ItemsSource of selecaoRelatorioListBox, so the list position of each entry
        /// is the index the selection handler switches on.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        /// <summary>
        /// Static, so it belongs to the class rather than one window; the completion handler reads
        /// this field after the worker ends, not the list box's current selection.
        /// </summary>
        public static RelatorioBase Relatorio;

        public RelatorioWindowAsync()
        {
            InitializeComponent();
           
            // The progress panel stays hidden until gerarRelatorioButton_Click starts a run.
            progressoStackPanel.Visibility = Visibility.Collapsed;

            //Preenche os Relatorios que estarão disponíveis para serem gerados.
            Relatorios = new List<RelatorioBase>();
            
            // Only one report is registered, so index 0 is the only entry the list can hold.
            Relatorios.Add(new RelatorioBase("Estoque de Madeira Serrada por Espécie", "Estoque de Madeira Serrada por espécie",new RelatorioEstoqueMadeiraSerrada()));
           
            selecaoRelatorioListBox.ItemsSource = Relatorios;

            //Pátio Estoque Madeira Serrada

            var patios = new PatioEstoqueMadeiraSerradaItem().ListaItens;
            patios.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            patioEstoqueComboBox.ItemsSource = patios;

            //filtro espécie Madeira
            
            var especieMadeiraItens = new EspecieMadeiraItem().ListaItens;
            // Same pattern as the pátio list: an added TODAS entry at position 0.
            especieMadeiraItens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));

            especieMadeiraComboBox.ItemsSource = especieMadeiraItens;

            //filtro madeira serrada

            var tipoMadeiraSerradaItens = new MadeiraSerradaItem().ListaItens;
            tipoMadeiraSerradaItens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));

            madeiraSerradaComboBox.ItemsSource = tipoMadeiraSerradaItens;

            // Selecting index 0 fires selecaoRelatorioListBox_SelectionChanged, which shows the
            // filter panel for the only report.
            selecaoRelatorioListBox.SelectedIndex = 0;


            // When the stored start date is null or MinValue, the start date falls back to the
            // first day of the current month; on the 15th of a month it shows the 1st of that
            // month, formatted by the current culture.
            dataInicialTextBox.Text = (!GerenciadorObjetos.EstaNullOuMinValue(SelecaoFiltroEstoqueMadeiraSerrada.DataInicialAtual))
                ? SelecaoFiltroEstoqueMadeiraSerrada.DataInicialAtual.ToShortDateString()
                : new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToShortDateString();


            // The test again looks at DataInicialAtual; when it fails, the end date falls back to
            // today.
            dataFinalTextBox.Text = (!GerenciadorObjetos.EstaNullOuMinValue(SelecaoFiltroEstoqueMadeiraSerrada.DataInicialAtual))
                ? SelecaoFiltroEstoqueMadeiraSerrada.DataFinalAtual.ToShortDateString()
                : DateTime.Today.ToShortDateString();


            // If a stored value matches no item, the combo ends with SelectedIndex -1, and
            // gerarRelatorioButton_Click then refuses to run until the user picks an entry.
            patioEstoqueComboBox.SelectedValue = SelecaoFiltroEstoqueMadeiraSerrada.PatioAtual;
            especieMadeiraComboBox.SelectedValue = SelecaoFiltroEstoqueMadeiraSerrada.EspecieAtual;
            madeiraSerradaComboBox.SelectedValue = SelecaoFiltroEstoqueMadeiraSerrada.TipoMadeiraSerradaAtual;

            selecaoRelatorioListBox.Focus();
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
             var indiceSelecionado = selecaoRelatorioListBox.SelectedIndex;
             
             // Only index 0 is handled; any other index leaves the label and panel as they are.
             switch (indiceSelecionado)
             {
                 case 0:
                     naoFiltrosLabel.Visibility = Visibility.Hidden;
                     estoqueStackPanel.Visibility = Visibility.Visible;

                    break;
             }
            
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Passing nulls works because sairButton_Click uses neither argument.
                sairButton_Click(null,null);
            }
            // There is no return after the Escape branch, so control still reaches this F9 test.
            if (e.Key != Key.F9) return;
            gerarRelatorioButton_Click(null, null);
            e.Handled = true;
        }
        
        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            // The window closes whether or not the user cancels. CancelAsync only raises
            // CancellationPending, and the worker notices it only at its next
            // TarefaAtualModificada notification.
            if (SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker != null && SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker.IsBusy)
            {
                if (MensagemAlerta.Pergunta("Deseja Cancelar a geração do Relatório", CorFundo.Vermelha) == BotaoSelecao.Sim)
                {
                    SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker.CancelAsync();
                }
            }
            Close();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return) return;
            e.Handled = true;
            // Enter is turned into a simulated Tab key press so focus moves on to the next
            // control.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            
        }

        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // A new run is ignored while the previous worker is busy, because the single static
            // CarregaListaWorker field holds only one worker.
            if (SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker != null && SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker.IsBusy) return;

            Relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            if (Relatorio !=null)
            {
                var classeRelatorio = Relatorio.ClasseRelatorio;

                if (classeRelatorio == null)
                {
                    MensagemAlerta.Exibe("Nenhum relatório válido foi selecionado.", CorFundo.Vermelha);
                    return;
                }

                // Clears parameters left over from an earlier run of the same static report.
                Relatorio.Parametros.Clear();


                // SelectedIndex is -1 when nothing is selected, including after a stored value
                // matched no item.
                if (patioEstoqueComboBox.SelectedIndex < 0)
                {
                    MensagemAlerta.Exibe("Opa! O pátio não foi selecionado corretamente .", CorFundo.Vermelha);
                    patioEstoqueComboBox.Focus();
                    return;
                }
                if (especieMadeiraComboBox.SelectedIndex < 0)
                {
                    MensagemAlerta.Exibe("Opa! A Espécie não foi selecionada corretamente .", CorFundo.Vermelha);
                    especieMadeiraComboBox.Focus();
                    return;
                }
                if (madeiraSerradaComboBox.SelectedIndex < 0)
                {
                    MensagemAlerta.Exibe("Opa! Tipo da madeira serrada não foi selecionada corretamente .", CorFundo.Vermelha);
                    madeiraSerradaComboBox.Focus();
                    return;
                }
                DateTime dataInicial, dataFinal;
                // Parsing uses the current culture, the same culture ToShortDateString used when
                // filling the boxes.
                if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
                {
                    MensagemAlerta.Exibe("Período inválido", CorFundo.Vermelha);
                    dataInicialTextBox.Focus();
                    return;
                }
                // Equal dates pass, giving a single-day period.
                if (dataInicial > dataFinal)
                {
                    MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final", CorFundo.Vermelha);
                    dataInicialTextBox.Focus();
                    return;
                }
                progressoStackPanel.Visibility=Visibility.Visible;

              
                
                // IsChecked is nullable; an indeterminate (null) box counts as not checked.
                var detalhaMadeiraSerrada = (madeiraSerradaCheckBox.IsChecked.HasValue && madeiraSerradaCheckBox.IsChecked.Value);                
                var detalhaComprimento = (comprimentoCheckBox.IsChecked.HasValue && comprimentoCheckBox.IsChecked.Value);
                var detalhaLargura = (larguraCheckBox.IsChecked.HasValue && larguraCheckBox.IsChecked.Value);
                var detalhaEspessura = (espessuraCheckBox.IsChecked.HasValue && espessuraCheckBox.IsChecked.Value);
                
                // Unboxing with (short) needs SelectedValue to be a boxed short exactly, or it
                // throws InvalidCastException. The species value is instead parsed from its text,
                // so any integer type works there.
                var patioEstoqueSelecionado = (short)patioEstoqueComboBox.SelectedValue;
                var especieSelecionada = Int32.Parse(especieMadeiraComboBox.SelectedValue.ToString());
                var madeiraSerradaSelecionada = (short)madeiraSerradaComboBox.SelectedValue;

                // The start time is stored on the shared class before the worker starts.
                SelecaoFiltroEstoqueMadeiraSerrada.HoraInicio = DateTime.Now;

                // A fresh worker replaces the one in the static field on every run. The dates,
                // filters and flags above are read on the UI thread and captured by the closures
                // below.
                SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker.DoWork +=
                    delegate(object o, DoWorkEventArgs args)
                    {
                        // The handler is attached inside DoWork to the static
                        // TarefaAtualModificada event. Each task change reports
                        // PercentualProgresso with TarefaAtual as the user state, then checks for
                        // a cancel request.
                        SelecaoFiltroEstoqueMadeiraSerrada.TarefaAtualModificada += delegate(object by, EventArgs q)
                        {
                            //Reporta percentual atual
                            SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker.ReportProgress(SelecaoFiltroEstoqueMadeiraSerrada.PercentualProgresso, SelecaoFiltroEstoqueMadeiraSerrada.TarefaAtual);

                            if (SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker.CancellationPending)
                            {
                                // Setting args.Cancel makes RunWorkerCompleted see Cancelled;
                                // OperacaoAsyncCancelada signals the same thing to the shared
                                // class.
                                args.Cancel = true;
                                SelecaoFiltroEstoqueMadeiraSerrada.OperacaoAsyncCancelada = true;
                            }
                            
                        };

                       
                        var mensagemErro = SelecaoFiltroEstoqueMadeiraSerrada.CarregaColecaoAsync(dataInicial, dataFinal,
                                                                         patioEstoqueSelecionado,
                                                                         especieSelecionada,
                                                                         madeiraSerradaSelecionada, detalhaMadeiraSerrada, detalhaComprimento, detalhaLargura, detalhaEspessura, false);
                        // Only the exact string "Sucesso" counts as success and sets Result to
                        // true. Otherwise Result is ErroOcorrido when that is set, or else the
                        // returned message; the completion handler branches on these types.
                        if (mensagemErro == "Sucesso")
                            args.Result = true;
                        else
                            args.Result = SelecaoFiltroEstoqueMadeiraSerrada.ErroOcorrido ?? (object)mensagemErro;
                   

                    };


                // BackgroundWorker raises this on the thread that started it, here the UI thread.
                // UserState must look like "status|elapsed": "A|B" shows A as status and B as
                // elapsed time, and text without '|' would make index 1 throw.
                SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker.ProgressChanged += delegate(object o, ProgressChangedEventArgs args)
                {
                    statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                    tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                    progressoLabel.Content = args.ProgressPercentage + "%";
                    progressoProgressBar.Value = args.ProgressPercentage;
                };

                SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker.RunWorkerCompleted += delegate(object o, RunWorkerCompletedEventArgs args)
                {
                    progressoStackPanel.Visibility = Visibility.Collapsed;
                    GerenciadorMemoria.LimpaLixo();

                    // Result is not read after a cancel, since reading
                    // RunWorkerCompletedEventArgs.Result on a cancelled run throws.
                    if (args.Cancelled) return;

                    if (args.Result is Exception)
                        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);

                    else if (args.Result is bool)
                    {
                        // An empty result shows a message instead of opening the report.
                        if (!SelecaoFiltroEstoqueMadeiraSerrada.ListaTemporaria.Any())
                        {
                            carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                            MensagemAlerta.Exibe("Sem Lançamentos para imprimir.", CorFundo.Vermelha);
                           
                        }
                        else
                        {                          
                            // Rows are sorted by species, then by madeira serrada, length, width
                            // and thickness names, before they become the report's data source.
                            classeRelatorio.SetDataSource(SelecaoFiltroEstoqueMadeiraSerrada.ListaTemporaria.OrderBy(p => p.nomeEspecieMadeira).ThenBy(p => p.nomeMadeiraSerrada).ThenBy(p => p.nomeComprimento).ThenBy(p => p.nomeLargura).ThenBy(p => p.nomeEspessura));

                            Relatorio.Parametros.Clear();                           
                            // A range gives "Período:<start> a <end>"; when both dates are equal,
                            // only "Período:<start>".
                            var tituloFiltro = "Período:" + dataInicial.ToShortDateString();
                            tituloFiltro += (dataInicial == dataFinal) ? "" : " a " + dataFinal.ToShortDateString();

                            const string tituloAcumulado = "";
                            var tituloPeriodo = dataInicial.ToShortDateString();
                            tituloPeriodo += (dataInicial == dataFinal) ? "" : " a " + dataFinal.ToShortDateString();

                            Relatorio.DefineParametro("tituloFiltroRelatorio", tituloFiltro);
                            Relatorio.DefineParametro("tituloPeriodo", tituloPeriodo);
                            Relatorio.DefineParametro("tituloAcumulado", tituloAcumulado);

                            // The opening stock date is the day before the start date. The closing
                            // date passes the text box contents as typed, not the parsed date.
                            Relatorio.DefineParametro("dataEstoqueInicial", dataInicial.AddDays(-1).ToShortDateString());
                            Relatorio.DefineParametro("dataEstoqueFinal", dataFinalTextBox.Text);

                            // The four detail flags are passed to the report as its grouping
                            // switches.
                            Relatorio.DefineParametro("agruparMadeiraSerrada", detalhaMadeiraSerrada);                           
                            Relatorio.DefineParametro("agruparComprimento", detalhaComprimento);
                            Relatorio.DefineParametro("agruparLargura", detalhaLargura);
                            Relatorio.DefineParametro("agruparEspessura", detalhaEspessura);

                            Relatorio.FonteDeDadosLocal = true;
                            // The Report object is built from the configured descriptor and is not
                            // stored.
                            new Report(Relatorio);

                            progressoStackPanel.Visibility = Visibility.Collapsed;
                        }
                      
                    }
                    else if (args.Result is string)
                    {
                        // This is the message CarregaColecaoAsync returned when it failed without
                        // setting ErroOcorrido.
                        MensagemAlerta.Exibe(args.Result.ToString());
                    }
                    else
                        if (args.Result != null)
                            ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
                };

                // Starts DoWork on a thread-pool thread; the handlers attached above deliver
                // progress and the result back to the UI.
                SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker.RunWorkerAsync();
            }
        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // Dims the owner window to 30% opacity while this window is active; the Deactivated
            // handler sets it back to full.
            if (Owner != null) Owner.Opacity = 0.30;
            dataInicialTextBox.Focus();
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }
    }
}
