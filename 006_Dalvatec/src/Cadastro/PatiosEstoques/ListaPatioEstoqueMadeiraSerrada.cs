/*
 * Provides the list screen for pátio/estoque records. It opens its own DalvatecEntidades context
 * and defines a code column and a name column. It passes these, with the name-ordered records, to
 * a ListaBase that opens DetalhePatioEstoqueMadeiraSerrada as its detail screen. A delete request
 * from ListaBase runs a dependency check, then a confirmation, then the delete and save.
 * AplicaPesquisa matches the search text against names regardless of case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Cadastro.PatiosEstoques
{
    public class ListaPatioEstoqueMadeiraSerrada : UserControl, ILista
    {
        private const string Titulo = "Nome do Pátio/Estoque de Madeira Serrada";
        public DalvatecEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Dalvatec_Cadastro_PatioEstoqueTL; } }
        public ListaBase ListaBaseTela { get; private set; }
        public IEnumerable<object> Colecao
        {
            get
            {
                var Colecao = Contexto.dalvatec_patio_estoque_madeira_serrada.OrderBy(p => p.nome_patio_estoque_madeira_serrada);
                // With no filter, the ordered query runs at once into a list. With a filter, the
                // Func overload of Where runs it in memory over the ordered results each time the
                // sequence is enumerated.
                return Filtro == null ? Colecao.ToList() : Colecao.Where(Filtro);
            }
        }
        public Func<object, bool> Filtro { get; set; }

        public ListaPatioEstoqueMadeiraSerrada()
        {
            Contexto = new DalvatecEntidades(Titanium.Login.ConexaoStringDalvatec);

            var colunaLista = new List<DataGridColumn>() {
            new ColunaTexto("Código", new Binding("codi_patio_estoque_madeira_serrada"), 0.13),
            new ColunaTexto("Nome do Pátio/Estoque", new Binding("nome_patio_estoque_madeira_serrada"), 0.4)
        };

            // Colecao is read here while Filtro is still null, so ListaBase receives the full,
            // name-ordered list.
            ListaBase listaBase = new ListaBase(Titulo, Contexto, Colecao, colunaLista);
            listaBase.TipoTelaDetalhe = typeof(DetalhePatioEstoqueMadeiraSerrada);
            ListaBaseTela = listaBase;
            // ListaBase raises this event for deletion; this screen decides whether and how the
            // selected record is removed.
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty string from SolicitarExclusao is the reason the record cannot be
            // deleted; it is shown in red and nothing is removed.
            var erro = GerenciadorExclusao.SolicitarExclusao(this.ListaBaseTela.ItemSelecionado);
            if (erro != "")
            {
                MensagemAlerta.Exibe(erro, CorFundo.Vermelha);
                return;
            }

            // Any answer other than Yes leaves the record in place.
            if (MessageBox.Show("Confirma a exclusão do Pátio/Estoque selecionado?", "Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            ((this.ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_patio_estoque_madeira_serrada).DeleteObject((dalvatec_patio_estoque_madeira_serrada)this.ListaBaseTela.ItemSelecionado);
            // DeleteObject only marks the entity in the ListaBase context; SaveChanges on that
            // same context writes the deletion to the database.
            this.ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe("Pátio/Estoque excluído com sucesso", CorFundo.Verde);
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text and the stored name are both uppercased, so case does not affect
            // matching.
            var textoBusca = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var nomePatioEstoqueMadeiraSerrada = ((dalvatec_patio_estoque_madeira_serrada)o).nome_patio_estoque_madeira_serrada;

            // Blank search text matches every record. A null name counts as empty, so it matches
            // only blank text. For example, "  norte " becomes "NORTE" and matches "Pátio Norte".
            return string.IsNullOrWhiteSpace(textoBusca) || (nomePatioEstoqueMadeiraSerrada ?? "").ToUpper().Contains(textoBusca);
        }

        /// <summary>
        /// No composite search is offered for this list, so this does nothing.
        /// </summary>
        public void AbrePesquisaComposta() { }
    }
}
