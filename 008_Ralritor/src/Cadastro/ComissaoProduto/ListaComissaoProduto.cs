/*
 * Lists sales commission rules, ordered by code, in a ListaBase grid with six columns, and opens
 * DetalheComissaoProduto as the detail screen. The list builds its own RalritorEntidades context
 * from the login connection string, and that context serves both loading and deletion. Deletion
 * first asks GerenciadorExclusao, then asks the user to confirm, then removes the rule's items and
 * the rule in one save. AplicaPesquisa matches the search text against the rule's employee name
 * with accents removed.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.ComissaoProduto
{
    public class ListaComissaoProduto : UserControl, ILista
    {
        private const string Titulo = "Regras de Comissões sobre Vendas";

        public RalritorEntidades Contexto;

        private ListaBase listaBase;

        public System.Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_ComissaoProdutoTL; }
        }


        public ListaBase ListaBaseTela
        {
            get { return listaBase; }
            private set { listaBase = value; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                var retorno = Contexto.ralritor_comissao_produto.OrderBy(p => p.codi_comissao_produto);
                // Filtro is a Func, not an expression, so Where runs in memory over the ordered
                // query and stays lazy. Without a filter the rows are read once into a list.
                return (Filtro != null) ? retorno.Where(Filtro) : retorno.ToList();
            }
        }

        private Func<object, bool> filtro;

        public Func<object, bool> Filtro
        {
            get { return filtro; }
            set { filtro = value; }
        }

        public ListaComissaoProduto()
        {
            // The load start time is recorded before the context and grid are built.
            Principal.HoraInicioCarga = DateTime.Now;

            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
 
            var novasColunas = new List<DataGridColumn>
            {
                new ColunaTexto("Lançto", new Binding("codi_comissao_produto"), 0.08, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Funcionário", new Binding("geral_funcionario.nome_funcionario"), 0.5, AlinhamentoColuna.Esquerda),
                new ColunaTexto("% Vda.Própria", new Binding("perc_comissao_venda_propria"){ StringFormat="{0:n2}"}, 0.1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("% Vda.Outros", new Binding("perc_comissao_venda_outro"){ StringFormat="{0:n2}"}, 0.1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Início", new Binding("data_inicio"){ StringFormat="{0:d}"}, 0.1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Válida até", new Binding("data_fim"){ StringFormat="{0:d}"}, 0.1, AlinhamentoColuna.Esquerda)
            };

            // Colecao is read once here. Filtro is still null at this point, so the grid gets a
            // list snapshot.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, novasColunas)
            {
                 TipoTelaDetalhe = typeof(DetalheComissaoProduto)
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty message from SolicitarExclusao blocks deletion and is shown on an orange
            // background.
            var mensagem = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (mensagem != "")
            {
                MensagemAlerta.Exibe(mensagem, CorFundo.Laranja, 0);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("a Regra selecionada"))
                return;

            var comisExclusao = ListaBaseTela.ItemSelecionado as ralritor_comissao_produto;

            // ToList copies the child items before deleting them, so the navigation collection is
            // not changed while it is being walked. The items are deleted before their parent
            // rule.
            comisExclusao.ralritor_comissao_produto_item.ToList().ForEach(Contexto.ralritor_comissao_produto_item.DeleteObject);

            Contexto.ralritor_comissao_produto.DeleteObject(comisExclusao);

            // One SaveChanges commits the item and rule deletions together.
            Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Promoção excluída com sucesso", CorFundo.Verde, 0);
        }

        public bool AplicaPesquisa(object o)
        {
            // Empty search text lets every rule through.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;

            var comissao = o as ralritor_comissao_produto;

            // Accents are removed from both the search text and the employee name; Contains is
            // case-sensitive.
            var pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            // A rule without an employee passes a null name here.
            var funcionario = TrataString.RemoveAcentos(comissao.geral_funcionario?.nome_funcionario);
            
            // Example: the search "Joao" matches the employee "João Silva" after accents are
            // removed, but "joao" does not, because the case differs.
            return funcionario.Contains(pesquisa);

        }

        public void AbrePesquisaComposta()
        {
          
        }
    }
}
