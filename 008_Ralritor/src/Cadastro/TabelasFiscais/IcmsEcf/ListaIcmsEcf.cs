/*
 * Lists ICMS ECF records in a ListaBase grid, showing code and description and ordering by
 * description. It creates its own entity context, gives ListaBase the rows loaded at construction
 * and sets DetalheIcmsEcf as the detail screen type, whose constructor takes a context and the
 * selected item. The insert, delete and report buttons are hidden. AplicaPesquisa checks a single
 * row against the frame's search text.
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

namespace Ralritor.Cadastro.TabelasFiscais.IcmsEcf
{
    public class ListaIcmsEcf : UserControl, ILista
    {
        private const string Titulo = "ICMS ECF";

        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; } }

        public RalritorEntidades Contexto;

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                var query = this.Contexto.fiscal_st_icms_ecf.OrderBy(p => p.desc_situacao_tributaria);

                // When a filter is set, every row is fetched from the database and tested in
                // memory, and the result stays lazy, so each enumeration queries the database
                // again. With no filter, the ordered rows are copied once into a list.
                return Filtro != null ? query.Where(Filtro) : query.ToList();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaIcmsEcf()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            List<DataGridColumn> listaColunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_situacao_tributaria"), 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Descrição", new Binding("desc_situacao_tributaria"), 0.8, AlinhamentoColuna.Esquerda),
            };

            // Filtro has not been set yet here, so the collection handed to ListaBase is the
            // materialized, ordered list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, listaColunas)
            {
                OcultaBotaoExcluir = true,
                OcultaBotaoIncluir = true,
                OcultaBotaoRelatorio = true,

                TipoTelaDetalhe = typeof(DetalheIcmsEcf),
            };

            this.AddChild(ListaBaseTela);
        }

        /// <summary>
        /// Blank or whitespace search text matches every row. Otherwise the trimmed, uppercased
        /// text must occur in the uppercased description.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            string textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();

            // The object passed in must be a fiscal_st_icms_ecf, or the cast throws.
            string descricao = ((fiscal_st_icms_ecf)o).desc_situacao_tributaria;

            // For example, the search " ecf" becomes "ECF" and matches a description of "Aliquota
            // Ecf", which uppercases to "ALIQUOTA ECF".
            return string.IsNullOrWhiteSpace(textoPesquisa) || descricao.ToUpper().Contains(textoPesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
