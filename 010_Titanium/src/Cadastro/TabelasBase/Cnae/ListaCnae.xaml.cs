using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Contexts;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using Titanium.Controles;
using Titanium.Utilitarios;


namespace Titanium.Cadastro.TabelasBase.Cnae
{
    public class ListaCnae : System.Windows.Controls.UserControl, ILista
    {
        #region Atributos
        /// <summary>
        /// Nome da tela apresentado no Título
        /// </summary>
        private const string Titulo = "CNAE";

        #endregion

        #region Propriedades
        public TitaniumEntidades Contexto;
        public System.Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Cadastro_CnaeTL; }
        }


        private ListaBase _ListaBaseTela;
        public ListaBase ListaBaseTela
        {
            get
            {
                return _ListaBaseTela;
            }

            private set
            {
                _ListaBaseTela = value;
            }
        }

        /// <summary>
        /// Coleção de dados a ser utilizada para filtragem 
        /// e apresentação em tela.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                // Sorted by description; the order is fixed here, not by the list component.
                var LojasConexao = from p in Contexto.fiscal_cnae
                                   orderby p.desc_cnae
                                   select p;
                if (Filtro != null)
                {
                    // With a filter the result is a lazy Where over the query, evaluated on each
                    // enumeration; without one it is materialized once.
                    return LojasConexao.Where(Filtro);
                }
                else
                {
                    return LojasConexao.ToList( );
                }
            }
        }

        private Func<object, bool> _Filtro;
        public Func<object, bool> Filtro
        {
            get { return _Filtro; }
            set { _Filtro = value; }
        }

        #endregion
        #region Construtores

        public ListaCnae( )
        {
            // Each list gets its own context from the login connection string, and that context is
            // handed to the detail screens it opens.
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
            System.Collections.Generic.List<DataGridColumn> colunas = new System.Collections.Generic.List<DataGridColumn>( );
            // Column widths are fractions of the grid: 0.1 for the code and 0.9 for the
            // description, summing to 1.
            colunas.Add(new ColunaTexto("Código", new Binding("nume_cnae"), 0.1, AlinhamentoColuna.DIREITA));
            colunas.Add(new ColunaTexto("Descrição", new Binding("desc_cnae"), 0.9, AlinhamentoColuna.ESQUERDA));
            ListaBaseTela = new ListaBase(Titanium.Cadastro.TabelasBase.Cnae.ListaCnae.Titulo,
                                                  Contexto, 
                                                  Colecao,
                                                  colunas
                                                 )
            {
                TipoTelaDetalhe = typeof(Titanium.Cadastro.TabelasBase.Cnae.DetalheCnae),
                OcultaBotaoExcluir = true,
                OcultaBotaoRelatorio = true,
                OcultaBotaoIncluir = true,
            };

            this.AddChild(ListaBaseTela);
        }
        #endregion
        #region Eventos
        /// <summary>
        /// Método necessário para implementar interface ILista,
        /// utilizado pelo filtro de consulta da lista válida.
        /// </summary>
        /// <param name="o">Objeto avaliado para pesquisa.</param>
        /// <returns>True caso o texto esteja presente, false caso não esteja.</returns>
        public bool AplicaPesquisa(object o)
        {
            // The search term is trimmed, upper-cased and stripped of accents; the record text is
            // stripped of accents and upper-cased too, so the match ignores case.
            string sPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa.Trim().ToUpper( ), null);
            // Description and code are joined without a separator, so a term can match across
            // their boundary.
            string texto = ((fiscal_cnae)o).desc_cnae 
                            + ((fiscal_cnae)o).nume_cnae;
           
            // An empty or blank term matches every record.
            if (string.IsNullOrWhiteSpace(sPesquisa)
                || TrataString.RemoveAcentos(texto, null).ToUpper().Contains(sPesquisa))
            {
                return true;
            }
            else
            {
                return false;
            }
            
        }

        public void AbrePesquisaComposta()
        {

        }
        #endregion
    }
}
