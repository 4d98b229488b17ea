/*
 * Lists employee advances of one advance type in a grid hosted by ListaBase, and lets the user
 * create a monthly fortnight advance for active employees and delete entries. The composite search
 * window SelecaoFiltroAdiantamentos holds the current employee and period in static members. Its
 * success event copies its filter into Filtro, rewrites the two filter titles, toggles the balance
 * footer and refreshes the list. The footer totals, the fortnight operation and the title texts
 * all read those same static members. Colecao builds a new query on every read, so each caller
 * sees the current Filtro and TipoAdiantamento.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Cash.FolhaPagamento.FolhaMensal;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.FolhaPagamento.Adiantamento
{
    public class ListaAdiantamentos : UserControl, ILista
    {
        private const string Titulo = "Adiantamentos a Funcionários";
        /// <summary>
        /// Created in the constructor and handed to ListaBase, so the deletion handler, which goes
        /// through ListaBaseTela.Contexto, works on this same context.
        /// </summary>
        public CashEntidades Contexto;
        private ListaBase listaBaseTela;
        /// <summary>
        /// Null means no extra filter. The search window's success handler sets it.
        /// </summary>
        private Func<object, bool> filtro;

        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_FolhaTL; }
        }

        public ListaBase ListaBaseTela { get => listaBaseTela; private set => listaBaseTela = value; }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Keeps entries of the static TipoAdiantamento and, unless separation is off, of
                // the logged-in company, ordered by employee name and then launch date.
                IOrderedQueryable<cash_folha_adiantamento> consulta =
                    Contexto.cash_folha_adiantamento.Where(
                        p => p.tipo_adiantamento == TipoAdiantamento && (!separaPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                        .OrderBy(q => q.geral_funcionario.nome_funcionario).ThenBy(r => r.data_lancamento);
                // A Func predicate binds to the in-memory Where, so with a filter the rows are
                // fetched and filtered on the client and the query runs again on each enumeration.
                // Without a filter the result is materialized into a list.
                return Filtro != null ? consulta.Where(Filtro) : consulta.ToList();
            }
        }

        // ReSharper disable once SuggestBaseTypeForParameter
        public Func<object, bool> Filtro { get => filtro; set => filtro = value; }

        /// <summary>
        /// Entries are restricted to the logged-in company unless the company-separation parameter
        /// is "N", in which case entries from every company are listed.
        /// </summary>
        private readonly bool separaPorEmpresa = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.Separa_Movimentacoes_Por_Empresa) != "N";

        /// <summary>
        /// The steps run in a fixed order: context, columns, list host, event hooks, filter titles,
        /// operation button, footer panel, AddChild, and then the search-window hook.
        /// </summary>
        public ListaAdiantamentos()
        {
            Contexto = new CashEntidades(Login.ConexaoStringCash);
            // The Saldo column binds to the whole item ("."), so its converter receives the full
            // advance entity.
            var ls = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_adiantamento"), largura: 0, alinhamento: AlinhamentoColuna.Centralizado), 
                new ColunaTexto("Lançamento", new Binding("data_lancamento") {StringFormat = "{0:d}"}, largura: 0.04), 
                new ColunaTexto("Funcionário", new Binding("geral_funcionario.nome_funcionario"), largura: 0.10), 
                new ColunaTexto("Documento", new Binding("nume_documento") {StringFormat = "{0:n}"}, largura: 0.08), 
                new ColunaTexto("Data Docum.", new Binding("data_documento") {StringFormat = "{0:d}"}, largura: 0.04), 
                new ColunaTexto("Histórico", new Binding("hist_lancamento"), largura: 0.40), 
                new ColunaComposta("Valor", "valo_lancamento", largura: 0.06)
                {BindingTexto =new Binding("valo_lancamento"){StringFormat = "{0:n}"}
                ,ValorAlinhamentoTexto = TextAlignment.Right, BindingFrente = new Binding("cash_evento_folha_pagamento.tipo_provento_desconto") { Converter = new MovimentosFuncionariosBackgroundConverter() } }, 
                new ColunaTexto("Saldo", new Binding(".") {Converter = new ConversorSaldoAdiantamentoFuncionario(), StringFormat = "{0:c}"}, largura: 0.06, alinhamento: AlinhamentoColuna.Centralizado) 
            };

            // Colecao is read once here while Filtro is still null, so this is a loaded list and
            // TipoAdiantamento must already be set.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, ls)
            {
                TipoJanelaRelatorio = typeof (Relatorios.RelatorioWindowAsync),
                TipoTelaDetalhe = typeof (DetalheAdiantamentos),
                JanelaPesquisaComposta = new SelecaoFiltroAdiantamentos(),
                AbrePrimeiroJanelaPesquisaComposta = true
            };
            // The default argument is true, so after each refresh the footer shows whenever a
            // specific employee is selected.
            ListaBaseTela.ListaAtualizada += (sender, args) => exibeRodapeSaldos();
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            // The success handler later writes NomeFiltrosGrid.Children[0] and [1] as labels;
            // these two titles are added in that order.
            ListaBaseTela.AdicionaNovoTituloFiltro("FUNCIONÁRIO: TODOS", null, Brushes.DarkGreen);
            ListaBaseTela.AdicionaNovoTituloFiltro("PERÍODO: TODOS", null, null);

            ListaBaseTela.AdicionaNovoBotaoOperacao("Lançar Quinzena Geral", "Ctrl L", LancarQuinzenaGeralButtonOnClick);

            // Starts collapsed. exibeRodapeSaldos acts only while this panel is the first footer
            // child.
            ListaBaseTela.RodapeStackPanel.Children.Add(new SaldoContaStackPanel { Visibility = Visibility.Collapsed });
            AddChild(ListaBaseTela);
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                //Carrega o filtro de pesquisa
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;

                string nomeFuncionario = SelecaoFiltroAdiantamentos.CodigoFuncionarioAtual == 0 ? "TODOS" : Contexto.geral_funcionario.Any(p => p.codi_funcionario == SelecaoFiltroAdiantamentos.CodigoFuncionarioAtual) ? Contexto.geral_funcionario.ToList().First(p => p.codi_funcionario == SelecaoFiltroAdiantamentos.CodigoFuncionarioAtual).nome_funcionario : "NÃO CADASTRADO.";
                // Year 1 is DateTime's default, which marks an unset start. Equal start and end
                // show a single month and year. Otherwise a "DE … A …" range is shown, with month
                // names in the current culture.
                string periodo = SelecaoFiltroAdiantamentos.PeriodoInicialAtual.Year == 1 ? "PERÍODO ABERTO" : SelecaoFiltroAdiantamentos.PeriodoInicialAtual == SelecaoFiltroAdiantamentos.PeriodoFinalAtual ? SelecaoFiltroAdiantamentos.PeriodoInicialAtual.ToString("MMMM/yyyy").ToUpper() : "DE " + SelecaoFiltroAdiantamentos.PeriodoInicialAtual.ToString("MMMM/yyyy").ToUpper() + " A " + SelecaoFiltroAdiantamentos.PeriodoFinalAtual.ToString("MMMM/yyyy").ToUpper();
                ((ListaBaseTela.NomeFiltrosGrid.Children[0] as Label)).Content = "Funcionário:" + nomeFuncionario;
                ((ListaBaseTela.NomeFiltrosGrid.Children[1] as Label)).Content = periodo;

                exibeRodapeSaldos(SelecaoFiltroAdiantamentos.CodigoFuncionarioAtual > 0);
                ListaBaseTela.AtualizaLista(false);
            };
        }

        /// <summary>
        /// Creates or updates fortnight advances for the current month, for either the filtered
        /// employee or all active employees of the logged-in company.
        /// </summary>
        private void LancarQuinzenaGeralButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            var primeiroDiaPeriodo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // The period must be a single month, with start equal to end, and must not end before
            // the first day of the current month. Any other period is rejected.
            if (SelecaoFiltroAdiantamentos.PeriodoFinalAtual < primeiroDiaPeriodo 
                || (SelecaoFiltroAdiantamentos.PeriodoInicialAtual != SelecaoFiltroAdiantamentos.PeriodoFinalAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é possível lançar QUINZENA apenas no PERÍODO ATUAL.");
                return;
            }

            // Confirmation is asked only when the operation covers all employees. Answering no
            // leaves nothing changed.
            if (SelecaoFiltroAdiantamentos.CodigoFuncionarioAtual <= 0
                && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Confirma o Lançamento do Adiantamento Quinzenal " + "\npara TODOS os Funcionários ATIVOS", CorFundo.Vinho) == BotaoSelecao.Nao) return;
            
            // Uses the logged-in company regardless of the separation parameter, and keeps
            // employees whose status is contained in "AE".
            var funcionarios = Contexto.geral_funcionario.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && (SelecaoFiltroAdiantamentos.CodigoFuncionarioAtual == 0 || p.codi_funcionario == SelecaoFiltroAdiantamentos.CodigoFuncionarioAtual) && "AE".Contains(p.stat_funcionario)).ToList();
            DateTime ultimoDiaPeriodo = SelecaoFiltroAdiantamentos.PeriodoFinalAtual;
            // The fortnight event is looked up by its event number, 2, and must exist with a
            // percentage or a fixed value.
            cash_evento_folha_pagamento eventoQuinzena = Contexto.cash_evento_folha_pagamento.FirstOrDefault(p => p.nume_evento == 2);

            if (eventoQuinzena == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Evento nº 2=ADIANTAMENTO QUINZENAL não está cadastrado.");
            }
            else if (eventoQuinzena.perc_salario_base == 0 && GerenciadorObjetos.EstaNuloOuZero(
                eventoQuinzena.valo_fixo))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Evento nº 2=ADIANTAMENTO QUINZENAL não possui % sobre o Salário Base e nem Valor Fixo.");
            }
            else
            {
                foreach (var itemFuncionario in funcionarios)
                {
                    // Looks for a fortnight advance of this employee from the first day of the
                    // current month through the filter's end. When one exists, running the
                    // operation again updates it.
                    cash_folha_adiantamento adiantamentoFuncionario =
                        Contexto.cash_folha_adiantamento.FirstOrDefault(
                            p => p.codi_evento == eventoQuinzena.codi_evento &&
                                 p.codi_funcionario == itemFuncionario.codi_funcionario &&
                                 p.tipo_adiantamento == "Q" &&
                                 p.data_lancamento >= primeiroDiaPeriodo &&
                                 p.data_lancamento <= ultimoDiaPeriodo);

                    if (adiantamentoFuncionario == null)
                    {
                        // The document number is the zero-padded month, a slash and the year;
                        // month 7 gives "07/" followed by the year.
                        adiantamentoFuncionario = new cash_folha_adiantamento
                        {
                            codi_empresa = itemFuncionario.codi_empresa,
                            codi_funcionario = itemFuncionario.codi_funcionario,
                            codi_evento = eventoQuinzena.codi_evento,
                            data_lancamento = DateTime.Today,
                            data_documento = DateTime.Today,
                            nume_documento = ultimoDiaPeriodo.Month.ToString().PadLeft(2, '0') + "/" + ultimoDiaPeriodo.Year,
                            tipo_provento_desconto = "P",
                            tipo_adiantamento = "Q",
                            valo_lancamento = eventoQuinzena.perc_salario_base > 0 ? itemFuncionario.sala_fixo * (eventoQuinzena.perc_salario_base / 100) : eventoQuinzena.valo_fixo,
                        };
                        Contexto.cash_folha_adiantamento.AddObject(adiantamentoFuncionario);
                    }
                    else
                    {
                        // For an existing entry only the document date and the value change. The
                        // launch date and the document number stay as they were.
                        adiantamentoFuncionario.data_documento = DateTime.Today;
                        adiantamentoFuncionario.valo_lancamento = eventoQuinzena.perc_salario_base > 0 ? itemFuncionario.sala_fixo * (eventoQuinzena.perc_salario_base / 100) : eventoQuinzena.valo_fixo;
                    }
                }
                
                // A single save commits every insert and update made by the loop together.
                Contexto.SaveChanges();
                ListaBaseTela.AtualizaLista(false);
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", OK ! Adiantamento Quinzenal lançado com Sucesso.",
                    CorFundo.Azul);
            }
        }

        /// <summary>
        /// Recomputes and shows, or hides, the debit/credit/balance footer. The grid height shifts
        /// by 60 to make room for it.
        /// </summary>
        private void exibeRodapeSaldos(bool exibir = true)
        {
            // Does nothing when the footer is empty or its first child isn't the balance panel.
            if (ListaBaseTela.RodapeStackPanel.Children.Count == 0) return;
            if (!(ListaBaseTela.RodapeStackPanel.Children[0] is SaldoContaStackPanel)) return;
            var sp = ListaBaseTela.RodapeStackPanel.Children[0] as SaldoContaStackPanel;
            if (SelecaoFiltroAdiantamentos.CodigoFuncionarioAtual == 0 || !exibir)
            {
                // The grid height is changed only when visibility actually switches. This keeps
                // the 60-unit adjustment paired with the else branch and stops it from accumulating.
                if (sp.Visibility == Visibility.Visible) ListaBaseTela.GridPesquisa.Height += 60;
                sp.Visibility = Visibility.Collapsed;
            }
            else
            {
                // A final period with year above 1 is set. The panel range then runs from the
                // first day of that month to the final date.
                if (SelecaoFiltroAdiantamentos.PeriodoFinalAtual.Year > 1)
                {
                    sp.DataInicial = new DateTime(SelecaoFiltroAdiantamentos.PeriodoFinalAtual.Year,
                        SelecaoFiltroAdiantamentos.PeriodoFinalAtual.Month, 1);

                    sp.DataFinal = SelecaoFiltroAdiantamentos.PeriodoFinalAtual;
                }

                // Totals are reset first, so an empty collection shows zeros.
                sp.TotalDebitos = 0;
                sp.TotalCreditos = 0;
                sp.SaldoDisponivel = 0;

                // Each Count, Where and Sum enumerates Colecao again and so runs the query again.
                // Sum over nullable values yields a value even when no items match.
                if (Colecao.Count() > 0)
                {
                    sp.TotalDebitos =
                        Colecao.Where(p => (p as cash_folha_adiantamento).tipo_provento_desconto == "D")
                            .Sum(q => (q as cash_folha_adiantamento).valo_lancamento).Value;
                    sp.TotalCreditos =
                        Colecao.Where(p => (p as cash_folha_adiantamento).tipo_provento_desconto == "P")
                            .Sum(q => (q as cash_folha_adiantamento).valo_lancamento).Value;
                    // Example: previous balance 100, debits 30 and credits 50 give 100 − 30 + 50 =
                    // 120. Entries of type "D" subtract and entries of type "P" add.
                    sp.SaldoDisponivel = sp.SaldoAnterior - sp.TotalDebitos + sp.TotalCreditos;
                }

                // Two decimals with culture group separators; 1234567.5 shows as 1,234,567.50 in
                // an English culture.
                sp.totalDebitoFuncionario.Content = string.Format("{0:###,###,###,##0.00}", sp.TotalDebitos);
                sp.totalCreditoFuncionario.Content = string.Format("{0:###,###,###,##0.00}", sp.TotalCreditos);
                sp.saldoFinalFuncionario.Content = string.Format("{0:###,###,###,##0.00}", sp.SaldoDisponivel);
                // The grid shrinks only on the switch from collapsed to visible, matching the
                // growth in the hide branch.
                if (sp.Visibility == Visibility.Collapsed) ListaBaseTela.GridPesquisa.Height -= 60;
                sp.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Deletes the grid's selected entry after the user confirms.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Posso mesmo EXCLUIR o lançamento selecionado ?") == BotaoSelecao.Nao) return;
            try
            {
                (ListaBaseTela.Contexto as CashEntidades).cash_folha_adiantamento.DeleteObject((cash_folha_adiantamento)ListaBaseTela.ItemSelecionado);
                exibeRodapeSaldos(SelecaoFiltroAdiantamentos.CodigoFuncionarioAtual > 0);
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. Lançamento Excluído do Banco de Dados.", CorFundo.Verde);
            }
            catch (Exception exc)
            {
                // Any failure while deleting or saving is reported to the user instead of being
                // thrown.
                ExcecaoValrazo.mostrarMensagem("Não foi possível excluir o lançamento.", null, exc);
            }
        }

        /// <summary>
        /// Per-item predicate for the text search. An empty or blank search text accepts every
        /// item.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {

            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            // Accents are removed from both sides, so the search ignores them. The compared text is
            // upper-cased as the search box is.
            string textoPesquisaSimplificado = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            // The compared text is the employee name, the document date and the launch date joined
            // by "_". Both dates are read with .Value, so each item needs both dates.
            string padraoSimplificadoComparacao = TrataString.RemoveAcentos(((cash_folha_adiantamento)o).geral_funcionario.nome_funcionario);
            padraoSimplificadoComparacao += "_" + ((cash_folha_adiantamento) o).data_documento.Value.ToShortDateString();
            padraoSimplificadoComparacao += "_" + ((cash_folha_adiantamento)o).data_lancamento.Value.ToShortDateString();
            return padraoSimplificadoComparacao.ToUpper().Contains(textoPesquisaSimplificado);
        }

        /// <summary>
        /// Static, so every instance and the Colecao query share one advance type. Set it before
        /// constructing the list, because the constructor reads Colecao.
        /// </summary>
        public static string TipoAdiantamento = "";
    }
}
