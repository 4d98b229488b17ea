/*
 * Shows size-grid records in a ListaBase data grid, ordered by name, and deletes the selected one
 * on request. The constructor opens its own entity context, builds four text columns, and hands
 * the context, the rows from Colecao and the columns to ListaBase. It then names
 * DetalheGradeTamanho as the detail screen type and subscribes the delete handler. AplicaPesquisa
 * decides whether a row matches the ListaBase search text.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Cadastro.Grades.GradeTamanho
{
    public partial class ListaGradeTamanho : UserControl, ILista
    {
        #region PROPRIEDADES DA CLASSE
        public RalritorEntidades Contexto;
        private ListaBase listaBase;
        public ListaBase ListaBaseTela { get => listaBase; private set => listaBase = value; }
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_Grades_GradeTamanhoTL; } }
        public IEnumerable<object> Colecao
        {
            get
            {
                IOrderedQueryable<ralritor_grade_produto_tamanho> itens = Contexto.ralritor_grade_produto_tamanho.OrderBy(p => p.nome_grade_produto_tamanho);
                // With a filter set, Where takes a delegate, so it filters the ordered rows in
                // memory each time the result is enumerated. With no filter, ToList loads the rows
                // at the moment of the call.
                return Filtro != null ? itens.Where(Filtro) : itens.ToList();
            }
        }
        private Func<object, bool> filtro;
        public Func<object, bool> Filtro { get => filtro; set => filtro = value; }
        #endregion PROPRIEDADES DA CLASSE

        private const string Titulo = "Grade de Tamanhos";
        #region MANIPULADORES DE EVENTOS
        public ListaGradeTamanho()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            List<DataGridColumn> colunas = new List<DataGridColumn>()
            {
                new ColunaTexto ("Código", new Binding("codi_grade_produto_tamanho"), 0.13, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Tamanho", new Binding("nome_grade_produto_tamanho"), 0.4, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Início de Atividade",new Binding("data_inicio_atividade"){StringFormat="{0:d}"}, 0.20, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Fim de Atividade",new Binding("data_final_atividade"){StringFormat="{0:d}"}, 0.20, AlinhamentoColuna.Esquerda),
    };
            // Colecao is read once here, and Filtro is still null, so ListaBase receives a loaded
            // list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas);
            ListaBaseTela.TipoTelaDetalhe = typeof(DetalheGradeTamanho);
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // SolicitarExclusao returns an empty string when deletion is allowed. Any other text
            // is a blocking message, and the handler shows it and stops.
            string bloqueio = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (bloqueio != "") { MensagemAlerta.Exibe(bloqueio, CorFundo.Erro); return; }

            var itemSelecionado = (ralritor_grade_produto_tamanho)ListaBaseTela.ItemSelecionado;
            // If the user declines the confirmation, nothing is deleted or saved.
            if (!MensagemAlerta.ConfirmaExclusao("a GRADE TAMANHO nº " + itemSelecionado.codi_grade_produto_tamanho)) return;
            (listaBase.Contexto as RalritorEntidades).ralritor_grade_produto_tamanho.DeleteObject((ralritor_grade_produto_tamanho)ListaBaseTela.ItemSelecionado);
            // DeleteObject only marks the row; SaveChanges on the shared context sends the delete
            // to the database.
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(string.Format("{0}, Grade Tamanho nº {1} excluída com sucesso", UsuarioRegistrado.nome_usuario, itemSelecionado.codi_grade_produto_tamanho), CorFundo.Confirmado);

        }


        public bool AplicaPesquisa(object o)
        {
            // The search text and the name are both upper-cased, so the match ignores case.
            string pesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            string nome = ((ralritor_grade_produto_tamanho)o).nome_grade_produto_tamanho;
            // A blank search matches every row. For example, a search of " p " becomes "P", which
            // matches the name "Gp" after upper-casing.
            return string.IsNullOrWhiteSpace(pesquisa) || nome.ToUpper().Contains(pesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }


        #endregion MANIPULADORES DE EVENTOS

    }
}
