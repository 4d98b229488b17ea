using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Collections.Generic;
using Titanium.Controles;
using Titanium.Utilitarios;


namespace Titanium.Cadastro.TabelasBase.Municipios
{
    public class ListaMunicipios : System.Windows.Controls.UserControl, Titanium.Controles.ILista
    {
        #region Atributos
        /// <summary>
        /// Nome da tela apresentado no Título
        /// </summary>
        private const string Titulo = "Estados e Municipios";

        /// <summary>
        /// Per instance, so each list keeps the state it was opened with; the
        /// empty string means all states.
        /// </summary>
        public string FiltroUF = "";
        #endregion
        #region Propriedades
        public TitaniumEntidades Contexto;
       
                
        public Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Cadastro_MunicipiosTL; }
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
                // Unlike the CNAE list, the state filter and ordering run in the database and the
                // result is materialized before the optional in-memory Filtro.
                List<sistema_municipio> busca = Contexto.sistema_municipio
                                                .Where(p => FiltroUF == "" || p.esta_municipio == FiltroUF)
                                                .OrderBy(p => p.nome_municipio)
                                                .ToList( );


                if (Filtro != null)
                {
                    return busca.Where(Filtro);
                }
                else
                {
                    return busca;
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

        public ListaMunicipios(string filtroUF)
        {
            // FiltroUF must be set before Colecao is read below, since the query uses it at that
            // moment.
            FiltroUF = filtroUF;
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
            System.Collections.Generic.List<DataGridColumn> colunas = new System.Collections.Generic.List<DataGridColumn>();
            colunas.Add(new ColunaTexto("Código IBGE", new Binding("codi_ibge"), 0.1, AlinhamentoColuna.ESQUERDA));
            colunas.Add(new ColunaTexto("Nome", new Binding("nome_municipio"), 0.4, AlinhamentoColuna.ESQUERDA));
            // Column widths 0.1, 0.4 and 0.2 add up to 0.7 of the grid, not the whole width.
            colunas.Add(new ColunaTexto("UF", new Binding("esta_municipio"), 0.2, AlinhamentoColuna.ESQUERDA));
           
            ListaBaseTela = new ListaBase(Titulo, 
                                            Contexto, 
                                            Colecao,
                                            colunas
                                            );
            // Buttons are collapsed directly on the base list rather than through its Oculta*
            // flags; insert stays visible.
            ListaBaseTela.relatorioButton.Visibility = System.Windows.Visibility.Collapsed;
            ListaBaseTela.excluirButton.Visibility = System.Windows.Visibility.Collapsed;
            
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
            // The search box upper-cases what is typed and RemoveAcentos trims the term, as names
            // are upper-cased before comparison.
            string texto = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa , null);
                            
            // A blank term matches every municipality; only the name is searched, not the IBGE
            // code or state.
            if (string.IsNullOrWhiteSpace(texto)
                || TrataString.RemoveAcentos(((sistema_municipio)o).nome_municipio, null).ToUpper().Contains(texto)
                )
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
