/*
 * Lists LMC records, highest lançamento number first, in the shared ListaBase screen, and handles
 * their deletion and text search. The constructor opens its own database context and defines the
 * grid columns. It then hands the collection, the report type and the detail type to ListaBase,
 * registers the searchable fields and hooks the delete event. Deletion is allowed only for the
 * most recent LMC of a product within a company, and it marks the record's tank entries, tank
 * stocks and nozzle movements for deletion along with the record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.SpedFiscal.Lmc
{
    public sealed class ListaLmc : UserControl, ILista
    {
        private const string Titulo = "Livro de Movimentação de Combustível - LMC";

        #region << ILista >>

        public RalritorEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Ralritor_Movimento_SpedFiscal_LivroDeMovimentacaoDeCombustivel_LMCTL;

        public ICollectionView View;

        private ListaBase _listaBaseTela;
        public ListaBase ListaBaseTela { get => _listaBaseTela; private set => _listaBaseTela = value; }

        /// <summary>
        /// Both branches are ordered by codi_lmc descending in the database. Filtro is a Func
        /// rather than an expression, so when it is set the rows are filtered in memory, and the
        /// result stays lazy: it re-runs the query on each enumeration. Without a filter, the rows
        /// are loaded once with ToList.
        /// </summary>
        public IEnumerable<object> Colecao => (Filtro != null) ?
            Contexto.fiscal_lmc.OrderByDescending(p => p.codi_lmc).Where(Filtro) :
            Contexto.fiscal_lmc.OrderByDescending(p => p.codi_lmc).ToList();

        private Func<object, bool> _filtro;
        public Func<object, bool> Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }

        #endregion << ILista >>

        public ListaLmc()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            var selecionadores = new List<DataGridColumn>
            {
                new ColunaTexto("Lançto Nº", new Binding("codi_lmc"), .12, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Data do LMC", new Binding("data_lmc"){StringFormat = "{0:d}"}, .15, AlinhamentoColuna.Centro),
                new ColunaTexto("Produto",new Binding("codi_produto"){Converter = new ConversorNomeProduto()}, .40, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Est.Inicial", new Binding("esto_inicial"){StringFormat = "{0:n1}"},.15, AlinhamentoColuna.Direita),
                new ColunaTexto("Entradas", new Binding("qtde_entrada") {StringFormat = "{0:n1}"}, .15, AlinhamentoColuna.Direita),
                new ColunaTexto("Vendas", new Binding("qtde_venda") {StringFormat = "{0:n1}"}, .15, AlinhamentoColuna.Direita),
                new ColunaTexto("Est.FINAL", new Binding("esto_final") {StringFormat = "{0:n1}"}, .15, AlinhamentoColuna.Direita),
                new ColunaTexto("PERDA", new Binding("qtde_perda") {StringFormat = "{0:n1}"}, .15, AlinhamentoColuna.Direita),
                new ColunaTexto("SOBRA", new Binding("qtde_sobra") {StringFormat = "{0:n1}"}, .15, AlinhamentoColuna.Direita),
                new ColunaTexto("Histórico ", new Binding("obse_lmc"), .45, AlinhamentoColuna.Esquerda),
            };

            // Colecao is read here while Filtro is still null, so ListaBase receives the fully
            // loaded list.
            ListaBaseTela = new ListaBase(
                    Titulo,
                    Contexto,
                    Colecao, selecionadores)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindowAsync),
                TipoTelaDetalhe = typeof(DetalheLmc),
                AbrePrimeiroJanelaPesquisaComposta = true,
            };

            ListaBaseTela.AdicionaParametroPesquisa("Lançto", "codi_lmc");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_lmc");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);


            exibeFiltrosAtivos();
        }

        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = "";
        }

        /// <summary>
        /// Runs when ListaBase raises ExcluiSelecionado. With nothing selected, it warns the user
        /// by name and returns focus to the search box without touching the database.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione o lançto que deseja excluir.");
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            var itemAtual = (fiscal_lmc)ListaBaseTela.GridPesquisa.SelectedItem;

            // Finds the LMC with the latest data_lmc for the same product and company. Example:
            // LMCs dated the 1st, 2nd and 3rd allow only the 3rd to be removed, so deletions run
            // backwards one date at a time.
            var itemLmcRecenteProduto = Contexto.fiscal_lmc.Where(p => p.codi_produto == itemAtual.codi_produto && p.codi_empresa == itemAtual.codi_empresa).OrderByDescending(q => q.data_lmc).FirstOrDefault();

            if (itemAtual.codi_lmc != itemLmcRecenteProduto.codi_lmc)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", só posso Excluir o lançamento mais recente de cada produto.", corFundo: CorFundo.Erro);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            // The tank entry, tank stock and nozzle movement rows are copied into lists first,
            // because DeleteObject detaches each row from the navigation collection being walked.
            // They are then removed with the LMC in the single SaveChanges below.
            itemAtual.fiscal_lmc_entrada_tanque.ToList().ForEach(Contexto.fiscal_lmc_entrada_tanque.DeleteObject);
            itemAtual.fiscal_lmc_estoque_tanque.ToList().ForEach(Contexto.fiscal_lmc_estoque_tanque.DeleteObject);
            itemAtual.fiscal_lmc_movimento_bico.ToList().ForEach(Contexto.fiscal_lmc_movimento_bico.DeleteObject);


            Contexto.fiscal_lmc.DeleteObject(itemAtual);

            Contexto.SaveChanges();
            MensagemAlerta.Exibe("Ok. Lançamento " + itemAtual.codi_lmc + " Excluído com Sucesso !", corFundo: CorFundo.Sucesso);
        }

        /// <summary>
        /// An empty or whitespace search accepts every item. Otherwise the text is sought in
        /// obse_lmc, "_", codi_lmc, "_" and the short date. Example: observation "Ajuste", number
        /// 15 and a date give "AJUSTE_15_" followed by the date, so searching for 15 matches too. A
        /// null observation concatenates as empty, giving "_15_...".
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            // Accents are stripped from both the search text and the matched fields, and
            // the fields are upper-cased as the search box is.
            var texto = ListaBaseTela.TextoPesquisa.RemoveAcentos();
            //lista filtrada
            var itemLmc = o as fiscal_lmc;
            var obse_lmc = itemLmc.obse_lmc;
            obse_lmc = obse_lmc + "_" + itemLmc.codi_lmc;

            // Without a date, only the observation and the number are searched.
            if(itemLmc.data_lmc != null)
                obse_lmc = obse_lmc + "_" + itemLmc.data_lmc.Value.ToShortDateString();
            
            return obse_lmc.RemoveAcentos().ToUpper().Contains(texto);
        }

    }
}
