/*
 * Lists fuel pump nozzle records from the Ralritor entity context in a ListaBase grid, with text
 * search and deletion. The constructor opens the context, builds the columns and hands the ordered
 * collection to ListaBase together with the detail screen type. It then registers two search
 * fields and wires the delete event before adding the grid as the control's child. AplicaPesquisa
 * matches the search text against a combined key built from each record. Deletion first asks
 * GerenciadorExclusao for blocking reasons, then asks the user to confirm, and only then removes
 * and saves the row.
 */
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.BombaCombustivel
{
    public class ListaBombaCombustivel : UserControl, ILista
    {
        private const string Titulo = "Bombas de Combustíveis";
        /// <summary>
        /// The grid, the search and the delete handler all use this context. It must exist before
        /// Colecao is read, which is why the constructor creates it first.
        /// </summary>
        public RalritorEntidades Contexto;
        private ListaBase _bListaBaseTela;
        private System.Func<object, bool> _filtro;
        public System.Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_BombaDeCombustivelTL; }
        }

        public ListaBase ListaBaseTela
        {
            get { return _bListaBaseTela; }
            private set { _bListaBaseTela = value; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Rows are sorted by code. Filtro is a plain delegate rather than an expression,
                // so a filtered read enumerates the query and applies the filter in memory on
                // every access. An unfiltered read is loaded into a list at once.
                IOrderedQueryable<ralritor_bomba_combustivel> consulta = Contexto.ralritor_bomba_combustivel.OrderBy(p => p.codi_bomba_combustivel);
                return Filtro == null ? consulta.ToList() : consulta.Where(Filtro);
            }
        }

        public System.Func<object, bool> Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }

        public ListaBombaCombustivel()
        {
            Principal.HoraInicioCarga = System.DateTime.Now;

            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            List<DataGridColumn> colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_bomba_combustivel"), 0.08, AlinhamentoColuna.Centro),
                new ColunaTexto("Combustível", new Binding("ralritor_produto.nome_produto"), 0.2),
                new ColunaTexto("NºBomba", new Binding("nume_bomba"), 0.08, AlinhamentoColuna.Centro),
                new ColunaTexto("Nº Bico", new Binding("nume_bico"), 0.08, AlinhamentoColuna.Centro),
                new ColunaTexto("Fabricante", new Binding("nome_fabricante"), 0.2),
                new ColunaTexto("Modelo", new Binding("mode_bomba_combustivel"), 0.2, AlinhamentoColuna.Centro),
                new ColunaTexto("Nº de Série", new Binding("nume_serie_bico"), 0.2, AlinhamentoColuna.Centro),
                new ColunaTexto("Nº Lacre", new Binding("nume_lacre_bico"), 0.2, AlinhamentoColuna.Centro),
                new ColunaTexto("Data Lacre", new Binding("data_lacre"){StringFormat = "{0:d}"}, 0.12),
                new ColunaTexto("Nº Tanque", new Binding("nume_tanque_combustivel"), 0.08, AlinhamentoColuna.Centro),
                new ColunaTexto("Cód.Horus", new Binding("codi_bico_horus"), 0.08, AlinhamentoColuna.Centro),
                new ColunaTexto("Preço Unit", new Binding("prec_unitario"){StringFormat = "{0:n4}"})

            };

            // Colecao is read here while Filtro is still null, so ListaBase receives a list of
            // every row at construction.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheBombaCombustivel)
            };

            ListaBaseTela.AdicionaParametroPesquisa("Código", "codi_bomba_combustivel", "A");
            ListaBaseTela.AdicionaParametroPesquisa("Combustível", "ralritor_produto.nome_produto");

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }



        private void ListaBaseExcluiSelecionado(object sender, System.EventArgs e)
        {
            // A non-empty string holds one or more reasons that block deletion; it is shown and
            // nothing is removed.
            string itemSelecionado = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (itemSelecionado != "")
            {
                MensagemAlerta.Exibe(itemSelecionado, CorFundo.Bronze);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o Bico selecionado")) return;

            ralritor_bomba_combustivel model = ListaBaseTela.ItemSelecionado as ralritor_bomba_combustivel;
            // The deletion is saved at once, so the row is gone from the database before the
            // success message appears.
            Contexto.ralritor_bomba_combustivel.DeleteObject(model);
            Contexto.SaveChanges();

            MensagemAlerta.Exibe(string.Format("{0}, Bico de Combustível excluído com sucesso", Login.UsuarioRegistrado.nome_usuario), CorFundo.Sucesso);
        }

        public bool AplicaPesquisa(object o)
        {
            // With no search text, every record passes.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;

            ralritor_bomba_combustivel model = o as ralritor_bomba_combustivel;
            string textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            // Search key is code, accent-free fuel name and serial number joined with "_"; e.g. 5,
            // "Gasolina", "A12" gives "5_Gasolina_A12". The key is stripped of accents and
            // upper-cased as the search box is, so accented input and any case still match.
            string pesquisaModel = model.codi_bomba_combustivel + "_" + TrataString.RemoveAcentos(model.ralritor_produto.nome_produto) + "_" + model.nume_serie_bico;
            return pesquisaModel.ToUpper().Contains(textoPesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
