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

namespace Frota.Cadastro.GrupoDefensivoFertilizante
{
    /// <summary>
    /// List screen for pesticide and fertilizer groups; it builds the columns and the query and
    /// hands the rest to ListaBase.
    /// </summary>
    public class ListaGrupoDefensivoFertilizante : UserControl, ILista
    {
        private const string Titulo = "Grupos de Defensivos e Fertilizantes";
        public FrotaEntidades Contexto;

        public Enum PermissaoTela // indica qual das permissoes de acesso a tela serao utilizadas pelo controle ListaBase para controlar habilitacao dos botoes
        {
            get
            {
                // This screen reuses the permission of the parts and services group screen, so
                // whoever holds that permission controls these buttons too.
                return Permissoes.Frota_Cadastro_Grupo_PecasServicosTL;
            }
        }

        ListaBase _listaBaseTela;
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
                var entidades = from p in Contexto.frota_grupo_defensivo_fertilizante
                                orderby p.nome_grupo_defensivo_fertilizante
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

        /// <summary>
        /// Construtor da lista de Grupos de Defensivos e Fertilizantes
        /// </summary>
        public ListaGrupoDefensivoFertilizante()
        {
            // inicializa o contexto da trasacao no banco
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            // lista com as colunas da lista:
            List<DataGridColumn> colunas = new List<DataGridColumn>(){
                new ColunaTexto("Código", new System.Windows.Data.Binding("codi_grupo_defensivo_fertilizante"), .13, AlinhamentoColuna.Direita),
                new ColunaTexto("Grupo de Defensivo/Fertilizante", new System.Windows.Data.Binding("nome_grupo_defensivo_fertilizante"), .300, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Tipo do Grupo:", new System.Windows.Data.Binding("tipo_grupo_defensivo_fertilizante") { Converter = new ConversorTipoGrupoDefensivoFertilizante() }, .300, AlinhamentoColuna.Esquerda),
            };
            
            // instancia a classe com as propriedades da tela de lista
            ListaBaseTela = new ListaBase(Titulo, Contexto, this.Colecao, colunas) { TipoTelaDetalhe = typeof(DetalheGrupoDefensivoFertilizante) };

            //Atribui os eventos
            ListaBaseTela.ExcluiSelecionado += new EventHandler(ListaBaseExcluiSelecionado);

            // adiciona o componente na grid da tela de lista
            this.AddChild(ListaBaseTela);
        }

        /// <summary>
        /// Contem a rotina de exclusão do item solicitado
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e
            )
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
            if (MensagemAlerta.ConfirmaExclusao("o Grupo selecionado "))
            {
                (ListaBaseTela.Contexto as FrotaEntidades).frota_grupo_defensivo_fertilizante.DeleteObject((frota_grupo_defensivo_fertilizante)ListaBaseTela.ItemSelecionado);
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " + Mensagem.Geral.Excluir.SUCESSO);
            }
        }

        /// <summary>
        /// Aplica o filtro da pesquisa pelo nome do grupo de defensivo/fertilizante
        /// </summary>
        public bool AplicaPesquisa(object o
            )
        {
            // The search text is trimmed and upper-cased, while the name is compared as stored, so
            // a match is case-sensitive against upper-case text. For example, "adubo" becomes
            // "ADUBO" and matches only names that contain "ADUBO".
            string textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();

            string nomeGrupoDefensivoFertilizante = ((frota_grupo_defensivo_fertilizante)o).nome_grupo_defensivo_fertilizante;

            // Empty or blank search text keeps every row.
            return String.IsNullOrWhiteSpace(textoPesquisa) || nomeGrupoDefensivoFertilizante.Contains(textoPesquisa);
        }
    }
}
