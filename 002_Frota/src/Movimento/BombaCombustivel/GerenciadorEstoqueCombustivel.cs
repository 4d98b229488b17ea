/*
 * Keeps a per-pump, per-date fuel stock ledger in frota_estoque_combustivel, holding litres and
 * money value, and derives the weighted average cost charged to fuel exits. AtualizaEstoque
 * applies one movement: it makes sure a row exists for the movement date, seeding it from the
 * latest earlier row, adjusts that row, then recomputes each later row by replaying that date's
 * entries and exits at a running average cost. ObterCustoMedio and ObterEstoque read the latest
 * qualifying row on or before a date. ReprocessaEstoque deletes the ledger and rebuilds it from
 * the movement tables, filling in missing exit costs and reporting progress through TarefaAtual.
 * The static methods change the context they are given but do not save it.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;

namespace Frota.Movimento.BombaCombustivel
{
    /// <summary>
    /// Instances only carry the progress text used by ReprocessaEstoque; the other ledger
    /// operations are static and take the context as a parameter.
    /// </summary>
    public class GerenciadorEstoqueCombustivel
    {
        private String tarefaAtual;

        public event EventHandler TarefaAtualModificada;

        public String TarefaAtual {
            get { return tarefaAtual; }
            // Every assignment raises TarefaAtualModificada, even when the text is unchanged.
            set { 
                tarefaAtual = value; 
                // Copying the handler to a local first means it cannot become null between the
                // null check and the call.
                var evt = TarefaAtualModificada;
                if (evt != null)
                    evt(this, EventArgs.Empty);
            }
        }

        public static FrotaEntidades Contexto;

        /// <summary>
        /// Trigger para entradas e saídas de combustível. Atualiza a tabela Estoque com base na movimentação de Combustível.
        /// </summary>
        public static bool AtualizaEstoque(FrotaEntidades Contexto, Int16 codigoBombaCombustivel, DateTime dataMovimento, Decimal quantidade, Decimal valorEntrada, String entradaSaida)
        {
            // Loads the pump's rows as tracked entities; the loop below changes them in place, and
            // those changes are persisted only when the caller saves the context.
            List<frota_estoque_combustivel> listaEstoque = Contexto.frota_estoque_combustivel.Where(p => p.codi_bomba_combustivel == codigoBombaCombustivel).ToList();

            // The match is on the full DateTime, so a movement at a different time of the same day
            // gets its own row.
            if (!Contexto.frota_estoque_combustivel.Any(p => p.codi_bomba_combustivel == codigoBombaCombustivel && p.data_estoque == dataMovimento))
            {
                var item = new frota_estoque_combustivel
                {
                    data_estoque = dataMovimento,
                    codi_bomba_combustivel = codigoBombaCombustivel
                };

                if (Contexto.frota_estoque_combustivel.Any(p => p.codi_bomba_combustivel == codigoBombaCombustivel && p.data_estoque < dataMovimento))
                {
                    // Ordering ascending and taking Last picks the latest earlier row. Example:
                    // rows on day 1 (100 L, 500) and day 2 (80 L, 400) with a movement on day 3
                    // seed the new row with 80 L and 400.
                    var ultimo = Contexto.frota_estoque_combustivel.Where(p => p.codi_bomba_combustivel == codigoBombaCombustivel
                    && p.data_estoque < dataMovimento).OrderBy(p => p.data_estoque).ToList().Last();

                    item.qtde_estoque = ultimo.qtde_estoque;
                    item.valo_estoque = ultimo.valo_estoque;
                }
                else
                {
                    // With no earlier row the ledger for this pump starts from zero.
                    item.qtde_estoque = 0;
                    item.valo_estoque = 0;
                }

                Contexto.frota_estoque_combustivel.AddObject(item);

                // listaEstoque was loaded before this row existed, so without this Add the loop
                // below would never reach the movement date.
                listaEstoque.Add(item);
            }

            // totalEntradaEstoque carries the running litres and totalSaidaEstoque the running
            // money value, from the movement date through each later row.
            var totalEntradaEstoque = 0.0m;
            var totalSaidaEstoque = 0.0m;

            // Rows before the movement date stay untouched. Ascending order is required because
            // each later row is rebuilt from the totals left by the row before it.
            foreach (var itemEstoque in listaEstoque.Where(p => p.data_estoque >= dataMovimento).OrderBy(p => p.data_estoque))
            {
                if (itemEstoque.data_estoque == dataMovimento)
                {
                    // Any value other than "ENTRADA" takes the exit path, and valorEntrada is then
                    // ignored.
                    if (entradaSaida == "ENTRADA")
                    {
                        itemEstoque.qtde_estoque = itemEstoque.qtde_estoque + quantidade;
                        itemEstoque.valo_estoque = itemEstoque.valo_estoque + valorEntrada;
                    }
                    else
                    {
                        // The exit is valued at the row's current average, or 0 when stock is not
                        // positive. quantidade is added as given, so an exit lowers stock when it
                        // arrives negative. Example: 100 L worth 500 and quantidade -20 give unit
                        // 5, 80 L, and 500 + round(-100, 2) = 400.
                        var atualValorUnitario = itemEstoque.qtde_estoque > 0 ? itemEstoque.valo_estoque / itemEstoque.qtde_estoque : 0;
                        itemEstoque.qtde_estoque = itemEstoque.qtde_estoque + quantidade;
                        itemEstoque.valo_estoque = itemEstoque.valo_estoque + Math.Round((quantidade * atualValorUnitario).Value, 2);
                    }
                    // The running totals restart from the updated movement-date row.
                    totalEntradaEstoque = (Decimal)itemEstoque.qtde_estoque;
                    totalSaidaEstoque = (Decimal)itemEstoque.valo_estoque;
                }
                else
                {
                    // Each later row is fully recomputed from the carried totals plus that date's
                    // own movements. Its stored values are overwritten.
                    if (itemEstoque.data_estoque > dataMovimento)
                    {
                        // Entries dated exactly at this row's DateTime are added to the totals
                        // before the average is taken, so they raise the cost used by that date's
                        // exits.
                        var listaEntradaCombustivel = Contexto.frota_entrada_combustivel.Where(p => p.data_entrada_combustivel == itemEstoque.data_estoque && p.codi_bomba_combustivel == codigoBombaCombustivel);

                        foreach (var entradaCombustivel in listaEntradaCombustivel)
                        {
                            totalEntradaEstoque = totalEntradaEstoque + (Decimal)entradaCombustivel.qtde_entrada_combustivel;
                            totalSaidaEstoque = totalSaidaEstoque + (Decimal)entradaCombustivel.valo_total_entrada;
                        }

                        // Example: carried 80 L / 400 plus an entry of 20 L / 120 gives 100 L /
                        // 520, an average of 5.2. With no litres the average is 0.
                        var custoMedio = totalEntradaEstoque > 0 ? totalSaidaEstoque / totalEntradaEstoque : 0;

                        // Each vehicle fuelling on this date has its stored cost rewritten at the
                        // unrounded average and is then taken out of the totals. Example: 10 L at
                        // 5.2 costs 52, leaving 90 L / 468.
                        var consultaItensAbastecimentos = Contexto.frota_abastecimento_veiculo_maquina.Where
                                                                       (p =>
                                                                                p.data_abastecimento == itemEstoque.data_estoque &&
                                                                                p.codi_bomba_combustivel == codigoBombaCombustivel
                                                                       );
                        foreach (var itemAbastecimento in consultaItensAbastecimentos)
                        {
                            itemAbastecimento.cust_unitario = custoMedio;
                            itemAbastecimento.cust_total = itemAbastecimento.qtde_litros * custoMedio;
                            totalEntradaEstoque = totalEntradaEstoque - (Decimal)itemAbastecimento.qtde_litros;
                            totalSaidaEstoque = totalSaidaEstoque - (Decimal)itemAbastecimento.cust_total;
                        }

                        // Other exits on this date are revalued and deducted the same way, after
                        // the fuellings, at the same average.
                        var consultaOutrasSaidas = Contexto.frota_outra_saida_combustivel.Where
                                                                        (p =>
                                                                                  p.data_outra_saida_combustivel == itemEstoque.data_estoque &&
                                                                                  p.codi_bomba_combustivel == codigoBombaCombustivel
                                                                        );
                        foreach (var itemOutrasSaidas in consultaOutrasSaidas)
                        {
                            itemOutrasSaidas.cust_unitario = custoMedio;
                            itemOutrasSaidas.cust_total = itemOutrasSaidas.qtde_litros * custoMedio;
                            totalEntradaEstoque = totalEntradaEstoque - (Decimal)itemOutrasSaidas.qtde_litros;
                            totalSaidaEstoque = totalSaidaEstoque - (Decimal)itemOutrasSaidas.cust_total;
                        }

                        // Sales are handled last. The average was fixed before any exit, so the
                        // order of the three exit groups does not change the unit cost.
                        var consultaVendaCombustivel = Contexto.frota_venda_combustivel.Where
                                                                     (p =>
                                                                                 p.data_venda_combustivel == itemEstoque.data_estoque &&
                                                                                 p.codi_bomba_combustivel == codigoBombaCombustivel
                                                                     );
                        foreach (var itemVendaCombustivel in consultaVendaCombustivel)
                        {
                            itemVendaCombustivel.cust_unitario = custoMedio;
                            itemVendaCombustivel.cust_total = itemVendaCombustivel.qtde_venda_combustivel * custoMedio;
                            totalEntradaEstoque = totalEntradaEstoque - (Decimal)itemVendaCombustivel.qtde_venda_combustivel;
                            totalSaidaEstoque = totalSaidaEstoque - (Decimal)itemVendaCombustivel.cust_total;
                        }

                        // The result becomes this row's stock and the starting point for the next
                        // later row.
                        itemEstoque.qtde_estoque = totalEntradaEstoque;
                        itemEstoque.valo_estoque = totalSaidaEstoque;
                    }
                }
            }

            // The result is always true; failures surface only as exceptions from the queries.
            return true;
        }

        /// <summary>
        /// Takes the latest row on or before the date whose value and litres are both positive, and
        /// returns value divided by litres rounded to 4 places. Example: 520 / 100 gives 5.2000.
        /// Returns 0 when no such row exists.
        /// </summary>
        public static Decimal ObterCustoMedio(FrotaEntidades Contexto, Int16 codigoBombaCombustivel, DateTime dataMovimento)
        {
            var custoMedio = 0.0m;

            var listaEstoque = (from p in Contexto.frota_estoque_combustivel
                                where p.data_estoque <= dataMovimento &&
                                      p.codi_bomba_combustivel == codigoBombaCombustivel &&
                                      p.valo_estoque > 0 && p.qtde_estoque > 0
                                orderby p.data_estoque
                                select p).ToList();

            if (listaEstoque.Count > 0)
            {
                var itemEstoque = listaEstoque.Last();
                custoMedio = (Decimal)(itemEstoque.valo_estoque / itemEstoque.qtde_estoque);
            }

            return Math.Round(custoMedio, 4);
        }

        /// <summary>
        /// Returns the litres of the latest row on or before the date whose quantity is non-zero,
        /// or 0 when there is none.
        /// </summary>
        public static Decimal ObterEstoque(FrotaEntidades Contexto, Int16 codigoBombaCombustivel, DateTime dataMovimento)
        {
            var estoque = 0.0m;

            var listaEstoque = (from p in Contexto.frota_estoque_combustivel
                                where p.data_estoque <= dataMovimento &&
                                      p.codi_bomba_combustivel == codigoBombaCombustivel &&
                                      p.qtde_estoque != 0
                                orderby p.data_estoque
                                select p).ToList();

            if (listaEstoque.Count > 0)
            {
                var itemEstoque = listaEstoque.Last();
                estoque = (Decimal)(itemEstoque.qtde_estoque);
            }

            return estoque;
        }

        /// <summary>
        /// Deletes every stock row for all pumps, then rebuilds the history pump by pump from
        /// entries, vehicle fuelling, other exits and sales. Any exception, including a partial
        /// failure after the delete, reaches the caller.
        /// </summary>
        public void ReprocessaEstoque()
        {
            // Uses its own context rather than a caller's, with a 480-second command timeout.
            using (FrotaEntidades Contexto = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                Contexto.CommandTimeout = 480;

                try
                {
                    // Every row is loaded and marked for deletion, and SaveChanges commits the
                    // delete before any rebuilding starts.
                    foreach (var item in Contexto.frota_estoque_combustivel.ToList())
                    {
                        Contexto.frota_estoque_combustivel.DeleteObject(item);
                    }
                    Contexto.SaveChanges();


                    // resetar o auto_increment
                    if (Contexto.frota_estoque_combustivel.Count() == 0)
                    {
                        try
                        {
                            // A separate MySQL connection built from settings and login values
                            // resets the table's auto-increment, so rebuilt rows are numbered from
                            // 1. Any failure here is swallowed and the rebuild continues.
                            MySqlConnection conn = new MySqlConnection("server=" + Settings.Default.enderecoBanco + ";database=" + Settings.Default.nomeBanco + "; uid=" + Login.UserBanco + "; password=" + Login.PasswordBanco + "; port=" + Login.PortaMySqlServer);
                            conn.Open();
                            var comm = new MySqlCommand("ALTER TABLE frota_estoque_combustivel AUTO_INCREMENT = 1;", conn);
                            comm.CommandType = System.Data.CommandType.Text;
                            // make the session transactionable
                            MySqlTransaction myTrans = conn.BeginTransaction();
                            comm.ExecuteNonQuery();
                            myTrans.Commit();
                            conn.Close();
                        }
                        catch (Exception)
                        {
                        }
                    }


                    /// faço um loop por cada bomba de combustível
                    foreach (var bomba in Contexto.frota_bomba_combustivel.AsNoTracking().ToList())
                    {
                        var tanque = bomba;

                        // Setting TarefaAtual raises the change event once per pump, before that
                        // pump's rows are rebuilt.
                        TarefaAtual = "Reprocessando Estoque de Combustível. Bomba  " + bomba.codi_bomba_combustivel + "-" + bomba.nome_bomba_combustivel;

                        int codigoBombaSelecionada = tanque.codi_bomba_combustivel;

                        /// Adiciona elementos na lista do estoque na ordem de data_movimento;
                        var lista = new List<FichaMovimentoEstoqueCombustivel.ItemEstoqueCombustivel>();
                        // Each exit's setter for its unit and total cost, used below when it has none.
                        var gravaCusto = new Dictionary<FichaMovimentoEstoqueCombustivel.ItemEstoqueCombustivel, Action<Decimal, Decimal>>();

                        /// adiciona ENTRADAS
                        foreach (frota_entrada_combustivel entradaCombustivel in Contexto.frota_entrada_combustivel.Where(p => p.codi_bomba_combustivel == codigoBombaSelecionada).AsNoTracking().ToList())
                        {
                            // Entries are read with AsNoTracking because their values are only
                            // read. The exit tables below are read tracked so that costs written
                            // to them can be saved.
                            var item = new FichaMovimentoEstoqueCombustivel.ItemEstoqueCombustivel();
                            item.codigoBombaCombustivel = (Int16)entradaCombustivel.codi_bomba_combustivel;
                            item.dataLancamento = (DateTime)entradaCombustivel.data_entrada_combustivel;
                            item.tipoLancamento = "E";
                            item.qtdeLitros = (Decimal)entradaCombustivel.qtde_entrada_combustivel;
                            item.precoUnitario = (Decimal)entradaCombustivel.prec_unitario;
                            item.valorTotal = (Decimal)entradaCombustivel.valo_total_entrada;

                            lista.Add(item);
                        }

                        /// adiciona SAIDAS - ABASTECIMENTO
                        foreach (frota_abastecimento_veiculo_maquina saidaAbastecimento in Contexto.frota_abastecimento_veiculo_maquina.Where(p => p.codi_bomba_combustivel == codigoBombaSelecionada).ToList())
                        {
                            var item = new FichaMovimentoEstoqueCombustivel.ItemEstoqueCombustivel();
                            item.codigoBombaCombustivel = (Int16)saidaAbastecimento.codi_bomba_combustivel;
                            item.dataLancamento = (DateTime)saidaAbastecimento.data_abastecimento;
                            item.tipoLancamento = "S";
                            item.qtdeLitros = (Decimal)saidaAbastecimento.qtde_litros;
                            item.precoUnitario = (Decimal)saidaAbastecimento.cust_unitario;
                            item.valorTotal = (Decimal)saidaAbastecimento.cust_total;
                            // The closure captures the tracked fuelling entity, so calling it
                            // later writes the cost onto that entity. The cost is persisted by the
                            // next SaveChanges.
                            gravaCusto[item] = (c, t) => { saidaAbastecimento.cust_unitario = c; saidaAbastecimento.cust_total = t; };

                            lista.Add(item);
                        }

                        /// adiciona SAIDAS - SUCATA
                        foreach (frota_outra_saida_combustivel saidaSucata in Contexto.frota_outra_saida_combustivel.Where(p => p.codi_bomba_combustivel == codigoBombaSelecionada).ToList())
                        {
                            var item = new FichaMovimentoEstoqueCombustivel.ItemEstoqueCombustivel();
                            item.codigoBombaCombustivel = (Int16)saidaSucata.codi_bomba_combustivel;
                            item.dataLancamento = (DateTime)saidaSucata.data_outra_saida_combustivel;
                            item.tipoLancamento = "S";
                            item.qtdeLitros = (Decimal)saidaSucata.qtde_litros;
                            item.precoUnitario = (Decimal)saidaSucata.cust_unitario;
                            item.valorTotal = (Decimal)saidaSucata.cust_total;
                            // Same capture as for fuellings, for the other-exit entity.
                            gravaCusto[item] = (c, t) => { saidaSucata.cust_unitario = c; saidaSucata.cust_total = t; };

                            lista.Add(item);
                        }


                        /// adiciona SAIDAS - VENDAS
                        var salvarContexto = false;
                        foreach (frota_venda_combustivel saidaCombustivel in Contexto.frota_venda_combustivel.Where(p => p.codi_bomba_combustivel == codigoBombaSelecionada).ToList())
                        {
                            var item = new FichaMovimentoEstoqueCombustivel.ItemEstoqueCombustivel();
                            item.codigoBombaCombustivel = (Int16)saidaCombustivel.codi_bomba_combustivel;
                            item.dataLancamento = (DateTime)saidaCombustivel.data_venda_combustivel;
                            item.tipoLancamento = "S";
                            item.qtdeLitros = (Decimal)saidaCombustivel.qtde_venda_combustivel;

                            if (saidaCombustivel.cust_unitario == null)
                            {
                                // A sale without a unit cost gets the ledger's average at its
                                // date. The total is litres times that cost rounded to 3 places,
                                // then rounded to 2. Example: 12.5 L at 5.2 gives 65.00.
                                saidaCombustivel.cust_unitario = ObterCustoMedio(Contexto, (Int16)item.codigoBombaCombustivel, item.dataLancamento);
                                saidaCombustivel.cust_total = Math.Round((Decimal)(saidaCombustivel.qtde_venda_combustivel * Math.Round((Decimal)saidaCombustivel.cust_unitario, 3)), 2);
                                salvarContexto = true;
                            }


                            // A missing cost becomes 0 here, which the step after the ledger save
                            // treats as an exit still needing a cost.
                            item.precoUnitario = (Decimal)(saidaCombustivel.cust_unitario != null ? saidaCombustivel.cust_unitario : 0);
                            item.valorTotal = (Decimal)(saidaCombustivel.cust_total != null ? saidaCombustivel.cust_total : 0);
                            // The setter lets a sale whose cost is still 0 receive the rebuilt
                            // average later.
                            gravaCusto[item] = (c, t) => { saidaCombustivel.cust_unitario = c; saidaCombustivel.cust_total = t; };

                            lista.Add(item);
                        }
                        // Sales are read tracked, like the other exits, so the costs filled in
                        // above can be saved here.
                        if (salvarContexto)
                        {
                            Contexto.SaveChanges();
                        }

                        // Running litres, average cost and stock value for this pump, carried from
                        // one movement to the next.
                        var estoqueLitros = 0.0m;
                        var custoMedio = 0.0m;
                        var custoTotal = 0.0m;

                        /// Faço um loop por cada lançamento, em ordem de data, e atualizo o estoque de combustível
                        foreach (var lancamento in lista.OrderBy(p => p.dataLancamento).ThenBy(q => q.tipoLancamento))
                        {
                            var item = lancamento;

                            var qtde = item.qtdeLitros;

                            if (item.tipoLancamento == "E")
                            {
                                // An entry adds its litres and value. The average is recomputed to
                                // 3 places only while stock is positive. Example: 0 L plus 100 L
                                // worth 500 gives an average of 5.000.
                                item.estoqueLitros = estoqueLitros + qtde;
                                custoTotal = custoTotal + item.valorTotal;

                                if (item.estoqueLitros > 0)
                                    custoMedio = Math.Round(custoTotal / item.estoqueLitros, 3);
                            }

                            if (item.tipoLancamento == "S")
                            {
                                // An exit lowers litres but keeps the average, and its value comes
                                // off only while stock stays positive. Example: 100 L at 5.000
                                // less 20 L leaves 80 L and 400.
                                item.estoqueLitros = estoqueLitros - qtde;

                                if (item.estoqueLitros > 0)
                                    custoTotal = custoTotal - Math.Round(item.qtdeLitros * custoMedio, 2);
                            }

                            // A negative value, or stock at or below zero, resets the value to 0.
                            // An entry after a stock-out therefore starts from that entry's value
                            // alone.
                            custoTotal = custoTotal < 0 || item.estoqueLitros <= 0 ? 0 : custoTotal;

                            estoqueLitros = item.estoqueLitros;

                            item.custoMedio = custoMedio;
                            // The stored value is average times litres rounded to 2, not
                            // custoTotal. Example: 5.000 × 80 gives 400.00.
                            item.custoEstoque = item.estoqueLitros > 0 ? Math.Round(item.custoMedio * item.estoqueLitros, 2) : 0;


                            /// cria ou atualiza o estoque.
                            var estoque = Contexto.frota_estoque_combustivel.FirstOrDefault(p => p.codi_bomba_combustivel == codigoBombaSelecionada && p.data_estoque == item.dataLancamento);

                            if (estoque == null)
                            {
                                estoque = new frota_estoque_combustivel();
                                estoque.codi_bomba_combustivel = (Int16)codigoBombaSelecionada;
                                estoque.data_estoque = item.dataLancamento;
                                estoque.qtde_estoque = item.estoqueLitros;
                                estoque.valo_estoque = item.custoEstoque;
                                Contexto.frota_estoque_combustivel.AddObject(estoque);
                            }
                            else
                            {
                                estoque.codi_bomba_combustivel = (Int16)codigoBombaSelecionada;
                                estoque.data_estoque = item.dataLancamento;
                                estoque.qtde_estoque = item.estoqueLitros;
                                estoque.valo_estoque = item.custoEstoque;
                            }

                            // Saving after each movement lets the lookup for a later movement with
                            // the same DateTime find this row instead of adding a second one.
                            Contexto.SaveChanges();

                            /// apenas para os lançamentos de saída, como o preço unitário é em branco, atualizo
                            if (item.tipoLancamento == "S" && item.precoUnitario == 0)
                            {
                                item.precoUnitario = custoMedio;
                                item.valorTotal = Math.Round(custoMedio * item.qtdeLitros, 2);
                                gravaCusto[item](item.precoUnitario, item.valorTotal);
                            }
                        }
                        // Persists the costs written for the pump's last movement, which no later
                        // loop save would cover.
                        Contexto.SaveChanges();

                    }
                }
                catch (Exception)
                {
                    // Rethrowing keeps the original stack trace, and the using block still
                    // disposes the context.
                    throw;
                }
            }
        }
    }
}
