/*
 * Lists CSOSN records in a ListaBase grid with code and description columns, ordered by
 * description. It opens its own entity context and passes ListaBase the rows read at construction.
 * It also names DetalheCsosn as the detail screen type, and that constructor takes a context and
 * the selected item. The insert, delete and report buttons are hidden. AplicaPesquisa tests one
 * row at a time against the frame's search text.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
namespace Ralritor.Cadastro.TabelasFiscais.Csosn
{
    public class ListaCsosn : UserControl, ILista
    {
        private const string Titulo = "CSOSN";

        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; } }

        public RalritorEntidades Contexto;

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                var query = this.Contexto.fiscal_st_csosn.OrderBy(p => p.desc_situacao_tributaria);

                // With a filter, the rows are read from the database, tested in memory and
                // returned as a lazy sequence that runs the query again on each enumeration.
                // Without a filter, the ordered rows are loaded once into a list.
                return Filtro != null ? query.Where(Filtro) : query.ToList();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaCsosn()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            List<DataGridColumn> listaColunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_situacao_tributaria"), 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Descrição", new Binding("desc_situacao_tributaria"), 0.8, AlinhamentoColuna.Esquerda),
            };

            // Filtro is still null at this point, so ListaBase receives the ordered rows already
            // loaded into a list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, listaColunas)
            {
                OcultaBotaoExcluir = true,
                OcultaBotaoIncluir = true,
                OcultaBotaoRelatorio = true,

                TipoTelaDetalhe = typeof(DetalheCsosn),
            };

            this.AddChild(ListaBaseTela);
        }

        /// <summary>
        /// A blank search matches everything. Otherwise the uppercased text is compared with
        /// the uppercased description.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            string textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();

            // The object must be a fiscal_st_csosn, or the cast throws.
            string descricao = ((fiscal_st_csosn)o).desc_situacao_tributaria;

            // For example, "  st " becomes "ST" and matches a description of "Isenta st", which
            // uppercases to "ISENTA ST".
            return string.IsNullOrWhiteSpace(textoPesquisa) || descricao.ToUpper().Contains(textoPesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
