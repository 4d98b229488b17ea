/*
 * Lists combination-of-grades records from an entity context in a ListaBase screen, sorted by
 * name, and deletes the selected record on request. The constructor that takes a context reuses it
 * and shows only a name column. The parameterless one opens its own context from the login
 * connection string, adds a code column and registers code and name as search fields. Deleting
 * first asks GerenciadorExclusao for blocking messages, then asks for confirmation, then deletes
 * and saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Grades.CombinacaoDeGrades
{
    public class ListaCombinacaoDeGrades : UserControl, ILista
    {
        private const string Titulo = "Combinações de Grades";
        public RalritorEntidades Contexto;
        private ListaBase _listaBaseTela;

        public Enum PermissaoTela => Permissoes.Ralritor_Cadastro_Grades_CombinacaoGradesTL;

        public ListaBase ListaBaseTela
        {
            get => _listaBaseTela;
            private set => _listaBaseTela = value;
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Each read runs a fresh ordered query against Contexto, so Contexto must already
                // be set. With no Filtro the result is loaded into a list. With a Filtro, Where
                // filters in memory, and the query runs again each time the result is enumerated.
                IEnumerable<object> dadosGrades = Contexto.ralritor_combinacao_grade.OrderBy(p => p.nome_combinacao_grade);
                return Filtro != null ? dadosGrades.Where(Filtro) : dadosGrades.ToList();

            }
        }

        private Func<object, bool> _filtro;

        public Func<object, bool> Filtro
        {
            get => _filtro;
            set => _filtro = value;
        }

        public ListaCombinacaoDeGrades(RalritorEntidades contexto, ralritor_produto produto)
        {
            Contexto = contexto;

            var colunas = new List<DataGridColumn>
                {
                    new ColunaTexto("Nome", new Binding("nome_combinacao_grade"),
                        0.8)
                };

			// Colecao is read here once, while Filtro is still null, so ListaBase receives an
			// already loaded list. A Filtro set later is seen only by later reads of Colecao.
			ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
			{
				TipoTelaDetalhe = typeof(DetalheCombinacaoGrade)
			};
			ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        public ListaCombinacaoDeGrades()
        {
            Contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);

            var colunas = new List<DataGridColumn>
                {
                    new ColunaTexto("Código", new Binding("codi_combinacao_grade"), 0.2),
                    new ColunaTexto("Nome", new Binding("nome_combinacao_grade"),
                        0.8)
                };

			ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
			{
				TipoTelaDetalhe = typeof(DetalheCombinacaoGrade)
			};

			ListaBaseTela.AdicionaParametroPesquisa("Código", "codi_combinacao_grade");
			ListaBaseTela.AdicionaParametroPesquisa("Nome da Grade", "nome_combinacao_grade");

			ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
			AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            string msg = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            // An empty message means no deletion rule objected. Any text lists the reasons and
            // stops the deletion before the user is asked to confirm.
            if (msg != "")
            {
                MensagemAlerta.Exibe(msg, CorFundo.Vermelho);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("a Combinação de Grades")) return;

			(ListaBaseTela.Contexto as RalritorEntidades).ralritor_combinacao_grade.DeleteObject((ralritor_combinacao_grade)ListaBaseTela.ItemSelecionado);
			ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", CorFundo.Azul);
        }

        /// <summary>
        /// The search text and the name are both upper-cased, so Contains ignores case; an item
        /// without a name never matches a non-blank search. A blank search accepts every item.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            // Called with each list item and reads TextoPesquisa from ListaBaseTela, so it works
            // only after a constructor has created ListaBaseTela.
            var strPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var nomeCB = ((ralritor_combinacao_grade)o).nome_combinacao_grade;

            return string.IsNullOrWhiteSpace(strPesquisa) || (nomeCB != null && nomeCB.ToUpper().Contains(strPesquisa));
        }
    }
}
