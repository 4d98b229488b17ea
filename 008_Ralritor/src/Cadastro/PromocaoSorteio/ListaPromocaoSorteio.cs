/*
 * Lists raffle promotions with title and observation columns inside a ListaBase that opens
 * DetalhePromocaoSorteio for details. Colecao queries the context ordered by code, applying Filtro
 * when one is set. On delete, the registered exclusion rules are consulted first, then the user
 * confirms, and only then is the record removed and saved. AplicaPesquisa matches the search box
 * text against titles, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows.Threading;
using System.Data.SqlClient;
using System.Data;
using System.Windows;
using Gourmet;
using Cash;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;

namespace Ralritor.Cadastro.PromocaoSorteio
{
    public class ListaPromocaoSorteio : UserControl, Titanium.Controles.ILista
    {

        public RalritorEntidades Contexto;
        const string Titulo = "Promoções Sorteios";
        private ListaBase listaBaseTela;
        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Ralritor_Cadastro_Promocao_SorteioTL;
            }
        }

        public ListaBase ListaBaseTela
        {
            get { return listaBaseTela; }
            private set { listaBaseTela = value; }
        }
        /// <summary>
        /// Propriedade que obtém os dados apresentados ao usuário
        /// </summary>
        public IEnumerable<Object> Colecao
        {
            get
            {

                // Each read of Colecao builds a fresh query, so the list reflects the database at
                // that moment.
                var res = Contexto.ralritor_promocao_sorteio.OrderBy(p => p.codi_promocao_sorteio);

                // Filtro is a Func rather than an expression, so Where filters in memory after the
                // query rows are read. Without a filter, the rows are materialized into a list.
                return Filtro == null ? res.ToList() : res.Where(Filtro);

            }
        }

        /// <summary>
        /// Propriedade utilizada pela ListaBaseTela para utilizar como filtro ao atualizar a listagem
        /// </summary>
        private Func<Object, bool> _filtro;
        public Func<Object, bool> Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }

        #region METODOS

        public ListaPromocaoSorteio()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            List<DataGridColumn> colunas = new List<DataGridColumn>()
            {
                
                new ColunaTexto("Titulo", new System.Windows.Data.Binding("titu_promocao"), .10, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Observação", new System.Windows.Data.Binding("obse_promocao"), .20, AlinhamentoColuna.Esquerda)
            };

            // Colecao is read here once, so ListaBase receives the rows as they are at
            // construction.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
                                {
                                    TipoTelaDetalhe = typeof(DetalhePromocaoSorteio),
                                };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
        }

        /// <summary>
        /// Any non-empty text from SolicitarExclusao lists the blocking links; it is shown in red
        /// and nothing is deleted or confirmed.
        /// </summary>
        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            string relacoes = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (relacoes != "")
            {
                MensagemAlerta.Exibe(relacoes, CorFundo.Vermelho);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("a Promoção Sorteio"))
                return;


            (ListaBaseTela.Contexto as RalritorEntidades).ralritor_promocao_sorteio.DeleteObject((ralritor_promocao_sorteio)ListaBaseTela.ItemSelecionado);
            // Saves through the same context the list was built with, so the deletion and the
            // displayed rows share one context.
            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", CorFundo.Verde);
        }

        /// <summary>
        /// Metodo utilizado pela ListaBase de Pesquisa para determinar o filtro da busca levando em consideração os termos da barra de busca
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            // The search term and the title are both uppercased, so the match ignores case.
            string s = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            string valorDesc = ((ralritor_promocao_sorteio)o).titu_promocao;

            // An empty or whitespace-only search matches every row. Otherwise, for example, " nat
            // " becomes "NAT", which is found in "PROMOÇÃO NATAL".
            return string.IsNullOrWhiteSpace(s) || valorDesc.ToUpper().Contains(s);
        }

        /// <summary>
        /// Left empty, so no composite search is offered for this list.
        /// </summary>
        public void AbrePesquisaComposta()
        {
        }

        #endregion
    }

}
