/*
 * Lists the logged-in company's wholesale load manifests and wires the generic ListaBase screen
 * around them. Colecao builds the query from the date range kept in static fields of
 * SelecaoFiltroRomaneioDeCargaAtacado. It seeds that range while Filtro is null, and applies
 * Filtro in memory once the composite search window has set it. The constructor sets up the grid
 * columns, the detail and report types, the search parameters, the filter caption labels that
 * exibeFiltrosAtivos fills, a print button and the delete handler. Deleting a manifest puts its
 * sales order back to pending. Printing reloads the manifest and feeds a Crystal Reports document
 * with two tables.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

using Titanium;
using Titanium.Controles;

using System.Data.Objects;
using System;
using Titanium.Utilitarios;
using Dalvatec.Movimento.RomaneioDeCargaAtacado.Relatorios;
using CrystalDecisions.CrystalReports.Engine;

namespace Dalvatec.Movimento.RomaneioDeCargaAtacado
{
    public class ListaRomaneioDeCargaAtacado : UserControl, ILista
    {
        #region Propriedades

        /// <summary>
        /// A single context serves the list query, the caption lookups, deletion and printing, and
        /// is also passed to ListaBase.
        /// </summary>
        public DalvatecEntidades Contexto;
        private const string Titulo = "Romaneio de Carga - Atacado";

        public Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Movimento_Romaneio_Carga_AtacadoTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Each read runs new queries against Contexto. While Filtro is null, each read also
        /// overwrites the shared start and end dates with the defaults worked out below.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                #region Trata Filtro inicial

                // The default period runs from the first of this month to today. If no manifest
                // of the company falls in this month, it starts at its latest manifest date so the
                // list is not empty.
                if (Filtro == null)
                {
                    DateTime dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    DateTime dataFinal = DateTime.Today;

                    if (!(from p in Contexto.dalvatec_romaneio_carga_atacado where p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.data_romaneio_carga_atacado >= dataInicial select p).Any())
                        if ((from p in Contexto.dalvatec_romaneio_carga_atacado where p.codi_empresa == Login.EmpresaRegistrada.codi_empresa select p.data_romaneio_carga_atacado).Max() != null)
                            dataInicial = (DateTime)(from p in Contexto.dalvatec_romaneio_carga_atacado where p.codi_empresa == Login.EmpresaRegistrada.codi_empresa select p.data_romaneio_carga_atacado).Max();

                    // Max is nullable, so ?? falls back to today. A latest manifest dated after
                    // today keeps the end on that later date, so future-dated manifests stay in
                    // range.
                    dataFinal = (from p in Contexto.dalvatec_romaneio_carga_atacado where p.codi_empresa == Login.EmpresaRegistrada.codi_empresa select p.data_romaneio_carga_atacado).Max() ?? DateTime.Today;

                    SelecaoFiltroRomaneioDeCargaAtacado.DataInicialAtual = dataInicial;
                    SelecaoFiltroRomaneioDeCargaAtacado.DataFinalAtual = (dataFinal < DateTime.Today) ? DateTime.Today : dataFinal;
                }

                #endregion

                // The range includes both ends and holds the newest date first, then the highest
                // code within a date. Manifests without a date fail both comparisons and are left
                // out.
                var rubroCredito = (from p in Contexto.dalvatec_romaneio_carga_atacado
                                    where
                                       p.codi_empresa == Login.EmpresaRegistrada.codi_empresa &&
                                       p.data_romaneio_carga_atacado >= SelecaoFiltroRomaneioDeCargaAtacado.DataInicialAtual &&
                                       p.data_romaneio_carga_atacado <= SelecaoFiltroRomaneioDeCargaAtacado.DataFinalAtual
                                    orderby p.data_romaneio_carga_atacado descending,
                                            p.codi_romaneio_carga_atacado descending
                                    select p);

                // Without Filtro the query is turned into a list at once. With Filtro the entity
                // results are filtered lazily in memory, so each enumeration runs the query again.
                if (Filtro == null)
                    return rubroCredito.ToList();

                return ((IEnumerable<object>)rubroCredito).Where(Filtro);
            }
        }

        /// <summary>
        /// Set only by the composite search window's success handler. Until then, Colecao keeps
        /// resetting the date range to its defaults.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        #endregion

        #region Construtor

        public ListaRomaneioDeCargaAtacado()
        {
            Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            var ColunasGrid = new List<DataGridColumn>
            {
                new ColunaTexto("NºRomaneio", new Binding("nume_romaneio_carga_atacado"), 0.07, AlinhamentoColuna.Centro),
                new ColunaTexto("Data Romaneio", new Binding("data_romaneio_carga_atacado") {StringFormat = "{0:d}"}, 0.10, AlinhamentoColuna.Esquerda),
                new ColunaTexto("NºPedido", new Binding("dalvatec_pedido_venda_atacado.nume_pedido_venda"), 0.07, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Cliente", new Binding("dalvatec_pedido_venda_atacado.geral_relacionamento.nome_razao_social"), 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Transportador", new Binding("geral_transportador.nome_transportador"), 0.18, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Qtde Peças", new Binding("qtde_pecas_total"), 0.12, AlinhamentoColuna.Centro),
                new ColunaTexto("m³", new Binding("metr_cubico_total"){StringFormat = "{0:n4}"}, 0.12, AlinhamentoColuna.Centro),
            };

            // Reading Colecao here seeds the default date range before exibeFiltrosAtivos shows it
            // at the end of the constructor.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, ColunasGrid);
            ListaBaseTela.TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindowAsync);

            ListaBaseTela.TipoTelaDetalhe = typeof(DetalheRomaneioDeCargaAtacado);
            ListaBaseTela.JanelaPesquisaComposta = new SelecaoFiltroRomaneioDeCargaAtacado();
            // The new filter must be stored before the captions are refreshed and the list
            // reloaded, because both read the state it changes.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (e, o) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivos();
                ListaBaseTela.AtualizaLista(false);
                atualizaTotaisFiltro();
            };

            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_romaneio_carga_atacado");
            ListaBaseTela.AdicionaParametroPesquisa("NºRomaneio", "nume_romaneio_carga_atacado");
            ListaBaseTela.AdicionaParametroPesquisa("Cliente", "dalvatec_pedido_venda_atacado.geral_relacionamento.nome_razao_social");

            // Labels go in pairs: a black caption, then a value label. The value labels for
            // period, yard and client are the ones exibeFiltrosAtivos reaches through indices 1, 3
            // and 5.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("PatioEstoque:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Cliente:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            
            ListaBaseTela.AdicionaNovoBotaoOperacao("Imprimir Romaneio", "Ctrl R", imprimirRomaneioButton_Click, ListaBase.AlinhamentoBotao.Direita);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
            exibeFiltrosAtivos();
        }

        #endregion

        #region Metodos

        void exibeFiltrosAtivos()
        {
            string patioEstoque = "";
            if (SelecaoFiltroRomaneioDeCargaAtacado.PatioEstoqueAtual == 0)
                patioEstoque = "TODAS";
            else
                patioEstoque = (from p in Contexto.dalvatec_patio_estoque_madeira_serrada where p.codi_patio_estoque_madeira_serrada == SelecaoFiltroRomaneioDeCargaAtacado.PatioEstoqueAtual select p).First().nome_patio_estoque_madeira_serrada;

            string cliente = "";
            if (SelecaoFiltroRomaneioDeCargaAtacado.ClienteAtual == 0)
                cliente = "TODOS";
            else
                cliente = (from p in Contexto.geral_relacionamento where p.codi_relacionamento == SelecaoFiltroRomaneioDeCargaAtacado.ClienteAtual select p).First().nome_razao_social;

            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroRomaneioDeCargaAtacado.DataInicialAtual.ToShortDateString();
            // When the start equals the end, only the start date is shown; otherwise the label
            // reads "start a end".
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroRomaneioDeCargaAtacado.DataInicialAtual == SelecaoFiltroRomaneioDeCargaAtacado.DataFinalAtual) ?
                                                            "" :
                                                            " a " + SelecaoFiltroRomaneioDeCargaAtacado.DataFinalAtual.ToShortDateString();

            ListaBaseTela.ObterTituloFiltro(3).Content = patioEstoque;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = (SelecaoFiltroRomaneioDeCargaAtacado.PatioEstoqueAtual == 0) ? Brushes.DarkGray : Brushes.Green;

            ListaBaseTela.ObterTituloFiltro(5).Content = cliente;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = (SelecaoFiltroRomaneioDeCargaAtacado.ClienteAtual == 0) ? Brushes.DarkGray : Brushes.Green;
        }

        public void atualizaTotaisFiltro()
        {
        }

        /// <summary>
        /// The confirmation shows the manifest's code, not its number. The related sales order is
        /// set back to status "P" before the manifest is marked for deletion.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            dalvatec_romaneio_carga_atacado romaneioAtual = (dalvatec_romaneio_carga_atacado)ListaBaseTela.ItemSelecionado;

            if (System.Windows.MessageBox.Show("Confirma a exclusão da Romaneio de Madeira Serrada Nº " + romaneioAtual.codi_romaneio_carga_atacado.ToString() + " ?", "Confirmação", System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
            {
                var pedidoVendaEmUso = (from p in Contexto.dalvatec_pedido_venda_atacado
                                         where p.codi_pedido_venda_atacado == romaneioAtual.codi_pedido_venda_atacado
                                         select p).FirstOrDefault();

                if (pedidoVendaEmUso != null)
                    pedidoVendaEmUso.stat_pedido_venda = "P"; //Volta o pedido para pendente, pois o romaneio sera excluido e precisa tb sair da list principal


                (ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_romaneio_carga_atacado.DeleteObject(romaneioAtual);

                // Saves Contexto's pending changes, including the order status reset, in one call.
                Contexto.SaveChanges();

                MensagemAlerta.Exibe("Ok. Romaneio de Carga excluído com sucesso", CorFundo.Verde);
            }
        }


        private void imprimirRomaneioButton_Click(object sender, EventArgs e)
        {
            // With no grid selection, a yellow alert is shown and nothing is printed.
            dalvatec_romaneio_carga_atacado romaneioEspelho = ListaBaseTela.GridPesquisa.SelectedItem as dalvatec_romaneio_carga_atacado;

            if (romaneioEspelho == null)
            {
                MensagemAlerta.Exibe("Opa ! Selecione um Romaneio de Carga para Imprimir.", CorFundo.Amarelo);
                return;
            }

            int codigoRomaneioAtual = romaneioEspelho.codi_romaneio_carga_atacado;

            // Reloads the selected manifest by its code from Contexto, so the report is built from
            // the entity tracked by this context.
            dalvatec_romaneio_carga_atacado romaneio = (from p in Contexto.dalvatec_romaneio_carga_atacado where p.codi_romaneio_carga_atacado == codigoRomaneioAtual select p).First();
            // FonteDeDadosLocal is on because the report data is supplied as in-memory lists
            // below, not read by the report itself.
            var _close = new RelatorioBase("Romaneio de Carga", "", new EspelhoRomaneioDeCargaAtacado(), false) { FonteDeDadosLocal = true };
            
            var _Lista = new List<EspelhoRomaneioDeCarga> { new EspelhoRomaneioDeCarga(Contexto, romaneio) };

            // Table 0 gets a one-element list holding the manifest header. Table 1 gets that
            // header's item list, so the table order must match the report's definition.
            _close.ClasseRelatorio.Database.Tables[0].SetDataSource(_Lista);
            _close.ClasseRelatorio.Database.Tables[1].SetDataSource(_Lista[0].RomaneioDeCargaItemLista);

            new Report(_close, true, false, "", false, "", 1);
        }

        /// <summary>
        /// Empty or whitespace search text accepts every row. Otherwise the accent-stripped text
        /// must appear in the accent-stripped row data; string.Contains compares case-sensitively.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            string texto = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            dalvatec_romaneio_carga_atacado romaneioAtual = o as dalvatec_romaneio_carga_atacado;

            // Nullable ToString gives an empty string when there is no date. Otherwise the text
            // uses the current culture and includes the time.
            string dado = romaneioAtual.data_romaneio_carga_atacado.ToString();

            dado += romaneioAtual.dalvatec_pedido_venda_atacado.geral_relacionamento.nome_razao_social;

            // The date text and client name are always searched. Index 1 of the search parameter
            // combo also adds the manifest number.
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    dado += romaneioAtual.nume_romaneio_carga_atacado;
                    break;
                case 2:
                    dado += romaneioAtual.dalvatec_pedido_venda_atacado.geral_relacionamento.nome_razao_social;
                    break;

            }

            return TrataString.RemoveAcentos(dado).Contains(texto);
        }  

        #endregion
    }
}
