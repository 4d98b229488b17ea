/*
 * Builds the lines of a report for one vehicle or machine over an inclusive date range, optionally
 * limited to one crop (safra), and sets TextoFiltro as a side effect. Four queries load
 * current-account and daily-cash entries and their allocations for the machine, leaving out any
 * entry whose reversal codes are nonzero. Each allocation is clamped to its entry's amount and
 * summed per operational account, and each sum is also added to the accounts ObterPai returns for
 * levels 3, 2 and 1. The totals are printed in two sections, first level 1 (ENTRADAS) and first
 * level 2 (SAÍDAS), with per-entry detail when analytic, followed by the result and, for a chosen
 * crop, per-area and per-sack figures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Titanium;
using Titanium.Cadastro.ContaOperacional;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.RelatoriosGerenciais
{
	/// <summary>
	/// Interaction logic for RelatorioWindowAsync.xaml
	/// </summary>
	public partial class RelatorioWindowAsync : Window, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns pipe-separated text rows whose last field carries @ markers (bold, underline,
		/// size). Both dates are inclusive. A codigoSafra of 0 turns the crop filter off in every
		/// query, and relatorioAnalitico adds one line per entry under each account whose fourth
		/// level is nonzero.
		/// </summary>
		private IEnumerable<LinhaRelatorio> ColecaoDFCPorMaquina(short codigoSafra, short codigoMaquina, DateTime diaInicial, DateTime diaFinal, bool relatorioAnalitico)
		{
			List<LinhaRelatorio> linhasRelatorio = new List<LinhaRelatorio>();
			string periodo = string.Empty;
			// Both ends use dd/MM/yyyy. The resulting period text is used only in TextoFiltro, not
			// in the returned rows.
			periodo += $"DE {diaInicial.ToString("dd/MM/yyyy")} ";
			periodo += $" ATÉ {diaFinal.ToString("dd/MM/yyyy")}";
			// Holds new, detached allocation objects that carry only the account and the clamped
			// value, so allocations from both sources can be grouped together.
			List<cash_conta_corrente_rateio> ListaConsolidada = new List<cash_conta_corrente_rateio>();

			using (CashEntidades ContextoCash = new CashEntidades(Login.ConexaoStringCash))
			{
				var maquina = ContextoCash.geral_veiculo_maquina.FirstOrDefault(p => p.codi_veiculo_maquina == codigoMaquina);
				TextoFiltro = $"VEÍCULO/MÁQUINA: {codigoMaquina}. {maquina.desc_veiculo_maquina} {maquina.codi_patrimonio}\n";
				TextoFiltro += $" Pagamento: {periodo}\n";


				// Raises the command timeout to 480 seconds for the four queries below, each
				// materialized at once with ToList.
				ContextoCash.CommandTimeout = 480;
				// Entries that have at least one allocation for this machine (and crop) in the
				// range. They are used only for the analytic detail lines; the totals come from
				// the allocation query below.
				var colecaoContaCorrente = ContextoCash.cash_conta_corrente.Where(p => p.data_movimento >= diaInicial
																					 && p.data_movimento <= diaFinal
																					 && p.cash_conta_corrente_rateio
																						  .Any(q => ((q.codi_veiculo_maquina == codigoMaquina) &&
(codigoSafra == 0 || q.codi_safra == codigoSafra))) &&
																					 p.codi_conta_corrente_estornado == 0 &&
																					 p.codi_conta_corrente_estorno == 0)
											.ToList();

				// Applies the same machine, crop, date and reversal filters from the allocation
				// side. These rows feed the totals.
				var colecaoRateio = ContextoCash.cash_conta_corrente_rateio.Where(p => p.cash_conta_corrente != null &&
																					 p.codi_veiculo_maquina == codigoMaquina &&
																					 (codigoSafra == 0 || p.codi_safra == codigoSafra) &&
																					 p.cash_conta_corrente.codi_conta_corrente_estornado == 0 &&
																					 p.cash_conta_corrente.codi_conta_corrente_estorno == 0 &&
																					 p.cash_conta_corrente.data_movimento >= diaInicial &&
																					 p.cash_conta_corrente.data_movimento <= diaFinal)
																														.ToList();
				// Daily-cash counterpart of the entry query above, also used only for detail
				// lines.
				var colecaoCaixaDiario = ContextoCash.cash_caixa_diario.Where(p => p.data_movimento >= diaInicial
																			&& p.data_movimento <= diaFinal
																			&& p.cash_caixa_diario_rateio
																				 .Any(q => ((q.codi_veiculo_maquina == codigoMaquina) &&
(codigoSafra == 0 || q.codi_safra == codigoSafra))) &&
																			p.codi_caixa_diario_estornado == 0 &&
																			p.codi_caixa_diario_estorno == 0)
																				.ToList();

				// Daily-cash allocations under the same filters. They are merged with the
				// current-account allocations into one set of totals.
				var colecaoRateioCaixaDiario = ContextoCash.cash_caixa_diario_rateio.Where(p => p.cash_caixa_diario != null &&
																					 p.codi_veiculo_maquina == codigoMaquina &&
																					 (codigoSafra == 0 || p.codi_safra == codigoSafra) &&
																					 p.cash_caixa_diario.codi_caixa_diario_estornado == 0 &&
																					 p.cash_caixa_diario.codi_caixa_diario_estorno == 0 &&
																					 p.cash_caixa_diario.data_movimento >= diaInicial &&
																					 p.cash_caixa_diario.data_movimento <= diaFinal)
																														.ToList();


				// Clamps each allocation to its parent entry's amount in memory only, so the
				// detail lines below show the same value; nothing is saved. The copy added to
				// ListaConsolidada takes the clamped value. Example: an allocation of 1,200.00 on
				// an entry of 1,000.00 is reported as 1,000.00.
				foreach (var conta in colecaoRateio)
				{
					cash_conta_corrente_rateio novo = new cash_conta_corrente_rateio();
					novo.cash_conta_operacional = conta.cash_conta_operacional;
					if (conta.valo_rateio > conta.cash_conta_corrente.valo_movimento)
					{
						conta.valo_rateio = conta.cash_conta_corrente.valo_movimento;
					}
					novo.valo_rateio = conta.valo_rateio;
					ListaConsolidada.Add(novo);
				}

				// Same clamp for daily-cash allocations, against the daily-cash entry's amount. An
				// account used in both sources therefore ends up with a single combined total.
				foreach (var conta in colecaoRateioCaixaDiario)
				{
					cash_conta_corrente_rateio novo = new cash_conta_corrente_rateio();
					novo.cash_conta_operacional = conta.cash_conta_operacional;
					if (conta.valo_rateio > conta.cash_caixa_diario.valo_movimento)
					{
						conta.valo_rateio = conta.cash_caixa_diario.valo_movimento;
					}
					novo.valo_rateio = conta.valo_rateio;
					ListaConsolidada.Add(novo);
				}

				// Groups by the account entity reference. Within one context, tracking returns the
				// same instance for the same key, so each account forms one group. Allocations
				// with no account form a group with a null key, which the loop below skips.
				var lista = ListaConsolidada
								.GroupBy(p => p.cash_conta_operacional)
								.Select(y => new { Conta = y.Key, Valor = y.Sum(n => n.valo_rateio.Value) });

				// contas and valores are parallel lists: valores[i] is the running total for
				// contas[i].
				var cOperacional = new GerenciadorContaOperacional();
				List<cash_conta_operacional> contas = new List<cash_conta_operacional>();
				List<decimal> valores = new List<decimal>();

				//Montagem do Relatório Consolidado entre as Contas
				#region Montagem Consolidado
				foreach (var registro in lista)
				{
					if (registro.Conta == null)
						continue;
					// An account already in contas is not added again, so each account appears
					// once in the parallel lists and later as one dictionary key.
					if (contas.Any(p => p.codi_conta_operacional == registro.Conta.codi_conta_operacional))
					{
						continue;
					}

					// Loads the account from Login.ContextoTitanium to pass to ObterPai. First
					// throws if no account has that code.
					var contaOriginal = Login.ContextoTitanium.cash_conta_operacional.First(p => p.codi_conta_operacional == registro.Conta.codi_conta_operacional);
					contas.Add(registro.Conta);
					valores.Add(registro.Valor);

					// Adds the leaf's value to the account returned for each level 3, 2 and 1.
					// Example: a leaf of 500.00 adds 500.00 to all three, and a second leaf of
					// 300.00 with the same results for each level brings them to 800.00.
					for (short nivel = 3; nivel > 0; nivel--)
					{
						var contaPai = cOperacional.ObterPai(contaOriginal, nivel);
						// Loads the same account again from ContextoCash so it is the tracked
						// instance used as a dictionary key. contas.IndexOf relies on that
						// reference to find it.
						var pai = ContextoCash.cash_conta_operacional.First(p => p.codi_conta_operacional == contaPai.codi_conta_operacional);
						// Copies the name and fourth-level number from the parent onto the tracked
						// entity. Indentation and bold below depend on nume_nivel_quarto, and the
						// changes are not saved to the database.
						pai.nome_conta_operacional = contaPai.nome_conta_operacional;
						pai.nume_nivel_quarto = contaPai.nume_nivel_quarto;

						if (contas.Any(j => j.codi_conta_operacional == pai.codi_conta_operacional))
						{
							valores[contas.IndexOf(pai)] += registro.Valor;
						}
						else
						{
							contas.Add(pai);
							valores.Add(registro.Valor);
						}
					}
				}
				#endregion
				// Dictionary.Add throws on a duplicate key. The code checks above keep every key
				// unique.
				Dictionary<cash_conta_operacional, decimal> Consolidado = new Dictionary<cash_conta_operacional, decimal>();

				for (int i = 0; i < contas.Count; i++)
				{
					Consolidado.Add(contas[i], valores[i]);
				}

				//Imprimir ENTRADAS
				var v = Consolidado.FirstOrDefault(p => p.Key.nume_nivel_primeiro == 1 && p.Key.nume_nivel_segundo.EstaNuloOuZero());
				decimal somaEntradas = v.Key == null ? 0 : v.Value;
				linhasRelatorio.Add(new LinhaRelatorio($" |ENTRADAS|{somaEntradas.ToString("###,###,###,##0.00")}|@negrito@sublinhado@12|",""));

				// Ordering by nume_codigo_extendido prints each account in code order.
				foreach (var conta in Consolidado.Keys.Where(p => p.nume_nivel_segundo != null && p.nume_nivel_primeiro == 1).OrderBy(p => p.nume_codigo_extendido))
				{
					string textoLinha = conta.nome_conta_operacional;
					// Each condition adds ten spaces. Example: an account with a third level and a
					// nonzero fourth level is indented 20 spaces, and an account whose fourth
					// level is 0 is also printed bold.
					if (conta.nume_nivel_terceiro != null)
						textoLinha = "          " + textoLinha;
					if (conta.nume_nivel_quarto != 0)
						textoLinha = "          " + textoLinha;
					linhasRelatorio.Add(new LinhaRelatorio($"{conta.nume_codigo_extendido}|{textoLinha}|{Consolidado[conta].ToString("###,###,##0.00")}|{(conta.nume_nivel_quarto == 0 ? "@negrito" : "")}",""));

					// Detail lines are produced only for accounts with a nonzero fourth level.
					if (relatorioAnalitico && conta.nume_nivel_quarto != 0)
					{
						List<LanctosRateio> listaLanctosRateio = new List<LanctosRateio>();
						// Keeps entries whose matching allocations sum above zero. Sum ignores
						// null values, so an entry with only null amounts is skipped. Example:
						// allocations of 100.00 and 50.00 to this account give one line of 150.00.
						foreach (var registro in colecaoCaixaDiario.Where(p => p.cash_caixa_diario_rateio
															 .Where(q => q.cash_conta_operacional.codi_conta_operacional == conta.codi_conta_operacional
															 && ((q.codi_veiculo_maquina == codigoMaquina) &&
(codigoSafra == 0 || q.codi_safra == codigoSafra)))
															 .Sum(q => q.valo_rateio) > 0))
						{
							decimal? valor = registro.cash_caixa_diario_rateio
												 .Where(p => p.cash_conta_operacional.codi_conta_operacional == conta.codi_conta_operacional
												 && ((p.codi_veiculo_maquina == codigoMaquina) &&
(codigoSafra == 0 || p.codi_safra == codigoSafra)))
												 .Sum(p => p.valo_rateio);

							LanctosRateio novoLancto = new LanctosRateio
							{
								dataMovimento = registro.data_movimento.Value,
								historicoLancamento = $"{registro.data_movimento.Value.ToShortDateString()}|{registro.cash_caixa_diario_controle?.cash_banco_caixa.nume_codigo_reduzido}{registro.cash_caixa_diario_controle?.codi_caixa_diario_controle}" +
													  $" Lançto {registro.codi_caixa_diario} Doc. {registro.nume_documento}" +
													  $" {registro.hist_movimento}" +
													  $"|{valor.Value.ToString("###,###,##0.00")}|@8"
							};
							listaLanctosRateio.Add(novoLancto);
						}

						foreach (var registro in colecaoContaCorrente.Where(p => p.cash_conta_corrente_rateio
															 .Where(q => q.cash_conta_operacional.codi_conta_operacional == conta.codi_conta_operacional
															 && ((q.codi_veiculo_maquina == codigoMaquina) &&
(codigoSafra == 0 || q.codi_safra == codigoSafra)))
															 .Sum(q => q.valo_rateio) > 0))
						{
							decimal? valor = registro.cash_conta_corrente_rateio
												 .Where(p => p.cash_conta_operacional.codi_conta_operacional == conta.codi_conta_operacional
												 && ((p.codi_veiculo_maquina == codigoMaquina) &&
(codigoSafra == 0 || p.codi_safra == codigoSafra)))
												 .Sum(p => p.valo_rateio);
							// An entry without a bank/cash code raises an alert and gets no detail
							// line, but its allocations still count in the totals, which come from
							// colecaoRateio.
							var codigoBanco = registro.codi_banco_caixa ?? 0;

							if (codigoBanco == 0)
							{
								MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, atenção !!! O Conta Corrente nº " + registro.codi_conta_corrente + " de " + registro.data_movimento.Value.ToShortDateString() + " está sem a Conta Caixa/Banco.");
							}
							else
							{
								LanctosRateio novoLancto = new LanctosRateio
								{
									dataMovimento = registro.data_movimento.Value,
									historicoLancamento = $"{registro.data_movimento.Value.ToShortDateString()}|{(registro.cash_banco_caixa.tipo_banco_caixa == "B" ? " C/C " : " CX  ")}{registro.cash_banco_caixa.nume_codigo_reduzido} Lançto." + registro.codi_conta_corrente +
														  $" Doc. {registro.nume_documento}" +
														  $" {registro.hist_movimento}" +
														  $"|{valor.Value.ToString("###,###,##0.00")}|@8"
								};
								listaLanctosRateio.Add(novoLancto);
							}


						}
						// OrderBy is a stable sort, so on the same date the daily-cash lines,
						// added first, stay ahead of the current-account lines.
						foreach (var lanc in listaLanctosRateio.OrderBy(P => P.dataMovimento))
						{
							linhasRelatorio.Add(new LinhaRelatorio($"     {lanc.historicoLancamento}",""));
						}
						// Blank-row marker that closes each account's detail block.
						linhasRelatorio.Add(new LinhaRelatorio($"@emBranco", ""));

					}
				}

				// Blank-row marker that separates the ENTRADAS section from the SAÍDAS section.
				linhasRelatorio.Add(new LinhaRelatorio($"@emBranco", ""));
				//Imprimir SAIDAS

				var x = Consolidado.FirstOrDefault(p => p.Key.nume_nivel_primeiro == 2 && p.Key.nume_nivel_segundo.EstaNuloOuZero());
				// Same total lookup as for ENTRADAS, for first level 2, defaulting to 0 when the
				// account is absent.
				decimal somaSaidas = x.Key == null ? 0 : x.Value;
				linhasRelatorio.Add(new LinhaRelatorio($" |SAÍDAS|{somaSaidas.ToString("###,###,###,##0.00")}|@negrito@sublinhado@12|",""));

				// Same layout as the ENTRADAS loop, applied to first-level-2 accounts.
				foreach (var conta in Consolidado.Keys.Where(p => p.nume_nivel_segundo != null && p.nume_nivel_primeiro == 2).OrderBy(p => p.nume_codigo_extendido))
				{
					string textoLinha = conta.nome_conta_operacional;
					if (conta.nume_nivel_terceiro != null)
						textoLinha = "          " + textoLinha;
					if (conta.nume_nivel_quarto != 0)
						textoLinha = "          " + textoLinha;
					linhasRelatorio.Add(new LinhaRelatorio($"{conta.nume_codigo_extendido}|{textoLinha}|{Consolidado[conta].ToString("###,###,##0.00")}|{(conta.nume_nivel_quarto == 0 ? "@negrito" : "")}",""));

					if (relatorioAnalitico && conta.nume_nivel_quarto != 0)
					{
						List<LanctosRateio> listaLanctosRateio = new List<LanctosRateio>();
						foreach (var registro in colecaoCaixaDiario.Where(p => p.cash_caixa_diario_rateio
															 .Where(q => q.cash_conta_operacional.codi_conta_operacional == conta.codi_conta_operacional
															 && ((q.codi_veiculo_maquina == codigoMaquina) &&
(codigoSafra == 0 || q.codi_safra == codigoSafra)))
															 .Sum(q => q.valo_rateio) > 0))
						{
							decimal? valor = registro.cash_caixa_diario_rateio
												 .Where(p => p.cash_conta_operacional.codi_conta_operacional == conta.codi_conta_operacional
												 && ((p.codi_veiculo_maquina == codigoMaquina) &&
(codigoSafra == 0 || p.codi_safra == codigoSafra)))
												 .Sum(p => p.valo_rateio);

							// The history text is built step by step. Without a control record it
							// reads "date| Lançto ..." with no bank or control code.
							string linha;
							linha = registro.data_movimento.Value.ToShortDateString() + "|";
							if (registro.cash_caixa_diario_controle != null)
							{
								linha += registro.cash_caixa_diario_controle.cash_banco_caixa.nume_codigo_reduzido +
														  registro.cash_caixa_diario_controle.codi_caixa_diario_controle;

							}
							linha += $" Lançto {registro.codi_caixa_diario} Doc. {registro.nume_documento}" +
													  $" {registro.hist_movimento}" +
													  $"|{valor.Value.ToString("###,###,##0.00")}|@8";


							LanctosRateio novoLancto = new LanctosRateio
							{
								dataMovimento = registro.data_movimento.Value,
								historicoLancamento = linha
							};
							listaLanctosRateio.Add(novoLancto);
						}

						foreach (var registro in colecaoContaCorrente.Where(p => p.cash_conta_corrente_rateio
															 .Where(q => q.cash_conta_operacional.codi_conta_operacional == conta.codi_conta_operacional
															 && ((q.codi_veiculo_maquina == codigoMaquina) &&
(codigoSafra == 0 || q.codi_safra == codigoSafra)))
															 .Sum(q => q.valo_rateio) > 0))
						{
							decimal? valor = registro.cash_conta_corrente_rateio
												 .Where(p => p.cash_conta_operacional.codi_conta_operacional == conta.codi_conta_operacional
												 && ((p.codi_veiculo_maquina == codigoMaquina) &&
(codigoSafra == 0 || p.codi_safra == codigoSafra)))
												 .Sum(p => p.valo_rateio);
							// As in the ENTRADAS section, an entry without a bank/cash code only
							// raises the alert and stays out of the detail.
							var codigoBanco = registro.codi_banco_caixa ?? 0;

							if (codigoBanco == 0)
							{
								MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, atenção !!! O Conta Corrente nº " + registro.codi_conta_corrente + " de " + registro.data_movimento.Value.ToShortDateString() + " está sem a Conta Caixa/Banco.");
							}
							else
							{
								LanctosRateio novoLancto = new LanctosRateio
								{
									dataMovimento = registro.data_movimento.Value,
									historicoLancamento = $"{registro.data_movimento.Value.ToShortDateString()}|{(registro.cash_banco_caixa.tipo_banco_caixa == "B" ? " C/C " : " CX ")}{registro.cash_banco_caixa.nume_codigo_reduzido} Lançto." + registro.codi_conta_corrente +
														  $" Doc. {registro.nume_documento}" +
														  $" {registro.hist_movimento}" +
														  $"|{valor.Value.ToString("###,###,##0.00")}|@8"
								};
								listaLanctosRateio.Add(novoLancto);
							}


						}
						// Stable date order, as above.
						foreach (var lanc in listaLanctosRateio.OrderBy(P => P.dataMovimento))
						{
							linhasRelatorio.Add(new LinhaRelatorio($"     {lanc.historicoLancamento}",""));
						}
						linhasRelatorio.Add(new LinhaRelatorio($"@emBranco", ""));
					}
				}
				linhasRelatorio.Add(new LinhaRelatorio($"@emBranco", ""));
				linhasRelatorio.Add(new LinhaRelatorio($"@emBranco", ""));
				linhasRelatorio.Add(new LinhaRelatorio($"@emBranco", ""));

				// Each "|" is padded to 79 characters with '─', drawing a rule across the three
				// columns.
				linhasRelatorio.Add(new LinhaRelatorio($"{"|".PadRight(79, '─')}{"|".PadRight(79, '─')}{" |".PadRight(79, '─')}",""));
				// Example: entries of 15,000.00 and exits of 10,000.00 print 5,000.00. A negative
				// result prints with a minus sign.
				linhasRelatorio.Add(new LinhaRelatorio($" |                    RESULTADO DO VEÍCULO/MÁQUINA (R$):|{(somaEntradas - somaSaidas).ToString("###,###,###,##0.00")}|@negrito@12",""));

				// The crop block runs only when codigoSafra is positive. First throws if no crop
				// has that code.
				if (codigoSafra > 0)
				{
					var colecaoSafra = ContextoCash.farms_safra;
					var safra = colecaoSafra.First(p => p.codi_safra == codigoSafra);
					// A null or zero area or sack count is treated as 1, so the division cannot
					// fail and the per-unit figure equals the total. Example: expenses of
					// 10,000.00 over 50 ha give a cost of 200.00 per ha.
					var AreaPlantada = (safra.area_total_plantada ?? 0) == 0 ? 1 : safra.area_total_plantada.Value;
					var SacoColhidoEstado = (safra.saco_total_colhido ?? 0) == 0 ? 1 : safra.saco_total_colhido.Value;
					var SacoSemente = (safra.saco_total_semente_produzida ?? 0) == 0 ? 1 : safra.saco_total_semente_produzida.Value;
					var CustoHa = somaSaidas / AreaPlantada;
					// Example: a result of 5,000.00 over an area of 50 gives 100.00 per ha, and
					// over 250 harvested sacks gives 20.00 per sack.
					var LucroHa = (somaEntradas - somaSaidas) / AreaPlantada;
					var CustoSCEstado = somaSaidas / SacoColhidoEstado;
					var LucroSCEstado = (somaEntradas - somaSaidas) / SacoColhidoEstado;
					var CustoSCSemente = somaSaidas / SacoSemente;
					var LucroSCSemente = (somaEntradas - somaSaidas) / SacoSemente;

					// n0 and n2 follow the current culture's separators. The area shown is the
					// divisor, so it reads 1 when the real area is missing.
					linhasRelatorio.Add(new LinhaRelatorio($" |Area Plantada: {AreaPlantada.ToString("n0")} Ha.   Custo por Ha: {CustoHa.ToString("n2")} Lucro por Ha.{LucroHa.ToString("n2")}| |@negrito@12",""));
					linhasRelatorio.Add(new LinhaRelatorio($" |Sc Colhidos (60kg): {SacoColhidoEstado.ToString("n0")} Sc   Custo por Sc: {CustoSCEstado.ToString("n2")} Lucro por Sc{LucroSCEstado.ToString("n2")}| |@negrito@12",""));
					linhasRelatorio.Add(new LinhaRelatorio($" |Sc Semente (40kg): {SacoSemente.ToString("n0")} Sc   Custo por Sc: {CustoSCSemente.ToString("n2")} Lucro por Sc.{LucroSCSemente.ToString("n2")}| |@negrito@12",""));

				}
			}

			// The context is disposed on leaving the using block. The rows returned are plain
			// LinhaRelatorio objects built from strings.
			return linhasRelatorio;
		}
	}
}
