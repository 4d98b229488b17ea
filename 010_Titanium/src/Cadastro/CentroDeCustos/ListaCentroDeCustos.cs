/*
 * Shows the cost centres, ordered by name, inside a hosted ListaBase. ListaBase gets the entity
 * context, the collection read from Colecao and two text columns. The constructor must create
 * Contexto before it builds ListaBase, because Colecao queries it. Deletion is handled here:
 * GerenciadorExclusao is asked first, then the user confirms, and then the row is deleted and
 * saved through the context ListaBase holds. AplicaPesquisa matches the search box text against
 * the name and reduced code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;

namespace Titanium.Cadastro.CentroDeCustos
{
    /// <summary>
    /// Lista dos centros de custo cadastrados
    /// </summary>
    public class ListaCentroDeCustos : UserControl, Controles.ILista
    {
        #region Variáveis privadas
        // Título da lista
        private const string Titulo = "Centros de Custo";
        /// <summary>
        /// Created in the constructor and handed to ListaBase, so the list and the deletion in
        /// ListaBaseExcluiSelecionado work on the same context.
        /// </summary>
        public TitaniumEntidades Contexto;
        #endregion

        public Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Cadastro_CentroDeCustosTL; }
        }

        private Controles.ListaBase listaBaseTela;

        public Controles.ListaBase ListaBaseTela
        {
            get { return listaBaseTela; }
            private set { listaBaseTela = value; }
        }

        public IEnumerable<Object> Colecao
        {
            get
            {
                // The query reaches the database when it is enumerated. The cast to
                // IEnumerable<Object> makes the Where below run in memory with the Func filter.
                // That filtered result stays deferred, so it reads the table again each time it is
                // enumerated; without a filter the rows are copied into a list once.
                IOrderedQueryable<cash_centro_custo> colecaoBase = Contexto.cash_centro_custo.OrderBy(p => p.nome_centro_custo);
                return Filtro != null
                    ? ((IEnumerable<Object>)colecaoBase).Where(Filtro)
                    : ((IEnumerable<Object>)colecaoBase).ToList();
            }
        }

        private Func<Object, Boolean> filtro;

        public Func<Object, Boolean> Filtro
        {
            get { return filtro; }
            set { filtro = value; }
        }


        // Construtor
        public ListaCentroDeCustos()
        {
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
            // Configura os plugins de grid
            List<DataGridColumn> colunas = new List<DataGridColumn>
            {
                new Titanium.Utilitarios.ColunaTexto("Código do Centro De Custo",
                    new Binding("nume_codigo_reduzido"), 0.4, Utilitarios.AlinhamentoColuna.ESQUERDA),
                new Titanium.Utilitarios.ColunaTexto("Título", new Binding("nome_centro_custo"),
                    0.6, Utilitarios.AlinhamentoColuna.ESQUERDA),

            };
            // Colecao is read here while Filtro is still null, so ListaBase receives a list
            // already loaded from the database.
            ListaBaseTela = new Controles.ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheCentroDeCustos)
            };
            // Insere o evento da base no loal
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            // Adiciona a lista base na tela
            this.AddChild(ListaBaseTela);
        }
        // Exclusão customizada
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // Confere se é possível excluir
            string erroExclusao = Utilitarios.GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            // An empty string means the item may be deleted; any other text is the reason it can't
            // be, and nothing is removed.
            if (erroExclusao != "")
            {
                // Senão exibe o erro e encerra a exclusão
                Titanium.Controles.MensagemAlerta.Exibe(erroExclusao, Controles.CorFundo.VERMELHO, 0);
                return;
            }
            // Confirma antes de excluir
            if (!Controles.MensagemAlerta.ConfirmaExclusao("o item selecionado "))
                return;
            // Roda o comando que remove o objeto do contexto atual
            (ListaBaseTela.Contexto as TitaniumEntidades).cash_centro_custo.DeleteObject((cash_centro_custo)ListaBaseTela.ItemSelecionado);
            // DeleteObject only marks the row for removal; SaveChanges is what deletes it from the
            // database.
            ListaBaseTela.Contexto.SaveChanges();
            Titanium.Controles.MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", Controles.CorFundo.ROXO, 0);
        }

        public bool AplicaPesquisa(object o)
        {
            string termo = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            // Name and code are joined with no separator and upper-cased. With termo "OBR", a
            // centre named "Obras" with code 12 gives "OBRAS12" and matches. A blank search term
            // matches every row.
            string objeto = (((cash_centro_custo)o).nome_centro_custo + ((cash_centro_custo)o).nume_codigo_reduzido).ToUpper();
            return string.IsNullOrWhiteSpace(termo) || objeto.Contains(termo);
        }

        public void AbrePesquisaComposta()
        {

        }
    }
}
