/*
 * Lists IPI records in a ListaBase grid with code and description columns, ordered by description.
 * It opens its own entity context, hands ListaBase the rows loaded at construction and names
 * DetalheIpi as the detail screen type. The insert, delete and report buttons are hidden.
 * AplicaPesquisa checks one row at a time against the frame's search text.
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

namespace Ralritor.Cadastro.TabelasFiscais.Ipi
{
    public class ListaIpi : UserControl, ILista
    {
        private const string Titulo = "IPI";

        /// <summary>
        /// This uses the same permission value as the other fiscal-table screens in this folder.
        /// </summary>
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; } }

        public RalritorEntidades Contexto;

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                var query = this.Contexto.fiscal_st_ipi.OrderBy(p => p.desc_situacao_tributaria);

                // When a filter is set, rows are fetched and tested in memory, and the returned
                // sequence is lazy and queries the database again on every enumeration. With no
                // filter, the ordered rows are materialized once into a list.
                return Filtro != null ? query.Where(Filtro) : query.ToList();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaIpi()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            List<DataGridColumn> listaColunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_situacao_tributaria"), 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Descrição", new Binding("desc_situacao_tributaria"), 0.8, AlinhamentoColuna.Esquerda),
            };

            // Filtro is still null during construction, so ListaBase gets the already
            // materialized, ordered list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, listaColunas)
            {
                OcultaBotaoExcluir = true,
                OcultaBotaoIncluir = true,
                OcultaBotaoRelatorio = true,

                TipoTelaDetalhe = typeof(DetalheIpi),
            };

            this.AddChild(ListaBaseTela);
        }

        /// <summary>
        /// Matches when the search box is blank or only spaces. Otherwise the trimmed, uppercased
        /// text must appear in the uppercased description, so "ipi" matches a description
        /// holding "IPI" or "Ipi".
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            string textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();

            // The object must be a fiscal_st_ipi, or the cast throws.
            string descricao = ((fiscal_st_ipi)o).desc_situacao_tributaria;

            return string.IsNullOrWhiteSpace(textoPesquisa) || descricao.ToUpper().Contains(textoPesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
