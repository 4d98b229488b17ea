/*
 * Lists promotion rules in a grid hosted by ListaBase, using its own entity context. The
 * constructor builds the columns, passes Colecao (ordered by code) to ListaBase and wires
 * deletion. It then purges association rows whose promotion code no longer exists. Deletion first
 * asks GerenciadorExclusao for a blocking reason, then asks the user to confirm, and removes the
 * promotion with its associations in one save. AplicaPesquisa is a per-item predicate that matches
 * the search text against the title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.PromocaoProduto
{
    public class ListaPromocaoProduto : UserControl, ILista
    {
        private const string Titulo = "Regras de Preços e Promoções de Produtos";
        public RalritorEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_PromocaoProdutoTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Without a filter, the ordered query runs at once into a list. With a filter, the
        /// in-memory Where stays lazy and reruns the query each time the result is enumerated.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                var ret = Contexto.ralritor_promocao_produto.OrderBy(p=>p.codi_ralritor_promocao_produto);
                return Filtro == null ? ret.ToList() : ret.Where( Filtro );
            }
        }
        public Func<object, bool> Filtro { get; set; }

        public ListaPromocaoProduto()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            // The type and client columns show their codes through converters; the dates use the
            // "G" format, which is a general date with long time.
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_ralritor_promocao_produto"), 0.08, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Título Promoção", new Binding("titu_promocao"), 0.4, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Tipo Promoção", new Binding("tipo_promocao") { Converter = new ConversorTipoPromocaoProduto()}, 0.15, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Cliente", new Binding("codi_relacionamento") { Converter = new ConversorRelacionamentoRazaoSocial()}, 0.15, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Início da Promoção", new Binding("data_hora_inicio") { StringFormat = "{0:G}"}, 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Fim da Promoção", new Binding("data_hora_final") { StringFormat = "{0:G}"}, 0.2, AlinhamentoColuna.Esquerda)
            };
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas) { TipoTelaDetalhe = typeof(DetalhePromocaoProduto) };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);

            // Runs only when at least one association points at a promotion code that no longer
            // exists, so SaveChanges is skipped when there is nothing to remove.
            if (Contexto.ralritor_promocao_produto_associacao.Any( p=> 
                Contexto.ralritor_promocao_produto.Any(q=> q.codi_ralritor_promocao_produto == p.codi_promocao) == false))
            {
                Contexto.ralritor_promocao_produto_associacao.Where( p=> 
                    Contexto.ralritor_promocao_produto.Any(q=> q.codi_ralritor_promocao_produto == p.codi_promocao) == false)
                    .ToList().ForEach(Contexto.ralritor_promocao_produto_associacao.DeleteObject);

                Contexto.SaveChanges();
            }

        }
        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty string is the reason the item cannot be deleted; it is shown in red and
            // nothing is removed.
            var motivo= GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (motivo != "")
            {
                MensagemAlerta.Exibe( motivo, CorFundo.Vermelha);
                return;
            }
            if (!MensagemAlerta.ConfirmaExclusao("a Promoção selecionada")) return;
            var exc = ListaBaseTela.ItemSelecionado as ralritor_promocao_produto;
            // The association rows are removed first, and every change is committed by the single
            // SaveChanges below.
            exc.ralritor_promocao_produto_associacao.ToList().ForEach(Contexto.ralritor_promocao_produto_associacao.DeleteObject);
            Contexto.ralritor_promocao_produto.DeleteObject(exc);
            Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Promoção excluída com sucesso", CorFundo.Azul);
        }

        public bool AplicaPesquisa(object o)
        {
            // An empty search box lets every item through.
            if (String.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;
            var exc = o as ralritor_promocao_produto;
            var txt = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var prod = TrataString.RemoveAcentos(exc.titu_promocao);
            // Accents are stripped from both sides and the title is upper-cased as the search box
            // is; only the title is checked.
            return prod.ToUpper().Contains(txt);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
