/*
 * Shows the stock sections through a ListaBase and handles deletion. The constructor uses the
 * given context or opens a new one, defines the code and name columns, and passes ListaBase the
 * Colecao result with the report window and detail screen types. Deletion checks
 * GerenciadorExclusao, asks for confirmation, then deletes and saves. AplicaPesquisa matches the
 * search text against section names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.SecaoProduto
{
    public class ListaSecaoProduto : UserControl, ILista
    {
        private const string Titulo = "Seção do Produto.";
        public RalritorEntidades Contexto;
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_SecaoProdutoTL; }
        }
        public ListaBase ListaBaseTela { get; private set; }
        public IEnumerable<object> Colecao
        {
            get
            {
                // Ordered by name. Without Filtro, ToList loads everything right away. With
                // Filtro, the delegate overload of Where filters in memory on each enumeration. In
                // the constructor Filtro is unset, so ListaBase receives a list loaded then.
                var subConsulta = Contexto.ralritor_secao_estoque.OrderBy(p => p.nome_secao_estoque);
                return Filtro == null ? subConsulta.ToList() : subConsulta.Where((Func<ralritor_secao_estoque, bool>)Filtro);
            }
        }
        public Func<object, bool> Filtro { get; set; }
        public ListaSecaoProduto(RalritorEntidades contexto = null)
        {
            // A caller can share its own context; when it passes none, a new context is opened
            // with the login's connection string.
            Contexto = contexto ?? new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);

            var colunas = new List<DataGridColumn>
                                       {
                                           new ColunaTexto("Código", new Binding("codi_secao_estoque"), 0.13, AlinhamentoColuna.Esquerda),
                                           new ColunaTexto("Seção do Produto no Estoque", new Binding("nome_secao_estoque"), 0.20, AlinhamentoColuna.Esquerda)
                                       };


            ListaBaseTela = new ListaBase(Titulo,
                Contexto,
                Colecao, 
                colunas) { TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                    TipoTelaDetalhe = typeof(DetalheSecaoProduto)
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // Any non-empty text returned here is a reason the section cannot be deleted; it is
            // shown in red and the deletion stops.
            var erros = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (erros != "")
            {
                MensagemAlerta.Exibe(erros, CorFundo.Vermelha);
                return;
            }


            if (!MensagemAlerta.ConfirmaExclusao("a Seção de Produto"))
                return;


            ((RalritorEntidades)ListaBaseTela.Contexto).ralritor_secao_estoque.DeleteObject((ralritor_secao_estoque)ListaBaseTela.ItemSelecionado);
            // SaveChanges runs on the same context the section was deleted from, so the removal
            // reaches the database in this step.
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", CorFundo.Azul);
        }

        public Boolean AplicaPesquisa(Object o)
        {
            var texto = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var secao = ((ralritor_secao_estoque)o).nome_secao_estoque;
            // Contains is case-sensitive and the search text is upper-cased: " dep " becomes DEP,
            // which matches DEPOSITO but not Deposito. Blank text matches every row.
            return string.IsNullOrWhiteSpace(texto) || secao.Contains(texto);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
