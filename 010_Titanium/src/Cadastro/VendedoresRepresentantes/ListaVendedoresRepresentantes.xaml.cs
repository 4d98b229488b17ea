/*
 * Shows seller and representative records in a ListaBase grid backed by its own context, and
 * handles deleting them. ListaBase receives the records ordered by name, the column set, the
 * detail screen type and the report window type. When ListaBase raises ExcluiSelecionado, the
 * selected record must pass GerenciadorExclusao, must not be an employee marked for commission
 * accounts, and must be confirmed by the user before it is deleted and saved. AplicaPesquisa
 * matches the search text against the name, ignoring accents and case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.VendedoresRepresentantes
{
    public class ListaVendedoresRepresentantes : System.Windows.Controls.UserControl, ILista
    {
        private const string Titulo = "Vendedores, Representantes, Gerentes";
        public TitaniumEntidades Contexto;
        private List<TitaniumButton> _botoesOperacoes;
        private Func<object, bool> _filtro;
        private ListaBase _listaBaseTela;

        public List<TitaniumButton> BotoesOperacoesLista
        {
            get { return _botoesOperacoes; }
            set { _botoesOperacoes = value; }
        }

        public Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Cadastro_VendedorRepresentantesTL; }
        }

        public object ObterListaBase
        {
            get { return ListaBaseTela; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // With a filter set, Where takes a Func, so rows are filtered in memory, and the
                // result is deferred and re-run on each enumeration; without one, the ordered rows
                // are loaded into a list at once.
                var query = Contexto.geral_vendedor_representante.OrderBy(p => p.nome_razao_social);
                return Filtro != null
                    ? query.Where(Filtro)
                    : query.ToList();
            }
        }

        public Func<object, bool> Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }

        public ListaBase ListaBaseTela
        {
            get { return _listaBaseTela; }
            set { _listaBaseTela = value; }
        }

        public ListaVendedoresRepresentantes()
        {
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);

            // The type column passes the one-letter code through ConversorVendedorRepresentante
            // for display, and the city column binds through the linked municipality.
            List<DataGridColumn> colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Nome", new Binding("nome_razao_social"), 0.3, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Vendedor/Representante", new Binding("tipo_vendedor_representante") {Converter = new ConversorVendedorRepresentante()}, 0.1, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("e-mail", new Binding("mail_vendedor_representante"), 0.2, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Cidade", new Binding("sistema_municipio.nome_municipio"), 0.2, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Fone 1", new Binding("fone_primario"), 0.15, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Fone 2", new Binding("fone_secundario"), 0.15, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Celular", new Binding("fone_celular"), 0.15, AlinhamentoColuna.ESQUERDA)
            };

            // Colecao is read once here, so a Filtro set later does not change the collection
            // already handed to ListaBase.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheVendedoresRepresentantes)
            };

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var itemSelecionado = (geral_vendedor_representante) ListaBaseTela.ItemSelecionado;

            // An empty string means no blocking reason; any other text is shown in red and ends
            // the deletion.
            var bloqueio = GerenciadorExclusao.SolicitarExclusao(itemSelecionado);
            if (bloqueio != "")
            {
                MensagemAlerta.Exibe(bloqueio, CorFundo.VERMELHO);
                return;
            }

            // Blocks deletion when an employee with the same codi_funcionario has
            // stat_conta_comissao set, and asks the user to clear that mark first.
            if (Contexto.geral_funcionario.Any(p => p.codi_funcionario == itemSelecionado.codi_funcionario && p.stat_conta_comissao))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este Vendedor/Representante está cadastrado como FUNCIONÁRIO. Antes de excluí-lo, é necessário remover a marcação 'Utilizar Conta Corrente de Comissões'", CorFundo.AMARELO);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o Vendedor/Representante selecionado "))
                return;

            (ListaBaseTela.Contexto as TitaniumEntidades).geral_vendedor_representante.DeleteObject((geral_vendedor_representante) ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Vendedor/Representante excluído com sucesso", CorFundo.ROXO);
        }

        /// <summary>
        /// For example, the search " jose " becomes "JOSE" after trimming, and the name "José
        /// Silva" becomes "JOSE SILVA", so it matches; blank or whitespace-only text matches every
        /// record.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            var filtro = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            // The search text and the name are both stripped of accents and upper-cased before
            // matching.
            return string.IsNullOrWhiteSpace(filtro) || TrataString.RemoveAcentos(((geral_vendedor_representante) o).nome_razao_social).ToUpper().Contains(filtro.Trim().ToUpper());
        }
    }
}
