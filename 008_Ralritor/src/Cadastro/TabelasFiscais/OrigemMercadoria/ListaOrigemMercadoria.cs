/*
 * Lists origin-of-goods records in a ListaBase grid with code and description columns, using a
 * context it creates itself. The include, delete and report buttons are hidden, and
 * DetalheOrigemMercadoria is set as the detail screen. Colecao supplies the records ordered by
 * description and narrows them with Filtro when one is set. AplicaPesquisa is the per-record
 * search test, matching the search text against the description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.TabelasFiscais.OrigemMercadoria
{
    public class ListaOrigemMercadoria : UserControl, ILista
    {
        private const String Titulo = "Origem das Mercadorias";
        public RalritorEntidades Contexto;
        private ListaBase listaBase;
        private Func<Object, Boolean> filtro;

        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL;
            }
        }

        public ListaBase ListaBaseTela
        {
            get
            {
                return listaBase;
            }
            private set
            {
                listaBase = value;
            }
        }

        public IEnumerable<Object> Colecao
        {
            get
            {
                // With a filter set, the result is an unmaterialized Where sequence; without one,
                // it is copied into a list.
                var Retorno = Contexto.fiscal_st_origem_mercadoria.OrderBy(p => p.desc_origem_mercadoria);

                if (Filtro != null)
                    return Retorno.Where(Filtro);

                return Retorno.ToList();
            }
        }

        public Func<Object, Boolean> Filtro
        {
            get { return filtro; }
            set { filtro = value; }
        }

        public ListaOrigemMercadoria()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            var Colunas = new List<DataGridColumn>()
            {
                new ColunaTexto("Código", new Binding("codi_origem_mercadoria"), 0.2),
                new ColunaTexto("Descrição", new Binding("desc_origem_mercadoria"), 0.8),
            };

            // Colecao is read here, before any Filtro can be assigned, so the grid receives the
            // full ordered list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, Colunas)
            {
                OcultaBotaoExcluir = true,
                OcultaBotaoIncluir = true,
                OcultaBotaoRelatorio = true,
                TipoTelaDetalhe = typeof(DetalheOrigemMercadoria)
            };

            this.AddChild(listaBase);
        }

        public Boolean AplicaPesquisa(Object o)
        {
            // The search text is trimmed and uppercased, and so is the description, so the match
            // ignores case. Blank search text matches every entry.
            var TextoPesquisa = listaBase.TextoPesquisa.Trim().ToUpper();
            // Although named Codigo, this holds the description, so search never looks at
            // codi_origem_mercadoria; for example " imp " becomes "IMP" and matches a description
            // "Importação".
            var Codigo = ((fiscal_st_origem_mercadoria)o).desc_origem_mercadoria;

            if (String.IsNullOrWhiteSpace(TextoPesquisa) ||
                Codigo.ToUpper().Contains(TextoPesquisa))
            {
                return true;
            }

            return false;
        }

        public void AbrePesquisaComposta()
        {

        }
    }
}
