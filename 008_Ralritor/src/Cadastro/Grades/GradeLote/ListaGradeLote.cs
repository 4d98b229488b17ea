/*
 * Lists lot grade records sorted by lot name in a ListaBase screen whose detail form is
 * DetalheGradeLote. Besides code and name, it shows the supplier's company name and identifier,
 * the supplier invoice number and the movement start and end dates. The constructor builds its own
 * RalritorEntidades context and columns, then wires the delete event. AplicaPesquisa searches rows
 * by lot name.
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

namespace Ralritor.Cadastro.Grades.GradeLote
{
    public class ListaGradeLote : UserControl, ILista
    {
        const string Titulo = "Grade de Lotes";
        public RalritorEntidades Contexto;
        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Ralritor_Cadastro_Grades_GradeLoteTL;
            }
        }

        private ListaBase _ListaBaseTela;
        public ListaBase ListaBaseTela
        {
            get { return _ListaBaseTela; }
            private set { _ListaBaseTela = value; }
        }

        /// <summary>
        /// With Filtro null, the sorted query runs into a list right away. A set Filtro is applied
        /// to the entities in memory each time the result is enumerated.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                var baseFornecedor = Contexto.ralritor_grade_produto_lote.OrderBy(p => p.nome_grade_produto_lote);
                return Filtro == null ? baseFornecedor.ToList() : baseFornecedor.Where(Filtro);
            }
        }

        private Func<object, bool> _Filtro;
        public Func<object, bool> Filtro
        {
            get { return _Filtro; }
            set { _Filtro = value; }
        }

        public ListaGradeLote()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            // The supplier columns bind through the geral_relacionamento navigation property. The
            // date columns go through ConversorDataNulo and are right-aligned, unlike the text
            // columns.
            List<DataGridColumn> Colunas = new List<DataGridColumn>()
            {
                new ColunaTexto("Código", new Binding("codi_grade_produto_lote"), 0.13, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Lote", new Binding("nome_grade_produto_lote"), 0.40, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Fornecedor", new Binding("geral_relacionamento.nome_razao_social"), 0.60, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Id.Fornec.", new Binding("geral_relacionamento.codi_id_detran_mt"), 0.20, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Nf.Fornec.", new Binding("nume_nf_fornecedor_lote"), 0.20, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Início de Movimento", new Binding("data_inicio_atividade") { Converter = new ConversorDataNulo() }, 0.15, AlinhamentoColuna.Direita),
                new ColunaTexto("Fim de Movimento", new Binding("data_final_atividade") { Converter = new ConversorDataNulo() }, 0.15, AlinhamentoColuna.Direita)
            };

            // Colecao is read once here, while Filtro is still null, so the screen starts with the
            // full sorted list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, Colunas)
            {
                TipoTelaDetalhe = typeof(DetalheGradeLote)
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        #region Implementação de ILista
        /// <summary>
        /// Deletion stops with an orange alert whenever GerenciadorExclusao returns any non-empty
        /// text. It also stops when the user declines the confirmation naming the lot's code.
        /// Otherwise the lot is deleted through the list's context and saved at once, and the user
        /// is told by name which lot was removed.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            string msg = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (msg != "")
            {
                MensagemAlerta.Exibe(msg, CorFundo.Laranja);
                return;
            }
            ralritor_grade_produto_lote item = (ralritor_grade_produto_lote)ListaBaseTela.ItemSelecionado;
            if (!MensagemAlerta.ConfirmaExclusao("a GRADE LOTE nº " + item.codi_grade_produto_lote)) return;
            (ListaBaseTela.Contexto as RalritorEntidades).ralritor_grade_produto_lote.DeleteObject((ralritor_grade_produto_lote)ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Grade Lote nº " + item.codi_grade_produto_lote + " excluída com sucesso");
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text and the name are both upper-cased, so the match ignores case; blank
            // text matches everything.
            string textoPesquisaUpper = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            string NomeProduto = ((ralritor_grade_produto_lote)o).nome_grade_produto_lote;

            return ((String.IsNullOrWhiteSpace(textoPesquisaUpper)) || (NomeProduto.ToUpper().Contains(textoPesquisaUpper)));
        }

        public void AbrePesquisaComposta()
        {

        }
        #endregion
    }

}
