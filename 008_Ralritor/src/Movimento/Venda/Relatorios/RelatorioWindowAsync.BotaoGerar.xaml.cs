/*
 * Builds and shows a sales report from the filters chosen on this window, and dims the owner
 * window while this one has focus. The Generate click checks the selections and the period, reads
 * every filter value on the UI thread, and then starts a BackgroundWorker. The worker builds an
 * optional product SQL filter, loads the matching products, and fills the static ListaVendasItens,
 * which the report class then pre-processes. Progress text travels as "message|elapsed" strings to
 * the labels. When the worker ends, the completion handler turns the list into a report and opens
 * it in the Crystal viewer when a matching .rpt is registered.
 */
namespace Ralritor.Movimento.Venda.Relatorios
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Cash.Movimento.CaixaDiario.Relatorios;
    using Titanium.Controles;
    using static Titanium.Login;
    using Titanium.Utilitarios;

    /// <summary>
    /// Interaction logic for RelatorioWindowAsync.xaml
    /// </summary>
    public partial class RelatorioWindowAsync : Window
    {
        /// <summary>
        /// Click handler for Generate: refuses to start while a previous worker is busy, checks the
        /// selected report, the combos and the period, then starts a fresh BackgroundWorker whose
        /// completion handler shows the result.
        /// </summary>
        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // Only one report run at a time; RelatorioWorker is replaced on every accepted click,
            // so checking IsBusy on the last instance is enough.
            if (RelatorioWorker != null && RelatorioWorker.IsBusy == true)
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Já existe um Relatório em processamento.", CorFundo.Amarelo);
            else
            {
                // Reset before each run because the completion handler reads this flag to tell a
                // cancelled run from an empty result.
                OperacaoAsyncCancelada = false;
                relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
                var mdi = this;
                // A selection that is not a RelatorioBase gives null through the "as" cast, and
                // the null-conditional turns that into a null class as well, so both cases get the
                // same warning.
                var classeRelatorio = relatorio?.ClasseRelatorio;
                if (classeRelatorio == null)
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Amarelo);
                else
                {
                    // No product chosen means "all products": index 0 and value 0 are forced so
                    // the int.Parse below gets a number, and 0 never adds a product condition.
                    if (produtoComboBox.SelectedIndex < 0)
                    {
                        produtoComboBox.SelectedIndex = 0;
                        produtoComboBox.SelectedValue = 0;
                    }
                    // Checks run in this order and stop at the first failure, which shows a
                    // warning and moves focus to the control at fault.
                    if (funcionarioComboBox.SelectedIndex < 0)
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Vendedor não foi selecionada corretamente .", CorFundo.Amarelo);
                        funcionarioComboBox.Focus();
                    }
                    else if (clienteComboBox.SelectedIndex < 0)
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Cliente não foi selecionado corretamente .", CorFundo.Amarelo);
                        clienteComboBox.Focus();
                    }
                    else if (pontoAcessoComboBox.SelectedIndex < 0)
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O ponto de acesso não foi selecionada corretamente .", CorFundo.Amarelo);
                        pontoAcessoComboBox.Focus();
                    }
                    else if (bancoCaixaComboBox.SelectedIndex < 0)
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O Caixa não foi selecionado corretamente .", CorFundo.Amarelo);
                        bancoCaixaComboBox.Focus();
                    }
                    else if (caixaDiarioControleComboBox.SelectedIndex < 0)
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O movimento de caixa não foi selecionado corretamente .", CorFundo.Amarelo);
                        caixaDiarioControleComboBox.Focus();
                    }
                    else if (!DateTime.TryParse(dataInicialTextBox.Text, out DateTime dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out DateTime dataFinal))
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Período inválido", CorFundo.Amarelo);
                        dataInicialTextBox.Focus();
                    }
                    else if(dataInicial > dataFinal)
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.Amarelo);
                        dataInicialTextBox.Focus();
                    }
                    else
                    {
                        progressoStackPanel.Visibility = Visibility.Visible;
                        // Every filter is read from the controls here, on the UI thread, so the
                        // DoWork lambda only captures plain numbers and never touches WPF controls
                        // from the worker thread.
                        var produtoSelecionado = int.Parse(produtoComboBox.SelectedValue.ToString());
                        var secaoSelecionada = int.Parse(secaoProdutoComboBox.SelectedValue.ToString());
                        var marcaSelecionada = int.Parse(marcaFabricanteComboBox.SelectedValue.ToString());
                        var departamentoSelecionado = int.Parse(departamentoComboBox.SelectedValue.ToString());
                        var grupoSelecionado = int.Parse(grupoProdutoComboBox.SelectedValue.ToString());
                        var clienteSelecionado = int.Parse(clienteComboBox.SelectedValue.ToString());
                        var vendedorSelecionado = int.Parse(funcionarioComboBox.SelectedValue.ToString());
                        var pontoAcessoSelecionado = int.Parse(pontoAcessoComboBox.SelectedValue.ToString());
                        var bancoCaixaSelecionado = int.Parse(bancoCaixaComboBox.SelectedValue.ToString());
                        var controleCaixaSelecionado = int.Parse(caixaDiarioControleComboBox.SelectedValue.ToString());
                        var formaPagtoSelecionada = int.Parse(formaPagamentoComboBox.SelectedValue.ToString());
                        var meioPagamentoSelecionado = short.Parse(meioPagamentoComboBox.SelectedValue.ToString());
                        // These flags are stored in window members instead of locals;
                        // AtendenteFrentista and RankingProduto are later passed to the sales
                        // parameter builder.
                        SomenteVarejo = statVendaVarejoCheckBox.IsChecked.EhVerdadeiro();
                        SomenteAtacado = statVendaAtacadoCheckBox.IsChecked.EhVerdadeiro();
                        AtendenteFrentista = frentistaRadioButton.IsChecked.EhVerdadeiro();
                        RankingProduto = rankingProdutoRadioButton.IsChecked.EhVerdadeiro();

                        // Grouping of companies and branches only counts when its panel is
                        // visible; with the panel hidden the flag is false whatever the checkbox
                        // says.
                        AgrupaEmpresasFiliais = agruparTodasEmpresasFiliaisStackPanel.Visibility.Equals(Visibility.Visible)
                            ? statAgrupaEmpresasFiliaisCheckBox.IsChecked.EhVerdadeiro()
                            : false;

                        // A lista serve para comparar os registros que são iguais, para possivelmente diminuir estoque.
                        ListaVendasItens = new System.Collections.Generic.List<TicketVendaItem>();

                        // A separate window instance holds the product filter script and the
                        // product mapper for this run; it is never shown here and is closed in the
                        // completion handler.
                        var geradorRelatorio = new RelatorioWindowAsync();
                        // A new worker per run keeps event handlers from the previous run from
                        // firing again.
                        RelatorioWorker = new BackgroundWorker()
                        {
                            WorkerReportsProgress = true,
                            WorkerSupportsCancellation = true
                        };

                        // Runs off the UI thread: builds the product filter, loads products,
                        // builds sales parameters, reads the sales items and pre-processes them,
                        // reporting one stage per step.
                        RelatorioWorker.DoWork += (object sender2, DoWorkEventArgs args) =>
                        {
                            var result = sender2 as BackgroundWorker;
                            var descricaoEvento = "Iniciando Preenchimento do Relatório" + "| ";
                            short estagioProgresso = 0;
                            // The progress value is the stage counter (0, 1, 2, …), not a real
                            // percentage; the state string is "text|elapsed", split apart in
                            // ProgressChanged.
                            result.ReportProgress(estagioProgresso++, $"Iniciando filtragem de produtos" + "|" + " 00:00:00");
                            // The product subquery is only built when the script is still empty
                            // and at least one product-related filter is above zero.
                            if (geradorRelatorio.ScriptFiltroProdutos.Length == 0)
                                if (produtoSelecionado > 0 || secaoSelecionada > 0 || marcaSelecionada > 0 || departamentoSelecionado > 0 || grupoSelecionado > 0)
                                {
                                    // Monta a parte de produtos do WHERE
                                    geradorRelatorio.ScriptFiltroProdutos.Append(" AND \nVENDAS_ITENS.ID_PRODUTO IN \n(\nSELECT \nID_PRODUTO \nFROM PRODUTOS \nWHERE 1=1");

                                    // "WHERE 1=1" lets every condition start with AND; e.g.
                                    // section 3 and group 7 give "… WHERE 1=1 AND ID_SECAO_PRODUTO
                                    // = 3 AND ID_GRUPO_PRODUTO = 7 )".
                                    if (produtoSelecionado > 0)
                                        geradorRelatorio.ScriptFiltroProdutos.Append($" AND \nID_PRODUTO" + " = " + produtoSelecionado.ToString(CultureInfoPadrao.DbCulture));

                                    if (secaoSelecionada > 0)
                                        geradorRelatorio.ScriptFiltroProdutos.Append($" AND \nID_SECAO_PRODUTO" + " = " + secaoSelecionada.ToString(CultureInfoPadrao.DbCulture));

                                    if (marcaSelecionada > 0)
                                        geradorRelatorio.ScriptFiltroProdutos.Append($" AND \nID_MARCA_FABRICANTE" + " = " + marcaSelecionada.ToString(CultureInfoPadrao.DbCulture));

                                    if (departamentoSelecionado > 0)
                                        geradorRelatorio.ScriptFiltroProdutos.Append($" AND \nID_DEPARTAMENTO_PROD" + " = " + departamentoSelecionado.ToString(CultureInfoPadrao.DbCulture));

                                    if (grupoSelecionado > 0)
                                        geradorRelatorio.ScriptFiltroProdutos.Append($" AND \nID_GRUPO_PRODUTO" + " = " + grupoSelecionado.ToString(CultureInfoPadrao.DbCulture));

                                    // Closes the IN subquery opened above, so the script is always
                                    // a complete " AND VENDAS_ITENS.ID_PRODUTO IN (…)" fragment.
                                    geradorRelatorio.ScriptFiltroProdutos.Append(" ) ");
                                }

                            // A non-empty script selects the overload that receives it as a
                            // filter; otherwise the parameterless overload is called.
                            var produtoFiltrado = geradorRelatorio.ScriptFiltroProdutos.Length > 0;
                            cmv.ProdutoSelecionado = produtoFiltrado
                                ? geradorRelatorio.ProdutosLogisticaMapper.ObterProdutosComMargemMediaAssociados
                                    (null, geradorRelatorio.ScriptFiltroProdutos.ToString())
                                : geradorRelatorio.ProdutosLogisticaMapper.ObterProdutosComMargemMediaAssociados();
                            result.ReportProgress(estagioProgresso++, $"Guardando produtos selecionados em cache local" + "|" + descricaoEvento.ObterTempoDecorrido().ToString("hh\\:mm\\:ss"));
                            cmv.GuardarEmCache();

                            result.ReportProgress(estagioProgresso++, $"Massificando Venda com Itens." + "|" + descricaoEvento.ObterTempoDecorrido().ToString("hh\\:mm\\:ss"));

                            // Start mark for the database phase; compared with fimComandoBd below
                            // to report its duration in milliseconds.
                            var inicioComandoBd = descricaoEvento.ObterTempoDecorrido();
                            result.ReportProgress(estagioProgresso++, $"Iniciando montagem de script de parâmetros para a consulta no BD de vendas" + "|" + descricaoEvento.ObterTempoDecorrido().ToString("hh\\:mm\\:ss"));
                            // Inicializa para uso em Método Assincrono
                            var pesquisadorVendas = new PesquisaVendaQueries();
                            // The sales parameters combine the product script, the IDs of the
                            // selected products, the cash, access point, period, cash control,
                            // customer, seller and payment filters and the report prefix.
                            var paramsVendas = pesquisadorVendas.AdicionaParametrosVendasItens(new Gourmet.Venda.VendaItemView(),
                                geradorRelatorio.ScriptFiltroProdutos.ToString(),
                                cmv.ProdutoSelecionado.IdProdutoSelecionados.ToArray(),
                                bancoCaixaSelecionado,
                                pontoAcessoSelecionado,
                                dataInicial,
                                dataFinal,
                                controleCaixaSelecionado,
                                clienteSelecionado,
                                vendedorSelecionado,
                                meioPagamentoSelecionado,
                                AtendenteFrentista,
                                RankingProduto,
                                relatorio.Prefixo);
                            result.ReportProgress(estagioProgresso++, $"Montando SQL Inicial" + "|" + descricaoEvento.ObterTempoDecorrido().ToString("hh\\:mm\\:ss"));

                            // Reads the sales items of the chosen period and filters into ListaVendasItens (RelatorioWindowAsync.Consulta.cs).
                            geraRelatorioExecutaGeracao(new ResultadoDoComando(), classeRelatorio, dataInicial, dataFinal, produtoSelecionado, secaoSelecionada, marcaSelecionada, departamentoSelecionado,
                                grupoSelecionado, clienteSelecionado, vendedorSelecionado, pontoAcessoSelecionado, bancoCaixaSelecionado, controleCaixaSelecionado, formaPagtoSelecionada, meioPagamentoSelecionado);

                            // O parâmetro classeRelatorio é usado para pré-processamento da lista de vendas.
                            RelatorioWindowAsync.ListaVendasItens = relatorio.ClasseRelatorio.PreProcessarListaVendaItem(RelatorioWindowAsync.ListaVendasItens);

                            // The difference of the two TotalMilliseconds values gives the
                            // database time, e.g. 1500 and 4200 report "2700 milisegundos".
                            var fimComandoBd = descricaoEvento.ObterTempoDecorrido();
                            var tempoComandoBdFormatado = $"{fimComandoBd.TotalMilliseconds - inicioComandoBd.TotalMilliseconds} milisegundos";
                            // The description now carries the report title, and the final progress
                            // message takes its elapsed time from this new text.
                            descricaoEvento = $"Iniciando Preenchimento do Relatório: {relatorio.Titulo}; ";
                            result.ReportProgress(estagioProgresso++, $"Leitura no Banco de Dados finalizada {tempoComandoBdFormatado}." + "|" + descricaoEvento.ObterTempoDecorrido().ToString("hh\\:mm\\:ss"));
                        };
                        // Runs on the UI thread; part [0] of the state goes to the status label
                        // and part [1] to the elapsed-time label, and the stage number drives both
                        // the percent label and the bar.
                        RelatorioWorker.ProgressChanged += (object o, ProgressChangedEventArgs args) =>
                        {
                            statusAtualLabel.Content = args.UserState.ToString().Split(Convert.ToChar("|"))[0];
                            tempoDecorridoLabel.Content = args.UserState.ToString().Split(Convert.ToChar("|"))[1];
                            progressoLabel.Content = args.ProgressPercentage + "%";
                            progressoProgressBar.Value = args.ProgressPercentage;
                        };
                        // Runs on the UI thread after DoWork ends, whether it finished, failed or
                        // was cancelled; the helper window is closed first in every case.
                        RelatorioWorker.RunWorkerCompleted += (object o, RunWorkerCompletedEventArgs args) =>
                        {
                            geradorRelatorio.Close();
                            // On an error only the error message is shown, and no report is built.
                            if (args.Error != null)
                            {
                                Titanium.Utilitarios.ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, args.Error, false);
                                return;
                            }
                            // A report is only produced when the run was not cancelled and at
                            // least one sales item was loaded; otherwise one of the two messages
                            // below explains why.
                            if (!OperacaoAsyncCancelada && ListaVendasItens.Count > 0)
                            {
                                // Finaliza barra de progresso.
                                progressoProgressBar.Value = 100;

                                // The report is built from the pre-processed list plus the SQL and
                                // prefix of the report class.
                                var report = classeRelatorio.GerarReport
                                (ListaVendasItens,
                                    classeRelatorio.RetornaSqlRelatorio(relatorio.Prefixo), relatorio.Prefixo);
                                // Only Crystal output is handled here; other Saida values build
                                // the report but show nothing.
                                switch (relatorio.Saida)
                                {
                                    case RelatorioBase.SAIDA_CRYSTAL:
                                        {
                                            // The Crystal template is looked up by report title in
                                            // the user's registered reports; the stored path is
                                            // adjusted before the report's data is redirected to
                                            // it.
                                            if (UsuarioRegistrado.relatorios_crystal.ContainsKey(relatorio.Titulo))
                                            {
                                                var crystalLocal = UsuarioRegistrado.CorrigeLocalParaArquivoRpt(UsuarioRegistrado.relatorios_crystal[relatorio.Titulo]);
                                                // A null prefix is passed as an empty string.
                                                classeRelatorio.RedirecionaDadosDoReport(report, crystalLocal, (relatorio.Prefixo == null ? "" : relatorio.Prefixo));
                                                var titulo = relatorio.Titulo.Trim();
                                                // The viewer caption combines the trimmed title, the
                                                // company's trade name and the period in short date
                                                // format.
                                                geradorRelatorio.VisualizarRelatorioCrystal(report, "Gerenciador: " + titulo + " - Empresa: " + EmpresaRegistrada.nome_fantasia + " - " + "Período o(a) - De: " + dataInicial.ToShortDateString() + " Até: " + dataFinal.ToShortDateString());
                                            }
                                            else
                                                if (UsuarioRegistrado.consumirApiRepeticao == null)
                                                    MensagemAlerta.Exibe("Não foi encontrado o arquivo: [" + UsuarioRegistrado.CorrigeLocalParaArquivoRpt(System.IO.Path.Combine(Titanium.sistema_usuario.PASTA_RELATORIOS_CRYSTAL, relatorio.Titulo + ".rpt")) + "], para exibição do relatório no leitor crystal.", CorFundo.Vermelho);
                                            else
                                                MensagemAlerta.Exibe("Não foi possível obter a lista de relatório Crystal da repetição e do Titanium, relatório " + relatorio.Titulo + "não visualizado.", CorFundo.Vermelho);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                if (ListaVendasItens.Count == 0)
                                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Sem regitro(s) para exibir sob os parâmetros selecionados.", CorFundo.Amarelo, 10);

                                // Hides and resets the progress area once a report was processed.
                                progressoStackPanel.Visibility = Visibility.Collapsed;
                                progressoProgressBar.Value = 0;
                                progressoLabel.Content = 0 + "%";
                            }
                            else if (OperacaoAsyncCancelada)
                                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O processamento foi cancelado pelo cliente.", CorFundo.Vermelho);
                            else
                                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Sem vendas a listar com os parâmetros selecionados.", CorFundo.Amarelo, 10);
                        };
                        RelatorioWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// While this window is active the owner is dimmed to 30% opacity, and focus goes to the
        /// initial date box.
        /// </summary>
        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 0.3;
            dataInicialTextBox.Focus();
        }

        /// <summary>
        /// Restores the owner to full opacity when this window loses activation.
        /// </summary>
        private void RelatorioWindow_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }
    }
}
