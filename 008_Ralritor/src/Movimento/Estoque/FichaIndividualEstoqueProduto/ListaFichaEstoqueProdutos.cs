/*
 * Builds a WPF list screen showing one product's stock movement card over a period, for physical
 * or fiscal stock. The constructor builds the grid columns and wraps them, the shared Contexto and
 * Colecao in a ListaBase. It also hooks the filter window's success event, which adjusts quantity
 * masks and column visibility, refreshes the header and footer, then reloads the list. Rows come
 * from the static ListaLancamentos, which Colecao returns sorted. The footer totals are derived
 * from those rows by tipoLancamento, and AplicaPesquisa is the per-row text search predicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Ralritor.Movimento.Estoque.EntradaProduto;
using Ralritor.Utilitarios;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.Objects.SqlClient;
using System.Data.Objects;

namespace Ralritor.Movimento.Estoque.FichaIndividualEstoqueProduto
{
	public sealed class ListaFichaEstoqueProdutos : UserControl, Titanium.Controles.ILista
	{
		public System.Enum PermissaoTela => Permissoes.Ralritor_Movimento_FichaMovimentoEstoqueTL;
		private string Titulo = "Ficha Individual de Estoque";

		/// <summary>
		/// Static, so all instances of the screen share one list; Colecao replaces null with an
		/// empty list.
		/// </summary>
		public static List<ItemEstoqueProduto> ListaLancamentos;
		public ListaFichaEstoqueProdutos(Ralritor.Utilitarios.TipoEstoque tipoEstoque = TipoEstoque.Fisico)
		{
			this.Opacity = 1;
			Titulo = $"Ficha Individual de Estoque {(tipoEstoque == TipoEstoque.Fisico ? "Físico" : "Fiscal")}";

			var utilizaEstoqueDeposito =  GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ESTOQUE_DEPOSITO_SN) == "S";
			var colEstoqueBalcao =  GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_ESTOQUE_BALCAO);
			// Fractional products show three decimals; each product the filter chooses sets the
			// mask again below.
			var mascaraQuantidadesGrid = (SelecaoFiltroFichaEstoqueProduto.ProdutoFracionavel ? "{0:n3}" : "{0:n0}");
			// Example: with deposit stock switched on ("S") and a description "Loja", the balcão
			// column is titled "Est.Loja"; if either condition fails it is plain "Estoque".
			colEstoqueBalcao = string.IsNullOrEmpty(colEstoqueBalcao) || !utilizaEstoqueDeposito ? "Estoque" : "Est." + colEstoqueBalcao;

			// ColunasGridFichaIndividualEstoqueProduto indexes into this list, so the seven fixed
			// columns and the order of the columns appended below must stay in step with that
			// enum.
			var Colunas = new List<DataGridColumn>()
			{
				new Titanium.Utilitarios.ColunaTexto("   Data", new Binding("dataLancamento") { StringFormat = "{0:d}"}, 0.18,
					AlinhamentoColuna.Esquerda),
				new Titanium.Utilitarios.ColunaComposta( "Descrição do Lançamento", "descricaoLancamento", 0.7, AlinhamentoColuna.Direita)
                {
                    BindingTexto = new Binding("descricaoLancamento"), BindingFrente = new Binding("tipoLancamento")
                    {
                        Converter = new ConversorTipoEntradaSaidaCor()
                    }
                },
				new Titanium.Utilitarios.ColunaTexto("Nº Documento", new Binding("numeroDocumento"), 0.20, AlinhamentoColuna.Esquerda),
				new Titanium.Utilitarios.ColunaTexto("Qtde (Unidades)", new Binding("qtdeProduto") {StringFormat = mascaraQuantidadesGrid}, 0.15,
					AlinhamentoColuna.Direita),
				new Titanium.Utilitarios.ColunaTexto("Vlr.Unit.(R$)", new Binding("precoUnitario") {StringFormat = "c2"}, 0.15,
					AlinhamentoColuna.Direita),
				new Titanium.Utilitarios.ColunaTexto("Vlr.Total (R$)", new Binding("valorTotal") {StringFormat = "c2"}, 0.25, AlinhamentoColuna.Direita),
				new Titanium.Utilitarios.ColunaTexto("Custo Médio", new Binding("custoMedio") {StringFormat = "c4"}, 0.17, AlinhamentoColuna.Direita),
			};
			// Physical stock appends four columns (balcão, depósito, total, stock cost); fiscal
			// appends only total and stock cost.
			if (tipoEstoque == TipoEstoque.Fisico)
			{
				Colunas.Add(new Titanium.Utilitarios.ColunaTexto(colEstoqueBalcao, new Binding("estoqueAtualBalcao") {StringFormat = mascaraQuantidadesGrid}, 0.20, AlinhamentoColuna.Direita));
                Colunas.Add(new Titanium.Utilitarios.ColunaTexto("DEPÓSITO", new Binding("estoqueAtualDeposito") {StringFormat = mascaraQuantidadesGrid}, 0.12, AlinhamentoColuna.Direita));
                Colunas.Add(new Titanium.Utilitarios.ColunaTexto("Est.TOTAL", new Binding("estoqueAtualTotal") {StringFormat = mascaraQuantidadesGrid}, 0.12, AlinhamentoColuna.Direita));
				Colunas.Add(new Titanium.Utilitarios.ColunaTexto("Custo Estoque(R$)", new Binding("custoEstoque") {StringFormat = "c"}, 0.25, AlinhamentoColuna.Direita));

            }
			else
			{
				Colunas.Add(new Titanium.Utilitarios.ColunaTexto("Estoque TOTAL", new Binding("estoqueAtualTotal") {StringFormat = mascaraQuantidadesGrid}, 0.12, AlinhamentoColuna.Direita));
                Colunas.Add(new Titanium.Utilitarios.ColunaTexto("Custo Estoque(R$)", new Binding("custoEstoque") {StringFormat = "c"}, 0.25, AlinhamentoColuna.Direita));
            }
			// The Colecao getter creates Contexto when it is null, so the filter window built in
			// the initializer receives that context.
			ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, Colunas)
			{
				TipoJanelaRelatorio = typeof(Ralritor.Movimento.Estoque.FichaIndividualEstoqueProduto.Relatorios.RelatorioWindowAsync),
				JanelaPesquisaComposta = new SelecaoFiltroFichaEstoqueProduto(Contexto),
			};
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (sender, e) =>
            {
                var mascaraProduto = SelecaoFiltroFichaEstoqueProduto.ProdutoFracionavel ? "{0:n3}" : "{0:n0}";
                // Only columns whose format equals the current quantity mask are touched, so the
                // currency columns keep theirs. A new Binding is made with the same path because
                // WPF does not allow a binding already in use to be changed.
                foreach (var coluna in Colunas.OfType<DataGridBoundColumn>().Where(c => ((Binding)c.Binding).StringFormat == mascaraQuantidadesGrid))
                    coluna.Binding = new Binding(((Binding)coluna.Binding).Path.Path) { StringFormat = mascaraProduto };
                // The lambda captures this local, so updating it lets the next selection find the
                // quantity columns by their new mask, for example "{0:n3}" after a fractional
                // product.
                mascaraQuantidadesGrid = mascaraProduto;
                // The index-based visibility changes run only for physical stock, the only mode
                // that has the balcão and depósito columns.
                if (tipoEstoque == TipoEstoque.Fisico)
                {
                    // First throws if the selected product code is not in ralritor_produto.
                    var produto = Contexto.ralritor_produto.First(p => p.codi_produto == SelecaoFiltroFichaEstoqueProduto.CodigoProdutoAtual);
                    if (produto.tipo_produto == "S")
                    {
                        Colunas[(int)ColunasGridFichaIndividualEstoqueProduto.EstoqueBalcao].Visibility = Visibility.Collapsed;
                        Colunas[(int)ColunasGridFichaIndividualEstoqueProduto.EstoqueDeposito].Visibility = Visibility.Collapsed;
                        Colunas[(int)ColunasGridFichaIndividualEstoqueProduto.EstoqueTotal].Visibility = Visibility.Collapsed;
                        Colunas[(int)ColunasGridFichaIndividualEstoqueProduto.CustoEstoque].Visibility = Visibility.Collapsed;
                        Colunas[(int)ColunasGridFichaIndividualEstoqueProduto.CustoMedio].Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        Colunas[(int)ColunasGridFichaIndividualEstoqueProduto.CustoMedio].Visibility = Colunas[(int)ColunasGridFichaIndividualEstoqueProduto.CustoEstoque].Visibility = Visibility.Visible;
                        // Balcão and depósito show only when deposit stock is in use; total and
                        // the cost columns always show for products whose type is not "S".
                        Colunas[(int)ColunasGridFichaIndividualEstoqueProduto.EstoqueBalcao].Visibility = Colunas[(int)ColunasGridFichaIndividualEstoqueProduto.EstoqueDeposito].Visibility= utilizaEstoqueDeposito ? Visibility.Visible : Visibility.Collapsed;
                        Colunas[(int)ColunasGridFichaIndividualEstoqueProduto.EstoqueTotal].Visibility = Visibility.Visible;
                    }
                }

                // The filter is stored before the header, footer and list refresh, which all run
                // after it.
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivosERodape();
                ListaBaseTela.AtualizaLista(false);
            };

            // Filter titles sit in pairs of label and value, so indexes 1 and 3 receive the period
            // and the product text in exibeFiltrosAtivosERodape.
            ListaBaseTela.AdicionaParametroPesquisa("Data");
			ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
			ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
			ListaBaseTela.AdicionaNovoTituloFiltro("Produto:", null, Brushes.Black);
			ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

			// These two footer lines, indexes 0 and 1, are filled with the stock totals in
			// exibeFiltrosAtivosERodape.
			ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.Blue, Brushes.Yellow);
			ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.Blue, Brushes.Yellow);
			ListaBaseTela.AbrePrimeiroJanelaPesquisaComposta = true;
			ListaBaseTela.FocaNaUltimaLinhaAoCarregar = true;

			this.AddChild(ListaBaseTela);
		}

		private void exibeFiltrosAtivosERodape()
		{
			var filtroNomeProduto = "TODOS";
			if (SelecaoFiltroFichaEstoqueProduto.CodigoProdutoAtual != 0)
			{
				var produtoPesquisa = Contexto.ralritor_produto.First(p => p.codi_produto == SelecaoFiltroFichaEstoqueProduto.CodigoProdutoAtual);
				// Example: brand "X" and reference "123" give " - X Ref.:123"; a missing brand or
				// empty reference drops its part.
				var nomeMarca = ((produtoPesquisa.geral_marca_fabricante == null) ? "" : " - " + produtoPesquisa.geral_marca_fabricante.nome_marca_fabricante) + (string.IsNullOrEmpty(produtoPesquisa.nume_referencia_fabricante) ? "" : " Ref.:" + produtoPesquisa.nume_referencia_fabricante);
				filtroNomeProduto = $"{produtoPesquisa.codi_barras}-{produtoPesquisa.nome_produto}{nomeMarca}";

			}
			// A single date is shown when the start and end dates are equal; otherwise the text is
			// "start a end".
			ListaBaseTela.ObterTituloFiltro(1).Content = $"{SelecaoFiltroFichaEstoqueProduto.DataInicialAtual.ToShortDateString()}{(SelecaoFiltroFichaEstoqueProduto.DataInicialAtual == SelecaoFiltroFichaEstoqueProduto.DataFinalAtual ? "" : $" a {SelecaoFiltroFichaEstoqueProduto.DataFinalAtual.ToShortDateString()}")}";
			ListaBaseTela.ObterTituloFiltro(3).Content = filtroNomeProduto;

			ListaBaseTela.GridPesquisa.ItemsSource = Colecao;

			// Opening stock is the sum of estoqueAtualTotal on "A" rows; "E" and "V" quantities
			// add and "S" quantities subtract. Example: A 10, E 5, V 2, S 3 gives 14.
			var estoqueAnterior = Colecao.Cast<ItemEstoqueProduto>().Where(p => p.tipoLancamento == "A").Sum(p => p.estoqueAtualTotal);
			var qtdEntradas = Colecao.Cast<ItemEstoqueProduto>().Where(p => p.tipoLancamento == "E" || p.tipoLancamento == "V").Sum(p => p.qtdeProduto);
			var qtdSaidas = Colecao.Cast<ItemEstoqueProduto>().Where(p => p.tipoLancamento == "S").Sum(p => p.qtdeProduto);
			var estoqueAtual = estoqueAnterior + qtdEntradas - qtdSaidas;
            
            // Whole amounts print without decimals and fractional ones with three, e.g. 14 gives
            // "14" and 2.5 gives "2.500", with group separators from the current culture.
            ListaBaseTela.ObterTituloRodape(0).Content = "ESTOQUE ANTERIOR: " + string.Format((estoqueAnterior - Math.Round(estoqueAnterior, 0) == 0M ? "{0:###,###,###,##0}" : "{0:###,###,###,##0.000}"), estoqueAnterior) + " Unidades " + "        +ENTRADAS: " + string.Format(qtdEntradas - Math.Round(qtdEntradas, 0) == 0M ? "{0:###,###,###,##0}" : "{0:###,###,###,##0.000}", qtdEntradas) + " Unidades ";
			ListaBaseTela.ObterTituloRodape(1).Content = "  (-)SAÍDAS: " + string.Format(qtdSaidas - Math.Round(qtdSaidas, 0) == 0M ? "{0:###,###,###,##0}" : "{0:###,###,###,##0.000}", qtdSaidas) + " Unidades " + "        (=)ESTOQUE: " + string.Format(estoqueAtual - Math.Round(estoqueAtual, 0) == 0M ? "{0:###,###,###,##0}" : "{0:###,###,###,##0.000}", estoqueAtual) + " Unidades ";
		}

		public Titanium.Controles.ListaBase ListaBaseTela { get; private set; }

		public IEnumerable<object> Colecao
		{
            get
            {
                // The context is created on first access; the 300-second command timeout is set
                // again on every read.
                if (Contexto == null) Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
                Contexto.CommandTimeout = 300;

                if (ListaLancamentos == null)
                {
                    ListaLancamentos = new List<ItemEstoqueProduto>();
                }

                // Returns a new sorted copy on each read. Type codes sort alphabetically, so on
                // the same date an "A" opening row comes before "E", "S" and "V" rows.
                return ListaLancamentos.OrderBy(p => p.dataLancamento).ThenBy(q => q.tipoLancamento).ThenBy(r => r.codigoLancamento).ToList();
            }
		}

		public RalritorEntidades Contexto;

		public Func<object, bool> Filtro { get; set; }

		public bool AplicaPesquisa(object o)
		{
			// An empty or blank search box lets every row through.
			if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
			{
				return true;
			}

			// Both sides have accents removed, and the entry text is upper-cased as the search box
			// is.
			var textoFiltro = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
			var textoVerifica = (o as ItemEstoqueProduto).descricaoLancamento;
			//Se for esse o filtro da funcionalidade, além de buscar por descrição do lançamento buscar também por data de lançamento
			if (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex == 0)
			{
				// Appending "_" plus the short date lets a typed date match rows of that day.
				textoVerifica = textoVerifica + "_" + ((ItemEstoqueProduto)o).dataLancamento.ToShortDateString();
			}

            // The check is a plain Contains, so it matches only when the search text, after
            // accents are removed, appears as-is in the upper-cased row text.
            return TrataString.RemoveAcentos(textoVerifica).ToUpper().Contains(textoFiltro);
		}
	}
}
