/*
 * Shows product departments in a list frame with columns for name, group, NCM code and NCM
 * description, and links that frame to a report window and to the detail screen. The frame gets
 * its items from Colecao, which returns departments ordered by name and narrowed by Filtro when
 * one is set. AplicaPesquisa matches the frame's search text against the name. Deletion first asks
 * GerenciadorExclusao whether the selected item may be removed, then asks the user, then deletes
 * and saves through the frame's context.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.DepartamentoProduto
{
    public class ListaDepartamentoProduto : UserControl, ILista
    {
        private const string Titulo = "Departamentos de Produtos";
        public RalritorEntidades Contexto;

        public ListaDepartamentoProduto(RalritorEntidades contexto = null)
        {
            // A caller may pass a context to share; without one, a new context is opened with the
            // logged-in connection string.
            Contexto = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);
            // Widths are fractions of the grid; these four sum to .85.
            var lista = new List<DataGridColumn>
                {
                    new ColunaTexto("Nome do Departamento", new Binding("nome_departamento_produto"), .20, AlinhamentoColuna.Esquerda),
                    new ColunaTexto("Grupo", new Binding("ralritor_grupo_produto.nome_grupo_produto"), .25, AlinhamentoColuna.Esquerda),
                    new ColunaTexto("NCM", new Binding("fiscal_ncm.nume_codigo_ncm"), .15, AlinhamentoColuna.Esquerda),
                    new ColunaTexto("Descrição NCM", new Binding("fiscal_ncm.desc_ncm"), .25, AlinhamentoColuna.Esquerda),
                };
            // Colecao is read here, while Filtro is still unset, so the frame receives the full
            // ordered list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, lista)
            {
                TipoJanelaRelatorio = typeof(Cadastro.DepartamentoProduto.Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheDepartamentoProduto)
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
        }

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_DepartamentoProdutoTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                var query = Contexto.ralritor_departamento_produto.OrderBy(p => p.nome_departamento_produto);
                // With a filter, the result is a lazy in-memory Where over the query, so each
                // enumeration queries again. Without one, the results are read once into a list.
                return Filtro != null ? query.Where(Filtro) : query.ToList();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public bool AplicaPesquisa(object o)
        {
            // The search text and the name are both upper-cased, so the match ignores case; blank
            // text matches every item.
            var valorPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var item = ((ralritor_departamento_produto)o).nome_departamento_produto;
            return string.IsNullOrWhiteSpace(valorPesquisa) || item.ToUpper().Contains(valorPesquisa);
        }

        private void ListaBaseExcluiSelecionado(Object sender, EventArgs e)
        {
            string MensagemExclusao = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            // A non-empty message means the item cannot be deleted; it is shown and nothing is
            // removed.
            if (MensagemExclusao != "")
            {
                MensagemAlerta.Exibe(MensagemExclusao, CorFundo.Laranja);
                return;
            }
            // If the user declines the confirmation, nothing is deleted.
            if (!MensagemAlerta.ConfirmaExclusao("o Departamento de Produto")) return;
            (ListaBaseTela.Contexto as RalritorEntidades).ralritor_departamento_produto.DeleteObject((ralritor_departamento_produto)ListaBaseTela.ItemSelecionado);
            // The delete is saved at once, so it takes effect without a separate save step.
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso");
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
