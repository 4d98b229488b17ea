/*
 * Shows the colour grade records in a ListaBase list screen, sorted by name, with code, name and
 * activity start and end dates as columns. The constructor opens its own RalritorEntidades
 * context, builds the column set and hands the context, rows and columns to ListaBase, which opens
 * DetalheGradeCor as its detail form. Deleting the selected row goes through GerenciadorExclusao
 * and a user confirmation before the entity is removed and saved. AplicaPesquisa matches rows by
 * name.
 */
#region Diretivas
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.Objects;
using System.Windows.Controls;
using System.Windows.Data;

using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
#endregion

namespace Ralritor.Cadastro.Grades.GradeCor
{
    public class ListaGradeCor : UserControl, ILista
    {
        const string Titulo = "Grade de Cores";
        public RalritorEntidades Contexto;
        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Ralritor_Cadastro_Grades_GradeCorTL;
            }
        }

        private ListaBase _ListaBaseTela;
        public ListaBase ListaBaseTela
        {
            get { return _ListaBaseTela; }
            private set { _ListaBaseTela = value; }
        }

        /// <summary>
        /// Rows are sorted by name. With no Filtro, the query runs into a list at once. Otherwise
        /// the Func is applied to the entities in memory each time the result is enumerated. The
        /// constructor reads this before any Filtro is set, so ListaBase receives the loaded list.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                var baseFornecedor = Contexto.ralritor_grade_produto_cor.OrderBy(p => p.nome_grade_produto_cor);
                return Filtro == null ? baseFornecedor.ToList() : baseFornecedor.Where(Filtro);
            }
        }

        private Func<object, bool> _Filtro;
        public Func<object, bool> Filtro
        {
            get { return _Filtro; }
            set { _Filtro = value; }
        }

        public ListaGradeCor()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            // The date columns use the {0:d} short date format, so only the day is shown.
            List<DataGridColumn> Colunas = new List<DataGridColumn>()
            {
                new ColunaTexto("Código", new Binding("codi_grade_produto_cor"), 0.13, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Cor", new Binding("nome_grade_produto_cor"), 0.40, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Início de Atividade", new Binding("data_inicio_atividade") {StringFormat = "{0:d}"}, 0.20, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Fim de Atividade", new Binding("data_final_atividade") {StringFormat = "{0:d}"}, 0.20, AlinhamentoColuna.Esquerda)
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, Colunas)
            {
                TipoTelaDetalhe = typeof(DetalheGradeCor)
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        #region Implementação de ILista
        /// <summary>
        /// An empty string from SolicitarExclusao means the deletion may go ahead. Any other text
        /// is shown in orange and nothing is deleted. Only after the user confirms is the entity
        /// removed through the list's context and SaveChanges called. A success message then names
        /// the user and the colour grade's code.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            string msg = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (msg != "")
            {
                MensagemAlerta.Exibe(msg, CorFundo.Laranja);
                return;
            }
            ralritor_grade_produto_cor item = (ralritor_grade_produto_cor)ListaBaseTela.ItemSelecionado;
            if (!MensagemAlerta.ConfirmaExclusao("a GRADE COR nº" + item.codi_grade_produto_cor)) return;
            (ListaBaseTela.Contexto as RalritorEntidades).ralritor_grade_produto_cor.DeleteObject((ralritor_grade_produto_cor)ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Grade Cor nº " + item.codi_grade_produto_cor + " excluída com sucesso");
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text and the name are both upper-cased, so Contains ignores case; blank
            // search text matches every row.
            string textoPesquisaUpper = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            string NomeProduto = ((ralritor_grade_produto_cor)o).nome_grade_produto_cor;

            return ((String.IsNullOrWhiteSpace(textoPesquisaUpper)) || (NomeProduto.ToUpper().Contains(textoPesquisaUpper)));
        }

        public void AbrePesquisaComposta()
        {

        }
        #endregion
    }

}
