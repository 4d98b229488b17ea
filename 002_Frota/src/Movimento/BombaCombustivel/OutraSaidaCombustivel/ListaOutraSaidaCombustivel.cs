/*
 * Lists fuel outflow records in a WPF grid hosted by a shared ListaBase, newest date first and
 * then highest record code. The constructor builds the columns, the search parameters and six
 * filter captions, names the detail and report types, and hooks the composite filter window's
 * success event and the delete event. When that window succeeds, its predicate becomes Filtro, the
 * list is refreshed, and the captions at indices 1, 3 and 5 are rewritten from the window's static
 * current values. AplicaPesquisa matches typed text against one record, and deleting a record
 * adjusts fuel stock before the row is removed.
 */
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;

namespace Frota.Movimento.BombaCombustivel.OutraSaidaCombustivel
{
	public class ListaOutraSaidaCombustivel : UserControl, ILista
	{
		private const string Titulo = "Outras Saídas de Combustível da Bomba";
		/// <summary>
		/// The same context is passed to ListaBase at construction, and exibeFiltrosAtivos uses it
		/// for name lookups.
		/// </summary>
		public FrotaEntidades Contexto;

		public System.Enum PermissaoTela => Permissoes.Frota_Movimento_Outra_Saida_CombustivelTL;

		public ListaBase ListaBaseTela { private set; get; }

		/// <summary>
		/// With no Filtro the ordered query runs at once into a list; with a Filtro,
		/// Enumerable.Where wraps the query and filters in memory each time the result is
		/// enumerated.
		/// </summary>
		public System.Collections.Generic.IEnumerable<object> Colecao
		{
			get
			{
				var lista =
					Contexto.frota_outra_saida_combustivel
						.OrderByDescending(p => p.data_outra_saida_combustivel)
						.ThenByDescending(p => p.codi_outra_saida_combustivel);

				return Filtro != null ? lista.Where(Filtro) : lista.ToList();
			}
		}

		public System.Func<object, bool> Filtro { set; get; }

		public ListaOutraSaidaCombustivel()
		{
			Contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);

			var colunas = new System.Collections.Generic.List<DataGridColumn>
			{
				new Titanium.Utilitarios.ColunaTexto("Nº Lançto", new System.Windows.Data.Binding("codi_outra_saida_combustivel"), 0.13, Titanium.Utilitarios.AlinhamentoColuna.Direita),
				new Titanium.Utilitarios.ColunaTexto("Data da Saída", new System.Windows.Data.Binding("data_outra_saida_combustivel") {StringFormat = "d"}, 0.2, Titanium.Utilitarios.AlinhamentoColuna.Centro),
				new Titanium.Utilitarios.ColunaTexto("Bomba de Combustível", new System.Windows.Data.Binding("frota_bomba_combustivel.nome_bomba_combustivel"), 0.3, Titanium.Utilitarios.AlinhamentoColuna.Esquerda),
				new Titanium.Utilitarios.ColunaTexto("Destinação", new System.Windows.Data.Binding("frota_destinacao_outra_saida.nome_destinacao_outra_saida"), 0.4, Titanium.Utilitarios.AlinhamentoColuna.Esquerda),
				new Titanium.Utilitarios.ColunaTexto("Nº Documento", new System.Windows.Data.Binding("nume_documento"), 0.2, Titanium.Utilitarios.AlinhamentoColuna.Centro),
				new Titanium.Utilitarios.ColunaTexto("Litros", new System.Windows.Data.Binding("qtde_litros") {StringFormat = "n1"}, 0.15, Titanium.Utilitarios.AlinhamentoColuna.Direita),
				new Titanium.Utilitarios.ColunaTexto("Custo Unitário", new System.Windows.Data.Binding("cust_unitario") {StringFormat = "c3"}, 0.15, Titanium.Utilitarios.AlinhamentoColuna.Direita),
				new Titanium.Utilitarios.ColunaTexto("Custo Total", new System.Windows.Data.Binding("cust_total") {StringFormat = "c2"}, 0.15, Titanium.Utilitarios.AlinhamentoColuna.Direita)
			};

			// Colecao is read here while Filtro is still null, so the initial collection is a
			// materialized list of every record.
			ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
			{
				TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
				TipoTelaDetalhe = typeof(DetalheOutraSaidaCombustivel),
				JanelaPesquisaComposta = new SelecaoFiltroOutraSaidaCombustivel(),
				AbrePrimeiroJanelaPesquisaComposta = true
			};

			ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += ListaBaseTela_OnPesquisaCompostaOk;

			// Five entries, in the same order as cases 0 to 4 in the switch in AplicaPesquisa.
			ListaBaseTela.AdicionaParametroPesquisa("Geral", "codi_outra_saida_combustivel");
			ListaBaseTela.AdicionaParametroPesquisa("Data", "data_outra_saida_combustivel");
			ListaBaseTela.AdicionaParametroPesquisa("Bomba Combustível", "frota_bomba_combustivel.nome_bomba_combustivel");
			ListaBaseTela.AdicionaParametroPesquisa("Destinação", "frota_destinacao_outra_saida.nome_destinacao_outra_saida");
			ListaBaseTela.AdicionaParametroPesquisa("Nº Documento", "nume_documento");

			// Even indices are fixed labels; odd indices 1, 3 and 5 are value slots that
			// exibeFiltrosAtivos overwrites, so reordering these calls breaks those indices.
			ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
			ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
			ListaBaseTela.AdicionaNovoTituloFiltro("Bomba de Combustível:");
			ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
			ListaBaseTela.AdicionaNovoTituloFiltro("Destinação:");
			ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

			ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

			AddChild(ListaBaseTela);
		}

		private void exibeFiltrosAtivos()
		{
			ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroOutraSaidaCombustivel.DataInicialAtual.ToShortDateString();
			// When the start and end dates are equal only one date is shown; otherwise " a " and
			// the end date are appended.
			ListaBaseTela.ObterTituloFiltro(1).Content += SelecaoFiltroOutraSaidaCombustivel.DataInicialAtual == SelecaoFiltroOutraSaidaCombustivel.DataFinalAtual ? "" : " a " + SelecaoFiltroOutraSaidaCombustivel.DataFinalAtual.ToShortDateString();

			ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroOutraSaidaCombustivel.BombaCombustivelAtual == 0 ? "TODOS" : Contexto.frota_bomba_combustivel.First(p => p.codi_bomba_combustivel == SelecaoFiltroOutraSaidaCombustivel.BombaCombustivelAtual).nome_bomba_combustivel;
			ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroOutraSaidaCombustivel.BombaCombustivelAtual == 0 ? Brushes.DarkGray : Brushes.Green;

			ListaBaseTela.ObterTituloFiltro(5).Content = SelecaoFiltroOutraSaidaCombustivel.DestinacaoCombustivelAtual == 0 ? "TODOS" : Contexto.frota_destinacao_outra_saida.First(p => p.codi_destinacao_outra_saida == SelecaoFiltroOutraSaidaCombustivel.DestinacaoCombustivelAtual).nome_destinacao_outra_saida;
			ListaBaseTela.ObterTituloFiltro(5).Foreground = SelecaoFiltroOutraSaidaCombustivel.DestinacaoCombustivelAtual == 0 ? Brushes.DarkGray : Brushes.DarkGreen;
		}

		/// <summary>
		/// If the user declines the confirmation, nothing is changed.
		/// </summary>
		private void ListaBaseExcluiSelecionado(object sender, System.EventArgs e)
		{
			var notaExcluida = (frota_outra_saida_combustivel)ListaBaseTela.ItemSelecionado;

			if (!Titanium.Controles.MensagemAlerta.ConfirmaExclusao("a saída nº " + notaExcluida.codi_outra_saida_combustivel))
				return;

			// The stock call runs before the delete. The .Value reads throw if the record's pump,
			// date or litres are null.
			GerenciadorEstoqueCombustivel.AtualizaEstoque(Contexto, notaExcluida.codi_bomba_combustivel.Value, notaExcluida.data_outra_saida_combustivel.Value, notaExcluida.qtde_litros.Value, 0, "SAÍDA");

			((FrotaEntidades) ListaBaseTela.Contexto).frota_outra_saida_combustivel.DeleteObject((frota_outra_saida_combustivel)ListaBaseTela.ItemSelecionado);
			ListaBaseTela.Contexto.SaveChanges();

			MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Ok. Saída nº " + notaExcluida.codi_outra_saida_combustivel + " excluído com sucesso");
		}

		/// <summary>
		/// Blank search text accepts every record.
		/// </summary>
		public bool AplicaPesquisa(object o)
		{
			if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
				return true;

			var textoCompleto = Titanium.Utilitarios.TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

			// The matched text always starts with the document number and the record code joined
			// by "_". Indices 1 to 3 append the date, pump name or destination name; indices 0 and
			// 4 add nothing. Example: document 123, code 45, index 2, pump "Diesel" gives
			// "123_45_Diesel", which the search "45" matches.
			var darUmaOlhada = ((frota_outra_saida_combustivel)o).nume_documento.ToString();
            darUmaOlhada = darUmaOlhada + "_" + (o as frota_outra_saida_combustivel).codi_outra_saida_combustivel;

			switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
			{
				case 0:
					break;
				case 1:
					darUmaOlhada = darUmaOlhada + "_" + (o as frota_outra_saida_combustivel).data_outra_saida_combustivel;
					break;
				case 2:
					darUmaOlhada = darUmaOlhada + "_" + (o as frota_outra_saida_combustivel).frota_bomba_combustivel.nome_bomba_combustivel;
					break;
				case 3:
					darUmaOlhada = darUmaOlhada + "_" + (o as frota_outra_saida_combustivel).frota_destinacao_outra_saida.nome_destinacao_outra_saida;
					break;
				case 4:
					break;
			}

			// Accents are removed from both sides, but Contains stays case-sensitive.
			var textoDaListagem = Titanium.Utilitarios.TrataString.RemoveAcentos(darUmaOlhada);

			return textoDaListagem.Contains(textoCompleto);
		}

		/// <summary>
		/// Refreshes the captions, then clears the search box and focuses it.
		/// </summary>
		public void AbrePesquisaComposta()
		{
			exibeFiltrosAtivos();
			ListaBaseTela.TextoPesquisaTextBox.Text = "";
			ListaBaseTela.TextoPesquisaTextBox.Focus();
		}

		private void ListaBaseTela_OnPesquisaCompostaOk(object sender, System.EventArgs e)
		{
			// Filtro is set before the refresh so that Colecao applies the new predicate on its
			// next read.
			Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
			ListaBaseTela.AtualizaLista();
			exibeFiltrosAtivos();
		}
	}
}
