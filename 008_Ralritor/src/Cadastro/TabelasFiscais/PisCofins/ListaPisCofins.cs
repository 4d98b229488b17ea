/*
 * Shows the fiscal_st_pis_cofins records in a ListaBase grid, ordered by description, with code
 * and description columns. The insert, delete and report buttons are hidden, and opening a row
 * uses DetalhePisCofins. The list owns its own RalritorEntidades context. Colecao is read once, in
 * the constructor, and AplicaPesquisa filters rows by description.
 */
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Data.Objects;
using System.Windows.Data;
using Titanium;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Windows;
using Titanium.Utilitarios;
using Titanium.Controles;

namespace Ralritor.Cadastro.TabelasFiscais.PisCofins
{
    public class ListaPisCofins : UserControl, ILista
    {
        private const string Titulo = "ICMS NF";

        public RalritorEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; } }

        private ListaBase _listaBaseTela;
        public ListaBase ListaBaseTela
        {
            get { return _listaBaseTela; }
            private set { _listaBaseTela = value; }
        }

        public IEnumerable<Object> Colecao
        {
            get
            {
                IOrderedQueryable<fiscal_st_pis_cofins> colecao = Contexto.fiscal_st_pis_cofins.OrderBy(p => p.desc_situacao_tributaria);

                // With a filter, Where takes a Func over objects, so it runs in memory and is
                // lazy, and each enumeration queries again. Without one, ToList loads the ordered
                // rows once.
                return Filtro != null ? colecao.Where(Filtro) : colecao.ToList();
            }
        }

        Func<Object, Boolean> _filtro;
        public Func<Object, Boolean> Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }

        public ListaPisCofins()
        {
            // Each list instance opens its own context from the login's connection string.
            Contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);

            // The widths 0.2 and 0.8 split the row space between code and description in a 1:4
            // ratio.
            List<DataGridColumn> colunas = new List<DataGridColumn>()
                {
                        new ColunaTexto("Código", new Binding() { Path = new PropertyPath("codi_situacao_tributaria") }, 0.2, AlinhamentoColuna.Esquerda),
                        new ColunaTexto("Descrição", new Binding() { Path = new PropertyPath("desc_situacao_tributaria") }, 0.8, AlinhamentoColuna.Esquerda),
                };

            // Filtro is still null when Colecao is read here, so ListaBase receives the loaded,
            // ordered list rather than a lazy query.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                OcultaBotaoExcluir = true,
                OcultaBotaoIncluir = true,
                OcultaBotaoRelatorio = true,
                TipoTelaDetalhe = typeof(DetalhePisCofins)
            };

            AddChild(ListaBaseTela);
        }

        public Boolean AplicaPesquisa(Object o)
        {
            // The search text and the description are both upper-cased, so the match ignores case.
            // Blank text matches every row.
            String textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();

            // The cast throws if ListaBase passes anything other than a fiscal_st_pis_cofins.
            fiscal_st_pis_cofins detalhe = (fiscal_st_pis_cofins)o;

            String campo = detalhe.desc_situacao_tributaria;

            return String.IsNullOrWhiteSpace(textoPesquisa) || campo.ToUpper().Contains(textoPesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
