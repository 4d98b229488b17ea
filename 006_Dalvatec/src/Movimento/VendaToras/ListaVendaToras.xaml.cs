/*
 * Lists log sales for a date range in a ListaBase grid and wires the grid's actions: text search,
 * a composite filter window, deletion and a load-manifest report. Colecao builds the query from
 * the static date range held by SelecaoFiltroVendaToras, and seeds that range while no filter is
 * set. When the filter window succeeds, its Filtro is copied here, exibeFiltrosAtivos rewrites the
 * filter captions and the list reloads. Deletion puts each tora of the sale back to status "M"
 * before saving. The report turns the sale's items into rows for EspelhoVendaToras.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Controls;
using Dalvatec.Movimento.VendaToras.Relatorios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows;
using System.Windows.Media;
using System.Data.Objects;

namespace Dalvatec.Movimento.VendaToras {
    public class ListaVendaToras : UserControl, ILista {
        const string Titulo = "Venda de Toras do Mato";

        public Enum PermissaoTela {
            get { return Permissoes.Dalvatec_Movimento_Venda_TorasTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Runs the query on every read. With no composite filter it returns a list built by
        /// ToList. Once Filtro is set, the filter runs in memory over the query's results and is
        /// evaluated lazily, each time the returned sequence is enumerated.
        /// </summary>
        public IEnumerable<object> Colecao {
            get {
                /*quando a lista está sendo preenchida pela primeira vez, ele calcula os filtros necessarios de data para a janela de pesquisa composta*/
                if (Filtro == null) {
                    //inicia com o primeiro dia do mês corrente
                    DateTime dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    DateTime dataFinal = DateTime.Today;

                    /*se não existe nenhum registro a partir da data inicial, usa a data da venda mais recente*/
                    if (!Contexto.dalvatec_venda_tora.Any(p => p.data_venda_tora >= dataInicial)) {
                        DateTime? maxData = Contexto.dalvatec_venda_tora.Max(p => p.data_venda_tora);
                        if (maxData.HasValue)
                            dataInicial = maxData.Value;
                    }

                    DateTime? dataFinalRef = Contexto.dalvatec_venda_tora.Max(p => p.data_venda_tora);
                    dataFinal = dataFinalRef.HasValue ? dataFinalRef.Value : DateTime.Today;

                    //ajusta as datas no filtro
                    SelecaoFiltroVendaToras.DataInicialAtual = dataInicial;
                    // An end date before today is raised to today, so the range reaches today
                    // unless a sale is dated later. With no sales at all, both Max calls give
                    // null, so the range runs from the first of the month to today.
                    SelecaoFiltroVendaToras.DataFinalAtual = dataFinal < DateTime.Today ? DateTime.Today : dataFinal;
                }

                // Both bounds are inclusive and are read from the static SelecaoFiltroVendaToras
                // fields, which the filter window also uses. Newest dates come first, and sales on
                // the same date are ordered by descending codi_venda_tora.
                IOrderedQueryable<dalvatec_venda_tora> colecaoLinqTarefas = Contexto.dalvatec_venda_tora
                    .Where(p =>
                        p.data_venda_tora >= SelecaoFiltroVendaToras.DataInicialAtual &&
                        p.data_venda_tora <= SelecaoFiltroVendaToras.DataFinalAtual)
                    .OrderByDescending(p => p.data_venda_tora)
                    .ThenByDescending(p => p.codi_venda_tora);

                if (Filtro == null)
                    return colecaoLinqTarefas.ToList();
                else
                    return colecaoLinqTarefas.Where(Filtro);
            }
        }

        /// <summary>
        /// Context created by this list; ListaBase receives it, and deletion saves through
        /// ListaBaseTela.Contexto.
        /// </summary>
        public DalvatecEntidades Contexto;

        /// <summary>
        /// Null until the composite filter window reports success; while it is null, every read of
        /// Colecao seeds the date range again.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        public ListaVendaToras() {
            Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            // Bindings are property paths on dalvatec_venda_tora, including navigation paths such
            // as dalvatec_mato_extracao.nome_mato_extracao. The m³ Arit column shows four
            // decimals; m³ Geom keeps the default format.
            List<DataGridColumn> ModelColunas = new List<DataGridColumn>() {
                new ColunaTexto("Lançto", new System.Windows.Data.Binding("codi_venda_tora"), 0.10, AlinhamentoColuna.Direita),
                new ColunaTexto("Data Venda", new System.Windows.Data.Binding("data_venda_tora") { StringFormat = "{0:d}" }, largura: 0.10),
                new ColunaTexto("Mato", new System.Windows.Data.Binding("dalvatec_mato_extracao.nome_mato_extracao"), largura: 0.20),
                new ColunaTexto("Caminhão", new System.Windows.Data.Binding("geral_veiculo_maquina.desc_veiculo_maquina"), largura: 0.20),
                new ColunaTexto("Qtde Toras", new System.Windows.Data.Binding("qtde_tora_carga"), 0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("m³ Arit", new System.Windows.Data.Binding("metr_cubico_aritmetico_carga") { StringFormat = "{0:n4}" }, 0.12, AlinhamentoColuna.Direita),
                new ColunaTexto("m³ Geom", new System.Windows.Data.Binding("metr_cubico_geometrico_carga"), 0.12, AlinhamentoColuna.Direita),
                new ColunaTexto("Pátio / Estoque", new System.Windows.Data.Binding("dalvatec_patio_estoque_tora.nome_patio_estoque_tora"), largura: 0.20)
            };

            // Colecao is read here, so the initial date range is already seeded when
            // exibeFiltrosAtivos displays it at the end of the constructor.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, ModelColunas);

            ListaBaseTela.TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow);
            ListaBaseTela.TipoTelaDetalhe = typeof(DetalheVendaToras);
            ListaBaseTela.JanelaPesquisaComposta = new SelecaoFiltroVendaToras();

            //Ao fim da janela de filtro, atualiza campo Filtro e atualiza Lista
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (e, o) => {
                // Filtro is copied before exibeFiltrosAtivos and AtualizaLista run, so both the
                // captions and the reload see the new filter.
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivos();
                ListaBaseTela.AtualizaLista(false);
            };

            // The order of these options sets the combo-box indexes that AplicaPesquisa switches
            // on: 0 is the code, 1 the tora number, and so on up to 6 for status.
            ListaBaseTela.AdicionaParametroPesquisa("Lançto Nº", "codi_venda_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Tora Nº", "dalvatec_cadastro_tora.nume_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_venda_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Mato", "dalvatec_cadastro_tora.dalvatec_mato_entrada.nome_mato_entrada");
            ListaBaseTela.AdicionaParametroPesquisa("Caminhão", "dalvatec_cadastro_tora.dalvatec_lote_entrada.nome_lote_entrada");
            ListaBaseTela.AdicionaParametroPesquisa("Pátio/Estoque", "dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira");
            ListaBaseTela.AdicionaParametroPesquisa("Status", "dalvatec_cadastro_tora.stat_venda_tora");


            // Titles are added as label/value pairs, so the value slots sit at positions 1, 3, 5
            // and 7. exibeFiltrosAtivos writes to positions 1, 3 and 5 by number, so reordering or
            // inserting titles here changes what it updates.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black); //lista com 2 itens
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);

            ListaBaseTela.AdicionaNovoTituloFiltro("Mato/Extração:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.AdicionaNovoTituloFiltro("Caminhão:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.AdicionaNovoTituloFiltro("Status:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.AdicionaNovoBotaoOperacao("Espelho da Carga", "Ctrl E", EspelhoCargaToras_OnClick, ListaBase.AlinhamentoBotao.Direita);

            // ListaBase raises this event for its delete action; the handler does its own
            // confirmation and save.
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            this.AddChild(ListaBaseTela);

            exibeFiltrosAtivos();
        }

        void exibeFiltrosAtivos() {
            string nomeMaquina = "";
            string nomeCliente = "";

            if (SelecaoFiltroVendaToras.VeiculoMaquinaAtual == 0)
                nomeMaquina = "TODOS";
            else
                nomeMaquina = Contexto.geral_veiculo_maquina.First(p => p.codi_veiculo_maquina == SelecaoFiltroVendaToras.VeiculoMaquinaAtual).desc_veiculo_maquina;

            if (SelecaoFiltroVendaToras.MatoExtracaoAtual == 0)
                nomeCliente = "TODAS";
            else
                nomeCliente = Contexto.dalvatec_mato_extracao.First(p => p.codi_mato_extracao == SelecaoFiltroVendaToras.MatoExtracaoAtual).nome_mato_extracao;

            // The period shows a single date when start and end are equal, and "start a end"
            // otherwise.
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroVendaToras.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroVendaToras.DataInicialAtual == SelecaoFiltroVendaToras.DataFinalAtual) ? "" : " a " + SelecaoFiltroVendaToras.DataFinalAtual.ToShortDateString();

            ListaBaseTela.ObterTituloFiltro(3).Content = nomeCliente;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = (SelecaoFiltroVendaToras.MatoExtracaoAtual == 0) ? Brushes.DarkGray : Brushes.Green;

            ListaBaseTela.ObterTituloFiltro(5).Content = nomeMaquina;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = (SelecaoFiltroVendaToras.VeiculoMaquinaAtual == 0) ? Brushes.DarkGray : Brushes.Green;

        }


        /// <summary>
        /// Asks for confirmation, then deletes the selected sale and unlinks its toras from it.
        /// </summary>
        void ListaBaseExcluiSelecionado( object sender, EventArgs e ) {

            dalvatec_venda_tora svt = (dalvatec_venda_tora)ListaBaseTela.ItemSelecionado;

            if (MessageBox.Show("Confirma a exclusão da Carga de Toras Nº " + svt.codi_venda_tora.ToString() + " ?", "Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            // The sale, its items and their toras are gathered before DeleteObject. If saving
            // fails, Refresh can then restore every entity this method changed.
            List<object> alterados = new List<object> { svt };
            alterados.AddRange(svt.dalvatec_venda_tora_item);
            // Each tora of the sale is set to status "M" and has its codi_venda_tora cleared, so
            // these updates are saved together with the deletion.
            foreach (var item in svt.dalvatec_venda_tora_item) {
                alterados.Add(item.dalvatec_cadastro_tora);
                item.dalvatec_cadastro_tora.stat_tora = "M";
                item.dalvatec_cadastro_tora.codi_venda_tora = null;//desassocia a tora da venda
            }

            (ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_venda_tora.DeleteObject((dalvatec_venda_tora)ListaBaseTela.ItemSelecionado);
            // If saving fails, the sale, its items and logs are reloaded from the database,
            // and the error is shown.
            try {
                ListaBaseTela.Contexto.SaveChanges();
                // The success message is shown only after SaveChanges returns without an
                // exception.
                MensagemAlerta.Exibe("Ok. Carga de Toras excluída com sucesso");
            }
            catch (Exception ex) {
                (ListaBaseTela.Contexto as DalvatecEntidades).Refresh(RefreshMode.StoreWins, alterados);
                ExcecaoValrazo.mostrarMensagem("Falha ao Excluir Carga de Toras.", null, ex, false);
            }


        }

        /// <summary>
        /// Builds the load manifest for the grid's selected sale. It makes one ItemToraDaCarga per
        /// sale item, carrying the sale code and mato name together with the tora's number,
        /// species, dimensions and volumes.
        /// </summary>
        void EspelhoCargaToras_OnClick( object sender, RoutedEventArgs e ) {
            dalvatec_venda_tora  venda_tora  = (dalvatec_venda_tora )ListaBaseTela.GridPesquisa.SelectedItem;
            if (venda_tora == null)
            {
                MensagemAlerta.Exibe("É necessário selecionar uma entrada antes para Imprimir.", CorFundo.Vermelho);
                return;
            }

            List<ItemToraDaCarga> lstToraDaCarga = new List<ItemToraDaCarga>();
            List<dalvatec_venda_tora_item> ListVendaItemToras = venda_tora.dalvatec_venda_tora_item.ToList();
            foreach (var VendaItem in ListVendaItemToras)
            {
                ItemToraDaCarga toraCarga = new ItemToraDaCarga();
                toraCarga.codigoLancamento = venda_tora.codi_venda_tora;
                 toraCarga.nomeMatoExtracao = venda_tora.dalvatec_mato_extracao == null ? "" : venda_tora.dalvatec_mato_extracao .nome_mato_extracao;
                
                // nume_tora must have a value, because .Value throws on null; missing dimensions
                // become 0 through GetValueOrDefault.
                toraCarga.numeroTora = VendaItem.dalvatec_cadastro_tora.nume_tora.Value;
                toraCarga.nomeEspecie = VendaItem.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira;

                toraCarga.comprimentoTora =VendaItem.dalvatec_cadastro_tora.comp_tora_metro.GetValueOrDefault ();
                toraCarga.alturaTora = VendaItem.dalvatec_cadastro_tora.altu_tora_metro.GetValueOrDefault();
                toraCarga.larguraTora = VendaItem.dalvatec_cadastro_tora.larg_tora_metro.GetValueOrDefault();

                toraCarga.mCubicoAritmetico = VendaItem.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                toraCarga.mCubicoGeometrico = VendaItem.dalvatec_cadastro_tora.metr_cubico_geometrico;
                lstToraDaCarga.Add(toraCarga);
            }

            // The report takes its rows from lstToraDaCarga through SetDataSource below, with
            // FonteDeDadosLocal set to true.
            Titanium.Controles.RelatorioBase Frelatorio = new Titanium.Controles.RelatorioBase("Espelho de Carga de Toras", "", new Dalvatec.Movimento.VendaToras.Relatorios.EspelhoVendaToras(), false)
            {
                FonteDeDadosLocal = true
            };

            Frelatorio.ClasseRelatorio.SetDataSource(lstToraDaCarga);
            // Parameters are cleared, then only dataCarga, origemCarga and caminhaoCarga are set
            // by name. These names match parameter fields of EspelhoVendaToras.
            // data_venda_tora.Value requires the sale to have a date.
            Frelatorio.Parametros.Clear();
            Frelatorio.DefineParametro("dataCarga", venda_tora.data_venda_tora.Value.ToShortDateString());
            Frelatorio.DefineParametro("origemCarga", venda_tora.dalvatec_mato_extracao == null ? "" : venda_tora.dalvatec_mato_extracao.nome_mato_extracao);
            Frelatorio.DefineParametro("caminhaoCarga", "");
            new Titanium.Controles.Report(Frelatorio, true);

        }

        #region ILista Membros


        /// <summary>
        /// Returns true for an empty or whitespace search. Otherwise it builds a text from the mato
        /// name, "_" and the sale date, then adds fields for the chosen search option. Accents are
        /// removed from both that text and the search text before a Contains test, and Contains is
        /// case-sensitive.
        /// </summary>
        public bool AplicaPesquisa( object o ) {
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            var pesq = Titanium.Utilitarios.TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var movimento = o as dalvatec_venda_tora;

            string TorasDestaCarga = movimento.dalvatec_mato_extracao == null ? "" : movimento.dalvatec_mato_extracao.nome_mato_extracao;
            TorasDestaCarga += "_" + movimento.data_venda_tora.ToString();//separa tudo

            // Example: with option 1 and search "12", a load holding toras 112 and 45 gets "_112"
            // appended, so it matches. Options 2 to 6 add nothing, so they match only on the mato
            // name and date already in the text.
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex) {
                case 0: //cod
                    TorasDestaCarga += movimento.codi_venda_tora.ToString();
                    break;
                case 1://tora nº
                    var TorasItem = movimento.dalvatec_venda_tora_item.ToList();
                    foreach (var itemTora in TorasItem) {
                        if (itemTora.dalvatec_cadastro_tora.nume_tora.ToString().Contains(pesq))
                            TorasDestaCarga += "_" + itemTora.dalvatec_cadastro_tora.nume_tora.ToString();
                    }
                    break;
                case 2://data entrada
                    break;
                case 3://Mato | Extração
                    break;
                case 4://caminhao
                    break;
                case 5://pátio/estoque
                    break;
                case 6://status
                    break;
            }
            return Titanium.Utilitarios.TrataString.RemoveAcentos(TorasDestaCarga).Contains(pesq);
        }
        #endregion
    }
}
