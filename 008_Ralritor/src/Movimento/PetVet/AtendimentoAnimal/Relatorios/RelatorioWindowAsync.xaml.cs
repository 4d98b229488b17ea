/*
 * A WPF window where the user picks an animal-attendance report, sets period, employee, client,
 * product and animal filters, and builds the report on a BackgroundWorker.
 * gerarRelatorioButton_Click checks the filters, then runs CarregaDadosRelatorio inside DoWork on
 * a second instance of this window. That method queries the attendances and turns each row into an
 * AtendimentoItem in the static ListaAtendimentosItens. Progress comes back through the
 * TarefaAtual setter, whose event becomes ReportProgress calls carrying "status|elapsed" text. The
 * static relatorio, ListaAtendimentosItens and OperacaoAsyncCancelada fields are the state the two
 * instances share, so relatorio must be set before the worker starts. On completion the list
 * becomes the Crystal Reports data source, and the filter text and detail flag become report
 * parameters.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data.Entity;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.PedtVet.AtendimentoAnimal;
using Ralritor.Movimento.ClinicaMedica.EsteticaDepilacao.Relatorios;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

#endregion

namespace Ralritor.Movimento.PetVet.AtendimentoAnimal.Relatorios
{
    /// <summary>
    ///     Lógica interna para RelatorioWindowAsync.xaml
    ///     Exibe a tela de exibicao/geração de relatorios
    /// </summary>
    public partial class RelatorioWindowAsync
    {
        #region Tarefas Assíncronas

        /// <summary>
        /// Set by gerarRelatorioButton_Click from the list selection and read by
        /// CarregaDadosRelatorio on the worker's separate instance; being static is what lets both
        /// instances see the same report.
        /// </summary>
        public static RelatorioBase relatorio;

        /// <summary>
        /// Cleared at the start of each generation and set by the progress handler once
        /// cancellation is pending; the row loop checks it on every pass and stops early when it is
        /// set.
        /// </summary>
        public static bool OperacaoAsyncCancelada;
        public static decimal QuantidadeItenSemDevolucao;
        public static bool SomenteAtacado;
        public static bool SomenteVarejo;
        public static bool UtilizaAtacadoEVarejo;
        public static decimal ValorTotal;
        public decimal valorDevolucaoVenda;
        public decimal valorMedioVenda;
        /// <summary>
        /// Replaced with an empty list before each run, filled by the other instance on the worker
        /// thread and read by the completion handler here; being static is what makes it the same
        /// list for both.
        /// </summary>
        public static List<AtendimentoItem> ListaAtendimentosItens;
        public bool GeracaoRptEmAndamento;
        /// <summary>
        /// Recreated on each generation; its IsBusy blocks a second run and triggers the cancel
        /// question on exit.
        /// </summary>
        public BackgroundWorker RelatorioWorker;
        #region Propriedades Assíncronas
        /// <summary>
        /// When set, DoWork passes it on as the result instead of the value CarregaDadosRelatorio
        /// returned.
        /// </summary>
        public Exception ErroOcorrido;
        /// <summary>
        /// Read by the progress handler whenever TarefaAtual changes, so it must be updated before
        /// the TarefaAtual assignment that should carry it.
        /// </summary>
        public int PercentualProgresso;
        #endregion
        /// <summary>
        /// Holds "status|elapsed" text; the progress handler splits it on '|' and reads parts 0 and
        /// 1, so every value assigned needs at least one '|'.
        /// </summary>
        private string tarefaAtual;

        /// <summary>
        ///     Thread para retornar a evolução de relatorios async
        /// </summary>
        public event EventHandler TarefaAtualModificada;

        public string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                // Raised on every assignment, even with unchanged text, so each TarefaAtual write
                // in the row loop becomes one progress report.
                TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Bound to the selection list box; its order decides the index tested in
        /// selecaoRelatorioListBox_SelectionChanged.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        /// <summary>
        ///     Construtor da classe
        ///     Implementa a inicialização de componentes da janela de Relatórios
        /// </summary>
        public RelatorioWindowAsync()
        {
            InitializeComponent();

            // The progress panel stays hidden until a generation starts.
            progressoStackPanel.Visibility = Visibility.Hidden;

            Relatorios = new List<RelatorioBase>();


            // The only report registered sits at index 0, the index the selection handler uses to
            // show the product panel.
            Relatorios.Add(new RelatorioBase("Atendimentos agrupados por Funcionário",
                "Lista os Atendimentos por Funcionário.",
                new AtendimentosPorFuncionario(),false));

            #region Carrega itens de seleção de relatórios
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            #endregion

            // The period starts from the dates held by SelecaoFiltroAtendimentoAnimal.
            dataInicialTextBox.Text = SelecaoFiltroAtendimentoAnimal.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroAtendimentoAnimal.DataFinalAtual.ToShortDateString();

            // Carrega a combináção de funcionarios.
            funcionarioComboBox.ItemsSource =
                    new FuncionariosItem(p => p.codi_funcionario > 0, "TODOS",
                        GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                            Titanium.Parametros.E_ACESSA_FUNCIONARIOS_DE_OUTRAS_EMPRESAS_E_FILIAIS_SN) != "S").ListaItens;

            funcionarioComboBox.SelectedIndex = 0;
            // Fim do Carrega Combinação Funcionarios

            // Carrega combobox clientes
            clienteComboBox.ItemsSource =
                new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
            clienteComboBox.SelectedIndex = 0;
            // Fim do carrega combinação de Clientes

            // Carrega Combinação de Produtos
            // Coloquei o false no final para que não aparece o preço da venda como esse relatorio 
            // pode ser imprimido pelo cliente não é interessante mostrar essas informações.

            produtoComboBox.ItemsSource =
                new ProdutoItem(p => p.tipo_produto != "*", "TODOS", false).ListaItens;

            // Index and value are both set to 0, so int.Parse later reads 0, which the query
            // treats as no product filter.
            produtoComboBox.SelectedIndex = 0;
            produtoComboBox.SelectedValue = 0;
            // Fim do carrega combinação de Produtos

            // Carrega Combinação de Animals
            var consultaAtendimentoAnimal = new RalritorEntidades(Login.ConexaoStringRalritor)
                .ralritor_animal_atendimento.AsNoTracking();

            // Distinct animals that have at least one attendance, ordered by name and materialized
            // before the combo items are built.
            var consulta =  consultaAtendimentoAnimal.Select(p => p.ralritor_animal).Distinct().OrderBy(p => p.nome_animal).ToList();
            // Null animals are dropped; each text joins the animal name with the owner's name cut
            // by TrataString.Trunca to 20.
            var x = consulta.Where(p => p != null).Select(p => new ItemCaixaCombinacao
            {
                chaveNumerica = p.codi_animal,
                texto = p.nome_animal + " - Cliente:" + TrataString.Trunca(p.geral_relacionamento.nome_razao_social, 20)
            }).ToList();
            
            x.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            animalComboBox.ItemsSource = x;

            animalComboBox.SelectedIndex = 0;
            animalComboBox.SelectedIndex = 0;

            // Fim do carrega combinação de Animals
            selecaoRelatorioListBox.Focus();


        }

        #region Métodos

        /// <summary>
        /// Método para qdo começar alguma alteração de seleção de relatórios, este método 
        /// sera executado refazendo os botoes de selecao de filtros, alem de habilitar os filtros novamente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selecaoRelatorioListBox_SelectionChanged(object sender,
            SelectionChangedEventArgs e)
        {
            // Panels are reset on every change before the switch shows the ones the chosen report
            // uses.
            naoFiltrosLabel.Visibility = Visibility.Collapsed;
            resumidoDetalhadoStackPanel.Visibility = Visibility.Visible;
            produtoStackPanel.Visibility = Visibility.Hidden;
            var tipoRelatorio = selecaoRelatorioListBox.SelectedIndex;

            // Only index 0 has a case; any other index leaves the product panel hidden.
            switch (tipoRelatorio)
            {
                case 0:

                    produtoStackPanel.Visibility = Visibility.Visible;
                    break;

            }
        }
        

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // PreviewKeyDown sees the key before the focused control, so Escape and F9 work from
            // any field.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                sairButton_Click(null, null);
            }

            if (e.Key == Key.F9)
            {
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Método evento do click do botão de sair
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            // The question is asked only while a run is busy, and the window closes whatever the
            // answer; CancelAsync only sets CancellationPending, which the loop notices through
            // the progress handler on its next TarefaAtual change.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                var result = MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + @", Deseja Cancelar a geração do Relatório");
                if (result == BotaoSelecao.BotaoSim)
                {
                    RelatorioWorker.CancelAsync();
                }
            }

            Close();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the list is swallowed and a Tab press is simulated, so focus moves on to
            // the next field.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        ///     Quando o botão gerar for clicado seja por click dele com o mouse ou enter no teclado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {

            // Only one worker may run at a time.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + @", Já existe um Relatório em processamento.");
                return;
            }

            // Reset so a cancel from an earlier run does not stop this one at its first row.
            OperacaoAsyncCancelada = false;

            relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            // Null when nothing is selected or the item is not a RelatorioBase, which the next
            // check rejects.
            var classeRelatorio = relatorio?.ClasseRelatorio;


            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + @", nenhum relatório válido foi selecionado.");
                return;
            }

            // Product is optional, so a missing selection falls back to index 0 instead of
            // stopping generation.
            if (produtoComboBox.SelectedIndex < 0)
            {
                produtoComboBox.SelectedIndex = 0;
                produtoComboBox.SelectedValue = 0;
            }

            if (funcionarioComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + @", Funcionário não foi selecionada corretamente .");
                funcionarioComboBox.Focus();
                return;
            }

            if (animalComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + @", O Animal não foi selecionada corretamente .");
                animalComboBox.Focus();
                return;
            }

            if (clienteComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + @", Cliente não foi selecionado corretamente .");
                clienteComboBox.Focus();
                return;
            }
            
            // Both dates are parsed with the current culture; if either fails, generation stops.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out var dataInicial) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out var dataFinal))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + @", Período inválido");
                dataInicialTextBox.Focus();
                return;
            }

            // Equal dates are allowed and give a single-day period.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + @", Data inicial deve ser menor ou igual a data final");
                dataInicialTextBox.Focus();
                return;
            }
            progressoStackPanel.Visibility = Visibility.Visible;

            // Each filter value becomes an int; 0 in any of them disables that filter in the
            // query.
            var animalSelecionado = int.Parse(animalComboBox.SelectedValue.ToString());
            var produtoSelecionado = int.Parse(produtoComboBox.SelectedValue.ToString());
            var clienteSelecionado = int.Parse(clienteComboBox.SelectedValue.ToString());
            var vendedorSelecionado = int.Parse(funcionarioComboBox.SelectedValue.ToString());
            
            ListaAtendimentosItens = new List<AtendimentoItem>();

            // #################### Inicia a Geração do Relatório####################
            #region Gera Relatório AtendimentosPorFuncionario

            var geradorRelatorio = new RelatorioWindowAsync();

            // A new worker per run, with progress and cancellation enabled because DoWork reports
            // progress and checks CancellationPending.
            RelatorioWorker = new BackgroundWorker();
            RelatorioWorker.WorkerReportsProgress = true;
            RelatorioWorker.WorkerSupportsCancellation = true;

            RelatorioWorker.DoWork += (o, args) =>
            {
                // Separa as thread da tela para n dar erro de referência distinta, quando for executado o work
                geradorRelatorio.TarefaAtualModificada += (o, e) =>
                {
                    // This runs inside the TarefaAtual setter on the worker thread; ReportProgress
                    // passes the values to ProgressChanged on the UI thread, where the labels can
                    // be touched.
                    RelatorioWorker.ReportProgress(geradorRelatorio.PercentualProgresso,
                        geradorRelatorio.TarefaAtual);

                    if (RelatorioWorker.CancellationPending)
                    {
                        // Setting Cancel makes RunWorkerCompleted see Cancelled; the static flag
                        // is what actually breaks the row loop.
                        args.Cancel = true;
                        OperacaoAsyncCancelada = true;
                    }
                };
                // Runs on the second instance, which reads the static relatorio and fills the
                // static list.
                var resultado = geradorRelatorio.CarregaDadosRelatorio(dataInicial, dataFinal, 
                    clienteSelecionado, vendedorSelecionado, produtoSelecionado,animalSelecionado);

                // This compares references; it matches because the "Sucesso" literal returned by
                // CarregaDadosRelatorio is the same interned string instance.
                if (resultado == (object)"Sucesso")
                {
                    args.Result = true;
                    return;
                }
                // On failure the result is the exception CarregaDadosRelatorio returned, unless
                // ErroOcorrido is set.
                args.Result = geradorRelatorio.ErroOcorrido ?? resultado;
                geradorRelatorio.GeracaoRptEmAndamento = false;
            };

            RelatorioWorker.ProgressChanged += (o, args) =>
            {
                // For "Processando Relatório de Vendas...  57|<elapsed> Processando 3 de 10
                // lançamentos", the status label gets the text before '|' and the time label the
                // rest.
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                progressoLabel.Content = args.ProgressPercentage + @"%";
                progressoProgressBar.Value = args.ProgressPercentage;
            };

            RelatorioWorker.RunWorkerCompleted += (o, args) =>
            {
                // Returning here matters because reading Result on a cancelled BackgroundWorker
                // run throws.
                if (args.Cancelled)
                {
                    return;
                }

                if (args.Result is Exception)
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result, false);
                }
                else if (args.Result is bool)
                {
                    // A successful run with no rows shows a message instead of an empty report.
                    if (!ListaAtendimentosItens.Any())
                    {
                        carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;

                        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + @", sem Lançamentos para imprimir.");
                        return;
                    }
                    // Seta dados
                    classeRelatorio.SetDataSource(ListaAtendimentosItens);

                    // Cleared because relatorio is static and would otherwise keep parameters from
                    // an earlier run.
                    relatorio.Parametros.Clear();


                    // Seta filtros do Relatório
                    var filtroRelatorio = "Periodo:" + dataInicial.ToShortDateString();
                    // With equal dates only the initial date appears; otherwise " a ", the final
                    // date and a newline are added.
                    filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString() + "\n";

                    // A 0 filter adds nothing; otherwise the combo's shown text is written into
                    // the filter line.
                    filtroRelatorio += vendedorSelecionado == 0 ? "" : "  Vendedor:" + funcionarioComboBox.Text;
                    filtroRelatorio += clienteSelecionado == 0 ? "" : " Cliente:" + clienteComboBox.Text;
                    
                    
                    if (produtoSelecionado != 0)
                    {
                        // The product line joins the barcode in the text box with the product name
                        // from the combo.
                        filtroRelatorio += "\nProduto:" + produtoTextBox.Text + "-" + produtoComboBox.Text;
                    }
                    
                    relatorio.DefineParametro("filtroRelatorio", filtroRelatorio);
                    // The detail flag comes from the radio button.
                    relatorio.DefineParametro("ImprimirDetalhado", detalhadoRadioButton.IsChecked);

                    // The report is marked as using local data, the list set above, before it is
                    // handed to Titanium's Report control.
                    relatorio.FonteDeDadosLocal = true;
                    var report = new Titanium.Controles.Report(relatorio, true, false, "");


                    progressoStackPanel.Visibility = Visibility.Hidden;

                }
                else if (args.Result is string)
                {
                    // A string result is shown as it is.
                    MessageBox.Show(args.Result.ToString());
                }
                else
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result, false);
                }
                // Reached after each shown branch, but not after the cancelled or empty-list
                // returns.
                GerenciadorMemoria.LimpaLixo();
            };
            RelatorioWorker.RunWorkerAsync();

            #endregion
        }

        #endregion

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // The owner window is dimmed while this one is active, and the start-date field gets
            // focus each time.
            if (Owner != null) Owner.Opacity = 0.3;
            dataInicialTextBox.Focus();
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            // Restores the owner's opacity when focus leaves.
            if (Owner != null) Owner.Opacity = 1;
        }

       


        /// <summary>
        /// Carrega os dados no relatorio.
        /// </summary>
        /// <param name="dataInicial"></param>
        /// <param name="dataFinal"></param>
        /// <param name="clienteSelecionado"></param>
        /// <param name="vendedorSelecionado"></param>
        /// <param name="produtoSelecionado"></param>
        /// <param name="animalSelecionado"></param>
        /// <returns></returns>
        private object CarregaDadosRelatorio(DateTime dataInicial, DateTime dataFinal,  int clienteSelecionado,
            int vendedorSelecionado, int produtoSelecionado,int animalSelecionado)
        {
            // Obtém a classe do relatorio.
            var classeRelatorio = relatorio.ClasseRelatorio;

            // Any exception is returned instead of thrown, and DoWork passes it on as the worker
            // result.
            try
            {
                // Obtém data atual
                var horaInicial = DateTime.Now;

                // The empty part after '|' keeps the split in the progress handler valid before
                // any elapsed time exists.
                TarefaAtual = "Filtrando os Lançamentos de Vendas...|";

                // Chama o entity para fazer as pesquisas dos dados do relatorio.
                using (var entidadesEstoque = new RalritorEntidades(Login.ConexaoStringRalritor))
                {
                    // A longer timeout for the single filtering query over the whole period.
                    entidadesEstoque.CommandTimeout = 380;

                    var consultaAtendimentoAnimal = new List<ralritor_animal_atendimento>();


                    var totalTarefas = (decimal)0;
                    // Consulta o link e cria um Iqueryable para fazer o select de acordo com os filtros.
                    consultaAtendimentoAnimal = entidadesEstoque.ralritor_animal_atendimento.Where(p => p.data_atendimento >= dataInicial && p.data_atendimento <= dataFinal &&
                     (animalSelecionado == 0 || animalSelecionado == p.codi_animal) && (clienteSelecionado == 0 || clienteSelecionado == p.ralritor_animal.codi_relacionamento) &&
                     (produtoSelecionado == 0 || produtoSelecionado == p.codi_produto) && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && (vendedorSelecionado == 0 || vendedorSelecionado == p.codi_funcionario)).AsNoTracking().ToList();

                    // Held as decimal so i / totalTarefas is a decimal division; with no rows the
                    // loop never runs, so there is no division by zero.
                    totalTarefas = consultaAtendimentoAnimal.Count;
                    
                    // Contador utilizado na thread para mostrar a posição do item dela
                    var i = (decimal)1;

                    #region  Executa select no Link SQLserver e armazena na lista resultado
                    // Only AtendimentosPorFuncionario is filled; any other report class leaves the
                    // list empty and ends with the "no entries" message.
                    if (classeRelatorio is AtendimentosPorFuncionario)
                    {
                        foreach (var itemAtendimento in consultaAtendimentoAnimal)
                        {
                            if (OperacaoAsyncCancelada) break;
                                
                            // This first write reports with the previous row's percentage; the
                            // write after the percentage update carries the new one.
                            TarefaAtual = "Processando Relatório de Vendas...  " + itemAtendimento.codi_venda + '|';
                            // With 8 rows, i = 1 gives 12.5, which decimal Math.Round takes to the
                            // even 12; i = 3 gives 37.5 → 38; i = 8 gives 100.
                            PercentualProgresso = (int)Math.Round(i / totalTarefas * 100, 0);

                            var tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicial, DateTime.Now);
                            TarefaAtual = TarefaAtual + tempoDecorrido + "  Processando " + i + " de " + totalTarefas + " lançamentos";
                            // i grows before the product check, so skipped rows still count toward
                            // progress.
                            i = i + 1;

                            // Only rows with the chosen product go on when a product filter is
                            // set.
                            if (produtoSelecionado != 0 && itemAtendimento.codi_produto != produtoSelecionado)
                                continue;
                                
                            var item = new AtendimentoItem();

                            // The converter turns the stored attendance type into its display
                            // text.
                            item.tipoAtendimento = (string)new ConversorTipoAtendimentoAnimal().Convert(itemAtendimento.tipo_atendimento, null, null, null);
                            item.codigoAtendimento = itemAtendimento.codi_animal_atendimento;
                            // Every row here passed the date-range filter, which a null date
                            // cannot satisfy in SQL.
                            item.dataAtendimento = itemAtendimento.data_atendimento.Value;
                            item.horaAtendimento = itemAtendimento.hora_atendimento.ToString();

                            // One lookup per row; an employee that is not found shows as "???".
                            var funcionario = entidadesEstoque.geral_funcionario.FirstOrDefault(p => p.codi_funcionario == itemAtendimento.codi_funcionario);

                            item.nomeFuncionario = funcionario != null ? funcionario.nome_funcionario : "???";

                            // Without an animal, animal and client names stay unset.
                            if(itemAtendimento.ralritor_animal != null)
                            {
                                item.nomeAnimal = itemAtendimento.ralritor_animal.nome_animal;
                                item.nomeCliente = itemAtendimento.ralritor_animal.geral_relacionamento.nome_razao_social;

                            }
                            
                            item.qtdeCreditoProduto = (decimal)itemAtendimento.qtde_credito_produto;
                            item.qtdeProdutoUsado = (decimal)itemAtendimento.qtde_produto_usado;

                            // The return date is copied only when the helper finds it neither null
                            // nor MinValue.
                            if (!GerenciadorObjetos.EstaNullOuMinValue(itemAtendimento.data_retorno))
                                item.dataRetorno = itemAtendimento.data_retorno.Value;

                            // Null product and sale codes become 0.
                            item.codigoProduto = itemAtendimento.codi_produto ?? 0;

                                
                            // A second lookup per row; a product that is not found shows as "???".
                            var modelo = entidadesEstoque.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemAtendimento.codi_produto);

                            item.nomeProduto  = modelo != null ? modelo.nome_produto : "???";

                            item.codiVenda = itemAtendimento.codi_venda ?? 0;
                            ListaAtendimentosItens.Add(item);
                        }
                    }
                        
                    #endregion
                }

            }
            catch (Exception ex)
            {
                // The exception object itself is the return value.
                return ex;
            }

            GeracaoRptEmAndamento = false;

            // The literal DoWork checks to mark the run as successful.
            return "Sucesso";
        }

        private void produtoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The message appears only when ValidarProduto reports the code as not found.
            if (!ValidarProduto())
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + @", Código de Produto não localizado ou Inativo.");
        }

        private bool ValidarProduto()
        {
            // An empty code means no product, so the combo goes back to index 0.
            if (string.IsNullOrEmpty(produtoTextBox.Text))
            {
                produtoComboBox.SelectedIndex = 0;
                return true;
            }

            // A code that does not parse as a long becomes 0 before the barcode lookup.
            long.TryParse(produtoTextBox.Text, out var codigoBarras);

            // Procura pelo produto pelo codigo de barras
            var modelo = new RalritorEntidades(Login.ConexaoStringRalritor).ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarras);

            if (modelo == null)
            {
                double codiBarrasSemZero = 0;
                // The fallback parses as double, which accepts text a long parse rejects; a result
                // of 0 is treated as no product.
                double.TryParse(produtoTextBox.Text, out codiBarrasSemZero);

                if (codiBarrasSemZero == 0)
                {
                    produtoComboBox.SelectedIndex = 0;
                    return true;
                }

                // The text box is rewritten with the double's string form and cut to 13 characters
                // when longer, while the second lookup still uses the parsed double.
                produtoTextBox.Text = codiBarrasSemZero.ToString();

                if (produtoTextBox.Text.Length > 13)
                    produtoTextBox.Text = codiBarrasSemZero.ToString().Substring(0, 13);

                var codigoBarrasAux = produtoTextBox.Text.Trim();
                modelo = new RalritorEntidades(Login.ConexaoStringRalritor).ralritor_produto.FirstOrDefault(p => p.codi_barras == codiBarrasSemZero);

                // Returning false here, when neither lookup finds a product, is what makes the
                // lost-focus handler show its message.
                if (modelo == null)
                    return false;
            }

            // A found product shows its name in the combo.
            produtoComboBox.Text = modelo.nome_produto;

            return true;
        }

        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup gets this combo as its return target, and its view button is hidden unless
            // the user has view permission on the product screen.
            var listaProduto = new ListaProduto(null)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof(ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar)
                }
            };

            // Set on the static field before the popup opens.
            ListaProduto.TipoProdutoMercadoria = "*";
            var popup = new Popup(listaProduto, GetWindow(this));
            popup.ShowDialog();

            // Captured after the popup closes, so it holds any product chosen there.
            var selecionadoAntes = produtoComboBox.SelectedValue;
            
                produtoComboBox.ItemsSource =
                    new ProdutoItem(p => p.tipo_produto != "*", "TODOS", false)
                        .ListaItens;

            // Replacing ItemsSource drops the selection, so the captured value is set again on the
            // rebuilt list.
            produtoComboBox.SelectedValue = selecionadoAntes;
        }

        private void produtoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns early when the combo or its value is null.
            if (produtoComboBox == null || produtoComboBox.SelectedValue == null) return;
            int.TryParse(produtoComboBox.SelectedValue.ToString(), out var codigoProduto);
            // Only a positive code triggers the lookup that fills the text box with that product's
            // barcode.
            if (codigoProduto > 0)
            {
                produtoTextBox.Text = new RalritorEntidades(Login.ConexaoStringRalritor).ralritor_produto.First(p => p.codi_produto == codigoProduto).codi_barras.ToString();
            }
        }
    }
}
