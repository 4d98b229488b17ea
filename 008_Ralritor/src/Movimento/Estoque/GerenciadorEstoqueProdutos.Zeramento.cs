/*
 * Zeroes the counter stock of a set of products on a chosen date and reports the outcome as the
 * string "Sucesso" or "Erro". The date's movement rows are loaded into memory once: entries,
 * pre-sales, service-order items, sales, exits, returns and exchanges. For each product, an
 * opening balance comes from initial stock or the last stock snapshot before the date, and every
 * movement is folded into one ItemEstoqueProdutoAgrupado row per product and grade combination.
 * After rounding and the positive/negative filter, negative balances become lines of one new entry
 * document and positive balances become lines of one new exit document, each posted through
 * AtualizaEstoque. Progress goes to TarefaAtual and PercentualProgresso, and any exception is kept
 * in ErroOcorrido.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Estoque
{
    public partial class GerenciadorEstoqueProdutos
    {

        /// <summary>
        /// Retorna Sucesso ou Erro. Caso algum erro tenha ocorrido, o mesmo fica gravado na propriedade ErroOcorrido desta mesma classe.
        /// </summary>
        public string ZeraEstoqueBalcao(DateTime dataZeramento, string estoquePositivoOuNegativo, int codigoMarcaSelecionada, int codigoDepartamentoSelecionado, int codigoGrupoSelecionado, int codigoSecaoSelecionada, int codigoProdutoSelecionado)
        {
            // Start time of the whole run; every progress message shows the time elapsed since
            // this moment, formatted by GerenciadorTempo.TempoDecorridoHhMmSs.
            DateTime inicioProcesso = DateTime.Now;

            // True only when the stock-control and kit-sale parameters are both "S" and the
            // production-map parameter is anything but "S". It is read once here and decides, for
            // every product, whether the extra pass over sales runs, the one that subtracts the
            // product's share of sold compositions.
            var separaEntradaSaidaPelaOS = (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S" && Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_DE_KIT_COMBO_PACOTE_OU_RECEITA_SN) == "S" && Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_MAPA_DE_PRODUCAO_NA_BAIXA_DE_INSUMOS_E_INGREDIENTES_SN) != "S");

            // One context serves every read and write of the run and is disposed when the method
            // returns, whether it returns "Sucesso" or "Erro".
            using (RalritorEntidades _contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
            {
                try
                {
                    // CommandTimeout is in seconds, so each command sent through this context may
                    // run for up to eight minutes before it times out.
                    _contexto.CommandTimeout = 480;

                    // The text after '|' in each progress message is a second part: elapsed time
                    // and counters in the product loop, empty here.
                    TarefaAtual = "Filtrando Entradas do Período... |";
                    // Counter entries ("B") dated exactly on the zeroing date, not cancelled, and
                    // limited to the logged company when stock is separated by company. ToList
                    // brings them into memory once, so the product loop filters them locally
                    // instead of querying once per product.
                    var entradas = _contexto.ralritor_entrada_produto_item.Where(p => p.ralritor_entrada_produto != null && p.ralritor_entrada_produto.situ_entrada_produto != "C" && p.ralritor_entrada_produto.esto_balcao_deposito == "B" && (!Login.SeparaEstoquePorEmpresa || (p.ralritor_entrada_produto.codi_empresa == Login.EmpresaRegistrada.codi_empresa)) && p.ralritor_entrada_produto.data_entrada == dataZeramento).ToList();
                    TarefaAtual = "Filtrando Pré-vendas do Período... |";
                    // Pre-sales of the date that are not cancelled; unlike entries, no
                    // counter/deposit filter is applied to them.
                    var prevendas = _contexto.ralritor_prevenda_item.Where(p => p.ralritor_prevenda != null && p.ralritor_prevenda.situ_prevenda != "C" && (!Login.SeparaEstoquePorEmpresa || (p.ralritor_prevenda.codi_empresa == Login.EmpresaRegistrada.codi_empresa)) && p.ralritor_prevenda.data_prevenda == dataZeramento).ToList();
                    // Service-order items are picked by the date their stock was written off
                    // (data_baixa_estoque), not by the order's own date, and items of cancelled
                    // orders are excluded.
                    var ordensServico = _contexto.ralritor_o_s_oficina_item.Where(p => p.ralritor_o_s_oficina != null && p.ralritor_o_s_oficina.situ_ordem_servico_oficina != "C" && p.data_baixa_estoque == dataZeramento && (!Login.SeparaEstoquePorEmpresa || (p.ralritor_o_s_oficina.codi_empresa == Login.EmpresaRegistrada.codi_empresa))).ToList();

                    TarefaAtual = "Filtrando Vendas do Período... |";
                    // The day after the zeroing date is the exclusive upper bound for sales.
                    // Example: for the 10th at midnight, sales from the 10th 00:00 up to but not
                    // including the 11th 00:00 are kept, so sales stamped with a time of day are
                    // still counted.
                    var dataZeramentoComHora = dataZeramento.AddDays(1);
                    // Sales linked to a service order (order code non-null and non-zero) are left
                    // out; the quantities of service-order items come in through ordensServico
                    // instead.
                    var vendas = _contexto.ralritor_venda_item.Where(p => p.ralritor_venda != null && p.ralritor_venda.situ_venda != "C" && p.ralritor_venda != null && p.ralritor_venda.data_venda >= dataZeramento && p.ralritor_venda.data_venda < dataZeramentoComHora && (p.ralritor_venda.codi_ordem_servico_oficina == null || p.ralritor_venda.codi_ordem_servico_oficina == 0) && (!Login.SeparaEstoquePorEmpresa || (p.ralritor_venda.codi_empresa == Login.EmpresaRegistrada.codi_empresa))).ToList();
                    TarefaAtual = "Filtrando Saídas do Período... |";
                    // Exits of the date; no cancellation status is tested for them.
                    var saidas = _contexto.ralritor_saida_produto_item.Where(p => p.ralritor_saida_produto != null && (!Login.SeparaEstoquePorEmpresa || (p.ralritor_saida_produto.codi_empresa == Login.EmpresaRegistrada.codi_empresa)) && p.ralritor_saida_produto.data_saida == dataZeramento).ToList();
                    TarefaAtual = "Filtrando Devoluções do Período... |";
                    // Returned sale items of the date, reached through their return header for the
                    // date and company checks.
                    var devolucoes = _contexto.ralritor_devolucao_venda_item.Where(p => p.ralritor_devolucao_venda != null && (!Login.SeparaEstoquePorEmpresa || (p.ralritor_devolucao_venda.codi_empresa == Login.EmpresaRegistrada.codi_empresa)) && p.ralritor_devolucao_venda.data_devolucao == dataZeramento).ToList();
                    TarefaAtual = "Filtrando Trocas do Período... |";
                    // Exchange items share the return header (ralritor_devolucao_venda), so they
                    // are selected by the same return date and company rule as the returns above.
                    var trocas = _contexto.ralritor_devolucao_troca_item.Where(p => p.ralritor_devolucao_venda != null && (!Login.SeparaEstoquePorEmpresa || (p.ralritor_devolucao_venda.codi_empresa == Login.EmpresaRegistrada.codi_empresa)) && p.ralritor_devolucao_venda.data_devolucao == dataZeramento).ToList();

                    TarefaAtual = "Carregando Lista de Produtos... |";

                    List<ralritor_produto> produtos;
                    // A selected product code above zero overrides the other filters and loads
                    // just that product. Otherwise, brand, department, section and group each act
                    // as a filter only when the code is non-zero, and with all four at zero every
                    // product is loaded, ordered by name. The group is reached through the
                    // product's department.
                    if (codigoProdutoSelecionado <= 0)
                        produtos = _contexto.ralritor_produto.Where(p => (codigoMarcaSelecionada == 0 || p.codi_marca_fabricante == codigoMarcaSelecionada) && (codigoDepartamentoSelecionado == 0 || p.codi_departamento_produto == codigoDepartamentoSelecionado) && (codigoSecaoSelecionada == 0 || p.codi_secao_estoque == codigoSecaoSelecionada) && (codigoGrupoSelecionado == 0 || p.ralritor_departamento_produto.codi_grupo_produto == codigoGrupoSelecionado)).OrderBy(p => p.nome_produto).ToList();
                    else
                        produtos = _contexto.ralritor_produto.Where(p => p.codi_produto == codigoProdutoSelecionado).ToList();

                    // Result list: one row per product and grade combination (codigoProduto,
                    // codigoCombinacaoGrade). Every movement below is merged into it, and the list
                    // is later turned into entry or exit lines.
                    var itensEstoque = new List<ItemEstoqueProdutoAgrupado>();
                    // The counter starts at 1 so the first message reads "1 de N"; it is advanced
                    // by the post-increment inside the message text.
                    var progressoAtual = 1m;
                    var progressoTotal = (decimal)produtos.Count;

                    foreach (var prodAtual in produtos)
                    {
                        var codigoProdutoAtual = prodAtual.codi_produto;
                        // Products registered after the zeroing date had no stock on it and are
                        // skipped; this happens before the progress counter moves, so skipped
                        // products are not counted as processed.
                        if (prodAtual.data_cadastro > dataZeramento) continue;

                        var tempoDecorrido = Titanium.Utilitarios.GerenciadorTempo.TempoDecorridoHhMmSs(inicioProcesso, DateTime.Now);
                        // Percentage worked out in decimal and rounded to a whole number with
                        // round-to-even. Example: product 3 of 8 gives 37.5, which rounds to 38;
                        // product 1 of 200 gives 0.5, which rounds to 0.
                        PercentualProgresso = (int)Math.Round((progressoAtual / progressoTotal * 100), 0);
                        // progressoAtual++ puts the current number into the text and then advances
                        // it for the next product.
                        TarefaAtual = "Calculando Estoque..." + prodAtual.nome_produto + '|' + tempoDecorrido + "  Processando " + progressoAtual++ + " de " + progressoTotal + " itens";

                        // Template row for the product; a product without a unit of measure gets
                        // "??". novoItem points to it at first and is replaced by a fresh row in
                        // each movement handler below.
                        var itemEstoque = new ItemEstoqueProdutoAgrupado{numeCodigoBarras = prodAtual.codi_barras, codigoProduto = prodAtual.codi_produto, dataCadastroProduto = prodAtual.data_cadastro.Value, unidadeMedida = prodAtual.geral_unidade_medida_unitaria == null ? "??" : prodAtual.geral_unidade_medida_unitaria.unid_medida};
                        var novoItem = itemEstoque;

                        // Display texts: the brand is appended to the product name when present. A
                        // missing department, group or section gives "?", and the group gets " ?
                        // NÃO LOCALIZADO" when the department exists but has no group. These
                        // strings are copied into every row created for the product.
                        var marca = prodAtual.geral_marca_fabricante == null ? "" : prodAtual.geral_marca_fabricante.nome_marca_fabricante;
                        var produt = prodAtual.nome_produto;
                        if (!string.IsNullOrEmpty(marca)) produt += " " + marca;
                        var depto = prodAtual.ralritor_departamento_produto == null ? "?" : prodAtual.ralritor_departamento_produto.nome_departamento_produto;
                        var grupo = prodAtual.ralritor_departamento_produto == null ? "?" : prodAtual.ralritor_departamento_produto.ralritor_grupo_produto == null ? " ? NÃO LOCALIZADO" : prodAtual.ralritor_departamento_produto.ralritor_grupo_produto.nome_grupo_produto;
                        var secao = prodAtual.ralritor_secao_estoque == null ? "?" : prodAtual.ralritor_secao_estoque.nome_secao_estoque;
                        var qtdeFracionavel = prodAtual.stat_unidade_fracionavel.EhVerdadeiro();
                        // A product counts as having a grade when any of the colour, lot, size or
                        // expiry grade flags is set. This choice decides which opening-balance
                        // branch runs, and the flag is copied into each new row.
                        var produtoPossuiGrade = prodAtual.stat_grade_cor.EhVerdadeiro() || prodAtual.stat_grade_lote.EhVerdadeiro() || prodAtual.stat_grade_tamanho.EhVerdadeiro() || prodAtual.stat_grade_vencimento.EhVerdadeiro();
                        // Current unit price: every valorEstoqueFinal set below ends as a quantity
                        // times this price, even where a stored value was read first.
                        var valorUnitarioAtual = prodAtual.prec_unitario1;

                        itemEstoque.numeCodigoBarras = prodAtual.codi_barras;
                        itemEstoque.codigoProduto = prodAtual.codi_produto;
                        itemEstoque.nomeProduto = produt;
                        itemEstoque.nomeDepartamento = depto;
                        itemEstoque.nomeGrupo = grupo;
                        itemEstoque.nomeMarcaFabricante = marca;
                        itemEstoque.nomeSecao = secao;
                        itemEstoque.codigoUnidadeMedida = prodAtual.codi_unidade_medida_unitaria ?? 0;
                        itemEstoque.qtdeFracionavel = qtdeFracionavel;
                        itemEstoque.produtoPossuiGrade = produtoPossuiGrade;

                        // Products with a grade get one opening balance per grade combination; the
                        // combinations are gathered from the three sources below.
                        if (produtoPossuiGrade)
                        {
                            var combinacoesGrades = new List<Titanium.Controles.ItemCaixaCombinacao>();
                            // First source: the product's initial grade stock (per company when
                            // separated). A row without a combination record is listed as "Sem
                            // Grade", and a null code becomes key 0.
                            _contexto.ralritor_estoque_inicial_grade_produto.Where(p => p.codi_produto == codigoProdutoAtual && (!Login.SeparaEstoquePorEmpresa || (p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))).ToList().ForEach(s => combinacoesGrades.Add(new Titanium.Controles.ItemCaixaCombinacao { texto = s.ralritor_combinacao_grade == null ? "Sem Grade" : s.ralritor_combinacao_grade.nome_combinacao_grade, chaveNumerica = s.codi_combinacao_grade ?? 0 }));
                            // Second source: the product's non-cancelled entry items of any date.
                            // A combination is added only if its key (null taken as 0) is not
                            // already in the list.
                            _contexto.ralritor_entrada_produto_item.Where(p => p.codi_produto == codigoProdutoAtual && p.ralritor_entrada_produto != null && p.ralritor_entrada_produto.situ_entrada_produto != "C" && (!Login.SeparaEstoquePorEmpresa || (p.ralritor_entrada_produto.codi_empresa == Login.EmpresaRegistrada.codi_empresa))).ToList().ForEach(s => { if (!combinacoesGrades.Any(c => c.chaveNumerica == (s.codi_combinacao_grade ?? 0))) combinacoesGrades.Add(new Titanium.Controles.ItemCaixaCombinacao { texto = s.ralritor_combinacao_grade == null ? "Sem Grade" : s.ralritor_combinacao_grade.nome_combinacao_grade, chaveNumerica = s.codi_combinacao_grade ?? 0 }); });
                            // Third source: stored stock snapshots of the product, with the same
                            // key-based check. The list is then ordered by display text, and each
                            // combination is processed in turn.
                            _contexto.ralritor_estoque_produto.Where(p => p.codi_produto == codigoProdutoAtual && (!Login.SeparaEstoquePorEmpresa || (p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))).ToList().ForEach(s => { if (!combinacoesGrades.Any(c => c.chaveNumerica == (s.codi_combinacao_grade ?? 0))) combinacoesGrades.Add(new Titanium.Controles.ItemCaixaCombinacao { texto = s.ralritor_combinacao_grade == null ? "Sem Grade" : s.ralritor_combinacao_grade.nome_combinacao_grade, chaveNumerica = s.codi_combinacao_grade ?? 0 }); });
                            (combinacoesGrades.ToList().OrderBy(c => c.texto)).ToList().ForEach(combinacao =>
                            {
                                // Combination code from the source row, or 0 when that row had
                                // none.
                                var codigoCombinacaoGrade = combinacao.chaveNumerica;

                                // A product registered on the zeroing date itself has no earlier
                                // snapshot, so its initial grade stock for this combination counts
                                // as the day's entry; products registered earlier use the last
                                // snapshot instead.
                                if (prodAtual.data_cadastro == dataZeramento)
                                {
                                    _contexto.ralritor_estoque_inicial_grade_produto.Where(p => p.codi_produto == codigoProdutoAtual && p.codi_combinacao_grade == codigoCombinacaoGrade && (!Login.SeparaEstoquePorEmpresa || (p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))).ToList().ForEach(entrada =>
                                    {
                                        // Each initial-stock row yields a new row with grade 0.
                                        // The grade code and name are set only when the
                                        // combination record is loaded.
                                        novoItem = new ItemEstoqueProdutoAgrupado { codigoProduto = prodAtual.codi_produto, codigoCombinacaoGrade = 0, numeCodigoBarras = prodAtual.codi_barras, nomeProduto = produt, nomeDepartamento = depto, nomeGrupo = grupo, nomeMarcaFabricante = marca, nomeSecao = secao, qtdeFracionavel = qtdeFracionavel };

                                        if (entrada.ralritor_combinacao_grade != null)
                                        {
                                            novoItem.codigoCombinacaoGrade = (short)entrada.codi_combinacao_grade;
                                            novoItem.nomeCombinacaoGrade = entrada.ralritor_combinacao_grade.nome_combinacao_grade;
                                        }

                                        // The initial quantity is booked as a day's entry. The
                                        // entry value uses the purchase price (prec_compra), while
                                        // the stock value below uses the current unit price.
                                        novoItem.qtdeProdutoEntrada = entrada.qtde_estoque_inicial;
                                        novoItem.valorTotalEntrada = (entrada.qtde_estoque_inicial * prodAtual.prec_compra);
                                        novoItem.qtdeEstoqueAtual += entrada.qtde_estoque_inicial;

                                        // Rows are keyed by product and grade combination, so a
                                        // second initial-stock row for the same key is merged into
                                        // the first instead of creating a duplicate.
                                        var itemAgrupado = itensEstoque.FirstOrDefault(p => p.codigoProduto == novoItem.codigoProduto && p.codigoCombinacaoGrade == novoItem.codigoCombinacaoGrade);

                                        if (itemAgrupado != null)
                                        {
                                            itemAgrupado.qtdeEstoqueAnterior += novoItem.qtdeEstoqueAnterior;
                                            itemAgrupado.qtdeProdutoEntrada += novoItem.qtdeProdutoEntrada;
                                            itemAgrupado.valorTotalEntrada += novoItem.valorTotalEntrada;
                                            // Balance rule used by every merge: final = previous +
                                            // entries − exits, then valued at the current unit
                                            // price. Example: previous 10, entries 4 and exits 6
                                            // give 8; at a price of 2.50 the value is 20.00.
                                            itemAgrupado.qtdeEstoqueFinal = itemAgrupado.qtdeEstoqueAnterior + itemAgrupado.qtdeProdutoEntrada - itemAgrupado.qtdeProdutoSaida;
                                            itemAgrupado.valorEstoqueFinal = itemAgrupado.qtdeEstoqueFinal * valorUnitarioAtual;
                                            itemAgrupado.qtdeEstoqueAtual += novoItem.qtdeEstoqueAtual;
                                        }
                                        else
                                        {
                                            // New row: there is no previous balance, so the final
                                            // balance is just the entry quantity.
                                            novoItem.codigoUnidadeMedida = prodAtual.codi_unidade_medida_unitaria ?? 0;
                                            novoItem.produtoPossuiGrade = produtoPossuiGrade;
                                            novoItem.qtdeEstoqueFinal += novoItem.qtdeProdutoEntrada;
                                            novoItem.valorEstoqueFinal = novoItem.qtdeEstoqueFinal * valorUnitarioAtual;
                                            itensEstoque.Add(novoItem);
                                        }
                                    });
                                }

                                else if (prodAtual.data_cadastro < dataZeramento)
                                {
                                    // Snapshots strictly before the zeroing date, oldest first, so
                                    // Last() below is the most recent balance recorded before the
                                    // zeroing day.
                                    var estoqueAnterior = _contexto.ralritor_estoque_produto.Where(p => p.codi_produto == codigoProdutoAtual && p.codi_combinacao_grade == codigoCombinacaoGrade && (!Login.SeparaEstoquePorEmpresa || (p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)) && p.data_estoque < dataZeramento).OrderBy(p => p.data_estoque).ToList();

                                    if (estoqueAnterior.Any())
                                    {
                                        var estoqueEntrada = estoqueAnterior.Last();

                                        // The row for this combination carries the snapshot
                                        // quantity as its previous, final and current balance.
                                        novoItem = new ItemEstoqueProdutoAgrupado { numeCodigoBarras = prodAtual.codi_barras, codigoProduto = prodAtual.codi_produto, nomeProduto = produt, dataCadastroProduto = prodAtual.data_cadastro.Value, nomeDepartamento = depto, nomeGrupo = grupo, nomeMarcaFabricante = marca, nomeSecao = secao, codigoUnidadeMedida = prodAtual.codi_unidade_medida_unitaria ?? 0, qtdeFracionavel = qtdeFracionavel, codigoCombinacaoGrade = combinacao.chaveNumerica, produtoPossuiGrade = true };
                                        var combinacao_ = _contexto.ralritor_combinacao_grade.FirstOrDefault(p => p.codi_combinacao_grade == codigoCombinacaoGrade);
                                        // The name falls back to "SEM GRADE " when the combination
                                        // record is missing, but the check further down keeps such
                                        // a row out of the list.
                                        novoItem.nomeCombinacaoGrade = combinacao_ == null ? "SEM GRADE " : combinacao_.nome_combinacao_grade;
                                        novoItem.qtdeEstoqueAnterior = estoqueEntrada.qtde_estoque ?? 0;
                                        novoItem.qtdeEstoqueFinal = estoqueEntrada.qtde_estoque ?? 0;
                                        novoItem.valorEstoqueFinal = estoqueEntrada.valo_estoque ?? 0;
                                        novoItem.qtdeEstoqueAtual = estoqueEntrada.qtde_estoque ?? 0;
                                        // The stored snapshot value assigned just above is
                                        // replaced by quantity times the current unit price.
                                        novoItem.valorEstoqueFinal = novoItem.qtdeEstoqueFinal * valorUnitarioAtual;
                                        // Only combinations that exist in the combination table
                                        // get an opening row here.
                                        if (combinacao_ != null) itensEstoque.Add(novoItem);
                                    }
                                }
                            });
                        }

                        else
                        {
                            // A non-grade product registered on the date books its initial
                            // quantity plus qtde_estoque_ralritor_plus as a day's entry. This
                            // happens only when the sum is positive and either stock is not split
                            // by company or the logged company has code 1.
                            if (prodAtual.data_cadastro == dataZeramento && (!Login.SeparaEstoquePorEmpresa || Login.EmpresaRegistrada.codi_empresa == 1) && ((prodAtual.qtde_estoque_inicial + prodAtual.qtde_estoque_ralritor_plus) > 0))
                            {
                                // Example: an initial quantity of 5 plus 3 gives an entry of 8.
                                // The final and current balance become 8, and at a unit price of
                                // 2.00 the entry and stock values are 16.00.
                                novoItem = new ItemEstoqueProdutoAgrupado { numeCodigoBarras = prodAtual.codi_barras, codigoProduto = prodAtual.codi_produto, nomeProduto = produt, dataCadastroProduto = prodAtual.data_cadastro.Value, nomeDepartamento = depto, nomeGrupo = grupo, nomeMarcaFabricante = marca, nomeSecao = secao, qtdeFracionavel = qtdeFracionavel, codigoCombinacaoGrade = 0, produtoPossuiGrade = false, qtdeProdutoEntrada = (prodAtual.qtde_estoque_inicial + prodAtual.qtde_estoque_ralritor_plus) };
                                novoItem.valorTotalEntrada = novoItem.qtdeProdutoEntrada * valorUnitarioAtual;
                                novoItem.qtdeEstoqueAtual += novoItem.qtdeProdutoEntrada;
                                novoItem.codigoUnidadeMedida = prodAtual.codi_unidade_medida_unitaria ?? 0;
                                novoItem.produtoPossuiGrade = false;
                                novoItem.qtdeEstoqueFinal += novoItem.qtdeProdutoEntrada;
                                novoItem.valorEstoqueFinal = novoItem.qtdeEstoqueFinal * valorUnitarioAtual;
                                itensEstoque.Add(novoItem);
                            }
                            else if (prodAtual.data_cadastro < dataZeramento)
                            {
                                // Non-grade snapshots are the ones stored with grade code 0, taken
                                // strictly before the date and ordered oldest first.
                                var estoqueAnterior = _contexto.ralritor_estoque_produto.Where(p => p.codi_produto == codigoProdutoAtual && p.codi_combinacao_grade == 0 && (!Login.SeparaEstoquePorEmpresa || (p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)) && p.data_estoque < dataZeramento).OrderBy(p => p.data_estoque).ToList();
                                decimal estoque;
                                decimal valorTotalEstoque;
                                // The opening balance comes from the first case that applies. With
                                // no snapshot before the date, the initial plus
                                // qtde_estoque_ralritor_plus quantity is used when it is positive.
                                // Otherwise the latest snapshot is used, or zero when there is
                                // neither.
                                if (!estoqueAnterior.Any() && ((prodAtual.qtde_estoque_inicial + prodAtual.qtde_estoque_ralritor_plus) > 0))
                                {
                                    estoque = prodAtual.qtde_estoque_inicial + prodAtual.qtde_estoque_ralritor_plus;
                                    valorTotalEstoque = (novoItem.qtdeProdutoEntrada * valorUnitarioAtual);
                                }
                                else if (estoqueAnterior.Any())
                                {
                                    // Quantity and value of the latest snapshot before the date;
                                    // nulls become 0.
                                    var estoqueEntrada = estoqueAnterior.Last();
                                    estoque = estoqueEntrada.qtde_estoque ?? 0;
                                    valorTotalEstoque = estoqueEntrada.valo_estoque ?? 0;
                                }
                                else
                                {
                                    estoque = 0;
                                    valorTotalEstoque = 0;
                                }

                                // A zero opening balance creates no row here; a later movement of
                                // the same product may still create one.
                                if (estoque != 0)
                                {
                                    novoItem = new ItemEstoqueProdutoAgrupado { numeCodigoBarras = prodAtual.codi_barras, codigoProduto = prodAtual.codi_produto, codigoCombinacaoGrade = 0, nomeProduto = produt, dataCadastroProduto = prodAtual.data_cadastro.Value, nomeDepartamento = depto, nomeGrupo = grupo, nomeMarcaFabricante = marca, nomeSecao = secao, codigoUnidadeMedida = prodAtual.codi_unidade_medida_unitaria ?? 0, qtdeFracionavel = qtdeFracionavel, produtoPossuiGrade = false, qtdeEstoqueAnterior = estoque, qtdeEstoqueFinal = estoque, valorEstoqueFinal = valorTotalEstoque, qtdeEstoqueAtual = estoque };

                                    // As in the grade branch, the opening value is recomputed as
                                    // quantity times the current unit price, replacing
                                    // valorTotalEstoque.
                                    novoItem.valorEstoqueFinal = novoItem.qtdeEstoqueFinal * valorUnitarioAtual;
                                    itensEstoque.Add(novoItem);
                                }
                            }
                        }

                        // The day's counter entries for this product. Each entry builds a fresh
                        // row, which is then either merged into the existing row for its product
                        // and grade or added as a new one. Entries add to stock, so the merge adds
                        // quantities.
                        entradas.Where(p => p.codi_produto == codigoProdutoAtual).ToList().ForEach(entrada =>
                        {
                            novoItem = new ItemEstoqueProdutoAgrupado { codigoProduto = prodAtual.codi_produto, codigoCombinacaoGrade = 0, numeCodigoBarras = prodAtual.codi_barras, nomeProduto = produt, nomeDepartamento = depto, nomeGrupo = grupo, nomeMarcaFabricante = marca, nomeSecao = secao, qtdeFracionavel = qtdeFracionavel };

                            if (entrada.ralritor_combinacao_grade != null)
                            {
                                novoItem.codigoCombinacaoGrade = (short)entrada.codi_combinacao_grade;
                                novoItem.nomeCombinacaoGrade = entrada.ralritor_combinacao_grade.nome_combinacao_grade;
                            }

                            // An entry dated before the zeroing date raises the previous balance.
                            // One dated on it counts as a day's entry, together with its total
                            // value.
                            if (entrada.ralritor_entrada_produto.data_entrada < dataZeramento) novoItem.qtdeEstoqueAnterior = entrada.qtde_produto;
                            else if (entrada.ralritor_entrada_produto.data_entrada == dataZeramento)
                            {
                                novoItem.qtdeProdutoEntrada = entrada.qtde_produto;
                                novoItem.valorTotalEntrada = entrada.valo_total;
                            }

                            // The fresh row's current quantity takes this movement's signed
                            // quantity (plus for entries and returns, minus for outgoing
                            // movements), and that amount is then summed into the grouped row.
                            novoItem.qtdeEstoqueAtual += entrada.qtde_produto;
                            var itemAgrupado = itensEstoque.FirstOrDefault(p => p.codigoProduto == novoItem.codigoProduto && p.codigoCombinacaoGrade == novoItem.codigoCombinacaoGrade);

                            if (itemAgrupado != null)
                            {
                                itemAgrupado.qtdeEstoqueAnterior += novoItem.qtdeEstoqueAnterior;
                                itemAgrupado.qtdeProdutoEntrada += novoItem.qtdeProdutoEntrada;
                                itemAgrupado.valorTotalEntrada += novoItem.valorTotalEntrada;
                                itemAgrupado.qtdeEstoqueFinal = itemAgrupado.qtdeEstoqueAnterior + itemAgrupado.qtdeProdutoEntrada - itemAgrupado.qtdeProdutoSaida;
                                itemAgrupado.valorEstoqueFinal = itemAgrupado.qtdeEstoqueFinal * valorUnitarioAtual;
                                itemAgrupado.qtdeEstoqueAtual += novoItem.qtdeEstoqueAtual;
                            }
                            else
                            {
                                novoItem.codigoUnidadeMedida = prodAtual.codi_unidade_medida_unitaria ?? 0;
                                novoItem.produtoPossuiGrade = produtoPossuiGrade;
                                // New row from an entry: the final balance equals the entry
                                // quantity.
                                novoItem.qtdeEstoqueFinal += novoItem.qtdeProdutoEntrada;
                                novoItem.valorEstoqueFinal = novoItem.qtdeEstoqueFinal * valorUnitarioAtual;
                                itensEstoque.Add(novoItem);
                            }
                        });

                        // The day's sales of this product itself; kit contents are handled in the
                        // pass after this one. Sales reduce stock, so a merge lowers the previous
                        // balance for earlier dates and adds the quantity to the exits for the
                        // zeroing date.
                        vendas.Where(p => p.codi_produto == codigoProdutoAtual).ToList().ForEach(venda =>
                        {
                            novoItem = new ItemEstoqueProdutoAgrupado { codigoProduto = prodAtual.codi_produto, codigoCombinacaoGrade = 0, numeCodigoBarras = prodAtual.codi_barras, nomeProduto = produt, nomeDepartamento = depto, nomeGrupo = grupo, nomeMarcaFabricante = marca, nomeSecao = secao, qtdeFracionavel = qtdeFracionavel };

                            // The grade code is taken only when it is non-null and non-zero. Its
                            // name is looked up in the combination table, and an unknown code
                            // leaves the name empty.
                            if (!venda.codi_combinacao_grade.EstaNuloOuZero())
                            {
                                novoItem.codigoCombinacaoGrade = (short)venda.codi_combinacao_grade;
                                var combinacao = _contexto.ralritor_combinacao_grade.FirstOrDefault(p => p.codi_combinacao_grade == novoItem.codigoCombinacaoGrade);
                                novoItem.nomeCombinacaoGrade = combinacao == null ? "" : combinacao.nome_combinacao_grade;
                            }

                            // data_venda carries a time of day, so its .Date part is what is
                            // compared with the zeroing date.
                            if (venda.ralritor_venda.data_venda.Value.Date < dataZeramento) novoItem.qtdeEstoqueAnterior = venda.qtde_produto ?? 0;
                            else if (venda.ralritor_venda.data_venda.Value.Date == dataZeramento)
                            {
                                novoItem.qtdeProdutoSaida = venda.qtde_produto ?? 0;
                                novoItem.valorTotalSaida = venda.valo_total ?? 0;
                            }
                            novoItem.qtdeEstoqueAtual -= venda.qtde_produto ?? 0;
                            var itemAgrupado = itensEstoque.FirstOrDefault(p => p.codigoProduto == novoItem.codigoProduto && p.codigoCombinacaoGrade == novoItem.codigoCombinacaoGrade);

                            if (itemAgrupado != null)
                            {
                                // Sales dated before the zeroing date lower the previous balance;
                                // the final balance is then rebuilt with the shared rule.
                                itemAgrupado.qtdeEstoqueAnterior -= novoItem.qtdeEstoqueAnterior;
                                itemAgrupado.qtdeProdutoSaida += novoItem.qtdeProdutoSaida;
                                itemAgrupado.valorTotalSaida += novoItem.valorTotalSaida;
                                itemAgrupado.qtdeEstoqueFinal = itemAgrupado.qtdeEstoqueAnterior + itemAgrupado.qtdeProdutoEntrada - itemAgrupado.qtdeProdutoSaida;
                                itemAgrupado.valorEstoqueFinal = itemAgrupado.qtdeEstoqueFinal * valorUnitarioAtual;
                                itemAgrupado.qtdeEstoqueAtual += novoItem.qtdeEstoqueAtual;
                            }
                            else
                            {
                                novoItem.codigoUnidadeMedida = prodAtual.codi_unidade_medida_unitaria ?? 0;
                                novoItem.produtoPossuiGrade = produtoPossuiGrade;
                                // New row from an outgoing movement: the previous quantity is
                                // negated and the exit is subtracted. Example: a sale of 3 with no
                                // earlier row gives a final balance of −3, which later becomes an
                                // entry line of 3.
                                novoItem.qtdeEstoqueAnterior *= -1;
                                novoItem.qtdeEstoqueFinal = novoItem.qtdeEstoqueAnterior - novoItem.qtdeProdutoSaida;
                                novoItem.valorEstoqueFinal = novoItem.qtdeEstoqueFinal * valorUnitarioAtual;
                                itensEstoque.Add(novoItem);
                            }
                        });

                        // This pass only runs when separaEntradaSaidaPelaOS is true. Each product
                        // triggers one composition lookup per sale of the day, whatever product
                        // was sold.
                        if (separaEntradaSaidaPelaOS)
                        {
                            // This second pass subtracts each sale of a product whose composition
                            // contains this product, multiplied by the quantity this product has
                            // in the sold product's composition.
                            vendas.ToList().ForEach(venda =>
                            {
                                // Looks up the sold product's composition. Sales of products that
                                // do not contain the current product are skipped.
                                var produtoKit = _contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == venda.codi_produto).ralritor_produto_composicao_item;
                                // The composition line for the current product, if there is one;
                                // without it the sale is ignored for this product.
                                var itemKit = produtoKit.FirstOrDefault(p => p.codi_produto_item == codigoProdutoAtual);
                                if (itemKit == null) return;
                                // Quantity of the current product contained in one unit of the
                                // sold product.
                                var qtdeItemKit = itemKit.qtde_produto;

                                novoItem = new ItemEstoqueProdutoAgrupado { codigoProduto = prodAtual.codi_produto, codigoCombinacaoGrade = 0, numeCodigoBarras = prodAtual.codi_barras, nomeProduto = produt, nomeDepartamento = depto, nomeGrupo = grupo, nomeMarcaFabricante = marca, nomeSecao = secao, qtdeFracionavel = qtdeFracionavel };

                                if (!venda.codi_combinacao_grade.EstaNuloOuZero())
                                {
                                    novoItem.codigoCombinacaoGrade = (short)venda.codi_combinacao_grade;
                                    var combinacao = _contexto.ralritor_combinacao_grade.FirstOrDefault(p => p.codi_combinacao_grade == novoItem.codigoCombinacaoGrade);
                                    novoItem.nomeCombinacaoGrade = combinacao == null ? "" : combinacao.nome_combinacao_grade;
                                }

                                // Quantities are scaled by the composition. Example: 2 kits sold
                                // on the date, each holding 3 of this product, give an exit of 6
                                // and lower the current quantity by 6.
                                if (venda.ralritor_venda.data_venda.Value.Date < dataZeramento) novoItem.qtdeEstoqueAnterior = (venda.qtde_produto ?? 0) * qtdeItemKit;
                                else if (venda.ralritor_venda.data_venda.Value.Date == dataZeramento)
                                {
                                    novoItem.qtdeProdutoSaida = (venda.qtde_produto ?? 0) * qtdeItemKit;
                                    // The exit value is the sale line's whole total, not scaled by
                                    // the composition quantity.
                                    novoItem.valorTotalSaida = venda.valo_total ?? 0;
                                }
                                novoItem.qtdeEstoqueAtual -= (venda.qtde_produto ?? 0) * qtdeItemKit;
                                var itemAgrupado = itensEstoque.FirstOrDefault(p => p.codigoProduto == novoItem.codigoProduto && p.codigoCombinacaoGrade == novoItem.codigoCombinacaoGrade);

                                if (itemAgrupado != null)
                                {
                                    itemAgrupado.qtdeEstoqueAnterior -= novoItem.qtdeEstoqueAnterior;
                                    itemAgrupado.qtdeProdutoSaida += novoItem.qtdeProdutoSaida;
                                    itemAgrupado.valorTotalSaida += novoItem.valorTotalSaida;
                                    itemAgrupado.qtdeEstoqueFinal = itemAgrupado.qtdeEstoqueAnterior + itemAgrupado.qtdeProdutoEntrada - itemAgrupado.qtdeProdutoSaida;
                                    itemAgrupado.valorEstoqueFinal = itemAgrupado.qtdeEstoqueFinal * valorUnitarioAtual;
                                    itemAgrupado.qtdeEstoqueAtual += novoItem.qtdeEstoqueAtual;
                                }
                                else
                                {
                                    novoItem.codigoUnidadeMedida = prodAtual.codi_unidade_medida_unitaria ?? 0;
                                    novoItem.produtoPossuiGrade = produtoPossuiGrade;
                                    novoItem.qtdeEstoqueAnterior *= -1;
                                    novoItem.qtdeEstoqueFinal = novoItem.qtdeEstoqueAnterior - novoItem.qtdeProdutoSaida;
                                    novoItem.valorEstoqueFinal = novoItem.qtdeEstoqueFinal * valorUnitarioAtual;
                                    itensEstoque.Add(novoItem);
                                }
                            });
                        }

                        // Pre-sales are outgoing in the same way as sales: earlier dates lower the
                        // previous balance, while the zeroing date adds to the exits and their
                        // value, and the current quantity is reduced.
                        prevendas.Where(p => p.codi_produto == codigoProdutoAtual).ToList().ForEach(prevenda =>
                        {
                            novoItem = new ItemEstoqueProdutoAgrupado { codigoProduto = prodAtual.codi_produto, codigoCombinacaoGrade = 0, numeCodigoBarras = prodAtual.codi_barras, nomeProduto = produt, nomeDepartamento = depto, nomeGrupo = grupo, nomeMarcaFabricante = marca, nomeSecao = secao, qtdeFracionavel = qtdeFracionavel };

                            if (!prevenda.codi_combinacao_grade.EstaNuloOuZero())
                            {
                                novoItem.codigoCombinacaoGrade = (short)prevenda.codi_combinacao_grade;
                                var combinacao = _contexto.ralritor_combinacao_grade.FirstOrDefault(p => p.codi_combinacao_grade == novoItem.codigoCombinacaoGrade);
                                novoItem.nomeCombinacaoGrade = combinacao == null ? "" : combinacao.nome_combinacao_grade;
                            }

                            if (prevenda.ralritor_prevenda.data_prevenda < dataZeramento) novoItem.qtdeEstoqueAnterior = prevenda.qtde_produto ?? 0;
                            else if (prevenda.ralritor_prevenda.data_prevenda == dataZeramento)
                            {
                                novoItem.qtdeProdutoSaida = prevenda.qtde_produto ?? 0;
                                novoItem.valorTotalSaida = prevenda.valo_total ?? 0;
                            }
                            novoItem.qtdeEstoqueAtual -= prevenda.qtde_produto ?? 0;
                            var itemAgrupado = itensEstoque.FirstOrDefault(p => p.codigoProduto == novoItem.codigoProduto && p.codigoCombinacaoGrade == novoItem.codigoCombinacaoGrade);

                            if (itemAgrupado != null)
                            {
                                itemAgrupado.qtdeEstoqueAnterior -= novoItem.qtdeEstoqueAnterior;
                                itemAgrupado.qtdeProdutoSaida += novoItem.qtdeProdutoSaida;
                                itemAgrupado.valorTotalSaida += novoItem.valorTotalSaida;
                                itemAgrupado.qtdeEstoqueFinal = itemAgrupado.qtdeEstoqueAnterior + itemAgrupado.qtdeProdutoEntrada - itemAgrupado.qtdeProdutoSaida;
                                itemAgrupado.valorEstoqueFinal = itemAgrupado.qtdeEstoqueFinal * valorUnitarioAtual;
                                itemAgrupado.qtdeEstoqueAtual += novoItem.qtdeEstoqueAtual;
                            }
                            else
                            {
                                novoItem.codigoUnidadeMedida = prodAtual.codi_unidade_medida_unitaria ?? 0;
                                novoItem.produtoPossuiGrade = produtoPossuiGrade;
                                novoItem.qtdeEstoqueAnterior *= -1;
                                novoItem.qtdeEstoqueFinal = novoItem.qtdeEstoqueAnterior - novoItem.qtdeProdutoSaida;
                                novoItem.valorEstoqueFinal = novoItem.qtdeEstoqueFinal * valorUnitarioAtual;
                                itensEstoque.Add(novoItem);
                            }
                        });

                        // Service-order items reduce stock the same way as sales, using the
                        // write-off date. Quantity and total are read directly, without null
                        // handling.
                        ordensServico.Where(p => p.codi_produto == codigoProdutoAtual).ToList().ForEach(OS =>
                        {
                            novoItem = new ItemEstoqueProdutoAgrupado { codigoProduto = prodAtual.codi_produto, codigoCombinacaoGrade = 0, numeCodigoBarras = prodAtual.codi_barras, nomeProduto = produt, nomeDepartamento = depto, nomeGrupo = grupo, nomeMarcaFabricante = marca, nomeSecao = secao, qtdeFracionavel = qtdeFracionavel };

                            if (!OS.codi_combinacao_grade.EstaNuloOuZero())
                            {
                                novoItem.codigoCombinacaoGrade = (short)OS.codi_combinacao_grade;
                                var combinacao = _contexto.ralritor_combinacao_grade.FirstOrDefault(p => p.codi_combinacao_grade == novoItem.codigoCombinacaoGrade);
                                novoItem.nomeCombinacaoGrade = combinacao == null ? "" : combinacao.nome_combinacao_grade;
                            }

                            // The write-off date is compared whole, with no .Date, in line with
                            // the equality filter that loaded these items.
                            if (OS.data_baixa_estoque < dataZeramento) novoItem.qtdeEstoqueAnterior = OS.qtde_produto;
                            else if (OS.data_baixa_estoque == dataZeramento)
                            {
                                novoItem.qtdeProdutoSaida = OS.qtde_produto;
                                novoItem.valorTotalSaida = OS.valo_total;
                            }
                            novoItem.qtdeEstoqueAtual -= OS.qtde_produto;
                            var itemAgrupado = itensEstoque.FirstOrDefault(p => p.codigoProduto == novoItem.codigoProduto && p.codigoCombinacaoGrade == novoItem.codigoCombinacaoGrade);

                            if (itemAgrupado != null)
                            {
                                itemAgrupado.qtdeEstoqueAnterior -= novoItem.qtdeEstoqueAnterior;
                                itemAgrupado.qtdeProdutoSaida += novoItem.qtdeProdutoSaida;
                                itemAgrupado.valorTotalSaida += novoItem.valorTotalSaida;
                                itemAgrupado.qtdeEstoqueFinal = itemAgrupado.qtdeEstoqueAnterior + itemAgrupado.qtdeProdutoEntrada - itemAgrupado.qtdeProdutoSaida;
                                itemAgrupado.valorEstoqueFinal = itemAgrupado.qtdeEstoqueFinal * valorUnitarioAtual;
                                itemAgrupado.qtdeEstoqueAtual += novoItem.qtdeEstoqueAtual;
                            }
                            else
                            {
                                novoItem.codigoUnidadeMedida = prodAtual.codi_unidade_medida_unitaria ?? 0;
                                novoItem.produtoPossuiGrade = produtoPossuiGrade;
                                novoItem.qtdeEstoqueAnterior *= -1;
                                novoItem.qtdeEstoqueFinal = novoItem.qtdeEstoqueAnterior - novoItem.qtdeProdutoSaida;
                                novoItem.valorEstoqueFinal = novoItem.qtdeEstoqueFinal * valorUnitarioAtual;
                                itensEstoque.Add(novoItem);
                            }
                        });

                        // Exits of the date reduce stock in the same way, keyed by the grade on
                        // the exit item.
                        saidas.Where(p => p.codi_produto == codigoProdutoAtual).ToList().ForEach(saida =>
                        {
                            novoItem = new ItemEstoqueProdutoAgrupado { codigoProduto = prodAtual.codi_produto, codigoCombinacaoGrade = 0, numeCodigoBarras = prodAtual.codi_barras, nomeProduto = produt, nomeDepartamento = depto, nomeGrupo = grupo, nomeMarcaFabricante = marca, nomeSecao = secao, qtdeFracionavel = qtdeFracionavel };

                            if (!saida.codi_combinacao_grade.EstaNuloOuZero())
                            {
                                novoItem.codigoCombinacaoGrade = (short)saida.codi_combinacao_grade;
                                var combinacao = _contexto.ralritor_combinacao_grade.FirstOrDefault(p => p.codi_combinacao_grade == novoItem.codigoCombinacaoGrade);
                                novoItem.nomeCombinacaoGrade = combinacao == null ? "" : combinacao.nome_combinacao_grade;
                            }

                            if (saida.ralritor_saida_produto.data_saida < dataZeramento) novoItem.qtdeEstoqueAnterior = saida.qtde_produto;
                            else if (saida.ralritor_saida_produto.data_saida == dataZeramento)
                            {
                                novoItem.qtdeProdutoSaida = saida.qtde_produto;
                                novoItem.valorTotalSaida = saida.valo_total;
                            }
                            novoItem.qtdeEstoqueAtual -= saida.qtde_produto;

                            var itemAgrupado = itensEstoque.FirstOrDefault(p => p.codigoProduto == novoItem.codigoProduto && p.codigoCombinacaoGrade == novoItem.codigoCombinacaoGrade);

                            if (itemAgrupado != null)
                            {
                                itemAgrupado.qtdeEstoqueAnterior -= novoItem.qtdeEstoqueAnterior;
                                itemAgrupado.qtdeProdutoSaida += novoItem.qtdeProdutoSaida;
                                itemAgrupado.valorTotalSaida += novoItem.valorTotalSaida;
                                itemAgrupado.qtdeEstoqueFinal = itemAgrupado.qtdeEstoqueAnterior + itemAgrupado.qtdeProdutoEntrada - itemAgrupado.qtdeProdutoSaida;
                                itemAgrupado.valorEstoqueFinal = itemAgrupado.qtdeEstoqueFinal * valorUnitarioAtual;
                                itemAgrupado.qtdeEstoqueAtual += novoItem.qtdeEstoqueAtual;
                            }
                            else
                            {
                                novoItem.codigoUnidadeMedida = prodAtual.codi_unidade_medida_unitaria ?? 0;
                                novoItem.produtoPossuiGrade = produtoPossuiGrade;
                                novoItem.qtdeEstoqueAnterior *= -1;
                                novoItem.qtdeEstoqueFinal = novoItem.qtdeEstoqueAnterior - novoItem.qtdeProdutoSaida;
                                novoItem.valorEstoqueFinal = novoItem.qtdeEstoqueFinal * valorUnitarioAtual;
                                itensEstoque.Add(novoItem);
                            }
                        });

                        // Returns put goods back, so they follow the entry pattern: they raise the
                        // previous balance, or count as a day's entry with the return's total
                        // value.
                        devolucoes.Where(p => p.codi_produto == codigoProdutoAtual).ToList().ForEach(devolucao =>
                        {
                            novoItem = new ItemEstoqueProdutoAgrupado { codigoProduto = prodAtual.codi_produto, codigoCombinacaoGrade = 0, numeCodigoBarras = prodAtual.codi_barras, nomeProduto = produt, nomeDepartamento = depto, nomeGrupo = grupo, nomeMarcaFabricante = marca, nomeSecao = secao, qtdeFracionavel = qtdeFracionavel };

                            // Unlike the outgoing handlers, the grade here comes from the loaded
                            // combination record, so a code without a record leaves the row at
                            // grade 0.
                            if (devolucao.ralritor_combinacao_grade != null)
                            {
                                novoItem.codigoCombinacaoGrade = (short)devolucao.codi_combinacao_grade;
                                novoItem.nomeCombinacaoGrade = devolucao.ralritor_combinacao_grade.nome_combinacao_grade;
                            }

                            if (devolucao.ralritor_devolucao_venda.data_devolucao < dataZeramento) novoItem.qtdeEstoqueAnterior = devolucao.qtde_devolucao_produto;
                            else if (devolucao.ralritor_devolucao_venda.data_devolucao == dataZeramento)
                            {
                                novoItem.qtdeProdutoEntrada = devolucao.qtde_devolucao_produto;
                                novoItem.valorTotalEntrada = devolucao.valo_total;
                            }
                            // Returned quantity raises the current quantity, the opposite of sales
                            // and exits.
                            novoItem.qtdeEstoqueAtual += devolucao.qtde_devolucao_produto;
                            var itemAgrupado = itensEstoque.FirstOrDefault(p => p.codigoProduto == novoItem.codigoProduto && p.codigoCombinacaoGrade == novoItem.codigoCombinacaoGrade);

                            if (itemAgrupado != null)
                            {
                                itemAgrupado.qtdeEstoqueAnterior += novoItem.qtdeEstoqueAnterior;
                                itemAgrupado.qtdeProdutoEntrada += novoItem.qtdeProdutoEntrada;
                                itemAgrupado.valorTotalEntrada += novoItem.valorTotalEntrada;
                                itemAgrupado.qtdeEstoqueFinal = itemAgrupado.qtdeEstoqueAnterior + itemAgrupado.qtdeProdutoEntrada - itemAgrupado.qtdeProdutoSaida;
                                itemAgrupado.valorEstoqueFinal = itemAgrupado.qtdeEstoqueFinal * valorUnitarioAtual;
                                itemAgrupado.qtdeEstoqueAtual += novoItem.qtdeEstoqueAtual;
                            }
                            else
                            {
                                novoItem.codigoUnidadeMedida = prodAtual.codi_unidade_medida_unitaria ?? 0;
                                novoItem.produtoPossuiGrade = produtoPossuiGrade;
                                // New row from a return: the final balance equals the returned
                                // quantity, as it does for entries.
                                novoItem.qtdeEstoqueFinal += novoItem.qtdeProdutoEntrada;
                                novoItem.valorEstoqueFinal = novoItem.qtdeEstoqueFinal * valorUnitarioAtual;
                                itensEstoque.Add(novoItem);
                            }
                        });

                        // Exchanges reduce stock like sales, using the exchanged quantity and the
                        // return header's date.
                        trocas.Where(p => p.codi_produto == codigoProdutoAtual).ToList().ForEach(troca =>
                        {
                            novoItem = new ItemEstoqueProdutoAgrupado { codigoProduto = prodAtual.codi_produto, codigoCombinacaoGrade = 0, numeCodigoBarras = prodAtual.codi_barras, nomeProduto = produt, nomeDepartamento = depto, nomeGrupo = grupo, nomeMarcaFabricante = marca, nomeSecao = secao, qtdeFracionavel = qtdeFracionavel };

                            if (!troca.codi_combinacao_grade.EstaNuloOuZero())
                            {
                                novoItem.codigoCombinacaoGrade = (short)troca.codi_combinacao_grade;
                                var combinacao = _contexto.ralritor_combinacao_grade.FirstOrDefault(p => p.codi_combinacao_grade == novoItem.codigoCombinacaoGrade);
                                novoItem.nomeCombinacaoGrade = combinacao == null ? "" : combinacao.nome_combinacao_grade;
                            }

                            if (troca.ralritor_devolucao_venda.data_devolucao < dataZeramento) novoItem.qtdeEstoqueAnterior = troca.qtde_trocada_produto;
                            else if (troca.ralritor_devolucao_venda.data_devolucao == dataZeramento)
                            {
                                novoItem.qtdeProdutoSaida = troca.qtde_trocada_produto;
                                novoItem.valorTotalSaida = troca.valo_total;
                            }
                            novoItem.qtdeEstoqueAtual -= troca.qtde_trocada_produto;
                            var itemAgrupado = itensEstoque.FirstOrDefault(p => p.codigoProduto == novoItem.codigoProduto && p.codigoCombinacaoGrade == novoItem.codigoCombinacaoGrade);

                            if (itemAgrupado != null)
                            {
                                itemAgrupado.qtdeEstoqueAnterior -= novoItem.qtdeEstoqueAnterior;
                                itemAgrupado.qtdeProdutoSaida += novoItem.qtdeProdutoSaida;
                                itemAgrupado.valorTotalSaida += novoItem.valorTotalSaida;
                                itemAgrupado.qtdeEstoqueFinal = itemAgrupado.qtdeEstoqueAnterior + itemAgrupado.qtdeProdutoEntrada - itemAgrupado.qtdeProdutoSaida;
                                itemAgrupado.valorEstoqueFinal = itemAgrupado.qtdeEstoqueFinal * valorUnitarioAtual;
                                itemAgrupado.qtdeEstoqueAtual += novoItem.qtdeEstoqueAtual;
                            }
                            else
                            {
                                novoItem.codigoUnidadeMedida = prodAtual.codi_unidade_medida_unitaria ?? 0;
                                novoItem.produtoPossuiGrade = produtoPossuiGrade;
                                novoItem.qtdeEstoqueAnterior *= -1;
                                novoItem.qtdeEstoqueFinal = novoItem.qtdeEstoqueAnterior - novoItem.qtdeProdutoSaida;
                                novoItem.valorEstoqueFinal = novoItem.qtdeEstoqueFinal * valorUnitarioAtual;
                                itensEstoque.Add(novoItem);
                            }
                        });
                    }

                    // Final balances are rounded to three decimals before filtering, so fractional
                    // residues of magnitude up to 0.0005 become 0 and drop out of the zero checks.
                    foreach (var item in itensEstoque) item.qtdeEstoqueFinal = Math.Round(item.qtdeEstoqueFinal, 3);

                    //Filtra somente os itens que o estoque será alterado
                    itensEstoque.RemoveAll(p => (p.qtdeEstoqueAnterior == 0 && p.qtdeProdutoEntrada == 0 && p.qtdeProdutoSaida == 0) || (p.produtoPossuiGrade && p.nomeCombinacaoGrade == null));
                    // "P" keeps zero and positive balances, "N" keeps zero and negative ones, and
                    // any other value keeps only non-zero ones. Zero rows left by "P" or "N" get
                    // no entry or exit line, but they stay in the list for the counter reset at
                    // the end.
                    if (estoquePositivoOuNegativo == "P") itensEstoque.RemoveAll(p => p.qtdeEstoqueFinal < 0);
                    else if (estoquePositivoOuNegativo == "N") itensEstoque.RemoveAll(p => p.qtdeEstoqueFinal > 0);
                    else itensEstoque.RemoveAll(p => p.qtdeEstoqueFinal == 0);

                    #region Grava lançamento de Entrada

                    // Negative balances need goods put back in, so one entry document collects a
                    // line for each negative row.
                    if (itensEstoque.Any(p => p.qtdeEstoqueFinal < 0))
                    {
                        TarefaAtual = "Gravando lançamento de Entrada. Aguarde...|";
                        // Entry header for the logged company, marked as counter stock ("B"), with
                        // status "O" and type "A".
                        var ent = new ralritor_entrada_produto { codi_empresa = Login.EmpresaRegistrada.codi_empresa, codi_relacionamento = 1, situ_entrada_produto = "O", esto_balcao_deposito = "B", tipo_entrada = "A" };
                        // The partner for the document is the first relationship whose name
                        // contains "ESTOQUE" or the company's name, otherwise a new "ACERTO DE
                        // ESTOQUE" record. Either way its type is set to "CF", so an existing
                        // record found here is saved with that type.
                        var fornec = _contexto.geral_relacionamento.FirstOrDefault(p => p.nome_razao_social.Contains("ESTOQUE") || p.nome_razao_social.Contains(Login.EmpresaRegistrada.nome_razao_social));
                        if (fornec == null)
                        {
                            fornec = new geral_relacionamento { nome_razao_social = "ACERTO DE ESTOQUE", esta_civil = "N", stat_restricao = false, stat_checar_debito_online = false };
                        }
                        fornec.tipo_relacionamento = "CF";
                        ent.geral_relacionamento = fornec;
                        ent.data_entrada = dataZeramento;
                        // The note records the current time and the logged user; the document
                        // itself is dated on the zeroing date.
                        ent.obse_entrada_produto = "ZERAMENTO AUTOMATICO DE ESTOQUE FEITO EM " + DateTime.Now + " POR " + Login.UsuarioRegistrado.nome_usuario;
                        _contexto.ralritor_entrada_produto.AddObject(ent);
                        // Saved at once so the database assigns codi_entrada before each item line
                        // below copies it into codi_entrada.
                        _contexto.SaveChanges();

                        progressoAtual = 1m;
                        // The counter restarts for the entry lines, and the total is the number of
                        // negative rows.
                        progressoTotal = itensEstoque.Where(p => p.qtdeEstoqueFinal < 0).Count();

                        foreach (var itemProduto in itensEstoque.Where(p => p.qtdeEstoqueFinal < 0))
                        {
                            var tempoDecorrido = Titanium.Utilitarios.GerenciadorTempo.TempoDecorridoHhMmSs(inicioProcesso, DateTime.Now);
                            PercentualProgresso = (int)Math.Round((progressoAtual / progressoTotal * 100), 0);
                            TarefaAtual = "Gravando lançamento de Entrada..." + itemProduto.nomeProduto + '|' + tempoDecorrido + "  Processando " + progressoAtual++ + " de " + progressoTotal + " itens";

                            var produto = _contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemProduto.codigoProduto);
                            // The entry quantity is the negated balance. Example: a final balance
                            // of −4.5 gives an entry line of 4.5, in the row's unit of measure and
                            // grade.
                            var entradaItem = new ralritor_entrada_produto_item { codi_entrada = ent.codi_entrada, codi_produto = itemProduto.codigoProduto, codi_combinacao_grade = itemProduto.codigoCombinacaoGrade, qtde_produto = itemProduto.qtdeEstoqueFinal * -1, codi_unidade_medida_entrada = itemProduto.codigoUnidadeMedida };
                            // AtualizaEstoque receives the positive quantity, the kind "ENTRADA",
                            // and "B" for counter stock. It gets the company code only when stock
                            // is split by company, and 0 otherwise. The item line is added to the
                            // context and saved by the SaveChanges after both loops.
                            AtualizaEstoque(produto, itemProduto.codigoCombinacaoGrade, dataZeramento, entradaItem.qtde_produto, 0, "ENTRADA", (short)(Login.SeparaEstoquePorEmpresa ? Login.EmpresaRegistrada.codi_empresa : 0), false, "B");
                            _contexto.ralritor_entrada_produto_item.AddObject(entradaItem);
                        }
                    }

                    #endregion

                    #region Grava lançamento de Saída

                    // Positive balances need goods taken out, so one exit document, built the same
                    // way as the entry, collects a line for each positive row.
                    if (itensEstoque.Any(p => p.qtdeEstoqueFinal > 0))
                    {
                        TarefaAtual = "Gravando lançamento de Saída. Aguarde...|";
                        var sai = new ralritor_saida_produto { codi_empresa = Login.EmpresaRegistrada.codi_empresa, tipo_saida = "A", esto_balcao_deposito = "B", data_saida = dataZeramento };
                        // Same partner lookup as for the entry; the type is again set to "CF".
                        var fornec = _contexto.geral_relacionamento.FirstOrDefault(p => p.nome_razao_social.Contains("ESTOQUE") || p.nome_razao_social.Contains(Login.EmpresaRegistrada.nome_razao_social));
                        if (fornec == null)
                        {
                            fornec = new geral_relacionamento { nome_razao_social = "ACERTO DE ESTOQUE", esta_civil = "N", stat_restricao = false, stat_checar_debito_online = false };
                        }
                        fornec.tipo_relacionamento = "CF";
                        sai.geral_relacionamento = fornec;
                        sai.obse_saida_produto = "ZERAMENTO AUTOMATICO DE ESTOQUE FEITO EM " + DateTime.Now + " POR " + Login.UsuarioRegistrado.nome_usuario;
                        _contexto.ralritor_saida_produto.AddObject(sai);
                        // Saved first for the same reason as the entry header: codi_saida must
                        // exist before the item lines copy it.
                        _contexto.SaveChanges();

                        progressoAtual = 1m;
                        progressoTotal = itensEstoque.Where(p => p.qtdeEstoqueFinal > 0).Count();

                        foreach (var itemProduto in itensEstoque.Where(p => p.qtdeEstoqueFinal > 0))
                        {
                            var tempoDecorrido = Titanium.Utilitarios.GerenciadorTempo.TempoDecorridoHhMmSs(inicioProcesso, DateTime.Now);
                            PercentualProgresso = (int)Math.Round((progressoAtual / progressoTotal * 100), 0);
                            TarefaAtual = "Gravando lançamento de Saída..." + itemProduto.nomeProduto + '|' + tempoDecorrido + "  Processando " + progressoAtual++ + " de " + progressoTotal + " itens";

                            var produto = _contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemProduto.codigoProduto);
                            // The exit line takes the positive balance as its quantity, while
                            // AtualizaEstoque below receives that quantity negated. Example: a
                            // balance of 7 gives an exit line of 7 and a call with −7.
                            var saidaItem = new ralritor_saida_produto_item { codi_saida = sai.codi_saida, codi_produto = itemProduto.codigoProduto, codi_combinacao_grade = itemProduto.codigoCombinacaoGrade, qtde_produto = itemProduto.qtdeEstoqueFinal, codi_unidade_medida_saida = itemProduto.codigoUnidadeMedida };
                            AtualizaEstoque(produto, itemProduto.codigoCombinacaoGrade, dataZeramento, -saidaItem.qtde_produto, 0, "SAIDA", (short)(Login.SeparaEstoquePorEmpresa ? Login.EmpresaRegistrada.codi_empresa : 0), false, "B");
                            _contexto.ralritor_saida_produto_item.AddObject(saidaItem);
                        }
                    }

                    #endregion

                    // Persists the entry and exit lines added in the two loops. The headers were
                    // saved earlier by their own calls, and this method opens no transaction
                    // around these separate saves.
                    _contexto.SaveChanges();

                    // Only when zeroing today's date with stock not split by company, each
                    // remaining row's product has its counter quantity set to 0 and its total set
                    // to the deposit quantity. A grade product with several rows is visited once
                    // per row and gets the same values each time.
                    if (dataZeramento == DateTime.Today && !Login.SeparaEstoquePorEmpresa)
                    {
                        foreach (var itemEstoque in itensEstoque)
                        {
                            var produto = _contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemEstoque.codigoProduto);
                            produto.qtde_estoque_balcao = 0;
                            produto.qtde_estoque_total = produto.qtde_estoque_deposito;
                        }
                        _contexto.SaveChanges();
                    }

                    // Reached only when every query, posting and save above completed.
                    return "Sucesso";
                }
                catch (Exception erro)
                {
                    // Any exception from the queries, saves or AtualizaEstoque ends up here; it is
                    // kept in ErroOcorrido and "Erro" is returned. Saves already completed before
                    // the failure are not undone here.
                    ErroOcorrido = erro;
                    return "Erro";
                }
            }
        }
    }
}
