/*
 * Provides the list screen for serraria records. It opens its own DalvatecEntidades context and
 * builds the code and name columns. It gives them, with the name-ordered records, to a ListaBase
 * that opens DetalheSerrariasProducao for detail. Deleting is driven by ListaBase's
 * ExcluiSelecionado event: a dependency check, then a confirmation, then the delete and save.
 * AplicaPesquisa filters by name regardless of case.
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

namespace Dalvatec.Cadastro.SerrariasProducao
{
    public class ListaSerrariasProducao : UserControl, ILista
    {
        private const string Titulo = "Serrarias";
        public DalvatecEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Dalvatec_Cadastro_SerrariasProducaoTL; } }
        public ListaBase ListaBaseTela { get; private set; }
        public IEnumerable<object> Colecao
        {
            get
            {
                var Colecao = Contexto.dalvatec_serraria_producao.OrderBy(p => p.nome_serraria_producao);
                // With no filter, the query runs at once into a list. With a filter,
                // Enumerable.Where applies it in memory each time the result is enumerated.
                return Filtro == null ? Colecao.ToList() : Colecao.Where(Filtro);
            }
        }
        public Func<object, bool> Filtro { get; set; }

        public ListaSerrariasProducao()
        {
            Contexto = new DalvatecEntidades(Titanium.Login.ConexaoStringDalvatec);

            var colunaLista = new List<DataGridColumn>() {
            new ColunaTexto("Código", new Binding("codi_serraria_producao"), 0.13),
            new ColunaTexto("Nome da Serraria", new Binding("nome_serraria_producao"), 0.4)
        };

            // Filtro is still null here, so ListaBase gets the full list ordered by name.
            ListaBase listaBase = new ListaBase(Titulo, Contexto, Colecao, colunaLista);
            listaBase.TipoTelaDetalhe = typeof(DetalheSerrariasProducao);
            ListaBaseTela = listaBase;
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty message means the serraria cannot be deleted; it is shown in red and the
            // handler stops.
            var erro = GerenciadorExclusao.SolicitarExclusao(this.ListaBaseTela.ItemSelecionado);
            if (erro != "")
            {
                MensagemAlerta.Exibe(erro, CorFundo.Vermelha);
                return;
            }

            // Any answer other than Yes keeps the record.
            if (MessageBox.Show("Confirma a exclusão da Serraria selecionada?", "Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            ((this.ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_serraria_producao).DeleteObject((dalvatec_serraria_producao)this.ListaBaseTela.ItemSelecionado);
            // DeleteObject only marks the entity in the ListaBase context; SaveChanges on that
            // context removes it from the database.
            this.ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe("Serraria excluída com sucesso", CorFundo.Verde);
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text and the name are both uppercased, so case does not affect matching.
            var textoBusca = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var nomeSerrariaProducao = (((dalvatec_serraria_producao)o).nome_serraria_producao ?? "").ToUpper();

            // Blank search text matches every record. A null name counts as empty. For example, "
            // leste" becomes "LESTE" and matches "Serraria Leste".
            return string.IsNullOrWhiteSpace(textoBusca) || nomeSerrariaProducao.Contains(textoBusca);
        }

        /// <summary>
        /// No composite search is offered for this list, so this does nothing.
        /// </summary>
        public void AbrePesquisaComposta() { }
    }
}
