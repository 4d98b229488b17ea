/*
 * Rebuilds the stored stock history for one product, or for every product when the code is 0, by
 * deleting stock rows dated on or after the active period start and replaying the movements from
 * that date in a fixed order. For each product the replay goes: opening balance, purchase entries,
 * sales, kit or recipe ingredient write-offs, open pre-sales, workshop order items, sale returns,
 * exchange items and manual outputs. Each movement goes to AtualizaEstoque, and the context is
 * saved after almost every call, so work done before a failure stays in the database. Progress is
 * shared with the caller through TarefaAtual and PercentualProgresso, and any exception is stored
 * in ErroOcorrido.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using System.Data.Objects;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Estoque
{
    public partial class GerenciadorEstoqueProdutos
    {
        /// <summary>
        /// Returns "Sucesso" when every product was replayed, or "Erro" with the exception left in
        /// ErroOcorrido. Passing 0 as codigoProduto reprocesses all products in name order; any
        /// other value limits the run to that product.
        /// </summary>
        public string ReprocessaEstoqueComGrade(RalritorEntidades Contexto, int codigoProduto)
        {
            DateTime horaInicio;
            bool processaBaixaDeFormula;
            MySqlConnection conn;
            MySqlCommand sql;
            MySqlTransaction transacao;
            List<ralritor_produto> produtos;
            // passo and passoTotal are decimals so that passo / passoTotal divides as a fraction;
            // with ints, 3 / 8 would give 0 and the progress would stay at 0 until the end.
            decimal passo;
            decimal passoTotal;
            string tempo;
            bool existe;
            List<ItemEstoqueProdutoAgrupado> estoqueInicialAgrupado;

            // A client with no active period gets DateTime.MinValue, so the "on or after" filters
            // below put no lower bound on the dates.
            var dataInicialEstoque = Titanium.Login.ClienteValrazo.data_periodo_ativo ?? DateTime.MinValue;
            horaInicio = DateTime.Now;
            // Raises the timeout, in seconds, for commands the context sends. The bulk delete and
            // the grouped queries below can run longer than the default.
            Contexto.CommandTimeout = 380;

            try
            {
                // Ingredient write-offs for kits, combos and recipes are replayed only when kit
                // sales are enabled ("S") and the production map is not set to "S" for write-offs.
                // Any other pair of values turns the step off for the whole run.
                processaBaixaDeFormula = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_DE_KIT_COMBO_PACOTE_OU_RECEITA_SN) == "S" &&
                                         GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_MAPA_DE_PRODUCAO_NA_BAIXA_DE_INSUMOS_E_INGREDIENTES_SN) != "S";

                // The text before '|' names the current step. The text after it carries elapsed
                // time and the item count, built the same way in each later section.
                TarefaAtual = "Removendo informações de estoques para iniciar reprocessamento...|";

                // A full run deletes every stock row dated on or after the period start before any
                // product is replayed. A single-product run deletes inside the loop instead, with
                // the same date filter.
                if (codigoProduto == 0)
                {
                    // Loads every matching row into memory and marks each one for deletion. The
                    // rows leave the database only when SaveChanges runs on the next line.
                    Contexto.ralritor_estoque_produto.Where(p => p.data_estoque >= dataInicialEstoque).ToList().ForEach(Contexto.ralritor_estoque_produto.DeleteObject);
                    Contexto.SaveChanges();

                    // The identity counter is reset only when the table is completely empty after
                    // the delete, which happens when no rows are dated before the period start.
                    if (!Contexto.ralritor_estoque_produto.Any())
                    {
                        try
                        {
                            // The reset runs on a separate raw MySQL connection built from the
                            // login and settings values, outside the entity context. A failure
                            // anywhere in this block is ignored and the run continues.
                            conn = new MySqlConnection("server=" + Titanium.Settings.Default.enderecoBanco + ";database=" + Titanium.Settings.Default.nomeBanco + "; uid=" + Titanium.Login.UserBanco + "; password=" + Titanium.Login.PasswordBanco + "; port=" + Titanium.Login.PortaMySqlServer);
                            conn.Open();

                            sql = new MySqlCommand("ALTER TABLE ralritor_estoque_produto AUTO_INCREMENT = 1;", conn);
                            sql.CommandType = CommandType.Text;

                            transacao = conn.BeginTransaction();
                            sql.ExecuteNonQuery();
                            transacao.Commit();
                            conn.Close();
                        }
                        catch (Exception)
                        {}

                        // StoreWins reloads the stock entity set from the database, so the
                        // context's view matches the table after the change made outside it.
                        Contexto.Refresh(RefreshMode.StoreWins, Contexto.ralritor_estoque_produto);
                    }
                }
                TarefaAtual = "Organizando itens em ordem alfabética...|";

                // A single-product run loads only that product. A full run sorts by name so that
                // the progress text goes through the catalogue alphabetically.
                if (codigoProduto != 0)
                    produtos = Contexto.ralritor_produto.Where(p => p.codi_produto == codigoProduto).ToList();
                else
                    produtos = Contexto.ralritor_produto.OrderBy(p => p.nome_produto).ToList();

                // Sales are read once for all products, before the loop, and later filtered in
                // memory per product. Cancelled sales ("C"), sales tied to a workshop order, and
                // sales before the period start are excluded; workshop order items are replayed
                // from their own table further down.
                var vendas = (from q in Contexto.ralritor_venda_item
                    where q.ralritor_venda.situ_venda != "C" &&
                          q.ralritor_venda != null &&
                          (q.ralritor_venda.codi_ordem_servico_oficina == null ||
                           q.ralritor_venda.codi_ordem_servico_oficina == 0) &&
                          (q.ralritor_venda.data_venda >= dataInicialEstoque)
                    select q).GroupBy(d => new
                    {
                        // Lines are grouped by company, calendar day (TruncateTime drops the
                        // time), product, grid combination and unit, and their quantities are
                        // summed. Ten sale lines of the same item on one day therefore give one
                        // movement, ordered by date.
                        codigoEmpresa = d.ralritor_venda.codi_empresa,
                        dataVenda = EntityFunctions.TruncateTime(d.ralritor_venda.data_venda),
                        codigoProduto = d.codi_produto,
                        codigoCombinacaoGrade = d.codi_combinacao_grade,
                        codigoUnidade = d.codi_unidade_medida
                    }).Select(d => new
                    {
                        codigoEmpresa = d.Key.codigoEmpresa,
                        dataVenda = d.Key.dataVenda,
                        codigoProduto = d.Key.codigoProduto,
                        codigoCombinacaoGrade = d.Key.codigoCombinacaoGrade,
                        codigoUnidade = d.Key.codigoUnidade,
                        quantidade = d.Sum(s => s.qtde_produto)
                    }).OrderBy(s => s.dataVenda).AsNoTracking().ToList();

                // The counter starts at 1, so the first product already shows a share. With 8
                // products, product 3 shows Math.Round(3 / 8 * 100) = Math.Round(37.5) = 38
                // percent.
                passo = 1;
                // An empty product list skips the loop, so the division by passoTotal never runs
                // with zero.
                passoTotal = produtos.Count;

                foreach (var produto in produtos)
                {
                    // A product counts as a grid product when any one of its colour, lot, size or
                    // expiry flags is true. Only grid products keep per-combination movements; the
                    // others post everything under combination 0.
                    var combinacaGrade = TrataBooleano.EhVerdadeiro(produto.stat_grade_cor) || TrataBooleano.EhVerdadeiro(produto.stat_grade_lote) ||
                                         TrataBooleano.EhVerdadeiro(produto.stat_grade_tamanho) || TrataBooleano.EhVerdadeiro(produto.stat_grade_vencimento);
                    // Copied to a local so the entity queries below compare against a plain value.
                    var codigoProdutoAtual = produto.codi_produto;

                    // A missing or minimum registration date is replaced with the period start and
                    // saved at once, so the opening-balance check below passes for that product.
                    // When the client has no active period the date becomes null, and that check
                    // is false.
                    if (GerenciadorObjetos.EstaNullOuMinValue(produto.data_cadastro))
                    {
                        produto.data_cadastro = Titanium.Login.ClienteValrazo.data_periodo_ativo;
                        Contexto.SaveChanges();
                    }

                    // Elapsed time since the run started, formatted by GerenciadorTempo and shown
                    // in each progress message.
                    tempo = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);

                    PercentualProgresso = (int)Math.Round(((passo / passoTotal) * 100), 0);
                    TarefaAtual = "Calculando Estoque..." + produto.nome_produto + "(Estoque Inicial)|";

                    // The progress text is built in two steps: first the step and product name,
                    // then the elapsed time and "Processando n de total itens".
                    TarefaAtual = TarefaAtual + tempo + "  Processando " + passo + " de " + passoTotal + " itens";

                    if (codigoProduto != 0)
                    {
                        // This delete takes this product's rows dated on or after the period
                        // start, matching the movements replayed below.
                        Contexto.ralritor_estoque_produto.Where(p => p.codi_produto == codigoProdutoAtual && p.data_estoque >= dataInicialEstoque).ToList().ForEach(Contexto.ralritor_estoque_produto.DeleteObject);
                        Contexto.SaveChanges();
                    }

                    // Opening balances are posted only for products registered on or after the
                    // period start. Older products get only the movements dated in the period.
                    if (produto.data_cadastro >= dataInicialEstoque)
                    {
                        // existe marks that an opening balance was posted but not yet saved, so
                        // the SaveChanges after the branches runs only when needed.
                        existe = false;

                        //***** LANÇAMENTOS DE ESTOQUES INICIAIS *****
                        if (produto.qtde_estoque_ralritor_plus > 0)
                        {
                            // An opening balance in qtde_estoque_ralritor_plus takes priority over
                            // the grid and simple opening balances. It is posted once under
                            // combination 0, valued at the purchase price.
                            AtualizaEstoque(produto, 0, produto.data_cadastro.Value, produto.qtde_estoque_ralritor_plus, produto.qtde_estoque_ralritor_plus * produto.prec_compra, "ENTRADA", Convert.ToInt16(Titanium.Login.SeparaEstoquePorEmpresa ? 1 : 0), true, "B");
                            // The company argument here is 1 when stock is separated by company
                            // and 0 otherwise, not a company taken from the product.
                            existe = true;
                        }
                        else if (combinacaGrade)
                        {
                            // For grid products the product-level opening quantity is rebuilt
                            // below as the sum of the positive grid rows that get posted.
                            produto.qtde_estoque_inicial = 0;
                            existe = true;

                            //INICIALIZA GRADE no caso existir no bd informações de estoque incositente
                            if (produto.ralritor_estoque_inicial_grade_produto.Count != produto.ralritor_estoque_inicial_grade_produto.Select(s => s.codi_combinacao_grade).Distinct().Count())
                            {
                                // Grid opening rows that have no product are deleted from the
                                // whole table, not only for this product.
                                Contexto.ralritor_estoque_inicial_grade_produto.Where(p => p.codi_produto == null).ToList().ForEach(Contexto.ralritor_estoque_inicial_grade_produto.DeleteObject);

                                // Duplicate combinations are merged before posting. Two rows for
                                // combination 7 holding 3 and 2 become one row holding 5.
                                estoqueInicialAgrupado = new List<ItemEstoqueProdutoAgrupado>();

                                // The collection is copied with ToList because rows are removed
                                // from it while it is being iterated.
                                foreach (var itemCorrigir in produto.ralritor_estoque_inicial_grade_produto.ToList())
                                {
                                    var item = estoqueInicialAgrupado.FirstOrDefault(i => i.codigoCombinacaoGrade == itemCorrigir.codi_combinacao_grade);

                                    if (item == null)
                                    {
                                        // Value throws when a grid row has no combination code,
                                        // and the catch at the end of the method then ends the run
                                        // with "Erro".
                                        var nova = new ItemEstoqueProdutoAgrupado { codigoCombinacaoGrade = itemCorrigir.codi_combinacao_grade.Value, qtdeEstoqueAnterior = itemCorrigir.qtde_estoque_inicial, };
                                        item = nova;
                                        estoqueInicialAgrupado.Add(item);
                                    }
                                    else
                                        item.qtdeEstoqueAnterior = item.qtdeEstoqueAnterior + itemCorrigir.qtde_estoque_inicial;

                                    // Each original row is taken out of the product's collection.
                                    // The merged rows added below replace them.
                                    produto.ralritor_estoque_inicial_grade_produto.Remove(itemCorrigir);
                                }

                                foreach (var est in estoqueInicialAgrupado)
                                {
                                    var fi = new ralritor_estoque_inicial_grade_produto
                                    {
                                        codi_combinacao_grade = est.codigoCombinacaoGrade,
                                        codi_produto = produto.codi_produto,
                                        qtde_estoque_inicial = est.qtdeEstoqueAnterior,
                                    };

                                    // One merged row is added per combination, with the product
                                    // code set explicitly.
                                    produto.ralritor_estoque_inicial_grade_produto.Add(fi);
                                }

                                Contexto.SaveChanges();
                            }

                            // Only positive quantities are posted. Zero or negative grid rows
                            // neither create a movement nor add to the product's opening quantity.
                            foreach (var itemLancar in produto.ralritor_estoque_inicial_grade_produto)
                            {
                                if (itemLancar.qtde_estoque_inicial > 0)
                                {
                                    // Grid opening stock is valued at the purchase price, like the
                                    // opening balance in qtde_estoque_ralritor_plus.
                                    var valorTotal = produto.prec_compra * itemLancar.qtde_estoque_inicial;
                                    // The company comes from the grid row when stock is separated
                                    // by company, and is 0 otherwise. Value throws if that row has
                                    // no company.
                                    AtualizaEstoque(produto, itemLancar.codi_combinacao_grade.Value, produto.data_cadastro.Value, itemLancar.qtde_estoque_inicial, valorTotal, "ENTRADA", (Titanium.Login.SeparaEstoquePorEmpresa ? itemLancar.codi_empresa : 0).Value, true, "B");
                                    produto.qtde_estoque_inicial = produto.qtde_estoque_inicial + itemLancar.qtde_estoque_inicial;
                                    Contexto.SaveChanges();
                                    // Each grid row is already saved inside this loop, so existe
                                    // is cleared to avoid another save after the branch.
                                    existe = false;
                                }
                            }
                        }
                        else if (produto.qtde_estoque_inicial > 0)
                        {
                            // A simple opening balance is valued at the current unit cost, not at
                            // the purchase price used in the two branches above. For example, 10
                            // units at 4.50 give 45.00.
                            decimal valorTotal = produto.prec_custo_atual_unitario * produto.qtde_estoque_inicial;
                            AtualizaEstoque(produto, 0, produto.data_cadastro.Value, produto.qtde_estoque_inicial, valorTotal, "ENTRADA", Convert.ToInt16(Titanium.Login.SeparaEstoquePorEmpresa ? 1 : 0), true, "B");
                            existe = true;
                        }

                        if (existe)
                            Contexto.SaveChanges();
                    }

                    //***** LANÇAMENTOS DE ENTRADAS *****
                    /**********************************************************/
                    tempo = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);


                    PercentualProgresso = (int)Math.Round(((passo / passoTotal) * 100), 0);
                    TarefaAtual = "Calculando Estoque..." + produto.nome_produto + " (Entradas)|";
                    TarefaAtual = TarefaAtual + tempo + "  Processando " + passo + " de " + passoTotal + " itens";

                    // Entries are queried per product and skip cancelled documents ("C"). The
                    // group key uses the full entry date and time, not the truncated day used for
                    // sales.
                    var entradas = (from q in Contexto.ralritor_entrada_produto_item
                        where q.ralritor_entrada_produto != null &&
                              q.ralritor_entrada_produto.situ_entrada_produto != "C" &&
                              q.ralritor_entrada_produto.data_entrada >= dataInicialEstoque &&
                              q.codi_produto == codigoProdutoAtual
                        select q).GroupBy(d => new
                    {
                        // valo_total is part of the key, so lines of one entry with different
                        // totals stay in separate groups. Two lines with the same key and totals
                        // of 50 each give one group with a value of 100.
                        codigoEmpresa = d.ralritor_entrada_produto.codi_empresa,
                        dataEntrada = d.ralritor_entrada_produto.data_entrada,
                        codigoCombinacaoGrade = d.codi_combinacao_grade,
                        codigoUnidade = d.codi_unidade_medida_entrada,
                        valorTotal = d.valo_total
                    }).Select(d => new
                    {
                        codigoEmpresa = d.Key.codigoEmpresa,
                        dataEntrada = d.Key.dataEntrada,
                        codigoCombinacaoGrade = d.Key.codigoCombinacaoGrade,
                        codigoUnidade = d.Key.codigoUnidade,
                        quantidade = d.Sum(s => s.qtde_produto),
                        valorTotal = d.Sum(s => s.valo_total)
                    }).OrderBy(s => s.dataEntrada).ToList();

                    foreach (var item in entradas)
                    {
                        tempo = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);

                        TarefaAtual = "Calculando Estoque..." + produto.nome_produto + " (Entradas)|";

                        TarefaAtual = TarefaAtual + tempo + "  Processando " + passo + " de " + passoTotal + " itens";

                        // Quantities entered in the packaging unit are converted to base units.
                        // With 12 units per package, 3 packages become 36.
                        decimal quantidade = item.quantidade;

                        if (item.codigoUnidade == produto.codi_unidade_medida_embalagem)
                            quantidade = item.quantidade * produto.qtde_unidade_embalagem;

                        // A grid product keeps the line's combination, or 0 when the line has
                        // none. A product without a grid always uses 0.
                        var codigoCombinacaoGrade = combinacaGrade ? item.codigoCombinacaoGrade ?? 0 : (short)0;

                        // Entries carry the summed document value unchanged. The company is the
                        // entry's own company only when stock is separated by company, and 0
                        // otherwise.
                        AtualizaEstoque(produto, codigoCombinacaoGrade, item.dataEntrada.Value, quantidade, item.valorTotal, "ENTRADA", (Titanium.Login.SeparaEstoquePorEmpresa ? item.codigoEmpresa : 0).Value, true, "B");

                        Contexto.SaveChanges();
                    }

                    //***** LANÇAMENTOS DE SAÍDAS *****
                    /**********************************************************/

                    tempo = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                    TarefaAtual = "Calculando Estoque..." + produto.nome_produto + " (Vendas)|";

                    TarefaAtual = TarefaAtual + tempo + "  Processando " + passo + " de " + passoTotal + " itens";

                    //***** Movimento de Vendas *****
                    foreach (var item in vendas.Where(q => q.codigoProduto == produto.codi_produto))
                    {
                        tempo = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                        PercentualProgresso = (int)Math.Round(((passo / passoTotal) * 100), 0);

                        TarefaAtual = "Calculando Estoque..." + produto.nome_produto + " (Vendas)|";
                        TarefaAtual = TarefaAtual + tempo + "  Processando " + passo + " de " + passoTotal + " itens";

                        // The summed quantity is nullable here, because of how the grouped query's
                        // sum is typed.
                        decimal? quantidade = item.quantidade;
                        if (item.codigoUnidade == produto.codi_unidade_medida_embalagem)
                            quantidade = item.quantidade * produto.qtde_unidade_embalagem;

                        var codigoCombinacaoGrade = combinacaGrade ? item.codigoCombinacaoGrade ?? 0 : (short)0;

                        // Sales go in with a negative quantity and a value of 0, under the "VENDA"
                        // label.
                        AtualizaEstoque(produto, codigoCombinacaoGrade, item.dataVenda.Value, (-quantidade).Value, 0, "VENDA", (Titanium.Login.SeparaEstoquePorEmpresa ? item.codigoEmpresa : 0).Value, true, "B");
                        Contexto.SaveChanges();
                    }

                    //***** Movimento de Vendas (Baixa Kit / Combo / Composição) *****
                    if (processaBaixaDeFormula)
                    {
                        tempo = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);

                        TarefaAtual = "Calculando Estoque..." + produto.nome_produto + " (Baixa de Insumos/Ingredientes)|";

                        TarefaAtual = TarefaAtual + tempo + "  Processando " + passo + " de " + passoTotal + " itens";


                        // Finds sales of other products whose composition lists the current
                        // product as an ingredient. The grouping uses the same keys as the main
                        // sales query, so the product code in each group is the parent kit or
                        // recipe.
                        var vendasKitCompostoCombo =
                            Contexto.ralritor_venda_item.Where(p => p.ralritor_produto.ralritor_produto_composicao_item.Any(q => q.codi_produto_item == codigoProdutoAtual) &&
                                                                 p.ralritor_venda.situ_venda != "C" &&
                                                                 p.ralritor_venda != null &&
                                                                 (p.ralritor_venda.codi_ordem_servico_oficina == null ||
                                                                  p.ralritor_venda.codi_ordem_servico_oficina == 0) &&
                                                                 (p.ralritor_venda.data_venda >= dataInicialEstoque))
                                .GroupBy(d => new
                                {
                                    codigoEmpresa = d.ralritor_venda.codi_empresa,
                                    dataVenda = EntityFunctions.TruncateTime(d.ralritor_venda.data_venda),
                                    codigoProduto = d.codi_produto,
                                    codigoCombinacaoGrade = d.codi_combinacao_grade,
                                    codigoUnidade = d.codi_unidade_medida
                                }).Select(d => new
                                {
                                    codigoEmpresa = d.Key.codigoEmpresa,
                                    dataVenda = d.Key.dataVenda,
                                    codigoProduto = d.Key.codigoProduto,
                                    codigoCombinacaoGrade = d.Key.codigoCombinacaoGrade,
                                    codigoUnidade = d.Key.codigoUnidade,
                                    quantidade = d.Sum(s => s.qtde_produto)
                                }).OrderBy(s => s.dataVenda).AsNoTracking().ToList();

                        foreach (var item in vendasKitCompostoCombo)
                        {
                            tempo = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                            PercentualProgresso = (int)Math.Round(((passo / passoTotal) * 100), 0);


                            TarefaAtual = "Calculando Estoque..." + produto.nome_produto + " (Baixa de Insumos/Ingredientes)|";
                            TarefaAtual = TarefaAtual + tempo + "  Processando " + passo + " de " + passoTotal + " itens";

                            // For each group, the parent product is loaded and its composition
                            // line for the current ingredient is found. First throws if no such
                            // line exists.
                            var qtdeBaixa = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == item.codigoProduto).ralritor_produto_composicao_item.First(q => q.codi_produto_item == codigoProdutoAtual);
                            // The parent's sold quantity is multiplied by the ingredient quantity
                            // per unit. Selling 5 kits that use 2 units each gives a write-off of
                            // 10.
                            decimal? quantidade = item.quantidade * qtdeBaixa.qtde_produto;
                            // Ingredient write-offs always use combination 0, whatever the grid
                            // setting of the ingredient.
                            AtualizaEstoque(produto, 0, item.dataVenda.Value, (-quantidade).Value, 0, "BAIXA DE INSUMO ", (Titanium.Login.SeparaEstoquePorEmpresa ? item.codigoEmpresa : 0).Value, true, "B");
                            Contexto.SaveChanges();
                        }
                    }

                    //***** LANÇAMENTOS DE PRE-VENDAS *****
                    /**********************************************************/

                    foreach (var item in Contexto.ralritor_prevenda_item.Where(p => p.ralritor_prevenda.situ_prevenda != "C" &&
                                                                                 p.ralritor_prevenda != null &&
                                                                                 p.ralritor_prevenda.data_prevenda >= dataInicialEstoque &&
                                                                                 p.codi_produto == codigoProdutoAtual).AsNoTracking().ToList())
                    {
                        // Pre-sales that are already linked to a sale are skipped; only pre-sales
                        // not linked to a sale are replayed here.
                        if (item.ralritor_prevenda.ralritor_venda != null)
                            continue;

                        tempo = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);


                        TarefaAtual = "Calculando Estoque..." + produto.nome_produto + " (Pré-Vendas)|";
                        TarefaAtual = TarefaAtual + tempo + "  Processando " + passo + " de " + passoTotal + " itens";

                        var venda = item.ralritor_prevenda;
                        var codigoUnidade = item.codi_unidade_medida;
                        // Each pre-sale line is posted on its own, with no grouping by day.
                        decimal? quantidade = item.qtde_produto;

                        if (codigoUnidade == produto.codi_unidade_medida_embalagem)
                            quantidade = item.qtde_produto * produto.qtde_unidade_embalagem;

                        var codigoCombinacaoGrade = combinacaGrade ? item.codi_combinacao_grade ?? 0 : (short)0;


                        // The value is the unit cost (0 when missing) times the converted
                        // quantity, rounded to 2 places. For example, 3.333 × 3 = 9.999 becomes
                        // 10.00.
                        var valorTotal = Math.Round(((item.cust_unitario ?? 0) * quantidade).Value, 2);
                        // Pre-sales go in with negative quantity and value, dated on the pre-sale
                        // and attributed to its company when stock is separated by company.
                        AtualizaEstoque(produto, codigoCombinacaoGrade, venda.data_prevenda.Value, (-quantidade).Value, -valorTotal, "PREVENDA", (Titanium.Login.SeparaEstoquePorEmpresa ? venda.codi_empresa : 0).Value, true, "B");
                        Contexto.SaveChanges();
                    }
                    //***** LANÇAMENTOS DE OS *****
                    /**********************************************************/

                    foreach (var item in Contexto.ralritor_o_s_oficina_item.Where(p => p.ralritor_o_s_oficina.situ_ordem_servico_oficina != "C" &&
                                                                                    p.ralritor_o_s_oficina != null &&
                                                                                    p.data_baixa_estoque >= dataInicialEstoque &&
                                                                                    p.codi_produto == codigoProdutoAtual).AsNoTracking().ToList())
                    {
                        // Workshop order items are selected by their own stock write-off date.
                        // Items without that date fail the comparison and are left out, so the
                        // cast below always has a value.
                        tempo = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                        TarefaAtual = "Calculando Estoque..." + produto.nome_produto + " (Pré-Vendas)|";
                        TarefaAtual = TarefaAtual + tempo + "  Processando " + passo + " de " + passoTotal + " itens";

                        var os = item.ralritor_o_s_oficina;
                        var codigoUnidade = item.codi_unidade_medida;
                        // Quantity is converted to base units with the same packaging rule as the
                        // other movements.
                        decimal quantidade = item.qtde_produto;

                        if (codigoUnidade == produto.codi_unidade_medida_embalagem)
                            quantidade = item.qtde_produto * produto.qtde_unidade_embalagem;

                        var codigoCombinacaoGrade = combinacaGrade ? item.codi_combinacao_grade ?? 0 : (short)0;

                        var valorTotal = Math.Round(item.cust_unitario * quantidade, 2);
                        // Workshop items are posted negative with the same "PREVENDA" label as
                        // pre-sales, but dated on the write-off date and attributed to the order's
                        // company.
                        AtualizaEstoque(produto, codigoCombinacaoGrade, (DateTime)item.data_baixa_estoque, -quantidade, -valorTotal, "PREVENDA", (Titanium.Login.SeparaEstoquePorEmpresa ? os.codi_empresa : 0).Value, true, "B");
                        Contexto.SaveChanges();
                    }
                    //***** LANÇAMENTOS DE DEVOLUÇÃO *****
                    /**********************************************************/
                    foreach (var item in Contexto.ralritor_devolucao_venda_item.Where(p => p.ralritor_devolucao_venda != null &&
                                                                                        p.ralritor_devolucao_venda.data_devolucao >= dataInicialEstoque &&
                                                                                        p.codi_produto == codigoProdutoAtual).AsNoTracking().ToList())
                    {
                        // Sale returns have no cancellation filter; every return line in the
                        // period for this product is replayed.
                        tempo = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                        TarefaAtual = "Calculando Estoque..." + produto.nome_produto + " (Devoluções)|";
                        TarefaAtual = TarefaAtual + tempo + "  Processando " + passo + " de " + passoTotal + " itens";

                        var venda = item.ralritor_devolucao_venda;
                        var codigoUnidade = item.codi_unidade_medida;
                        decimal quantidade = item.qtde_devolucao_produto;

                        if (codigoUnidade == produto.codi_unidade_medida_embalagem)
                            quantidade = item.qtde_devolucao_produto * produto.qtde_unidade_embalagem;

                        var codigoCombinacaoGrade = combinacaGrade ? item.codi_combinacao_grade ?? 0 : (short)0;

                        // The return value is the line's unit cost times the converted quantity,
                        // rounded to 2 places.
                        var valorTotal = Math.Round(item.cust_unitario * quantidade, 2);
                        // Returned goods come back into stock with a positive quantity and value,
                        // labelled "ENTRADA" and dated on the return.
                        AtualizaEstoque(produto, codigoCombinacaoGrade, (DateTime)venda.data_devolucao, quantidade, valorTotal, "ENTRADA", (Titanium.Login.SeparaEstoquePorEmpresa ? venda.codi_empresa : 0).Value, true, "B");
                        Contexto.SaveChanges();
                    }
                    //***** LANÇAMENTOS DE DEVOLUÇÃO DE TROCA *****
                    /**********************************************************/
                    foreach (var item in Contexto.ralritor_devolucao_troca_item.Where(p => p.ralritor_devolucao_venda != null &&
                                                                                        p.ralritor_devolucao_venda.data_devolucao >= dataInicialEstoque &&
                                                                                        p.codi_produto == codigoProdutoAtual).AsNoTracking().ToList())
                    {
                        // Items handed out in an exchange are read from the same return documents,
                        // selected by the return date.
                        tempo = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                        TarefaAtual = "Calculando Estoque..." + produto.nome_produto + " (Devoluções)|";
                        TarefaAtual = TarefaAtual + tempo + "  Processando " + passo + " de " + passoTotal + " itens";

                        var venda = item.ralritor_devolucao_venda;
                        var codigoUnidade = item.codi_unidade_medida;
                        decimal quantidade = item.qtde_trocada_produto;

                        if (codigoUnidade == produto.codi_unidade_medida_embalagem)
                            quantidade = item.qtde_trocada_produto * produto.qtde_unidade_embalagem;

                        var codigoCombinacaoGrade = combinacaGrade ? item.codi_combinacao_grade ?? 0 : (short)0;

                        var valorTotal = Math.Round(item.cust_unitario * quantidade, 2);
                        // Exchange items leave stock with negative quantity and value under
                        // "SAIDATROCA", so a return with an exchange gives one positive and one
                        // negative movement.
                        AtualizaEstoque(produto, codigoCombinacaoGrade, (DateTime)venda.data_devolucao, -quantidade, -valorTotal, "SAIDATROCA", (Titanium.Login.SeparaEstoquePorEmpresa ? venda.codi_empresa : 0).Value, true, "B");
                        Contexto.SaveChanges();
                    }
                    /**********************************************************/
                    //***** LANÇAMENTOS DE SAÍDAS *****
                    /**********************************************************/
                    foreach (var item in Contexto.ralritor_saida_produto_item.Where(p => p.ralritor_saida_produto != null &&
                                                                                      p.ralritor_saida_produto.data_saida >= dataInicialEstoque &&
                                                                                      p.codi_produto == codigoProdutoAtual).AsNoTracking().ToList())
                    {
                        // Manual outputs are replayed last for each product. There is no
                        // cancellation filter, and they are selected by their output date.
                        tempo = GerenciadorTempo.TempoDecorridoHhMmSs(horaInicio, DateTime.Now);
                        TarefaAtual = "Calculando Estoque..." + produto.nome_produto + " (Saídas)|";
                        TarefaAtual = TarefaAtual + tempo + "  Processando " + passo + " de " + passoTotal + " itens";

                        var saida = item.ralritor_saida_produto;
                        var codigoUnidade = item.codi_unidade_medida_saida;
                        decimal quantidade = item.qtde_produto;

                        if (codigoUnidade == produto.codi_unidade_medida_embalagem)
                            quantidade = item.qtde_produto * produto.qtde_unidade_embalagem;

                        var codigoCombinacaoGrade = combinacaGrade ? item.codi_combinacao_grade ?? 0 : (short)0;

                        var valorTotal = Math.Round(item.cust_unitario * quantidade, 2);
                        // Manual outputs are posted negative with their cost value, dated on the
                        // output, under the "SAIDA" label.
                        AtualizaEstoque(produto, codigoCombinacaoGrade, (DateTime)saida.data_saida, -quantidade, -valorTotal, "SAIDA", (Titanium.Login.SeparaEstoquePorEmpresa ? saida.codi_empresa : 0).Value, true, "B");
                        Contexto.SaveChanges();
                    }

                    // The counter moves forward only after all of this product's movements are
                    // replayed, and the percentage is recomputed for the next message.
                    passo++;
                    PercentualProgresso = (int)Math.Round(((passo / passoTotal) * 100), 0);
                }

                // Reached only when every product finished without an exception.
                return "Sucesso";
            }
            catch (Exception ex)
            {
                // Any exception stops the whole run. Products and movements already saved stay in
                // the database, because each step called SaveChanges on its own.
                ErroOcorrido = ex;
                return "Erro";
            }
        }
    }
}
