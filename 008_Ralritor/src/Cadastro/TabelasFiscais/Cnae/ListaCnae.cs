/*
 * Lists CNAE rows in a ListaBase that opens them in DetalheCnae, with the include, delete and
 * report buttons hidden. Rows come unsorted from the context's fiscal_cnae set. One search option
 * on the code is registered, and AplicaPesquisa matches the typed text against the description and
 * code together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using Ralritor.Cadastro.TabelasFiscais;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Ralritor;

namespace Ralritor.Cadastro.TabelasFiscais.Cnae
{
    public class ListaCnae: UserControl, ILista
    {
        #region Atributos e Propriedades
        private const string Titulo = "CNAE";
        public RalritorEntidades Contexto;
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_CnaeTL; }
        }
        public ListaBase ListaBaseTela
        {
            get;
            private set;
        }
        public IEnumerable<object> Colecao
        {
            get
            {
                var consulta = Contexto.fiscal_cnae;

                // In the constructor Filtro is still null, so ListaBase gets a loaded list; a
                // filter set later runs in memory and stays lazy.
                return (Filtro != null)
                            ? consulta.Where(Filtro)
                            : consulta.ToList();
            }
        }
        public Func<object, bool> Filtro
        {
            get;
            set;
        }
        #endregion

        public ListaCnae()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            List<DataGridColumn> Colunas = new List<DataGridColumn>()
            {
                new ColunaTexto("Código", new System.Windows.Data.Binding("nume_cnae") { Converter = new ConversorNumeroCnaeFormatado()}, 10.0/100, AlinhamentoColuna.Direita),
                new ColunaTexto("Descrição", new System.Windows.Data.Binding("desc_cnae"), 90.0/100, AlinhamentoColuna.Esquerda),
            };

            ListaBaseTela = new ListaBase(
                Titulo, /*do título, são derivados também os dialogs de seleção*/
                Contexto, /*recebe o context para se vincular à coleção*/
                this.Colecao, /*a coleção que representa o "select * from" da lista*/
                Colunas /*as colunas*/ )
            {
                OcultaBotaoExcluir = true, OcultaBotaoIncluir = true,
				OcultaBotaoRelatorio = true,
                TipoTelaDetalhe = typeof(DetalheCnae)
            };
            ListaBaseTela.AdicionaParametroPesquisa("Código", "nume_cnae", null);

            this.AddChild(ListaBaseTela);
        }

        public bool AplicaPesquisa(Object o)
        {
            // The search text is trimmed and upper-cased, but accents are kept, unlike the CFOP
            // search.
            string pesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            // Description and code are joined with no separator. For example, description ARROZ
            // with code 0111 gives ARROZ0111, so typing either ARROZ or 0111 matches.
            String comparacao = ((fiscal_cnae)o).desc_cnae + ((fiscal_cnae)o).nume_cnae;
            // Blank or whitespace-only text lets every row through.
            return String.IsNullOrWhiteSpace(pesquisa) || comparacao.ToUpper().Contains(pesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
