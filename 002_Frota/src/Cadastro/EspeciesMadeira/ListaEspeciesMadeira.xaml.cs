/*
 * Lists wood species in a ListaBase grid built on its own FrotaEntidades context, sorted by common
 * name, with columns for the code, both names and the extraction start and end dates.
 * DetalheEspeciesMadeira is named as the detail screen type. Deleting asks GerenciadorExclusao
 * first, then the user, and then removes and saves the record. AplicaPesquisa keeps rows whose
 * common name contains the search text.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;
using System.Windows.Data;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Cadastro.EspeciesMadeira
{
	public class ListaEspeciesMadeira : UserControl, ILista
	{
		private const string Titulo = "Espécies de Madeira";

		public FrotaEntidades Contexto;

		public Enum PermissaoTela { get { return Permissoes.Frota_Cadastro_EspeciesMadeiraTL; } }

		public ListaBase ListaBaseTela { get; private set; }

		public IEnumerable<object> Colecao
		{
			get
			{
				IOrderedQueryable<frota_especie_madeira> especiemadeira = from p in Contexto.frota_especie_madeira
																  orderby p.nome_especie_madeira
																  select p;

				// Each read runs the query again; with a Filtro the rows are tested in memory one
				// by one as the result is enumerated, otherwise they are loaded into a list at
				// once.
				return Filtro != null ? especiemadeira.Where(Filtro) : especiemadeira.ToList();
			}
		}

		public Func<object, bool> Filtro { get; set; }

		public ListaEspeciesMadeira()
		{
			Contexto = new FrotaEntidades(ConexaoStringFrota);

			var colunas = new List<DataGridColumn>
			{  
				new ColunaTexto("Código",         new Binding("codi_especie_madeira"),  0.15, AlinhamentoColuna.Esquerda),
				new ColunaTexto("Nome da Espécie", new Binding("nome_especie_madeira"), 0.5, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Nome Cientifico", new Binding("nome_cientifico_madeira"), 0.5, AlinhamentoColuna.Esquerda),
                new ColunaTexto("  Início Atividade ",   new Binding("data_inicio_extracao") { Converter = new ConversorDataNulo() },                 0, AlinhamentoColuna.Centralizado),
                new ColunaTexto("  Fim da Atividade ",      new Binding("data_final_extracao") {    Converter = new ConversorDataNulo() },    0, AlinhamentoColuna.Centralizado)
			};

			ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
			{
				TipoTelaDetalhe = typeof(DetalheEspeciesMadeira)
			};

			ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

			this.AddChild(ListaBaseTela);

		}

		private void ListaBaseExcluiSelecionado(Object sender, EventArgs e)
		{
			// A non-empty message means the record can't be deleted; it is shown in orange and
			// nothing is removed.
			String mensagem = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

			if (mensagem != "")
			{
				MensagemAlerta.Exibe(mensagem, CorFundo.Laranja);
				return;
			}

			if (!MensagemAlerta.ConfirmaExclusao("a Espécie selecionada "))
				return;

            (ListaBaseTela.Contexto as FrotaEntidades).frota_especie_madeira.DeleteObject(ListaBaseTela.ItemSelecionado as frota_especie_madeira);
			// Commits the DeleteObject above straight away, so the row is gone from the database
			// before the success message appears.
			ListaBaseTela.Contexto.SaveChanges();
			MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Ok. Espécie excluída com sucesso", CorFundo.Verde);
		}


		public bool AplicaPesquisa(Object o)
		{
			// Search text and names are both upper-cased, so the match ignores case.
			string textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            String nome = (o as frota_especie_madeira).nome_especie_madeira.ToUpper();

			// A blank search keeps every row; 'cedro ' becomes 'CEDRO' and matches 'CEDRO ROSA'.
			return string.IsNullOrWhiteSpace(textoPesquisa) || nome.Contains(textoPesquisa);
		}

        public void AbrePesquisaComposta(){}
	}
}
