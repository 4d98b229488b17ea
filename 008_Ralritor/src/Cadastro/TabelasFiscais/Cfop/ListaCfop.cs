/*
 * Lists CFOP rows in a ListaBase for editing only: the include, delete and report buttons are
 * hidden, and DetalheCfop is given as the detail screen type. Colecao supplies the rows sorted by
 * description, and AplicaPesquisa decides for each row whether it matches the typed search text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;

using Ralritor;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.TabelasFiscais.Cfop
{
    public class ListaCfop: UserControl, ILista
    {
        #region Atributos e Propriedades
        private const string Titulo = "Cfop";
        /// <summary>
        /// This is the list's own context, built from the login connection string and handed to
        /// ListaBase.
        /// </summary>
        public RalritorEntidades Contexto;
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; }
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
				var consulta =
					(from c in Contexto.fiscal_cfop
					orderby c.desc_cfop select c);

				// Filtro is a Func, not an expression, so when it is set the filter runs in memory
				// over the sorted query and returns a lazy sequence. When it is not set, the rows
				// are loaded into a list at once.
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

        public ListaCfop()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            List<DataGridColumn> Colunas = new List<DataGridColumn>()
            {
				new ColunaTexto("Entrada/Saída", new System.Windows.Data.Binding("tipo_entrada_saida"), 9.0/100, AlinhamentoColuna.Esquerda),
				new ColunaTexto("Estadual", new System.Windows.Data.Binding("cfop_estadual"), 8.0/100, AlinhamentoColuna.Centro),
				new ColunaTexto("Interest.", new System.Windows.Data.Binding("cfop_interestadual"), 8.0/100, AlinhamentoColuna.Centro),
				new ColunaTexto("Internac.", new System.Windows.Data.Binding("cfop_internacional"), 8.0/100, AlinhamentoColuna.Centro),                
                new ColunaTexto("Descrição", new System.Windows.Data.Binding("desc_cfop"), 93.0/100, AlinhamentoColuna.Esquerda),
            };

            // Colecao is read here while Filtro is still null, since no caller can set it before
            // the constructor ends, so ListaBase receives a loaded list.
            ListaBaseTela = new ListaBase(
                Titulo, /*do título, são derivados também os dialogs de seleção*/
                Contexto, /*recebe o context para se vincular à coleção*/
                this.Colecao, /*a coleção que representa o "select * from" da lista*/
                Colunas /*as colunas*/ )
            {
                OcultaBotaoExcluir = true,
                OcultaBotaoIncluir = true,
				OcultaBotaoRelatorio = true,
                TipoTelaDetalhe = typeof(DetalheCfop)
            };

            this.AddChild(ListaBaseTela);
        }

        public bool AplicaPesquisa(Object o)
        {
            // An empty search text lets every row through.
            if (String.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;

			// Accents are stripped and both the search text and the description are upper-cased,
			// so the match ignores the case typed by the user.
			var pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa).ToUpper();
			var item = o as fiscal_cfop;
			// Joins the cleaned description and the three codes with underscores in the order
			// estadual, internacional, interestadual. For example, description VENDA with codes
			// 5102, 7102 and 6102 gives VENDA_5102_7102_6102, so typing 6102 matches through the
			// interstate code.
			var comparacao =
				TrataString.RemoveAcentos(item.desc_cfop).ToUpper() + "_" +
				item.cfop_estadual + "_" +
				item.cfop_internacional + "_" +
				item.cfop_interestadual;

			return comparacao.Contains(pesquisa);
        }
    }
}
