/*
 * Shows a company's payroll entries in a searchable grid and has handlers that post recurring
 * entries, carry an employee's positive balance into the next month, delete entries, reverse
 * closings and create payables. The constructor builds one entity context, the grid columns and a
 * ListaBase host. When the filter window reports success, its predicate becomes Filtro, and the
 * filter titles, the balance footer, the employee column and the list are refreshed in that order.
 * Every handler reads the employee and period held in the static SelecaoFiltroFolhaPagamento
 * members and works through the shared Contexto, so changes stay pending there until a SaveChanges
 * runs.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Cash.FolhaPagamento.FolhaMensal.Relatorios;
using Cash.Utilitarios;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

#endregion

namespace Cash.FolhaPagamento.FolhaMensal
{
    /// <summary>
    /// Implements ILista: rows come from Colecao, the in-memory row filter is Filtro, and the
    /// per-row text search is AplicaPesquisa. The constructor does all the wiring between the grid
    /// host, the filter window and the handlers below.
    /// </summary>
    public class ListaFolhaPagamento : UserControl, ILista
    {
        /// <summary>
        /// The flag is false only when the parameter is "N"; unset, it stays true. While it is true,
        /// Colecao shows only the registered company's entries.
        /// </summary>
        private readonly bool separaPorEmpresa = GerenciadorParametros.ObterParametro(EmpresaRegistrada,Parametros.Separa_Movimentacoes_Por_Empresa) != "N";
        private const string Titulo = "Folha de Pagamentos";
        public System.Enum PermissaoTela { get => Permissoes.Cash_Movimento_FolhaTL; }
        /// <summary>
        /// Single context, created in the constructor and handed to ListaBase. Every query and edit
        /// in this class goes through it, so entities added or deleted by one handler stay pending
        /// until some SaveChanges on it runs.
        /// </summary>
        public CashEntidades Contexto;
        private ListaBase listaBaseTela;
        
        /// <summary>
        /// Set only in the constructor; the handlers and the filter callback read it afterwards.
        /// </summary>
        public ListaBase ListaBaseTela { get => listaBaseTela;
            private set => listaBaseTela = value; }

        /// <summary>
        /// Each read runs the database query again and returns a fresh result, so
        /// exibeRodapeSaldos, which reads it three times for one footer update, queries three
        /// times.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                // Sorted by employee name, then posting date, then tipo_provento_desconto
                // descending so "P" rows come before "D" rows of the same day, then by key for a
                // stable order. ToList runs the query here.
                var resultados =
                    Contexto.cash_folha_pagamento.Where(p => 
                        !separaPorEmpresa || p.codi_empresa == EmpresaRegistrada.codi_empresa)
                        .OrderBy(p => p.geral_funcionario.nome_funcionario)
                        .ThenBy(p => p.data_lancamento)
                        .ThenByDescending(p => p.tipo_provento_desconto)
                        .ThenBy(p => p.codi_folha_pagamento)
                        .ToList();

                // Filtro runs in memory over the loaded list; without one the whole list is
                // returned. With Filtro set the result is a lazy Where over that list, so each
                // count or sum of it re-runs the predicate.
                return Filtro != null ? resultados.Where(Filtro) : resultados.ToList();
            }
        }

        /// <summary>
        /// Predicate taken from the composite search window each time it reports success; it is
        /// null until then.
        /// </summary>
        public Func<object,bool> Filtro { get; set; }

        /// <summary>
        /// Order matters here: Contexto must exist before Colecao is first read for the ListaBase,
        /// and the footer panel must be the first child added to RodapeStackPanel because
        /// exibeRodapeSaldos only looks at index 0.
        /// </summary>
        public ListaFolhaPagamento()
        {
            Contexto = new CashEntidades(ConexaoStringCash);

            // Column positions are relied on later: index 2 is the employee column that the filter
            // callback hides. The Valor column colours its cell through a converter on the event's
            // tipo_provento_desconto, and the last column binds the whole row to
            // ConversorSaldoAtualFuncionario.
            var Colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_folha_pagamento"), 0, AlinhamentoColuna.Direita),
                new ColunaTexto("Lançamento", new Binding("data_lancamento") {StringFormat = "{0:d}"}, 0,
                    AlinhamentoColuna.Esquerda),
                new ColunaTexto("Funcionário", new Binding("geral_funcionario.nome_funcionario"), 2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Evento", new Binding("cash_evento_folha_pagamento.nome_evento"), 2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Documento", new Binding("nume_documento"){StringFormat = "{0:n}"}, 0.7, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Data Docum.", new Binding("data_documento") {StringFormat = "{0:d}"}, 0,
                    AlinhamentoColuna.Esquerda),
                new ColunaTexto("Histórico", new Binding("hist_lancamento"), 2, AlinhamentoColuna.Esquerda),
                new ColunaComposta("Valor", "valo_lancamento", 0.6, AlinhamentoColuna.Direita)
                {
                    BindingTexto = new Binding("valo_lancamento")
                    {
                        StringFormat = "{0:n}"
                    },
                    ValorAlinhamentoTexto = TextAlignment.Right,
                    BindingFrente = new Binding("cash_evento_folha_pagamento.tipo_provento_desconto")
                    {
                        Converter = new MovimentosFuncionariosBackgroundConverter()
                    }
                },
                new ColunaTexto("S a l d o", new Binding(".") {Converter = new ConversorSaldoAtualFuncionario(), StringFormat = "{0:n2}"}, 0.6,
                    AlinhamentoColuna.Direita)
            };

            // Colecao is read here while Filtro is still null, so the rows given to ListaBase are
            // every entry that separaPorEmpresa allows.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, Colunas)
            {
                TipoJanelaRelatorio = typeof(RelatorioWindowAsync),
                TipoTelaDetalhe = typeof(DetalheFolhaPagamento),
                JanelaPesquisaComposta = new SelecaoFiltroFolhaPagamento(),
                AbrePrimeiroJanelaPesquisaComposta = true,
            };

            // Filtro is set before the titles, footer and refresh because exibeRodapeSaldos sums
            // Colecao, which applies Filtro; setting it later would total the unfiltered rows.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (sender, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;        

                exibeFiltrosAtivos();
                // With employee code 0 (all employees) the footer is hidden whatever the argument,
                // since exibeRodapeSaldos checks the code again itself.
                exibeRodapeSaldos(SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual > 0);
                // Colunas is captured by this lambda, so index 2 here is the Funcionário column
                // built above; reordering the column list changes which column gets toggled.
                Colunas[2].Visibility = SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual > 0 ? Visibility.Collapsed : Visibility.Visible;
                ListaBaseTela.AtualizaLista(false);
            };

            // Runs on every list refresh with exibir true; the footer still stays hidden when no
            // single employee is chosen, because exibeRodapeSaldos also checks
            // CodigoFuncionarioAtual.
            ListaBaseTela.ListaAtualizada += (sender, args) => exibeRodapeSaldos(true);

            // Deletion requests from ListaBase go to ListaBaseExcluiSelecionado, which applies the
            // period, closing and payable rules before deleting.
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            // Four title labels form caption and value pairs. The empty second and fourth are
            // filled by exibeFiltrosAtivos through ObterTituloFiltro(1) and ObterTituloFiltro(3),
            // so adding or reordering titles shifts those indices.
            ListaBaseTela.AdicionaNovoTituloFiltro("Funcionário:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            
            // The three operation buttons post entries for the month of PeriodoInicialAtual; each
            // one ends with SaveChanges and a list refresh when it runs to completion.
            ListaBaseTela.AdicionaNovoBotaoOperacao("Lançar Eventos Fixos", "Ctrl F", lancamentosFixosButtonOnClick,
                ListaBase.AlinhamentoBotao.Direita);

            ListaBaseTela.AdicionaNovoBotaoOperacao("Lançar Saldo CREDOR Mês Anterior", "Ctrl C", saldoCredorMesAnteriorButtonOnClick,
                ListaBase.AlinhamentoBotao.Direita);

            ListaBaseTela.AdicionaNovoBotaoOperacao("Lançar Saldo DEVEDOR Mês Anterior", "Ctrl D", saldoDevedorMesAnteriorButtonOnClick,
                ListaBase.AlinhamentoBotao.Direita);

            // Added collapsed; afterwards only exibeRodapeSaldos changes its visibility and the
            // matching grid height.
            ListaBaseTela.RodapeStackPanel.Children.Add(new SaldoContaStackPanel{Visibility = Visibility.Collapsed});

            AddChild(ListaBaseTela);
        }

        private void exibeFiltrosAtivos()
        {
            string funcionario = "TODOS";

            if (SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual != 0)
            {
                // Any runs in the database; the name is then read by loading all employees into
                // memory and searching them there. For code 15 the text becomes "15-" followed by
                // the employee's name.
                if (Contexto.geral_funcionario.Any(p =>
                    p.codi_funcionario == SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual))
                    funcionario = $"{SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual}-{Contexto.geral_funcionario.ToList().First(p => p.codi_funcionario == SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual).nome_funcionario}";
                else
                    funcionario = "NÃO CADASTRADO.";
            }

            // Year 1 is DateTime's default and means no start period was chosen. Start and end
            // must be exactly equal to show a single month. Month names come from the current
            // culture and are upper-cased, so a start and an end in different months give "DE
            // <month>/<year> A <month>/<year>".
            string periodo = SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Year == 1 
                ? "PERÍODO ABERTO" 
                : SelecaoFiltroFolhaPagamento.PeriodoInicialAtual == SelecaoFiltroFolhaPagamento.PeriodoFinalAtual 
                ? SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.ToString("MMMM/yyyy").ToUpper()
                : "DE " + SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.ToString("MMMM/yyyy").ToUpper()
                    + " A " + SelecaoFiltroFolhaPagamento.PeriodoFinalAtual.ToString("MMMM/yyyy").ToUpper();

            ListaBaseTela.ObterTituloFiltro(1).Content = funcionario;
            ListaBaseTela.ObterTituloFiltro(3).Content = periodo;
        }

        /// <summary>
        /// Copies last month's fixed events for the registered company into the month of
        /// PeriodoInicialAtual, one entry per event and employee. For one system name it then turns
        /// current-month advances into discount entries. All changes are saved together at the end.
        /// </summary>
        private void lancamentosFixosButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            int totalDiasPeriodoAtual;
            // The current month comes only from PeriodoInicialAtual and PeriodoFinalAtual is not
            // read, so a multi-month filter still posts into its first month.
            var primeiroDiaPeriodoAtual = new DateTime(SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Year, SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Month, 1);
            var ultimoDiaPeriodoAtual = new DateTime(SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Year, SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Month, totalDiasPeriodoAtual = DateTime.DaysInMonth(SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Year, SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Month));
            // Stepping back one day from the first of the month gives the previous month's last
            // day, crossing the year for January: a January start gives December 1 to December 31
            // of the year before. An unset start (year 1, month 1) makes AddDays(-1) throw,
            // because no earlier DateTime exists.
            var diaFinalAnterior = primeiroDiaPeriodoAtual.AddDays(-1);
            var diaInicialAnterior = new DateTime(diaFinalAnterior.Year, diaFinalAnterior.Month, 1);

            MensagemStatus.ExibeStatus("Lançando Eventos Fixos...", CorFundo.Neutra);
            // This company filter always uses the registered company, whatever separaPorEmpresa
            // says; the employee condition is skipped when the code is 0.
            var eventosFixos = Contexto.cash_folha_pagamento.Where(
                    p => p.codi_empresa == EmpresaRegistrada.codi_empresa
                    && p.data_lancamento >= diaInicialAnterior
                    && p.data_lancamento <= diaFinalAnterior
                    && (SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual == 0
                    || p.codi_funcionario == SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual)
                    )
                    .ToList();

            foreach (var itemEvento in eventosFixos)
            {
                var evento = itemEvento.cash_evento_folha_pagamento;
                var funcionario = itemEvento.geral_funcionario;

                // Only entries whose event has stat_evento_fixo set are carried over; entries
                // lacking their event or employee are skipped.
                if (evento == null || funcionario == null || !evento.stat_evento_fixo) continue;

                // The current month is searched by event and employee, and a match is updated
                // instead of duplicated, so a second click after a saved run adds no copy. The
                // lookup goes to the database, so a copy added earlier in this loop and not yet
                // saved is not found: two fixed entries of one event and employee last month give
                // two new entries.
                var eventoExistenteProximoPeriodo =
                    Contexto.cash_folha_pagamento.FirstOrDefault(
                        p => p.codi_evento == itemEvento.codi_evento && p.codi_funcionario == itemEvento.codi_funcionario
                        && p.data_lancamento >= primeiroDiaPeriodoAtual
                        && p.data_lancamento <= ultimoDiaPeriodoAtual);
                // A new entry copies the history and value from last month and is dated on the
                // current month's last day. Its document number is the month padded to two digits,
                // a slash and the year; month 3 gives "03/" followed by the year.
                if (eventoExistenteProximoPeriodo == null)
                    eventoExistenteProximoPeriodo = new cash_folha_pagamento
                    {
                        codi_empresa = funcionario.codi_empresa,
                        codi_evento = itemEvento.codi_evento,
                        codi_funcionario = itemEvento.codi_funcionario,
                        nume_documento = $"{ ultimoDiaPeriodoAtual.Month.ToString().PadLeft(2,'0') }/{ ultimoDiaPeriodoAtual.Year}",
                        data_documento = ultimoDiaPeriodoAtual, data_lancamento = ultimoDiaPeriodoAtual,
                        hist_lancamento = itemEvento.hist_lancamento,
                        tipo_provento_desconto = evento.tipo_provento_desconto,
                        valo_lancamento = itemEvento.valo_lancamento
                    };

                int numeroConta;

                // For salary-base events a non-zero sala_fixo on the employee replaces the value
                // on both new and existing entries, so a changed salary flows into this month's
                // entry.
                if (evento.stat_salario_base)
                {
                    var SalarioFixo = funcionario.sala_fixo;

                    if (!GerenciadorObjetos.EstaNuloOuZero(SalarioFixo)) eventoExistenteProximoPeriodo.valo_lancamento = SalarioFixo;
                }

                // Falls back to last month's value while the value is still null or zero; for
                // example, an existing current-month entry left at zero receives last month's
                // amount.
                if (GerenciadorObjetos.EstaNuloOuZero(eventoExistenteProximoPeriodo.valo_lancamento))
                    eventoExistenteProximoPeriodo.valo_lancamento = itemEvento.valo_lancamento;
                
                // A missing department stops the whole run with an alert before SaveChanges.
                // Entries already passed to AddObject in earlier iterations stay pending in
                // Contexto and are written by the next SaveChanges on it.
                if (funcionario.codi_departamento_setor == 0)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, o funcionário { funcionario.nome_funcionario } não está alocado em um Departamento/Setor.");
                    return;
                }

                var departamentoSetor =
                    Contexto.geral_departamento_setor.FirstOrDefault(
                        p => p.codi_departamento_setor == funcionario.codi_departamento_setor);

                // The run stops the same way when the department code does not exist in
                // geral_departamento_setor.
                if (departamentoSetor == null)
                {
                    MensagemAlerta.Exibe($"{ UsuarioRegistrado.nome_usuario}, o funcionário { funcionario.nome_funcionario } não está alocado em um Departamento/Setor.");
                    return;
                }
                
                // The first flag set, in the order stat_salario_base, stat_pro_labore,
                // stat_salario_familia, stat_outros_proventos, stat_ferias, stat_decimo_terceiro,
                // picks the department's matching account. An event with none of them gets account
                // 0. Existing entries get their account rewritten too.
                if (evento.stat_salario_base)
                    numeroConta = departamentoSetor.nume_conta_salario_base;
                else if(evento.stat_pro_labore)
                    numeroConta = departamentoSetor.nume_conta_pro_labore;
                else if(evento.stat_salario_familia)
                    numeroConta = departamentoSetor.nume_conta_salario_familia;
                else if(evento.stat_outros_proventos)
                    numeroConta = departamentoSetor.nume_conta_outros_proventos;
                else if(evento.stat_ferias)
                    numeroConta = departamentoSetor.nume_conta_ferias;
                else if(evento.stat_decimo_terceiro)
                    numeroConta = departamentoSetor.nume_conta_decimo_terceiro;
                else
                    numeroConta = 0;

                eventoExistenteProximoPeriodo.nume_conta_despesa = numeroConta;

                // New entries still have key 0 and must be added. Entries found by the query are
                // already tracked by Contexto, so their changed value and account are saved
                // without AddObject.
                if (eventoExistenteProximoPeriodo.codi_folha_pagamento == 0)
                    Contexto.cash_folha_pagamento.AddObject(eventoExistenteProximoPeriodo);
            }

            var adiantamentos = new List<cash_folha_adiantamento>();

            // Advances are read only when the upper-cased system name contains the text checked
            // here; otherwise the list stays empty and the loop below does nothing. Unlike the
            // fixed events, these come from the current month.
            if (Login.NomeSistema.ToUpper().Contains("PERSONAL"))
                adiantamentos =
                    Contexto.cash_folha_adiantamento.Where(
                        p => p.codi_empresa == EmpresaRegistrada.codi_empresa
                             && p.data_lancamento >= primeiroDiaPeriodoAtual
                             && p.data_lancamento <= ultimoDiaPeriodoAtual
                             && (SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual == 0
                                 || p.codi_funcionario == SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual)).ToList();

            foreach (var itemEvento in adiantamentos)
            {
                var funcionario = itemEvento.geral_funcionario;

                var evento = itemEvento.cash_evento_folha_pagamento;
                // Only advances whose event has nume_evento 2 produce a discount.
                if (evento == null || funcionario == null || evento.nume_evento != 2) continue;


                // Event number 7 is the discount event named in the alert. It is looked up again
                // for each advance, and if it is missing the run stops before SaveChanges, as the
                // department checks do.
                var eventoDescontoQuinzena =
                    Contexto.cash_evento_folha_pagamento.FirstOrDefault(p => p.nume_evento == 7);
                if (eventoDescontoQuinzena == null)
                {
                    MensagemAlerta.Exibe($"{ UsuarioRegistrado.nome_usuario }, O EVENTO nº 7-DESCONTO DE ADTO QUINZENAL não está Cadastrado.", CorFundo.Vermelho);
                    return;
                }

                // An existing discount of that event for the employee this month is left as it is,
                // even if its value differs from the advance. This lookup also goes to the
                // database, so two advances for one employee in the month each create their own
                // discount.
                var eventoExistenteProximoPeriodo =
                    Contexto.cash_folha_pagamento.FirstOrDefault(
                        p => p.codi_evento == eventoDescontoQuinzena.codi_evento
                        && p.codi_funcionario == itemEvento.codi_funcionario
                        && p.data_lancamento >= primeiroDiaPeriodoAtual
                        && p.data_lancamento <= ultimoDiaPeriodoAtual);

                if (eventoExistenteProximoPeriodo == null)
                {
                    // The discount keeps the advance's document number and document date, is
                    // posted on the month's last day, and gets a fixed history text.
                    eventoExistenteProximoPeriodo = new cash_folha_pagamento
                    {
                        codi_empresa = funcionario.codi_empresa,
                        codi_evento = eventoDescontoQuinzena.codi_evento,
                        codi_funcionario = itemEvento.codi_funcionario,
                        data_lancamento = ultimoDiaPeriodoAtual,
                        data_documento = itemEvento.data_documento,
                        nume_documento = itemEvento.nume_documento,
                        hist_lancamento = "DESC.AUTOM.QUINZENA",
                        tipo_provento_desconto = eventoDescontoQuinzena.tipo_provento_desconto,
                        valo_lancamento = itemEvento.valo_lancamento
                    };

                    Contexto.cash_folha_pagamento.AddObject(eventoExistenteProximoPeriodo);
                }
            }

            // One SaveChanges writes every fixed-event and discount change of this run; the list
            // is then queried again.
            Contexto.SaveChanges();
            ListaBaseTela.AtualizaLista(false);
            MensagemAlerta.Exibe($"Pronto { UsuarioRegistrado.nome_usuario }. Os Eventos Fixos foram lançados.", CorFundo.Verde);
        }

        /// <summary>
        /// Deletes the payable generated from one selected entry and clears the entry's link to it.
        /// It refuses an empty or multiple selection, an entry without a payable, or a payable with
        /// any amount already liquidated.
        /// </summary>
        private void EstornarContaPagarButtonOnClick(object sender, RoutedEventArgs e)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItems.Count == 0)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, selecione um movimento válido que tenha gerado conta a pagar.", CorFundo.Vermelho);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F8);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (ListaBaseTela.GridPesquisa.SelectedItems.Count > 1)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, não é posso efetuar essa operação sobre múltiplos itens selecionados.", CorFundo.Vermelho);
                return;
            }

            var movimentoAtual = ListaBaseTela.GridPesquisa.SelectedItem as cash_folha_pagamento;

            if (GerenciadorObjetos.EstaNuloOuZero(movimentoAtual.codi_conta_pagar_destino))
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O movimento selecionado não gerou uma conta a pagar.", CorFundo.Vermelho);
                return;
            }
            
            // Any positive valo_liquidado, partial or full, blocks the reversal; the payments must
            // first be removed in the payables screen, as the alert says.
            if (movimentoAtual.cash_conta_pagar_destino.valo_liquidado > 0)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O movimento selecionado gerou uma conta a pagar que já foi totalmente ou parcialmente liquidada. Acesse a tela de Contas a Pagar e exclua seus pagamentos.", CorFundo.Vermelho);
                return;
            }

            if (MensagemAlerta.Pergunta("Posso mesmo ESTORNAR o lançamento de Conta a Pagar ?",CorFundo.Amarelo) 
                ==BotaoSelecao.Nao) return;

            var contaPagar = movimentoAtual.cash_conta_pagar_destino;

            try
            {
                // The payable deletion and the cleared link go to the database in the same
                // SaveChanges, so the entry does not keep pointing at the deleted payable. The
                // entry is fetched again by its key through Contexto instead of through the grid
                // item.
                Contexto.cash_conta_pagar.DeleteObject(contaPagar);
                Contexto.cash_folha_pagamento.First(p => p.codi_folha_pagamento == movimentoAtual.codi_folha_pagamento).codi_conta_pagar_destino = null;
                Contexto.SaveChanges();
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, Ok. O lançamento de Conta a Pagar foi estornado.",
                    CorFundo.Cinza);
                // StoreWins reloads the payroll entries from the database over the values cached
                // in Contexto, so the grid objects show the saved state.
                Contexto.Refresh(RefreshMode.StoreWins, Contexto.cash_folha_pagamento);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }
            catch
            {
                // Any exception in the delete or the save ends here with a generic alert, and no
                // refresh runs.
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Ocorreu um erro ao estornar a conta a pagar.", CorFundo.Vermelho);
            }
        }

        /// <summary>
        /// Undoes one closing (a cash_folha_pagamento_periodo row) for one employee and one period,
        /// deleting its payable too. Only the employee's latest closing can be undone, and only
        /// while its payable has no payments.
        /// </summary>
        private void ReverteFechamentoButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            if (SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual == 0)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario }, só posso reverter Fechamento de um Funcionário por Período de cada vez. Selecione APENAS um Funcionário e tente novamente.", CorFundo.Vermelho);
                return;
            }
            
            // Start and end must be equal. The closing is then matched on data_termino_periodo
            // equal to that exact value, so a filter date that differs from the stored end date
            // finds nothing.
            if (SelecaoFiltroFolhaPagamento.PeriodoFinalAtual != SelecaoFiltroFolhaPagamento.PeriodoInicialAtual)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario }, só posso reverter Fechamento de um Período por Funcionário de cada vez. Selecione APENAS um Período e tente novamente.",
                    CorFundo.Vermelho);
                return;
            }


            // Any runs first, so the First below with the same condition cannot throw for a
            // missing closing.
            if (!Contexto.cash_folha_pagamento_periodo.Any(p => p.codi_funcionario == SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual
                                                               && p.data_termino_periodo == SelecaoFiltroFolhaPagamento.PeriodoFinalAtual))
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Você não selecionou nenhum lançamento que seja passível de reversão.", CorFundo.Vermelho);
                return;
            }

            var fechamento = Contexto.cash_folha_pagamento_periodo.First(p =>
                p.codi_funcionario == SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual
                && p.data_termino_periodo == SelecaoFiltroFolhaPagamento.PeriodoFinalAtual);

            // A closing without a payable may be reverted; one with a payable needs valo_liquidado
            // at zero or below.
            if (fechamento.cash_conta_pagar != null && fechamento.cash_conta_pagar.valo_liquidado > 0)
            {
                MensagemAlerta.Exibe($"{ UsuarioRegistrado.nome_usuario }, não posso reverter o Fechamento pois, gerou uma conta a pagar que já foi parcial ou integralmente liquidada. Cancele os pagamentos e tente novamente", CorFundo.Vermelho);
                return;
            }

            // Closings must be undone newest first: any closing of the same employee that ends
            // later blocks this one.
            if (Contexto.cash_folha_pagamento_periodo.Any(p => p.codi_funcionario == fechamento.codi_funcionario && p.data_termino_periodo > fechamento.data_termino_periodo))
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario }, não posso reverter um fechamento de período anterior ao último período fechado.", CorFundo.Vermelho);
                return;
            }

            // Positive totals show as currency. Zero or negative ones show their absolute value
            // marked "(SALDO DEVEDOR)": -150 shows as 150 in currency format followed by that
            // mark, and 0 shows as 0 with the mark.
            var valorFechamentoString = fechamento.valo_encerramento > 0 ? $"{fechamento.valo_encerramento:c}" : $"{Math.Abs((decimal) fechamento.valo_encerramento):c} (SALDO DEVEDOR) ";

            var confirmacao =
                MessageBox.Show($"Posso  reverter o fechamento de {valorFechamentoString} referente ao período de {fechamento.data_termino_periodo.Value.ToString("MMMM/yyyy").ToUpper()} do funcionário {fechamento.geral_funcionario.nome_funcionario}?", "Confirmação",
                    MessageBoxButton.YesNo);

            if (confirmacao != MessageBoxResult.Yes)
                return;
            
            // Both deletions are only marked here and reach the database together in the
            // SaveChanges below.
            var contaPagar = fechamento.cash_conta_pagar;
            if (contaPagar != null)
                Contexto.cash_conta_pagar.DeleteObject(contaPagar);
            Contexto.cash_folha_pagamento_periodo.DeleteObject(fechamento);
            try
            {
                Contexto.SaveChanges();
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, blz. O fechamento foi revertido.");
                // All payroll entries are reloaded with StoreWins so the cached entries match the
                // database before the list refresh.
                Contexto.Refresh(RefreshMode.StoreWins, Contexto.cash_folha_pagamento);
                ListaBaseTela.AtualizaLista(false);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }
            catch
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Ocorreu um erro ao reverter o fechamento.", CorFundo.Vermelho);
            }

        }
        /// <summary>
        /// Opens the payable-generation dialog for one selected entry, refusing entries that
        /// already have a payable or belong to a closing.
        /// </summary>
        private void ContaPagarButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItems.Count == 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum movimento foi selecionado.",
                    CorFundo.Vermelho);
                return;
            }

            if (ListaBaseTela.GridPesquisa.SelectedItems.Count > 1)
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario + ", não posso selecionar mais de um movimento para esta operação.",
                    CorFundo.Vermelho);
                return;
            }

            var movimento = (cash_folha_pagamento) ListaBaseTela.GridPesquisa.SelectedItem;

            // Either an existing payable link or a closing link blocks generation, so one entry
            // does not produce a second payable.
            if (!GerenciadorObjetos.EstaNuloOuZero(movimento.codi_conta_pagar_destino)
                || !GerenciadorObjetos.EstaNuloOuZero(movimento.codi_folha_pagamento_periodo))
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario +
                    ", O movimento já possui conta a pagar gerada ou pertence a um fechamento já efetuado.",
                    CorFundo.Laranja);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            var selecao = new SelecaoGeracaoContaPagar(movimento);
            selecao.SelecaoSucesso += (o, args) =>
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Conta a pagar gerada com sucesso.",
                    CorFundo.Verde);
            // Owned by this control's window so the modal dialog stays over it; ShowDialog blocks
            // until the dialog closes.
            selecao.Owner = Window.GetWindow(this);
            selecao.ShowDialog();
            // Runs after the dialog closes, whatever its outcome, reloading the entries from the
            // database.
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.cash_folha_pagamento);
        }

        private void FechamentoButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
        }

        /// <summary>
        /// Shows or hides the employee balance footer and fills its totals from the filtered rows.
        /// It keeps the grid height in step, taking 60 from the grid when the footer appears and
        /// giving it back when it disappears. The height changes only on an actual change of
        /// visibility, so repeated calls do not make it drift.
        /// </summary>
        private void exibeRodapeSaldos(bool exibir)
        {

            // The footer must be the first child of RodapeStackPanel; without it the method does
            // nothing.
            if (ListaBaseTela.RodapeStackPanel.Children.Count == 0 || ListaBaseTela.RodapeStackPanel.Children[0] as SaldoContaStackPanel == null) return;

            var saldosStackPanel = ListaBaseTela.RodapeStackPanel.Children[0] as SaldoContaStackPanel;
            if (SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual == 0 || !exibir)
            {
                if (saldosStackPanel.Visibility == Visibility.Visible)
                    ListaBaseTela.GridPesquisa.Height += 60;

                saldosStackPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                // With an end period set, the footer covers that end's month from day 1 to the end
                // date itself. Without one (year 1) it runs from the day after the employee's last
                // closing, in the order the closings load, up to DateTime.MaxValue. With no
                // closing either, the dates from the previous call are kept.
                if (SelecaoFiltroFolhaPagamento.PeriodoFinalAtual.Year > 1)
                {
                    saldosStackPanel.DataInicial = new DateTime(SelecaoFiltroFolhaPagamento.PeriodoFinalAtual.Year,
                        SelecaoFiltroFolhaPagamento.PeriodoFinalAtual.Month, 1);
                    saldosStackPanel.DataFinal = SelecaoFiltroFolhaPagamento.PeriodoFinalAtual;
                }
                else
                {
                    var fechamento = Contexto.cash_folha_pagamento_periodo.ToList().LastOrDefault(
                        p => p.codi_funcionario == SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual);
                    if (fechamento != null)
                    {
                        saldosStackPanel.DataInicial = fechamento.data_termino_periodo.Value.AddDays(1);
                        saldosStackPanel.DataFinal = DateTime.MaxValue;
                    }
                }
                // Totals are reset first so an empty row list shows zeros; SaldoDisponivel then
                // stays 0 whatever SaldoAnterior holds.
                saldosStackPanel.TotalDebitos = 0;
                saldosStackPanel.TotalCreditos = 0;
                saldosStackPanel.SaldoDisponivel = 0;

                // Count, and each Sum below, reads Colecao again and runs a new query each time.
                if (Colecao.Count() > 0)
                {
                    // A Sum over nullable values skips nulls and gives 0 for no rows, so .Value
                    // does not fail. "D" rows count as debits and "P" rows as credits.
                    saldosStackPanel.TotalDebitos =
                        Colecao.Where(p => ((cash_folha_pagamento) p).tipo_provento_desconto == "D")
                            .Sum(q => ((cash_folha_pagamento) q).valo_lancamento)
                            .Value;
                    saldosStackPanel.TotalCreditos =
                        Colecao.Where(p => ((cash_folha_pagamento) p).tipo_provento_desconto == "P")
                            .Sum(q => ((cash_folha_pagamento) q).valo_lancamento)
                            .Value;
                    // Example: SaldoAnterior 100, debits 30 and credits 50 give 100 - 30 + 50 =
                    // 120.
                    saldosStackPanel.SaldoDisponivel = saldosStackPanel.SaldoAnterior - saldosStackPanel.TotalDebitos +
                                                       saldosStackPanel.TotalCreditos;
                }

                // The custom format always shows two decimals with the culture's separators;
                // 1234.5 becomes 1,234.50 under a culture with comma grouping and a dot decimal
                // point.
                saldosStackPanel.totalDebitoFuncionario.Content = $"{ saldosStackPanel.TotalDebitos:###,###,###,##0.00}";
                saldosStackPanel.totalCreditoFuncionario.Content = $"{ saldosStackPanel.TotalCreditos:###,###,###,##0.00}";
                saldosStackPanel.saldoFinalFuncionario.Content = $"{ saldosStackPanel.SaldoDisponivel:###,###,###,##0.00}";

                if (saldosStackPanel.Visibility == Visibility.Collapsed)
                    ListaBaseTela.GridPesquisa.Height -= 60;

                saldosStackPanel.Visibility = Visibility.Visible;

                // The footer's payable button appears only for a positive available balance; zero
                // or a negative balance hides it.
                saldosStackPanel.ContaPagarButton.Visibility = saldosStackPanel.SaldoDisponivel > 0 ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Opens the programmed-discount dialog for one selected entry whose event type is "P",
        /// which has no programmed discounts yet and belongs to no closing.
        /// </summary>
        private void DescontoProgramadoButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário selecionar um lançamento válido para gerar os descontos programados.", CorFundo.Vermelho);
                return;
            }

            var lancamentoSelecionado = (cash_folha_pagamento) ListaBaseTela.GridPesquisa.SelectedItem;

            // The event's type is checked here, not the entry's own tipo_provento_desconto.
            if (lancamentoSelecionado.cash_evento_folha_pagamento.tipo_provento_desconto != "P")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O lançamento selecionado não é um provento. Não é possível gerar descontos programados.", CorFundo.Vermelho);
                return;
            }

            // Existing discounts are recognised only by a nume_documento containing "DEP-", the
            // entry's key and a slash, searched over the whole table in memory. The slash keeps
            // key 12 from matching "DEP-120/".
            if (Contexto.cash_folha_pagamento.ToList().Exists(p => p.nume_documento != null && p.nume_documento.Contains($"DEP-{lancamentoSelecionado.codi_folha_pagamento}/")))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O lançamento selecionado já possui descontos programados. Não é possível gerar outros descontos programados.", CorFundo.Vermelho);
                return;
            }

            // A non-zero codi_folha_pagamento_periodo marks the entry as part of a closing.
            if (lancamentoSelecionado.codi_folha_pagamento_periodo != 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O lançamento selecionado pertence a um período fechado. Não é possível gerar descontos programados.", CorFundo.Vermelho);
                return;
            }

            var selecao = new SelecaoDescontoProgramado(lancamentoSelecionado);
            selecao.SelecaoSucesso += (o, args) =>
            {
            };
            selecao.Owner = Window.GetWindow(this);
            selecao.ShowDialog();
        }
        /// <summary>
        /// Deletes the selected entry and every entry whose document carries its "DEP-&lt;key&gt;/"
        /// marker. It first refuses multi-period filters, entries in a closing and entries created
        /// from a payable, then asks for confirmation.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var itemSelecionado = (cash_folha_pagamento) ListaBaseTela.ItemSelecionado;

            // Deletion needs equal start and end in the filter, so that a single period is shown.
            if (SelecaoFiltroFolhaPagamento.PeriodoInicialAtual != SelecaoFiltroFolhaPagamento.PeriodoFinalAtual)
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario + ", não é permitido Exclusão de lançamentos em PERÍODOS MÚLTIPLOS.",
                    CorFundo.Laranja);
                return;
            }

            if (itemSelecionado.cash_folha_pagamento_periodo != null)
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario +
                    ", O movimento selecionado integra um fechamento. " +
                    "É necessário estornar seu fechamento antes de excluí-lo.", CorFundo.Laranja);
                return;
            }

            // Entries that a payable originated (cash_conta_pagar_origem set) cannot be deleted
            // here.
            if (itemSelecionado.cash_conta_pagar_origem != null)
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario +
                    ", O Lançamento selecionado foi Originado de Contas a Pagar. Não posso excluí-lo.",
                    CorFundo.Laranja);
                return;
            }

            if (MensagemAlerta.Pergunta(
                    UsuarioRegistrado.nome_usuario +
                    ", Posso mesmo EXCLUIR o lançamento selecionado ?",
                    CorFundo.Vermelho, BotoesVisiveis.SimNao) == BotaoSelecao.Nao) return;

            try
            {
                var movimentoAtual = (cash_folha_pagamento) ListaBaseTela.ItemSelecionado;

                // Entries with a closing key above zero go to
                // GerenciadorFolhaPagamento.GeraEstorno instead of a plain DeleteObject.
                if (movimentoAtual.codi_folha_pagamento_periodo > 0) GerenciadorFolhaPagamento.GeraEstorno(movimentoAtual);
                else
                    Contexto.cash_folha_pagamento.DeleteObject((cash_folha_pagamento) ListaBaseTela.ItemSelecionado);

                // Dependent entries are found by the same "DEP-<key>/" marker that
                // DescontoProgramadoButtonOnClick checks. The key can still be read after
                // DeleteObject, because the deletion only takes effect at SaveChanges.
                if (Contexto.cash_folha_pagamento
                    .ToList()
                    .Exists(p => p.nume_documento != null &&
                                 p.nume_documento.Contains($"DEP-{movimentoAtual.codi_folha_pagamento}/")))
                {
                    // Each dependent follows the same rule as the main entry: with a closing key
                    // above zero it goes to GeraEstorno, otherwise it is deleted.
                    foreach (var itemDependente in Contexto.cash_folha_pagamento.ToList()
                        .Where(p => p.nume_documento != null &&
                                 p.nume_documento.Contains($"DEP-{movimentoAtual.codi_folha_pagamento}/")))
                        {
                            if (itemDependente.codi_folha_pagamento_periodo > 0)
                                GerenciadorFolhaPagamento.GeraEstorno(itemDependente);
                            else
                                Contexto.cash_folha_pagamento.DeleteObject(itemDependente);
                        }
                }

                exibeRodapeSaldos(SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual > 0);

                // One SaveChanges writes the main entry's change and every dependent's change
                // together.
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Ok. Lançamento Excluído do Banco de Dados.",
                    CorFundo.Cinza);
            }
            catch (Exception exception)
            {
                ExcecaoValrazo.mostrarMensagem("Não foi possível excluir o lançamento.", null, exception);
            }
        }

        /// <summary>
        /// Row predicate for the search box text; any row matches when the text is empty or
        /// whitespace.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            string textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            string CampoPesquisa = TrataString.RemoveAcentos(((cash_folha_pagamento) o).geral_funcionario.nome_funcionario);
            // The employee name, document date and posting date are joined with "_", so the search
            // text can match any of them. Accents are removed on both sides, and the joined text
            // is upper-cased as the search box is.
            CampoPesquisa = CampoPesquisa + "_" + ((cash_folha_pagamento) o).data_documento.Value.ToShortDateString();
            CampoPesquisa = CampoPesquisa + "_" + ((cash_folha_pagamento) o).data_lancamento.Value.ToShortDateString();

            // Any substring matches, so typing only part of a date, such as its month and year
            // digits, finds rows whose document or posting date contains it.
            return CampoPesquisa.ToUpper().Contains(textoPesquisa);
        }

        /// <summary>
        /// Carries a positive balance from last month into the month of PeriodoInicialAtual through
        /// event 43, for each employee of the registered company, or only the chosen one. The
        /// balance is last month's credits minus debits of every other event, plus the employee's
        /// last earlier event-43 value. Only a result above zero is posted.
        /// </summary>
        private void saldoDevedorMesAnteriorButtonOnClick(object sender, RoutedEventArgs e)
        {
            int totalDias;
            
            var primeiroDiaPeriodoAtual = new DateTime(
                SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Year,
                SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Month, 1);

            var ultimoDiaPeriodoAtual = new DateTime(SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Year,
                SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Month,
                totalDias = DateTime.DaysInMonth(SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Year,
                    SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Month));

            var diaFinalAnterior = primeiroDiaPeriodoAtual.AddDays(-1);
            var diaInicialAnterior = new DateTime(diaFinalAnterior.Year, diaFinalAnterior.Month, 1);

            // Same month bounds and filters as the fixed-events button; the grouping below only
            // sees employees with at least one entry last month.
            var eventosDoMesAnterior = Contexto.cash_folha_pagamento.Where(
                         p => p.codi_empresa == EmpresaRegistrada.codi_empresa
                         && p.data_lancamento >= diaInicialAnterior
                         && p.data_lancamento <= diaFinalAnterior
                         && (SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual == 0
                         || p.codi_funcionario == SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual)
                     )
                .ToList();

            // First throws if no event with nume_evento 43 exists, before anything is changed.
            var codigoEventoSaldoDevedor = Contexto.cash_evento_folha_pagamento.First(p => p.nume_evento == 43).codi_evento;

            foreach (var itemFuncionario in eventosDoMesAnterior.GroupBy(p => p.codi_funcionario))
            {
                decimal saldoACompensar;

                // Event-43 entries are left out of both totals, since their value enters once
                // through valorSaldoDevedorAtual. DefaultIfEmpty with a zero entry makes the sum 0
                // when the employee has no matching rows.
                var TotalDebitosOutrosEventos = eventosDoMesAnterior
                    .Where(p => p.codi_funcionario == itemFuncionario.Key && p.codi_evento != codigoEventoSaldoDevedor
                    && p.tipo_provento_desconto == "D")
                    .DefaultIfEmpty(new cash_folha_pagamento { valo_lancamento = 0 })
                    .Sum(p => p.valo_lancamento.Value);
                
                var TotalCreditoOutrosEventos = eventosDoMesAnterior
                    .Where(p => p.codi_funcionario == itemFuncionario.Key && p.codi_evento != codigoEventoSaldoDevedor
                    && p.tipo_provento_desconto == "P")
                    .DefaultIfEmpty(new cash_folha_pagamento { valo_lancamento = 0 })
                    .Sum(p => p.valo_lancamento.Value);

                // Takes the last entry of the debit-balance event for the employee in any month
                // before this one (not the entry this button posts), in the order the database
                // returned them.
                var valorSaldoDevedorAtual = Contexto.cash_folha_pagamento.ToList().LastOrDefault(p => p.codi_evento == codigoEventoSaldoDevedor && p.codi_funcionario == itemFuncionario.Key && p.data_lancamento < primeiroDiaPeriodoAtual);

                // Example: credits 1500 and debits 1200 with an earlier balance value of 100 give
                // 1500 - 1200 + 100 = 400. Credits 1000 and debits 1200 with no earlier balance
                // give -200.
                if (valorSaldoDevedorAtual == null)
                    saldoACompensar =
                        (TotalCreditoOutrosEventos - TotalDebitosOutrosEventos);
                else
                    saldoACompensar =
                        (TotalCreditoOutrosEventos - TotalDebitosOutrosEventos + valorSaldoDevedorAtual.valo_lancamento.Value);

                // Only a positive result is posted. Zero or a negative result leaves this employee
                // untouched, including any existing current-month entry.
                if (saldoACompensar > 0)
                {
                    // SingleOrDefault over the whole table in memory allows at most one event-43
                    // entry for the employee in the month; two make it throw, and nothing is
                    // saved. An existing entry is overwritten with the new balance, so running the
                    // button again replaces instead of adding.
                    var eventoExistenteProximoPeriodo =
                        Contexto.cash_folha_pagamento.ToList()
                            .SingleOrDefault(p => p.codi_evento == codigoEventoSaldoDevedor
                                          && p.codi_funcionario == itemFuncionario.Key
                                          && p.data_lancamento >= primeiroDiaPeriodoAtual
                                          && p.data_lancamento <= ultimoDiaPeriodoAtual);

                    if (eventoExistenteProximoPeriodo == null)
                    {
                        var itemEvento = Contexto.cash_evento_folha_pagamento.First(p => p.codi_evento == codigoEventoSaldoDevedor);

                        // The account comes from the Numero_Conta_Despesas_Compra_Serv parameter;
                        // Convert.ToInt32 gives 0 for a null string and throws for non-numeric
                        // text. Math.Abs leaves the value unchanged here, since it is already
                        // positive.
                        eventoExistenteProximoPeriodo = new cash_folha_pagamento
                        {
                            codi_empresa = EmpresaRegistrada.codi_empresa,
                            codi_evento = itemEvento.codi_evento,
                            codi_funcionario = (short)itemFuncionario.Key,
                            nume_conta_despesa = Convert.ToInt32(GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.Numero_Conta_Despesas_Compra_Serv)),
                            nume_documento = $"{ ultimoDiaPeriodoAtual.Month.ToString().PadLeft(2, '0') }/{ ultimoDiaPeriodoAtual.Year }",
                            data_documento = ultimoDiaPeriodoAtual, data_lancamento = ultimoDiaPeriodoAtual,
                            hist_lancamento = itemEvento.hist_padrao,
                            tipo_provento_desconto = itemEvento.tipo_provento_desconto,
                            valo_lancamento = System.Math.Abs(saldoACompensar)
                        };
                        Contexto.cash_folha_pagamento.AddObject(eventoExistenteProximoPeriodo);
                    }
                    else
                    {
                        eventoExistenteProximoPeriodo.valo_lancamento = saldoACompensar;
                    }

                    // The counterpart entry in the previous month takes the value of the last
                    // balance entry found above; with no such entry there is none to make.
                    var eventoQueZerouNoMenosMes =
                        Contexto.cash_folha_pagamento.ToList()
                            .SingleOrDefault(p => p.codi_evento == codigoEventoSaldoDevedor
                                          && p.codi_funcionario == itemFuncionario.Key
                                          && p.data_lancamento >= diaInicialAnterior
                                          && p.data_lancamento <= diaFinalAnterior);

                    // A new counterpart needs an earlier balance to copy. An existing
                    // previous-month entry is itself dated before this month, so
                    // valorSaldoDevedorAtual is never null in the else branch.
                    if (eventoQueZerouNoMenosMes == null && valorSaldoDevedorAtual != null)
                    {
                        var itemEvento = Contexto.cash_evento_folha_pagamento.First(p => p.nume_evento == 43);

                        // The counterpart is dated on the previous month's last day and gets that
                        // month's "MM/yyyy" document number.
                        eventoQueZerouNoMenosMes = new cash_folha_pagamento
                        {
                            codi_empresa = EmpresaRegistrada.codi_empresa,
                            codi_evento = itemEvento.codi_evento,
                            codi_funcionario = (short)itemFuncionario.Key,
                            nume_conta_despesa = Convert.ToInt32(GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.Numero_Conta_Despesas_Compra_Serv)),
                            nume_documento = $"{ diaFinalAnterior.Month.ToString().PadLeft(2, '0') }/{ diaFinalAnterior.Year }",
                            data_documento = diaFinalAnterior, data_lancamento = diaFinalAnterior,
                            hist_lancamento = itemEvento.hist_padrao,
                            tipo_provento_desconto = itemEvento.tipo_provento_desconto,
                            valo_lancamento = valorSaldoDevedorAtual.valo_lancamento
                        };
                        Contexto.cash_folha_pagamento.AddObject(eventoQueZerouNoMenosMes);

                    }
                    else if (eventoQueZerouNoMenosMes != null)
                    {
                        // The existing counterpart is set to the last earlier balance value, which
                        // may be this same entry's own value.
                        eventoQueZerouNoMenosMes.valo_lancamento = valorSaldoDevedorAtual.valo_lancamento;
                    }
                }
            }

            // All employees' entries are saved in one call; an exception in any group leaves
            // nothing saved by this handler.
            Contexto.SaveChanges();
            ListaBaseTela.AtualizaLista(false);
            MensagemAlerta.Exibe($"Pronto { UsuarioRegistrado.nome_usuario }. O saldo DEVEDOR do mês anterior foi LANÇADO.", CorFundo.Verde);
        }

        

        /// <summary>
        /// Works like the debit-balance button, but with event 42 and the
        /// Numero_Conta_Despesa_Salario_Base parameter for the account. The balance and the
        /// positive-only rule are computed the same way, and a new current-month entry takes
        /// saldoACompensar without Math.Abs.
        /// </summary>
        private void saldoCredorMesAnteriorButtonOnClick(object sender, RoutedEventArgs e)
        {
            int totalDiasPeriodoAtual;

            var primeiroDiaPeriodoAtual = new DateTime(
                SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Year,
                SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Month, 1);

            var ultimoDiaPeriodoAtual = new DateTime(SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Year,
                SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Month,
                totalDiasPeriodoAtual = DateTime.DaysInMonth(SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Year,
                    SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Month));

            var diaFinalAnterior = primeiroDiaPeriodoAtual.AddDays(-1);
            var diaInicialAnterior = new DateTime(diaFinalAnterior.Year, diaFinalAnterior.Month, 1);
            
            var eventosDoMesAnterior = Contexto.cash_folha_pagamento.Where(
                    p => p.codi_empresa == EmpresaRegistrada.codi_empresa
                    && p.data_lancamento >= diaInicialAnterior
                    && p.data_lancamento <= diaFinalAnterior
                    && (SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual == 0
                    || p.codi_funcionario == SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual)
                    )
                    .ToList();

            // First throws when no event with nume_evento 42 exists, before anything is changed.
            var codigoEventoSaldoCredor = Contexto.cash_evento_folha_pagamento.First(p => p.nume_evento == 42).codi_evento;

            foreach (var itemFuncionario in eventosDoMesAnterior.GroupBy(p => p.codi_funcionario))
            {
                decimal saldoACompensar;

                // Event-42 entries are excluded from both totals; their value comes back once
                // through valorSaldoCredorAtual.
                var TotalDebitosOutrosEventos = eventosDoMesAnterior
                    .Where(p => p.codi_funcionario == itemFuncionario.Key && p.codi_evento != codigoEventoSaldoCredor
                    && p.tipo_provento_desconto == "D")
                    .DefaultIfEmpty(new cash_folha_pagamento { valo_lancamento = 0 })
                    .Sum(p => p.valo_lancamento.Value);

                var TotalCreditoOutrosEventos = eventosDoMesAnterior
                    .Where(p => p.codi_funcionario == itemFuncionario.Key && p.codi_evento != codigoEventoSaldoCredor
                    && p.tipo_provento_desconto == "P")
                    .DefaultIfEmpty(new cash_folha_pagamento { valo_lancamento = 0 })
                    .Sum(p => p.valo_lancamento.Value);

                // Same rule as for the debit balance: take the last entry of the credit-balance
                // event for the employee before this month.
                var valorSaldoCredorAtual = Contexto.cash_folha_pagamento.ToList().LastOrDefault(p => p.codi_evento == codigoEventoSaldoCredor && p.codi_funcionario == itemFuncionario.Key && p.data_lancamento < primeiroDiaPeriodoAtual);

                // Example: credits 800, debits 500 and an earlier credit balance of 50 give 350,
                // which is posted. Credits 500 and debits 800 give -300, and nothing is posted for
                // that employee.
                if (valorSaldoCredorAtual == null)
                    saldoACompensar =
                        (TotalCreditoOutrosEventos - TotalDebitosOutrosEventos);
                else
                    saldoACompensar =
                        (TotalCreditoOutrosEventos - TotalDebitosOutrosEventos + valorSaldoCredorAtual.valo_lancamento.Value);

                if (saldoACompensar > 0)
                {
                    // SingleOrDefault allows at most one event-42 entry per employee in the month;
                    // an existing one has its value replaced.
                    var eventoCreditoNoProximoMes =
                        Contexto.cash_folha_pagamento.ToList()
                            .SingleOrDefault(p => p.codi_evento == codigoEventoSaldoCredor
                                          && p.codi_funcionario == itemFuncionario.Key
                                          && p.data_lancamento >= primeiroDiaPeriodoAtual
                                          && p.data_lancamento <= ultimoDiaPeriodoAtual);

                    if (eventoCreditoNoProximoMes == null)
                    {
                        var itemEvento = Contexto.cash_evento_folha_pagamento.First(p => p.nume_evento == 42);

                        eventoCreditoNoProximoMes = new cash_folha_pagamento
                        {
                            codi_empresa = EmpresaRegistrada.codi_empresa,
                            codi_evento = itemEvento.codi_evento,
                            codi_funcionario = (short)itemFuncionario.Key,
                            nume_conta_despesa = Convert.ToInt32(GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.Numero_Conta_Despesa_Salario_Base)),
                            nume_documento = $"{ ultimoDiaPeriodoAtual.Month.ToString().PadLeft(2, '0') }/{ ultimoDiaPeriodoAtual.Year }",
                            data_documento = ultimoDiaPeriodoAtual, data_lancamento = ultimoDiaPeriodoAtual,
                            hist_lancamento = itemEvento.hist_padrao,
                            tipo_provento_desconto = itemEvento.tipo_provento_desconto,
                            valo_lancamento = saldoACompensar
                        };

                        Contexto.cash_folha_pagamento.AddObject(eventoCreditoNoProximoMes);
                    }
                    else
                    {
                        eventoCreditoNoProximoMes.valo_lancamento = saldoACompensar;
                    }

                    // With no earlier credit-balance entry there is none to zero.
                    var eventoQueZerouNoMenosMes =
                        Contexto.cash_folha_pagamento.ToList()
                            .SingleOrDefault(p => p.codi_evento == codigoEventoSaldoCredor
                                          && p.codi_funcionario == itemFuncionario.Key
                                          && p.data_lancamento >= diaInicialAnterior
                                          && p.data_lancamento <= diaFinalAnterior);

                    // As in the debit-balance case, an existing previous-month entry guarantees
                    // that valorSaldoCredorAtual is set, so the else branch can read its value.
                    if (eventoQueZerouNoMenosMes == null && valorSaldoCredorAtual != null)
                    {
                        var itemEvento = Contexto.cash_evento_folha_pagamento.First(p => p.nume_evento == 42);

                        eventoQueZerouNoMenosMes = new cash_folha_pagamento
                        {
                            codi_empresa = EmpresaRegistrada.codi_empresa,
                            codi_evento = itemEvento.codi_evento,
                            codi_funcionario = (short)itemFuncionario.Key,
                            nume_conta_despesa = Convert.ToInt32(GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.Numero_Conta_Despesa_Salario_Base)),
                            nume_documento = $"{ diaFinalAnterior.Month.ToString().PadLeft(2, '0') }/{ diaFinalAnterior.Year }",
                            data_documento = diaFinalAnterior, data_lancamento = diaFinalAnterior,
                            hist_lancamento = itemEvento.hist_padrao,
                            tipo_provento_desconto = itemEvento.tipo_provento_desconto,
                            valo_lancamento = valorSaldoCredorAtual.valo_lancamento
                        };
                        Contexto.cash_folha_pagamento.AddObject(eventoQueZerouNoMenosMes);

                    }
                    else if (eventoQueZerouNoMenosMes != null)
                    {
                        eventoQueZerouNoMenosMes.valo_lancamento = valorSaldoCredorAtual.valo_lancamento;
                    }
                }
            }

            // One save for all employees, then the list is queried again.
            Contexto.SaveChanges();
            ListaBaseTela.AtualizaLista(false);
            MensagemAlerta.Exibe($"Pronto { UsuarioRegistrado.nome_usuario }. O saldo CREDOR do mês anterior foi LANÇADO.", CorFundo.Verde);
        }
    }
}
