/*
 * Lists log entries into the yard or stock within a date window, and lets the user filter them,
 * search them, print a mirror report for one entry and delete an entry while undoing its effects
 * on logs and cargo. Colecao works out the default period when no filter is set and is handed to
 * ListaBase, which owns the grid. When the composite search window succeeds, it sets Filtro,
 * rewrites the header labels and reloads the list. The static SelecaoFiltroEntradaToras fields are
 * state shared by Colecao and exibeFiltrosAtivos. Deleting collects every touched object so that a
 * failed save can read them back.
 */
using Dalvatec.Movimento.EntradaToras.Relatorios;
using Dalvatec.Utilitarios;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using MessageBox = System.Windows.MessageBox;

namespace Dalvatec.Movimento.EntradaToras
{
    public sealed class ListaEntradaToras
        : UserControl,
            ILista
    {
        #region -- CONSTANTES/ CAMPOS --
        private const string Titulo = "Entradas de Toras no Pátio/Estoque";
        
        /// <summary>
        /// The same instance is passed to ListaBase in the constructor and is used for the lookups
        /// in exibeFiltrosAtivos and in the deletion handler.
        /// </summary>
        public DalvatecEntidades Contexto;
        #endregion
        #region -- PROPRIEDADES --
        public Enum PermissaoTela => Permissoes.Dalvatec_Movimento_Entradas_Toras_PatioTL;
        
        public ListaBase ListaBaseTela { get; private set; }

        
        /// <summary>
        /// With no filter, the period starts on the first day of the current month. If no entry
        /// falls on or after that day, it starts at the latest entry date instead. For example,
        /// with nothing this month and the last entry ten days before the month began, the window
        /// starts on that entry's day.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                if (Filtro == null)
                {
                    DateTime DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    if (!Contexto.dalvatec_entrada_tora.Any(p => p.data_entrada_tora >= DataInicial))
                    {
                        DateTime? UltimaEntrada = Contexto.dalvatec_entrada_tora.Max(p => p.data_entrada_tora);
                        if (UltimaEntrada != null)
                            DataInicial = (DateTime) UltimaEntrada;
                    }
                    // The end is the latest entry date, but never earlier than today. An entry
                    // dated in the future therefore stretches the window past today. With an empty
                    // table, the start stays on the month's first day and the end is today.
                    DateTime? DataDoUltimoMovimento = Contexto.dalvatec_entrada_tora.Max(p => p.data_entrada_tora);
                    DateTime DataFinal = DataDoUltimoMovimento != null ? (DateTime) DataDoUltimoMovimento : DateTime.Today;
                    SelecaoFiltroEntradaToras.DataInicialAtual = DataInicial;
                    SelecaoFiltroEntradaToras.DataFinalAtual = DataFinal < DateTime.Today ? DateTime.Today : DataFinal;
                }
                // The date window always applies, with or without a filter. Casting to
                // IEnumerable<object> makes Filtro run in memory on the rows the database returns.
                var query = Contexto.dalvatec_entrada_tora
                    .Where(p => p.data_entrada_tora >= SelecaoFiltroEntradaToras.DataInicialAtual 
                     && p.data_entrada_tora <= SelecaoFiltroEntradaToras.DataFinalAtual)
                    .OrderByDescending(p => p.data_entrada_tora)
                    .ThenByDescending(p => p.codi_entrada_tora); // Ordena da mais nova pra mais antiga.
                // Without a filter the rows are loaded into a list. With one, the returned
                // sequence is lazy and queries the database again each time it is enumerated.
                return Filtro == null ? query.ToList() : ((IEnumerable<object>) query).Where(Filtro);
            }
        }
        /// <summary>
        /// Set from the composite search window. While it is null, every read of Colecao works out
        /// the default period again and overwrites the static dates.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }
        #endregion
        
        #region -- CONSTRUTOR --
        public ListaEntradaToras()
        {
            var context = new DalvatecEntidades(Login.ConexaoStringDalvatec);
            Contexto = context;
            // Bindings go through navigation properties such as dalvatec_mato_extracao to show the
            // names of related records instead of their ids.
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Lançto", new Binding("codi_entrada_tora"), 0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("Data Entrada", new Binding("data_entrada_tora") {StringFormat = "{0:d}"}, 0.12, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Mato", new Binding("dalvatec_mato_extracao.nome_mato_extracao"), 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("NºCarga", new Binding("codi_transporte_tora"), 0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("Caminhão", new Binding("geral_veiculo_maquina.desc_veiculo_maquina"), 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Motorista", new Binding("nome_motorista"), 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Fornecedor", new Binding("geral_relacionamento.nome_razao_social"), 0.15, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Pátio / Estoque", new Binding("dalvatec_patio_estoque_tora.nome_patio_estoque_tora"), 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Qtde Toras", new Binding("qtde_tora_carga"), 0.12, AlinhamentoColuna.Direita),
                new ColunaTexto("m³ Arit", new Binding("metr_cubico_aritmetico_carga") {StringFormat = "{0:n4}"}, 0.12, AlinhamentoColuna.Direita),
                new ColunaTexto("m³ Geom", new Binding("metr_cubico_geometrico_carga"), 0.12, AlinhamentoColuna.Direita),
            };
            // The environmental volume column is shown only when the company parameter is exactly
            // "S". It is added before Origem, so Origem always stays last.
            if(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_DE_TORAS_AMBIENTAL_SN) == "S" )
                colunas.Add(new ColunaTexto("m³ Ambiental", new Binding("metr_cubico_geometrico_amb"), 0.12, AlinhamentoColuna.Direita));
            colunas.Add(new ColunaTexto("Origem", new Binding("tipo_origem_tora") { Converter = new ConversorOrigemTora() }, 0.1, AlinhamentoColuna.Esquerda));
            // Colecao is read here, so the default period is worked out and the static dates are
            // set before exibeFiltrosAtivos runs at the end of the constructor.
            var listaBaseTela = new ListaBase(Titulo, context, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheEntradaToras),
                JanelaPesquisaComposta = new SelecaoFiltroEntradaToras()
            };
            ListaBaseTela = listaBaseTela;
            // After a successful composite search, the window's filter becomes this screen's
            // Filtro, the header labels are rewritten and the list reloads.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (e, o) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivos();
                ListaBaseTela.AtualizaLista(false);
            };
            
            // AplicaPesquisa switches on the combo box index, and its cases 0, 1, 7 and 8 match
            // the first, second, eighth and ninth parameters added here: entry number, log number,
            // origin and cargo number.
            ListaBaseTela.AdicionaParametroPesquisa("Lançto Nº", "codi_entrada_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Tora Nº", "dalvatec_cadastro_tora.nume_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_entrada_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Mato", "dalvatec_cadastro_tora.dalvatec_mato_entrada.nome_mato_entrada");
            ListaBaseTela.AdicionaParametroPesquisa("Caminhão", "dalvatec_cadastro_tora.dalvatec_lote_entrada.nome_lote_entrada");
            ListaBaseTela.AdicionaParametroPesquisa("Fornecedor", "dalvatec_cadastro_tora.dalvatec_cortador_tora.nome_cortador_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Pátio/Estoque", "dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira");
            ListaBaseTela.AdicionaParametroPesquisa("Origem", "dalvatec_cadastro_tora.tipo_origem_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Carga Nº", "codi_transporte_tora");

            // Titles come in pairs of a caption and an empty value label. exibeFiltrosAtivos
            // writes into the value labels at positions 1, 3, 5, 7 and 9.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Origem:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Mato/Extração:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Fornecedor:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Caminhão:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.AdicionaNovoBotaoOperacao("Espelho da Entrada", "Ctrl E", EspelhoEntradaToras_OnClick);
            // Deletion is handled by ListaBaseExcluiSelecionado, which checks the logs, asks for
            // confirmation and saves on its own.
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(listaBaseTela);
            // Fills the header with the period set while Colecao was read above.
            exibeFiltrosAtivos();
        }

        /// <summary>
        /// Reads the static selection fields and writes each one into its value label. A zero id,
        /// or the origin code "T", shows an all-items text in dark gray; any chosen value shows in
        /// green. An origin code other than "E" or "C" also reads TODAS, but it is gray only for
        /// "T".
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            var veiculoMaquina = SelecaoFiltroEntradaToras.VeiculoMaquinaAtual == 0 
                ? "TODOS" 
                : Contexto.geral_veiculo_maquina.First(p => p.codi_veiculo_maquina == SelecaoFiltroEntradaToras.VeiculoMaquinaAtual).desc_veiculo_maquina;
            // Whatever its name says, this holds the chosen extraction site's name and goes to
            // label 5, under Mato/Extração.
            var patioEstoque = SelecaoFiltroEntradaToras.MatoExtracaoAtual == 0 
                ? "TODAS" 
                : Contexto.dalvatec_mato_extracao.First(p => p.codi_mato_extracao == SelecaoFiltroEntradaToras.MatoExtracaoAtual).nome_mato_extracao;
            var fornecedor = SelecaoFiltroEntradaToras.FornecedorAtual == 0 
                ? "TODAS" 
                : Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroEntradaToras.FornecedorAtual).nome_razao_social;
            string origemTora = "TODAS";
            if (SelecaoFiltroEntradaToras.OrigemEntradaToraAtual == "E")
                origemTora = "EXTRAÇÃO";
            else if (SelecaoFiltroEntradaToras.OrigemEntradaToraAtual == "C")
                origemTora = "COMPRA  ";
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroEntradaToras.DataInicialAtual.ToShortDateString();
            // A one-day period shows a single date; otherwise " a " and the end date are appended.
            ListaBaseTela.ObterTituloFiltro(1).Content += SelecaoFiltroEntradaToras.DataInicialAtual == SelecaoFiltroEntradaToras.DataFinalAtual ? "" : " a " + SelecaoFiltroEntradaToras.DataFinalAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(3).Content = origemTora;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroEntradaToras.OrigemEntradaToraAtual == "T"
                ? Brushes.DarkGray
                : Brushes.Green;
            ListaBaseTela.ObterTituloFiltro(5).Content = patioEstoque;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = SelecaoFiltroEntradaToras.MatoExtracaoAtual == 0
                ? Brushes.DarkGray
                : Brushes.Green;
            ListaBaseTela.ObterTituloFiltro(7).Content = fornecedor;
            ListaBaseTela.ObterTituloFiltro(7).Foreground = SelecaoFiltroEntradaToras.FornecedorAtual == 0
                ? Brushes.DarkGray
                : Brushes.Green;
            ListaBaseTela.ObterTituloFiltro(9).Content = veiculoMaquina;
            ListaBaseTela.ObterTituloFiltro(9).Foreground = SelecaoFiltroEntradaToras.VeiculoMaquinaAtual == 0
                ? Brushes.DarkGray
                : Brushes.Green;
        }
        /// <summary>
        /// Refuses to delete while any linked log has status "B". Logs with status "P" and no
        /// extraction link are deleted outright. Logs with status "P" and an extraction link go
        /// back to "N" if they have a cargo, or to "M" if not, and lose their entry and yard. Logs
        /// in any other status are only tracked so they can be refreshed.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var entradaAtual = (dalvatec_entrada_tora) ListaBaseTela.ItemSelecionado;
            EntityCollection<dalvatec_entrada_tora_item> toras = entradaAtual.dalvatec_entrada_tora_item;
            // Items with no linked log are ignored by this check and by the loop below.
            if (toras.Any(p => p.dalvatec_cadastro_tora != null && p.dalvatec_cadastro_tora.stat_tora == "B"))
            {
                MensagemAlerta.Exibe("A Entrada só pode ser excluída " +
                                     "se TODAS as TORAS estiverem 'no Pátio'.");
                return;
            }
            // Answering No returns before anything has been changed.
            if (MessageBox.Show("Confirma a exclusão da Entrada Nº " + entradaAtual.codi_entrada_tora + " ?",
                "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.No) return;
            // If saving fails, the entry, its logs, items and cargo are read back from the database.
            var alterados = new List<object> { entradaAtual };
            foreach (var item in toras)
            {
                dalvatec_cadastro_tora tora = item.dalvatec_cadastro_tora; // Não inclui entrada ainda, tora vem nula.
                if (tora == null)
                    continue;
                // Every linked log is tracked, including those about to be deleted, so a failed
                // save can restore each of them.
                alterados.Add(tora);
                if (tora.stat_tora == "P" && tora.codi_extracao_tora == null)
                {
                    Contexto.dalvatec_cadastro_tora.DeleteObject(tora);
                    continue;
                }
                if (tora.stat_tora == "P" && tora.codi_extracao_tora != null)
                {
                    // For example, a log with status "P", an extraction link and cargo 12 becomes
                    // "N"; the same log without a cargo becomes "M".
                    tora.stat_tora = tora.codi_transporte_tora != null
                        ? "N"
                        : "M";
                    tora.codi_entrada_tora = null;
                    tora.codi_patio_estoque_tora = null;
                }
            }
            // The item rows themselves are tracked too, after the logs, so their state is also
            // read back on failure.
            alterados.AddRange(toras);
            //Se existir carga associada ao diário, voltar o Status dela para "NÃO ENTRADA NO DIÁRIO"
            if (!GerenciadorObjetos.EstaNuloOuZero(entradaAtual.codi_transporte_tora))
            {
                // The cargo is looked up by its number. If it is not found, no cargo is changed
                // and none is tracked.
                var transporteTora = Contexto.dalvatec_transporte_tora.FirstOrDefault(p => p.codi_transporte_tora == entradaAtual.codi_transporte_tora);
                if (transporteTora != null)
                {
                    alterados.Add(transporteTora);
                    transporteTora.stat_transporte_tora = "N";
                    transporteTora.codi_patio_estoque_tora = null;
                }
            }
            (ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_entrada_tora.DeleteObject((dalvatec_entrada_tora) ListaBaseTela.ItemSelecionado);
            try
            {
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe("Ok. Entrada excluída com sucesso", CorFundo.Sucesso);
            }
            catch (Exception ex)
            {
                // When saving fails, the changes are read back from the database, the error is
                // shown and the method returns normally.
                Contexto.Refresh(RefreshMode.StoreWins, alterados);
                ExcecaoValrazo.mostrarMensagem("Falha ao Excluir Lançamento de Extração de Tora.", null, ex, false);
            }
        }

        /// <summary>
        /// Returns true for every row when the search box is blank. Otherwise the text, with
        /// accents removed, is matched as a substring against the extraction site, yard, supplier
        /// and date joined together, plus one field picked by the combo index. Cases 7 and 8
        /// replace the joined text, so only the origin or the cargo number is searched. Cases 2 to
        /// 6 add nothing.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            var textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, null);
            var entradaToras = o as dalvatec_entrada_tora;
            var campoGeralQBuscar =
                ( entradaToras.dalvatec_mato_extracao == null 
                 ? ""
                 : entradaToras.dalvatec_mato_extracao.nome_mato_extracao)
                +
                (entradaToras.dalvatec_patio_estoque_tora == null
                  ? ""
                  : entradaToras.dalvatec_patio_estoque_tora.nome_patio_estoque_tora)
                +
                (entradaToras.geral_relacionamento == null
                  ? ""
                  : entradaToras.geral_relacionamento.nome_razao_social)
                + (entradaToras.data_entrada_tora).ToString();
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    campoGeralQBuscar += entradaToras.codi_entrada_tora.ToString();
                    break;
                case 1:
                    var itensDaEntrada = entradaToras.dalvatec_entrada_tora_item.ToList();
                    foreach (var item in itensDaEntrada)
                    {
                        // Only log numbers that contain the text are appended, each with a "_" in
                        // front. For example, searching "12" on an entry with logs 120 and 7
                        // appends "_120".
                        if (item.dalvatec_cadastro_tora.nume_tora.ToString().Contains(textoPesquisa))
                            campoGeralQBuscar += "_" + item.dalvatec_cadastro_tora.nume_tora.ToString();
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
                case 7:
                    // Runs the origin code through the same converter as the Origem column,
                    // upper-cases it and discards everything built so far.
                    campoGeralQBuscar = new ConversorOrigemTora().Convert(entradaToras.tipo_origem_tora, null, null, null)
                        .ToString()
                        .ToUpper();
                    break;
                case 8:
                    campoGeralQBuscar = entradaToras.codi_transporte_tora.ToString();
                    break;
            }
            return TrataString.RemoveAcentos(campoGeralQBuscar, null)
                   .Contains(textoPesquisa);
        }
        
        /// <summary>
        /// Prints the mirror report for the entry selected in the grid, with one ItemToraDaCarga
        /// row per entry item and header parameters for date, origin, yard, driver and truck. The
        /// origin prints EXTRAÇÃO only for code "E"; any other code prints COMPRA.
        /// </summary>
        private void EspelhoEntradaToras_OnClick(object sender, RoutedEventArgs e)
        {
            dalvatec_entrada_tora entrada = (dalvatec_entrada_tora) ListaBaseTela.GridPesquisa.SelectedItem;
            if (entrada == null)
            {
                MensagemAlerta.Exibe("É necessário selecionar uma entrada antes para Imprimir.", CorFundo.Erro);
                return;
            }
            RelatorioBase relatoriosBase = new RelatorioBase("Espelho de Entrada de Toras", "", new EspelhoEntradaToras(),
                false)
            {
                FonteDeDadosLocal = true
            };
            var listaEspelho = new List<ItemToraDaCarga>();
            var listaToras = entrada.dalvatec_entrada_tora_item.ToList();
            foreach (var itemEntrada in listaToras)
            {
                var itemToraDaCarga = new ItemToraDaCarga();
                itemToraDaCarga.codigoLancamento = entrada.codi_entrada_tora;
                itemToraDaCarga.nomeMatoExtracao = entrada.dalvatec_mato_extracao.nome_mato_extracao;
                itemToraDaCarga.numeroTora = itemEntrada.dalvatec_cadastro_tora.nume_tora.Value;
                itemToraDaCarga.nomeEspecie = itemEntrada.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira;
                // A missing length, height or width prints as zero.
                itemToraDaCarga.comprimentoTora = itemEntrada.dalvatec_cadastro_tora.comp_tora_metro.GetValueOrDefault();
                itemToraDaCarga.alturaTora = itemEntrada.dalvatec_cadastro_tora.altu_tora_metro.GetValueOrDefault();
                itemToraDaCarga.larguraTora = itemEntrada.dalvatec_cadastro_tora.larg_tora_metro.GetValueOrDefault();
                itemToraDaCarga.mCubicoAritmetico = itemEntrada.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                itemToraDaCarga.mCubicoGeometrico = itemEntrada.dalvatec_cadastro_tora.metr_cubico_geometrico;
                listaEspelho.Add(itemToraDaCarga);
            }
            relatoriosBase.ClasseRelatorio.SetDataSource(listaEspelho);
            // Parameters are cleared before the five below are defined, so none left over from
            // building the report remain.
            relatoriosBase.Parametros.Clear();
            
            relatoriosBase.DefineParametro("dataEntrada", entrada.data_entrada_tora.Value.ToShortDateString());
            relatoriosBase.DefineParametro("origemEntrada", entrada.tipo_origem_tora.Equals("E") ? "EXTRAÇÃO" : "COMPRA" );
            relatoriosBase.DefineParametro("patioEntrada", entrada.dalvatec_patio_estoque_tora.nome_patio_estoque_tora );
            relatoriosBase.DefineParametro("motoristaEntrada", entrada.nome_motorista );
            relatoriosBase.DefineParametro("caminhaoEntrada", entrada.geral_veiculo_maquina.desc_veiculo_maquina );

            // The Report object is created only for its constructor's effect; no reference to it
            // is kept.
            new Report(relatoriosBase, true, false, "", false, "", 1);
        }
        #endregion

    }
}
