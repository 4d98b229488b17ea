/*
 * Lists promotion-product records from its own entity context in a ListaBase grid of four columns,
 * opening DetalhePisCofinsVigencia for detail. Building the list also deletes association rows
 * whose codi_promocao matches no existing promotion, saving only when any are found. Deletion
 * first asks GerenciadorExclusao for blocking messages, then asks for confirmation, then removes
 * the promotion's associations and the promotion in one save. AplicaPesquisa matches the
 * accent-stripped search text against the promotion title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Titanium;
using Titanium.Controles;
using static Titanium.Permissoes;
using Titanium.Utilitarios;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.Entity;

namespace Ralritor.Cadastro.TabelasFiscais.PisCofinsVigencia
{
    public class ListaPisCofinsVigencia : UserControl, ILista
    {
        private const string Titulo = "Regras de Preços e Promoções de Produtos";

        /// <summary>
        /// Created in the constructor and used by Colecao, the orphan cleanup, the delete handler
        /// and the ListaBase it is passed to.
        /// </summary>
        public RalritorEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; }
        }


        private ListaBase listaBaseTela;
        public ListaBase ListaBaseTela
        {
            get { return listaBaseTela; }
            private set { listaBaseTela = value; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                IEnumerable<object> listaComFiltro = from p in Contexto.ralritor_promocao_produto orderby p.codi_ralritor_promocao_produto
                                                     select p;

                // With a filter, Where returns a lazy sequence that runs the query again on each
                // enumeration; without one, ToList runs it now.
                return Filtro != null
                    ? listaComFiltro.Where(Filtro)
                    : listaComFiltro.ToList();
            }
        }

        private Func<object, bool> filtro;

        public Func<object, bool> Filtro
        {
            get { return filtro; }
            set { filtro = value; }
        }



        public ListaPisCofinsVigencia()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            // Widths are fractions: 0.08 + 0.4 + 0.2 + 0.2 = 0.88. The "{0:G}" format shows the
            // general date with long time.
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_ralritor_promocao_produto"),
                                0.08, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Título Promoção", new Binding("titu_promocao"),
                                0.4, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Início da Promoção", new Binding("data_hora_inicio"){ StringFormat = "{0:G}" },
                                0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Fim da Promoção", new Binding("data_hora_final"){ StringFormat = "{0:G}" },
                                0.2, AlinhamentoColuna.Esquerda)
            };

            // Colecao is read once here; filtro is still null at this point, so the ToList branch
            // runs and a materialized list is passed.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
                                {
                                    TipoTelaDetalhe = typeof(DetalhePisCofinsVigencia)
                                };

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);

            

            // Remove associações a promoções inexistentes
            if (Contexto.ralritor_promocao_produto_associacao.Any(p => !Contexto.ralritor_promocao_produto.Any(q => q.codi_ralritor_promocao_produto == (int?)p.codi_promocao)))
            {
                // The orphans are copied with ToList before DeleteObject so the set is not
                // enumerated while it changes; the deletes stay pending until SaveChanges.
                Contexto.ralritor_promocao_produto_associacao.Where(p => !Contexto.ralritor_promocao_produto.Any(q => q.codi_ralritor_promocao_produto == (int?)p.codi_promocao)).ToList().ForEach(Contexto.ralritor_promocao_produto_associacao.DeleteObject);
                Contexto.SaveChanges();
            }
        }



        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // An empty string means no rule objected; any other text is shown and the method stops
            // before asking for confirmation.
            var listaErrosRegra = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            if (listaErrosRegra != "")
            {
                MensagemAlerta.Exibe(listaErrosRegra, CorFundo.Negativo);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("a Promoção selecionada"))
                return;

            var  valor = ListaBaseTela.ItemSelecionado as ralritor_promocao_produto;
            // Associations are copied with ToList and deleted before the promotion, so removing
            // them does not change the collection being walked.
            valor.ralritor_promocao_produto_associacao.ToList().ForEach(Contexto.ralritor_promocao_produto_associacao.DeleteObject);

            Contexto.ralritor_promocao_produto.DeleteObject(valor);
            Contexto.SaveChanges();

            // The success message starts with the logged-in user's name.
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Promoção excluída com sucesso");
        }



        /// <summary>
        /// Null or empty search text accepts every item.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;

            var grupoProduto = o as ralritor_promocao_produto;
            var texto = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            var titulo = TrataString.RemoveAcentos(grupoProduto.titu_promocao);

            // Accents are removed on both sides but Contains is case-sensitive: "Promocao" matches
            // the title "Promoção Verão", "promocao" does not.
            return titulo.Contains(texto);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
