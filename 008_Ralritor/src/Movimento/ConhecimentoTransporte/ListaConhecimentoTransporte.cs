/*
 * Lists the received transport documents of the registered company, newest emission date first, in
 * a ListaBase grid that opens DetalheTransporteCarga for detail. The constructor builds the
 * columns and search parameters. It then assigns any record with no company to the current one.
 * Deletion goes through ListaBaseExcluiSelecionado, which checks the deletion rules, asks the user
 * to confirm, then deletes and saves. AplicaPesquisa matches the search text against the document
 * number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.ConhecimentoTransporte
{
	public class ListaConhecimentoTransporte : System.Windows.Controls.UserControl, ILista
	{
		const string Titulo = "Conhecimento de Transporte de Carga - Recebido";
		public RalritorEntidades Contexto;
		public System.Enum PermissaoTela
		{
			get { return Permissoes.Ralritor_Movimento_TransporteCargaTL; }
		}
		private ListaBase _ListaBaseTela;
		public ListaBase ListaBaseTela { get => _ListaBaseTela; private set => _ListaBaseTela = value; }
		public IEnumerable<object> Colecao
		{ 
			get 
			{
				// Only rows of the registered company are kept, ordered by data_emissao
				// descending.
				var colecaoItens = Contexto.ralritor_transporte_carga.Where(p => p.codi_empresa == EmpresaRegistrada.codi_empresa).OrderByDescending(p=>p.data_emissao);
				// With a filter set the result stays a lazy query; without one it is turned into a
				// list at once.
				if (Filtro != null)
					return colecaoItens.Where(Filtro);
				return colecaoItens.ToList();
			}
		}
		private Func<object, bool> _Filtro;
		public Func<object, bool> Filtro { get => _Filtro; set => _Filtro = value; }

		public ListaConhecimentoTransporte()
		{
			Contexto = new RalritorEntidades(ConexaoStringRalritor);

			List<System.Windows.Controls.DataGridColumn> colunas = new List<System.Windows.Controls.DataGridColumn>
			{
				new ColunaTexto("Nº do Conhecimento", new Binding("nume_conhecimento"),0.25),
				new ColunaTexto("Data Emissão", new Binding("data_emissao") {StringFormat="{0:d}" },0.2),
				new ColunaTexto("Data Entrada", new Binding("data_entrada") {StringFormat="{0:d}" },0.2),
				new ColunaTexto("Data Sped", new Binding("data_sped") {StringFormat="{0:d}" },0.2),
				new ColunaTexto("Transportadora", new Binding("geral_transportadora.nome_transportadora"),0.8),
				new ColunaTexto("Valor do Frete", new Binding("valo_frete") {StringFormat="c2" },0.3),
				new ColunaTexto("Valor Total", new Binding("valo_total") {StringFormat="c2" },0.3),
			};

			// Colecao is read here while Filtro is still unset, so ListaBase receives the list
			// form of the query.
			ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas) { TipoTelaDetalhe = typeof(DetalheTransporteCarga) };
			ListaBaseTela.AdicionaParametroPesquisa("Data de Emissão", "data_emissao");
			ListaBaseTela.AdicionaParametroPesquisa("Nº CT", "nume_conhecimento", "A");

			ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
			this.AddChild(ListaBaseTela);

			// Rows saved without a company are given the registered company and saved in one
			// SaveChanges call.
			if(Contexto.ralritor_transporte_carga.Any(p=>p.codi_empresa == null))
			{
				Contexto.ralritor_transporte_carga.Where(p => p.codi_empresa == null).ToList().ForEach(q => q.codi_empresa = EmpresaRegistrada.codi_empresa);
				Contexto.SaveChanges();
			}
		}

		private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
		{
			// Any non-empty text returned here explains why the item cannot be deleted; it is
			// shown in red and the deletion stops.
			string VerificaEmissor = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

			if(VerificaEmissor != "")
			{
				MensagemAlerta.Exibe(VerificaEmissor, CorFundo.Vermelho);
				return;
			}

			// The user must confirm before anything is removed.
			if (!MensagemAlerta.ConfirmaExclusao("o CT-e selecionado")) return;

			(ListaBaseTela.Contexto as RalritorEntidades).ralritor_transporte_carga.DeleteObject(ListaBaseTela.ItemSelecionado as ralritor_transporte_carga);
			ListaBaseTela.Contexto.SaveChanges();
			MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso");
		}

		public static string TipoCfopEntradaSaida = "E";

		public bool AplicaPesquisa(object o)
		{
			// Search text is trimmed and upper-cased, so " 123 " becomes "123" and matches the
			// number "000123".
			string pesquisaTexto = ListaBaseTela.TextoPesquisa.Trim().ToUpper();

			string nume = (o as ralritor_transporte_carga).nume_conhecimento;
			// Blank search text lets every record through. Otherwise the number must contain the
			// text, and string.Contains compares case-sensitively.
			if (string.IsNullOrWhiteSpace(pesquisaTexto) || nume.Contains(pesquisaTexto))
				return true;

			return false;
		}

		public void AbrePesquisaComposta()
		{
			return;
		}
	}
}
