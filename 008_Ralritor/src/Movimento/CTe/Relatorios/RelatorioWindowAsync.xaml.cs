using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Frota;

namespace Ralritor.Movimento.CTe.Relatorios
{
    /// <summary>
    /// Lógica interna para RelatorioWindowAsync.xaml
    /// </summary>
    public partial class RelatorioWindowAsync
    {
        /// <summary>
        /// Report chosen in the list when generation starts; static, so every instance of the
        /// window sees the same one.
        /// </summary>
        public static RelatorioBase relatorio;
        /// <summary>
        /// Cancel flag shared across instances: the progress forwarder sets it on the worker
        /// thread, and the loading loop in the other instance checks it before each CT-e and breaks
        /// when it is true.
        /// </summary>
        public static bool OperacaoAsyncCancelada;
        public bool GeracaoRptEmAndamento;
        /// <summary>
        /// Rows built by CarregaDadosRelatorio; static because the worker instance fills them and
        /// this window's completion handler reads them. Recreated empty before each run.
        /// </summary>
        public static List<ItemCTe> ListaCTeEmitido;
        /// <summary>
        /// Worker of the current run; null until the first generation. While IsBusy is true it
        /// blocks a second run and triggers the cancel prompt on exit.
        /// </summary>
        public BackgroundWorker RelatorioWorker;
        /// <summary>
        /// When set, DoWork returns it instead of the loader's own result.
        /// </summary>
        public Exception ErroOcorrido;
        
        /// <summary>
        /// Read by the progress forwarder each time TarefaAtual changes, so it must be updated
        /// before the assignment that should carry it.
        /// </summary>
        public int PercentualProgresso;
        private string tarefaAtual;

        /// <summary>
        /// Status text in the form "status|elapsed": the progress handler shows the part before the
        /// '|' and the part after it in two labels, so every value needs the '|'.
        /// </summary>
        public string TarefaAtual
        {
            get { return tarefaAtual; }
            // Every assignment, including +=, raises TarefaAtualModificada, so each one becomes a
            // separate progress report.
            set
            {
                tarefaAtual = value;
                if (TarefaAtualModificada != null)
                    TarefaAtualModificada(this, EventArgs.Empty);

            }
        }

        public event EventHandler TarefaAtualModificada;
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindowAsync()
        {
            InitializeComponent();
            this.progressoStackPanel.Visibility = Visibility.Hidden;

            // Only one report entry exists; it is selected below, and its ClasseRelatorio is the
            // Crystal document that receives the data.
            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Relatório de CT-e emitidos",
                    "Lista os CT-e emitidos.",
                    new RelatorioCTe(),
                    false),
            };
            // Default period runs from day 1 of the current month to today, e.g. day 1 to day 17
            // when today is the 17th.
            DateTime dtInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dataInicialTextBox.Text = dtInicial.ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            List<ItemCaixaCombinacao> listaTodos = new List<ItemCaixaCombinacao>();
            listaTodos.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            tomadorFreteComboBox.ItemsSource = listaTodos;
            tomadorFreteComboBox.SelectedIndex = 0;

            destinatarioFreteComboBox.ItemsSource = listaTodos;
            destinatarioFreteComboBox.SelectedIndex = 0;

            transportadorFreteComboBox.ItemsSource = listaTodos;
            transportadorFreteComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Refills the three filter combos from CT-e issued in the typed period; if either date
        /// does not parse, the combos keep their current lists.
        /// </summary>
        private void Periodo_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            DateTime dataInicial, dataFinal;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
                return;

            AtualizarListaRelacionamentos(tomadorFreteComboBox,
                dataInicial, dataFinal,
                (p) => p.codi_relacionamento_tomador,
                (id) =>
                {
                    // Tomador text: legal name, plus " *INATIVO*" when inactive, the trade name
                    // after " / " unless the legal name already contains it ignoring accents, the
                    // IE, and "(C.R.)" when restricted. An id with no row shows NÃO CADASTRADO.
                    geral_relacionamento relacionamento = ListaCTe.Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == id);
                    if (relacionamento != null)
                    {
                        string nomeRazao = relacionamento.nome_razao_social;
                        if (!relacionamento.stat_ativo)
                            nomeRazao += " *INATIVO*";
                        if (!String.IsNullOrEmpty(relacionamento.nome_fantasia) && !TrataString.RemoveAcentos(relacionamento.nome_razao_social).Contains(TrataString.RemoveAcentos(relacionamento.nome_fantasia)))
                            nomeRazao += " / " + relacionamento.nome_fantasia;
                        if (!String.IsNullOrEmpty(relacionamento.nume_ie))
                            nomeRazao += " " + relacionamento.nume_ie;
                        if (relacionamento.stat_restricao)
                            nomeRazao += "(C.R.)";
                        return nomeRazao;
                    }

                    return "NÃO CADASTRADO";
                });

            AtualizarListaRelacionamentos(destinatarioFreteComboBox,
                dataInicial, dataFinal,
                (p) => p.codi_relacionamento_destinatario,
                (id) =>
                {
                    // Same text rule as the tomador list, applied to the destinatário id.
                    geral_relacionamento relacionamento = ListaCTe.Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == id);
                    if (relacionamento != null)
                    {
                        string nomeRazao = relacionamento.nome_razao_social;
                        if (!relacionamento.stat_ativo)
                            nomeRazao += " *INATIVO*";
                        if (!String.IsNullOrEmpty(relacionamento.nome_fantasia) && !TrataString.RemoveAcentos(relacionamento.nome_razao_social).Contains(TrataString.RemoveAcentos(relacionamento.nome_fantasia)))
                            nomeRazao += " / " + relacionamento.nome_fantasia;
                        if (!String.IsNullOrEmpty(relacionamento.nume_ie))
                            nomeRazao += " " + relacionamento.nume_ie;
                        if (relacionamento.stat_restricao)
                            nomeRazao += "(C.R.)";
                        return nomeRazao;
                    }

                    return "NÃO CADASTRADO";
                });

            AtualizarListaRelacionamentos(transportadorFreteComboBox,
                dataInicial, dataFinal,
                (p) => p.codi_transportador,
                (id) =>
                {
                    // Transportador text joins the name, the vehicle model and the formatted
                    // plate.
                    geral_transportador transportador = ListaCTe.Contexto.geral_transportador.FirstOrDefault(p => p.codi_transportador == id);
                    if (transportador != null)
                    {
                        return transportador.nome_transportador + " - " + transportador.mode_veiculo + "  Placa:" + TrataString.FormataPlacaVeiculo(transportador.plac_veiculo);
                    }

                    return "NÃO CADASTRADO";
                });
        }

        private void AtualizarListaRelacionamentos(ComboBox comboBox, DateTime dataInicial, DateTime dataFinal,
            Func<fiscal_cte, int?> seletor, Func<int?, string> obterTexto)
        {
            List<ItemCaixaCombinacao> opcoes = new List<ItemCaixaCombinacao>();
            // Exclusive bound at the next midnight so the whole final day counts: an end date of
            // the 10th keeps rows issued any time on the 10th and drops those from the 11th.
            var fimDataFinal = dataFinal.Date.AddDays(1);

            // The date filter is an IQueryable Where, but seletor is a plain Func, so Select,
            // Distinct and the null/zero filter run in memory over the loaded entities. Null and 0
            // ids are dropped, since 0 means no filter when generating.
            List<int?> idsRelacionamentos = ListaCTe.Contexto.fiscal_cte.
                Where(p => p.ide_dEmi >= dataInicial && p.ide_dEmi < fimDataFinal).
                Select(seletor).Distinct().Where(item => item != null && item > 0).ToList();

            foreach (int? id in idsRelacionamentos)
            {
                ItemCaixaCombinacao opcao = new ItemCaixaCombinacao();
                opcao.chaveNumerica = (short)id;
                opcao.texto = obterTexto(id);
                opcoes.Add(opcao);
            }

            opcoes.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            comboBox.ItemsSource = opcoes;
            comboBox.SelectedIndex = 0;
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Esc acts as the exit button and F9 as the generate button; both pass null sender and
        /// args, which neither handler reads.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                e.Handled = true;
                sairButton_Click(null, null);
            }

            if (e.Key == System.Windows.Input.Key.F9)
            {
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// While a run is busy, asks whether to cancel; Sim only requests cancellation, and the
        /// window closes either way.
        /// </summary>
        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                if (MensagemAlerta.Pergunta(
                        Login.UsuarioRegistrado.nome_usuario + ", Deseja Cancelar a geração do Relatório",
                        CorFundo.Vermelha, BotoesVisiveis.Sim__Nao, 0) ==
                    BotaoSelecao.Sim)
                {
                    // Only a request: the loop stops once the next TarefaAtual change sees
                    // CancellationPending and sets the shared flag.
                    RelatorioWorker.CancelAsync();
                }
            }

            Close();
        }

        /// <summary>
        /// Enter in the report list is swallowed and a Tab press is simulated to move focus to the
        /// next field.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                e.Handled = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// Validates the inputs and starts one background run; a click while a run is busy only
        /// shows a warning.
        /// </summary>
        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            if (RelatorioWorker != null && RelatorioWorker.IsBusy)
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario + ", Já existe um Relatório em processamento.",
                    CorFundo.Vermelha, 0);
                return;
            }

            // Reset here because the flag is static and would still be true after a cancelled run.
            OperacaoAsyncCancelada = false;
            relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var classeRelatorio = relatorio?.ClasseRelatorio;

            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.",
                    CorFundo.Vermelha, 0);
                return;
            }

            DateTime dataInicial;
            DateTime dataFinal;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período inválido",
                    CorFundo.Vermelha, 0);
                dataInicialTextBox.Focus();
                return;
            }

            // Equal dates are allowed and give a one-day period.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final",
                    CorFundo.Vermelha, 0);
                dataInicialTextBox.Focus();
                return;
            }

            // Each combo must pass ValidaComboBox before its SelectedValue is parsed below.
            if (!Preenchimento.ValidaComboBox(tomadorFreteComboBox, "o Tomador do Frete"))
                return;

            if (!Preenchimento.ValidaComboBox(destinatarioFreteComboBox, "o Destinatário do Frete"))
                return;

            if (!Preenchimento.ValidaComboBox(transportadorFreteComboBox, "o Transportador"))
                return;

            // Selected values are parsed as ints; 0 tells CarregaDadosRelatorio not to filter that
            // column.
            int tomadorSelecionado = int.Parse(tomadorFreteComboBox.SelectedValue.ToString());
            int destinatarioSelecionado = int.Parse(destinatarioFreteComboBox.SelectedValue.ToString());
            int transportadorSelecionado = int.Parse(transportadorFreteComboBox.SelectedValue.ToString());

            progressoStackPanel.Visibility = Visibility.Visible;

            // Fresh list per run so rows from an earlier report are not repeated.
            ListaCTeEmitido = new List<ItemCTe>();

            // Loading runs on this separate, never-shown instance. It reaches this window only
            // through the static list, report and cancel flag, plus the progress event subscribed
            // below.
            var geradorRelatorio = new RelatorioWindowAsync();

            RelatorioWorker = new BackgroundWorker();
            RelatorioWorker.WorkerReportsProgress = true;
            RelatorioWorker.WorkerSupportsCancellation = true;

            RelatorioWorker.DoWork += new DoWorkEventHandler(
            delegate(object o, DoWorkEventArgs args)
            {
                // Runs on the worker thread each time the loader assigns TarefaAtual. It forwards
                // the current percent and text to the UI and, if cancellation was requested, marks
                // the run cancelled and sets the flag the loop checks.
                geradorRelatorio.TarefaAtualModificada += delegate
                {
                    RelatorioWorker.ReportProgress(geradorRelatorio.PercentualProgresso, geradorRelatorio.TarefaAtual);

                    if (RelatorioWorker.CancellationPending)
                    {
                        args.Cancel = true;
                        OperacaoAsyncCancelada = true;
                    }
                };

                // The dates and codes captured here were read on the UI thread before
                // RunWorkerAsync, so the worker touches no controls.
                object resultado = geradorRelatorio.CarregaDadosRelatorio(dataInicial, dataFinal, tomadorSelecionado, destinatarioSelecionado, transportadorSelecionado);

                // The loader returns either the literal "Sucesso" or the caught exception. The
                // reference comparison matches because both sides use the same interned literal.
                if (resultado == (object)"Sucesso")
                {
                    args.Result = true;
                }
                else
                {
                    // Failure result: ErroOcorrido if set, else what the loader returned; the
                    // completion handler then tells exceptions and strings apart.
                    args.Result = geradorRelatorio.ErroOcorrido == null ? resultado : geradorRelatorio.ErroOcorrido;
                    geradorRelatorio.GeracaoRptEmAndamento = false;
                }
            });

            RelatorioWorker.ProgressChanged += new ProgressChangedEventHandler(
            delegate(object o, ProgressChangedEventArgs args)
            {
                // Splits "status|elapsed"; for "Filtrando os CT-e...|" the elapsed label gets an
                // empty string.
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                progressoLabel.Content = args.ProgressPercentage + "%";

                progressoProgressBar.Value = args.ProgressPercentage;
            });

            RelatorioWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
            delegate(object o, RunWorkerCompletedEventArgs args)
            {
                // Cancelled runs show nothing; args.Cancel was set in the progress forwarder.
                if (args.Cancelled)
                    return;

                if (args.Result is Exception)
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result, false);
                }
                else if (args.Result is bool)
                {
                    // A successful run with no rows shows a message instead of opening the report.
                    if (!ListaCTeEmitido.Any())
                    {
                        carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                        MensagemAlerta.Exibe(
                            Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Vermelha, 0);
                    }
                    else
                    {
                        classeRelatorio.SetDataSource(ListaCTeEmitido);
                        relatorio.Parametros.Clear();
                        string filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();
                        // With the same start and end date this gives "Periodo: d"; otherwise
                        // "Periodo: d1 a d2". The three combo texts follow, with the destinatário
                        // on a new line.
                        filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
                        filtroRelatorio += "  -  Tomador do Frete:" + tomadorFreteComboBox.Text;
                        filtroRelatorio += "\nDestinatário do Frete:" + destinatarioFreteComboBox.Text;
                        filtroRelatorio += "  -  Transportador / Caminhão:" + transportadorFreteComboBox.Text;
                        relatorio.DefineParametro("filtroRelatorio", filtroRelatorio);

                        // Set after the rows are bound with SetDataSource and before the Report
                        // viewer is created with this report.
                        relatorio.FonteDeDadosLocal = true;
                        new Report(relatorio, true, false,"",false,"",1);
                        progressoStackPanel.Visibility = Visibility.Hidden;
                    }
                }
                else if (args.Result is string)
                {
                    MessageBox.Show(args.Result.ToString());
                }
                else
                {
                    // Any other result is cast to Exception for the error dialog.
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result, false);
                }
            });

            RelatorioWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Dims the owner to 30% opacity while this window is active; Deactivated restores it to
        /// full.
        /// </summary>
        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            if(this.Owner != null)
                this.Owner.Opacity = 0.30;
            dataInicialTextBox.Focus();
        }

        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (this.Owner != null)
                this.Owner.Opacity = 1;
        }

        /// <summary>
        ///   Carrega os dados do relatório na lista usada como DataSource
        /// </summary>
        private object CarregaDadosRelatorio(DateTime dataInicial, DateTime dataFinal, int codigoTomadorFrete, int codigoDestinatario, int codigoTransportador)
        {
            DateTime inicio; 
            // Loads rows for the logged-in company and the given filters, turning each fiscal_cte
            // into an ItemCTe in ListaCTeEmitido. Any exception is returned rather than thrown, so
            // DoWork passes it to the completion handler.
            try
            {
                inicio = DateTime.Now;
                TarefaAtual = "Filtrando os CT-e...|";

                // Timeout set on the shared context before the filter query runs.
                ListaCTe.Contexto.CommandTimeout = 380;
                var fimDataFinal = dataFinal.Date.AddDays(1);
                // AsNoTracking loads read-only entities. Each id filter is skipped when its code
                // is 0, and the date range uses the same exclusive next-midnight bound as the
                // combo lists.
                List<fiscal_cte> itensCTe = ListaCTe.Contexto.fiscal_cte.AsNoTracking().Where(p =>
                        p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                        && 
                        (
                        codigoTomadorFrete == 0 || codigoTomadorFrete == p.codi_relacionamento_tomador
                        )
                        &&
                        (
                        codigoDestinatario == 0 || codigoDestinatario == p.codi_relacionamento_destinatario
                        )
                        &&
                        (
                        codigoTransportador == 0 || codigoTransportador == p.codi_transportador
                        )
                        &&
                        (p.ide_dEmi >= dataInicial) &&
                        (p.ide_dEmi < fimDataFinal)).ToList();

                
                int totalItens = itensCTe.Count();
                // Counts from 1 so the first CT-e already shows progress: with 4 rows the steps
                // are 25, 50, 75 and 100 percent.
                decimal progresso = 1;

                foreach (fiscal_cte itemCTe in itensCTe)
                {
                    // Checked before each row. Rows already added stay in the list, but completion
                    // ignores them because the run ends as cancelled.
                    if (OperacaoAsyncCancelada)
                        break;

                    // This assignment reports the previous percent with a bare status; the +=
                    // below reports again with the new percent, elapsed time and "n de total"
                    // count.
                    TarefaAtual = "Processando Relatório de CT-e...  " + itemCTe.ide_nCT + '|';
                    PercentualProgresso = (int)Math.Round((progresso / totalItens) * 100, 0);
                    string tempoDecorrido = GerenciadorTempo.TempoDecorridoHhMmSs(inicio, DateTime.Now);

                    TarefaAtual += tempoDecorrido + "  Processando " + progresso + " de " + totalItens + " lançamentos";
                    progresso++;

                    ItemCTe item = new ItemCTe();
                    item.codigoLancamento = itemCTe.codi_cte;
                    // .Value throws when the issue date is null, and the catch then returns that
                    // exception.
                    item.dataEmissao = (itemCTe.ide_dEmi != null ? itemCTe.ide_dEmi : itemCTe.ide_dEmi).Value;
                    item.numeroCTe = itemCTe.ide_nCT != null ? itemCTe.ide_nCT.GetValueOrDefault() : 0;
                    item.situacaoCTe = itemCTe.situ_cte;

                    // The four municipality lookups and the CFOP lookup are separate queries for
                    // each CT-e.
                    sistema_municipio ufIni = ListaCTe.Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == itemCTe.codi_municipio_ini);
                    sistema_municipio ufFim = ListaCTe.Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == itemCTe.codi_municipio_fim);
                    sistema_municipio ufRemetente = ListaCTe.Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == itemCTe.ide_rem_codi_municipio);
                    sistema_municipio ufDestinatario = ListaCTe.Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == itemCTe.ide_dest_codi_municipio);
                    fiscal_cfop cfop = ListaCTe.Contexto.fiscal_cfop.FirstOrDefault(p => p.codi_cfop == itemCTe.codi_cfop);

                    // Uses the interstate CFOP text when the start and end municipalities are in
                    // different states, otherwise the in-state text. A missing municipality or
                    // CFOP throws here and ends the run through the catch.
                    item.descricaoCfop = (ufIni.esta_municipio != ufFim.esta_municipio) ? cfop.cfop_interestadual : cfop.cfop_estadual;
                    
                    item.descricaoCfop += " - " + cfop.natu_operacao;

                    item.nomeDestinatario = itemCTe.ide_dest_xNome;
                    item.nomeRemetente = itemCTe.ide_emit_xNome;
                    item.nomeTomador = itemCTe.ide_toma_xNome;
                    // CPF takes precedence over CNPJ; the field is empty when both are missing.
                    item.cpfCnpjDestinatario = !String.IsNullOrEmpty(itemCTe.ide_dest_CPF) ? itemCTe.ide_dest_CPF : (!String.IsNullOrEmpty(itemCTe.ide_dest_CNPJ) ? itemCTe.ide_dest_CNPJ : "");
                    item.inscricaoEstadualDestinatario = itemCTe.ide_dest_IE ?? "";
                    // Destination state, else sender state, else "??".
                    item.ufDestinatario = ufDestinatario != null ? ufDestinatario.esta_municipio : (ufRemetente != null ? ufRemetente.esta_municipio : "??");
                    item.valorProduto = itemCTe.tot_vCarga;
                    item.baseCalcIcms = itemCTe.base_calc_icms;
                    item.valorIcms = itemCTe.valo_icms;
                    item.valorFrete = itemCTe.valo_frete;

                    item.quantidadeVolumes = "";
                    item.descricaoVolumes = itemCTe.tot_descVolume;
                    // Net quantity divided by 1000, e.g. 25000 becomes 25.
                    item.pesoLiquidoTon = itemCTe.tot_qLiquido/1000;
                    // Unit code "99" leaves the quantity empty and keeps the volume description.
                    // "00" formats the quantity with FormataDecimais(…, 9, 4); other codes use (…,
                    // 9, 9).
                    if (itemCTe.tot_cUnid != "99")
                    {
                        if (itemCTe.tot_cUnid == "00")
                            item.quantidadeVolumes = TrataString.FormataDecimais(itemCTe.tot_qUnid, 9, 4);
                        else
                            item.quantidadeVolumes = TrataString.FormataDecimais(itemCTe.tot_qUnid, 9, 9);

                        // Codes 03, 04 and 05 replace the description with UN, L and MMBTU; any
                        // other code keeps tot_descVolume.
                        if (itemCTe.tot_cUnid == "03")
                            item.descricaoVolumes = "UN";
                        else if (itemCTe.tot_cUnid == "04")
                            item.descricaoVolumes = "L";
                        else if (itemCTe.tot_cUnid == "05")
                            item.descricaoVolumes = "MMBTU";
                        else
                            item.descricaoVolumes = itemCTe.tot_descVolume;
                    }

                    ListaCTeEmitido.Add(item);
                }
            }
            catch (Exception ex)
            {
                return ex;
            }

            // Reached only when no exception occurred, including after a cancel break; DoWork
            // compares the returned literal to detect success.
            GeracaoRptEmAndamento = false;
            return "Sucesso";
        }
    }
}
