/*
 * Lists the groups of parts and services, ordered by name, inside a ListaBase host that opens
 * DetalheGrupoPecaServico for details. The constructor creates its own context from the login
 * connection string, builds three columns, passes the collection and columns to the host, and
 * subscribes to its delete event. A deletion first asks GerenciadorExclusao for a blocking
 * message, then asks the user to confirm, then deletes through the host's context. AplicaPesquisa
 * matches items by name against the host's search text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.GrupoPecasServicos
{
    public class ListaGrupoPecaServico : UserControl, ILista
    {
        private const string Titulo = "Grupos de Peças e Serviços";

        // Contexto de dados dessa tela
        public FrotaEntidades Contexto;

        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Frota_Cadastro_Grupo_PecasServicosTL;
            }
        }

        private ListaBase _listaBaseTela;
        public ListaBase ListaBaseTela
        {
            get { return _listaBaseTela; }
            private set { _listaBaseTela = value; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Without a filter, the ordered query runs at once into a list. With a filter, the
                // query is enumerated as plain objects and the Func is applied in memory; the
                // result is a deferred sequence that queries the database again each time it is
                // enumerated.
                IOrderedQueryable<frota_grupo_peca_servico> query = Contexto.frota_grupo_peca_servico.OrderBy(p => p.nome_grupo_peca_servico);

                if (Filtro != null)
                    return ((IEnumerable<object>)query).Where(Filtro);

                return query.ToList();
            }

        }

        private Func<object, bool> _filtro;
        public Func<object, bool> Filtro
        {

            get { return _filtro; }
            set { _filtro = value; }
        }

        /// <summary>
        /// Cria nova lista padão de Grupo de Peças e Serviços - FROTA
        /// </summary>
        public ListaGrupoPecaServico()
        {
            Contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);

            // Monta a lista de colunas
            List<DataGridColumn> listaColunas = new List<DataGridColumn>();

            listaColunas.Add(new Titanium.Utilitarios.ColunaTexto("Código", new System.Windows.Data.Binding("codi_grupo_peca_servico"), 0.13, Titanium.Utilitarios.AlinhamentoColuna.Esquerda));
            listaColunas.Add(new Titanium.Utilitarios.ColunaTexto("Nome da Peça e Serviço", new System.Windows.Data.Binding("nome_grupo_peca_servico"), 0.3, Titanium.Utilitarios.AlinhamentoColuna.Esquerda));

            listaColunas.Add(new Titanium.Utilitarios.ColunaTexto("Tipo do Grupo:", new System.Windows.Data.Binding("tipo_grupo_peca_servico")
            { Converter = new Frota.Utilitarios.ConversorTipoGrupoPecaServico() }, 0.3, Titanium.Utilitarios.AlinhamentoColuna.Esquerda));

            // Colecao is read here while Filtro is still null, so the host receives the full
            // sorted list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, listaColunas)
            { TipoTelaDetalhe = typeof(DetalheGrupoPecaServico) };

              
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            this.AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            string mensagemImpeditivo = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            // An empty message means nothing prevents the deletion. Any other text is shown and
            // the item is kept, before the user is asked to confirm.
            if (mensagemImpeditivo != "")
            {
                MensagemAlerta.Exibe(mensagemImpeditivo, CorFundo.Atencao);
                return;
            }

            // Caso haja exclusão configurada confirma exclusão
            if (!MensagemAlerta.ConfirmaExclusao("o Grupo de Peças selecionado "))
                return;

            // The deletion is applied on the host's context and saved at once, and the success
            // message is shown only after that.
            frota_grupo_peca_servico grupoSelecionado = (frota_grupo_peca_servico)ListaBaseTela.ItemSelecionado;
            
            (ListaBaseTela.Contexto as FrotaEntidades).frota_grupo_peca_servico.DeleteObject(grupoSelecionado);
            
            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso",
                CorFundo.Fechar);
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text and the name are both upper-cased, so the match ignores case.
            string textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            string nome = ((frota_grupo_peca_servico)o).nome_grupo_peca_servico;



            // A blank or whitespace-only search matches every item; otherwise a search for "fre"
            // matches the name "Freios".
            return string.IsNullOrWhiteSpace(textoPesquisa) || nome.ToUpper().Contains(textoPesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
