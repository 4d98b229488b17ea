/*
 * Lists the company's sawn-wood refiling production entries in a ListaBase grid, newest first, and
 * handles filtering, quick search, deletion and printing of the romaneio report. Colecao rebuilds
 * its query from Contexto on every read and applies Filtro. Filtro is copied from the composite
 * filter window whenever that window's SelecaoSucesso fires, and the handler then refreshes the
 * filter labels, reloads the grid and recomputes totals. The constructor seeds the filter window's
 * static period before the first load, and the filter labels read that same static period and yard
 * code. AplicaPesquisa matches quick-search text against fields chosen by the search combo's
 * index.
 */
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using Dalvatec.Movimento.ProducaoRefilamentoMadeiraSerrada.Relatorios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;

namespace Dalvatec.Movimento.ProducaoRefilamentoMadeiraSerrada
{
    public class ListaProducaoRefilamentoMadeiraSerrada : UserControl, ILista
    {
        private const string Titulo = "Produção do Refilamento de Madeira Serrada";
        /// <summary>
        /// Created once in the constructor and passed to ListaBase; the yard-name lookup and the
        /// romaneio lookup also query through it.
        /// </summary>
        public DalvatecEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Dalvatec_Movimento_Producao_Refilamento_MadeiraSerradaTL;

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Every read builds a fresh query limited to the logged-in company, ordered by
                // date and then by number, both descending, so entries of the same day show the
                // highest number first.
                IEnumerable<object> consulta = Contexto.dalvatec_producao_madeira_serrada_refilamento
                    .Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                    .OrderByDescending(p => p.data_producao_refilamento)
                    .ThenByDescending(p => p.codi_producao_madeira_serrada_refilamento);

                // Without a filter the rows are loaded at once. Filtro is a Func rather than an
                // expression, so with a filter the whole company query is fetched and filtered in
                // memory, lazily, each time the result is enumerated.
                if (Filtro == null)
                    return consulta.ToList();

                return consulta.Where(Filtro);
            }
        }

        /// <summary>
        /// Null until the composite filter window reports a successful selection, and null means no
        /// filtering.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        public ListaProducaoRefilamentoMadeiraSerrada()
        {
            Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            List<DataGridColumn> colunas = new List<DataGridColumn>
            {
                new ColunaTexto("NºLançto", new System.Windows.Data.Binding("codi_producao_madeira_serrada_refilamento"), 0.07, AlinhamentoColuna.Centro),
                new ColunaTexto("Data Entrada", new System.Windows.Data.Binding("data_producao_refilamento") { StringFormat = "{0:d}" }, 0.1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Observação", new System.Windows.Data.Binding("obse_producao_refilamento"), 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Qtde Peças", new System.Windows.Data.Binding("qtde_pecas_total"), 0.12, AlinhamentoColuna.Centro),
                new ColunaTexto("m³", new System.Windows.Data.Binding("metr_cubico_total") { StringFormat = "{0:n4}" }, 0.12, AlinhamentoColuna.Centro),
            };

            // Colecao is evaluated here while Filtro is still null, so ListaBase receives the
            // fully loaded list.
            ListaBase listaBase = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof (DetalheProducaoRefilamentoMadeiraSerrada),
                JanelaPesquisaComposta = new SelecaoFiltroProducaoRefilamentoMadeiraSerrada()
            };

            ListaBaseTela = listaBase;

            // Filtro has to be assigned before AtualizaLista so that the reload sees the new
            // filter; the labels are rebuilt from the window's static current values.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (e, o) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivos();
                ListaBaseTela.AtualizaLista(false);
                atualizaTotaisFiltro();
            };

            // The order of these search parameters fixes the combo indexes that AplicaPesquisa
            // switches on: 0 for the number, 1 for the date and 2 for the third entry.
            ListaBaseTela.AdicionaParametroPesquisa("NºLançamento", "codi_producao_madeira_serrada_refilamento", null);
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_producao_refilamento", null);
            ListaBaseTela.AdicionaParametroPesquisa("PatioEstoque", "dalvatec_serraria_producao.nome_serraria_producao", null);

            // Each caption is followed by an empty title that exibeFiltrosAtivos fills in, which
            // puts the period value at position 1 and the yard value at position 3.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);

            ListaBaseTela.AdicionaNovoTituloFiltro("PatioEstoque:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.AdicionaNovoBotaoOperacao("Imprimir Romaneio", "Ctrl R", imprimirRomaneioButton_Click);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);

            // The default period starts 30 days back. If entries exist but none is that recent,
            // the period starts on the newest entry's date instead, so the first view is not
            // empty. For example, when the latest entry is 45 days old, the period runs from that
            // day to today.
            DateTime dataInicialAtual = DateTime.Today.AddDays(-30);


            // Each use of Colecao here runs its query again.
            if (Colecao.Any()
                && !Colecao.Cast<dalvatec_producao_madeira_serrada_refilamento>().Any(p => p.data_producao_refilamento >= dataInicialAtual))
                dataInicialAtual = Colecao.Cast<dalvatec_producao_madeira_serrada_refilamento>().Max(p => p.data_producao_refilamento).Value;

            // These are static members of the filter window, so they are set before
            // exibeFiltrosAtivos reads them and before the first load.
            SelecaoFiltroProducaoRefilamentoMadeiraSerrada.DataInicialAtual = dataInicialAtual;
            SelecaoFiltroProducaoRefilamentoMadeiraSerrada.DataFinalAtual = DateTime.Today;

            exibeFiltrosAtivos();
            ListaBaseTela.AtualizaLista(false);
        }

        /// <summary>
        /// Writes the current period and yard into the filter labels. Yard code 0 means all yards
        /// and shows TODAS in gray. Any other code is looked up by name, and First throws if no
        /// yard has that code. The period shows a single date when start and end are equal, and
        /// otherwise shows "start a end".
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            string nomePatioEstoqueAtual = "";

            if (SelecaoFiltroProducaoRefilamentoMadeiraSerrada.PatioEstoqueAtual == 0)
                nomePatioEstoqueAtual = "TODAS";
            else
                nomePatioEstoqueAtual = Contexto.dalvatec_patio_estoque_madeira_serrada.First(p => p.codi_patio_estoque_madeira_serrada == SelecaoFiltroProducaoRefilamentoMadeiraSerrada.PatioEstoqueAtual).nome_patio_estoque_madeira_serrada;

            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroProducaoRefilamentoMadeiraSerrada.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroProducaoRefilamentoMadeiraSerrada.DataInicialAtual == SelecaoFiltroProducaoRefilamentoMadeiraSerrada.DataFinalAtual) ? "" : " a " + SelecaoFiltroProducaoRefilamentoMadeiraSerrada.DataFinalAtual.ToShortDateString();

            ListaBaseTela.ObterTituloFiltro(3).Content = nomePatioEstoqueAtual;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroProducaoRefilamentoMadeiraSerrada.PatioEstoqueAtual == 0 ? Brushes.DarkGray : Brushes.Green;
        }

        /// <summary>
        /// Reads the filtered rows once into a list. It takes the piece total from the items,
        /// counting null quantities as 0, and the m³ total from each entry's header value. It then
        /// builds a text that lists each entry with its item lines.
        /// </summary>
        public void atualizaTotaisFiltro()
        {
            #region Calcula os Totais

            var registrosFiltrados = Colecao.Cast<dalvatec_producao_madeira_serrada_refilamento>().ToList();

            int registrosTotal = registrosFiltrados.Sum(p => (p.dalvatec_producao_madeira_serrada_refilamento_item != null) ? p.dalvatec_producao_madeira_serrada_refilamento_item.Sum(m => m.qtde_pecas.HasValue ? m.qtde_pecas.Value : 0) : 0);
            decimal metrosCubicosTotal = registrosFiltrados.Sum(p => p.metr_cubico_total.HasValue ? p.metr_cubico_total.Value : decimal.Zero);

            string registrosTotalTooltip = "";
            foreach (dalvatec_producao_madeira_serrada_refilamento item in registrosFiltrados)
            {
                foreach (dalvatec_producao_madeira_serrada_refilamento_item itemProducao in item.dalvatec_producao_madeira_serrada_refilamento_item)
                {
                    string producaoRefilamento = "Produção de Refilamento Madeira Serrada nº " + item.codi_producao_madeira_serrada_refilamento.ToString() + " de " + item.data_producao_refilamento.Value.ToShortDateString();
                    string medida = "\n         " + itemProducao.dalvatec_especie_madeira.nome_especie_madeira + " - " + itemProducao.dalvatec_madeira_serrada.nome_madeira_serrada;
                    medida += " - " + itemProducao.comp_peca_secundaria.ToString("N2")+ "m x " + itemProducao.larg_peca_secundaria.ToString() + "mm x " + itemProducao.espe_peca_secundaria.ToString() + "mm";
                    medida += "    Qtde: "+ itemProducao.qtde_pecas.ToString() + " peças   Expedidas: " + itemProducao.qtde_pecas_expedida.ToString() + " peças";

                    // An entry's header line is written once, together with its first item. Later
                    // items of the same entry append only their own line, and are skipped if that
                    // exact line already appears anywhere in the text. For example, two items with
                    // the same species, wood, size and quantities add a single line.
                    if (registrosTotalTooltip.Contains(producaoRefilamento))
                    {
                        if (registrosTotalTooltip.Contains(medida))
                        { }
                        else
                        {
                            registrosTotalTooltip += medida;
                        }
                    }
                    else
                    {
                        registrosTotalTooltip += "\n\n" + producaoRefilamento + medida;
                    }

                }


            }

            #endregion
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            dalvatec_producao_madeira_serrada_refilamento itemSelecionado = (dalvatec_producao_madeira_serrada_refilamento) ListaBaseTela.ItemSelecionado;

            if (MessageBox.Show("Confirma a exclusão da Entrada de Madeira Serrada Nº " + itemSelecionado.codi_producao_madeira_serrada_refilamento.ToString() + " ?", "Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            (ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_producao_madeira_serrada_refilamento.DeleteObject((dalvatec_producao_madeira_serrada_refilamento)ListaBaseTela.ItemSelecionado);

            try
            {
                // A failed save is reported to the user instead of being thrown, and the entity is
                // read back from the database.
                ListaBaseTela.Contexto.SaveChanges();
                // Totals are recomputed from a fresh read of Colecao after the save succeeds.
                atualizaTotaisFiltro();

                MensagemAlerta.Exibe("Ok. Entrada de Madeira Serrada excluído com sucesso", CorFundo.Sucesso);
            }
            catch (Exception exception)
            {
                ListaBaseTela.Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, itemSelecionado);
                ExcecaoValrazo.mostrarMensagem("Falha ao Excluir Entrada de Madeira Serrada.", null, exception);
            }
        }

        #region Relatorios

        private void imprimirRomaneioButton_Click(object sender, EventArgs e)
        {
            // Uses the grid's current selection; when no row is selected, a warning is shown and
            // nothing is printed.
            dalvatec_producao_madeira_serrada_refilamento item = (dalvatec_producao_madeira_serrada_refilamento) ListaBaseTela.GridPesquisa.SelectedItem;

            if (item == null)
            {
                MensagemAlerta.Exibe("Opa ! Selecione um lançamento para imprimir.", CorFundo.Perigo);
            }
            else
            {
                int codigoProducaoRefilamentoAtual = item.codi_producao_madeira_serrada_refilamento;

                // The entry is fetched again through Contexto by its number before the report is
                // built from it.
                dalvatec_producao_madeira_serrada_refilamento producaoRefilamentoAtual = Contexto.dalvatec_producao_madeira_serrada_refilamento.First(p => p.codi_producao_madeira_serrada_refilamento == codigoProducaoRefilamentoAtual);

                var relatorio = new RelatorioBase("Romaneio de Produção Refilamento de Madeira Serrada", "", new RomaneioProducaoRefilamentoMadeiraSerrada()) { FonteDeDadosLocal = true };

                // The report's first table receives a one-row list holding the entry header, and
                // the second table receives the item list from that same object.
                var empresaAtual = new List<EspelhoProducaoRefilamentoMadeiraSerrada> { new EspelhoProducaoRefilamentoMadeiraSerrada(Contexto, producaoRefilamentoAtual) };
                relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(empresaAtual);
                relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(empresaAtual[0].EspelhoProducaoRefilamentoMadeiraSerradaItemLista);

                new Report(relatorio, true, false);
            }
        }

        #endregion

        /// <summary>
        /// Returns true for every row when the search box is blank. Otherwise accents are removed
        /// from both the typed text and the row text before a substring test. The row text starts
        /// from the yard name, the date and the yard name again. Index 0 adds the entry number,
        /// index 1 adds nothing, and index 2 replaces everything with just the yard name.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            var textoAPesquisar = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            
            var item = o as dalvatec_producao_madeira_serrada_refilamento;

            string valorDoObjeto = item.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
            valorDoObjeto += item.data_producao_refilamento.ToString();
            valorDoObjeto += item.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    valorDoObjeto += item.codi_producao_madeira_serrada_refilamento.ToString();
                    break;
                case 1: break;
                case 2:
                    valorDoObjeto = item.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
                    break;
            }

            return TrataString.RemoveAcentos(valorDoObjeto).Contains(textoAPesquisar);
        }
    }
}
