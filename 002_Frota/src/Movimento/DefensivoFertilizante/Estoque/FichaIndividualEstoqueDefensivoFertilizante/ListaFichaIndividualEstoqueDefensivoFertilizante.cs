/*
 * Shows a stock ledger for one defensive/fertilizer product and, while doing so, rebuilds that
 * product's stored daily stock rows and current stock. The constructor builds the grid columns and
 * the ListaBase, opens the composite search window first, and on a successful selection copies its
 * filter, refreshes the header labels and asks ListaBase to reload. Each read of Colecao with a
 * filter set loads the product's entries, exits and adjustments, merges them by date, and runs a
 * moving-average cost over them. It writes a stock row per movement date and folds movements
 * before the start date into one opening-balance row. AplicaPesquisa matches typed text against
 * each row's description and date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Frota.Movimento.DefensivoFertilizante.Estoque.FichaIndividualEstoqueDefensivoFertilizante.Relatorios;
using System.Data.Objects;
using System.Data.Entity;
using System.Windows.Controls;

namespace Frota.Movimento.DefensivoFertilizante.Estoque.FichaIndividualEstoqueDefensivoFertilizante
{
    /// <summary>
    /// Lista da Ficha Individual de Estoque de Defensivo/Fertilizante
    /// </summary>
    public class ListaFichaIndividualEstoqueDefensivoFertilizante : System.Windows.Controls.UserControl, ILista
    {
        /// <summary>
        /// Titulo que aparece no cabeçalho da Lista
        /// </summary>
        static string Titulo = "Ficha de Estoque de Defensivo/Fertilizante";

        /// <summary>
        /// Permissão atribuida para a tela(acesse o arquivo Permissoes.cs)
        /// </summary>
        public Enum PermissaoTela { get { return Permissoes.Frota_Movimento_Estoque_AlmoxarifadoTL; } }

        /// <summary>
        /// ListaBase padrão do sistema. Esta desenvolvida para ser utilizada pela grande maioria das telas.
        /// </summary>
        public ListaBase ListaBaseTela { get; private set; }
        /// <summary>
        /// Set to true in the constructor before the columns are built, so the quantity and stock
        /// columns use three decimals ("n3") instead of whole numbers ("n0").
        /// </summary>
        public bool QtdeFracionada;

        /// <summary>
        /// Contexto da conexão com o banco de dados
        /// </summary>
        public FrotaEntidades Contexto;

        /// <summary>
        /// Static, so it is shared by every instance; each read of Colecao replaces it with a fresh
        /// list before filling it.
        /// </summary>
        public static List<ItemEstoqueDefensivoFertilizante> ListaLancamentos;

        /// <summary>
        /// Colecao origem dos dados que serão exibidos na Lista
        /// </summary>
        public System.Collections.Generic.IEnumerable<object> Colecao
        {
            // Reading this property hits the database and saves changes. It deletes and rewrites
            // stock rows and updates the product's current stock, so every refresh of the list
            // repeats that work.
            get
            {
                // The period and product come from static values on the selection window, not from
                // Filtro, so they hold whatever the last selection left there.
                DateTime DataInicial = SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante.DataInicialAtual;
                DateTime DataFinal = SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante.DataFinalAtual;

                int codigoDefensivoSelecionado = SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante.DefensivoFertilizanteAtual;

                ListaLancamentos = new List<ItemEstoqueDefensivoFertilizante>();

                // Before any search is confirmed (including the read made while the constructor
                // builds ListaBase), the list is empty and no database work is done.
                if (Filtro == null)
                    return ListaLancamentos.OrderBy(p => p.dataLancamento + p.tipoLancamento).ToList();

                //BUSCA LANÇAMENTOS NAS ENTRADAS
                List<frota_entrada_defensivo_fertilizante_item> lancamentosEntradas = Contexto.frota_entrada_defensivo_fertilizante_item.Where(
                    p => p.codi_defensivo_fertilizante == codigoDefensivoSelecionado && p.frota_entrada_defensivo_fertilizante != null).AsNoTracking().ToList();

                // Exits carry no cancelled-status check, unlike entries below.
                List<frota_saida_defensivo_fertilizante_item> lancamentosSaidas = Contexto.frota_saida_defensivo_fertilizante_item.Where(
                    p => p.codi_defensivo_fertilizante == codigoDefensivoSelecionado && p.frota_saida_defensivo_fertilizante != null).AsNoTracking().ToList();

                List<frota_ajuste_estoque_defensivo_fertilizante_item> lancamentosAjustes = Contexto.frota_ajuste_estoque_defensivo_fertilizante_item.Where(
                                                                                    p => p.codi_defensivo_fertilizante == codigoDefensivoSelecionado && p.frota_ajuste_estoque_defensivo_fertilizante != null).AsNoTracking().ToList();

                // Without the product record there is nowhere to store the final stock, so an
                // empty list is returned before anything is written.
                frota_defensivo_fertilizante entity = Contexto.frota_defensivo_fertilizante.FirstOrDefault(p => p.codi_defensivo_fertilizante == codigoDefensivoSelecionado);

                if (entity == null)
                    return ListaLancamentos.OrderBy(p => p.dataLancamento + p.tipoLancamento).ToList();

                ItemEstoqueDefensivoFertilizante item;

                foreach (var lancto in lancamentosEntradas.OrderBy(q => q.codi_entrada_defensivo_fertilizante))
                {
                    // Cancelled entries ("C") are left out of both the ledger and the running
                    // balance.
                    if (lancto.frota_entrada_defensivo_fertilizante.situ_entrada == "C")
                        continue;

                    item = new ItemEstoqueDefensivoFertilizante();
                    // The product code is narrowed to short to fit the item's field.
                    item.codigoDefensivoFertilizante = (short)lancto.codi_defensivo_fertilizante.Value;
                    item.nomeDefensivoFertilizante = lancto.frota_defensivo_fertilizante.nome_defensivo_fertilizante;
                    item.dataLancamento = lancto.frota_entrada_defensivo_fertilizante.data_entrada.Value;
                    item.tipoLancamento = "E";
                    item.descricaoLancamento = "ENTRADA nº " + lancto.frota_entrada_defensivo_fertilizante.codi_entrada_defensivo_fertilizante + " - " + lancto.frota_entrada_defensivo_fertilizante.geral_relacionamento.nome_razao_social;
                    item.numeroDocumento = lancto.frota_entrada_defensivo_fertilizante.nume_documento;
                    item.quantidade = lancto.qtde_entrada.Value;
                    // The item is new, so += here is the same as a plain assignment; the
                    // per-direction totals stay zero on the other side.
                    item.qtdeEntrada += lancto.qtde_entrada.Value;
                    item.valorTotalEntrada += lancto.valo_total.Value;
                    item.precoUnitario = lancto.valo_unitario.Value;
                    item.valorTotal = lancto.valo_total.Value;

                    ListaLancamentos.Add(item);
                }

                foreach (var lancto in lancamentosSaidas.OrderBy(q => q.codi_saida_defensivo_fertilizante).ToList())
                {
                    item = new ItemEstoqueDefensivoFertilizante();
                    item.codigoDefensivoFertilizante = (short)lancto.codi_defensivo_fertilizante.Value;
                    item.nomeDefensivoFertilizante = lancto.frota_defensivo_fertilizante.nome_defensivo_fertilizante;
                    item.dataLancamento = lancto.frota_saida_defensivo_fertilizante.data_saida.Value;
                    item.tipoLancamento = "S";
                    // The exit description adds the destination name from the exit header's
                    // related record.
                    item.descricaoLancamento = "SAÍDA nº " + lancto.codi_saida_defensivo_fertilizante + " " + lancto.frota_saida_defensivo_fertilizante.frota_destinacao_outra_saida.nome_destinacao_outra_saida;
                    item.numeroDocumento = lancto.frota_saida_defensivo_fertilizante.nume_documento;
                    item.quantidade = lancto.qtde_saida.Value;
                    item.precoUnitario = lancto.cust_unitario.Value;
                    item.valorTotal = lancto.cust_total.Value;
                    item.qtdeSaida += lancto.qtde_saida.Value;
                    item.valorTotalSaida += lancto.cust_total.Value;

                    ListaLancamentos.Add(item);
                }
                foreach (var lancto in lancamentosAjustes.OrderBy(q => q.codi_ajuste_estoque_defensivo_fertilizante))
                {
                    item = new ItemEstoqueDefensivoFertilizante();
                    item.codigoDefensivoFertilizante = (short)lancto.codi_defensivo_fertilizante.Value;
                    item.nomeDefensivoFertilizante = lancto.frota_defensivo_fertilizante.nome_defensivo_fertilizante;
                    item.dataLancamento = lancto.frota_ajuste_estoque_defensivo_fertilizante.data_ajuste.Value;
                    // Adjustments take their direction straight from tipo_ajuste. Only "S" counts
                    // as an exit in the totals below; any other value is added to the entry
                    // totals.
                    item.tipoLancamento = lancto.frota_ajuste_estoque_defensivo_fertilizante.tipo_ajuste;
                    item.descricaoLancamento = "AJUSTE DE ESTOQUE nº " + lancto.codi_ajuste_estoque_defensivo_fertilizante + " - " +
                                                (item.tipoLancamento == "S" ? "SAÍDA" : "ENTRADA");
                    item.numeroDocumento = lancto.frota_ajuste_estoque_defensivo_fertilizante.nume_documento;
                    item.quantidade = lancto.qtde_ajuste.Value;
                    item.precoUnitario = lancto.cust_unitario.Value;
                    item.valorTotal = lancto.cust_total.Value;

                    if (item.tipoLancamento == "S")
                    {
                        item.qtdeSaida += lancto.qtde_ajuste.Value;
                        item.valorTotalSaida += lancto.cust_total.Value;
                    }
                    else
                    {
                        item.qtdeEntrada += lancto.qtde_ajuste.Value;
                        item.valorTotalEntrada += lancto.cust_total.Value;
                    }

                    ListaLancamentos.Add(item);
                }

                // Running state for the moving-average pass. estoqueAnterior is the balance after
                // the previous movement, custoTotal is the value in stock, and custoMedio is the
                // current unit cost.
                decimal estoqueAnterior = 0;
                decimal custoMedio = 0;
                decimal custoTotal = 0;

                ItemEstoqueDefensivoFertilizante estoqueDataInicial = new ItemEstoqueDefensivoFertilizante();
                decimal qtdeEstoque = 0;

                // Stored stock rows from the active period's start date onward are deleted and
                // saved first, so only dates that still have movements get a row again in the loop
                // below.
                Contexto.frota_estoque_defensivo_fertilizante.Where(p => p.codi_defensivo_fertilizante == codigoDefensivoSelecionado
                                && p.data_estoque >= Login.ClienteValrazo.data_periodo_ativo.Value).ToList().ForEach(Contexto.frota_estoque_defensivo_fertilizante.DeleteObject);
                Contexto.SaveChanges();

                // Same-day movements are ordered by type, so "E" is applied before "S". For
                // example, an entry and an exit on one day raise the balance before lowering it.
                foreach (ItemEstoqueDefensivoFertilizante lancto in ListaLancamentos.OrderBy(p => p.dataLancamento).ThenBy(q => q.tipoLancamento))
                {
                    decimal qtde = lancto.quantidade;

                    if (lancto.tipoLancamento == "E")
                    {
                        // Worked example: 10 units entered for 50.00 gives stock 10, custoTotal
                        // 50, custoMedio 5.000. A later entry of 6 units for 42.00 gives stock 16,
                        // custoTotal 92, custoMedio 5.750.
                        lancto.estoqueAtual = estoqueAnterior + qtde;
                        custoTotal += lancto.valorTotal;
                        if (lancto.estoqueAtual > 0)
                            custoMedio = Math.Round(custoTotal / lancto.estoqueAtual, 3);
                    }
                    if (lancto.tipoLancamento == "S")
                    {
                        // Exits reduce the stock value at the current average cost, not at their
                        // own price. From stock 10 and custoTotal 50 at 5.000, an exit of 4 leaves
                        // stock 6 and custoTotal 30.00, and custoMedio is unchanged.
                        lancto.estoqueAtual = estoqueAnterior - qtde;
                        if (lancto.estoqueAtual > 0)
                            custoTotal -= Math.Round((lancto.quantidade * custoMedio), 2);
                        else
                            custoTotal = 0;
                    }

                    // Value is reset to zero whenever stock reaches zero or below, so the next
                    // entry starts a fresh average from its own cost.
                    custoTotal = (custoTotal < 0 || lancto.estoqueAtual <= 0) ? 0 : custoTotal;

                    estoqueAnterior = lancto.estoqueAtual;

                    lancto.custoMedio = custoMedio;
                    // The displayed stock cost is recomputed from average times quantity, so it
                    // can differ by rounding from custoTotal, which is what gets stored.
                    lancto.custoEstoque = lancto.estoqueAtual > 0 ? Math.Round(lancto.custoMedio * lancto.estoqueAtual, 2) : 0;

                    //ATUALIZA ESTOQUE
                    frota_estoque_defensivo_fertilizante EntityArquivoEstoque = Contexto.frota_estoque_defensivo_fertilizante.FirstOrDefault(p => p.codi_defensivo_fertilizante == codigoDefensivoSelecionado && p.data_estoque == lancto.dataLancamento);

                    // More than one movement on the same date updates the same row, so that date
                    // ends up holding the balance after the last of them. These updates are
                    // written by the SaveChanges after the loop.
                    if (EntityArquivoEstoque != null)
                    {
                        EntityArquivoEstoque.qtde_estoque = lancto.estoqueAtual;
                        EntityArquivoEstoque.valo_estoque = custoTotal;
                    }
                    else
                    {
                        Contexto.frota_estoque_defensivo_fertilizante.AddObject(new frota_estoque_defensivo_fertilizante()
                        {
                            codi_defensivo_fertilizante = codigoDefensivoSelecionado,
                            data_estoque = lancto.dataLancamento,
                            qtde_estoque = lancto.estoqueAtual,
                            valo_estoque = custoTotal
                        });

                        // Saving right after each insert lets the date lookup above find this row
                        // when the next movement has the same date, because that lookup queries
                        // the database.
                        Contexto.SaveChanges();
                    }

                    // Exits recorded without a price show the average cost at that moment. For
                    // example, 4 units at 5.000 show 20.00. This is display only and does not
                    // change custoTotal.
                    if (lancto.tipoLancamento == "S" && lancto.precoUnitario == 0)
                    {
                        lancto.precoUnitario = custoMedio;
                        lancto.valorTotal = Math.Round(custoMedio * lancto.quantidade, 2);
                    }

                    qtdeEstoque = lancto.estoqueAtual;

                    // Movements before the start date still count toward the balance but are
                    // replaced by one "A" row dated at the start date. Since the loop runs in date
                    // order, it ends up with the balance of the last such movement.
                    if (lancto.dataLancamento < DataInicial)
                    {
                        estoqueDataInicial.dataLancamento = DataInicial;
                        estoqueDataInicial.codigoDefensivoFertilizante = lancto.codigoDefensivoFertilizante;
                        estoqueDataInicial.nomeDefensivoFertilizante = lancto.nomeDefensivoFertilizante;
                        estoqueDataInicial.descricaoLancamento = "E S T O Q U E   A N T E R I O R";
                        estoqueDataInicial.tipoLancamento = "A";
                        estoqueDataInicial.estoqueAtual = lancto.estoqueAtual;
                        estoqueDataInicial.custoMedio = lancto.custoMedio;
                        estoqueDataInicial.custoEstoque = lancto.custoEstoque;

                        // Removing from ListaLancamentos while looping is possible because OrderBy
                        // has already buffered the sequence being iterated.
                        ListaLancamentos.Remove(lancto);
                    }
                    // Movements after the end date are hidden, but they have already changed the
                    // running balance and the stored stock rows.
                    if (lancto.dataLancamento > DataFinal)
                        ListaLancamentos.Remove(lancto);


                }

                // The opening row is added only if some movement before the start date filled in
                // its product code, assuming codes are above zero. "A" sorts before "E" and "S" on
                // the start date.
                if (estoqueDataInicial.codigoDefensivoFertilizante > 0)
                    ListaLancamentos.Add(estoqueDataInicial);

                // The product's current stock is the balance after every movement, including those
                // after the end date.
                entity.esto_atual = qtdeEstoque;
                Contexto.SaveChanges();

                // Filtro is never null here, because that case returned earlier, so the result is
                // the ordered list narrowed by the search-window filter.
                return Filtro == null ? ListaLancamentos.OrderBy(p => p.dataLancamento).ThenBy(q => q.tipoLancamento).ToList<object>() : ListaLancamentos.OrderBy(p => p.dataLancamento).ThenBy(q => q.tipoLancamento).Where(Filtro).ToList();
            }
        }

        /// <summary>
        /// Filtro passado pela janela de Pesquisa Composta
        /// </summary>
        public System.Func<object, bool> Filtro { get; set; }

        /// <summary>
        /// Processo de instanciar a ListaBase
        /// </summary>
        public ListaFichaIndividualEstoqueDefensivoFertilizante()
        {
            // Must be set before the columns below are created, since their formats are chosen
            // from it.
            QtdeFracionada = true;
            Contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);


            #region Colunas
            var colunas = new List<DataGridColumn> {
                new ColunaTexto("   Data", new Binding("dataLancamento") {
                    StringFormat = "{0:d}"
                }, 0.18, AlinhamentoColuna.Center),                                       
                new ColunaTexto("Descrição do Lançamento", new Binding("descricaoLancamento"), 0.7, AlinhamentoColuna.Left),
                new ColunaTexto("Qtde (Unidades)", new Binding("quantidade") { StringFormat = QtdeFracionada ? "n3" : "n0" }, 0.15, AlinhamentoColuna.Right),            
                new ColunaTexto("Nº Documento", new Binding("numeroDocumento"), 0.2, AlinhamentoColuna.Center),
                new ColunaTexto("R$ p/ Unidade", new Binding("precoUnitario") { StringFormat = "n4" }, 0.15, AlinhamentoColuna.Right),
                new ColunaTexto("Total (R$)", new Binding("valorTotal") { StringFormat = "c" }, 0.25, AlinhamentoColuna.Right),
                new ColunaTexto("Custo Médio", new Binding("custoMedio") { StringFormat = "n4" }, 0.15, AlinhamentoColuna.Right),
                new ColunaTexto("Custo Estoque(R$)", new Binding("custoEstoque") { StringFormat = "n2" }, 0.25, AlinhamentoColuna.Right),
                new ColunaTexto("Estoque(Unidades)", new Binding("estoqueAtual") { StringFormat = QtdeFracionada ? "n3" : "n0" }, 0.25, AlinhamentoColuna.Right),
            };
            #endregion

            // Passing Colecao runs its getter now; Filtro is still null, so ListaBase starts with
            // an empty list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(RelatorioWindowAsync),
                JanelaPesquisaComposta = new SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante(Contexto)
            };

            //INFORMA OS PARAMETROS DE PESQUISA
            ListaBaseTela.AdicionaParametroPesquisa("Data", null, null);

            // The four titles are added in pairs, a caption followed by a blank coloured label.
            // exibeFiltrosAtivosERodape fills the blanks by index 1 and 3.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);

            ListaBaseTela.AdicionaNovoTituloFiltro("Produto:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            // The search window opens first, because nothing is shown until a product and period
            // are chosen there.
            ListaBaseTela.AbrePrimeiroJanelaPesquisaComposta = true;

            //INFORMA AS AÇÕES DOS BOTOES DE RELATORIO E PESQUISA
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate (object _, EventArgs __)
            {
                // Copying the window's filter makes Colecao stop returning the empty list on the
                // reload below.
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivosERodape();
                // The labels are updated before the reload, so the header shows the new selection
                // while the list is rebuilt.
                ListaBaseTela.AtualizaLista(false);
            };

            this.AddChild(ListaBaseTela);
        }

        private void exibeFiltrosAtivosERodape()
        {
            string produtoAtual = "TODOS";
            if (SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante.DefensivoFertilizanteAtual != 0)
            {
                frota_defensivo_fertilizante entity = Contexto.frota_defensivo_fertilizante.First(p => p.codi_defensivo_fertilizante == SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante.DefensivoFertilizanteAtual);
                produtoAtual = entity.codi_barras + "-" + entity.nome_defensivo_fertilizante;
            }

            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante.DataInicialAtual.ToShortDateString();
            // A single-day period shows one date; otherwise " a " and the end date are appended.
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante.DataInicialAtual == SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante.DataFinalAtual ? "" : " a " + SelecaoFiltroFichaIndividualEstoqueDefensivoFertilizante.DataFinalAtual.ToShortDateString());
            ListaBaseTela.ObterTituloFiltro(3).Content = produtoAtual;
        }

        /// <summary>
        /// Método que define a busca dos dados na Lista
        /// </summary>
        /// <param name="o">Item onde a pesquisa será aplicadar</param>
        /// <returns></returns>
        public bool AplicaPesquisa(object o)
        {
            // An empty or whitespace search keeps every row.
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            //aqui é feita a formatação do texto para ficar sem acentos e letras maiúsculas, dessa forma a pesquisa não é 
            //sensitiva à estes formatos
            var textoParaProcura = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, null);
            // Each row is expected to be an ItemEstoqueDefensivoFertilizante, the type Colecao
            // returns.
            string dataNome = (o as ItemEstoqueDefensivoFertilizante).descricaoLancamento;
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                // Index 0 is the only parameter added ("Data"). The short date is appended after
                // "_", so typing a date or part of the description both match.
                case 0:
                    dataNome = dataNome + "_" + (o as ItemEstoqueDefensivoFertilizante).dataLancamento.ToShortDateString();
                    break;
            }

            // Both sides go through RemoveAcentos, so the match is a substring test on the
            // normalized texts.
            return TrataString.RemoveAcentos(dataNome, null).Contains(textoParaProcura);
        }
    }
}
