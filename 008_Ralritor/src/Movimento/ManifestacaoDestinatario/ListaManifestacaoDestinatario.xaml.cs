/*
 * Lists the logged company's received NF-e records from fiscal_manifestacao_destinatario and lets
 * the user act on them. Records are filtered by an emission period and a manifestation status,
 * taken from the static values of SelecaoFiltroManifestacaoDestinatario, and then by a free-text
 * search. The constructor builds a ListaBase with columns, filter labels, search parameters and
 * buttons, and wires grid events that colour rows by status and show the refusal justification in
 * the footer. Buttons download XMLs, export a stored procNFe file, or render a DANFE from it,
 * first fetching the full XML through SelecaoTransmissaoNFe when only a summary or nothing is on
 * disk. Other buttons send confirmation, unknown-operation or refusal events, then save the new
 * status code and refresh the list. ConverterXmlEmFiscalNfe maps the stored XML into an in-memory
 * fiscal_nfe with items for the DANFE generator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Xml;
using Ralritor.Movimento.NotaFiscal;
using Ralritor.Movimento.NotaFiscal.ImportacaoXml;
using Ralritor.Movimento.NotaFiscal.Relatorios;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;



namespace Ralritor.Movimento.ManifestacaoDestinatario
{
    public partial class ListaManifestacaoDestinatario : UserControl, ILista
    {
        /// <summary>
        /// Entity context created once per screen. It is passed to ListaBase, the download and
        /// transmission windows and the municipality, CFOP and tax-code lookups made during XML
        /// conversion. CommandTimeout is in seconds, so queries may run up to eight minutes.
        /// </summary>
        public RalritorEntidades Contexto;

        /// <summary>
        /// Window title handed to ListaBase; it is also shown as the title of the report window
        /// type configured below.
        /// </summary>
        private readonly string Titulo = "Manifestações do Destinatário de NF-e";

        /// <summary>
        /// Permission key the hosting code reads through ILista to decide whether this screen may
        /// be opened.
        /// </summary>
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_ManifestacaoDestinarioNfeTL; }
        }

        /// <summary>
        /// Construtor padrao da lsita de Nota Fiscal
        /// </summary>
        public ListaManifestacaoDestinatario()
        {
            // The connection string comes from the login session, so each screen instance talks to
            // the database the user logged into.
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor)
            {
                CommandTimeout = 480
            };

            //Cria as colunas da lista
            List<DataGridColumn> Colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Chave da NF-e", new Binding("chav_nfe"), 0.8),
                new ColunaTexto("Número", new Binding("nume_nfe"), 0.13, AlinhamentoColuna.Direita),
                new ColunaTexto("Série", new Binding("seri_nfe"), 0.08, AlinhamentoColuna.Centro),
				new ColunaTexto("Emissão", new Binding("data_emissao") {StringFormat = "{0:d}"}, 0.18),
				new ColunaTexto("Nome / Razão Social Emitente", new Binding("nome_razao_social_emitente"),0.50),
                new ColunaTexto("Valor (R$)", new Binding("valo_nfe") {StringFormat = "{0:n2}"},0.25, AlinhamentoColuna.Direita),
				new ColunaTexto("Manifestação", new Binding("situ_manifestacao") {Converter = new ConversorManifestacaoNFe()},0.35),
                new ColunaTexto("Download XML", new Binding("data_inclusao") {StringFormat = "{0:dd/MM/yyyy HH:mm:ss}"},0.35),
                new ColunaTexto("Usuário", new Binding("nome_usuario"),0.15),
                new ColunaTexto("Pto.de Acesso", new Binding("nome_ponto_de_acesso"), 0.15),
			};
            

            //Cria a tela de lista
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, Colunas)
            {
                JanelaPesquisaComposta = new SelecaoFiltroManifestacaoDestinatario(),
                TipoJanelaRelatorio = typeof(NotaFiscal.Relatorios.RelatorioWindowAsync),
                AbrePrimeiroJanelaPesquisaComposta = true
            };




            //Configura a tela de pesquisa composta
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                // Copies the composite filter window's predicate into Filtro before refreshing,
                // because Colecao applies Filtro in memory after the database query.
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                // The list is reloaded first and the filter labels rewritten after, so the labels
                // reflect the period and status the new rows were fetched with.
                ListaBaseTela.AtualizaLista(false);
                ExibeFiltrosAtivos();
            };

            // Runs for every row the grid materialises, so the footer ends up showing just_recusa
            // of the last row loaded, not necessarily the selected one; SelectionChanged below
            // corrects it when the user picks a row.
            ListaBaseTela.GridPesquisa.LoadingRow += (o, args) =>
            {
                if (args == null)
                    return;

                // Cleared first so a row whose DataContext is not a manifestation record leaves
                // the footer empty rather than stale.
                ListaBaseTela.ObterTituloRodape(0).Content = "";

                if(args.Row.DataContext is fiscal_manifestacao_destinatario item)
                {
                    ListaBaseTela.ObterTituloRodape(0).Content = item.just_recusa;
                    // A null status is treated as 0. Statuses 0 and 1 draw black, 4 (the code set
                    // by a successful refusal) draws blue, and every other value, including 2
                    // confirmed and 3 unknown, draws green.
                    switch (item.situ_manifestacao ?? 0)
                    {
                        case 0:
                        case 1:
                            args.Row.Foreground = System.Windows.Media.Brushes.Black;
                            break;
                        case 4:
                            args.Row.Foreground = System.Windows.Media.Brushes.Blue;
                            break;
                        default:
                            args.Row.Foreground = System.Windows.Media.Brushes.Green;
                            break;
                    }
                }
            };

            // Keeps footer index 0 in sync with the chosen row so the refusal justification of the
            // highlighted invoice is visible.
            ListaBaseTela.GridPesquisa.SelectionChanged += delegate (object o, SelectionChangedEventArgs args)
            {

                // Deselection alone raises the event with no added items; returning here keeps the
                // last justification on screen.
                if (args == null || args.AddedItems.Count == 0) return;

                ListaBaseTela.ObterTituloRodape(0).Content = "";
                if (args.AddedItems[0] is fiscal_manifestacao_destinatario item)
                {
                    ListaBaseTela.ObterTituloRodape(0).Content = item.just_recusa;
                }
            };

            //Adiciona a tela no Grid principal
            AddChild(ListaBaseTela);
            // Four filter titles are added in pairs: a black caption at even indexes 0 and 2 and
            // an empty magenta value label at odd indexes 1 and 3. ExibeFiltrosAtivos writes into
            // indexes 1 and 3, so this order must match it.
            ListaBaseTela.AdicionaNovoTituloFiltro("Data de Emissão", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Manifestação", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.DarkMagenta);


            //Adiciona os parâmetros de pesquisa
            ListaBaseTela.AdicionaParametroPesquisa("Data de Emissão", "data_emissao");
            // The order of these four calls fixes the combo-box indexes that AplicaPesquisa
            // switches on: date 0, number 1, emitente 2, download date 3.
            ListaBaseTela.AdicionaParametroPesquisa("Nº da NF-e", "nume_nfe");
            ListaBaseTela.AdicionaParametroPesquisa("Emitente", "nome_razao_social_emitente");
            ListaBaseTela.AdicionaParametroPesquisa("Data Download XML", "data_inclusao");

            //Adiciona os botões
            ListaBaseTela.AdicionaNovoBotaoCabecalho("Download XMLs", "Ctrl X", BaixarXmlButton_OnClick);
            // Header buttons with their keyboard shortcuts; the handlers are the private methods
            // below and are bound once for the life of the screen.
            ListaBaseTela.AdicionaNovoBotaoCabecalho("Exportar XML", "Ctrl E", ExportarXmlButton_OnClick);

            // Operation buttons act on the grid's selected row; each handler checks for a
            // selection itself before doing anything.
            ListaBaseTela.AdicionaNovoBotaoOperacao("Visualizar Danfe", "Ctrl D", DanfeButton_OnClick, ListaBase.AlinhamentoBotao.Direita);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Confirmação", "Ctrl C", ManifestarConfirmacaoButton_OnClick, ListaBase.AlinhamentoBotao.Direita);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Desconhecimento", "Ctrl H", DesconhecimentoButton_OnClick, ListaBase.AlinhamentoBotao.Direita);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Recusa", "Ctrl R", RecusaButton_OnClick, ListaBase.AlinhamentoBotao.Direita);
            // Footer title index 0, in crimson, is the label that the LoadingRow and
            // SelectionChanged handlers fill with just_recusa.
            ListaBaseTela.AdicionaNovoTituloRodape("", System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Crimson);

            // Called only after the filter titles exist, so the labels show the filter window's
            // current static period and status even before the first search.
            ExibeFiltrosAtivos();
        }

        #region Inicializa Variáveis

        /// <summary>
        /// Tela de lista
        /// </summary>
        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Predicado de pesquisa
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        /// <summary>
        /// The invoices addressed to the logged company whose issue date falls in the filter's period,
        /// with the chosen manifestation: 9 is every one, 8 those with none or only the acknowledgement
        /// (0 or 1), any other code that manifestation alone.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            // The static filter values are read at every evaluation, so the result always follows
            // the last choice made in SelecaoFiltroManifestacaoDestinatario, not a value captured
            // at construction.
            get
            {
                var codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
                var dataInicial = SelecaoFiltroManifestacaoDestinatario.DataInicialAtual.Date;
                // The end date is moved to the next midnight and compared with a strict less-than.
                // For a period ending on day D, an emission at 23:59 on D is included and one at
                // 00:00 on D+1 is not.
                var dataFinal = SelecaoFiltroManifestacaoDestinatario.DataFinalAtual.Date.AddDays(1);
                var manifestacao = SelecaoFiltroManifestacaoDestinatario.ManifestacaoAtual;

                var lista = Contexto.fiscal_manifestacao_destinatario.Where(p => p.codi_empresa == codigoEmpresa &&
                                                                                p.data_emissao >= dataInicial && p.data_emissao < dataFinal);
                // Status 8 and 9 are filter choices, never stored values. 8 keeps null, 0 and 1, 9
                // adds no status condition, and any other code must match exactly.
                if (manifestacao == 8)
                    lista = lista.Where(p => p.situ_manifestacao == null || p.situ_manifestacao == 0 || p.situ_manifestacao == 1);
                else if (manifestacao != 9)
                    lista = lista.Where(p => p.situ_manifestacao == manifestacao);

                // ToList runs the SQL here, newest emission first. The optional in-memory Filtro
                // is then applied to the loaded list, so it can use any C# logic but does not
                // reduce what the database returns.
                var itens = lista.OrderByDescending(p => p.data_emissao).ToList();
                return Filtro == null ? itens : itens.Where(Filtro);
            }
        }

        #endregion

        /// <summary>
        /// Copies the stored procNFe file of the selected invoice to a folder the user chooses.
        /// Nothing is downloaded here; the file must already exist in the download folder.
        /// </summary>
        private void ExportarXmlButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, selecione a Nota Fiscal para exportar o XML.",
                    CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            else
            {
                // The direct cast assumes the grid only holds fiscal_manifestacao_destinatario
                // rows, which holds while Colecao is the item source.
                var par = (fiscal_manifestacao_destinatario)ListaBaseTela.GridPesquisa.SelectedItem;
                // The base directory is a company parameter; when it is empty the common files
                // folder from Login plus "Nfe" is used. DanfeButton_OnClick builds the same path,
                // so the two must stay identical.
                var xmlCaminhoSalvarGlobal = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.Diretorio_NFe_Env_Recibo_Canc_Consulta_Inutilizacao);
                var xmlCaminho = Path.Combine(xmlCaminhoSalvarGlobal);
                if (string.IsNullOrEmpty(xmlCaminho))
                    xmlCaminho = Path.Combine(Login.PastaArquivosComunsValrazo, "Nfe");
                // The company folder is the CNPJ when present, otherwise the state registration
                // reduced to digits. If both are empty the segment is empty, and Path.Combine
                // skips it, leaving the file directly under the base directory.
                var cnpj = "";
                if (!String.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj))
                    cnpj = Login.EmpresaRegistrada.nume_cnpj;
                else if (!String.IsNullOrEmpty(Login.EmpresaRegistrada.nume_inscricao_estadual))
                    cnpj = TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_inscricao_estadual);
                // Final source path is base, company, DownloadNFeDest and the access key plus
                // "-procNFe.xml".
                var strpath = Path.Combine(xmlCaminho, cnpj, "DownloadNFeDest", par.chav_nfe + "-procNFe.xml");


                // A Windows Forms folder dialog is used from WPF because WPF has no folder picker
                // of its own.
                var folder = new System.Windows.Forms.FolderBrowserDialog
                {
                    ShowNewFolderButton = true,
                    Description = "Selecione o Local para Salvar o Arquivo " + par.chav_nfe + "-procNFe.xml",
                };
                var folderResult = folder.ShowDialog();
                if (folderResult == System.Windows.Forms.DialogResult.OK)
                {
                    var newpath = Path.Combine(folder.SelectedPath, par.chav_nfe + "-procNFe.xml");
                    var summary = "Deseja realmente salvar o arquivo " + newpath + " ?";
                    // Only an explicit No cancels; any other answer proceeds with the copy.
                    var confirm = MensagemAlerta.Pergunta(summary, CorFundo.Amarelo, BotoesVisiveis.Sim, 0);
                    if (confirm == BotaoSelecao.Nao)
                        return;
                    GerenciadorArquivos.CopiarArquivo(strpath, newpath, true);
                    // Success is judged only by a file existing at the destination afterwards, not
                    // by any result from CopiarArquivo.
                    if (!File.Exists(newpath))
                        MensagemAlerta.Exibe(
                            Login.UsuarioRegistrado.nome_usuario + ", aconteceu algo errado ao salvar o Arquivo " +
                            newpath, CorFundo.Vermelho);
                    else
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Arquivo " + newpath + " foi salvo com sucesso.", CorFundo.Verde);
                }
            }
        }

        /// <summary>
        /// Shows the DANFE of the selected invoice from its stored procNFe file, fetching the
        /// complete XML first when needed.
        /// </summary>
        private void DanfeButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, selecione a Nota Fiscal para visualizar o Danfe.", CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();

                return;
            }
            else
            {
                var par = (fiscal_manifestacao_destinatario)ListaBaseTela.GridPesquisa.SelectedItem;

                var xmlCaminhoSalvarGlobal = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.Diretorio_NFe_Env_Recibo_Canc_Consulta_Inutilizacao);
                var xmlCaminho = Path.Combine(xmlCaminhoSalvarGlobal);
                if (string.IsNullOrEmpty(xmlCaminho))
                    xmlCaminho = Path.Combine(Login.PastaArquivosComunsValrazo, "Nfe");
                var cnpj = "";
                if (!String.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj))
                    cnpj = Login.EmpresaRegistrada.nume_cnpj;
                else if (!String.IsNullOrEmpty(Login.EmpresaRegistrada.nume_inscricao_estadual))
                    cnpj = TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_inscricao_estadual);

                // Same path rule as ExportarXmlButton_OnClick; the transmission window is expected
                // to write the downloaded file to this location.
                var fullNfeFilename = Path.Combine(xmlCaminho, cnpj, "DownloadNFeDest", par.chav_nfe + "-procNFe.xml");
                // A download is needed when the file is missing, or when it exists but contains a
                // resNFe element, that is, it holds only the invoice summary and no full invoice
                // to render.
                var resumoTemporario = !File.Exists(fullNfeFilename);
                if (File.Exists(fullNfeFilename))
                {
                    var xmlDoc = new XmlDocument();
                    xmlDoc.Load(fullNfeFilename);
                    resumoTemporario = xmlDoc.GetElementsByTagName("resNFe").Count > 0;
                }

                if (resumoTemporario)
                {
                    MensagemStatus.ExibeStatus("Aguarde...fazendo download do XML...", CorFundo.Azul);
                    fiscal_nfe nfe = new fiscal_nfe();
                    nfe.protNFe_infProt_chNFe = par.chav_nfe;
                    try
                    {
                        // First attempt downloads the XML with the Ciencia manifestation type. A
                        // result of exactly "Sucesso Resumo" means only the summary came back.
                        var t = new SelecaoTransmissaoNFe(nfe, Contexto, AcaoNfe.DOWNLOAD, "", 0, 0, "", false, TipoManifestacaoNFe.Ciencia);
                        t.ShowDialog();

                        if (t.Resultado == "Sucesso Resumo")
                        {
                            // When only the summary is returned, a Ciencia manifestation is sent,
                            // the UI thread is blocked for five seconds, and the download is tried
                            // again.
                            t = new SelecaoTransmissaoNFe(nfe, Contexto, AcaoNfe.MANIFESTACAODFE, null, 0, 0, null, true, TipoManifestacaoNFe.Ciencia);
                            t.ShowDialog();
                            MensagemStatus.ExibeStatus("Aguardando retorno da Manifestação... 5 segundos", CorFundo.Amarelo);
                            // Thread.Sleep runs on the UI thread, so the window does not repaint
                            // or respond during these five seconds.
                            Thread.Sleep(5000);
                            t = new SelecaoTransmissaoNFe(nfe, Contexto, AcaoNfe.DOWNLOAD, "", 0, 0, "", false, TipoManifestacaoNFe.Ciencia);
                            t.ShowDialog();
                        }

                        t.ShowDialog();
                    }
                    catch (Exception)
                    {

                    }

                    // Transmission errors are swallowed above, so the only check afterwards is
                    // whether the file now exists; if not the user is told the expected path.
                    if (!File.Exists(fullNfeFilename))
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não localizei o arquivo\n" + fullNfeFilename, CorFundo.Vermelho);
                        ListaBaseTela.TextoPesquisaTextBox.Focus();
                        return;
                    }
                }

                MensagemStatus.ExibeStatus("Aguarde...gerando o Danfe...", CorFundo.Azul);
                var xmlDataSet = new DataSet();
                // The XML is loaded into a DataSet so ConverterXmlEmFiscalNfe can read ide, prod
                // and ICMSTot as tables and, through GetXml, as a document.
                xmlDataSet.ReadXml(fullNfeFilename);
                var frotaNfe = ConverterXmlEmFiscalNfe(xmlDataSet);
                // Null comes back when the protocol key is missing or an ICMS CST or CSOSN is not
                // registered; those cases already showed their own message.
                if (frotaNfe == null)
                {
                    MensagemAlerta.Exibe("Não foi possível importar os dados do arquivo\n" + fullNfeFilename, CorFundo.Vermelho);
                    ListaBaseTela.TextoPesquisaTextBox.Focus();
                    return;
                }

                // Only model "55" invoices are passed to the DANFE generator; other models stop
                // here with a message.
                if (frotaNfe.ide_mod != "55")
                {
                    MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, a Nota selecionada não é modelo 55.", CorFundo.Vermelho);
                    ListaBaseTela.TextoPesquisaTextBox.Focus();
                    return;
                }


                // The global logo folder is blanked for the duration of ExibeDanfe and restored
                // when it returns, so the logged company's logo is not drawn on another company's
                // invoice.
                var pasLogotipo = Login.PastaArquivoImagemLogotipo;
                Login.PastaArquivoImagemLogotipo = "";
                new GeradorDanfe(frotaNfe, Contexto).ExibeDanfe();
                Login.PastaArquivoImagemLogotipo = pasLogotipo;
            }
        }

        /// <summary>
        /// Converte os dados do arquivo xml (procNFe) em um objeto para salvar em Banco de Dados
        /// </summary>
        /// <param name="xmlDataSet"></param>
        /// <returns></returns>
        private fiscal_nfe ConverterXmlEmFiscalNfe(DataSet xmlDataSet)
        {
            // Round-trips the DataSet back to XML so element lookups by parent and tag name can be
            // done with GerenciadorXml alongside the table reads.
            var xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xmlDataSet.GetXml());

            var chaveNFe = GerenciadorXml.TryGetElementValue("infProt", "chNFe", xmlDocument);
            // An XML without infProt/chNFe is not an authorised procNFe, so conversion stops with
            // a message and null before any lookups run.
            if (string.IsNullOrEmpty(chaveNFe))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", o Arquivo .XML não atende ao padrão de NF-e Autorizada pela SEFAZ. Tente fazer o download do .XML novamente.", CorFundo.Vermelho);
                return null;
            }

            string cnpjEmitente = GerenciadorXml.TryGetElementValue("emit", "CNPJ", xmlDocument);
            if (string.IsNullOrEmpty(cnpjEmitente))
                cnpjEmitente = GerenciadorXml.TryGetElementValue("emit", "CPF", xmlDocument);

            string nomeEmitente = GerenciadorXml.TryGetElementValue("emit", "xNome", xmlDocument);

            string cnpjDestinatario = GerenciadorXml.TryGetElementValue("dest", "CNPJ", xmlDocument);
            if (string.IsNullOrEmpty(cnpjDestinatario))
                cnpjDestinatario = GerenciadorXml.TryGetElementValue("dest", "CPF", xmlDocument);

            string nomeDestinatario = GerenciadorXml.TryGetElementValue("dest", "xNome", xmlDocument);

            // These ide reads happen before the try block, so a missing ide table or column is not
            // caught here and propagates to DanfeButton_OnClick.
            var numeNotaFiscal = xmlDataSet.Tables["ide"].Rows[0]["nNF"].ToString();
            var modeloNfe = xmlDataSet.Tables["ide"].Rows[0]["mod"].ToString();
            var serieNfe = xmlDataSet.Tables["ide"].Rows[0]["serie"].ToString();

            var frotaNfe = new fiscal_nfe();

            try
            {
                var codiIbgeEmitXml = GerenciadorXml.TryGetElementValue("enderEmit", "cMun", xmlDocument);
                var codiIbgeDestXml = GerenciadorXml.TryGetElementValue("enderDest", "cMun", xmlDocument);
                var munEmitente = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_ibge == codiIbgeEmitXml);
                // For model "65" the destination municipality is taken to be the emitter's; for
                // any other model it is looked up from enderDest/cMun and may be null.
                var munDest = modeloNfe != "65" ?
                    Contexto.sistema_municipio.FirstOrDefault(p => p.codi_ibge == codiIbgeDestXml) :
                    munEmitente;
                var munDestinatario = munDest;

                int.TryParse(numeNotaFiscal, out var numNota);

                var tpNF = GerenciadorXml.TryGetElementValue("ide", "tpNF", xmlDocument);
                // tpNF "0" maps to entry "E"; any other value, including empty, maps to exit "S".
                var inOut = tpNF == "0" ? "E" : "S";

                frotaNfe.ide_tpNF = tpNF;
                frotaNfe.tipo_nfe_entrada_saida = inOut;

                // The emitter document goes to the CNPJ field when it has 14 characters and to the
                // CPF field when it has 11; any other length leaves both empty.
                frotaNfe.ide_emit_cnpj = cnpjEmitente.Length == 14 ? cnpjEmitente : "";
                frotaNfe.ide_emit_cpf = cnpjEmitente.Length == 11 ? cnpjEmitente : "";
                frotaNfe.ide_emit_xNome =
                    TrataString.Trunca(GerenciadorXml.TryGetElementValue("emit", "xNome", xmlDocument).ToUpper(),
                                       60);
                frotaNfe.ide_emit_xFant = TrataString.Trunca(GerenciadorXml.TryGetElementValue("emit", "xFant", xmlDocument)
                                                               .ToUpper(), 60);
                frotaNfe.ide_emit_xLgr =
                    TrataString.Trunca(GerenciadorXml.TryGetElementValue("enderEmit", "xLgr", xmlDocument), 75);
                frotaNfe.ide_emit_nro =
                    TrataString.Trunca(GerenciadorXml.TryGetElementValue("enderEmit", "nro", xmlDocument).Replace(".", ""),
                                       5);
                frotaNfe.ide_emit_xBairro =
                    TrataString.Trunca(GerenciadorXml.TryGetElementValue("enderEmit", "xBairro", xmlDocument).ToUpper(),
                                       45);
                frotaNfe.ide_emit_xCpl =
                    TrataString.Trunca(GerenciadorXml.TryGetElementValue("enderEmit", "xCpl", xmlDocument), 25);
                frotaNfe.ide_emit_cep = GerenciadorXml.TryGetElementValue("enderEmit", "CEP", xmlDocument);
                frotaNfe.ide_emit_ie = TrataString.Trunca(GerenciadorXml.TryGetElementValue("emit", "IE", xmlDocument), 14);
                frotaNfe.ide_emit_crt = GerenciadorXml.TryGetElementValue("emit", "CRT", xmlDocument);
                frotaNfe.sistema_municipio_emitente = munEmitente;

                frotaNfe.ide_dest_cnpj = GerenciadorXml.TryGetElementValue("dest", "CNPJ", xmlDocument);
                frotaNfe.ide_dest_cpf = GerenciadorXml.TryGetElementValue("dest", "CPF", xmlDocument);
                frotaNfe.ide_dest_xNome =
                    TrataString.Trunca(
                        GerenciadorXml.TryGetElementValue("dest", "xNome", xmlDocument).ToUpper(), 60);
                if (string.IsNullOrEmpty(frotaNfe.ide_dest_xNome))
                    frotaNfe.ide_dest_xNome = "NÃO IDENTIFICADO";

                frotaNfe.ide_dest_xLgr =
                    TrataString.Trunca(GerenciadorXml.TryGetElementValue("enderDest", "xLgr", xmlDocument), 75);
                frotaNfe.ide_dest_nro =
                    TrataString.Trunca(GerenciadorXml.TryGetElementValue("enderDest", "nro", xmlDocument), 5);
                frotaNfe.ide_dest_xBairro = TrataString.Trunca(GerenciadorXml.TryGetElementValue("enderDest", "xBairro", xmlDocument).ToUpper(), 45);
                frotaNfe.ide_dest_xCpl =
                    TrataString.Trunca(GerenciadorXml.TryGetElementValue("enderDest", "xCpl", xmlDocument), 25);
                frotaNfe.ide_dest_cep = GerenciadorXml.TryGetElementValue("enderDest", "CEP", xmlDocument);
                frotaNfe.ide_dest_ie = TrataString.Trunca(GerenciadorXml.TryGetElementValue("dest", "IE", xmlDocument), 14);
                frotaNfe.sistema_municipio_destinatario = munDestinatario;

                frotaNfe.ide_cNF = xmlDataSet.Tables["ide"].Rows[0]["cNF"].ToString();
                // Fixed values marking the record as coming from an import; this object is only
                // used for display here.
                frotaNfe.situ_nfe = "ERRO IMPORTAÇÃO";
                frotaNfe.tipo_nfe_origem = "I";
                frotaNfe.ide_cUF = GerenciadorXml.TryGetElementValue("ide", "cUF", xmlDocument);
                frotaNfe.ide_natOp = GerenciadorXml.TryGetElementValue("ide", "natOp", xmlDocument);

                // 0 = À vista
                // 1 = À prazo
                // 2 = Outros
                // 99 = Sem informação (padrão)
                frotaNfe.ide_indPag = GerenciadorXml.TryGetElementValue("detPag", "indPag", xmlDocument);
                // An absent indPag becomes "99"; a present one is left-padded to two digits, so
                // "0" becomes "00" and "1" becomes "01".
                if (string.IsNullOrEmpty(frotaNfe.ide_indPag))
                    frotaNfe.ide_indPag = "99";
                else
                    frotaNfe.ide_indPag = frotaNfe.ide_indPag.PadLeft(2, '0');

                frotaNfe.ide_mod = GerenciadorXml.TryGetElementValue("ide", "mod", xmlDocument);
                frotaNfe.ide_serie = GerenciadorXml.TryGetElementValue("ide", "serie", xmlDocument);
                // Convert.ToInt32 on the DataSet value throws on a non-numeric nNF, which the
                // surrounding catch turns into the import-failure message.
                frotaNfe.ide_nNF = Convert.ToInt32(xmlDataSet.Tables["ide"].Rows[0]["nNF"]);
                frotaNfe.ide_dEmi = DateTime.Parse(xmlDataSet.Tables["ide"].Rows[0]["dhEmi"].ToString());

                // For exit invoices without dhSaiEnt the emission timestamp is used instead.
                var dataSaiEnt = GerenciadorXml.TryGetElementValue("ide", "dhSaiEnt", xmlDocument);
                if (string.IsNullOrEmpty(dataSaiEnt) && frotaNfe.tipo_nfe_entrada_saida == "S")
                    dataSaiEnt = GerenciadorXml.TryGetElementValue("ide", "dhEmi", xmlDocument);

                // "ET".Contains is true for "E", so entry invoices always get today's date. Exit
                // invoices get today only when no date was found. The same value also goes to
                // data_sped.
                frotaNfe.ide_dSaiEnt = frotaNfe.data_sped = ("ET".Contains(frotaNfe.tipo_nfe_entrada_saida) || string.IsNullOrEmpty(dataSaiEnt))
                                               ? DateTime.Today : DateTime.Parse(dataSaiEnt);

                // Current clock time truncated to whole minutes. At 14:37:52, TotalMinutes is
                // 877.87, the floor is 877, and the result is 14:37.
                frotaNfe.ide_hSaiEnt = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
                frotaNfe.ide_codi_cMunFG = Convert.ToInt32(xmlDataSet.Tables["ide"].Rows[0]["cMunFG"].ToString());

                // 1 = Retrato
                // 2 = Paisagem
                frotaNfe.ide_tpImp = GerenciadorXml.TryGetElementValue("ide", "tpImp", xmlDocument);

                // 1 = Transmissao normal
                // 2 = Contingencia FS
                // 3 = Contigencia SCAN
                // 4 = Contigencia DPEC
                // 5 = Contigencia FSDA
                frotaNfe.ide_tpEmis = GerenciadorXml.TryGetElementValue("ide", "tpEmis", xmlDocument);
                frotaNfe.ide_cDV = GerenciadorXml.TryGetElementValue("ide", "cDV", xmlDocument);

                // 1 = Produção
                // 2 = Homologação
                frotaNfe.ide_tpAmb = GerenciadorXml.TryGetElementValue("ide", "tpAmb", xmlDocument);

                // 1 = NFe Normal
                // 2 = NFe Complementar
                // 3 = NFe de Ajuste
                // 4 = Devolucao de Mercadoria
                frotaNfe.ide_finNFe = GerenciadorXml.TryGetElementValue("ide", "finNFe", xmlDocument);

                // 0 - Emissao de NFe com aplicativo do contribuinte
                // 1 - Emissao de NFe avulsa pelo Fisco
                // 2 - Emissao de NFe avulsa pelo contribuinte com seu certicado digital, atraves do site do Fisco
                // 3 - Emissao de NFe pelo contribuinte com aplicativo fornecido pelo Fisco
                frotaNfe.ide_procEmi = GerenciadorXml.TryGetElementValue("ide", "procEmi", xmlDocument);
                frotaNfe.ide_verProc = TrataString.Trunca(GerenciadorXml.TryGetElementValue("ide", "verProc", xmlDocument), 20);


                frotaNfe.tipo_ind_emit = "0";

                // Each prod row becomes one item, numbered from 1 in document order. The running
                // index item also selects the matching prod element in the XML document, so both
                // views must list products in the same order.
                List<DataRow> dados = xmlDataSet.Tables["prod"].Select().ToList();

                int item = 0;
                foreach (var drow in dados)
                {
                    string cfopXmlProduto = drow["CFOP"].ToString();
                    fiscal_nfe_item nfeProduto = new fiscal_nfe_item();
                    nfeProduto.nume_item = Convert.ToInt16(item + 1);
                    nfeProduto.unid_medida = TrataString.Trunca(drow["uCom"].ToString().ToUpper(), 4);
                    nfeProduto.nume_ncm = drow["NCM"].ToString();


                    // Keeps digits only and parses them as a number, which drops leading zeros. A
                    // code like "0007891234567890" becomes "7891234567890". A failed parse leaves
                    // 0, which is later treated as no barcode.
                    string cEAN = TrataString.RemoveNaoNumeros(drow["cEAN"].ToString());

                    long.TryParse(cEAN, out long cEAN_Number);
                    cEAN = cEAN_Number.ToString();
                    // When "789" appears later in the number, everything before it is dropped. For
                    // example 127891000 becomes "7891000" and is parsed again.
                    if (!cEAN.StartsWith("789") && cEAN.Contains("789"))
                    {
                        var indexCEAN = cEAN.IndexOf("789");
                        cEAN = cEAN.Substring(indexCEAN, (cEAN.Length - indexCEAN));
                        long.TryParse(cEAN, out cEAN_Number);
                    }
                    // Non-zero barcodes are cut to 13 characters; zero becomes an empty string so
                    // the fallback below applies.
                    nfeProduto.nume_codigo_barras_produto = cEAN_Number == 0 ? "" : TrataString.Trunca(cEAN_Number.ToString(), 13);
                    nfeProduto.nome_produto = TrataString.Trunca(drow["xProd"].ToString().ToUpper(), 75);

                    string codigoProduto = drow["cProd"].ToString();

                    fiscal_cfop cfop;
                    // CFOP is matched against the in-state column when emitter and destination
                    // municipalities share a state, otherwise against the interstate column. An
                    // unmatched code leaves codi_cfop unset. A null municipality makes this throw,
                    // which the outer catch reports.
                    if (munEmitente.esta_municipio == munDestinatario.esta_municipio)
                        cfop = Contexto.fiscal_cfop.FirstOrDefault(p => p.cfop_estadual == cfopXmlProduto);
                    else
                        cfop = Contexto.fiscal_cfop.FirstOrDefault(p => p.cfop_interestadual == cfopXmlProduto);
                    if (cfop != null)
                        nfeProduto.codi_cfop = Convert.ToInt16(cfop.codi_cfop);


                    // Without a usable barcode the product code's digits are used, keeping the
                    // last 13. For example "ABC-12345678901234" gives 14 digits and keeps
                    // "2345678901234".
                    if (string.IsNullOrEmpty(nfeProduto.nume_codigo_barras_produto))
                    {
                        nfeProduto.nume_codigo_barras_produto = TrataString.RemoveNaoNumeros(codigoProduto);
                        if (nfeProduto.nume_codigo_barras_produto.Length > 13)
                            nfeProduto.nume_codigo_barras_produto =
                                nfeProduto.nume_codigo_barras_produto.Substring(
                                    nfeProduto.nume_codigo_barras_produto.Length - 13, 13);
                    }

                    // Quantities and prices are parsed with the invariant culture because the XML
                    // uses a dot as the decimal separator whatever the machine's locale.
                    nfeProduto.qtde_item = Convert.ToDecimal(drow["qCom"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    nfeProduto.valo_unitario = Convert.ToDecimal(drow["vUnCom"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    // vDesc is optional, so the DataTable may lack the column. Reading a missing
                    // column throws, and the catch leaves the discount unset.
                    try
                    {
                        nfeProduto.valo_desconto = Convert.ToDecimal(drow["vDesc"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch (Exception)
                    {

                    }
                    nfeProduto.valo_total = Convert.ToDecimal(drow["vProd"].ToString(), System.Globalization.CultureInfo.InvariantCulture);

                    try
                    {
                        // This first pass reads the IPI group's first child for rates; the second
                        // loop below reads its last child for base, rate and value.
                        if (xmlDocument.GetElementsByTagName("IPI").Count > 0)
                        {
                            // The IPI group is read from the product's own det element, so an
                            // item without one gets no IPI. ICMS, PIS and COFINS are matched to
                            // products by position.
                            foreach (XmlNode drTrib in ((XmlElement)xmlDocument.GetElementsByTagName("prod")[item].ParentNode).GetElementsByTagName("IPI")[0].FirstChild.ChildNodes)
                            {
                                if (drTrib.Name == "pIPI")
                                {
                                    nfeProduto.perc_aliq_ipi = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                                }
                                else if (drTrib.Name == "pCredSN")
                                {
                                    nfeProduto.perc_aliq_icms_credito_sn = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                                }
                                else if (drTrib.Name == "pICMSST" || drTrib.Name == "pICMSSTRet")
                                {
                                    nfeProduto.perc_aliq_icms_st = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                                }
                            }
                        }
                    }
                    catch
                    {
                        // ignored
                    }

                    long.TryParse(nfeProduto.nume_codigo_barras_produto, out var codBarra);

                    // One invoice unit per item unit, so the entered unit quantity equals the
                    // invoice quantity.
                    nfeProduto.qtde_por_unidade_nf = 1;
                    nfeProduto.qtde_entrada_unitaria = nfeProduto.qtde_item * nfeProduto.qtde_por_unidade_nf;

                    frotaNfe.fiscal_nfe_item.Add(nfeProduto);

                    item++;

                }

                // Invoice totals come from the single ICMSTot row. Any missing column throws here
                // and skips the rest of the try block, including the tax pass and protocol data.
                frotaNfe.total_ICMSTot_vBC = Convert.ToDecimal(xmlDataSet.Tables["ICMSTot"].Rows[0]["vBC"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                frotaNfe.total_ICMSTot_vICMS = Convert.ToDecimal(xmlDataSet.Tables["ICMSTot"].Rows[0]["vICMS"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                frotaNfe.total_ICMSTot_vBCST = Convert.ToDecimal(xmlDataSet.Tables["ICMSTot"].Rows[0]["vBCST"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                frotaNfe.total_ICMSTot_vST = Convert.ToDecimal(xmlDataSet.Tables["ICMSTot"].Rows[0]["vST"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                frotaNfe.total_ICMSTot_vProd = Convert.ToDecimal(xmlDataSet.Tables["ICMSTot"].Rows[0]["vProd"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                frotaNfe.total_ICMSTot_vFrete = Convert.ToDecimal(xmlDataSet.Tables["ICMSTot"].Rows[0]["vFrete"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                frotaNfe.total_ICMSTot_vSeg = Convert.ToDecimal(xmlDataSet.Tables["ICMSTot"].Rows[0]["vSeg"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                frotaNfe.total_ICMSTot_vDesc = Convert.ToDecimal(xmlDataSet.Tables["ICMSTot"].Rows[0]["vDesc"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                frotaNfe.total_ICMSTot_vII = Convert.ToDecimal(xmlDataSet.Tables["ICMSTot"].Rows[0]["vII"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                frotaNfe.total_ICMSTot_vIPI = Convert.ToDecimal(xmlDataSet.Tables["ICMSTot"].Rows[0]["vIPI"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                frotaNfe.total_ICMSTot_vPIS = Convert.ToDecimal(xmlDataSet.Tables["ICMSTot"].Rows[0]["vPIS"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                frotaNfe.total_ICMSTot_vCOFINS = Convert.ToDecimal(xmlDataSet.Tables["ICMSTot"].Rows[0]["vCOFINS"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                frotaNfe.total_ICMSTot_vOutro = Convert.ToDecimal(xmlDataSet.Tables["ICMSTot"].Rows[0]["vOutro"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                frotaNfe.total_ICMSTot_vNF = Convert.ToDecimal(xmlDataSet.Tables["ICMSTot"].Rows[0]["vNF"].ToString(), System.Globalization.CultureInfo.InvariantCulture);

                // Second pass over the items just added, again using the running index to pick the
                // i-th ICMS, PIS and COFINS element in the document and this product's own IPI
                // group.
                var itensXml = frotaNfe.fiscal_nfe_item.ToList();
                item = 0;
                foreach (var nfeProduto in itensXml)
                {
                    try
                    {
                        // Reads the children of the first child of the i-th ICMS element. Any
                        // exception inside this group skips the remaining ICMS fields for that
                        // item only.
                        foreach (XmlNode drTrib in xmlDocument.GetElementsByTagName("ICMS")[item].FirstChild.ChildNodes)
                        {
                            if (drTrib.Name == "orig")
                            {
                                var codigoOrigem = drTrib.InnerText;
                                var origem = Contexto.fiscal_st_origem_mercadoria.FirstOrDefault(p => p.codi_origem_mercadoria == codigoOrigem);

                                nfeProduto.codi_origem_mercadoria = origem.codi_st_origem_mercadoria;
                                nfeProduto.fiscal_st_origem_mercadoria = origem;
                            }
                            if (drTrib.Name == "CST")
                            {
                                var codigoCst = drTrib.InnerText;
                                var cst = Contexto.fiscal_st_icms_nf.FirstOrDefault(p => p.codi_situacao_tributaria == codigoCst);
                                // An unregistered CST stops the whole conversion with a message
                                // and null, even though it is inside the try block.
                                if (cst == null)
                                {
                                    MensagemAlerta.Exibe(
                                        Login.UsuarioRegistrado.nome_usuario + ", a CST  " + codigoCst + " não está cadastrada na Tabela de CST ICMS.",
                                        CorFundo.Vermelho);
                                    return null;
                                }
                                nfeProduto.codi_cst_icms = cst.codi_st_icms_nf;
                                nfeProduto.fiscal_st_icms_nf = cst;
                            }
                            // A separate if chain starts here, so orig and CST are checked
                            // independently of the else-if chain that handles CSOSN and the
                            // values.
                            if (drTrib.Name == "CSOSN")
                            {
                                var codigoCsosn = drTrib.InnerText;
                                var csosn = Contexto.fiscal_st_csosn.FirstOrDefault(p => p.codi_situacao_tributaria == codigoCsosn);

                                // Same rule as CST: an unregistered CSOSN aborts the conversion
                                // with null.
                                if (csosn == null)
                                {
                                    MensagemAlerta.Exibe(
                                        Login.UsuarioRegistrado.nome_usuario + ", a CSOSN  " + codigoCsosn + " não está cadastrada na Tabela de CST ICMS.",
                                        CorFundo.Vermelho);
                                    return null;
                                }

                                nfeProduto.codi_csosn_icms = csosn.codi_st_csosn;
                                nfeProduto.fiscal_st_csosn = csosn;
                            }
                            else if (drTrib.Name == "vBC")
                            {
                                nfeProduto.valo_bc_icms = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "pRedBC")
                            {
                                nfeProduto.perc_reducao_bc_icms = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "pICMS")
                            {
                                nfeProduto.perc_aliq_icms = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "vICMS")
                            {
                                nfeProduto.valo_icms = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "pMVAST")
                            {
                                nfeProduto.perc_valor_agregado_icms_st = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "pRedBCST")
                            {
                                nfeProduto.perc_reducao_bc_icms_st = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "pICMSST")
                            {
                                nfeProduto.perc_aliq_icms_st = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "pCredSN")
                            {
                                nfeProduto.perc_aliq_icms_credito_sn = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "vCredICMSSN")
                            {
                                nfeProduto.valo_icms_credito_sn = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "vICMSST" || drTrib.Name == "vICMSSTRet")
                            {
                                nfeProduto.valo_icms_st = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "vBCST" || drTrib.Name == "vBCSTRet")
                            {
                                nfeProduto.valo_bc_icms_st = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                        }
                    }
                    catch
                    {
                        // ignored
                    }

                    try
                    {
                        // LastChild of this product's IPI group supplies base, rate and value.
                        // Products without an IPI group throw on the index and the catch leaves
                        // them without IPI values.
                        foreach (XmlNode drTrib in ((XmlElement)xmlDocument.GetElementsByTagName("prod")[item].ParentNode).GetElementsByTagName("IPI")[0].LastChild.ChildNodes)
                        {
                            if (drTrib.Name == "vBC")
                            {
                                nfeProduto.valo_bc_ipi = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "pIPI")
                            {
                                nfeProduto.perc_aliq_ipi = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "vIPI")
                            {
                                nfeProduto.valo_ipi = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                        }
                    }
                    catch
                    {
                        // ignored
                    }

                    try
                    {
                        // PIS and COFINS are paired with products by position, so the i-th group
                        // in the document is taken for the i-th item.
                        foreach (XmlNode drTrib in xmlDocument.GetElementsByTagName("PIS")[item].FirstChild.ChildNodes)
                        {
                            if (drTrib.Name == "vBC")
                            {
                                nfeProduto.valo_bc_pis = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "pPIS")
                            {
                                nfeProduto.perc_aliq_pis = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "vPIS")
                            {
                                nfeProduto.valo_pis = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                        }
                    }
                    catch
                    {
                        // ignored
                    }

                    try
                    {
                        foreach (XmlNode drTrib in xmlDocument.GetElementsByTagName("COFINS")[item].FirstChild.ChildNodes)
                        {
                            if (drTrib.Name == "vBC")
                            {
                                nfeProduto.valo_bc_cofins = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "pCOFINS")
                            {
                                nfeProduto.perc_aliq_cofins = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                            else if (drTrib.Name == "vCOFINS")
                            {
                                nfeProduto.valo_cofins = Convert.ToDecimal(drTrib.InnerText, CultureInfo.InvariantCulture);
                            }
                        }
                    }
                    catch
                    {
                        // ignored
                    }

                    item++;
                }


                // True when the document carries avulsa/xOrgao.
                frotaNfe.stat_emissao_sefaz = !string.IsNullOrEmpty(GerenciadorXml.TryGetElementValue("avulsa", "xOrgao",
                                                                                                      xmlDocument));

                frotaNfe.protNFe_infProt_chNFe = chaveNFe;
                frotaNfe.protNFe_infProt_nProt = GerenciadorXml.TryGetElementValue("infProt", "nProt", xmlDocument);
                var dataRecebto = GerenciadorXml.TryGetElementValue("infProt", "dhRecbto", xmlDocument);
                // A blank receipt timestamp is stored as null instead of being parsed.
                frotaNfe.protNFe_infProt_dhRecbto = !string.IsNullOrWhiteSpace(dataRecebto) ? DateTime.Parse(dataRecebto) : null;
                frotaNfe.protNFe_infProt_digVal = GerenciadorXml.TryGetElementValue("infProt", "digVal", xmlDocument);

                frotaNfe.infAdic_infAdFisco = TrataString.Trunca(GerenciadorXml.TryGetElementValue("infAdic", "infAdFisco",
                                                                                                   xmlDocument), 1000);
                frotaNfe.infAdic_infCpl = TrataString.Trunca(GerenciadorXml.TryGetElementValue("infAdic", "infCpl",
                                                                                               xmlDocument), 2000);

                // The invoice-level CFOP is taken from the CFOP found under prod and resolved with
                // the same in-state or interstate rule used per item.
                string cfopXmlNfe = GerenciadorXml.TryGetElementValue("prod", "CFOP", xmlDocument);

                fiscal_cfop cfopNfe;
                if (munEmitente.esta_municipio == munDestinatario.esta_municipio)
                    cfopNfe = Contexto.fiscal_cfop.FirstOrDefault(p => p.cfop_estadual == cfopXmlNfe);
                else
                    cfopNfe = Contexto.fiscal_cfop.FirstOrDefault(p => p.cfop_interestadual == cfopXmlNfe);

                if (cfopNfe != null)
                    frotaNfe.codi_cfop = Convert.ToInt16(cfopNfe.codi_cfop);

                frotaNfe.transp_modFrete = GerenciadorXml.TryGetElementValue("transp", "modFrete", xmlDocument);
            }
            catch (Exception ex)
            {
                ExcecaoValrazo.mostrarMensagem("Falha ao importar o arquivo xml", null, ex, false);
            }

            return frotaNfe;
        }

        /// <summary>
        /// Opens the XML download window owned by this screen. The list is refreshed only when the
        /// window's Contador reports at least one downloaded document.
        /// </summary>
        private void BaixarXmlButton_OnClick(object sender, RoutedEventArgs e)
        {
            var janela = new SelecaoDownloadNotaFiscal(Contexto) { Owner = Window.GetWindow(this) };
            // Empty handler: the result is read from Contador after the modal window closes, not
            // from this event.
            janela.SelecaoSucesso += (o, args) => { };
            try
            {
                janela.ShowDialog();

                if (janela.Contador > 0)
                {
                    MensagemStatus.ExibeStatus("Atualiza a Lista de NF-e...", CorFundo.Amarelo);
                    ListaBaseTela.AtualizaLista(true);
                }
            }
            catch { }
            finally
            {
                // Focus goes back to the search box whether the download succeeded, was cancelled
                // or threw.
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }

        }

        /// <summary>
        /// Writes the active filter into the value labels at indexes 1 and 3. The period reads as
        /// "start a end", or a single date when both dates are equal. The status text is produced
        /// by the same converter the grid column uses.
        /// </summary>
        private void ExibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroManifestacaoDestinatario.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroManifestacaoDestinatario.DataInicialAtual ==
                                                           SelecaoFiltroManifestacaoDestinatario.DataFinalAtual)
                                                              ? ""
                                                              : " a " +
                                                                SelecaoFiltroManifestacaoDestinatario.DataFinalAtual.
                                                                    ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(3).Content = new ConversorManifestacaoNFe().Convert(SelecaoFiltroManifestacaoDestinatario.ManifestacaoAtual, null, null, null);
            
        }
        
        /// <summary>
        /// Sends a confirmation event for the selected invoice and, on success, stores status 2.
        /// </summary>
        private void ManifestarConfirmacaoButton_OnClick(object sender, RoutedEventArgs e)
        {

            var itemSelecionado = ListaBaseTela.GridPesquisa.SelectedItem as fiscal_manifestacao_destinatario;

            if (itemSelecionado == null)
            {
                MensagemAlerta.Exibe("Selecione a NF que deseja confirmar a Operação", CorFundo.Branco);
                return;
            }

            // Refused invoices (status 4) cannot be confirmed, and a second confirmation of status
            // 2 is blocked locally before any transmission.
            if (itemSelecionado.situ_manifestacao == 4)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                    ", você não pode confirmar esta NF, pois a mesma ja foi recusada!", CorFundo.Vermelho);
                return;
            }

            if (itemSelecionado.situ_manifestacao == 2)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                    ", esta NF já foi confirmada!", CorFundo.Branco);
                return;
            }

            var summary = "Deseja realmente Confirmar a Operação?" + "  ?";
            var confirm = MensagemAlerta.Pergunta(summary, CorFundo.Amarelo, BotoesVisiveis.Sim, 0);
            if (confirm == BotaoSelecao.Nao)
                return;

            var frotaNfe = new fiscal_nfe
            {
                protNFe_infProt_chNFe = itemSelecionado.chav_nfe
            };
            // Only the access key is filled in; this fiscal_nfe exists just to carry the key to
            // the transmission window.
            var selecaoTransmissaoNfe = new SelecaoTransmissaoNFe(frotaNfe, Contexto, AcaoNfe.MANIFESTACAODFE, tipoManifestacao: TipoManifestacaoNFe.Confirmacao)
            {
                Owner = Window.GetWindow(this)
            };

            selecaoTransmissaoNfe.ShowDialog();

            // A result containing "Duplicidade de evento" is treated as success, since the event
            // is already registered. The null-conditional with GetValueOrDefault makes a null
            // result count as failure.
            if (selecaoTransmissaoNfe.Resultado == "Sucesso" || (selecaoTransmissaoNfe.Resultado?.Contains("Duplicidade de evento")).GetValueOrDefault())
            {
                // The manifestation time is set only on a plain success; on a duplicate it keeps
                // its earlier value while the status is still set to 2.
                if (selecaoTransmissaoNfe.Resultado == "Sucesso")
                    itemSelecionado.data_manifestacao = DateTime.Now;
                itemSelecionado.situ_manifestacao = 2;

                // Saved through ListaBaseTela.Contexto, the context the grid's rows were loaded
                // from, before the list is reloaded.
                ListaBaseTela.Contexto.SaveChanges();
                ListaBaseTela.AtualizaLista(true);
                MensagemAlerta.Exibe("Confirmação registrada com sucesso.", CorFundo.Verde);
            }
            else
                MensagemAlerta.Exibe(selecaoTransmissaoNfe.Resultado, CorFundo.Vermelho);

        }

        #region Manifestação do Destinatário

        /// <summary>
        /// Sends the unknown-operation event. Status 2 (confirmed) and 4 (refused) block it, 3
        /// means it was already sent, and success stores 3.
        /// </summary>
        private void DesconhecimentoButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemSelecionado = ListaBaseTela.GridPesquisa.SelectedItem as fiscal_manifestacao_destinatario;

            if (itemSelecionado == null)
            {
                MensagemAlerta.Exibe("Selecione a NF que deseja Manifestar Desconhecimento da Operação", CorFundo.Branco);
                return;
            }

            if (itemSelecionado.situ_manifestacao == 2)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                    ", você não pode informar Desconhecimento de uma NF que já foi Confirmada", CorFundo.Vermelho);
                return;
            }

            if (itemSelecionado.situ_manifestacao == 4)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                    ", você não pode confirmar esta NF, pois a mesma ja foi recusada!", CorFundo.Vermelho);
                return;
            }

            if (itemSelecionado.situ_manifestacao == 3)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                    ", esta NF já foi acusada como Desconhecida!", CorFundo.Branco);
                return;
            }

            var summary = "Deseja realmente manifestar o Desconhecimento desta Operação?" + "  ?";
            var confirm = MensagemAlerta.Pergunta(summary, CorFundo.Amarelo, BotoesVisiveis.Sim, 0);
            if (confirm == BotaoSelecao.Nao)
                return;

            var frotaNfe = new fiscal_nfe
            {
                protNFe_infProt_chNFe = itemSelecionado.chav_nfe
            };
            var selecaoTransmissaoNfe = new SelecaoTransmissaoNFe(frotaNfe, Contexto, acao: AcaoNfe.MANIFESTACAODFE, tipoManifestacao: TipoManifestacaoNFe.Desconhecimento)
            {
                Owner = Window.GetWindow(this)
            };

            selecaoTransmissaoNfe.ShowDialog();

            // Same acceptance rule as confirmation: plain success or a duplicate-event message,
            // with the date set only on plain success.
            if (selecaoTransmissaoNfe.Resultado == "Sucesso" || (selecaoTransmissaoNfe.Resultado?.Contains("Duplicidade de evento")).GetValueOrDefault())
            {
                if (selecaoTransmissaoNfe.Resultado == "Sucesso")
                    itemSelecionado.data_manifestacao = DateTime.Now;
                itemSelecionado.situ_manifestacao = 3;

                ListaBaseTela.Contexto.SaveChanges();
                ListaBaseTela.AtualizaLista(true);
                MensagemAlerta.Exibe("Desconhecimento registrado com sucesso.", CorFundo.Verde);
            }
            else
                MensagemAlerta.Exibe(selecaoTransmissaoNfe.Resultado, CorFundo.Vermelho);


        }

        /// <summary>
        /// Sends the refusal event. Only confirmed invoices (status 2) are blocked, so an invoice
        /// already marked 3 or 4 can be refused again.
        /// </summary>
        private void RecusaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemSelecionado = ListaBaseTela.GridPesquisa.SelectedItem as fiscal_manifestacao_destinatario;

            if (itemSelecionado == null)
            {
                MensagemAlerta.Exibe("Selecione a NF que deseja Manifestar Operação NÃO REALIZADA", CorFundo.Branco);
                return;
            }

            if (itemSelecionado.situ_manifestacao == 2)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                    ", você não pode informar a Recusa de uma NF que já foi Confirmada", CorFundo.Vermelho);
                return;
            }

            // The justification window edits the selected record; the transmission runs only if it
            // raises SelecaoSucesso.
            var janelaJustificativaRecusa = new SelecaoJustificativaRecusa(itemSelecionado, Contexto);

            janelaJustificativaRecusa.SelecaoSucesso += (o, args) =>
            {
                var frotaNfe = new fiscal_nfe
                {
                    protNFe_infProt_chNFe = itemSelecionado.chav_nfe
                };
                // The justification sent is whatever just_recusa holds on the record when the
                // window reports success.
                var selecaoTransmissaoNfe = new SelecaoTransmissaoNFe(frotaNfe, Contexto, acao: AcaoNfe.MANIFESTACAODFE, justificativa: itemSelecionado.just_recusa, tipoManifestacao: TipoManifestacaoNFe.Recusa)
                {
                    Owner = Window.GetWindow(this)
                };

                selecaoTransmissaoNfe.ShowDialog();

                // Only an exact "Sucesso" is accepted here. Duplicate-event results are not
                // treated as success and nothing is shown on failure.
                if (selecaoTransmissaoNfe.Resultado == "Sucesso")
                {

                    itemSelecionado.situ_manifestacao = 4;
                    itemSelecionado.data_manifestacao = DateTime.Now;
                    ListaBaseTela.Contexto.SaveChanges();
                    ListaBaseTela.AtualizaLista(true);
                    MensagemAlerta.Exibe("Registro de Operação NÃO REALIZADA gravado com sucesso.", CorFundo.Verde);
                }
            };

            // Shown after the handler is attached, so the event raised while the modal window is
            // open reaches it.
            janelaJustificativaRecusa.ShowDialog();
        }

        #endregion


        /// <summary>
        /// Aplica o predicado de pesquisa para a lista de dados
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool AplicaPesquisa(object o)
        {
            // An empty search text accepts every row.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;

            var textoPesquisaSemAcentos = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var nota = o as fiscal_manifestacao_destinatario;
            // The searched text always holds the key and the emitente name joined by an
            // underscore. With index 1 and number 123, it becomes "K_ACME LTDA123" after
            // upper-casing.
            var valoresDaBusca = nota.chav_nfe + "_" + TrataString.RemoveAcentos(nota.nome_razao_social_emitente);

            // Combo index 0 adds the emission date, index 1 the invoice number and index 3 the
            // download date, following the order in which AdicionaParametroPesquisa was called.
            // The other index searches only the key and the name. A null date on these indexes throws.
            if (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex == 0)
                valoresDaBusca += nota.data_emissao.Value.ToShortDateString();
            else if (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex == 1)
                valoresDaBusca += nota.nume_nfe;
            else if (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex == 3)
                valoresDaBusca += nota.data_inclusao.Value.ToShortDateString();

            // Only the combined values are upper-cased, so a match depends on the search text
            // already being in upper case.
            return valoresDaBusca.ToUpper().Contains(textoPesquisaSemAcentos);
        }

    }
}
