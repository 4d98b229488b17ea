/*
 * Collects the report filters from the window's combo boxes, gathers the sale items on a
 * BackgroundWorker, and then binds those items to a Crystal Reports class and opens it with a
 * filter caption and parameters. All UI values are read on the calling thread before the worker
 * starts, so DoWork only receives plain captured values. geraRelatorioExecutaGeracao fills the
 * static ListaVendasItens and the static totals, and RunWorkerCompleted reads them back. A
 * DispatcherTimer reports progress every half second and passes on cancellation requests, while
 * GeracaoRptEmAndamento stays set until the worker completes.
 */
using Cash;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Frota;
using Gourmet;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Xaml;
using System.Windows.Threading;
using Cash.Movimento.CaixaDiario.Relatorios;
using TextBox = System.Windows.Controls.TextBox;

namespace Ralritor.Movimento.Venda.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindowAsync.xaml
    /// </summary>
    public partial class RelatorioWindowAsync : System.Windows.Window
    {
        private void geraRelatorio(ReportClass classeRelatorio)
        {
            // A new static list is created for each run so items from an earlier report never
            // reach this one; the completion handler treats an empty list as "nothing to print".
            RelatorioWindowAsync.ListaVendasItens = new List<TicketVendaItem>();

            this.carregandoOperacaoParalelaImage.Visibility = System.Windows.Visibility.Visible;
            this.progressoStackPanel.Visibility = System.Windows.Visibility.Visible;
            this.statusProgressoLabel.Content = "Gerando Relatório";
            // iniciar as variaveis;

            RelatorioWindowAsync.QuantidadeItenSemDevolucao = 0;

            // The progress timer reads PercentualProgresso and TarefaAtual from this separate
            // instance, not from the window that started the run.
            var geradorRelatorio = new RelatorioWindowAsync();

            ValorTotal = 0;

            if (!GeracaoRptEmAndamento)
                GeracaoRptEmAndamento = true;

            DateTime dataInicial = this.dataInicial;
            DateTime dataFinal = this.dataFinal;

            // Codigos de Filtro

            int produtoSelecionado = 0, secaoSelecionada = 0, marcaSelecionada = 0, departamentoSelecionado = 0, grupoSelecionado = 0, clienteSelecionado = 0, vendedorSelecionado = 0;
            int pontoAcessoSelecionado = 0, bancoCaixaSelecionado = 0, controleCaixaSelecionado = 0, formaPagtoSelecionada = 0;
            short meioPagamentoSelecionado = 0;

            // These casts need a KeyValuePair to be selected in each combo box, and they are not
            // guarded by SelectedIndex like the product filters below. A key of 0 leaves that
            // filter out of the caption built after completion.
            vendedorSelecionado = ((KeyValuePair<int, string>)this.funcionarioComboBox.SelectedItem).Key;
            clienteSelecionado = ((KeyValuePair<int, string>)this.clienteComboBox.SelectedItem).Key;
            pontoAcessoSelecionado = ((KeyValuePair<int, string>)this.pontoAcessoComboBox.SelectedItem).Key;
            formaPagtoSelecionada = ((KeyValuePair<int, string>)this.formaPagamentoComboBox.SelectedItem).Key;
            // The payment-means combo holds short keys, so the cast must use KeyValuePair<short,
            // string> or it fails at runtime.
            meioPagamentoSelecionado = ((KeyValuePair<short, string>)this.meioPagamentoComboBox.SelectedItem).Key;
            bancoCaixaSelecionado = ((KeyValuePair<int, string>)this.bancoCaixaComboBox.SelectedItem).Key;
            controleCaixaSelecionado = ((KeyValuePair<int, string>)this.caixaDiarioControleComboBox.SelectedItem).Key;
            // vamos verificar os filtros de produtos
            if (this.produtoComboBox.SelectedIndex > 0 && int.TryParse(this.produtoTextBox.Text, out var codigoDigitado) && codigoDigitado != 0)
            {
                // The product filter applies only when an entry past the first is selected and the
                // text box holds a nonzero integer. For example, a typed "0" or "abc" leaves
                // produtoSelecionado at 0. The id is then looked up from both the combo text and
                // the typed code.
                produtoSelecionado = Fiscal.Produto.ObtemPelaDescricaoOuCodigo
                                        (Titanium.Login.EmpresaRegistrada,
                                          this.produtoComboBox.Text,
                                          Convert.ToInt32(this.produtoTextBox.Text)).codi_produto;
            }

            // Index 0 is taken as "all", so the filter value stays 0 unless a later entry is
            // chosen; the same holds for marca, departamento and grupo.
            if (this.secaoProdutoComboBox.SelectedIndex > 0)
            {
                secaoSelecionada = ((KeyValuePair<int, string>)this.secaoProdutoComboBox.SelectedItem).Key;
            }

            if (this.marcaFabricanteComboBox.SelectedIndex > 0)
            {
                marcaSelecionada = ((KeyValuePair<int, string>)this.marcaFabricanteComboBox.SelectedItem).Key;
            }

            if (this.departamentoComboBox.SelectedIndex > 0)
            {
                departamentoSelecionado = ((KeyValuePair<int, string>)this.departamentoComboBox.SelectedItem).Key;
            }

            if (this.grupoProdutoComboBox.SelectedIndex > 0)
            {
                grupoSelecionado = ((KeyValuePair<int, string>)this.grupoProdutoComboBox.SelectedItem).Key;
            }

            // A new worker is made on every call, so handlers from earlier runs are not attached
            // to it.
            this.RelatorioWorker = new BackgroundWorker();
            this.RelatorioWorker.WorkerReportsProgress = true;
            this.RelatorioWorker.WorkerSupportsCancellation = true;

            this.RelatorioWorker.DoWork += (o, args) =>
            {
                ResultadoDoComando retorno = new ResultadoDoComando();

                // This constructor starts the timer at once on the window's Dispatcher, so ticks
                // run on the UI thread while DoWork runs elsewhere. Each tick forwards progress
                // and, when cancellation is pending, sets args.Cancel and the static cancel flag.
                DispatcherTimer progressoTimer = new DispatcherTimer(TimeSpan.FromMilliseconds(500), DispatcherPriority.Background, (s, e) =>
                {
                    this.RelatorioWorker.ReportProgress(geradorRelatorio.PercentualProgresso, geradorRelatorio.TarefaAtual);
                    if (this.RelatorioWorker.CancellationPending)
                    {
                        args.Cancel = true;
                        RelatorioWindowAsync.OperacaoAsyncCancelada = true;
                    }
                }, this.Dispatcher);

                try
                {
                    // The filters are passed as the locals captured above, so the worker never
                    // touches the controls.
                    this.geraRelatorioExecutaGeracao(retorno,
                                        classeRelatorio,
                                        dataInicial,
                                        dataFinal,
                                        produtoSelecionado,
                                        secaoSelecionada,
                                        marcaSelecionada,
                                        departamentoSelecionado,
                                        grupoSelecionado,
                                        clienteSelecionado,
                                        vendedorSelecionado,
                                        pontoAcessoSelecionado,
                                        bancoCaixaSelecionado,
                                        controleCaixaSelecionado,
                                        formaPagtoSelecionada,
                                        meioPagamentoSelecionado);
                    // Success is marked with a bool result, and a failure is stored as the
                    // exception instead of being rethrown. The completion handler tells the
                    // outcomes apart by the result's type.
                    args.Result = true;
                }
                catch (Exception ex)
                {
                    args.Result = ex;
                }
                finally
                {
                    // The timer belongs to the UI dispatcher, so it is stopped through
                    // Dispatcher.Invoke; the finally block stops it on failure too.
                    this.Dispatcher.Invoke(new Action(progressoTimer.Stop));
                }
            };

            this.RelatorioWorker.RunWorkerCompleted += (o, args) =>
            {
                // The flag is cleared before any early return, so a new report can be started even
                // after a cancelled run.
                GeracaoRptEmAndamento = false;

                if (args.Cancelled)
                    return;

                // This only resets the cancel flag; the same result still reaches the generic
                // error message in the final else branch.
                if (args.Result is InvalidOperationException)
                {
                    RelatorioWindowAsync.OperacaoAsyncCancelada = false;
                }

                if (args.Result is bool)
                {
                    // With no items, the spinner is hidden and a warning is shown, and the handler
                    // returns before building parameters or freeing memory.
                    if (!RelatorioWindowAsync.ListaVendasItens.Any())
                    {
                        this.carregandoOperacaoParalelaImage.Visibility = System.Windows.Visibility.Hidden;
                        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Amarelo, 0);
                        return;
                    }

                    classeRelatorio.SetDataSource(RelatorioWindowAsync.ListaVendasItens);
                    relatorio.Parametros.Clear();

                    // Example: with different dates and vendedor 5, the caption becomes
                    // "Periodo:<start> a <end>  Vendedor:<name>". With equal dates only the start
                    // date appears.
                    string filtroRelatorio = "Periodo:" + dataInicial.ToShortDateString();

                    filtroRelatorio += (dataInicial == dataFinal) ? "" : " a " + dataFinal.ToShortDateString();
                    filtroRelatorio += (vendedorSelecionado == 0) ? "" : "  Vendedor:" + this.funcionarioComboBox.Text;

                    // Filtros de Detalhe
                    // cliente e ponto de acesso
                    filtroRelatorio += (clienteSelecionado + pontoAcessoSelecionado) > 0 ? "\n" : "";
                    filtroRelatorio += (clienteSelecionado == 0) ? "" : "Cliente:" + this.clienteComboBox.Text;
                    filtroRelatorio += (pontoAcessoSelecionado == 0) ? "" : " Ponto de Acesso:" + this.pontoAcessoComboBox.Text;
                    // Forma e meio de Pagto
                    filtroRelatorio += (formaPagtoSelecionada == 0) ? "" : " Forma de Pagto:" + this.formaPagamentoComboBox.Text;
                    // The payment means is added to the caption only while its panel is visible,
                    // even if a key was selected.
                    if (meioPagamentoStackPanel.Visibility == Visibility.Visible)
                    {
                        filtroRelatorio += (meioPagamentoSelecionado == 0) ? "" : " Meio de Pagto:" + this.meioPagamentoComboBox.Text;
                    }

                    if (bancoCaixaSelecionado != 0)
                    {
                        // The cash box name is added only when the combo lists more than one entry
                        // or a movement is chosen. With a single entry and no movement, nothing is
                        // added for this filter.
                        if (bancoCaixaComboBox.Items.Count > 1 || controleCaixaSelecionado > 0)
                            filtroRelatorio += (bancoCaixaSelecionado == 0) ? "" : " Caixa:" + this.bancoCaixaComboBox.Text;
                        filtroRelatorio += (controleCaixaSelecionado == 0) ? "" : " - Nº do Movimento: " + this.caixaDiarioControleComboBox.Text;
                    }

                    // produto ou departamento ou grupo e secao e marca
                    if (produtoSelecionado != 0)
                    {
                        // Only one of product, department or group is shown, in that order of
                        // precedence, each on a new line.
                        filtroRelatorio += "\nProduto:" + this.produtoTextBox.Text + "-" + this.produtoComboBox.Text;
                    }
                    else if (departamentoSelecionado != 0)
                    {
                        filtroRelatorio += "\nDepartamento:" + this.departamentoComboBox.Text;
                    }
                    else if (grupoSelecionado != 0)
                    {
                        filtroRelatorio += "\nGrupo:" + this.grupoProdutoComboBox.Text;
                    }

                    // Section and brand are added independently of the choice above, on the same
                    // line.
                    if (secaoSelecionada != 0) filtroRelatorio += " Seção :" + this.secaoProdutoComboBox.Text;
                    if (marcaSelecionada != 0) filtroRelatorio += "  Marca/Fabricante :" + this.marcaFabricanteComboBox.Text;

                    // An empty company parameter falls back to "UNIDADES" as the volume label.
                    string descricaoVolumes = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_DESCRICAO_VOLUMES_TICKET_NFE);
                    if (string.IsNullOrEmpty(descricaoVolumes))
                    {
                        descricaoVolumes = "UNIDADES";
                    }

                    relatorio.DefineParametro("pecaUnidade", descricaoVolumes);
                    relatorio.DefineParametro("filtroRelatorio", filtroRelatorio);
                    // IsChecked is a nullable bool and is passed to the report without conversion.
                    relatorio.DefineParametro("ImprimirDetalhado", this.detalhadoRadioButton.IsChecked);
                    relatorio.DefineParametro("quantidadeItenSemDevolucao", QuantidadeItenSemDevolucao);
                    relatorio.DefineParametro("ValorTotal", ValorTotal);
                    relatorio.DefineParametro("valorMedioVenda", this.valorMedioVenda);
                    relatorio.DefineParametro("nomeProprietario", Titanium.Login.EmpresaRegistrada.nome_contato); // nome de quem assima o relatorio
                    relatorio.DefineParametro("caminhoAssinatura", Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_CAMINHO_DA_ASSINATURA));
                    relatorio.DefineParametro("vendedorFrentista", vendedorFrentistaLabel.Content);

                    // Only the exact value "S" turns on the hidden service fee for returns; any
                    // other value, including empty, gives false.
                    if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_MAPA_DE_MESAS_GOURMET_SN) == "S")
                    {
                        relatorio.DefineParametro("taxaServicoOcultaDevolucao", true);
                    }
                    else
                    {
                        relatorio.DefineParametro("taxaServicoOcultaDevolucao", false);
                    }

                    relatorio.DefineParametro("rankingProduto", RankingProduto);

                    // The tituloAdicional parameter is set only for the VendasPorVendedor report
                    // class.
                    if (classeRelatorio is VendasPorVendedor)
                        relatorio.DefineParametro("tituloAdicional", (AgrupaEmpresasFiliais ? " - TODAS EMPRESAS/FILIAIS" : "")); // se for relatorio de vendas por vendedor, mudar de acordo...

                    // The report is marked to use the data source set above instead of loading its
                    // own, and constructing Report displays it.
                    relatorio.FonteDeDadosLocal = true;
                    new Titanium.Controles.Report(relatorio, true, false, "", false, "", 1);
                    this.progressoStackPanel.Visibility = System.Windows.Visibility.Hidden;
                }
                else if (args.Result is string)
                {
                    System.Windows.MessageBox.Show(args.Result.ToString());
                }
                else
                {
                    Titanium.Utilitarios.ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result, false);
                }

                // This runs after success and error results, but not after cancellation or an
                // empty result, which both return earlier.
                Titanium.Utilitarios.GerenciadorMemoria.LimpaLixo();
            };

            // The worker starts only after both handlers are attached.
            this.RelatorioWorker.RunWorkerAsync();
        }
    }
}
