/*
 * Lists ICMS NF records in a ListaBase grid with code and description columns. Unlike the CSOSN
 * and ICMS ECF lists, it orders the rows by code. It opens its own entity context, passes
 * ListaBase the rows loaded at construction and names DetalheIcmsNf as the detail screen type. It
 * also registers an extra "CST" search parameter and hides the insert, delete and report buttons.
 * AplicaPesquisa matches the search text against the description and the code together.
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

namespace Ralritor.Cadastro.TabelasFiscais.IcmsNf
{
    public class ListaIcmsNf : UserControl, ILista
    {
        private const string Titulo = "ICMS NF";

        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; } }

        public RalritorEntidades Contexto;

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                var query = this.Contexto.fiscal_st_icms_nf.OrderBy(p => p.codi_situacao_tributaria);

                // With a filter, the rows are read from the database, tested in memory and
                // returned lazily, so the query runs again on each enumeration. Without a filter,
                // the ordered rows are loaded into a list once.
                return Filtro != null ? query.Where(Filtro) : query.ToList();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaIcmsNf()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            List<DataGridColumn> listaColunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_situacao_tributaria"), 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Descrição", new Binding("desc_situacao_tributaria"), 0.8, AlinhamentoColuna.Esquerda),
            };

            // Filtro is still null here, so ListaBase receives the ordered rows already in a list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, listaColunas)
            {
                OcultaBotaoExcluir = true,
                OcultaBotaoIncluir = true,
                OcultaBotaoRelatorio = true,

                TipoTelaDetalhe = typeof(DetalheIcmsNf),
            };

            // This registers a search parameter labelled "CST" on the code property, before the
            // list frame is added to the control.
            ListaBaseTela.AdicionaParametroPesquisa("CST", "codi_situacao_tributaria", "A");

            this.AddChild(ListaBaseTela);
        }

        /// <summary>
        /// A blank search matches all rows. Otherwise the uppercased text is searched in the
        /// uppercased description joined to the code.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            string textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();

            string descricao = ((fiscal_st_icms_nf)o).desc_situacao_tributaria;
            // For example, the description "Isenta" with code "40" becomes "ISENTA_40", so a
            // search for "40" matches, and so does text that spans the joint, such as "TA_4".
            descricao += "_" + ((fiscal_st_icms_nf)o).codi_situacao_tributaria;

            return string.IsNullOrWhiteSpace(textoPesquisa) || descricao.ToUpper().Contains(textoPesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
