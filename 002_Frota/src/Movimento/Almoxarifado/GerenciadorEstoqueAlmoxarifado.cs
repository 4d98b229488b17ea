/*
 * Keeps per-warehouse, per-date balance rows (quantity and total value) for replacement parts,
 * valued at a weighted average cost. AtualizaEstoque applies one movement to the row for its date
 * and then rolls it forward through every later row, leaving the save to the caller's context.
 * ObterCustoMedio and ObterEstoque read the balance in effect on a given date. ReprocessaEstoque
 * rebuilds the rows from scratch: it deletes a part's rows, gathers entries, sales, other
 * outflows, maintenance uses and adjustments into memory, replays them per warehouse in date order
 * and writes one row per date. Progress is reported through TarefaAtual, whose setter raises
 * TarefaAtualModificada, and a failure of the rebuild is kept in ErroOcorrido.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Titanium;

namespace Frota.Movimento.Almoxarifado
{
    /// <summary>
    /// Combines static balance helpers that work on a caller-supplied context with instance state
    /// (progress text and last error) used only by the rebuild.
    /// </summary>
    public class GerenciadorEstoqueAlmoxarifado
    {
        /// <summary>
        /// Set only by the catch in ReprocessaEstoque and never cleared here, so after a later
        /// successful rebuild it can still hold an earlier failure.
        /// </summary>
        public Exception ErroOcorrido;
        private string tarefaAtual;

        /// <summary>
        /// Every assignment raises TarefaAtualModificada, even when the text is unchanged, so
        /// listeners can refresh a progress display on each step.
        /// </summary>
        public string TarefaAtual {
            get { return tarefaAtual;}
            set { 
				tarefaAtual = value; 
				if( TarefaAtualModificada != null )
					TarefaAtualModificada( this, EventArgs.Empty );
			}
        }
        public event EventHandler TarefaAtualModificada;
        /// <summary>
        /// Applies a signed quantity to the balance of one part in one warehouse from dataMovimento
        /// onward. It edits tracked entities and may add one, but never saves them, so the caller
        /// must call SaveChanges on the same context. The quantity is added as given to both
        /// quantity and value, so an outflow lowers them only when it is passed as a negative
        /// number. The method always returns true, and failures surface as exceptions.
        /// </summary>
        public static bool AtualizaEstoque(FrotaEntidades Contexto,short codigoAlmoxarifado, int codigoPecaReposicao,DateTime dataMovimento,decimal quantidade, decimal valorEntrada,string entradaSaida)
        {
            // The rows are loaded into memory in date order, and the roll-forward below relies on
            // that order.
            var estoque =
                    Contexto.frota_estoque_peca_reposicao.Where(
                        p =>
                        p.codi_peca_reposicao == codigoPecaReposicao && p.codi_almoxarifado == codigoAlmoxarifado).OrderBy(
                            p => p.data_estoque).ToList();

            // Running unit cost carried from the movement date to later rows; it stays 0 when no
            // earlier positive balance exists.
            decimal custoMedioMovimentado = 0;
            // All is true on an empty list, so a part with no rows at all also gets a new row for
            // the movement date.
            if (estoque.All(p => p.data_estoque != dataMovimento))
            {
                //Não tem estoque para esse dia
                //Inserindo o Dia do Movimento
                var novoRegistroEstoque = new frota_estoque_peca_reposicao();
                novoRegistroEstoque.codi_almoxarifado = codigoAlmoxarifado;
                novoRegistroEstoque.data_estoque = dataMovimento;
                novoRegistroEstoque.codi_peca_reposicao = codigoPecaReposicao;
                novoRegistroEstoque.qtde_estoque = 0;
                novoRegistroEstoque.valo_estoque = 0;

                #region Calculando Custo Médio
                // The new row opens with the closing balance of the latest earlier date. For
                // example, a previous row of quantity 10 and value 50 gives a starting quantity of
                // 10, a value of 50 and a cost of 5.
                if (estoque.Any(p=>p.data_estoque < dataMovimento))
                {
                    var estoqueAnterior = estoque.Where(p => p.data_estoque < dataMovimento).OrderBy(p => p.data_estoque).Last();
                    novoRegistroEstoque.qtde_estoque = estoqueAnterior.qtde_estoque;
                    novoRegistroEstoque.valo_estoque = estoqueAnterior.valo_estoque;

                    // A unit cost is only taken from a balance where both quantity and value are
                    // positive, which avoids a division by zero.
                    if (estoqueAnterior.valo_estoque > 0 && estoqueAnterior.qtde_estoque > 0)
                        custoMedioMovimentado = (decimal) (estoqueAnterior.valo_estoque/estoqueAnterior.qtde_estoque);
                }
                #endregion

                //Incluindo e ordenando novamente a coleção
                estoque.Add(novoRegistroEstoque);
                // Registering the row with the context makes it an insert at the caller's next
                // save. It is also added to the local list so that the loop below updates it.
                Contexto.frota_estoque_peca_reposicao.AddObject(novoRegistroEstoque);
                // Re-sorting puts the new row in its date position, so later rows are processed
                // after it.
                estoque = new List<frota_estoque_peca_reposicao>(estoque.OrderBy(p => p.data_estoque));
            }

            //Aplicando o Movimento
            decimal qtdEstoqueAtual = 0;
            // Rows dated before the movement are left untouched. Rows with a null date fail the
            // comparison and are skipped.
            foreach (
                var item in
                    estoque.Where(
                        p => p.data_estoque >= dataMovimento))
            {
                DateTime date = dataMovimento;
                if (item.data_estoque != null && date == (DateTime) item.data_estoque)
                {
                    // The movement's own date receives the quantity directly. Its value changes by
                    // the entry amount or by the quantity at the average cost.
                    item.qtde_estoque += quantidade;

                    // Only the exact text "ENTRADA" counts as an inflow; any other value is
                    // handled as an outflow.
                    if (entradaSaida == "ENTRADA")
                    {
                        item.valo_estoque += valorEntrada;
                        // After an entry the cost is recomputed from that day's new totals. For
                        // example, 10 units worth 50 plus 5 units at 40 gives 90 / 15 = 6, and
                        // that cost is then carried to later rows.
                        if (item.valo_estoque > 0 && item.qtde_estoque > 0)
                            custoMedioMovimentado = (decimal) (item.valo_estoque/item.qtde_estoque);
                    }
                    else //No caso de SAÍDA Calcula-se o custo médio
                    {
                        //Caso não encontre valor do custo médio, procura o mais próximo anterior
                        if (custoMedioMovimentado == 0 && estoque.Any(p =>p.qtde_estoque > 0 && p.valo_estoque > 0 &&
                                                                          p.data_estoque <= dataMovimento))
                        {
                            // Picks the latest positive balance on or before the movement date to
                            // supply a cost when none was carried in.
                            var custoMedioMaisProximo = estoque.Where(p =>p.qtde_estoque > 0 &&p.valo_estoque > 0 &&
                                                                          p.data_estoque <= dataMovimento).OrderBy(
                                                                              p => p.data_estoque).Last();
                            // If that row is the movement's own row, its quantity already includes
                            // this movement, so subtracting it restores the prior quantity. For
                            // example, 8 after an outflow of -2 gives 8 - (-2) = 10, and a value
                            // of 50 gives a cost of 5.
                            var valorMovimento = custoMedioMaisProximo.data_estoque == dataMovimento ? quantidade : 0;
                            var estoqueDepois = custoMedioMaisProximo.qtde_estoque - valorMovimento;
                            if (estoqueDepois > 0)
                                custoMedioMovimentado = (decimal) (custoMedioMaisProximo.valo_estoque/estoqueDepois);
                        }
                        // The value is only adjusted while the row still holds a positive
                        // quantity. With the example above, 50 + round(-2 × 5, 2) = 40.
                        if (item.qtde_estoque > 0)
                            item.valo_estoque += Math.Round(quantidade*custoMedioMovimentado, 2);

                    }
                    // A null quantity turns into 0 here, and that 0 is written back to the row at
                    // the end of the iteration.
                    qtdEstoqueAtual = item.qtde_estoque ?? 0;

                }
                else
                {
                    // Later rows take their own cost when their balance is positive, otherwise
                    // they keep the carried cost. The value shift is not rounded here, unlike on
                    // the movement date.
                    if (item.data_estoque > date)
                    {
                        if (item.valo_estoque > 0 && item.qtde_estoque > 0)
                            custoMedioMovimentado = (decimal) (item.valo_estoque / item.qtde_estoque);
                        // For example, a later row of 12 units worth 60 has a cost of 5, so an
                        // outflow of -2 gives a value of 50 and a quantity of 10.
                        item.valo_estoque += quantidade*custoMedioMovimentado;
                        item.qtde_estoque += quantidade;
                        qtdEstoqueAtual = item.qtde_estoque ?? 0;

                    }
                }
                // Writes the row's quantity back after each branch; in practice this only changes
                // a quantity that had been null.
                item.qtde_estoque = qtdEstoqueAtual;
            }
            // Always reached when no exception is thrown.
            return true;

        }
        /// <summary>
        /// Returns the unit cost from the warehouse's most recent balance row on or before the date
        /// that has a positive quantity and value. If there is no such row, it returns the part's current
        /// average cost, or 0 when the part is not found.
        /// </summary>
        public static decimal ObterCustoMedio(FrotaEntidades Contexto,short codigoAlmoxarifado, int codigoPecaReposicao, DateTime dataMovimento)
        {
            decimal custoMedio = 0;
            var estoque =
                    Contexto.frota_estoque_peca_reposicao.Where(
                        p =>
                        p.data_estoque <= dataMovimento && p.codi_almoxarifado == codigoAlmoxarifado &&
                        p.codi_peca_reposicao == codigoPecaReposicao && p.valo_estoque > 0 && p.qtde_estoque > 0).OrderByDescending(
                            p => p.data_estoque).FirstOrDefault();
            if (estoque != null)
            {
                // The query filter guarantees positive quantity and value, so this division has a
                // real value and the ?? 0 fallback does not apply.
                custoMedio = estoque.valo_estoque/estoque.qtde_estoque ?? 0;
            }
            else
            {
                var peca =
                    Contexto.frota_peca_reposicao.FirstOrDefault(
                        p =>
                        p.codi_peca_reposicao == codigoPecaReposicao);
                if (peca != null)
                    custoMedio = peca.cust_medio_atual ?? 0;

            }
            return custoMedio;
        }

        /// <summary>
        /// Returns the quantity of the latest balance row on or before the date, whatever its
        /// value. It returns 0 when no row exists or the quantity is null.
        /// </summary>
        public static decimal ObterEstoque(FrotaEntidades contexto, short codigoAlmoxarifado, int codigoPecaReposicao, DateTime dataMovimento)
        {
            decimal estoqueAnterior = 0;
            var estoque = contexto.frota_estoque_peca_reposicao.Where(
                        p =>
                        p.data_estoque <= dataMovimento &&
                        p.codi_peca_reposicao == codigoPecaReposicao && p.codi_almoxarifado == codigoAlmoxarifado).OrderByDescending(
                            p => p.data_estoque).FirstOrDefault();

            if (estoque != null)
                estoqueAnterior = estoque.qtde_estoque ?? 0;
            return estoqueAnterior;
        }
        /// <summary>
        /// Rebuilds the balance rows from the source movements for one part, or for every part when
        /// codigoPecaReposicao is 0. It uses its own context and saves as it goes, so the rows
        /// written before a failure stay in the database. Errors are caught, kept in ErroOcorrido
        /// and shown in a message box.
        /// </summary>
        public void ReprocessaEstoque(int codigoPecaReposicao)
        {
            using (var Contexto = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                // The value is in seconds and allows for the long delete and save batches of a
                // full rebuild.
                Contexto.CommandTimeout = 1600;
                try
                {
                    TarefaAtual = "Removendo informações de estoques para iniciar reprocessamento...";
                    // The balance rows of the parts being rebuilt are removed and saved before the
                    // rebuild, so the rows written below are the only ones present for them.
                    Contexto.frota_estoque_peca_reposicao.Where(p => p.codi_peca_reposicao == codigoPecaReposicao || codigoPecaReposicao == 0).ToList().ForEach(
                      Contexto.frota_estoque_peca_reposicao.DeleteObject);
                    Contexto.SaveChanges();
                    // The identity counter is only reset when the table is completely empty. That
                    // happens after a full rebuild, or when the part being rebuilt was the only
                    // one with rows.
                    if (Contexto.frota_estoque_peca_reposicao.Count() == 0)
                    {
                        try
                        {
                            // This step runs on a separate MySQL connection built from the
                            // settings and the login credentials, outside the Entity Framework
                            // context. Any error in it is swallowed, so the rebuild goes on
                            // without the reset.
                            var con =
                            new MySqlConnection("server=" + Settings.Default.enderecoBanco + ";database=" +
                                                Settings.Default.nomeBanco
                                                + "; uid=" + Login.UserBanco
                                                + "; password=" + Login.PasswordBanco + "; port=" +
                                                Login.PortaMySqlServer);


                            con.Open();
                            // The statement makes new rows start numbering from 1 again.
                            var cmdReset = new MySqlCommand("ALTER TABLE frota_estoque_peca_reposicao AUTO_INCREMENT = 1;",con);
                            cmdReset.CommandType = System.Data.CommandType.Text;
                            var trans = con.BeginTransaction();
                            cmdReset.ExecuteNonQuery();
                            trans.Commit();
                            con.Close();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    #region Processando Lançamentos
                    // A single list is reused for each part and cleared at the start of that
                    // part's pass.
                    var itensProcessar = new List<Estoques.FichaEstoqueAlmoxarifadoIndividual.ItemEstoquePeca>();
                    foreach (var pp in Contexto.frota_peca_reposicao.Where(p=>p.codi_peca_reposicao == codigoPecaReposicao || codigoPecaReposicao == 0).OrderBy(p=>p.codi_peca_reposicao).ToList())
                    {

                        TarefaAtual = "Reprocessando Estoque do Almoxarifado..." + pp.codi_peca_reposicao +
                                      "-" + pp.nome_peca_reposicao;
                        var codigoPecaSelecionada = pp.codi_peca_reposicao;

                        itensProcessar.Clear();

                        // Cancelled entries (situation "C") and items without a header are left
                        // out. AsNoTracking loads them read-only, so they are not tracked by the
                        // context that is saved below.
                        var lancamentosPeca = Contexto.frota_entrada_peca_reposicao_item.Where(
                            p =>
                            p.codi_peca_reposicao == codigoPecaSelecionada && p.frota_entrada_peca_reposicao != null && p.frota_entrada_peca_reposicao.situ_entrada_peca != "C").AsNoTracking().ToList();

                        var lancamentosPecaVendaAlmoxarifado = Contexto.frota_venda_almoxarifado_item.Where(
                            p => p.codi_peca_reposicao == codigoPecaSelecionada && p.frota_venda_almoxarifado != null).AsNoTracking().ToList();

                        var lancamentosPecaOutraSaidaAlmoxarifado = Contexto.frota_outra_saida_almoxarifado_item.Where(
                           p => p.codi_peca_reposicao == codigoPecaSelecionada && p.frota_outra_saida_almoxarifado != null).AsNoTracking().ToList();

                        var lancamentosPecaManutencaoAlmoxarifado = Contexto.frota_manutencao_item.Where(
                           p => p.codi_peca_reposicao == codigoPecaSelecionada && p.frota_manutencao != null).AsNoTracking().ToList();


                        var lancamentosPecaAjusteAlmoxarifado = Contexto.frota_ajuste_estoque_peca_item.Where(
                          p => p.codi_peca_reposicao == codigoPecaSelecionada && p.frota_ajuste_estoque_peca != null).AsNoTracking().ToList();
                      
                        #region Processando Lanctos

                        //ENTRADAS============================================================================

                        foreach (var item in lancamentosPeca.OrderBy(q => q.codi_entrada_peca_reposicao))
                        {
                            // Each source item becomes an in-memory movement. Entries are typed
                            // "E" and carry their own total value, which later raises the stock
                            // cost.
                            var lanctoNovo = new Estoques.FichaEstoqueAlmoxarifadoIndividual.ItemEstoquePeca();
                            {
                                lanctoNovo.codigoAlmoxarifado = item.frota_entrada_peca_reposicao.codi_almoxarifado ?? 0;
                                lanctoNovo.dataLancamento = item.frota_entrada_peca_reposicao.data_entrada.Value;
                                lanctoNovo.tipoLancamento = "E";
                                lanctoNovo.qtdePeca = item.qtde_entrada.Value;
                                lanctoNovo.qtdePecaEntrada += item.qtde_entrada.Value;
                                lanctoNovo.valorTotalEntrada += item.valo_total.Value;
                                lanctoNovo.precoUnitario = item.valo_unitario.Value;
                                lanctoNovo.valorTotal = item.valo_total.Value;
                                itensProcessar.Add(lanctoNovo);
                            }
                        }
                        //SAÍDAS VENDA=======================================================================
                        foreach (var item in lancamentosPecaVendaAlmoxarifado.OrderBy(q => q.codi_venda_almoxarifado))
                        {
                            // Sales, other outflows and maintenance uses are all typed "S". Their
                            // recorded cost is kept, but the running balance values them at the
                            // running average cost instead.
                            var lanctoNovo = new Estoques.FichaEstoqueAlmoxarifadoIndividual.ItemEstoquePeca();
                            {
                                lanctoNovo.codigoAlmoxarifado = item.frota_venda_almoxarifado.codi_almoxarifado ?? 0;
                                lanctoNovo.dataLancamento = item.frota_venda_almoxarifado.data_venda_almoxarifado.Value;
                                lanctoNovo.tipoLancamento = "S";
                                lanctoNovo.qtdePeca = item.qtde_peca.Value;
                                lanctoNovo.precoUnitario = item.cust_unitario.Value;
                                lanctoNovo.valorTotal = item.cust_total.Value;

                                lanctoNovo.qtdePecaSaida += item.qtde_peca.Value;
                                lanctoNovo.valorTotalSaida += item.cust_total.Value;

                                itensProcessar.Add(lanctoNovo);
                            }
                        }
                        //SAÍDAS OUTRA SAÍDA=======================================================================
                        foreach (var item in
                            lancamentosPecaOutraSaidaAlmoxarifado.OrderBy(
                                q => q.codi_outra_saida_almoxarifado).ToList())
                        {
                            var lanctoNovo = new Estoques.FichaEstoqueAlmoxarifadoIndividual.ItemEstoquePeca();
                            {
                                lanctoNovo.codigoAlmoxarifado = item.frota_outra_saida_almoxarifado.codi_almoxarifado ??
                                                                0;
                                lanctoNovo.dataLancamento =
                                    item.frota_outra_saida_almoxarifado.data_outra_saida_almoxarifado.Value;
                                lanctoNovo.tipoLancamento = "S";
                                lanctoNovo.qtdePeca = item.qtde_peca.Value;
                                lanctoNovo.precoUnitario = item.cust_unitario.Value;
                                lanctoNovo.valorTotal = item.cust_total.Value;

                                lanctoNovo.qtdePecaSaida += item.qtde_peca.Value;
                                lanctoNovo.valorTotalSaida += item.cust_total.Value;

                                itensProcessar.Add(lanctoNovo);
                            }
                        }
                        //SAÍDAS MANUTENÇÃO=======================================================================
                        foreach (var item in lancamentosPecaManutencaoAlmoxarifado.OrderBy(q =>q.codi_manutencao).ToList())
                        {
                            var lanctoNovo = new Estoques.FichaEstoqueAlmoxarifadoIndividual.ItemEstoquePeca();
                            {
                                lanctoNovo.codigoAlmoxarifado = item.frota_manutencao.codi_almoxarifado ?? 0;
                                lanctoNovo.dataLancamento = item.frota_manutencao.data_manutencao.Value;
                                lanctoNovo.tipoLancamento = "S";
                                lanctoNovo.qtdePeca = item.qtde_peca_servico.Value;
                                lanctoNovo.precoUnitario = item.valo_unitario.Value;
                                lanctoNovo.valorTotal = item.valo_total_manutencao_item.Value;

                                lanctoNovo.qtdePecaSaida += item.qtde_peca_servico.Value;
                                lanctoNovo.valorTotalSaida += item.valo_total_manutencao_item.Value;

                                itensProcessar.Add(lanctoNovo);
                            }
                        }
                        //AJUSTE DE ESTOQUE=======================================================================
                        foreach (var item in lancamentosPecaAjusteAlmoxarifado.OrderBy(q =>q.codi_ajuste_estoque_peca).ToList())
                        {
                            var lanctoNovo = new Estoques.FichaEstoqueAlmoxarifadoIndividual.ItemEstoquePeca();
                            {
                                lanctoNovo.codigoAlmoxarifado = item.frota_ajuste_estoque_peca.codi_almoxarifado ?? 0;
                                lanctoNovo.dataLancamento = item.frota_ajuste_estoque_peca.data_ajuste.Value;
                                // Adjustments take their type from the adjustment header, so they
                                // can be "S", "E" or another code such as "A", which the replay
                                // treats separately.
                                lanctoNovo.tipoLancamento = item.frota_ajuste_estoque_peca.tipo_ajuste;
                                lanctoNovo.qtdePeca = item.qtde_peca.Value;
                                lanctoNovo.precoUnitario = item.cust_unitario.Value;
                                lanctoNovo.valorTotal = item.cust_total.Value;

                                // Any adjustment type other than "S" counts toward the entry
                                // totals.
                                if (lanctoNovo.tipoLancamento == "S")
                                {
                                    lanctoNovo.qtdePecaSaida += item.qtde_peca.Value;
                                    lanctoNovo.valorTotalSaida += item.cust_total.Value;
                                }
                                else
                                {
                                    lanctoNovo.qtdePecaEntrada += item.qtde_peca.Value;
                                    lanctoNovo.valorTotalEntrada += item.cust_total.Value;

                                }

                                itensProcessar.Add(lanctoNovo);
                            }
                        }
                        #endregion

                        #region Calcula Movimento

                        // Items without a warehouse were mapped to 0, so they are replayed as a
                        // warehouse of their own.
                        var almoxarifadosPeca = itensProcessar.Select(p => p.codigoAlmoxarifado).Distinct();
                        foreach (var almoxarifadoProcessar in almoxarifadosPeca)
                        {
                            decimal estoqueAtual = 0;
                            decimal custoMedio = 0;
                            decimal custoEstoque = 0;
                            decimal qtdePecaFinal = 0;

                            // Sorting by date and then by type puts "A" before "E" before "S" on
                            // the same day, so a day's adjustments and entries are valued before
                            // its outflows.
                            foreach (
                                var lancto in
                                    itensProcessar.Where(
                                        p =>
                                         p.codigoAlmoxarifado == almoxarifadoProcessar).OrderBy(
                                             p => p.dataLancamento).ThenBy(q => q.tipoLancamento).ToList())
                            {
                                var qtdePeca = lancto.qtdePeca;
                                #region Acerta Custo
                                // An "A" item resets the running cost from its own custoEstoque
                                // and estoqueAtualPeca fields. Its estoqueAtualPeca then also
                                // becomes the running quantity.
                                if (lancto.tipoLancamento == "A")
                                {
                                    custoEstoque = lancto.custoEstoque;
                                    custoMedio = lancto.estoqueAtualPeca > 0 ? custoEstoque/lancto.estoqueAtualPeca : 0;
                                }
                                if (lancto.tipoLancamento == "E")
                                {
                                    // Entries add quantity and value and recompute the average to
                                    // three decimals. For example, 10 units worth 50 plus 5 units
                                    // worth 40 gives 90 / 15 = 6.000.
                                    lancto.estoqueAtualPeca = estoqueAtual + qtdePeca;
                                    custoEstoque += lancto.valorTotal;
                                    if (lancto.estoqueAtualPeca > 0)
                                    {
                                        custoMedio = Math.Round(custoEstoque/lancto.estoqueAtualPeca,3);
                                    }
                                }
                                if (lancto.tipoLancamento == "S")
                                {
                                    // Outflows leave the average unchanged and remove the quantity
                                    // at that cost. For example, taking 4 out of 15 at 6 gives 90
                                    // - 24 = 66 for the 11 units left.
                                    lancto.estoqueAtualPeca = estoqueAtual - qtdePeca;
                                    if (lancto.estoqueAtualPeca > 0)
                                    {
                                        custoEstoque -= Math.Round(lancto.qtdePeca*custoMedio, 2);
                                    }
                                    else
                                        custoEstoque = 0;
                                }
                                // The stock value is never allowed to go negative, and it drops to
                                // 0 whenever the quantity is 0 or below.
                                custoEstoque = (custoEstoque < 0 ) || lancto.estoqueAtualPeca <= 0 ? 0 : custoEstoque;
                                #endregion

                                estoqueAtual = lancto.estoqueAtualPeca;
                                lancto.custoMedio = custoMedio;
                                // The stored value is recomputed as average × quantity rounded to
                                // two decimals, so it can differ slightly from the running
                                // custoEstoque.
                                lancto.custoEstoque = lancto.estoqueAtualPeca > 0 ? Math.Round(lancto.custoMedio*lancto.estoqueAtualPeca, 2) : 0;
                                // Outflows recorded without a unit price are priced at the running
                                // average on the in-memory item. These values are not read again
                                // in this method.
                                if (lancto.tipoLancamento == "S" && lancto.precoUnitario == 0)
                                {
                                    lancto.precoUnitario = custoMedio;
                                    lancto.valorTotal = Math.Round(custoMedio*lancto.qtdePeca, 2);
                                }
                                qtdePecaFinal = lancto.estoqueAtualPeca;
                                #region Grava as informações no estoque
                                // Several movements on the same date share one row, so the last
                                // one of that day leaves the day's closing balance.
                                var estoquePm =
                                    Contexto.frota_estoque_peca_reposicao.FirstOrDefault(
                                        p =>
                                        p.codi_peca_reposicao == codigoPecaSelecionada &&
                                        p.data_estoque == lancto.dataLancamento &&
                                        p.codi_almoxarifado == almoxarifadoProcessar);
                                if (estoquePm == null)
                                {
                                    estoquePm = new frota_estoque_peca_reposicao()
                                    {

                                        codi_almoxarifado = almoxarifadoProcessar,
                                        codi_peca_reposicao = codigoPecaSelecionada,
                                        data_estoque = lancto.dataLancamento,
                                        qtde_estoque = qtdePecaFinal,
                                        valo_estoque = lancto.custoEstoque,
                                    };
                                    Contexto.frota_estoque_peca_reposicao.AddObject(estoquePm);
                                }
                                else
                                {
                                    estoquePm.codi_peca_reposicao = codigoPecaSelecionada;
                                    estoquePm.data_estoque = lancto.dataLancamento;
                                    estoquePm.qtde_estoque = qtdePecaFinal;
                                    estoquePm.valo_estoque = lancto.custoEstoque;
                                }
                                
                                // Saving after each movement matters because the lookup above
                                // queries the database. A row that had only been added but not yet
                                // saved would not be found, and a second row for the same date
                                // would be created.
                                Contexto.SaveChanges();
                                #endregion

                            }


                        }

                        #endregion

                    }
                    #endregion
                    
                }
                catch (Exception ex)
                {
                    // The exception ends the whole loop, so the parts after the failing one are
                    // not rebuilt.
                    ErroOcorrido = ex;
                    MessageBox.Show("Erro no Reprocessamento do Estoque do Almoxarifado.\n" + ex.Message);

                }
            }
            // Runs after both success and failure, raising the change event with empty text to
            // signal the end of the rebuild.
            TarefaAtual = "";
        }
	}
}
