using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Microsoft.Win32;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium;
using Dalvatec.Movimento.TransporteToras.Relatorios;
using Dalvatec.Utilitarios;

namespace Dalvatec.Movimento.TransporteToras
{
    public partial class ListaTransporteToras : UserControl, ILista
    {
        #region VARIÁVEIS GLOBAIS DE CLASSE

        private const string Titulo = "Transporte de Toras do Mato";

        /// <summary>
        /// Opcional, caso queira tratar a parte de controle de filtros
        /// obrigatóriamente tem que estar assim, pois o ObjectContext é a classe base de qualquer entidade do EF, por este motivo
        /// utiliza-se dessa referência
        /// </summary>
        public DalvatecEntidades Contexto;
        /// <summary>
        /// PermissaoTela é obrigatória, representa a permissão da Tela
        /// </summary>
        public Enum PermissaoTela => Permissoes.Dalvatec_Movimento_Transporte_TorasTL;
        /// <summary>
        /// ListaBase é Obrigatorio, e deve ser o nome do setor+tela sem espaços e sem os Underlines
        /// </summary>
        public ListaBase ListaBaseTela { get; private set; }
        /// <summary>
        /// Propriedade da Collection que o contexto da Lista passará para a base, ela pode ter um SELECT
        /// eliminando a necessidade de um Filtro manualmente dentro da Classe
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                IOrderedQueryable<dalvatec_transporte_tora> ResultadoNoPeriodo;
                // Default dates are only set while no composite filter is active; once a filter is
                // applied, the dates chosen in the filter window are used as they stand.
                if (Filtro == null)
                {
                    DateTime dataInicial = new DateTime(DateTime.Today.Year,DateTime.Today.Month,1);
                    DateTime dataFinal = DateTime.Today;
                    // With nothing dated from the first of this month onward, the start falls back
                    // to the latest load date. Example: today is the 20th and the last load is
                    // from the 3rd of the previous month, so the period starts on that 3rd.
                    if (!Contexto.dalvatec_transporte_tora.Any(p => p.data_transporte_tora >= dataInicial))
                    {
                        DateTime? maxEntrada;
                        maxEntrada = Contexto.dalvatec_transporte_tora.Max(p => p.data_transporte_tora);
                        if (maxEntrada != null)
                            dataInicial = (DateTime)maxEntrada;
                    }
                    // The upper bound is the latest load date even when it lies in the future, so
                    // loads dated ahead of today stay in the default period.
                    DateTime? maxDate = Contexto.dalvatec_transporte_tora.Max(p => p.data_transporte_tora);
                    dataFinal = maxDate ?? DateTime.Today;
                    SelecaoFiltroTransporteToras.DataInicialAtual = dataInicial;
                    // The end is never before today, so a period built from an older last load
                    // still reaches today.
                    SelecaoFiltroTransporteToras.DataFinalAtual = dataFinal < DateTime.Today ? DateTime.Today : dataFinal;

                }
                //Aplica os outros Filtros
                ResultadoNoPeriodo =  Contexto.dalvatec_transporte_tora
                    .Where(p => p.data_transporte_tora >= SelecaoFiltroTransporteToras.DataInicialAtual 
                                && p.data_transporte_tora <= SelecaoFiltroTransporteToras.DataFinalAtual)
                    .OrderByDescending(p => p.data_transporte_tora)
                    .ThenByDescending(p=>p.codi_transporte_tora);
                IEnumerable<object> Resultado;
                // Without a filter the query runs at once into a list. With a filter, Where(Func)
                // pulls the whole period into memory and filters it there, lazily, each time the
                // result is enumerated.
                if (Filtro == null)
                {
                    var Ret = ResultadoNoPeriodo.ToList();
                    Resultado = Ret;
                }
                else
                {
                    Resultado = ResultadoNoPeriodo.Where(Filtro);
                }
                return Resultado;
            }
        }

        /// <summary>
        /// Propriedade de Filtro da lista utilizada para renotear o Filtro a qual deve ser aplicado na Colecao
        /// geralmente uma coleção de regras, por isso é selecionado um Metodo inteiro
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        #endregion

        // No construtor faz-se a criação de TODO e MAIS QUALQUER UMA das opções da Lista da tela
        /// <summary>
        /// Construtor base da ListaBase, permite a personalização total da tela dando as diretrizes tanto visuais como funcionais
        /// seus métodos principais são:
        /// AdicionaParametroPesquisa-----Responsavel por configurar Pesquisa default e o combobox de pesquisas padrões
        /// AdicionaBotoesPadrao---------Responsável pela criação dos Botões Padrões da Tela, sendo possível escolher quais verão vis´iveis, estarão ativados ou não
        /// ExcluiSelecionado------------Linkar a um Evento de Remoção de ItemSelecionado da Lista is alterações, precisa de Salvar
        /// AdicionaFiltro---------------Aplica as Regras de Filtro a lista, mais de uma pode ser aplicado
        /// AdicionaDependenciaDeletar---Caso tenha dependecia do registro selecionado e não serão excluidos em casata, essa opção verificará
        /// Personalizados---------------Personalizáveis para cada Lista Base (necessário definilos neste construtor)
        /// </summary>
        public ListaTransporteToras()
        {
            //Inicia o Contexto com a String de Conexão correta
            Contexto = new DalvatecEntidades(Titanium.Login.ConexaoStringDalvatec);
            /// Define o DataGrid Principal e cria as colunas da tabela
            var colunasPesquisa = new List<DataGridColumn>
            {
                new ColunaTexto("Lançto", new Binding("codi_transporte_tora"), 0.10,AlinhamentoColuna.direita),
                new ColunaTexto("Data Transporte", new Binding("data_transporte_tora") { StringFormat = "{0:d}" }, 0.10),
                new ColunaTexto("Mato", new Binding("dalvatec_mato_extracao.nome_mato_extracao"), 0.20),
                new ColunaTexto("Caminhão", new Binding("geral_veiculo_maquina.desc_veiculo_maquina"), 0.20),
                new ColunaTexto("Qtde Toras", new Binding("qtde_tora_carga"), 0.10,AlinhamentoColuna.direita),
                new ColunaTexto("m³ Arit", new Binding("metr_cubico_aritmetico_carga") { StringFormat = "{0:n4}" }, 0.12,AlinhamentoColuna.direita),
                new ColunaTexto("m³ Geom", new Binding("metr_cubico_geometrico_carga"), 0.12,AlinhamentoColuna.direita),
                new ColunaTexto("Status", new Binding("stat_transporte_tora"){Converter = new ConversorStatusTransporteTora()}, 0.09),
                new ColunaTexto("Pátio / Estoque", new Binding("dalvatec_patio_estoque_tora.nome_patio_estoque_tora"), 0.20)
            };

            //Inicia o componente de lista, informando a Coleção e as colunas da tabela
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunasPesquisa);
            ListaBaseTela.TipoJanelaRelatorio = typeof(Dalvatec.Movimento.TransporteToras.Relatorios.RelatorioWindow);

            // Pesquisa Tela
            ListaBaseTela.TipoTelaDetalhe = typeof(DetalheTransporteToras);
            ListaBaseTela.JanelaPesquisaComposta = new SelecaoFiltroTransporteToras();
            // Order matters: the filter is stored before the labels and the list are refreshed,
            // because Colecao reads Filtro when the list is rebuilt.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso +=(e, o) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivos();
                ListaBaseTela.AtualizaLista(false);
                atualizaTotaisFiltro();
            };

            //Responsável por configurar Pesquisa default e o combobox de pesquisas padrões
            ListaBaseTela.AdicionaParametroPesquisa("Lançto Nº", "codi_transporte_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Tora Nº", "dalvatec_cadastro_tora.nume_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_transporte_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Mato", "dalvatec_cadastro_tora.dalvatec_mato_entrada.nome_mato_entrada");
            ListaBaseTela.AdicionaParametroPesquisa("Caminhão", "dalvatec_cadastro_tora.dalvatec_lote_entrada.nome_lote_entrada");
            ListaBaseTela.AdicionaParametroPesquisa("Pátio/Estoque", "dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira");
            ListaBaseTela.AdicionaParametroPesquisa("Status", "dalvatec_cadastro_tora.stat_transporte_tora");

            //Cria labels com os filtros ativos da tela
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Mato/Extração:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Caminhão:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Status:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            //Responsável por ativar os botões específicos, e linkar aos eventos correspondentes
            ListaBaseTela.AdicionaNovoBotaoOperacao("Espelho da Carga", "Ctrl E", EspelhoCargaToras_OnClick, ListaBase.AlinhamentoBotao.DIREITA);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            this.AddChild(ListaBaseTela);
            exibeFiltrosAtivos();
            atualizaTotaisFiltro();
        }
        /// <summary>
        /// The transport list shows no totals footer; kept, as in ListaExtracaoToras and
        /// ListaOutrasSaidasToras, for the callers that refresh it after a change.
        /// </summary>
        public void atualizaTotaisFiltro()
        {
        }

        /// <summary>
        /// Método responsável por exibir os filtros nos labels de filtros da lista
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            string nomeVeiculo = "";

            // Zero stands for no vehicle filter. Any other code must exist in the table, because
            // First throws when no row matches.
            if (SelecaoFiltroTransporteToras.VeiculoMaquinaAtual == 0)
                nomeVeiculo = "TODOS";
            else
                nomeVeiculo = Contexto.geral_veiculo_maquina.First(p => p.codi_veiculo_maquina == SelecaoFiltroTransporteToras.VeiculoMaquinaAtual).desc_veiculo_maquina;

            string nomeMatoExtracao = "";
            if (SelecaoFiltroTransporteToras.MatoExtracaoAtual == 0)
                nomeMatoExtracao = "TODAS";
            else
                nomeMatoExtracao = Contexto.dalvatec_mato_extracao.First(p => p.codi_mato_extracao == SelecaoFiltroTransporteToras.MatoExtracaoAtual).nome_mato_extracao;

            string nomeStatus = "TODOS";
            // Only "P" and "N" get their own names; any other value, including "T", is shown as
            // all statuses and greyed out.
            if (SelecaoFiltroTransporteToras.StatusTransporteToraAtual == "P")
                nomeStatus = "NO PÁTIO";
            else if (SelecaoFiltroTransporteToras.StatusTransporteToraAtual == "N")
                nomeStatus = "TRÂNSITO";

            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroTransporteToras.DataInicialAtual.ToShortDateString();
            // A single-day period shows one date; otherwise it shows "start a end".
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroTransporteToras.DataInicialAtual == SelecaoFiltroTransporteToras.DataFinalAtual ? "" : " a " + SelecaoFiltroTransporteToras.DataFinalAtual.ToShortDateString());

            ListaBaseTela.ObterTituloFiltro(3).Content = nomeMatoExtracao;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroTransporteToras.MatoExtracaoAtual == 0 ? Brushes.DarkGray : Brushes.Green;
            ListaBaseTela.ObterTituloFiltro(5).Content = nomeVeiculo;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = SelecaoFiltroTransporteToras.VeiculoMaquinaAtual == 0 ? Brushes.DarkGray : Brushes.Green;
            ListaBaseTela.ObterTituloFiltro(7).Content = nomeStatus;
            ListaBaseTela.ObterTituloFiltro(7).Foreground = SelecaoFiltroTransporteToras.StatusTransporteToraAtual == "T" ? Brushes.DarkGray : Brushes.Green;
        }
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            dalvatec_transporte_tora carga = (dalvatec_transporte_tora)ListaBaseTela.ItemSelecionado;
            EntityCollection<dalvatec_transporte_tora_item> listaItens = carga.dalvatec_transporte_tora_item;
            // Only loads still in transit ("N") may be deleted; loads already in the yard are
            // refused before the user is asked to confirm.
            if (carga.stat_transporte_tora != "N")
            {
                MensagemAlerta.Exibe("A Carga de Toras só pode ser excluída se ainda estiver em 'Trânsito'.", CorFundo.vermelho);
                return;
            }
            //Confirma se pode excluir
            if (MessageBox.Show("Confirma a exclusão da Carga de Toras Nº " + carga.codi_transporte_tora.ToString() + " ?", "Confirmação", System.Windows.MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            //Retorna toras do patio para "em mato" e desmarca a carga nas toras
            // The load, its items and logs are read back from the database if saving fails.
            var alterados = new List<object> { carga };
            alterados.AddRange(listaItens);
            foreach (dalvatec_transporte_tora_item itemCarga in listaItens)
            {
                alterados.Add(itemCarga.dalvatec_cadastro_tora);
                itemCarga.dalvatec_cadastro_tora.stat_tora = "M";
                itemCarga.dalvatec_cadastro_tora.codi_transporte_tora = null;                
            }
            //Exclui a Carga e os itens
            (ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_transporte_tora.DeleteObject((dalvatec_transporte_tora)ListaBaseTela.ItemSelecionado);
            try
            {
                //salva alterações
                ListaBaseTela.Contexto.SaveChanges();
                atualizaTotaisFiltro();
                MensagemAlerta.Exibe("Ok. Carga de Toras excluída com sucesso", CorFundo.verde);
            }
            catch (Exception err)
            {
                ListaBaseTela.Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, alterados);
                ExcecaoValrazo.mostrarMensagem("Falha ao Excluir Carga de Toras.", null, err);
            }

        }
        private void EspelhoCargaToras_OnClick(object sender, RoutedEventArgs e)
        {
            dalvatec_transporte_tora carga = (dalvatec_transporte_tora)ListaBaseTela.GridPesquisa.SelectedItem;
            // Printing needs a selected row; without one the user is warned and nothing is built.
            if (carga == null)
            {
                MensagemAlerta.Exibe("É necessário selecionar uma entrada antes para Imprimir.", CorFundo.laranja);
                return;
            }
            string nomeVeiculo = "";
            if (carga.geral_veiculo_maquina != null) nomeVeiculo = carga.geral_veiculo_maquina.desc_veiculo_maquina ?? "";
            //Busca os itens da carga, e os formata em uma coleção apara o relatório
            var itensDaCarga = new List<ItemToraDaCarga>();
            var listaItemCarga = carga.dalvatec_transporte_tora_item.ToList();
            foreach(dalvatec_transporte_tora_item itemCarga in listaItemCarga)
            {
                ItemToraDaCarga tora = new ItemToraDaCarga();
                tora.codigoLancamento = carga.codi_transporte_tora;
                tora.nomeMatoExtracao = carga.dalvatec_mato_extracao == null ? "" : carga.dalvatec_mato_extracao.nome_mato_extracao;
                // nume_tora is read with .Value, so a log without a number throws here, while
                // missing dimensions become zero.
                tora.numeroTora = itemCarga.dalvatec_cadastro_tora.nume_tora.Value;
                tora.nomeEspecie = itemCarga.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira;
                tora.comprimentoTora = (itemCarga.dalvatec_cadastro_tora.comp_tora_metro == null) ? 0 : itemCarga.dalvatec_cadastro_tora.comp_tora_metro.GetValueOrDefault();
                tora.alturaTora = (itemCarga.dalvatec_cadastro_tora.altu_tora_metro == null) ? 0 : itemCarga.dalvatec_cadastro_tora.altu_tora_metro.GetValueOrDefault();
                tora.larguraTora = (itemCarga.dalvatec_cadastro_tora.larg_tora_metro == null) ? 0 : itemCarga.dalvatec_cadastro_tora.larg_tora_metro.GetValueOrDefault();
                tora.mCubicoAritmetico = itemCarga.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                tora.mCubicoGeometrico = itemCarga.dalvatec_cadastro_tora.metr_cubico_geometrico;
                itensDaCarga.Add(tora);
            }
            var rel = new RelatorioBase("Espelho de Carga de Toras", "", new Dalvatec.Movimento.TransporteToras.Relatorios.EspelhoCargaDeToras(), false);
            rel.FonteDeDadosLocal = true;
            rel.ClasseRelatorio.SetDataSource(itensDaCarga);
            rel.Parametros.Clear();
            // The load date is read without a null check, so a load missing it fails when its
            // sheet is printed; a load with no forest prints an empty origin.
            rel.DefineParametro("dataCarga", carga.data_transporte_tora.Value.ToShortDateString());
            rel.DefineParametro("origemCarga", carga.dalvatec_mato_extracao == null ? "" : carga.dalvatec_mato_extracao.nome_mato_extracao);
            rel.DefineParametro("patioEntrada", ((carga.dalvatec_patio_estoque_tora == null) ? "" : carga.dalvatec_patio_estoque_tora.nome_patio_estoque_tora));
            rel.DefineParametro("motoristaCarga", carga.nome_motorista);
            rel.DefineParametro("caminhaoCarga", nomeVeiculo);

            new Titanium.Controles.Report(rel);
        }
        // Metodo que utilizará o parâmetro de pesquisa selecionado e fará a pesquisa nos dados da carga
        public bool AplicaPesquisa(object o)
        {
            // An empty or blank search matches every load.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;
            // Remove os acentos dos textos
            string textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, null);
            var carga = (o as dalvatec_transporte_tora);
            string itensPesquisa = (carga.dalvatec_mato_extracao == null) ? "" : carga.dalvatec_mato_extracao.nome_mato_extracao;
            itensPesquisa += "_"+ carga.data_transporte_tora.ToString();
            itensPesquisa += "_" + ((carga.geral_veiculo_maquina == null) ? "" : carga.geral_veiculo_maquina.desc_veiculo_maquina);
            itensPesquisa += "_" + ( (!carga.codi_patio_estoque_tora.HasValue) ? "" : carga.dalvatec_patio_estoque_tora.nome_patio_estoque_tora );
            // Searchable text joins forest, date, vehicle, yard and status with "_" so that one
            // search can hit any of them.
            itensPesquisa += "_" + (new ConversorStatusTransporteTora().Convert(((dalvatec_transporte_tora)o).stat_transporte_tora, null, null, null).ToString()).ToUpper();

            List<dalvatec_transporte_tora_item> listaItens;

            // The cases follow the order in which AdicionaParametroPesquisa added the search
            // options. Only entry number (0) and log number (1) add extra text; the other options
            // search the common text alone.
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    // The entry number is appended with no separator, so it runs on from the
                    // status text that comes before it.
                    itensPesquisa += carga.codi_transporte_tora.ToString();
                    break;
                case 1:
                    listaItens = carga.dalvatec_transporte_tora_item.ToList();
                    foreach(dalvatec_transporte_tora_item item in listaItens)
                    {
                        // Only log numbers that contain the search text are appended, so a load
                        // matches when any of its logs does.
                        if (item.dalvatec_cadastro_tora.nume_tora.ToString().Contains(textoPesquisa))
                            itensPesquisa += "_" + item.dalvatec_cadastro_tora.nume_tora.ToString();
                    }
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
                case 5:
                    break;
                case 6:
                    break;
            }

            // Accents are stripped from both sides, so the search ignores accents; the comparison
            // still depends on letter case.
            return TrataString.RemoveAcentos(itensPesquisa, null).Contains(textoPesquisa);

        }
    }
}
