/*
 * Builds a fuel stock ledger for one pump and shows it in a ListaBase grid. Colecao reads entries,
 * vehicle/machine fuelings, other outputs and sales for the selected pump and merges them into
 * ItemEstoqueCombustivel rows. It then walks them in date order to keep a running balance in
 * litres and a weighted average cost, and folds every movement before the selected start date into
 * one carry-forward row. The pump and start date come from static values on
 * SelecaoFiltroFichaMovimentoEstoqueCombustivel. When that filter window reports success, its
 * Filtro is copied and exibeFiltrosAtivosERodape rebinds the grid and fills the filter titles and
 * footer totals.
 */
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Windows.Media;

namespace Frota.Movimento.BombaCombustivel.FichaMovimentoEstoqueCombustivel 
{ 
    public class ListaFichaMovimentoEstoqueCombustivel : UserControl, ILista
    {
        /// <summary>
        /// Entity context created in the constructor and shared by Colecao,
        /// exibeFiltrosAtivosERodape and the ListaBase, so sale costs written in Colecao are saved
        /// through it.
        /// </summary>
        public FrotaEntidades Contexto;

        private static String Titulo = "Movimentação do Estoque de Combustíveis";
        
        /// <summary>
        /// Backing field for Filtro; null until the filter window reports success, and while null
        /// Colecao returns every row.
        /// </summary>
        private Func<object, bool> filtro;
        public System.Enum PermissaoTela { get { return Permissoes.Frota_Movimento_Estoque_CombustivelTL; } }
        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Rebuilt from the database on every read: the constructor reads it twice, and
        /// exibeFiltrosAtivosERodape reads it four times, each repeating all four queries and the
        /// cost pass.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                // Only the pump restricts the queries; the start date only decides which rows fold
                // into the carry-forward row.
                DateTime dataInicial = SelecaoFiltroFichaMovimentoEstoqueCombustivel.DataInicialAtual;
                int codigoBombaSelecionada = SelecaoFiltroFichaMovimentoEstoqueCombustivel.BombaCombustivelAtual;

                List<ItemEstoqueCombustivel> lista_ItemFichaMovimentoEstoqueCombustivel = new List<ItemEstoqueCombustivel>();

                // Entries become type "E" rows. Nullable columns are cast directly, so a null in
                // any cast column throws InvalidOperationException. A missing supplier leaves the
                // text ending in " - ".
                foreach (var ent in Contexto.frota_entrada_combustivel.Where(p => p.codi_bomba_combustivel == codigoBombaSelecionada).ToList())
                {
                    ItemEstoqueCombustivel item = new ItemEstoqueCombustivel 
                        {
                            codigoBombaCombustivel = (int)ent.codi_bomba_combustivel,
                            nomeBombaCombustivel = ent.frota_bomba_combustivel.nome_bomba_combustivel,
                            dataLancamento = (DateTime)ent.data_entrada_combustivel,
                            tipoLancamento = "E",
                            descricaoLancamento = "ENTRADA nº " + ent.codi_entrada_combustivel + " - " + ent.geral_relacionamento?.nome_razao_social,
                            numeroDocumento = ent.nume_documento,
                            qtdeLitros = (decimal)ent.qtde_entrada_combustivel,
                            precoUnitario = (decimal) ent.prec_unitario,
                            valorTotal = (decimal)ent.valo_total_entrada
                        };


                    lista_ItemFichaMovimentoEstoqueCombustivel.Add(item);
                }


                // Fuelings become type "S" rows. When the aerial application code is positive it
                // replaces the document number, e.g. code 12 shows "APLIC.12".
                foreach (var abast in Contexto.frota_abastecimento_veiculo_maquina.Where(p => p.codi_bomba_combustivel == codigoBombaSelecionada).ToList())
                {
                    ItemEstoqueCombustivel item = new ItemEstoqueCombustivel
                    {
                        codigoBombaCombustivel = (int)abast.codi_bomba_combustivel,
                        nomeBombaCombustivel = abast.frota_bomba_combustivel.nome_bomba_combustivel,
                        dataLancamento = (DateTime)abast.data_abastecimento,
                        tipoLancamento = "S",
                        descricaoLancamento = "ABASTECIMENTO Nº " + abast.codi_abastecimento_veiculo_maquina,
                        numeroDocumento = abast.codi_aplicacao_aerea > 0 ? "APLIC." + abast.codi_aplicacao_aerea : abast.nume_documento,
                        qtdeLitros = (decimal)abast.qtde_litros,
                        precoUnitario = (decimal)abast.cust_unitario,
                        valorTotal = (decimal)abast.cust_total
                    };

                    // Acrescenta o desc do veículo/máquina
                    if (abast.geral_veiculo_maquina != null)
                        item.descricaoLancamento += " - " + abast.geral_veiculo_maquina.desc_veiculo_maquina;

                    lista_ItemFichaMovimentoEstoqueCombustivel.Add(item);
                }

                // Other outputs also become type "S" rows, described with their destination name.
                foreach (var outrsaida in Contexto.frota_outra_saida_combustivel.Where(p => p.codi_bomba_combustivel == codigoBombaSelecionada).ToList())
                {
                    ItemEstoqueCombustivel item = new ItemEstoqueCombustivel
                    {
                        codigoBombaCombustivel = (int)outrsaida.codi_bomba_combustivel,
                        nomeBombaCombustivel = outrsaida.frota_bomba_combustivel.nome_bomba_combustivel,
                        dataLancamento = (DateTime)outrsaida.data_outra_saida_combustivel,
                        tipoLancamento = "S",
                        descricaoLancamento = "OUTRAS SAÍDAS nº " + outrsaida.codi_outra_saida_combustivel + " - " + outrsaida.frota_destinacao_outra_saida.nome_destinacao_outra_saida,
                        numeroDocumento = outrsaida.nume_documento,
                        qtdeLitros = (decimal)outrsaida.qtde_litros,
                        precoUnitario = (decimal)outrsaida.cust_unitario,
                        valorTotal = (decimal)outrsaida.cust_total
                    };

                    lista_ItemFichaMovimentoEstoqueCombustivel.Add(item);
                }

                // Set when any sale receives a computed cost, so SaveChanges runs once after the
                // loop rather than per sale.
                bool atualizado = false;
                foreach (var saidavenda in Contexto.frota_venda_combustivel.Where(p => p.codi_bomba_combustivel == codigoBombaSelecionada).ToList())
                {
                    ItemEstoqueCombustivel item = new ItemEstoqueCombustivel
                    {
                        codigoBombaCombustivel = (int)saidavenda.codi_bomba_combustivel,
                        nomeBombaCombustivel = saidavenda.frota_bomba_combustivel.nome_bomba_combustivel,
                        dataLancamento = (DateTime)saidavenda.data_venda_combustivel,
                        tipoLancamento = "S",
                        descricaoLancamento = "VENDA nº " + saidavenda.codi_venda_combustivel + " - " +
                            (saidavenda.geral_relacionamento == null ? "CLIENTE NÃO IDENTIFICADO" : saidavenda.geral_relacionamento.nome_razao_social),
                        numeroDocumento = saidavenda.nume_documento,
                        qtdeLitros = (decimal)saidavenda.qtde_venda_combustivel
                    };

                    // A sale with no stored unit cost gets the average cost at its date from
                    // GerenciadorEstoqueCombustivel. The cost is rounded to 3 places before the
                    // total is rounded to 2; e.g. 100.5 L at 5.4321 gives 5.432 and 545.916,
                    // stored as 545.92. These are writes to tracked entities.
                    if (saidavenda.cust_unitario == null)
                    {
                        saidavenda.cust_unitario = GerenciadorEstoqueCombustivel.ObterCustoMedio(Contexto, (short)item.codigoBombaCombustivel, item.dataLancamento);
                        saidavenda.cust_total = Math.Round((decimal)saidavenda.qtde_venda_combustivel * Math.Round((decimal)saidavenda.cust_unitario, 3), 2);
                        atualizado = true;
                    }

                    // A cost still null becomes 0 here, and the cost pass below then prices any
                    // zero-cost output at the running average.
                    item.precoUnitario = (saidavenda.cust_unitario != null) ? (decimal)saidavenda.cust_unitario : 0;
                    item.valorTotal = (saidavenda.cust_total != null) ? (decimal)saidavenda.cust_total : 0;

                    lista_ItemFichaMovimentoEstoqueCombustivel.Add(item);
                }

                // Persists the sale costs filled in above in a single save.
                if (atualizado) Contexto.SaveChanges();

                // CÁLCULOS DE ESTOQUE , CUSTO MÉDIO E CUSTO TOTAL
                decimal acumuladorEstoqueLitros = 0;
                decimal acumuladorCustoMedio = 0;
                decimal acumuladorCustoEstoque = 0;

                ItemEstoqueCombustivel itemEstoqueAnterior = new ItemEstoqueCombustivel();

                // Sorting by date and then type puts "E" before "S" on the same day, so a day's
                // entries count before its outputs.
                foreach (var item in lista_ItemFichaMovimentoEstoqueCombustivel.OrderBy(p => p.dataLancamento).ThenBy(q => q.tipoLancamento))
                {
                    decimal qtdeLitrosMovimento = item.qtdeLitros;

                    // An entry adds its litres to the stock and its value to the cost pool; the
                    // average is pool divided by stock, rounded to 3. E.g. from zero, 1000 L for
                    // 5000 gives average 5.000; then 500 L for 2750 gives stock 1500, pool 7750,
                    // average 5.167.
                    if (item.tipoLancamento == "E")
                    {
                        item.estoqueLitros = acumuladorEstoqueLitros + qtdeLitrosMovimento;
                        acumuladorCustoEstoque += item.valorTotal;
                        if (item.estoqueLitros > 0)
                            acumuladorCustoMedio = Math.Round(acumuladorCustoEstoque / item.estoqueLitros, 3);
                    }

                    // An output subtracts its litres and, only while the resulting stock stays
                    // positive, removes litres times average (rounded to 2) from the pool; outputs
                    // never change the average. Continuing the example, 300 L leaves stock 1200
                    // and pool 7750 - 1550.10 = 6199.90.
                    if (item.tipoLancamento == "S")
                    {
                        item.estoqueLitros = acumuladorEstoqueLitros - qtdeLitrosMovimento;
                        if (item.estoqueLitros>0)
                            acumuladorCustoEstoque -= Math.Round(item.qtdeLitros * acumuladorCustoMedio,2);
                    }

                    // The pool restarts at zero when it goes negative or stock reaches zero or
                    // below, so the next entry's average comes only from that entry's value over
                    // the resulting stock.
                    acumuladorCustoEstoque = (acumuladorCustoEstoque < 0 || item.estoqueLitros <= 0) ? 0 : acumuladorCustoEstoque;
                    acumuladorEstoqueLitros = item.estoqueLitros;

                    // The row's stock cost is average times stock, not the pool, so the two can
                    // differ by rounding: 1200 × 5.167 = 6200.40 against a pool of 6199.90.
                    item.custoMedio = acumuladorCustoMedio;
                    item.custoEstoque = item.estoqueLitros > 0 ? Math.Round(item.custoMedio * item.estoqueLitros, 2) : 0;

                    // Ajustar caso não seja E(entrada) e o preço unitário esteja zerado
                    if (item.tipoLancamento == "S" && item.precoUnitario == 0)
                    {
                        item.precoUnitario = acumuladorCustoMedio;
                        item.valorTotal = Math.Round(acumuladorCustoMedio * item.qtdeLitros, 2);
                    }

                    // MONTA ITEM DO ESTOQUE ANTERIOR
                    if (item.dataLancamento < dataInicial)
                    {
                        itemEstoqueAnterior.dataLancamento = dataInicial;
                        itemEstoqueAnterior.codigoBombaCombustivel  = item.codigoBombaCombustivel;
                        itemEstoqueAnterior.nomeBombaCombustivel = item.nomeBombaCombustivel;

                        itemEstoqueAnterior.descricaoLancamento = "E S T O Q U E   A N T E R I O R" ;
                        // Type "A" sorts before "E" and "S" on the same date, so the carry-forward
                        // row dated on the start date leads the listing.
                        itemEstoqueAnterior.tipoLancamento = "A";
                        itemEstoqueAnterior.estoqueLitros = item.estoqueLitros;
                        itemEstoqueAnterior.custoMedio = item.custoMedio;
                        itemEstoqueAnterior.custoEstoque = item.custoEstoque;

                        lista_ItemFichaMovimentoEstoqueCombustivel.Remove(item);
                    }
                }

                // The carry-forward row's pump code stays at its default until an earlier movement
                // sets it, so the row is added only when such a movement exists.
                if (itemEstoqueAnterior != null && itemEstoqueAnterior.codigoBombaCombustivel > 0)
                    lista_ItemFichaMovimentoEstoqueCombustivel.Add(itemEstoqueAnterior);

                // The search window's filter runs on the finished rows, after balances are
                // computed, so rows it hides still count in the running stock of the rows it
                // keeps.
                return (Filtro != null) ? lista_ItemFichaMovimentoEstoqueCombustivel.OrderBy(p => p.dataLancamento).ThenBy(q => q.tipoLancamento).Where(Filtro).ToList() : lista_ItemFichaMovimentoEstoqueCombustivel.OrderBy(p => p.dataLancamento).ThenBy(q => q.tipoLancamento).ToList<object>();
            }
        }

        public Func<object, bool> Filtro
        {
            get
            {
                return filtro;
            }
            set
            {
                filtro = value;
            }
        }

        /// <summary>
        /// The context must exist before Colecao is read for the ListaBase, which happens with
        /// whatever static filter values are current at construction.
        /// </summary>
        public ListaFichaMovimentoEstoqueCombustivel()
        {

            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            // Column widths are relative fractions; litres use one decimal, prices and average
            // cost four-decimal currency, totals default currency.
            var listaColunasLista = new List<DataGridColumn>
                                        {
                                            new ColunaTexto("   Data",
                                                            new Binding("dataLancamento") { StringFormat = "{0:d}" },
                                                            0.15,
                                                            AlinhamentoColuna.Centro),

                                            new ColunaTexto("Nº Documento",
                                                            new Binding("numeroDocumento"),
                                                            0.20,
                                                            AlinhamentoColuna.Centro),

                                            new ColunaTexto("Descrição do Lançamento", 
                                                            new Binding("descricaoLancamento"),
                                                            0.70, 
                                                            AlinhamentoColuna.Esquerda),

                                            new ColunaTexto("Qtde (Litros)", 
                                                            new Binding("qtdeLitros") {StringFormat = "n1"},
                                                            0.15, 
                                                            AlinhamentoColuna.Direita),

                                            new ColunaTexto("R$ p/ Litro",
                                                            new Binding("precoUnitario") { StringFormat = "c4" },
                                                            0.15,
                                                            AlinhamentoColuna.Direita),

                                            new ColunaTexto("Total (R$)",
                                                            new Binding("valorTotal") { StringFormat = "c" },
                                                            0.25,
                                                            AlinhamentoColuna.Direita),

                                            new ColunaTexto("Estoque(Litros)", 
                                                            new Binding("estoqueLitros") {StringFormat = "n1"}, 
                                                            0.25, 
                                                            AlinhamentoColuna.Direita),

                                            new ColunaTexto("Custo Médio", 
                                                            new Binding("custoMedio") {StringFormat = "c4"}, 
                                                            0.15, 
                                                            AlinhamentoColuna.Direita),

                                            new ColunaTexto("Custo Estoque(R$)", 
                                                            new Binding("custoEstoque") {StringFormat = "c"}, 
                                                            0.25, 
                                                            AlinhamentoColuna.Direita),
                                        };

            // ListaBase
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, listaColunasLista)
                                {
                                    TipoJanelaRelatorio = typeof (Relatorios.RelatorioWindow),
                                    JanelaPesquisaComposta = new SelecaoFiltroFichaMovimentoEstoqueCombustivel(),
                                };

            ListaBaseTela.ImpedeAtualizacaoLista = true;
            // Counting reads Colecao again, repeating the full rebuild.
            ListaBaseTela.TotalRegistrosNaLista = Colecao.Count();
            // AplicaPesquisa treats combo index 0 as this date option and appends the row date to
            // the searched text.
            ListaBaseTela.AdicionaParametroPesquisa("Data", "dataLancamento", null);

            // Four filter labels: 0 and 2 are captions, and the empty 1 and 3 receive the period
            // and the pump in exibeFiltrosAtivosERodape.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Bomba de Combustível:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            // Two footer labels, indexes 0 and 1, receive the litre totals in
            // exibeFiltrosAtivosERodape.
            ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.Green, Brushes.Yellow);
            ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.Green, Brushes.Yellow);
            ListaBaseTela.AbrePrimeiroJanelaPesquisaComposta = true;

            // Filtro is copied before the refresh because exibeFiltrosAtivosERodape reads Colecao,
            // which applies it.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivosERodape();
            };

            Content = ListaBaseTela;


        }

        /// <summary>
        /// Shows a single date when start and end are equal, otherwise "start a end". The pump name
        /// uses First, which throws InvalidOperationException when no pump has the selected code.
        /// </summary>
        private void exibeFiltrosAtivosERodape()
            {
                ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroFichaMovimentoEstoqueCombustivel.DataInicialAtual.ToShortDateString();
                ListaBaseTela.ObterTituloFiltro(1).Content += ((SelecaoFiltroFichaMovimentoEstoqueCombustivel.DataInicialAtual == SelecaoFiltroFichaMovimentoEstoqueCombustivel.DataFinalAtual) ? "" : " a " + SelecaoFiltroFichaMovimentoEstoqueCombustivel.DataFinalAtual.ToShortDateString());

                ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroFichaMovimentoEstoqueCombustivel.BombaCombustivelAtual + "-" +
                                                             Contexto.frota_bomba_combustivel.First(p => p.codi_bomba_combustivel == SelecaoFiltroFichaMovimentoEstoqueCombustivel.BombaCombustivelAtual).nome_bomba_combustivel;

                // Rebinds the grid to a freshly rebuilt collection for the new pump and dates.
                ListaBaseTela.GridPesquisa.ItemsSource = Colecao;

                // Totals come from the filtered rows: the carry-forward stock plus entry litres
                // minus output litres, e.g. 1200 + 500 - 300 = 1400. Entries are printed with no
                // decimals, the other amounts with three.
                decimal totalEstoqueAnterior = Colecao.Cast<ItemEstoqueCombustivel>().Where(p => p.tipoLancamento == "A").Sum(p => p.estoqueLitros);
                decimal totalLancamentosEntradas = Colecao.Cast<ItemEstoqueCombustivel>().Where(p => p.tipoLancamento == "E").Sum(p => p.qtdeLitros);
                decimal totalLancamentosSaidas = Colecao.Cast<ItemEstoqueCombustivel>().Where(p => p.tipoLancamento == "S").Sum(p => p.qtdeLitros);
                decimal totalEstoque = totalEstoqueAnterior + totalLancamentosEntradas - totalLancamentosSaidas;

                ListaBaseTela.ObterTituloRodape(0).Content = "ESTOQUE ANTERIOR:" + String.Format("{0:n3}", totalEstoqueAnterior) + " Litros "  +
                                                                "        +ENTRADAS:" + String.Format("{0:n0}", totalLancamentosEntradas) + " Litros "
                                                            ;

                ListaBaseTela.ObterTituloRodape(1).Content = "  (-)SAÍDAS:" + String.Format("{0:n3}", totalLancamentosSaidas) + " Litros " +
                                                                "        (=)ESTOQUE:" + String.Format("{0:n3}", totalEstoque) + " Litros " 
                                                             ;
            }


        /// <summary>
        /// An empty or blank search accepts every row. Otherwise accents are removed from both the
        /// search text and the row text, and the comparison uses string.Contains, which is
        /// case-sensitive and ordinal.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            // Protecao pesquisa vazia
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            String txtSearch = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, null);

            // The as-cast yields null for any object that is not an ItemEstoqueCombustivel, and
            // reading its description then throws NullReferenceException.
            String textoSearch = (o as ItemEstoqueCombustivel).descricaoLancamento;
            int CampoPesquisaSelecionado = ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex;

            switch (CampoPesquisaSelecionado)
            {
                case 0:
                    
                    // With the date option selected, "_" plus the short date is appended to the
                    // description, so typing a date in the culture's short format matches rows of
                    // that day.
                    textoSearch += "_" + (o as ItemEstoqueCombustivel).dataLancamento.ToShortDateString();
                    break;

                default:
                    break;
            }

            return TrataString.RemoveAcentos(textoSearch, null).Contains(txtSearch);
        }

    }

}
