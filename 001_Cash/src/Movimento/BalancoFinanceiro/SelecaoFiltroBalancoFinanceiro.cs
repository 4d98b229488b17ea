/*
 * Lets the user choose the financial balance control (`cash_balanco_financeiro_controle`) to work
 * with. When the company has no control yet, it builds one on window activation and saves it. On
 * each activation the window loads the company's controls into a combo box and preselects the one
 * held in a static code shared by every instance. On confirm it refreshes the saved balances of a
 * still-open control through `GerenciadorBalancoFinanceiro`, then raises `SelecaoSucesso`. It
 * hides rather than closes, so callers can show the same window again and read
 * `SelecionadoComSucesso` afterwards.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Cash.Movimento.ContaCorrente;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Clipboard = System.Windows.Clipboard;
using ComboBox = Titanium.Controles.ComboBox;
using TextBox = Titanium.Controles.TextBox;

#endregion

namespace Cash.Movimento.BalancoFinanceiro
{
	public partial class SelecaoFiltroBalancoFinanceiro : Window, INotifyPropertyChanged, IPesquisaComposta
	{
		#region Private Static Fields

		/// <summary>
		/// Static, so the chosen control code is shared by every instance of this window and kept
		/// between openings; the `Filtro` predicate and the combo preselection both read it.
		/// </summary>
		private static int _codigoControleBalancoFinanceiroAtual;

		#endregion

		#region Private Fields

		private PropertyChangedEventHandler _propertyChanged;

		/// <summary>
		/// Lock-free subscription: it reads the current delegate, builds the combined one, and
		/// swaps it in with `CompareExchange` only if the field still holds what was read; if
		/// another thread changed it meanwhile, the loop retries with the newer value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				var handler = _propertyChanged;

				PropertyChangedEventHandler assumedHandler;

				do
				{
					assumedHandler = handler;
					var combinedHandler = (PropertyChangedEventHandler) Delegate.Combine(assumedHandler, value);

					handler = Interlocked.CompareExchange(ref _propertyChanged, combinedHandler, assumedHandler);
				} while (handler != assumedHandler);
			}

			// Same compare-and-swap retry loop as `add`, using `Delegate.Remove`, so concurrent
			// unsubscriptions never lose each other's changes.
			remove
			{
				var handler = _propertyChanged;

				PropertyChangedEventHandler assumedHandler;

				do
				{
					assumedHandler = handler;
					var removedHandler = (PropertyChangedEventHandler) Delegate.Remove(assumedHandler, value);

					handler = Interlocked.CompareExchange(ref _propertyChanged, removedHandler, assumedHandler);
				} while (handler != assumedHandler);
			}
		}

		public BackgroundWorker CarregaListaWorker;

		public static bool OperacaoAsyncCancelada;

		public Exception ErroOcorrido;

		public int PercentualProgresso;

		private string tarefaAtual;

		private EventHandler tarefaAtualModificada;

		public string TarefaAtual
		{
			get => tarefaAtual;
			// Notifies `TarefaAtualModificada` on every assignment, even when the new text equals
			// the old one; with no subscribers it only stores the value.
			set
			{
				tarefaAtual = value;
				if (tarefaAtualModificada != null) tarefaAtualModificada(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Backed by `tarefaAtualModificada` with the same compare-and-swap accessors as
		/// `PropertyChanged`.
		/// </summary>
		public event EventHandler TarefaAtualModificada
		{
			add
			{
				var handler = tarefaAtualModificada;

				EventHandler assumedHandler;

				do
				{
					assumedHandler = handler;
					var combinedHandler = (EventHandler) Delegate.Combine(assumedHandler, value);

					handler = Interlocked.CompareExchange(ref tarefaAtualModificada, combinedHandler, assumedHandler);
				} while (handler != assumedHandler);
			}

			remove
			{
				var handler = tarefaAtualModificada;

				EventHandler assumedHandler;

				do
				{
					assumedHandler = handler;
					var removedHandler = (EventHandler) Delegate.Remove(assumedHandler, value);

					handler = Interlocked.CompareExchange(ref tarefaAtualModificada, removedHandler, assumedHandler);
				} while (handler != assumedHandler);
			}
		}

		public static int CodigoControleBalancoFinanceiroAtual { get => _codigoControleBalancoFinanceiroAtual; set => _codigoControleBalancoFinanceiroAtual = value; }

		/// <summary>
		/// Instance view of the static code, so WPF bindings with this window as `DataContext` can
		/// read it and get change notification; setting it raises `PropertyChanged` and changes the
		/// value for all instances.
		/// </summary>
		public int CodigoControleBalancoFinanceiro
		{
			get => CodigoControleBalancoFinanceiroAtual;
			set
			{
				CodigoControleBalancoFinanceiroAtual                                       = value;
				_propertyChanged(this, new PropertyChangedEventArgs(nameof(CodigoControleBalancoFinanceiro)));
			}
		}

		/// <summary>
		/// The predicate reads `CodigoControleBalancoFinanceiro` each time it is invoked, not when
		/// `Filtro` is fetched, so a filter taken earlier follows later changes of the selected
		/// control.
		/// </summary>
		public Func<object, bool> Filtro => p => (p as cash_balanco_financeiro).codi_balanco_financeiro_controle == CodigoControleBalancoFinanceiro;

		/// <summary>
		/// True after a confirm, false after a cancel; listeners of `SelecaoSucesso` read it to
		/// tell the two apart, since both paths can raise the same event.
		/// </summary>
		public bool SelecionadoComSucesso { get; private set; }

		private EventHandler _selecaoConcluida;

		/// <summary>
		/// Backed by `_selecaoConcluida`, which the confirm and cancel handlers invoke with null
		/// sender and args.
		/// </summary>
		public event EventHandler SelecaoSucesso
		{
			add
			{
				var handler = _selecaoConcluida;

				EventHandler assumedHandler;

				do
				{
					assumedHandler = handler;
					var combinedHandler = (EventHandler) Delegate.Combine(assumedHandler, value);

					handler = Interlocked.CompareExchange(ref _selecaoConcluida, combinedHandler, assumedHandler);
				} while (handler != assumedHandler);
			}

			remove
			{
				var handler = _selecaoConcluida;

				EventHandler assumedHandler;

				do
				{
					assumedHandler = handler;
					var removedHandler = (EventHandler) Delegate.Remove(assumedHandler, value);

					handler = Interlocked.CompareExchange(ref _selecaoConcluida, removedHandler, assumedHandler);
				} while (handler != assumedHandler);
			}
		}

		#endregion

		#region Constructors and Destructors

		public SelecaoFiltroBalancoFinanceiro()
		{
			// Clears any cursor override left by the caller, such as a wait cursor, before the
			// window appears.
			Mouse.OverrideCursor = null;
			InitializeComponent();

			DataContext = this;

			// Hidden rather than collapsed, so the panel keeps its layout space while invisible.
			progressoStackPanel.Visibility = Visibility.Hidden;
			
				// Runs on every activation, not just the first, so the combo list is reloaded each
				// time the window is shown again after `Hide`.
				Activated += delegate
					             {
						             var listaItens = new ControleBalancoFinanceiroItem(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).ListaItens;
						             // The balance build below runs only when the company has no
						             // control at all; otherwise the existing controls are shown
						             // unchanged.
						             if (listaItens.Count == 0)
						             {
							             // New control header; the rows built below are added to
							             // its `cash_balanco_financeiro` collection and saved
							             // together with it.
							             var balancoFinanceiroControle = new cash_balanco_financeiro_controle
								                                             {
									                                             codi_empresa = Login.EmpresaRegistrada.codi_empresa,
									                                             data_hora_abertura = DateTime.Now,
									                                             usua_abertura = Login.UsuarioRegistrado.nome_usuario.Trunca(30)
								                                             };

							             using (var bancoDados = new CashEntidades(Login.ConexaoStringCash))
							             {
								             // Single cut-off instant used by the daily-cash,
								             // cheque and receivable queries below; bank and
								             // physical cash balances use `DateTime.Today`
								             // instead.
								             var dataFinal = DateTime.Now;

								             // Daily-cash accounts form group "1" of the assets;
								             // the list is read untracked and only drives the
								             // loop.
								             var listaContasCaixa = bancoDados.cash_banco_caixa.Where(p => p.stat_caixa_diario).AsNoTracking().ToList();

								             var caixaAberto       = false;
								             var totalContasCaixas = 0m;

								             var totalGeral = 0m;

								             foreach (var conta in listaContasCaixa)
								             {
									             decimal saldoFinal = 0;
									             var codigoContaSelecionada = conta.codi_banco_caixa;

									             // Re-reads the account by its code from the same
									             // context; its reduced code and name build the row
									             // label.
									             var contaSelecionada = bancoDados.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoContaSelecionada);

									             // Only daily-cash days up to the cut-off that have
									             // an opening balance count; sorted by movement date
									             // so `Last()` is the most recent day.
									             var caixasDiarios = bancoDados.cash_caixa_diario_controle
									                                           .Where(p => p.codi_banco_caixa == codigoContaSelecionada && p.data_movimento <= dataFinal && p.saldo_inicial != null)
									                                           .OrderBy(p => p.data_movimento).ToList();

									             // Empty placeholder: an account with no qualifying
									             // day keeps a null closing time, so it is labelled
									             // "ABERTO" with balance 0. It does not set
									             // `caixaAberto`.
									             var ultimoCaixaControle = new cash_caixa_diario_controle();

									             if (caixasDiarios.Any())
									             {
										             ultimoCaixaControle = caixasDiarios.Last();
										             saldoFinal          = ultimoCaixaControle.saldo_final ?? 0;

										             // One account whose latest day is unclosed is enough
										             // to mark the daily-cash total as subject to change.
										             if (ultimoCaixaControle.data_hora_fechamento == null) caixaAberto = true;
									             }

									             var balancoFinanceiroCaixa = new cash_balanco_financeiro();

									             balancoFinanceiroCaixa.nome_conta_patrimonial = contaSelecionada.nume_codigo_reduzido +
									                                                             "-" +
									                                                             contaSelecionada.nome_banco_caixa +
									                                                             " (" +
									                                                             (ultimoCaixaControle.data_hora_fechamento != null ? "FECHADO" : "ABERTO") +
									                                                             " )";

									             balancoFinanceiroCaixa.tipo_ativo_passivo = "A";
									             balancoFinanceiroCaixa.grup_conta         = "1";

									             // With a single account its own row doubles as the
									             // group total (group balances, `tota_grupo`, leading
									             // rule in the label) and no separate total row is
									             // added; with several, each row carries account
									             // balances and a total row follows.
									             if (listaContasCaixa.Count == 1)
									             {
										             balancoFinanceiroCaixa.nome_conta_patrimonial = "──────── " +
										                                                             contaSelecionada.nume_codigo_reduzido +
										                                                             "-" +
										                                                             contaSelecionada.nome_banco_caixa +
										                                                             " (" +
										                                                             (ultimoCaixaControle.data_hora_fechamento != null ? "FECHADO" : "ABERTO") +
										                                                             " )";

										             balancoFinanceiroCaixa.sald_inicial_grupo = balancoFinanceiroCaixa.sald_final_grupo = saldoFinal;
										             balancoFinanceiroCaixa.tota_grupo         = true;
									             }
									             else
									             {
										             balancoFinanceiroCaixa.sald_inicial_conta = balancoFinanceiroCaixa.sald_final_conta = saldoFinal;
									             }

									             balancoFinanceiroControle.cash_balanco_financeiro.Add(balancoFinanceiroCaixa);

									             // Example: two accounts with final balances 100 and
									             // 50 give rows of 100 and 50 and a total row of 150
									             // with `subg_conta` "1".
									             totalContasCaixas += saldoFinal;
								             }

								             totalGeral += totalContasCaixas;

								             // The "(Sujeito a Alteração)" note only appears here,
								             // so with one account the open/closed state is shown
								             // only in that account's own label.
								             if (listaContasCaixa.Count > 1)
									             balancoFinanceiroControle.cash_balanco_financeiro.Add
									                 (new cash_balanco_financeiro
										                 {
											                 tipo_ativo_passivo        = "A",
											                 nome_conta_patrimonial    = $"──────── Total dos CAIXAS DIÁRIOS {(caixaAberto ? "(Sujeito a Alteração)" : "")}",
											                 sald_inicial_grupo        = totalContasCaixas,
											                 sald_final_grupo          = totalContasCaixas,
											                 grup_conta                = "1",
											                 subg_conta                = "1",
											                 tota_grupo                = true
										                 }
									                 );

								             // Group "2": non-daily accounts of type "B" flagged
								             // for result reporting, each valued at today's final
								             // balance from `GerenciadorContaCorrente` using the
								             // same open context.
								             var listaContasBancarias = bancoDados.cash_banco_caixa
								                                                  .Where
									                                                  (p => !p.stat_caixa_diario && p.impr_apuracao_resultado == true && p.tipo_banco_caixa == "B")
								                                                  .ToList();

								             var totalContasBancarias = 0m;

								             foreach (var conta in listaContasBancarias)
								             {
									             var gerenciadorContaCorrente = new GerenciadorContaCorrente();

									             var saldoBancario = gerenciadorContaCorrente.ObterSaldoFinal(DateTime.Today, conta.codi_banco_caixa, bancoDados);

									             var balancoFinanceiroBanco = new cash_balanco_financeiro();

									             balancoFinanceiroBanco.nome_conta_patrimonial = conta.nume_codigo_reduzido + " - " + conta.nome_banco_caixa;

									             balancoFinanceiroBanco.tipo_ativo_passivo = "A";
									             balancoFinanceiroBanco.grup_conta         = "2";

									             // Same single-versus-many rule as the daily-cash
									             // group: one account becomes its own group total
									             // row, several get a separate total row below.
									             if (listaContasBancarias.Count == 1)
									             {
										             balancoFinanceiroBanco.sald_inicial_grupo = balancoFinanceiroBanco.sald_final_grupo = saldoBancario;
										             balancoFinanceiroBanco.tota_grupo         = true;
									             }
									             else
									             {
										             balancoFinanceiroBanco.sald_inicial_conta = balancoFinanceiroBanco.sald_final_conta = saldoBancario;
									             }

									             balancoFinanceiroControle.cash_balanco_financeiro.Add(balancoFinanceiroBanco);

									             totalContasBancarias += saldoBancario;
								             }

								             totalGeral += totalContasBancarias;

								             if (listaContasBancarias.Count > 1)
									             balancoFinanceiroControle.cash_balanco_financeiro.Add
									                 (new cash_balanco_financeiro
										                 {
											                 tipo_ativo_passivo     = "A",
											                 nome_conta_patrimonial = "──────── Total das CONTAS BANCÁRIAS ",
											                 sald_inicial_grupo     = totalContasBancarias,
											                 sald_final_grupo       = totalContasBancarias,
											                 grup_conta             = "2",
											                 subg_conta             = "1",
											                 tota_grupo             = true
										                 }
									                 );

								             var totalContasCaixa = 0m;

								             // Group "3": non-daily accounts of type "C" flagged
								             // for result reporting, valued and grouped the same
								             // way as the bank accounts.
								             var listaContasCaixaFisico = bancoDados.cash_banco_caixa
								                                                    .Where
									                                                    (p => !p.stat_caixa_diario && p.impr_apuracao_resultado == true && p.tipo_banco_caixa == "C")
								                                                    .ToList();

								             foreach (var conta in listaContasCaixaFisico)
								             {
									             var gerenciadorContaCorrente = new GerenciadorContaCorrente();

									             var saldoConta = gerenciadorContaCorrente.ObterSaldoFinal(DateTime.Today, conta.codi_banco_caixa, bancoDados);

									             var balancoFinanceiroCaixaFisico = new cash_balanco_financeiro();

									             balancoFinanceiroCaixaFisico.tipo_ativo_passivo     = "A";
									             balancoFinanceiroCaixaFisico.nome_conta_patrimonial = conta.nume_codigo_reduzido + " - " + conta.nome_banco_caixa;

									             balancoFinanceiroCaixaFisico.grup_conta = "3";

									             // Unlike the daily-cash single row, this label has
									             // no space after the rule characters.
									             if (listaContasCaixaFisico.Count == 1)
									             {
										             balancoFinanceiroCaixaFisico.nome_conta_patrimonial = "────────" +
										                                                                   conta.nume_codigo_reduzido +
										                                                                   " - " +
										                                                                   conta.nome_banco_caixa;

										             balancoFinanceiroCaixaFisico.sald_inicial_grupo = balancoFinanceiroCaixaFisico.sald_final_grupo = saldoConta;
										             balancoFinanceiroCaixaFisico.tota_grupo         = true;
									             }
									             else
									             {
										             balancoFinanceiroCaixaFisico.sald_inicial_conta = balancoFinanceiroCaixaFisico.sald_final_conta = saldoConta;
									             }

									             balancoFinanceiroControle.cash_balanco_financeiro.Add(balancoFinanceiroCaixaFisico);

									             totalContasCaixa += saldoConta;
								             }

								             totalGeral += totalContasCaixa;

								             if (listaContasCaixaFisico.Count > 1)
									             balancoFinanceiroControle.cash_balanco_financeiro.Add
									                 (new cash_balanco_financeiro
										                 {
											                 tipo_ativo_passivo     = "A",
											                 nome_conta_patrimonial = "──────── Total das CONTAS DE CAIXA",
											                 sald_inicial_grupo     = totalContasCaixa,
											                 sald_final_grupo       = totalContasCaixa,
											                 grup_conta             = "3",
											                 subg_conta             = "1",
											                 tota_grupo             = true
										                 }
									                 );

								             var totalChequesAReceber = 0m;

								             // Cheques count as pending when issued by the cut-off
								             // and not settled by then; a null or `MinValue`
								             // settlement date means never settled. The `Any`
								             // check lets the sum run only when at least one
								             // cheque matches, leaving 0 otherwise.
								             if (bancoDados.cash_cheque_recebido
								                           .Any
									                           (p =>
										                            p.data_emissao           <= dataFinal &&
										                            (p.data_baixa            == null ||
										                             p.data_baixa            == DateTime.MinValue ||
										                             p.data_baixa            > dataFinal)
									                           )
								             )
									             totalChequesAReceber = bancoDados.cash_cheque_recebido.Where
										                                              (p =>
											                                               p.data_emissao            <= dataFinal &&
											                                               (p.data_baixa             == null ||
											                                                p.data_baixa             == DateTime.MinValue ||
											                                                p.data_baixa             > dataFinal)
										                                              )
				                                                                          .Sum(q => q.valo_cheque.Value);

								             // The cheque total row (group "4") is always added,
								             // even when it is 0, and it has no per-cheque detail
								             // rows.
								             balancoFinanceiroControle.cash_balanco_financeiro.Add
									             (new cash_balanco_financeiro
										             {
											             nome_conta_patrimonial = "──────── Total dos CHEQUES A RECEBER",
											             tipo_ativo_passivo     = "A",
											             grup_conta             = "4",
											             sald_inicial_grupo     = totalChequesAReceber,
											             sald_final_grupo       = totalChequesAReceber,
											             tota_grupo             = true
										             }
									             );

								             totalGeral += totalChequesAReceber;

								             // Receivables issued up to the cut-off are loaded
								             // once into memory; the three age buckets below
								             // filter that list, so each sum over an empty match
								             // is 0.
								             var contasPreenchidas = bancoDados.cash_conta_receber.Where(p => p.data_emissao <= dataFinal)
								                                               .AsNoTracking().ToList();

								             // Despite the variable name, this sums open amounts
								             // not yet due: due after the cut-off, never received,
								             // with an open amount. It feeds the "A VENCER" row.
								             var totalVencidas = contasPreenchidas.Where(p =>
										                                                 p.data_vencimento > dataFinal &&
										                                                 (p.data_recebimento == null ||
										                                                 p.data_recebimento == DateTime.MinValue) &&
										                                                 p.valo_aberto != null).Sum(q => q.valo_aberto.Value);

								             // Group "5" total of available funds is `totalGeral`:
								             // daily cash + bank + physical cash + cheques,
								             // without receivables. Example: 150 + 1000 + 20 + 80
								             // = 1250.
								             balancoFinanceiroControle.cash_balanco_financeiro.Add
									             (new cash_balanco_financeiro
										             {
											             nome_conta_patrimonial = "──────── Total DAS DISPONIBILIDADES",
											             tipo_ativo_passivo     = "A",
											             grup_conta             = "5",
											             sald_inicial_grupo     = totalGeral,
											             sald_final_grupo       = totalGeral,
											             tota_grupo             = true
										             }
									             );

								             // Row with only a label of rule characters, used as a
								             // visual divider between the funds block and the
								             // receivables block.
								             balancoFinanceiroControle.cash_balanco_financeiro.Add
									             (new cash_balanco_financeiro
										             {
											             tipo_ativo_passivo     = "A",
											             nome_conta_patrimonial = "────────────────────────────────────────────────────────────────────────────────",
											             grup_conta             = "6"
										             }
									             );

								             // The receivables total starts from the not-yet-due
								             // amount and is increased by the two overdue buckets
								             // below.
								             var totalGeralCR = totalVencidas;

								             balancoFinanceiroControle.cash_balanco_financeiro.Add
									             (new cash_balanco_financeiro
										             {
											             nome_conta_patrimonial = "CONTAS A RECEBER - A VENCER",
											             sald_inicial_conta     = totalVencidas,
											             sald_final_conta       = totalVencidas,
											             tipo_ativo_passivo     = "A",
											             grup_conta             = "6",
											             subg_conta             = "1"
										             }
									             );

								             // Boundary for the overdue buckets: a title due 30
								             // days before the cut-off goes to the up-to-60-days
								             // row, and one due exactly 60 days before goes to the
								             // over-60 row, because the first range excludes
								             // `data60Dias` and the second includes it.
								             var data60Dias = dataFinal.AddDays(-60);

								             // Overdue by less than 60 days: due on or before the
								             // cut-off and after `data60Dias`, still unreceived,
								             // with an open amount.
								             var totalVencidas1aou2Meses = contasPreenchidas.Where
									                                           (p =>
										                                            p.data_vencimento <= dataFinal &&
										                                            p.data_vencimento > data60Dias    &&
										                                            (p.data_recebimento == null     ||
										                                            p.data_recebimento == DateTime.MinValue) &&
										                                            p.valo_aberto != null
									                                           )
				                                                              .Sum(q => q.valo_aberto.Value);

								             totalGeralCR += totalVencidas1aou2Meses;

								             balancoFinanceiroControle.cash_balanco_financeiro.Add
									             (new cash_balanco_financeiro
										             {
											             nome_conta_patrimonial = "CONTAS A RECEBER - VENCIDAS ATÉ 60 DIAS",
											             tipo_ativo_passivo     = "A",
											             sald_inicial_conta     = totalVencidas1aou2Meses,
											             sald_final_conta       = totalVencidas1aou2Meses,
											             grup_conta             = "6",
											             subg_conta             = "2"
										             }
									             );

								             // Overdue 60 days or more; the issue-date test
								             // repeats the filter already applied when
								             // `contasPreenchidas` was loaded.
								             var totalVencidasMaisDe2Meses = contasPreenchidas.Where(p => p.data_emissao <= dataFinal &&
										                                                              p.data_vencimento <= data60Dias &&
										                                                              (p.data_recebimento == null ||
										                                                              p.data_recebimento ==
										                                                              DateTime.MinValue) &&
										                                                              p.valo_aberto != null)
				                                                                    .Sum(q => q.valo_aberto.Value);

								             totalGeralCR += totalVencidasMaisDe2Meses;

								             balancoFinanceiroControle.cash_balanco_financeiro.Add
									             (new cash_balanco_financeiro
										             {
											             tipo_ativo_passivo     = "A",
											             nome_conta_patrimonial = "CONTAS A RECEBER - VENCIDAS A MAIS DE 60 DIAS",
											             sald_inicial_conta     = totalVencidasMaisDe2Meses,
											             sald_final_conta       = totalVencidasMaisDe2Meses,
											             grup_conta             = "6",
											             subg_conta             = "3"
										             }
									             );

								             // Receivables total (`subg_conta` "4") equals the sum
								             // of the three buckets. Example: 300 not due + 150 up
								             // to 60 days + 50 older = 500.
								             balancoFinanceiroControle.cash_balanco_financeiro.Add
									             (new cash_balanco_financeiro
										             {
											             tipo_ativo_passivo     = "A",
											             nome_conta_patrimonial = "──────── Total das CONTAS A RECEBER",
											             sald_inicial_grupo     = totalGeralCR,
											             sald_final_grupo       = totalGeralCR,
											             grup_conta             = "6",
											             subg_conta             = "4",
											             tota_grupo             = true
										             }
									             );

								             // Current assets add receivables to the available
								             // funds. Example: 1250 funds + 500 receivables =
								             // 1750.
								             balancoFinanceiroControle.cash_balanco_financeiro.Add
									             (new cash_balanco_financeiro
										             {
											             tipo_ativo_passivo     = "A",
											             nome_conta_patrimonial = "──────── Total do ATIVO CIRCULANTE",
											             sald_inicial_grupo     = totalContasCaixas + totalContasBancarias + totalContasCaixa + totalChequesAReceber + totalGeralCR,
											             sald_final_grupo       = totalContasCaixas + totalContasBancarias + totalContasCaixa + totalChequesAReceber + totalGeralCR,
											             grup_conta             = "7",
											             subg_conta             = "1",
											             tota_grupo             = true
										             }
									             );

								             // The same current-assets figure is published as the
								             // asset total on `ListaBalancoFinanceiro`, so it
								             // matches the group "7" row.
								             ListaBalancoFinanceiro.TotalAtivo = totalContasCaixas + totalContasBancarias + totalContasCaixa + totalChequesAReceber + totalGeralCR;

								             balancoFinanceiroControle.cash_balanco_financeiro.Add
									             (new cash_balanco_financeiro
										             {
											             tipo_ativo_passivo     = "A",
											             nome_conta_patrimonial = "────────────────────────────────────────────────────────────────────────────────",
											             grup_conta             = "8"
										             }
									             );

								             var totalAPagar = 0.0m;

								             // Payables count every unpaid title with an open
								             // amount, with no cut-off date, unlike the receivable
								             // and cheque queries; the sum runs in memory after
								             // `ToList`.
								             bancoDados.cash_conta_pagar.Where(p => (p.data_pagamento == null || p.data_pagamento == DateTime.MinValue) && p.valo_aberto != null).ToList().ForEach(q => totalAPagar += q.valo_aberto ?? 0);

								             // The only liability row ("P"), group "9", built as a
								             // group total with no detail rows.
								             balancoFinanceiroControle.cash_balanco_financeiro.Add
									             (new cash_balanco_financeiro
										             {
											             tipo_ativo_passivo     = "P",
											             nome_conta_patrimonial = "──────── Total de CONTAS A PAGAR",
											             sald_inicial_grupo     = totalAPagar,
											             sald_final_grupo       = totalAPagar,
											             grup_conta             = "9",
											             subg_conta             = "1",
											             tota_grupo             = true
										             }
									             );

								             // The liability total is published alongside
								             // `TotalAtivo` on `ListaBalancoFinanceiro`.
								             ListaBalancoFinanceiro.TotalPassivo = totalAPagar;

								             // Adding the header also inserts every row attached
								             // to its collection, so one `SaveChanges` stores the
								             // whole balance.
								             bancoDados.cash_balanco_financeiro_controle.AddObject(balancoFinanceiroControle);
								             bancoDados.SaveChanges();
							             }

							             // Re-reads the company's controls so the combo includes
							             // the control just saved.
							             listaItens = new ControleBalancoFinanceiroItem(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).ListaItens;
						             }

						             controleBalancoFinanceiroComboBox.ItemsSource = listaItens;
						             // A stored code from an earlier selection takes priority; if
						             // it is 0 or not in the list, the next line falls back to the
						             // last item, and with an empty list that index stays -1.
						             if (CodigoControleBalancoFinanceiro > 0) controleBalancoFinanceiroComboBox.SelectedValue = CodigoControleBalancoFinanceiro;
						             if (controleBalancoFinanceiroComboBox.SelectedIndex < 0) controleBalancoFinanceiroComboBox.SelectedIndex = listaItens.Count - 1;
						             controleBalancoFinanceiroComboBox.Focus();
							           };
		}

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Keyboard shortcuts: Escape runs the cancel path and F9 the confirm path, both marking
		/// the key as handled so it goes no further.
		/// </summary>
		private void PopupSelecaoFiltroBalancoFinanceiro_PreviewKeyDown(object sender, KeyEventArgs e)
		{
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

		#endregion

		#region Methods

		private void confirmarButton_Click(object sender, RoutedEventArgs e)
		{
			// No valid item selected (for example, text typed that matches no control): the user
			// is warned in red with the typed text and the window stays open.
			if (controleBalancoFinanceiroComboBox.SelectedIndex < 0)
			{
				MensagemAlerta.Exibe
					            ($"{Login.UsuarioRegistrado.nome_usuario}, seleção de Balanço Financeiro inválido:{controleBalancoFinanceiroComboBox.Text}.", CorFundo.Vermelha);

				controleBalancoFinanceiroComboBox.Focus();
				return;
			}

			// `SelectedValue` holds the control code; it is parsed from its string form into an
			// int.
			var codigoBalancoFinanceiro = int.Parse(controleBalancoFinanceiroComboBox.SelectedValue.ToString());

			using (var bancoDados = new CashEntidades(Login.ConexaoStringCash))
			{
				var controleCustoSetor = bancoDados.cash_balanco_financeiro_controle.FirstOrDefault(p => p.codi_balanco_financeiro_controle == codigoBalancoFinanceiro);

				// A control whose closing time is null or `MinValue` is still open, so its stored
				// balances are refreshed from current data; closed controls keep what was saved.
				if (controleCustoSetor != null && (controleCustoSetor.data_hora_fechamento.EstaNullOuMinValue()))
				{
					GerenciadorBalancoFinanceiro.CarregarSaldosAtuais(controleCustoSetor, bancoDados);
				}
			}

			// Restores the owner's full opacity, as the closing handler does, since the window
			// hides here instead of closing.
			if (Owner != null) Owner.Opacity = 1;

			SelecionadoComSucesso = true;
			// Raised only after `SelecionadoComSucesso` is set, so listeners read true.
			_selecaoConcluida(null, null);

			// Hide keeps the instance alive, so `Activated` reloads the list and preselects the
			// shared code when it is shown again.
			Hide();
		}

		private void cancelarButton_Click(object sender, RoutedEventArgs e)
		{
			// Set before hiding so any listener notified below sees the cancelled state.
			SelecionadoComSucesso = false;
			Hide();

			// When the owner is `Titanium.Principal` the cancel ends silently; any other owner is
			// notified through the same event, with `SelecionadoComSucesso` false.
			if (Owner is Titanium.Principal)
			{
				return;
			}
			_selecaoConcluida(null, null);
		}
		#endregion

		/// <summary>
		/// Restores the owner's opacity when the window really closes, matching the confirm path.
		/// </summary>
		private void SelecaoFiltroBalancoFinanceiro_OnClosing(object sender, CancelEventArgs e)
		{
			if (Owner != null) Owner.Opacity = 1;
		}
	}
}
