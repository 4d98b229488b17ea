/*
 * Lists vehicle manufacturers sorted by name inside a generic list frame, with a search by name.
 * The frame opens a manufacturer detail screen for editing. Deletion is first cleared by the
 * exclusion manager, which returns an error text. Then the row is removed through a separate
 * short-lived context and detached from the shared one. The shared context comes from the caller,
 * or is created here when the caller passes none.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.VeiculosClientes.FabricanteVeiculo
{
    public class ListaFabricanteVeiculo : UserControl, ILista
    {
        private const string Titulo = "Fabricantes/Marcas de Veículos";

        public RalritorEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_VeiculosClientesTL; } }
        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Sorted by name. With a filter set, the filter is a plain delegate, so it runs in memory
        /// over the query's results. Without one, the query is run at once into a list.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                var Consulta = from p in Contexto.ralritor_veiculo_fabricante
                               orderby p.nome_fabricante
                               select p;
                return Filtro != null ? Consulta.Where(Filtro) : Consulta.ToList();
            }
        }
        public Func<object, bool> Filtro { get; set; }

        public ListaFabricanteVeiculo(RalritorEntidades contexto)
        {
            // A null argument gives the list its own context built from the login connection
            // string.
            Contexto = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);

            List<DataGridColumn> Colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código",    new Binding("codi_veiculo_fabricante"),  0.1, AlinhamentoColuna.Centro),
                new ColunaTexto("Fabricante", new Binding("nome_fabricante"), 0.9, AlinhamentoColuna.Esquerda),
            };
            // The frame reads the collection once, here, through the Colecao getter.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, Colunas)
            {
                OcultaBotaoRelatorio = true,
                TipoTelaDetalhe = typeof(DetalheFabricanteVeiculo)
            };

            ListaBaseTela.AdicionaParametroPesquisa("Fabricante", "nome_fabricante");

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // An empty string means nothing blocks the deletion; any other text is shown as the
            // reason.
            var MsgErro = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (MsgErro != "")
            {
                MensagemAlerta.Exibe(MsgErro, CorFundo.Vermelha, 0);
            }
            else
            {
                var Item = (ralritor_veiculo_fabricante) ListaBaseTela.ItemSelecionado;
                var Codigo = Item.codi_veiculo_fabricante;
                // The deletion is saved through its own context so pending changes in the shared
                // context are left untouched.
                using (var ContextoExclusao = new RalritorEntidades(Login.ConexaoStringRalritor))
                {
                    // First throws if no row with that code exists any more.
                    var Alvo = ContextoExclusao.ralritor_veiculo_fabricante.First(f => f.codi_veiculo_fabricante == Codigo);
                    ContextoExclusao.ralritor_veiculo_fabricante.DeleteObject(Alvo);
                    ContextoExclusao.SaveChanges();
                }
                // The shared context still tracks the old object, so it is detached to drop an
                // entity whose row has already been deleted.
                Contexto.Detach(Item);
            }
        }

        /// <summary>
        /// Empty search text matches every row. The name is upper-cased before the match, and a null name would
        /// throw.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;

            var TextoLocalizar = ListaBaseTela.TextoPesquisa.Trim();
            var Valor = ((ralritor_veiculo_fabricante) o).nome_fabricante;
            // Contains is ordinal, so the trimmed text matches only when it is already upper case.
            // For example, "FOR" matches "Ford", which becomes "FORD", but "for" does not.
            return Valor.ToUpper().Contains(TextoLocalizar);
        }
    }
}
