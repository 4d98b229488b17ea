/*
 * Lists log cutting/extraction records for a date range in a ListaBase grid, and offers filtering,
 * single and bulk deletion, and a CSV spreadsheet import. The constructor reads the geometric
 * cubing constant, opens the data context, builds columns and search parameters, and wires the
 * composite filter window and, when a parameter allows it, the import and bulk-delete buttons.
 * Colecao runs the query each time it is read: with no Filtro it first picks a default date range
 * from the data, and with a filter it applies Filtro over that range. Both delete paths remove the
 * extraction together with its linked cadastro, but only when the cadastro is missing or has
 * status "M", and they reload the affected objects from the database when saving fails. The import
 * reads a semicolon-separated file on a BackgroundWorker, turns each line into a ToraPlanilhaItem
 * carrying validation notes, and hands the list to SelecaoLeituraPlanilha.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Forms;
using Dalvatec.Movimento.ExtracaoToras.Relatorios;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Keys = System.Windows.Forms.Keys;
using Binding = System.Windows.Data.Binding;
using MouseKeyboardLibrary;

namespace Dalvatec.Movimento.ExtracaoToras
{
    /// <summary>
    /// Lista de Corte / Extração de Toras.
    /// </summary>
    public class ListaExtracaoToras : System.Windows.Controls.UserControl, ILista
    {
        /// <summary>
        /// Caption passed to ListaBase as the screen title.
        /// </summary>
        private const string Titulo = "Corte / Extração de Toras";
        /// <summary>
        /// Static, so every instance shares one value, and each new instance resets it in its
        /// constructor. The import compares each line's factor against it and uses it to compute
        /// the geometric volume.
        /// </summary>
        public static decimal ConstanteParaCubicagemGeometrica;

        /// <summary>
        /// Contexto de acesso aos dados.
        /// </summary>
        public DalvatecEntidades Contexto;

        /// <summary>
        /// Retorna a permissão específica desta tela, para o usuário que criou a sessão.
        /// </summary>
        public Enum PermissaoTela
        {
            // Permission checked for this screen.
            get { return Permissoes.Dalvatec_Movimento_ExtracaoTorasTL; }
        }

        /// <summary>
        /// Referência para a lista base interna.
        /// </summary>
        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Coleção do conteúdo da lista de extração de toras.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            // Runs a fresh query on every read. The constructor reads it once to hand the rows to
            // ListaBase, and the bulk delete reads it again to decide which rows to remove.
            get
            {

                #region Seleção por Padrão

                // Default range when no filter has been chosen. The start is the first day of the
                // current month. If no cut dates fall on or after that day, the start moves to the
                // latest cut date. The end is the latest cut date, but never earlier than today.
                // Example: if the latest cut is two months back, the range runs from that date to
                // today.
                if (Filtro == null)
                {
                    var dataInicial = new DateTime(DateTime.Today.Year, (DateTime.Today.Month), 1);
                    var dataFinal = DateTime.Today;

                    if (!Contexto.dalvatec_extracao_tora.Any(p => p.data_corte_tora >= dataInicial ))
                    {
                        // Max over the nullable date returns null when the table is empty. In that
                        // case the start stays on the first of the month.
                        if (Contexto.dalvatec_extracao_tora.Max(p => p.data_corte_tora) != null)
                            dataInicial = (DateTime) Contexto.dalvatec_extracao_tora.Max(p => p.data_corte_tora);
                    }

                    dataFinal = Contexto.dalvatec_extracao_tora.Max(p => p.data_corte_tora) ?? DateTime.Today;

                    // These static properties on SelecaoFiltroExtracaoToras hold the shared range.
                    // The query below and exibeFiltrosAtivos both read them.
                    SelecaoFiltroExtracaoToras.DataInicialAtual = dataInicial;
                    SelecaoFiltroExtracaoToras.DataFinalAtual = dataFinal<DateTime.Today? DateTime.Today:dataFinal;

                }

                #endregion

                // Newest cut date first, with ties broken by the higher extraction code.
                var extracao = from p in Contexto.dalvatec_extracao_tora
                                  where p.data_corte_tora >= SelecaoFiltroExtracaoToras.DataInicialAtual
                                       && p.data_corte_tora <= SelecaoFiltroExtracaoToras.DataFinalAtual
                                  orderby p.data_corte_tora descending, p.codi_extracao_tora descending
                                  select p;

                // Without a filter the rows are loaded into a list. With a filter, Filtro is a
                // Func<object, bool>, so it runs in memory over the date-ranged query, and the
                // result is deferred and re-runs the query each time it is enumerated.
                return Filtro == null ? extracao.ToList() : extracao.Where(Filtro);
            }
        }

        /// <summary>
        /// Função que aplica o filtro para a coleção de extração de toras.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public ListaExtracaoToras()
        {
            // Reset first so a missing or unparsable parameter leaves 0. Dots are replaced by
            // commas before parsing, which expects the current culture to use a comma as the
            // decimal separator.
            ConstanteParaCubicagemGeometrica = 0;
            Decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CONSTANTE_PARA_CUBICAGEM_GEOMETRICA_SEM_USAR_O_PI).Replace(".", ","), out ConstanteParaCubicagemGeometrica);

            // One context per screen instance. Deletes and lookups in this class go through it.
            Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            // Except for the cut date, every column reads through the linked
            // dalvatec_cadastro_tora record. The Status column shows stat_tora through
            // ConversorStatusTora.
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("   Nº Tora", new Binding("dalvatec_cadastro_tora.nume_tora"), 0.15, AlinhamentoColuna.Direita),
                new ColunaTexto("Data Corte", new Binding("data_corte_tora") {StringFormat = "{0:d}"}, 0.20, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Mato", new Binding("dalvatec_cadastro_tora.dalvatec_mato_extracao.nome_mato_extracao"), 0.20),
                new ColunaTexto("Lote", new Binding("dalvatec_cadastro_tora.dalvatec_lote_extracao.nome_lote_extracao"), 0.20),
                new ColunaTexto("Cortador", new Binding("dalvatec_cadastro_tora.dalvatec_cortador_tora.nome_cortador_tora"), 0.20),
                new ColunaTexto(" Nº Árvore", new Binding("dalvatec_cadastro_tora.nume_arvore"), 0.15, AlinhamentoColuna.Centro),
                new ColunaTexto("Espécie", new Binding("dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira"), 0.30),
                new ColunaTexto("Altura", new Binding("dalvatec_cadastro_tora.altu_tora_metro") {StringFormat = "{0:n}"}, 0.10, AlinhamentoColuna.Direita),
                new ColunaTexto("Largura", new Binding("dalvatec_cadastro_tora.larg_tora_metro") {StringFormat = "{0:n}"}, 0.10, AlinhamentoColuna.Direita),
                new ColunaTexto("Comprimento", new Binding("dalvatec_cadastro_tora.comp_tora_metro") {StringFormat = "{0:n}"}, 0.10, AlinhamentoColuna.Direita),
                new ColunaTexto("m³ Arit", new Binding("dalvatec_cadastro_tora.metr_cubico_aritmetico") {StringFormat = "{0:n4}"}, 0.15, AlinhamentoColuna.Direita),
                new ColunaTexto("m³ Geom", new Binding("dalvatec_cadastro_tora.metr_cubico_geometrico") {StringFormat = "{0:n4}"}, 0.15, AlinhamentoColuna.Direita),
                new ColunaTexto("Status", new Binding("dalvatec_cadastro_tora.stat_tora") {Converter = new Utilitarios.ConversorStatusTora()}, 0.20)
            };

            // Reading Colecao here runs the default-range logic, because Filtro is still null, and
            // it sets the static dates before exibeFiltrosAtivos uses them.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheExtracaoToras),
                JanelaPesquisaComposta = new SelecaoFiltroExtracaoToras()
            };

            // After a successful composite search, the window's filter replaces Filtro. The filter
            // captions are then refreshed, and the list is reloaded so that Colecao is read again
            // with the new filter.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso +=
                (o, e) =>
                {
                    Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                    exibeFiltrosAtivos();
                    ListaBaseTela.AtualizaLista(false);
                    atualizaTotaisFiltro();
                };

            // The import and bulk-delete buttons appear only when this client parameter is exactly
            // "S".
            if (GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Parametros.C_UTILIZA_PLANILHA_DE_EXTRACAO_EXCEL_PARA_IMPORTAR_TORAS_SN) == "S")
            {
                ListaBaseTela.AdicionaNovoBotaoCabecalho("Importar Planilha do Excel", "Ctrl I",
                                                     ImportarPlanilhaButton_OnClick);

                ListaBaseTela.AdicionaNovoBotaoCabecalho("Excluir TODAS as toras selecionadas", "Ctrl Del",
                                          ExcluirTorasSelecionadas);

            }

          
            // AplicaPesquisa switches on the combo's SelectedIndex, which follows the order these
            // are added: 0 Nº Tora through 6 Status.
            ListaBaseTela.AdicionaParametroPesquisa("Nº Tora", "dalvatec_cadastro_tora.nume_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_corte_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Mato", "dalvatec_cadastro_tora.dalvatec_mato_extracao.nome_mato_extracao");
            ListaBaseTela.AdicionaParametroPesquisa("Lote", "dalvatec_lote_extracao.nome_lote_extracao");
            ListaBaseTela.AdicionaParametroPesquisa("Cortador", "dalvatec_cortador_tora.nome_cortador_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Espécie", "dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira");
            ListaBaseTela.AdicionaParametroPesquisa("Status", "dalvatec_cadastro_tora.stat_tora");


            // Captions are added in pairs: a fixed label, then an empty value label.
            // exibeFiltrosAtivos fills the value labels at indexes 1, 3, …, 13, so adding or
            // reordering a pair shifts those indexes.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.DarkMagenta);

            ListaBaseTela.AdicionaNovoTituloFiltro("Mato/Extração:");
            ListaBaseTela.AdicionaNovoTituloFiltro("",null,System.Windows.Media.Brushes.Green);

            ListaBaseTela.AdicionaNovoTituloFiltro("Lote:");
            ListaBaseTela.AdicionaNovoTituloFiltro("",  null, System.Windows.Media.Brushes.Green);

            ListaBaseTela.AdicionaNovoTituloFiltro("Cortador");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.Green);

            ListaBaseTela.AdicionaNovoTituloFiltro("Espécie:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.Green);

            ListaBaseTela.AdicionaNovoTituloFiltro("Status:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.Green);

            ListaBaseTela.AdicionaNovoTituloFiltro("Numeração:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.Green);

            // Single-row delete, raised by ListaBase.
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            // The captions must exist before exibeFiltrosAtivos can write to them.
            AddChild(ListaBaseTela);
            exibeFiltrosAtivos();
        }

        /// <summary>
        /// Deletes every row currently returned by Colecao, that is, everything matching the active
        /// range and filter, not only the highlighted grid row.
        /// </summary>
        private void ExcluirTorasSelecionadas(object sender, RoutedEventArgs e)
        {
            var torasSelecionadas = Colecao.Cast<dalvatec_extracao_tora>();

            // The count includes rows the loop below will skip because of their status. Both
            // confirmations and the success message use this count.
            var contador = torasSelecionadas.Count();

            // Two confirmations are required: a Yes/No box first, then a warning that names the
            // logged-in user.
            if (System.Windows.MessageBox.Show("Confirma a exclusão das " + contador + " Tora selecionadas ?", "Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes) return;

            if (
                MensagemAlerta.Pergunta(
                    Login.UsuarioRegistrado.nome_usuario +
                    ", esse procedimento é IRREVERSÍVEL. Você tem certeza que quer EXCLUIR as " + contador. ToString () + " toras selecionadas ?"
                    ) != BotaoSelecao.Sim)
            {

                // When the second question is declined, a simulated F10 key press is sent before
                // returning.
                KeyboardSimulator.KeyPress(Keys.F10);

                return;
            }

            // If saving fails, the extractions and logs are read back from the database.
            var alterados = new List<object>();
            // A row is skipped when its cadastro exists and its status is not "M". When the
            // cadastro is null, only the extraction is deleted.
            foreach (var extracao in torasSelecionadas)
            {
                var cadastroToras = extracao.dalvatec_cadastro_tora;

                if (cadastroToras!=null && cadastroToras.stat_tora != "M") continue;

                // Every object marked for deletion is recorded so the catch block can reload
                // exactly those objects.
                alterados.Add(extracao);
                if (cadastroToras != null) alterados.Add(cadastroToras);
                Contexto.dalvatec_extracao_tora.DeleteObject(extracao);
                if (cadastroToras != null) Contexto.dalvatec_cadastro_tora.DeleteObject(cadastroToras);
            }

            try
            {
                // The deletes were queued on Contexto, which was handed to ListaBase at
                // construction, and are saved here through ListaBaseTela.Contexto.
                ListaBaseTela.Contexto.SaveChanges();

                atualizaTotaisFiltro();

                MensagemAlerta.Exibe("Ok. " + contador + " Toras excluídas com sucesso", CorFundo.Verde);
                // After a successful save, a simulated F5 key press follows the message.
                KeyboardSimulator.KeyPress(Keys.F5);
            }
            catch (Exception ex)
            {
                Contexto.Refresh(RefreshMode.StoreWins, alterados);
                ExcecaoValrazo.mostrarMensagem("Falha ao Excluir Lançamento de Extração de Tora.", null, ex, false);
            }
        }

        private void exibeFiltrosAtivos()
        {

            // Mato
            var nomeMato = "";
            if (SelecaoFiltroExtracaoToras.MatoExtracaoAtual == 0)
                nomeMato = "TODOS";
            else
                nomeMato = Contexto.dalvatec_mato_extracao.First(
                    p => p.codi_mato_extracao == SelecaoFiltroExtracaoToras.MatoExtracaoAtual).nome_mato_extracao;


            // Lote
            var nomeLote = "";
            if (SelecaoFiltroExtracaoToras.LoteExtracaoAtual == 0)
                nomeLote = "TODOS";
            else
                nomeLote = Contexto.dalvatec_lote_extracao.First(
                    p => p.codi_lote_extracao == SelecaoFiltroExtracaoToras.LoteExtracaoAtual).nome_lote_extracao;

            // Cortador
            var nomeCortador = "";
            if (SelecaoFiltroExtracaoToras.CortadorAtual == 0)
                nomeCortador = "TODOS";
            else
                nomeCortador = Contexto.dalvatec_cortador_tora.First(
                    p => p.codi_cortador_tora == SelecaoFiltroExtracaoToras.CortadorAtual).nome_cortador_tora;

            // Espécie
            var nomeEspecie = "";
            if (SelecaoFiltroExtracaoToras.EspecieAtual == 0)
                nomeEspecie = "TODOS";
            else
                nomeEspecie = Contexto.dalvatec_especie_madeira.First(
                    p => p.codi_especie_madeira == SelecaoFiltroExtracaoToras.EspecieAtual).nome_especie_madeira;


            // Status
            var statusTora = "TODOS";
            // "T" means all statuses. Any other code is turned into display text by
            // ConversorStatusTora.
            if (SelecaoFiltroExtracaoToras.StatusToraAtual != "T")
                statusTora = (string)new Dalvatec.Utilitarios.ConversorStatusTora().Convert(SelecaoFiltroExtracaoToras.StatusToraAtual, null, null, null);

            // Numeração
            var numeracaoToras = "TODAS";
            // The range is shown only when a final number is set. Example: 100 and 250 give "100 a
            // 250".
            if (SelecaoFiltroExtracaoToras.NumeroFinalAtual > 0)
                numeracaoToras = SelecaoFiltroExtracaoToras.NumeroInicialAtual + " a " +
                                  SelecaoFiltroExtracaoToras.NumeroFinalAtual;

            // Período

            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroExtracaoToras.DataInicialAtual.ToShortDateString();
            // Shows one date when the start equals the end. Otherwise it shows "start a end".
            var periodo =  ListaBaseTela.ObterTituloFiltro(1);
            periodo.Content = periodo.Content?.ToString() + (SelecaoFiltroExtracaoToras.DataInicialAtual == SelecaoFiltroExtracaoToras.DataFinalAtual
                    ? ""
                    : " a " + SelecaoFiltroExtracaoToras.DataFinalAtual.ToShortDateString());

            // Mato
            ListaBaseTela.ObterTituloFiltro(3).Content = nomeMato;
            // Each value label is grey when that filter is unrestricted and green when it is
            // restricting. This replaces the colours given when the labels were created.
            ListaBaseTela.ObterTituloFiltro(3).Foreground = (SelecaoFiltroExtracaoToras.MatoExtracaoAtual == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);

            // Lote
            ListaBaseTela.ObterTituloFiltro(5).Content = nomeLote;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = (SelecaoFiltroExtracaoToras.LoteExtracaoAtual == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);

            // Cortador
            ListaBaseTela.ObterTituloFiltro(7).Content = nomeCortador;
            ListaBaseTela.ObterTituloFiltro(7).Foreground = (SelecaoFiltroExtracaoToras.CortadorAtual == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);

            // Espécie
            ListaBaseTela.ObterTituloFiltro(9).Content = nomeEspecie;
            ListaBaseTela.ObterTituloFiltro(9).Foreground = (SelecaoFiltroExtracaoToras.EspecieAtual == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);

            // Status
            ListaBaseTela.ObterTituloFiltro(11).Content = statusTora;
            ListaBaseTela.ObterTituloFiltro(11).Foreground = (SelecaoFiltroExtracaoToras.StatusToraAtual == "T" ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);

            // Numeração
            ListaBaseTela.ObterTituloFiltro(13).Content = numeracaoToras;
            ListaBaseTela.ObterTituloFiltro(13).Foreground = (SelecaoFiltroExtracaoToras.NumeroFinalAtual == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);

        }

        /// <summary>
        /// Has no body. It is called after saves and after filter changes.
        /// </summary>
        public void atualizaTotaisFiltro()
        {
        }

        /// <summary>
        /// Método para exclusão de um idem da coleção, é invocado após confirmação na caixa de diálogo de confirmação.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A log whose cadastro is null can still be deleted here. In that case only the
            // extraction is deleted.
            var toraSelecionada = (dalvatec_extracao_tora)ListaBaseTela.ItemSelecionado;
            // The cadastro reference is kept so it can be deleted and, on failure, refreshed
            // alongside the extraction.
            var cadastroToras = toraSelecionada.dalvatec_cadastro_tora;

            // Only logs with status "M", or with no cadastro, may be deleted. The error message
            // names that status "no Mato".
            if (cadastroToras != null && cadastroToras.stat_tora != "M")
            {
                MensagemAlerta.Exibe("A tora só pode ser excluída se estiver com STATUS='no Mato'", CorFundo.Vermelho);
                return;
            }
            // Como refiro o objeto da caixa "detalhe" vou ter que criar esse evento no código mesmo.

            if (System.Windows.MessageBox.Show("Confirma a exclusão da Tora selecionada?", "Confirmação", MessageBoxButton.YesNo) !=
                MessageBoxResult.Yes) return;

            ((DalvatecEntidades) ListaBaseTela.Contexto).dalvatec_extracao_tora.DeleteObject(
                (dalvatec_extracao_tora) ListaBaseTela.ItemSelecionado);

            // The extraction and its cadastro are saved in one SaveChanges call, so a failure
            // leaves both to be reloaded.
            if (cadastroToras != null) Contexto.dalvatec_cadastro_tora.DeleteObject(cadastroToras);
            try
            {
                ListaBaseTela.Contexto.SaveChanges();

                atualizaTotaisFiltro();
                MensagemAlerta.Exibe("Ok. Tora excluída com sucesso", CorFundo.Verde);
            }
            catch (Exception ex)
            {
                // The extraction and its log are read back from the database.
                Contexto.Refresh(RefreshMode.StoreWins, toraSelecionada);
                // The cadastro is refreshed only when one was deleted.
                if (cadastroToras != null) Contexto.Refresh(RefreshMode.StoreWins, cadastroToras);
                ExcecaoValrazo.mostrarMensagem("Falha ao Excluir Lançamento de Extração de Tora.", null, ex, false);
            }
        }

        /// <summary>
        /// Método de filtro.
        /// </summary>
        public Boolean AplicaPesquisa(object o)
        {
            // An empty or whitespace search matches every row.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            // Accents are removed from both sides, but case is not folded. String.Contains is
            // ordinal, so "pau" does not match "PAU".
            var termo = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            var extracao = o as dalvatec_extracao_tora;

            var valor = "";

            // Builds one searchable string of the form "number_mato_lote_cortador_especie_date".
            // Any link that is missing is left out. The search term is matched against this whole
            // string whichever parameter is selected.
            if (extracao.dalvatec_cadastro_tora != null)
            {
                valor += extracao.dalvatec_cadastro_tora.nume_tora.ToString();
                if (extracao.dalvatec_cadastro_tora.dalvatec_mato_extracao != null)
                    valor += "_" + extracao.dalvatec_cadastro_tora.dalvatec_mato_extracao.nome_mato_extracao;
                if (extracao.dalvatec_cadastro_tora.dalvatec_lote_extracao != null)
                    valor += "_" + extracao.dalvatec_cadastro_tora.dalvatec_lote_extracao.nome_lote_extracao;
                if (extracao.dalvatec_cadastro_tora.dalvatec_cortador_tora != null)
                    valor += "_" + extracao.dalvatec_cadastro_tora.dalvatec_cortador_tora.nome_cortador_tora;
                if (extracao.dalvatec_cadastro_tora.dalvatec_especie_madeira != null)
                    valor += "_" + extracao.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira;
            }
            // A null cut date adds nothing after the underscore.
            valor += "_" + extracao.data_corte_tora.ToString();

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                // Nº Tora
                case 0:

                    break;

                // Data

                case 1:

                    break;

                // Mato

                case 2:

                    break;

                // Lote

                case 3:

                    break;

                // Cortador

                case 4:

                    break;

                // Espécie

                case 5:

                    break;

                // Status

                case 6:
                    // Only the Status parameter adds text: the upper-cased display text of the
                    // status is appended to the string.
                    if (extracao.dalvatec_cadastro_tora != null)
                        valor += "_" + new ConversorStatusTora().Convert(extracao.dalvatec_cadastro_tora.stat_tora, null, null, null).ToString().ToUpper();
                    break;

            }


            // A row matches when the term occurs anywhere in the combined string.
            return TrataString.RemoveAcentos(valor).Contains(termo);
        }

        /// <summary>
        /// Classe que define os dados de cada linha ou item da planilha
        /// </summary>
        public class ToraPlanilhaItem
        {
            /// <summary>
            /// The line number in the file. It counts every line read, including ignored ones.
            /// </summary>
            public int numeroLinha { get; set; }
            /// <summary>
            /// The code is 0 when the name read from the sheet has no match in the database.
            /// </summary>
            public int codigoMato { get; set; }
            public string nomeMato { get; set; }
            public string numeroArvore { get; set; }
            public int numeroTora { get; set; }
            public int codigoEspecie { get; set; }
            public string nomeEspecie { get; set; }
            public decimal largura { get; set; }
            /// <summary>
            /// altura and largura hold the sheet's two diameters, after the division by 100 when a
            /// value is above 5.
            /// </summary>
            public decimal altura { get; set; }
            public decimal comprimento { get; set; }
            /// <summary>
            /// Half of the mean diameter, rounded to four places. It is 0 when either diameter is
            /// 0.
            /// </summary>
            public decimal raio { get; set; }
            public decimal fator { get; set; }
            /// <summary>
            /// volumeLido is the volume read from the sheet. volumeCalc and volumeArit are
            /// recomputed from the diameters and length.
            /// </summary>
            public decimal volumeLido { get; set; }
            public decimal volumeCalc { get; set; }
            public decimal volumeArit { get; set; }
            public int codigoCortador { get; set; }
            public string nomeCortador { get; set; }
            public int codigoLote { get; set; }
            public string nomeLote { get; set; }
            /// <summary>
            /// Either "Ok" or the validation notes joined by "/".
            /// </summary>
            public string observacao { get; set; }
        }

        private void ImportarPlanilhaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Only .csv files are offered. Fields must be separated by semicolons.
            FileDialog fileDialog = new OpenFileDialog {Filter = "Planilha no Formato .csv | *.csv",
                    Title = "Seleção de Planilha do Excel com as toras para cadastrar"};

            if (fileDialog.ShowDialog() != DialogResult.OK) return;

            var localArquivo = fileDialog.FileName;
            // The reader is opened on the UI thread, read inside DoWork, and closed at the end of
            // DoWork.
            var stream = default(StreamReader);
            var linha = "";
            var contador = 0;
            // Set to false when the user stops at a malformed line. The completion handler then
            // refuses the import.
            var estruturaOk = true;

            var listaToras = new List<ToraPlanilhaItem>();


            try
            {

                stream = new StreamReader(localArquivo, Encoding.UTF8);

            }
            catch (Exception ex)
            {
                ExcecaoValrazo.mostrarMensagem("Não foi possível abrir a  Planilha " + localArquivo, null, ex, false);
                return;
            }

            MensagemStatus.ExibeStatus("Processando a planilha de Extração...", CorFundo.Azul);


            // DoWork runs off the UI thread. Every UI call inside it goes through
            // Dispatcher.Invoke, which waits for the UI thread to finish.
            var importarPlanilha = new BackgroundWorker {WorkerReportsProgress = true};
            importarPlanilha.DoWork += (o, args) =>
            {

                // contador counts every physical line, so the reported line numbers match the
                // file.
                while ((linha = stream.ReadLine()) != null)
                {
                    contador ++;

                    Dispatcher.Invoke(new Action(() => this.TryFindParent<Principal>().StatusAtual = "Aguarde... processando a planilha. Linha " +
                                                                  contador + "..."));

                    // A line with no ";" is reported and skipped, without stopping the read.
                    if (!linha.Contains(";"))
                    {
                        Dispatcher.Invoke(new Action(() => MensagemAlerta.Exibe("Linha nº " + contador + ": " + TrataString.Trunca(linha, 10) +
                                             "... ignorada.")));
                        continue;;
                    }

                    var campo = linha.Split(';');

                    // A line with fewer than 11 fields asks the user. Answering "Não" stops the
                    // whole read. Any other answer skips only that line.
                    if (campo.Count() < 11)
                    {
                        if (Dispatcher.Invoke(new Func<BotaoSelecao>(() => MensagemAlerta.Pergunta("Erro na estrutura da linha nº " + contador + "\n" + TrataString.Trunca(linha, 40) + ".\nDeseja continuar ?"))) ==
                            BotaoSelecao.Nao)
                        {
                            estruturaOk = false;
                            break;
                        }
                        continue;
                    }
                    // Field layout: 0 mato, 1 tree, 2 log number, 3 species, 4 and 5 diameters, 6
                    // length, 7 factor, 8 volume, 9 cutter, 10 lot. The names are upper-cased and
                    // accent-free, so lookups match only names stored in that form.
                    var nomeMato = TrataString.RemoveAcentos(campo[0]).ToUpper();
                    var numeroArvore = campo[1].ToUpper();
                    // A field that fails to parse becomes 0, and the checks below then record it
                    // in the notes.
                    Int32.TryParse(campo[2], out var numeroToraLida);
                    var nomeEspecie = TrataString.RemoveAcentos(campo[3]).ToUpper();
                    Decimal.TryParse(campo[4], out var diametroA);
                    Decimal.TryParse(campo[5], out var diametroB);
                    Decimal.TryParse(campo[6], out var comprimento);
                    Decimal.TryParse(campo[7], out var fator);
                    Decimal.TryParse(campo[8], out var volume);
                    var nomeCortador = TrataString.RemoveAcentos(campo[9]).ToUpper();
                    var nomeLote = TrataString.RemoveAcentos(campo[10]).ToUpper();

                    // A diameter above 5 is divided by 100. Example: 45 becomes 0.45, while 4.5 is
                    // kept as is.
                    if (diametroA > 5) diametroA = diametroA / 100;
                    if (diametroB > 5) diametroB = diametroB / 100;

                    var observacao = "";

                    // Any name not found in the database gives code 0.
                    var codigoMato = Contexto.dalvatec_mato_extracao.FirstOrDefault(p => p.nome_mato_extracao == nomeMato)?.codi_mato_extracao ?? 0;
                    var codigoEspecie = Contexto.dalvatec_especie_madeira.FirstOrDefault(p => p.nome_especie_madeira == nomeEspecie)?.codi_especie_madeira ?? 0;
                    var codigoCortador = Contexto.dalvatec_cortador_tora.FirstOrDefault(p => p.nome_cortador_tora == nomeCortador)?.codi_cortador_tora ?? 0;
                    var codigoLote = Contexto.dalvatec_lote_extracao.FirstOrDefault(p => p.nome_lote_extracao == nomeLote)?.codi_lote_extracao ?? 0;

                    // A line whose log number and both diameters sum to zero, such as an all-blank
                    // row, is skipped silently.
                    if ((numeroToraLida + diametroA + diametroB) == 0)
                    {
                        continue;
                    }

                    // Validacoes - aceitar a linha ou nao

                    if (numeroToraLida == 0) observacao += "Tora sem Numeração";
                    // None of these checks rejects the line. Each problem is appended to
                    // observacao, separated by "/", and the row is still added to the list.
                    if (Contexto.dalvatec_mato_extracao.FirstOrDefault(p => p.nome_mato_extracao == nomeMato) == null) observacao += (observacao == "" ? "" : "/") + "Mato NÃO CADASTRADO:" + nomeMato;
                    if (Contexto.dalvatec_especie_madeira.FirstOrDefault(p => p.nome_especie_madeira == nomeEspecie) == null) observacao += (observacao == "" ? "" : "/") + "Espécie NÃO CADASTRADA:" + nomeEspecie;
                    if (Contexto.dalvatec_lote_extracao.FirstOrDefault(p => p.nome_lote_extracao == nomeLote) == null) observacao += (observacao == "" ? "" : "/") + "Lote NÃO CADASTRADO:" + nomeLote;
                    if (Contexto.dalvatec_cortador_tora.FirstOrDefault(p => p.nome_cortador_tora == nomeCortador) == null) observacao += (observacao == "" ? "" : "/") + "Cortador NÃO CADASTRADO:" + nomeCortador;
                    if (diametroA == 0) observacao += (observacao == "" ? "" : "/") + "D1(altura) = 0";
                    if (diametroB == 0) observacao += (observacao == "" ? "" : "/") + "D1(largura) = 0";
                    if (comprimento == 0) observacao += (observacao == "" ? "" : "/") + "Comprimento = 0";
                    // Notes any factor that differs from the system constant. The computed volume
                    // below still uses the system constant, not the sheet's factor.
                    if (fator != ConstanteParaCubicagemGeometrica) observacao += (observacao == "" ? "" : "/") + "Fator de Cubicagem (" + fator + ") diferente do Sistema (" + ConstanteParaCubicagemGeometrica + ")";

                    var raio = 0.0000m;

                    // Example: diameters 0.40 and 0.50 give (0.90) / 4 = 0.2250.
                    if (diametroB>0 &&  diametroA > 0) raio = Math.Round((diametroB + diametroA) / 4, 4);

                    var volumeCalculado = Calculos.cubicarToraGeometrico(diametroA, diametroB, raio, comprimento,
                        ConstanteParaCubicagemGeometrica, 0m, 0m);

                    var volumeArit = Calculos.cubicarToraAritmetico(diametroA, diametroB, comprimento);

                    // A difference above 0.1 m³ is noted. Example: read 1.20 against computed 1.35
                    // differs by 0.15, so the computed value, rounded to three places, is added to
                    // the notes.
                    if (Math.Abs(volume - volumeCalculado) > 0.1m) observacao += (observacao == "" ? "" : "/") + "Calculado " + Math.Round(volumeCalculado, 3) + " m³";
                    if (volume == 0) observacao += (observacao == "" ? "" : "/") + "Volume = 0,0000 m³ ";

                    // A log number already registered for the logged-in company is flagged as a
                    // duplicate.
                    if (numeroToraLida > 0 && Contexto.dalvatec_cadastro_tora.Any(p => p.nume_tora == numeroToraLida && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)) observacao = observacao + (observacao == "" ? "" : "/") + "Duplicidade.Tora já Cadastrada no sistema.";

                    // A number repeated within the sheet cites the line of its first occurrence.
                    if (numeroToraLida > 0 && listaToras.Any(p => p.numeroTora == numeroToraLida)) observacao += (observacao == "" ? "" : "/") + "Nº de Tora duplicado:Linha " + (listaToras.First(p => p.numeroTora == numeroToraLida)).numeroLinha;

                    if (observacao == "") observacao = "Ok";

                    listaToras.Add(new ToraPlanilhaItem
                    {
                        numeroLinha = contador
                        , codigoMato = codigoMato,
                        nomeMato = nomeMato,
                        numeroArvore = numeroArvore,
                        numeroTora = numeroToraLida,
                        codigoEspecie = codigoEspecie,
                        nomeEspecie = nomeEspecie,
                        altura = diametroA,
                        largura = diametroB,
                        comprimento = comprimento,
                        raio = raio,
                        fator = fator,
                        volumeLido = volume,
                        volumeCalc = volumeCalculado,
                        volumeArit = volumeArit,
                        codigoCortador = codigoCortador,
                        nomeCortador = nomeCortador,
                        codigoLote = codigoLote,
                        nomeLote = nomeLote,
                        observacao = observacao,});

                }

                // Reached only after the loop ends, either at end of file or when the user stops
                // it.
                stream.Close();
            };

            // Runs on the UI thread once DoWork has finished, whether it finished normally or
            // threw.
            importarPlanilha.RunWorkerCompleted += (o, args) =>
            {
                MensagemStatus.LimpaMensagemStatus();

                this.TryFindParent<Principal>().StatusAtual = "";
                ListaBaseTela.TextoPesquisaTextBox.Focus();

                // A failure while reading stops here, so a partly read sheet is not offered for
                // import.
                if (args.Error != null)
                {
                    ExcecaoValrazo.mostrarMensagem("Não foi possível importar a Planilha " + localArquivo, null, args.Error, false);
                    return;
                }

                // An import stopped by the user, or a file with no usable line, is rejected.
                if (!estruturaOk || listaToras.Count == 0)
                {
                    MensagemAlerta.Exibe("Não foi possível importar os dados da planilha. Verifique se o layout está correto.", CorFundo.Vermelho);
                    return;
                }

                // Modal window owned by this screen's window. It receives the parsed rows and the
                // shared Contexto.
                var telaExibeTorasLida = new SelecaoLeituraPlanilha(listaToras, Contexto)
                {
                    Owner = Window.GetWindow(this)
                };

                // After a successful import, the list is reloaded so the new logs appear.
                telaExibeTorasLida.SelecaoSucesso += (origem, argumentos) =>
                {
                    ListaBaseTela.AtualizaLista(false);
                    ListaBaseTela.TextoPesquisaTextBox.Focus();
                    MensagemAlerta.Exibe("Planilha importada com Sucesso !", CorFundo.Laranja);
                };

                telaExibeTorasLida.ShowDialog();

                // A simulated F10 key press is sent once the dialog closes, whatever the user
                // chose in it.
                KeyboardSimulator.KeyPress(Keys.F10);

            };

            // Starts DoWork. This method returns at once, and the rest of the work happens in the
            // handlers above.
            importarPlanilha.RunWorkerAsync();

        }
    }
}
