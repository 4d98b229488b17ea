/*
 * Provides the list screen for turno de produção records. It opens its own DalvatecEntidades
 * context and builds the code and name columns. It passes them, with the name-ordered records, to
 * a ListaBase that opens DetalheTurnosProducao for detail. When ListaBase raises
 * ExcluiSelecionado, the handler runs a dependency check, a confirmation, and then the delete and
 * save. AplicaPesquisa filters by name regardless of case.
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

namespace Dalvatec.Cadastro.TurnosProducao
{
    public class ListaTurnosProducao : UserControl, ILista
    {
        private const string Titulo = "Turnos de Produção";
        public DalvatecEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Dalvatec_Cadastro_TurnosProducaoTL; } }
        public ListaBase ListaBaseTela { get; private set; }
        public IEnumerable<object> Colecao
        {
            get
            {
                var Colecao = Contexto.dalvatec_turno_producao.OrderBy(p => p.nome_turno_producao);
                // With no filter, the query runs at once into a list. With a filter, the Func
                // overload of Where filters in memory on each enumeration.
                return Filtro == null ? Colecao.ToList() : Colecao.Where(Filtro);
            }
        }
        public Func<object, bool> Filtro { get; set; }

        public ListaTurnosProducao()
        {
            Contexto = new DalvatecEntidades(Titanium.Login.ConexaoStringDalvatec);

            var colunaLista = new List<DataGridColumn>() {
            new ColunaTexto("Código", new Binding("codi_turno_producao"), 0.13),
            new ColunaTexto("Nome do Turno", new Binding("nome_turno_producao"), 0.4)
        };

            // Filtro is null during construction, so ListaBase receives the full list ordered by
            // name.
            ListaBase listaBase = new ListaBase(Titulo, Contexto, Colecao, colunaLista);
            listaBase.TipoTelaDetalhe = typeof(DetalheTurnosProducao);
            ListaBaseTela = listaBase;
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty message explains why the turno cannot be deleted; it is shown in red and
            // nothing is removed.
            var erro = GerenciadorExclusao.SolicitarExclusao(this.ListaBaseTela.ItemSelecionado);
            if (erro != "")
            {
                MensagemAlerta.Exibe(erro, CorFundo.Vermelha);
                return;
            }

            // Any answer other than Yes keeps the record.
            if (MessageBox.Show("Confirma a exclusão do Turno de Produção selecionado?", "Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            ((this.ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_turno_producao).DeleteObject((dalvatec_turno_producao)this.ListaBaseTela.ItemSelecionado);
            // DeleteObject only marks the entity; SaveChanges on the ListaBase context writes the
            // removal.
            this.ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe("Turno de Produção excluído com sucesso", CorFundo.Verde);
        }
        public bool AplicaPesquisa(object o)
        {
            // The search text and the name are both uppercased, so case does not affect matching.
            var textoBusca = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var nomeTurno = (((dalvatec_turno_producao)o).nome_turno_producao ?? "").ToUpper();

            // Blank search text matches every record. A null name counts as empty. For example,
            // "tarde " becomes "TARDE" and matches "Turno da Tarde".
            return string.IsNullOrWhiteSpace(textoBusca) || nomeTurno.Contains(textoBusca);
        }

        /// <summary>
        /// No composite search is offered for this list, so this does nothing.
        /// </summary>
        public void AbrePesquisaComposta() { }
    }
}
