/*
 * Lists product/NF-e associations in a ListaBase grid and opens DetalheAssociacaoProdutoNf for
 * detail editing. It deletes the selected row once the registered exclusion rules and the user
 * allow it, and it filters rows by a search text. The list owns its own entity context, created in
 * the constructor, and that one context serves the grid, the delete and the save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.AssociacaoProdutoNf
{
    public class ListaAssociacaoProdutoNf : UserControl, ILista
    {
        private const string Titulo = "Associação de Produtos Cadastrados com Produtos das NF-e";
        public RalritorEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Ralritor_Cadastro_ProdutoTL;
        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                var query = Contexto.ralritor_associacao_produto.OrderBy(p => (p.codi_associacao_produto));
                // Filtro is a Func, not an expression, so filtering runs in memory as the entity
                // set is enumerated. Without a filter, the ordered rows are materialized into a
                // list at once.
                return Filtro != null ? query.Where(Filtro) : query.ToList();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaAssociacaoProdutoNf()
        {
            Contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);

            var colunas = new List<DataGridColumn>
            {
               new ColunaTexto("Cód.Barras Cadastrado", new Binding("ralritor_produto.codi_barras"), 0.1),
               new ColunaTexto("Produto Cadastrado", new Binding("ralritor_produto.nome_produto"), 0.4),
               new ColunaTexto("Cód.Barras Nota Fiscal", new Binding("nume_codigo_barras"), 0.1),
               new ColunaTexto("Produto na Nota Fiscal", new Binding("nome_produto_nf"), 0.4),
               new ColunaTexto("Qtd.Un.NF", new Binding("qtde_por_unidade_nf") { StringFormat = "{0:n0}" }, 0.1),
            };

            // Colecao is read here while Filtro is still null, so ListaBase receives a list
            // fetched once at construction.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheAssociacaoProdutoNf)
            };

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var motivo = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            // A non-empty reason from any rule stops the delete and is shown as an orange alert.
            if (motivo != "")
            {
                MensagemAlerta.Exibe(motivo, CorFundo.Laranja);
            }
            else
            {
                if (!MensagemAlerta.ConfirmaExclusao("a Associaçãoo selecionada")) return;
                var associacaoProduto = ListaBaseTela.ItemSelecionado as ralritor_associacao_produto;

                Contexto.ralritor_associacao_produto.DeleteObject(associacaoProduto);
                // SaveChanges commits the delete at once; declining the confirmation returns
                // before anything is removed.
                Contexto.SaveChanges();
            }
        }

        /// <summary>
        /// Accents are removed and case is ignored on both the search text and the stored text.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;
            var td = o as ralritor_associacao_produto;
            var txt = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var campos = td.nome_produto_nf;
            // The linked product's barcode and name and the NF-e barcode are appended, joined by
            // '_', only when a product is linked; otherwise only the NF-e name is searched. A
            // search for 'cafe' thus matches 'Café Torrado'.
            if (td.ralritor_produto != null)
            {
                campos = (campos + "_" + td.ralritor_produto.codi_barras.ToString() + "_" + td.ralritor_produto.nome_produto + "_" + td.nume_codigo_barras);
            }
            return TrataString.RemoveAcentos(campos).ToUpper().Contains(txt.ToUpper());
        }
    }
}
