using System;
using System.Collections.Generic;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.Objects;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.SecaoEstoqueDefensivoFertilizante
{
    /// <summary>
    /// List screen for stock storage sections; it builds the columns and the query and hands the
    /// rest to ListaBase.
    /// </summary>
    public class ListaSecaoEstoqueDefensivoFertilizante : UserControl, ILista
    {
        private const string Titulo = "Seções de Armazenagem no Estoque";
        public FrotaEntidades Contexto;

        public Enum PermissaoTela // indica qual das permissoes de acesso a tela serao utilizadas pelo controle ListaBase para controlar habilitacao dos botoes
        {
            get
            {
                // This screen uses the same permission as the parts location screen.
                return Permissoes.Frota_Cadastro_LocalizacaoPecaTL;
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
            get
            {
                //Aplica regras de ordenação dos modelos
                var entidades = from p in Contexto.frota_secao_defensivo_fertilizante
                                orderby p.nome_secao_defensivo_fertilizante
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
        /// Construtor da lista de Seções de Armazenagem no Estoque
        /// </summary>
        public ListaSecaoEstoqueDefensivoFertilizante()
        {
            // inicializa o contexto da trasacao no banco
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            // lista com as colunas da lista:
            List<DataGridColumn> colunas = new List<DataGridColumn>(){
                new ColunaTexto("Código", new System.Windows.Data.Binding("codi_secao_defensivo_fertilizante"), .13, AlinhamentoColuna.Direita),
                new ColunaTexto("Seção", new System.Windows.Data.Binding("nome_secao_defensivo_fertilizante"), .300, AlinhamentoColuna.Esquerda)
            };

            // instancia a classe com as propriedades da tela de lista
            ListaBaseTela = new ListaBase(Titulo, Contexto, this.Colecao, colunas) { TipoTelaDetalhe = typeof(DetalheSecaoEstoqueDefensivoFertilizante) };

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
            // An empty string means nothing blocks the deletion; any other text is shown in red
            // and the delete stops.
            String retorno = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            if (retorno != "")
            {
                MensagemAlerta.Exibe(retorno, CorFundo.Vermelho);
                return;
            }

            // The object is removed only after the user confirms, and SaveChanges sends the delete
            // at once.
            if (MensagemAlerta.ConfirmaExclusao("a Seção de Armazenagem no Estoque selecionada "))
            {
                (ListaBaseTela.Contexto as FrotaEntidades).frota_secao_defensivo_fertilizante.DeleteObject((frota_secao_defensivo_fertilizante)ListaBaseTela.ItemSelecionado);
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " + Mensagem.Geral.Excluir.SUCESSO);
            }
        }

        /// <summary>
        /// Aplica o filtro da pesquisa pelo nome da seção de armazenagem
        /// </summary>
        public bool AplicaPesquisa(Object o)
        {
            // The search text is trimmed and upper-cased, and so is the name, so the match ignores
            // case.
            string textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();

            string nomeSecaoEstoque = ((frota_secao_defensivo_fertilizante)o).nome_secao_defensivo_fertilizante.ToUpper();

            // Empty or blank search text keeps every row.
            return String.IsNullOrWhiteSpace(textoPesquisa) || nomeSecaoEstoque.Contains(textoPesquisa);
        }
        
        public void AbrePesquisaComposta()
        {

        }

    }
}
