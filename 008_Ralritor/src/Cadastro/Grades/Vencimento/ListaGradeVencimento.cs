#region Diretivas
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Controls;
using System.Windows.Data;

using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

#endregion

namespace Ralritor.Cadastro.Grades.Vencimento
{
    /// <summary>
    /// List screen for the expiry-date entries of the product grid (menu Grade Vencimento, and the
    /// search of the grid combinations); its detail is DetalheGradeVencimento.
    /// </summary>
    public class ListaGradeVencimento : UserControl, ILista
    {
        const string Titulo = "Grade de Vencimentos";
        public RalritorEntidades Contexto;
        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Ralritor_Cadastro_Grades_GradeVencimentoTL;
            }
        }

        private ListaBase _ListaBaseTela;
        public ListaBase ListaBaseTela
        {
            get { return _ListaBaseTela; }
            private set { _ListaBaseTela = value; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                var baseVencimento = Contexto.ralritor_grade_produto_vencimento.OrderBy(p => p.nome_grade_produto_vencimento);
                return Filtro == null ? baseVencimento.ToList() : baseVencimento.Where(Filtro);
            }
        }

        private Func<object, bool> _Filtro;
        public Func<object, bool> Filtro
        {
            get { return _Filtro; }
            set { _Filtro = value; }
        }

        public ListaGradeVencimento()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            List<DataGridColumn> Colunas = new List<DataGridColumn>()
            {
                new ColunaTexto("Código", new Binding("codi_grade_produto_vencimento"), 0.13, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Vencimento", new Binding("nome_grade_produto_vencimento"), 0.40, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Início de Movimento", new Binding("data_inicio_atividade") { Converter = new ConversorDataNulo() }, 0.15, AlinhamentoColuna.Direita),
                new ColunaTexto("Fim de Movimento", new Binding("data_final_atividade") { Converter = new ConversorDataNulo() }, 0.15, AlinhamentoColuna.Direita)
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, Colunas)
            {
                TipoTelaDetalhe = typeof(DetalheGradeVencimento)
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        #region Implementação de ILista
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            string msg = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (msg != "")
            {
                MensagemAlerta.Exibe(msg, CorFundo.Laranja);
                return;
            }
            ralritor_grade_produto_vencimento item = (ralritor_grade_produto_vencimento)ListaBaseTela.ItemSelecionado;
            if (!MensagemAlerta.ConfirmaExclusao("a GRADE VENCIMENTO nº " + item.codi_grade_produto_vencimento)) return;
            (ListaBaseTela.Contexto as RalritorEntidades).ralritor_grade_produto_vencimento.DeleteObject(item);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Grade Vencimento nº " + item.codi_grade_produto_vencimento + " excluída com sucesso");
        }

        public bool AplicaPesquisa(object o)
        {
            string textoPesquisaUpper = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            string nomeVencimento = ((ralritor_grade_produto_vencimento)o).nome_grade_produto_vencimento ?? "";

            return String.IsNullOrWhiteSpace(textoPesquisaUpper) || nomeVencimento.ToUpper().Contains(textoPesquisaUpper);
        }

        public void AbrePesquisaComposta()
        {

        }
        #endregion
    }
}
