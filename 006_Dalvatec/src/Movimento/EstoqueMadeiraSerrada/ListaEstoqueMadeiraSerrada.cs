/*
 * Shows a WPF list of sawn-wood stock per species and sawn-wood type, with the previous balance,
 * entries, outputs and final balance in cubic metres, built on the shared ListaBase screen. The
 * list reads a static item list that is sorted again on every access. A composite filter window
 * supplies the period, yard, species and wood type, and each successful selection refreshes the
 * filter labels, the footer totals and the list. Two operation buttons share one handler that
 * reloads the filtered stock in a background worker and then writes one adjustment document: an
 * output that removes positive balances, or an entry that cancels negative ones.
 */
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using Dalvatec.Movimento.EstoqueMadeiraSerrada.Relatorios;
using Forms = System.Windows.Forms;
using System.Data.Entity;

namespace Dalvatec.Movimento.EstoqueMadeiraSerrada
{
    /// <summary>
    /// Hosts the ListaBase built in the constructor as its only child, and supplies that ListaBase
    /// with the data, columns, filter labels, footer and extra operations.
    /// </summary>
    public sealed class ListaEstoqueMadeiraSerrada : UserControl, ILista
    {
        /// <summary>
        /// Static, so every instance of this screen reads the same list; it stays null until
        /// Colecao first runs, which puts an empty list in its place.
        /// </summary>
        public static List<ItemEstoqueMadeiraSerrada> ListaLancamentos;

        public DalvatecEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Dalvatec_Movimento_EstoqueMadeiraSerradaTL;

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                if (ListaLancamentos == null) ListaLancamentos = new List<ItemEstoqueMadeiraSerrada>();
                // Each read builds a new list sorted by species name, then by sawn-wood name, so
                // changing the returned list does not change ListaLancamentos.
                return ListaLancamentos.OrderBy(p => p.nomeEspecieMadeira).ThenBy(p => p.nomeMadeiraSerrada).ToList();
            }
        }

        /// <summary>
        /// Replaced with the composite search window's Filtro each time a selection succeeds.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        private static string Titulo = "Estoque de Madeira Serrada";

        /// <summary>
        /// The order matters: columns and ListaBase come first, then search parameters, filter
        /// labels, footer and buttons, and the ListaBase is added as the child last.
        /// </summary>
        public ListaEstoqueMadeiraSerrada()
        {
            //Define as colunas a serem apresentadas com as propriedades do objeto passado no IW.
            List<DataGridColumn> colunas = new()
            {
                new ColunaTexto("Espécie",             new Binding("nomeEspecieMadeira")  {StringFormat = "{0:d}"}, 0.15, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Madeira Serrada",     new Binding("nomeMadeiraSerrada"),                           0.70, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Est.Anterior(m³)",    new Binding("metroCubicoInicial")  {StringFormat = "n4"},    0.15),
                new ColunaTexto("+Entradas(m³)",       new Binding("metroCubicoProducao") {StringFormat = "n4"},    0.15),
                new ColunaTexto("(-)Saída(m³)s",       new Binding("metroCubicoSaida")    {StringFormat = "n4"},    0.15),
                new ColunaTexto("Estoque(m³)",         new Binding("metroCubicoFinal")    {StringFormat = "n4"},    0.25)
            };

            //Cria os equipamentos dessa tela padrão sunstituindo os que farão parte da Lista.
            ListaBase listaBase = new(Titulo, Contexto, Colecao, colunas);
            // Reports started from this list open in RelatorioWindowAsync.
            listaBase.TipoJanelaRelatorio = typeof(RelatorioWindowAsync);

            // The period, yard, species and wood type used elsewhere in this class are read from
            // SelecaoFiltroEstoqueMadeiraSerrada's static members.
            listaBase.JanelaPesquisaComposta = new SelecaoFiltroEstoqueMadeiraSerrada();
            ListaBaseTela = listaBase;

            //Dependendo da tela talvez você queira adicionar mais parâmetros ou personalizar o botão Pesquisa
            ListaBaseTela.AdicionaParametroPesquisa("Espécie",       "nomeEspecieMadeira");
            // Both parameters end up searching the same text, because AplicaPesquisa ignores which
            // one is selected.
            ListaBaseTela.AdicionaParametroPesquisa("Madeira Serrada", "nomeMadeiraSerrada");

            //Caso queira exibir mais informações na área de título customizada e deseje personalizar as cores.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:",   null, Brushes.Black);
            // Filter labels alternate caption and value, so captions sit at indexes 0, 2, 4 and 6,
            // and exibeFiltrosAtivosERodape writes the values into 1, 3, 5 and 7; inserting a
            // label shifts those indexes.
            ListaBaseTela.AdicionaNovoTituloFiltro("",           null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Patio:",     null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("",           null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Espécie:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("",         null,       Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("MadeiraSerrada:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("",                null, Brushes.Green);

            //Caso queira exibir mais informações na área inferior em formato de rodapé.
            ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.DarkGray, Brushes.Black);
            // Footer label 0 later shows previous balance and entries; label 1 shows outputs and
            // final balance.
            ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.DarkGray, Brushes.Black);

            //Para adicionar um botão de operação, que não seja nem Inserir, Alterar ou excluir.  
            ListaBaseTela.AdicionaNovoBotaoOperacao("Zerar Estoque > 0", "Ctrl Z", zerarEstoqueButton_Click);
            // Both buttons share one handler, which tells them apart only by this shortcut text:
            // "Ctrl N" zeros negative balances and anything else zeros positive ones, so editing
            // these strings changes which balances get zeroed.
            ListaBaseTela.AdicionaNovoBotaoOperacao("Zerar Estoque < 0", "Ctrl N", zerarEstoqueButton_Click);

            // The composite filter window opens before the list is first shown.
            ListaBaseTela.AbrePrimeiroJanelaPesquisaComposta = true;
            // On each successful selection the filter is copied first, then the labels and footer
            // are rebuilt from the current selection, then the list refreshes.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivosERodape();
                ListaBaseTela.AtualizaLista();
            };

            //Recomendado ser sempre a última linha do construtor.
            AddChild(ListaBaseTela);
        }

        /// <summary>
        /// Fills the value labels of the filter header and both footer lines from the filter
        /// window's current static selections and the current collection.
        /// </summary>
        private void exibeFiltrosAtivosERodape()
        {
            string patioString = "TODOS";
            if (SelecaoFiltroEstoqueMadeiraSerrada.PatioAtual != 0) using (DalvatecEntidades contexto = new(Login.ConexaoStringDalvatec)) patioString = contexto.dalvatec_patio_estoque_madeira_serrada.First(p => p.codi_patio_estoque_madeira_serrada == SelecaoFiltroEstoqueMadeiraSerrada.PatioAtual).nome_patio_estoque_madeira_serrada;

            string especieMadeiraString = "TODAS";
            // Species, and below it the sawn-wood type, follow the same pattern, each with its own
            // context and "TODAS" for code 0.
            if (SelecaoFiltroEstoqueMadeiraSerrada.EspecieAtual != 0) using (DalvatecEntidades contexto = new(Login.ConexaoStringDalvatec)) especieMadeiraString = contexto.dalvatec_especie_madeira.First(p => p.codi_especie_madeira == SelecaoFiltroEstoqueMadeiraSerrada.EspecieAtual).nome_especie_madeira;

            string tipoMadeiraSerradaString = "TODAS";
            if (SelecaoFiltroEstoqueMadeiraSerrada.TipoMadeiraSerradaAtual != 0) using (DalvatecEntidades contexto = new(Login.ConexaoStringDalvatec)) tipoMadeiraSerradaString = contexto.dalvatec_madeira_serrada.First(p => p.codi_madeira_serrada == SelecaoFiltroEstoqueMadeiraSerrada.TipoMadeiraSerradaAtual).nome_madeira_serrada;

            // A single day shows one date; a range shows the start date, " a ", then the end date,
            // both in the current culture's short date format.
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroEstoqueMadeiraSerrada.DataInicialAtual.ToShortDateString() + (SelecaoFiltroEstoqueMadeiraSerrada.DataInicialAtual == SelecaoFiltroEstoqueMadeiraSerrada.DataFinalAtual ? "" : " a " + SelecaoFiltroEstoqueMadeiraSerrada.DataFinalAtual.ToShortDateString());
            ListaBaseTela.ObterTituloFiltro(3).Content = patioString;
            ListaBaseTela.ObterTituloFiltro(5).Content = especieMadeiraString;
            ListaBaseTela.ObterTituloFiltro(7).Content = tipoMadeiraSerradaString;

            // Each of the four totals makes and sorts a new copy of Colecao and sums one column;
            // with n4, a total of 1234.5 shows as "1,234.5000" under en-US formatting.
            decimal metroCubicoEstoqueAnterior = Enumerable.Cast<ItemEstoqueMadeiraSerrada>(Colecao).Sum(p => p.metroCubicoInicial);
            decimal metroCubicoProducao = Enumerable.Cast<ItemEstoqueMadeiraSerrada>(Colecao).Sum(p => p.metroCubicoProducao);
            decimal metroCubicoSaidas = Enumerable.Cast<ItemEstoqueMadeiraSerrada>(Colecao).Sum(p => p.metroCubicoSaida);
            decimal metroCubicoEstoque = Enumerable.Cast<ItemEstoqueMadeiraSerrada>(Colecao).Sum(p => p.metroCubicoFinal);
            ListaBaseTela.ObterTituloRodape(0).Content = "ESTOQUE ANTERIOR: " + string.Format("{0:n4}", metroCubicoEstoqueAnterior) + " m³ ";
            ListaBaseTela.ObterTituloRodape(0).Content += "        +ENTRADAS: " + string.Format("{0:n4}", metroCubicoProducao) + " m³ ";
            ListaBaseTela.ObterTituloRodape(1).Content = "  (-)SAÍDAS: " + string.Format("{0:n4}", metroCubicoSaidas) + " m³ ";
            ListaBaseTela.ObterTituloRodape(1).Content += "        (=)ESTOQUE: " + string.Format("{0:n4}", metroCubicoEstoque) + " m³ ";
        }

        /// <summary>
        /// After a yard check and confirmation, this loads the detailed stock for the current
        /// filters in the background, then writes one adjustment document for the chosen sign and
        /// reports the outcome.
        /// </summary>
        private void zerarEstoqueButton_Click(object sender, EventArgs e)
        {
            // Requires the sender to be the TitaniumButton created for the operation; its shortcut
            // text alone selects the mode.
            bool zeraNegativo = (sender as TitaniumButton).Atalho == "Ctrl N";

            //Valida se há PAtio selecionado.
            if (SelecaoFiltroEstoqueMadeiraSerrada.PatioAtual == 0)
            {
                // A yard is required because each adjustment document is written for one yard.
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", para ZERAR O ESTOQUE é necessário selecionar um PÁTIO/ESTOQUE de Madeira Serrada", CorFundo.Laranja);
                return;
            }

            //Pergunta se deseja mesmo zerar.
            if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", posso Zerar o Estoque conforme os Filtros Ativos ?", CorFundo.Verde, BotoesVisiveis.Ok_Cancelar) == Titanium.Controles.BotaoSelecao.Cancelar) return;

            //Gera a listaTeporária (selecionando tudo).
            TreeHelper.TryFindParent<Principal>(this).StatusAtual = "Minerando lançamentos da Produção...";

            // Filter values are copied into locals so the background work and the completion
            // handler use the selection as it was when the button was pressed.
            DateTime dataInicial = SelecaoFiltroEstoqueMadeiraSerrada.DataInicialAtual;
            DateTime dataFinal = SelecaoFiltroEstoqueMadeiraSerrada.DataFinalAtual;
            short patioEstoqueSelecionado = SelecaoFiltroEstoqueMadeiraSerrada.PatioAtual;
            short especieSelecionada = SelecaoFiltroEstoqueMadeiraSerrada.EspecieAtual;
            short madeiraSerradaSelecionada = SelecaoFiltroEstoqueMadeiraSerrada.TipoMadeiraSerradaAtual;
            // The detail flags are passed unchanged to CarregaColecaoAsync; the adjustment items
            // below copy length, width and thickness from each loaded item.
            bool detalhaMadeiraSerrada = true;
            bool detalhaComprimento = true;
            bool detalhaLargura = true;
            bool detalhaEspessura = true;
            // Passed as false; the completion handler reads the loaded items from
            // SelecaoFiltroEstoqueMadeiraSerrada.ListaTemporaria.
            bool ehColecaoListaBase = false;

            SelecaoFiltroEstoqueMadeiraSerrada.HoraInicio = DateTime.Now;
            // A new worker replaces whatever was stored in the shared static field, with progress
            // reporting and cancellation enabled for the handlers below.
            SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker = new()
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            //1º Método chamado assincronicamente (Segundo plano).
            SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker.DoWork += (o, args) =>
            {
                //Atualiza a cada progresso alterado, e também trata se houve cancelamento
                SelecaoFiltroEstoqueMadeiraSerrada.TarefaAtualModificada += delegate
                {
                    // Each task change forwards PercentualProgresso and TarefaAtual;
                    // ProgressChanged splits TarefaAtual on '|', so "Lendo|itens" at 40 shows
                    // "Lendo 40% itens", and text without '|' throws inside the swallowed try,
                    // leaving the status unchanged.
                    SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker.ReportProgress(SelecaoFiltroEstoqueMadeiraSerrada.PercentualProgresso, SelecaoFiltroEstoqueMadeiraSerrada.TarefaAtual);
                    // Cancellation is only noticed when the task changes; then the status is
                    // cleared, the run is marked cancelled and OperacaoAsyncCancelada is set.
                    if (SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker.CancellationPending)
                    {
                        TreeHelper.TryFindParent<Principal>(this).StatusAtual = "";
                        args.Cancel = true;
                        SelecaoFiltroEstoqueMadeiraSerrada.OperacaoAsyncCancelada = true;
                    }
                };

                //Executa a tarefa de carregamento
                string resposta = SelecaoFiltroEstoqueMadeiraSerrada.CarregaColecaoAsync(dataInicial, dataFinal, patioEstoqueSelecionado, especieSelecionada, madeiraSerradaSelecionada, detalhaMadeiraSerrada, detalhaComprimento, detalhaLargura, detalhaEspessura, ehColecaoListaBase);
                // Only the exact string "Sucesso" counts as success (Result true); otherwise
                // Result is ErroOcorrido when set, or else the returned message, and the
                // completion handler tells these apart by type.
                if (resposta == "Sucesso") args.Result = true;
                else args.Result = SelecaoFiltroEstoqueMadeiraSerrada.ErroOcorrido ?? (object)resposta;
            };

            //2º Chamado toda vez que o ReportProgress for executado
            SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker.ProgressChanged += (o, args) =>
            {
                //Altera a mensagem na barra de status da tela principal, mostrando qual etapa e percentual.
                try { TreeHelper.TryFindParent<Principal>(this).StatusAtual = args.UserState.ToString().Split('|')[0] + " " + args.ProgressPercentage + "% " + args.UserState.ToString().Split('|')[1]; } catch (Exception) { }
            };

            //3º Chamado após a execução da tarefa em segundo plano
            SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker.RunWorkerCompleted += (o, args) =>
            {
                //Limpa memória pesada e zera StatusBar
                GerenciadorMemoria.LimpaLixo();
                // The status is cleared before any branch, so it is reset even after a cancelled
                // run.
                TreeHelper.TryFindParent<Principal>(this).StatusAtual = "";

                // A cancelled run writes nothing.
                if (args.Cancelled) return;

                // An Exception result shows the error; a bool result goes on to the adjustment.
                if (args.Result is Exception) ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, args.Result as Exception);
                else if (args.Result is bool)
                {                
                    //Monta a Collection com base na listaTemporaria
                    List<ItemEstoqueMadeiraSerrada> colecaoDeletar = new();
                    // Works on a copy of ListaTemporaria ordered by the joined species, wood,
                    // length, width and thickness names.
                    List<ItemEstoqueMadeiraSerrada> colecao = new(SelecaoFiltroEstoqueMadeiraSerrada.ListaTemporaria.OrderBy(p => (p.nomeEspecieMadeira + p.nomeMadeiraSerrada + p.nomeComprimento + p.nomeLargura + p.nomeEspessura)));

                    foreach (ItemEstoqueMadeiraSerrada itemEstoqueMadeiraSerrada in colecao)
                    {
                        // Final balances are recomputed here: final = initial + production -
                        // output, for example 2.5 + 1.0 - 0.75 = 2.75 m³.
                        itemEstoqueMadeiraSerrada.quantidadePecaFinal = (itemEstoqueMadeiraSerrada.quantidadePecaInicial + itemEstoqueMadeiraSerrada.quantidadePecaProducao) - itemEstoqueMadeiraSerrada.quantidadePecaSaida;
                        itemEstoqueMadeiraSerrada.metroCubicoFinal = (itemEstoqueMadeiraSerrada.metroCubicoInicial + itemEstoqueMadeiraSerrada.metroCubicoProducao) - itemEstoqueMadeiraSerrada.metroCubicoSaida;
                        // Selection uses only the cubic-metre balance: "Ctrl Z" keeps items above
                        // zero, "Ctrl N" keeps items below zero, and items at exactly zero are
                        // never touched, so each run holds items of one sign and only one of the
                        // two blocks below writes.
                        if ((zeraNegativo == false && itemEstoqueMadeiraSerrada.metroCubicoFinal > 0) || ((zeraNegativo == true && itemEstoqueMadeiraSerrada.metroCubicoFinal < 0)))
                            colecaoDeletar.Add(itemEstoqueMadeiraSerrada);
                    }
                    
                    //Insere as operações.
                    if (colecaoDeletar.Any(p => p.metroCubicoFinal > 0))
                    {
                        // Positive balances are removed with one output document for the yard,
                        // dated on the period's end, with a note naming the user and today's date.
                        using (DalvatecEntidades contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec))
                        {
                            dalvatec_outra_saida_madeira_serrada operacao = new()
                            {
                                codi_empresa = Login.EmpresaRegistrada.codi_empresa,
                                codi_patio_estoque_madeira_serrada = patioEstoqueSelecionado,
                                data_outra_saida = dataFinal,
                                obse_outra_saida = "SAÍDA P/ ZERAMENTO AUTOMÁTICO DE ESTOQUE COM SALDO > 0. Executado por " + Login.UsuarioRegistrado.nome_usuario + " EM " + DateTime.Now.ToShortDateString(),
                            };
                            contexto.dalvatec_outra_saida_madeira_serrada.AddObject(operacao);
                            // Each output item carries the item's computed final pieces and m³.
                            foreach (ItemEstoqueMadeiraSerrada itemEstoqueMadeiraSerrada in colecaoDeletar.Where(p => p.metroCubicoFinal > 0))
                            {
                                dalvatec_outra_saida_madeira_serrada_item itemOperacao = new()
                                {
                                    codi_especie_madeira = (short)itemEstoqueMadeiraSerrada.codigoEspecie,
                                    codi_madeira_serrada = (short)itemEstoqueMadeiraSerrada.codigoMadeiraSerrada,
                                    codi_outra_saida_madeira_serrada = operacao.codi_outra_saida_madeira_serrada,
                                    comp_peca_metro = itemEstoqueMadeiraSerrada.comprimentoPeca,
                                    espe_peca_cm = itemEstoqueMadeiraSerrada.espessuraPeca,
                                    larg_peca_cm = itemEstoqueMadeiraSerrada.larguraPeca,
                                    metr_cubico_total_peca = itemEstoqueMadeiraSerrada.metroCubicoFinal,
                                    qtde_pecas = itemEstoqueMadeiraSerrada.quantidadePecaFinal
                                };
                                // Added to the header's collection, so the item is saved together
                                // with the header by the single SaveChanges below.
                                operacao.dalvatec_outra_saida_madeira_serrada_item.Add(itemOperacao);
                            }

                            // Totals are summed from the items; linear metres are length × pieces,
                            // so 3.0 m × 10 pieces adds 30 m.
                            operacao.qtde_pecas_total = operacao.dalvatec_outra_saida_madeira_serrada_item.Sum(p => p.qtde_pecas);
                            operacao.metr_cubico_total = operacao.dalvatec_outra_saida_madeira_serrada_item.Sum(p => p.metr_cubico_total_peca);
                            operacao.metr_linear_total = operacao.dalvatec_outra_saida_madeira_serrada_item.Sum(p => p.comp_peca_metro * p.qtde_pecas);

                            // Header and items are stored by one SaveChanges call on this context.
                            contexto.SaveChanges();
                        }
                    }
                    //Insere as operações.
                    if (colecaoDeletar.Any(p => p.metroCubicoFinal < 0))
                    {
                        using (DalvatecEntidades contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec))
                        {
                            // Negative balances are cancelled with an entry document built the
                            // same way as the output above.
                            dalvatec_outra_entrada_madeira_serrada operacao = new()
                            {
                                codi_empresa = Login.EmpresaRegistrada.codi_empresa,
                                codi_patio_estoque_madeira_serrada = patioEstoqueSelecionado,
                                data_outra_entrada = dataFinal,
                                obse_outra_entrada = "ENTRADA P/ ZERAMENTO AUTOMÁTICO DE ESTOQUE com SALDO < 0. Executado por " + Login.UsuarioRegistrado.nome_usuario + " EM " + DateTime.Now.ToShortDateString(),
                            };
                            contexto.dalvatec_outra_entrada_madeira_serrada.AddObject(operacao);
                            foreach (ItemEstoqueMadeiraSerrada itemEstoqueMadeiraSerrada in colecaoDeletar.Where(p => p.metroCubicoFinal < 0))
                            {
                                // Math.Abs turns the deficit into a positive entry, so a final of
                                // -0.3 m³ and -4 pieces is entered as 0.3 m³ and 4 pieces.
                                dalvatec_outra_entrada_madeira_serrada_item itemOperacao = new()
                                {
                                    codi_especie_madeira = (short)itemEstoqueMadeiraSerrada.codigoEspecie,
                                    codi_madeira_serrada = (short)itemEstoqueMadeiraSerrada.codigoMadeiraSerrada,
                                    codi_outra_entrada_madeira_serrada = operacao.codi_outra_entrada_madeira_serrada,
                                    comp_peca_metro = itemEstoqueMadeiraSerrada.comprimentoPeca,
                                    espe_peca_cm = itemEstoqueMadeiraSerrada.espessuraPeca,
                                    larg_peca_cm = itemEstoqueMadeiraSerrada.larguraPeca,
                                    metr_cubico_total_peca = Math.Abs(itemEstoqueMadeiraSerrada.metroCubicoFinal),
                                    qtde_pecas = Math.Abs(itemEstoqueMadeiraSerrada.quantidadePecaFinal)
                                };
                                operacao.dalvatec_outra_entrada_madeira_serrada_item.Add(itemOperacao);
                            }

                            operacao.qtde_pecas_total = operacao.dalvatec_outra_entrada_madeira_serrada_item.Sum(p => p.qtde_pecas);
                            operacao.metr_cubico_total = operacao.dalvatec_outra_entrada_madeira_serrada_item.Sum(p => p.metr_cubico_total_peca);
                            // The linear total uses the absolute piece counts already stored on
                            // the items.
                            operacao.metr_linear_total = operacao.dalvatec_outra_entrada_madeira_serrada_item.Sum(p => p.comp_peca_metro * p.qtde_pecas);

                            contexto.SaveChanges();
                        }
                    }

                    // Writing either sign counts as done; when no item qualified, nothing was
                    // saved and the user is told there is nothing to zero.
                    if (colecaoDeletar.Any(p => p.metroCubicoFinal > 0) || colecaoDeletar.Any(p => p.metroCubicoFinal < 0))
                    {
                        MensagemAlerta.Exibe("Ok! Zeramento Concluído.", CorFundo.Azul);
                        // Two simulated Escape presses go to whichever window has keyboard focus
                        // at that moment.
                        KeyboardSimulator.KeyPress(Forms.Keys.Escape);
                        KeyboardSimulator.KeyPress(Forms.Keys.Escape);
                    }
                    else
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", NÃO Há estoques com SALDO diferente de ZERO. Não tenho o que zerar.", CorFundo.Laranja);                        
                    }                                    
                    // Focus returns to the search box whether or not anything was written.
                    ListaBaseTela.TextoPesquisaTextBox.Focus();
                }
                else if (args.Result is string) MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Laranja);
                else if (args.Result != null) ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, args.Result as Exception);
            };

            //Chama a tarefa assincronicamente (Segundo plano)
            SelecaoFiltroEstoqueMadeiraSerrada.CarregaListaWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Método Responsável por Aplicar os Filtros de Pesquisa, deve retornar false ou true, usualmente false para não exibir o registro e true para exibir.
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool AplicaPesquisa(object o)
        {
            // Empty or whitespace search text shows every item.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            string textoPesquisaNormalizado = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            // Requires o to be an ItemEstoqueMadeiraSerrada; species and wood names are joined
            // with no separator, so a search can also match across the join.
            string valorColuna = (o as ItemEstoqueMadeiraSerrada).nomeEspecieMadeira;
            valorColuna += (o as ItemEstoqueMadeiraSerrada).nomeMadeiraSerrada;

            // Both cases are empty, so the selected search parameter does not change the text that
            // is searched.
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0: break;
                case 1: break;
            }

            // Both sides pass through TrataString.RemoveAcentos, and string.Contains then compares
            // ordinally, so letter case must match unless that normalization changes it.
            return TrataString.RemoveAcentos(valorColuna).Contains(textoPesquisaNormalizado);
        }
    }
}
