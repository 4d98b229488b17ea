/*
 * Builds the rows of a cash-flow report for a date range and an optional safra. Rateio rows from
 * current-account and cash-daybook movements are loaded, capped at their movement value and summed
 * per operational account. Each total is then also added to the accounts that ObterPai returns for
 * levels 3 to 1, so group accounts carry the sums beneath them. Level-one groups 1 and 2 are
 * printed as ENTRADAS and SAÍDAS with their sub-accounts, followed by the balance and, when a
 * safra is given, cost and profit per hectare and per sack. Each row is a pipe-separated string
 * with @ style markers, and TextoFiltro is set to the date range as a side effect.
 */
#region Includes
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Objects;
using System.Collections.Generic;
using Titanium;
using Titanium.Utilitarios;
using System.ComponentModel;
#endregion

namespace Cash.Movimento.RelatoriosGerenciais
{
	public partial class RelatorioWindowAsync : System.Windows.Window, INotifyPropertyChanged
	{
		#region ColecaoDFCGeral ***************************************************************************

		/// <summary>
		/// Everything runs inside one CashEntidades context, and the list is fully built before
		/// that context is disposed. A codigoSafra of 0 selects every safra.
		/// </summary>
		private IEnumerable<LinhaRelatorio> ColecaoDFCGeral(DateTime diaInicial, DateTime diaFinal, short codigoSafra)
		{
			var linhasRelatorio = new List<LinhaRelatorio>();
			var rateiosMovimentos = new List<cash_conta_corrente_rateio>();

			using (var contexto = new CashEntidades(Login.ConexaoStringCash))
			{
				// ObjectContext.CommandTimeout is in seconds, so 8 * 60 gives 480 seconds for
				// these queries.
				contexto.CommandTimeout = 8 * 60;
				// Keeps only movements whose estornado and estorno codes are both 0, with
				// data_movimento inside the range, both ends inclusive.
				var rateioMovimentos = (from p in contexto.cash_conta_corrente_rateio
										where
										   (p.cash_conta_corrente != null) &&
											(p.cash_conta_corrente.codi_conta_corrente_estornado == 0) &&
											(p.cash_conta_corrente.codi_conta_corrente_estorno == 0) &&
											((codigoSafra == 0) || (codigoSafra == p.codi_safra)) &&
											(p.cash_conta_corrente.data_movimento >= diaInicial) &&
											(p.cash_conta_corrente.data_movimento <= diaFinal)
									   select p).ToList();

				// Applies the same filter to cash-daybook rateios, so both sources cover the same
				// period and safra.
				var rateioCaixaMovimentos = (from p in contexto.cash_caixa_diario_rateio
											 where
												(p.cash_caixa_diario != null) &&
												(p.cash_caixa_diario.codi_caixa_diario_estornado == 0) &&
												(p.cash_caixa_diario.codi_caixa_diario_estorno == 0) &&
												((codigoSafra == 0) || (codigoSafra == p.codi_safra)) &&
												(p.cash_caixa_diario.data_movimento >= diaInicial) &&
												(p.cash_caixa_diario.data_movimento <= diaFinal)
											 select p).ToList();

				//Ajusta rateios de modo que totalize o valor do movimento
				foreach (var rateioMovimento in rateioMovimentos)
				{
					// Each row is copied into a new object that holds only the account and the
					// value. This lets both sources share one list of a single type.
					var rateio = new cash_conta_corrente_rateio();
					rateio.cash_conta_operacional = rateioMovimento.cash_conta_operacional;

					// A rateio larger than its movement is capped at the movement value in memory
					// only; the report saves nothing.
					if (rateioMovimento.valo_rateio > rateioMovimento.cash_conta_corrente.valo_movimento)
					{
						rateioMovimento.valo_rateio = rateioMovimento.cash_conta_corrente.valo_movimento;
					}

					rateio.valo_rateio = rateioMovimento.valo_rateio;
					rateiosMovimentos.Add(rateio);
				}
				foreach (var rateioMovimento in rateioCaixaMovimentos)
				{
					var rateio = new cash_conta_corrente_rateio
					{
						cash_conta_operacional = rateioMovimento.cash_conta_operacional
					};

					if (rateioMovimento.valo_rateio > rateioMovimento.cash_caixa_diario.valo_movimento)
					{
						rateioMovimento.valo_rateio = rateioMovimento.cash_caixa_diario.valo_movimento;
					}

					rateio.valo_rateio = rateioMovimento.valo_rateio;
					rateiosMovimentos.Add(rateio);
				}


				// Grouping is by entity instance, which works because contexto returns one
				// instance per key. Two rateios of 30 and 70 on one account give Valor 100.
				var rateiosExistentes = (from p in rateiosMovimentos
										 group p by p.cash_conta_operacional
											into y
											 select new
											 {
												 Conta = y.Key,
												 Valor = (from n in y select n.valo_rateio.Value).Sum()
											 });

				//---- SEPARA HIERARQUIA
				var ghSeparaContaOperacional = new Titanium.Cadastro.ContaOperacional.GerenciadorContaOperacional();
				var contasEuniquidade = new List<cash_conta_operacional>();
				var listaValores = new List<decimal>();
				// StoreWins reloads the shared Titanium context's operational accounts from the
				// database, so the names and levels read below are current.
				Login.ContextoTitanium.Refresh(RefreshMode.StoreWins, Login.ContextoTitanium.cash_conta_operacional);

				foreach (var registro in rateiosExistentes)
				{
					// An account already in the list, for instance one added earlier as a parent,
					// is skipped here together with its total.
					if (registro.Conta == null) continue;
					if (contasEuniquidade.Any(p => p.codi_conta_operacional == registro.Conta.codi_conta_operacional))
						continue;

					// First throws if the code is missing from the Titanium context.
					var contaOperacional =
						(from p in Login.ContextoTitanium.cash_conta_operacional
						 where p.codi_conta_operacional == registro.Conta.codi_conta_operacional
						 select p).First();

					// contasEuniquidade and listaValores stay index-aligned; every Add to one is
					// paired with an Add to the other.
					contasEuniquidade.Add(registro.Conta);
					listaValores.Add(registro.Valor);
					Titanium.cash_conta_operacional contaPai;

					// The same total is added once per level. Two accounts of 100 and 50 that
					// share all three ancestors leave each ancestor at 150.
					for (short nivel = 3; nivel > 0; nivel--)
					{
						contaPai = ghSeparaContaOperacional.ObterPai(contaOperacional, nivel);

						// The ancestor is re-read from contexto so it is the same instance as the
						// other keys. Its name and fourth level are copied from the Titanium copy
						// in memory only; this method never calls SaveChanges.
						cash_conta_operacional pai = (from p in contexto.cash_conta_operacional
													  where p.codi_conta_operacional == contaPai.codi_conta_operacional
													  select p).First();
						pai.nome_conta_operacional = contaPai.nome_conta_operacional;
						pai.nume_nivel_quarto = contaPai.nume_nivel_quarto;

						if (contasEuniquidade.Any(p => p.codi_conta_operacional == pai.codi_conta_operacional))
						{
							// IndexOf compares instances, so it finds the slot that Any matched
							// because contexto hands back the same object for the same key.
							listaValores[contasEuniquidade.IndexOf(pai)] += registro.Valor;
						}
						else
						{
							contasEuniquidade.Add(pai);
							listaValores.Add(registro.Valor);
						}
					}
				}
				// Cria dicionario
				var dicionario = new Dictionary<cash_conta_operacional, decimal>();
				// Account codes are unique in the list, so Dictionary.Add meets no duplicate key.
				for (var cont = 0; cont < contasEuniquidade.Count; cont++)
				{
					dicionario.Add(contasEuniquidade[cont], listaValores[cont]);
				}

				// =====  EXIBE DADOS ============================================================
				// <!> ... EXIBE ENTRADAS
				var valorEntradas = dicionario.FirstOrDefault(p =>
						 (p.Key.nume_nivel_primeiro == 1) && (p.Key.nume_nivel_segundo.EstaNuloOuZero())).Key != null
						 ? dicionario.FirstOrDefault(p =>
											 (p.Key.nume_nivel_primeiro == 1) &&
											 (p.Key.nume_nivel_segundo.EstaNuloOuZero())).Value : 0;

				// When no group-1 account passes EstaNuloOuZero, FirstOrDefault yields a pair with
				// a null Key and valorEntradas is 0. Row fields are code, label, value and style
				// markers, separated by pipes.
				linhasRelatorio.Add(new LinhaRelatorio(" |ENTRADAS|" + string.Format("{0:###,###,###,##0.00}", valorEntradas) + "|@negrito@sublinhado@12|", ""));
				// Lists every group-1 account whose second level is not null, in
				// nume_codigo_extendido order.
				foreach (var coluna in (from p in dicionario.Keys
										where
											(p.nume_nivel_segundo != null) &&
											(p.nume_nivel_primeiro == 1)
										orderby p.nume_codigo_extendido
										select p))
				{
					var conta = coluna;
					var nomeConta = conta.nome_conta_operacional;
					// Ten spaces are added for a non-null third level and ten more for a non-zero
					// fourth level. An account with both gets 20 spaces and no bold, because only
					// fourth level 0 gets @negrito.
					if (conta.nume_nivel_terceiro != null) nomeConta = "          " + nomeConta;
					if (conta.nume_nivel_quarto != 0) nomeConta = "          " + nomeConta;
					linhasRelatorio.Add(new LinhaRelatorio(conta.nume_codigo_extendido + "|" + nomeConta + "|" + string.Format("{0:###,###,##0.00}", dicionario[conta]) + "|" +
															(conta.nume_nivel_quarto == 0 ? "@negrito" : ""), ""));
				}

				// "@emBranco" marks an empty spacer row.
				linhasRelatorio.Add(new LinhaRelatorio("@emBranco", ""));

				// Same lookup as valorEntradas, but for group 2; it falls back to 0 when no such
				// account exists.
				var valorSaidas = dicionario.FirstOrDefault(p => (p.Key.nume_nivel_primeiro == 2) && (p.Key.nume_nivel_segundo.EstaNuloOuZero())).Key != null
					? dicionario.FirstOrDefault(p => (p.Key.nume_nivel_primeiro == 2) && (p.Key.nume_nivel_segundo.EstaNuloOuZero())).Value
					: 0;

				linhasRelatorio.Add(new LinhaRelatorio(" |SAÍDAS|" + string.Format("{0:###,###,###,##0.00}", valorSaidas) + "|@negrito@sublinhado@12|", ""));

				// <!> ... EXIBE SAIDAS
				foreach (var coluna in (from p in dicionario.Keys
										where
											(p.nume_nivel_segundo != null) &&
											(p.nume_nivel_primeiro == 2)
										orderby p.nume_codigo_extendido
										select p))
				{
					// Mirrors the ENTRADAS loop for group 2, with the same indentation and bold
					// rules.
					var conta = coluna;
					var nomeConta = conta.nome_conta_operacional;
					if (conta.nume_nivel_terceiro != null) nomeConta = "          " + nomeConta;
					if (conta.nume_nivel_quarto != 0) nomeConta = "          " + nomeConta;
					linhasRelatorio.Add(new LinhaRelatorio(conta.nume_codigo_extendido + "|" + nomeConta + "|" + string.Format("{0:###,###,##0.00}", dicionario[conta]) + "|" +
															(conta.nume_nivel_quarto == 0 ? "@negrito" : ""), ""));
				}

				linhasRelatorio.Add(new LinhaRelatorio("@emBranco", ""));
				linhasRelatorio.Add(new LinhaRelatorio("@emBranco", ""));
				linhasRelatorio.Add(new LinhaRelatorio("@emBranco", ""));

				// For example, entries of 80,000.00 and exits of 50,000.00 print a balance of
				// 30,000.00.
				linhasRelatorio.Add(new LinhaRelatorio(" |         SALDO DOS MOVIMENTOS (R$):|" + string.Format("{0:###,###,###,##0.00}", (valorEntradas - valorSaidas)) +
														"|@negrito@12", ""));
				// Shows a single dd/MM/yyyy date when both ends are equal, otherwise "DE start ATÉ
				// end".
				TextoFiltro = "DATA: ";
				TextoFiltro += diaFinal == diaInicial
					? diaInicial.ToString("dd/MM/yyyy")
					: "DE " + diaInicial.ToString("dd/MM/yyyy") + " ATÉ " + diaFinal.ToString("dd/MM/yyyy");

				if (codigoSafra > 0) // Exibe custos por área plantada, sc colhido, sc semente caso tenha informado safra
				{
#pragma warning disable 472
					// First throws if codigoSafra has no farms_safra row.
					var safraSelecionada = (from p in contexto.farms_safra
											where p.codi_safra == codigoSafra
											select p).First();
#pragma warning restore 472
					// Each missing divisor defaults to 1, so the per-unit value is then just the
					// total. A stored zero gives a per-unit value of 0.
					var areaPlantada = safraSelecionada.area_total_plantada.HasValue
						? safraSelecionada.area_total_plantada.Value
						: 1;
					var scColhidos = safraSelecionada.saco_total_colhido.HasValue
						? safraSelecionada.saco_total_colhido.Value
						: 1;
					var scSemente = safraSelecionada.saco_total_semente_produzida.HasValue
						? safraSelecionada.saco_total_semente_produzida.Value
						: 1;
					// For example, exits of 50,000 and entries of 80,000 over 100 Ha give a cost
					// of 500 and a profit of 300 per Ha. The != 0 guards return 0 instead of
					// dividing by zero.
					var custoPorArea = areaPlantada != 0 ? valorSaidas / areaPlantada : 0;
					var lucroPorArea = areaPlantada != 0 ? (valorEntradas - valorSaidas) / areaPlantada : 0;

					var custoPorScColhido = scColhidos != 0 ? valorSaidas / scColhidos : 0;
					var lucroPorScColhido = scColhidos != 0 ? (valorEntradas - valorSaidas) / scColhidos : 0;

					var custoPorScSemente = scSemente != 0 ? valorSaidas / scSemente : 0;
					var lucroPorScSemente = scSemente != 0 ? (valorEntradas - valorSaidas) / scSemente : 0;


					// n0 and n2 format with the current culture's separators, with 0 and 2
					// decimals.
					linhasRelatorio.Add(new LinhaRelatorio(" |Area Plantada: " + string.Format("{0:n0}", areaPlantada) + " Ha.   Custo por Ha: " + string.Format("{0:n2}", custoPorArea) + " Lucro por Ha." + string.Format("{0:n2}", lucroPorArea) + "| |@negrito@12", ""));
					linhasRelatorio.Add(new LinhaRelatorio(" |Sc Colhidos (60kg): " + string.Format("{0:n0}", scColhidos) + " Sc   Custo por Sc: " + string.Format("{0:n2}", custoPorScColhido) + " Lucro por Sc" + string.Format("{0:n2}", lucroPorScColhido) + "| |@negrito@12", ""));
					linhasRelatorio.Add(new LinhaRelatorio(" |Sc Semente (40kg): " + string.Format("{0:n0}", scSemente) + " Sc   Custo por Sc: " + string.Format("{0:n2}", custoPorScSemente) + " Lucro por Sc." + string.Format("{0:n2}", lucroPorScSemente) + "| |@negrito@12", ""));

				}
			}
			// The list is already materialized, so it stays usable after contexto is disposed.
			return linhasRelatorio;
		}
		#endregion ColecaoDFCGeral ***************************************************************************
	}
}
