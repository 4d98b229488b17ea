/*
 * Lists almoxarifado part entries in a ListaBase grid and turns its delete action into a
 * cancellation. The grid stays empty until the composite filter window succeeds. That handler
 * stores the window's Filtro, reloads the list and writes the chosen period, almoxarifado and
 * supplier into the filter labels. Colecao applies Filtro to the entity set, and AplicaPesquisa
 * narrows the rows by the search box text.
 */
namespace Frota.Movimento.Almoxarifado.EntradasAlmoxarifado
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using System.Windows.Media;
	using Titanium;
	using Titanium.Controles;
	using Titanium.Utilitarios;
	using Frota.Utilitarios;

	/// <summary>
	/// Lista de Entradas de Peças no Almoxarifado
	/// O excluir cancela a entrada, marcando situ_entrada_peca = 'C'
	/// </summary>
	public class ListaEntradasAlmoxarifado : UserControl, ILista
	{
		const String Titulo = "Entradas de Peças no Almoxarifado";
		/// <summary>
		/// Static, so each new list instance replaces the context shared through this field;
		/// exibeFiltrosAtivos reads its lookups from it.
		/// </summary>
		public static FrotaEntidades Contexto;
		public System.Enum PermissaoTela
		{
			get { return Frota.Permissoes.Frota_Movimento_Entrada_Peca_ReposicaoTL; }
		}
		public ListaEntradasAlmoxarifado()
		{
			Contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);

			List<DataGridColumn> colunas = new List<DataGridColumn>()
			{ 
				new ColunaTexto("Lançto Nº", new Binding("codi_entrada_peca_reposicao"), .1, AlinhamentoColuna.Centro),
				new ColunaTexto("Data", new Binding("data_entrada"){ StringFormat = "d" }, 0.1, Titanium.Utilitarios.AlinhamentoColuna.Centro),
				new ColunaTexto("Documento/Nf", new Binding("nume_documento"), 0.2, Titanium.Utilitarios.AlinhamentoColuna.Centro),
				new ColunaTexto("Fornecedor", new Binding("geral_relacionamento.nome_razao_social"),  0.3, Titanium.Utilitarios.AlinhamentoColuna.Esquerda),
				new ColunaTexto("TOTAL LÍQUIDO", new Binding("valo_liquido") { StringFormat = "c" },  0.2, Titanium.Utilitarios.AlinhamentoColuna.Direita),
				new ColunaTexto("observação", new Binding("obse_entrada"),  0.3, Titanium.Utilitarios.AlinhamentoColuna.Esquerda),
				new ColunaTexto("Status", new Binding("situ_entrada_peca"){ Converter = new ConversorStatusEntradaPeca() },  0.1, Titanium.Utilitarios.AlinhamentoColuna.Esquerda),						

			};

			// Colecao is read here while ListaBaseTela is still null. This works only because
			// Filtro is also null at this point, so the getter returns an empty list before it
			// touches ListaBaseTela.
			ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao , colunas)
			{
				TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
				TipoTelaDetalhe = typeof(DetalheEntrada),
				JanelaPesquisaComposta = new SelecaoFiltroEntradasAlmoxarifado(),
				AbrePrimeiroJanelaPesquisaComposta = true,
			};
			ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate
			{
				Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
				ListaBaseTela.AtualizaLista(false);
				exibeFiltrosAtivos();
			};

			ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento", "codi_entrada_peca_reposicao");
			ListaBaseTela.AdicionaParametroPesquisa("Data", "data_entrada");
			ListaBaseTela.AdicionaParametroPesquisa("Documento/Nf", "nume_documento");
			ListaBaseTela.AdicionaParametroPesquisa("Fornecedor", "geral_relacionamento.nome_razao_social");

			// Six labels in pairs: positions 0, 2 and 4 are gray captions, and 1, 3 and 5 are the
			// black value slots that exibeFiltrosAtivos fills.
			ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Gray);
			ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Black);
			ListaBaseTela.AdicionaNovoTituloFiltro("Almoxarifado:", null, Brushes.Gray);
			ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Black);
			ListaBaseTela.AdicionaNovoTituloFiltro("Fornecedor:", null, Brushes.Gray);
			ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Black);

			// The delete event is handled as a cancellation, and the button is relabeled to match.
			ListaBaseTela.ExcluiSelecionado += new EventHandler(ListaBaseCancelaSelecionado);
			ListaBaseTela.excluirButton.Titulo = "Cancelar";

			this.AddChild(ListaBaseTela);

		}
		void exibeFiltrosAtivos()
		{
			// Define as datas do filtro
			ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroEntradasAlmoxarifado.DataInicialAtual.ToShortDateString();
			ListaBaseTela.ObterTituloFiltro(1).Content += SelecaoFiltroEntradasAlmoxarifado.DataInicialAtual == SelecaoFiltroEntradasAlmoxarifado.DataFinalAtual ? "" : " a " + SelecaoFiltroEntradasAlmoxarifado.DataFinalAtual.ToShortDateString();
			ListaBaseTela.ObterTituloFiltro(3).Content = Contexto.frota_almoxarifado.FirstOrDefault(p => p.codi_almoxarifado == SelecaoFiltroEntradasAlmoxarifado.AlmoxarifadoAtual).nome_almoxarifado;
			ListaBaseTela.ObterTituloFiltro(5).Content = SelecaoFiltroEntradasAlmoxarifado.FornecedorAtual == 0 ? "TODOS" : Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroEntradasAlmoxarifado.FornecedorAtual).nome_razao_social;
		}
		/// <summary>
		/// Refuses entries already cancelled ('C') and entries generated from an entry NF
		/// (codi_nf_entrada &gt; 0); only active manual entries reach the confirmation.
		/// </summary>
		private void ListaBaseCancelaSelecionado(object sender, EventArgs e)
		{
			var TemEntrada = (frota_entrada_peca_reposicao)ListaBaseTela.ItemSelecionado;
			if (TemEntrada.situ_entrada_peca == "C")
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa Entrada já está CANCELADA.", Titanium.Controles.CorFundo.Vermelha);
			}
			else if (TemEntrada.codi_nf_entrada > 0)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa Entrada foi gerada AUTOMATICAMENTE pela NF de Entrada " + TemEntrada.nume_documento + ".", Titanium.Controles.CorFundo.Vermelha);
			}
			else
			{
				if (MessageBoxResult.No == MessageBox.Show("Confirma o CANCELAMENTO da Entrada nº " + TemEntrada.codi_entrada_peca_reposicao + " ?", "Confirmação", MessageBoxButton.YesNo)) return;
				// Atualiza os itens no estoque (entra valor negativo)
				var TemDataEntrada = TemEntrada.data_entrada;

				// Each item is posted back with its quantity and total negated, on the entry's own
				// date and almoxarifado, so an item of 5 units and 100.00 posts -5 and -100.00.
				// The .Value calls need those nullable fields to be set.
				foreach (var Item in TemEntrada.frota_entrada_peca_reposicao_item)
				{
					GerenciadorEstoqueAlmoxarifado.AtualizaEstoque((FrotaEntidades)ListaBaseTela.Contexto, TemEntrada.codi_almoxarifado.Value, (short)Item.codi_peca_reposicao, TemDataEntrada.Value, -Item.qtde_entrada.Value, -Item.valo_total.Value, "ENTRADA");
				}
				// Status and note are set after the stock loop and saved once through the list's
				// context.
				TemEntrada.situ_entrada_peca = "C";
				TemEntrada.obse_entrada = "*CANCELADA " + DateTime.Now + " por " + Login.UsuarioRegistrado.nome_usuario;
				ListaBaseTela.Contexto.SaveChanges();
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Lançamento de Entrada nº " + TemEntrada.codi_entrada_peca_reposicao + " excluído com sucesso", CorFundo.Verde);
			}
		}
   
		#region ILista Members

		/// <summary>
		/// With no filter yet, the list is empty. Filtro is a Func, so Where runs as LINQ to
		/// Objects: the set is fetched, filtered in memory, then ordered by entry number, newest
		/// first.
		/// </summary>
		public IEnumerable<object> Colecao
		{
			get 
			{
				if (this.Filtro == null) return new List<frota_entrada_peca_reposicao>();
				var TemCollecao = ((FrotaEntidades)ListaBaseTela.Contexto).frota_entrada_peca_reposicao.Where(Filtro).OrderByDescending(p => ((frota_entrada_peca_reposicao)p).codi_entrada_peca_reposicao);
				return TemCollecao;
			}
		}

		/// <summary>
		/// Empty search text keeps every row. Otherwise the text and a row string built for the
		/// selected search field are both stripped of accents and matched by substring, so "12"
		/// also matches entry 112.
		/// </summary>
		public bool AplicaPesquisa(object o)
		{
			if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            var TemNormalizado = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

			frota_entrada_peca_reposicao TemItem = o as frota_entrada_peca_reposicao;

			string TemString = TemItem.codi_entrada_peca_reposicao.ToString();
			int val;
			switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
			{
				case 0: //codigo
					// A number searches only the entry code. Text that does not parse, or parses
					// to 0, replaces the code with supplier, document, date and note joined by
					// "_".
					int.TryParse(TemNormalizado, out val);
					if (val == 0)
					{
						TemString = (TemItem.geral_relacionamento == null) ? "" : TemItem.geral_relacionamento.nome_razao_social;
						TemString += "_" + TemItem.nume_documento;
						TemString += "_" + TemItem.data_entrada;
						TemString += "_" + TemItem.obse_entrada;
					}
					break;
				case 1: // Data da NF
					TemString += "_" + TemItem.data_entrada;
                    // A parsable date searches only the code and date; other text also searches
                    // supplier, document and note.
                    if (!DateTime.TryParse(TemNormalizado, out _))
					{
						if(TemItem.geral_relacionamento!=null) TemString += "_" + TemItem.geral_relacionamento.nome_razao_social;				// Fornecedor
						TemString += "_" + TemItem.nume_documento ;
						TemString += "_" + TemItem.obse_entrada;
					}
					break;
				case 2: // Nº NF
					TemString += "_" + TemItem.nume_documento;
					break;
				case 3: // Fornecedor
					if (TemItem.geral_relacionamento != null) TemString += "_" + TemItem.geral_relacionamento.nome_razao_social;
					break;
			}
			// Contains is case-sensitive, so the search text must match the casing of the data.
			return TrataString.RemoveAcentos(TemString).Contains(TemNormalizado);
		}
        public Titanium.Controles.ListaBase ListaBaseTela { get; private set; }
        public Func<object, bool> Filtro { get; set; }

		#endregion

	}
}
