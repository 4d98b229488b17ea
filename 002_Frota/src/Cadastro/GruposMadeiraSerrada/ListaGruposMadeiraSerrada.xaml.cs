using System;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows.Data;
using Frota.Cadastro.GruposMadeiraSerrada;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows;

namespace Frota.Cadastro.GruposMadeiraSerrada
{
    /// <summary>
    /// Tela de lista dos Grupos de Madeira Serrada
    /// </summary>
    public class ListaGruposMadeiraSerrada : UserControl, ILista
    {
        private const string Titulo = "Grupos de Madeira Serrada";
        public FrotaEntidades Contexto;

        public Enum PermissaoTela // indica qual das permissoes de acesso a tela serao utilizadas pelo controle ListaBase para controlar habilitacao dos botoes
        {
            get
            {
                return Permissoes.Frota_Cadastro_GruposMadeiraSerradaTL;
            }
        }

        ListaBase _listaBaseTela;


        #region Campos

        /// <summary>
        /// Contem a referencia da lista que delega a maior parte das suas funcionalidades.
        /// </summary>
        public ListaBase ListaBaseTela
        {
            get { return _listaBaseTela; }
            private set { _listaBaseTela = value; }
        }

        /// <summary>
        /// Informa ao componente ListaBase como carregar os itens.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            // Each read runs a new query ordered by name, and the filter, when set, is applied in
            // memory after the rows are loaded.
            get
            {
                //Aplica regras de ordenação dos modelos
                var entidades = from p in Contexto.frota_grupo_madeira_serrada
                                orderby p.nome_grupo_madeira_serrada
                                select p;

                //Utilizando o delegate que define os filtros para decidir qual lista será utilizada
                if (this.Filtro != null)
                    return entidades.Where(this.Filtro).ToList<object>();
                else
                    return entidades.ToList<object>();
            }
        }

        Func<object, bool> _predicate;
        /// <summary>
        /// Guarda a referencia de predicate que pode conter as regras do filtro de pesquisa
        /// </summary>
        public Func<object, bool> Filtro
        {
            get { return _predicate; }
            set { _predicate = value; }
        }

        #endregion

        /// <summary>
        /// Construtor da lista de Grupos de Madeira Serrada
        /// </summary>
        public ListaGruposMadeiraSerrada()
        {
            // inicializa o contexto da trasacao no banco
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            // lista com as colunas da lista:
            List<DataGridColumn> colunas = new List<DataGridColumn>(){
                new ColunaTexto("código", new System.Windows.Data.Binding("codi_grupo_madeira_serrada"), .1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Nome Grupo Madeira Serrada", new System.Windows.Data.Binding("nome_grupo_madeira_serrada"), .15, AlinhamentoColuna.Esquerda)
            };

            // instancia a classe com as propriedades da tela de lista
            ListaBaseTela = new ListaBase(Titulo, Contexto, this.Colecao, colunas) { TipoTelaDetalhe = typeof(DetalheGruposMadeiraSerrada) };

            //Atribui os eventos
            ListaBaseTela.ExcluiSelecionado += new EventHandler(ListaBaseExcluiSelecionado);

            // adiciona o componente na grid da tela de lista
            this.AddChild(ListaBaseTela);
        }

        /// <summary>
        /// Contem a rotina de exclusão do item solicitado
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // An empty string means nothing blocks the deletion; any other text is the reason
            // shown to the user.
            String retorno = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            if (retorno != "")
            {
                MensagemAlerta.Exibe(retorno, CorFundo.Vermelho);
                return;
            }

            // The object is removed only after the user confirms, and SaveChanges sends the delete
            // at once.
            if (MensagemAlerta.ConfirmaExclusao("o Grupo de Madeiras selecionado "))
            {
                (ListaBaseTela.Contexto as FrotaEntidades).frota_grupo_madeira_serrada.DeleteObject((frota_grupo_madeira_serrada)ListaBaseTela.ItemSelecionado);
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " + Mensagem.Geral.Excluir.SUCESSO);
            }
        }

        /// <summary>
        /// Aplica o filtro da pesquisa pelo nome do grupo de madeira serrada
        /// </summary>
        public bool AplicaPesquisa(Object o)
        {
            // The search text is trimmed and upper-cased, and so is the name, so the match ignores
            // case. For example, "pinus" becomes "PINUS" and matches "Pinus" and "PINUS".
            string textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();

            string descricaoGrupoMadeiraSerrada = ((frota_grupo_madeira_serrada)o).nome_grupo_madeira_serrada.ToUpper();

            // Empty or blank search text keeps every row.
            return String.IsNullOrWhiteSpace(textoPesquisa) || descricaoGrupoMadeiraSerrada.Contains(textoPesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }

    }
}
