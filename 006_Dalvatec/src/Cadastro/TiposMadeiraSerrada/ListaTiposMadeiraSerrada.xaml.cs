/*
 * Lists sawn-wood types, sorted by name, in a ListaBase grid backed by its own context, and opens
 * DetalheTiposMadeiraSerrada as the detail screen. To delete, it first asks GerenciadorExclusao
 * whether the selected item may be removed, then asks the user, then deletes and saves.
 * AplicaPesquisa supplies the text search predicate.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.Objects.SqlClient;



namespace Dalvatec.Cadastro.TiposMadeiraSerrada
{

    public class ListaTiposMadeiraSerrada : UserControl, ILista
    {
        private const string Titulo = "Tipos de Madeira Serrada";
        public DalvatecEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Cadastro_TiposMadeiraSerradaTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {

                // Without Filtro, the sorted query is read into a list at once. With one, Filtro
                // runs in memory each time the sorted results are enumerated. The constructor
                // reads this before Filtro can be set, so ListaBase gets a list.
                var colecao = Contexto.dalvatec_madeira_serrada.OrderBy(p => p.nome_madeira_serrada);
                return Filtro == null ? colecao.ToList() : colecao.Where(Filtro);
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaTiposMadeiraSerrada()
        {
            // The list owns this context, and ListaBase receives it along with the collection.
            Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
            var columns = new List<DataGridColumn>()
                {
                    new ColunaTexto("Código", new Binding("codi_madeira_serrada"), 0.15, AlinhamentoColuna.Esquerda),
                    new ColunaTexto("Nome Madeira Serrada", new Binding("nome_madeira_serrada"), 0.35, AlinhamentoColuna.Esquerda),
                    new ColunaTexto("Unidade de Venda", new Binding("unid_venda"), 0.15, AlinhamentoColuna.Esquerda),
                    new ColunaTexto("Grupo", new Binding("dalvatec_grupo_madeira_serrada.nome_grupo_madeira_serrada"), 0.3, AlinhamentoColuna.Esquerda),
                    new ColunaTexto("Valor Pauta", new Binding("valo_pauta"), 0.15, AlinhamentoColuna.Esquerda),
                };
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, columns) { TipoTelaDetalhe = typeof(DetalheTiposMadeiraSerrada) };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty message means the item cannot be deleted. Checking this before the
            // Yes/No prompt keeps the user from confirming a delete that would be refused.
            var msgErro = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (msgErro != "")
            {
                MensagemAlerta.Exibe(msgErro, CorFundo.Vermelha);
                return;
            }

            if (MessageBox.Show("Confirma a exclusão do item selecionado?", "Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            // The delete goes through the context held by ListaBaseTela and is saved at once, so
            // the removal is committed before the success alert appears.
            var entidades = ListaBaseTela.Contexto as DalvatecEntidades;
            entidades.dalvatec_madeira_serrada.DeleteObject((dalvatec_madeira_serrada)ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe("Item excluído com sucesso", CorFundo.Verde);

        }

        /// <summary>
        /// Matches by upper-cased substring; the stored name is upper-cased too, and a null name
        /// matches as empty.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            var texto = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var tiposMadeiraSerr = (dalvatec_madeira_serrada)o;
            string TipoMadeiraSerr = (tiposMadeiraSerr.nome_madeira_serrada ?? "").ToUpper();
            // Blank search text matches every item. Example: typing pinus matches a stored name
            // such as PINUS TRATADO.
            return string.IsNullOrWhiteSpace(texto) || TipoMadeiraSerr.Contains(texto);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
