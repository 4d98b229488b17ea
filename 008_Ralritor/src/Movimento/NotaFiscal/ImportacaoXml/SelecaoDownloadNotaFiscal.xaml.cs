/*
 * Lets the user get an NF-e XML for the registered company in one of three ways: typing its
 * 44-character access key, choosing a local XML file, or running a bulk download through
 * SelecaoTransmissaoNFe dialogs. Every file is expected in <Nfe folder>/<emitter
 * id>/DownloadNFeDest. The constructor works out and creates that folder, then hides options based
 * on parameters and the login. Confirming checks <key>-procNFe.xml there, downloads or manifests
 * when it is missing or only a summary, and on success raises SelecaoSucesso with ArquivoXmlNfe
 * and TipoMercadoriaNfe filled in. Each time the window is activated, it recomputes whether a bulk
 * download is allowed, one hour after the stored last one.
 */
using MouseKeyboardLibrary;
using Ralritor.Utilitarios;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using WF = System.Windows.Forms;

namespace Ralritor.Movimento.NotaFiscal.ImportacaoXml
{
    /// <summary>
    ///     Lógica interna para SelecaoDownloadNotaFiscal.xaml
    /// </summary>
    public partial class SelecaoDownloadNotaFiscal : Window
    {
        /// <summary>
        /// Shared data context; downloads and manifestations add rows through it and this window
        /// calls SaveChanges after each transmission dialog.
        /// </summary>
        public RalritorEntidades Contexto;

        public string PathPastaXmlNfe; //caminho da pasta de nf-e configurada no Parâmetro
        public string PathPastaNfe; //caminho da pasta nfe da Titanium
        public string PathPastaNFeEmissor; //Caminho da pasta Nfe de acordo com o emissor

        public SelecaoDownloadNotaFiscal(RalritorEntidades contexto)
        {
            Contexto = contexto;
            InitializeComponent();

            // Path.Combine with a single argument just returns the parameter value, so an empty
            // parameter yields an empty string and the fallback below applies.
            PathPastaXmlNfe = Path.Combine(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_PASTA_ARQUIVOS_XML_NFE_NFCE));
            // With no configured folder, this falls back to the common files folder plus "Nfe",
            // for example <common>\Nfe.
            PathPastaNfe = !string.IsNullOrEmpty(PathPastaXmlNfe) ? PathPastaXmlNfe : Path.Combine(Login.PastaArquivosComunsValrazo, "Nfe");

            #region Path Pasta Nfe do Emissor (de acordo com o cnpj ou ie)

            // The emitter subfolder name comes from the CNPJ as stored or, failing that, the state
            // registration with non-digits stripped. GravarNfsDownloadManual compares the XML's
            // dest CNPJ or IE against this exact string.
            if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj))
            {
                PathPastaNFeEmissor = Login.EmpresaRegistrada.nume_cnpj;
            }
            else if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_inscricao_estadual))
            {
                PathPastaNFeEmissor = TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_inscricao_estadual);
            }
            else
            {
                // Without either identifier no folder can be built, so the window closes here and
                // the remaining setup is skipped.
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, falta informar o CNPJ ou Inscrição Estadual no Cadastro da Empresa.");
                Close();
                return;
            }

            #endregion Path Pasta Nfe do Emissor (de acordo com o cnpj ou ie)

            // Kept outside the try so the error message can show whichever of the three levels was
            // being created when it failed.
            string pathPastaDestino = PathPastaNfe;
            try
            {
                //Path principal (tem que criar sempre!).
                if (!Directory.Exists(pathPastaDestino))
                {
                    Directory.CreateDirectory(pathPastaDestino);
                }

                //Tem que criar sempre! Caso mude o CNPJ, por exemplo.
                pathPastaDestino = Path.Combine(PathPastaNfe, PathPastaNFeEmissor);
                if (!Directory.Exists(pathPastaDestino))
                {
                    Directory.CreateDirectory(pathPastaDestino);
                }

                //Tem que criar sempre!
                pathPastaDestino = Path.Combine(PathPastaNfe, PathPastaNFeEmissor, "DownloadNFeDest");
                if (!Directory.Exists(pathPastaDestino))
                {
                    Directory.CreateDirectory(pathPastaDestino);
                }
            }
            catch (Exception)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, erro ao tentar acessar a pasta:\n{pathPastaDestino}\n");
                // Sends an Escape keystroke through the simulator library; this window's
                // PreviewKeyDown handler treats Escape as cancel.
                KeyboardSimulator.KeyPress(WF.Keys.Escape);
            }

            #region Libera Produto/ Peca Reposição p/ Teste

            // Both flags are true only when the company parameter is exactly "S"; any other value,
            // including empty, hides the matching option.
            bool?
                parPecaReposicao = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.Pecas_Reposicao_Nf_Transferencia) == "S";
            bool? parDefensivos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.Usa_Importacao_Nota_Defensivos) == "S";

            // When no special merchandise type applies, the whole type panel is hidden and
            // "Produtos" is preselected. This keeps the radio check in the confirm and select
            // handlers from blocking.
            if (ListaNotasFiscais.TipoNotaFiscal == "S" || (parPecaReposicao == false && parDefensivos == false))
            {
                tipoMercadoriaStackPanel.Visibility = Visibility.Collapsed;
                produtosRadioButton.IsChecked = true;
            }

            if (parPecaReposicao == false)
            {
                pecasReposicaoRadioButton.Visibility = Visibility.Collapsed;
            }

            if (parDefensivos == false)
            {
                defensivosRadioButton.Visibility = Visibility.Collapsed;
            }

            // Only the SUPORTE login may reset the last NSU, and only through the bulk download.
            if (Login.UsuarioRegistrado.logi_usuario != "SUPORTE")
            {
                zerarUltNSU_CheckBox.Visibility = Visibility.Collapsed;
            }

            #endregion Libera Produto/ Peca Reposição p/ Teste

            chaveAcessoTextBox.Focus();
        }

        /// <summary>
        /// Full path of the XML on success; set back to an empty string when confirm ends without a
        /// file.
        /// </summary>
        public string ArquivoXmlNfe { get; set; }
        /// <summary>
        /// "P" for products, "X" for replacement parts, "D" for defensives, set only when confirm
        /// finds the file.
        /// </summary>
        public string TipoMercadoriaNfe { get; set; }
        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// Confirm sets this to 1 on success and 0 otherwise. The bulk download adds each pass's
        /// ManifestacaoAdicionada to it, and GravarNfsDownloadManual adds one per inserted row.
        /// </summary>
        public short Contador = 0; //Variável de controle para verificar se o usuario Desistiru do comando

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Any text shorter than 44 characters, empty included, is rejected here; the
            // text-changed handler also keeps the button disabled below 44.
            if (chaveAcessoTextBox.Text.Length < 44)
            {
                MensagemAlerta.Exibe(
                    "Opa ! A CHAVE da NF-e deve conter 44  dígitos NUMÉRICOS ou DEIXE EM BRANCO para forçar o download das NF disponíveis.");
                chaveAcessoTextBox.Focus();
                return;
            }
            if (tipoMercadoriaStackPanel.Visibility == Visibility.Visible && !produtosRadioButton.IsChecked.EhVerdadeiro() &&
                !pecasReposicaoRadioButton.IsChecked.EhVerdadeiro() && !defensivosRadioButton.IsChecked.EhVerdadeiro())
            {
                MensagemAlerta.Exibe("Opa ! Selecione o Tipo de Mercadoria que consta na NF-e.");
                tipoMercadoriaStackPanel.Focus();
                return;
            }

            Contador = 0;

            // Expected file name, for example a 44-digit key K gives
            // DownloadNFeDest\K-procNFe.xml.
            ArquivoXmlNfe = Path.Combine(PathPastaNfe, PathPastaNFeEmissor, "DownloadNFeDest", chaveAcessoTextBox.Text + "-procNFe.xml");

            // A download is attempted when the file is missing, or, as checked below, when the
            // saved XML is only a resNFe summary rather than the full note.
            var exibeDownloadDFE = !File.Exists(ArquivoXmlNfe);

            if (File.Exists(ArquivoXmlNfe))
            {
                var arquivoXml = new XmlDocument();
                try
                {
                    arquivoXml.Load(ArquivoXmlNfe);
                }
                catch (Exception)
                {
                    MensagemAlerta.Exibe("Não foi possível ler o arquivo selecionado. Verifique se é um XML de NF-e válido.");
                    tipoMercadoriaStackPanel.Focus();
                    return;
                }
                exibeDownloadDFE = arquivoXml.GetElementsByTagName("resNFe").Count > 0;
            }

            if (exibeDownloadDFE)
            {
                // Only the access key is filled in; the transmission dialog receives this new
                // entity to drive the download.
                var fiscal = new fiscal_nfe { protNFe_infProt_chNFe = chaveAcessoTextBox.Text };

                var selecaoTransmissao =
                    new SelecaoTransmissaoNFe(fiscal, Contexto, AcaoNfe.DOWNLOAD, "") { Owner = GetWindow(this) };

                try
                {
                    selecaoTransmissao.ShowDialog();
                }
                catch
                {
                    //ignored
                }

                // Checked before SaveChanges, so a rejected download returns without saving the
                // context.
                if (selecaoTransmissao.Resultado.Contains("Download rejeitado"))
                {
                    chaveAcessoTextBox.Focus();
                    return;
                }

                Contexto.SaveChanges();

                if (selecaoTransmissao.Resultado.Contains("Certificado Digital"))
                {
                    MensagemAlerta.Exibe(selecaoTransmissao.Resultado, CorFundo.Padrao);
                    return;
                }

                // A result containing 656 ends the handler without closing the window or showing a
                // message here.
                if (selecaoTransmissao.Resultado.Contains("656"))
                {
                    return;
                }

                var tipoManifestacao = TipoManifestacaoNFe.Ciencia;

                // A summary result means the full XML needs a manifestation first: send Ciência,
                // and if the service answers 596, send Confirmação instead. Then download again
                // while the file is still missing.
                if (selecaoTransmissao.Resultado == "Sucesso Resumo")
                {
                    #region Manifesta o Resumo

                    try
                    {
                        selecaoTransmissao =
                            new SelecaoTransmissaoNFe(fiscal, Contexto, AcaoNfe.MANIFESTACAODFE, null, 0, 0, null, true, tipoManifestacao) { Owner = GetWindow(this) };

                        selecaoTransmissao.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        ExcecaoValrazo.mostrarMensagem("Erro na Manifestação de DFe", ex: ex);
                    }

                    #endregion Manifesta o Resumo

                    #region Confirma o recebimento, caso tenha ocorrido o erro '596 	Confirmação não é possível, pois não houve manifestação prévia'

                    if (selecaoTransmissao.Resultado.Contains("596"))
                    {
                        tipoManifestacao = TipoManifestacaoNFe.Confirmacao;
                        selecaoTransmissao =
                            new SelecaoTransmissaoNFe(fiscal, Contexto, AcaoNfe.MANIFESTACAODFE, null, 0, 0, null, true, tipoManifestacao) { Owner = GetWindow(this) };

                        selecaoTransmissao.ShowDialog();
                        // The five-second Sleep runs on the UI thread, so the window does not
                        // respond during the wait.
                        MensagemStatus.ExibeStatus("Aguardando retorno da Manifestação... 5 segundos", CorFundo.Info);
                        System.Threading.Thread.Sleep(5000);
                        MensagemStatus.LimpaMensagemStatus();
                    }


                    #endregion Confirma o recebimento, caso tenha ocorrido o erro '596 	Confirmação não é possível, pois não houve manifestação prévia'

                    #region Tenta Novamente o Download

                    // Only retried when a manifestation step did not already produce the file.
                    if (!File.Exists(ArquivoXmlNfe))
                    {
                        try
                        {
                            selecaoTransmissao =
                                new SelecaoTransmissaoNFe(fiscal, Contexto, AcaoNfe.DOWNLOAD, null, 0, 0, null, true, tipoManifestacao) { Owner = GetWindow(this) };
                            selecaoTransmissao.ShowDialog();
                        }
                        catch
                        {
                            //ignore
                        }
                    }

                    #endregion Tenta Novamente o Download
                }

                // Persists whatever the manifestation and download dialogs added, whichever result
                // they returned.
                Contexto.SaveChanges();
            }

            // The window closes in both branches below, so a failed attempt means reopening it.
            if (File.Exists(ArquivoXmlNfe))
            {
                // Reads IsChecked.Value directly, which relies on the radios having a non-null
                // state; when the panel is hidden, "Produtos" was checked in the constructor.
                TipoMercadoriaNfe = produtosRadioButton.IsChecked.Value ? "P" : (pecasReposicaoRadioButton.IsChecked.Value ? "X" : "D");
                Contador = 1;

                // Raised with null sender and args; subscribers read ArquivoXmlNfe and
                // TipoMercadoriaNfe from this window instead.
                SelecaoSucesso?.Invoke(null, null);
            }
            else
            {
                ArquivoXmlNfe = "";
            }

            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// F9 confirms and Escape cancels, handled in the preview phase so child controls do not
        /// receive these keys.
        /// </summary>
        private void SelecaoNotaFiscalDownload_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    e.Handled = true;
                    cancelarButton_OnClick(null, null);
                    break;
                case Key.F9:
                    e.Handled = true;
                    confirmarButton_OnClick(null, null);
                    break;
            }
        }

        private void chaveAcessoTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Length above 43 means at least 44 characters, matching the check in
            // confirmarButton_OnClick.
            confirmarButton.IsEnabled = chaveAcessoTextBox.Text.Length > 43;

            confirmarButton.Opacity = confirmarButton.IsEnabled ? 1 : .3;

            // Only the opacity changes here; the bulk download button keeps the enabled state set
            // on activation.
            downloadButton.Opacity = string.IsNullOrEmpty(chaveAcessoTextBox.Text) ? 1 : .3;

            // Hidden rather than collapsed so the layout does not shift. This also shows the NSU
            // checkbox again when the box is empty, only for the SUPORTE login.
            zerarUltNSU_CheckBox.Visibility = Login.UsuarioRegistrado.logi_usuario != "SUPORTE" ? Visibility.Collapsed :
                (string.IsNullOrEmpty(chaveAcessoTextBox.Text) ? Visibility.Visible : Visibility.Hidden);
        }

        private void selecionaButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (tipoMercadoriaStackPanel.Visibility == Visibility.Visible && !produtosRadioButton.IsChecked.EhVerdadeiro() &&
                !pecasReposicaoRadioButton.IsChecked.EhVerdadeiro() && !defensivosRadioButton.IsChecked.EhVerdadeiro())
            {
                MensagemAlerta.Exibe("Opa ! Selecione o Tipo de Mercadoria que consta na NF-e.");
                tipoMercadoriaStackPanel.Focus();
                return;
            }
            var oFileDialog = new WF.OpenFileDialog
            {
                Filter = @"xml de NF-e | *.xml",
                InitialDirectory = Path.Combine(PathPastaNfe, PathPastaNFeEmissor, "DownloadNFeDest"),
                Title = @"Seleção de Arquivo XML de NF-e para importar"
            };

            if (oFileDialog.ShowDialog() != WF.DialogResult.OK)
            {
                return;
            }

            // Builds the key from the chosen file name: the name is left-padded with '0' to 44
            // characters and cut to 44. For example, "K-procNFe.xml" with a 44-digit K gives K,
            // while "nota.xml" gives 36 zeros followed by "nota.xml".
            chaveAcessoTextBox.Text = Path.GetFileName(oFileDialog.FileName).PadLeft(44, '0').Substring(0, 44);
            ArquivoXmlNfe = Path.Combine(PathPastaNfe, PathPastaNFeEmissor, "DownloadNFeDest", chaveAcessoTextBox.Text + "-procNFe.xml");
            // The copy is skipped when the chosen file already is the canonical path, compared
            // case-insensitively on full paths. Otherwise it is copied with overwrite so the
            // confirm handler finds it under the expected name.
            if (!string.Equals(Path.GetFullPath(oFileDialog.FileName), Path.GetFullPath(ArquivoXmlNfe), StringComparison.OrdinalIgnoreCase) &&
                !GerenciadorArquivos.CopiarArquivo(oFileDialog.FileName, ArquivoXmlNfe, true))
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Falha ao copiar \n{oFileDialog.FileName} para \n{ArquivoXmlNfe}", CorFundo.Padrao);
                return;
            }
            // Runs the same checks as typing the key: a summary-only XML still triggers download
            // and manifestation.
            confirmarButton_OnClick(null, null);
        }

        private void downloadButton_OnClick(object sender, RoutedEventArgs e)
        {
            var arquivo = "";
            Contador = 0; //Variável de controle para verificar se o usuario Desistiru do comando

            // Repeats bulk downloads while the result contains "Sucesso" without "137". It stops
            // on a result containing 137 or on any result without "Sucesso".
            while (true)
            {
                var dummyFiscal = new fiscal_nfe()
                { protNFe_infProt_chNFe = "" };

                // The empty key asks the transmission dialog for a general download; the "NSU=0"
                // justification is passed only while the SUPORTE checkbox is checked.
                var formulario = new SelecaoTransmissaoNFe(nfe: dummyFiscal,
                    contexto: Contexto,
                    acao: AcaoNfe.DOWNLOAD,
                    justificativa: (zerarUltNSU_CheckBox.IsChecked ?? false) ? "NSU=0" : "")
                { Owner = GetWindow(this) };

                try
                {
                    formulario.ShowDialog();
                }
                catch
                {
                    // ignored
                }

                Contexto.SaveChanges();

                // Unchecked after the first pass, so only that pass can request an NSU reset.
                zerarUltNSU_CheckBox.IsChecked = false;

                var resultado = formulario.Resultado;
                Contador += formulario.ManifestacaoAdicionada;
                if (resultado.Contains("Sucesso") && !resultado.Contains("137"))
                {
                    continue;
                }
                else
                {
                    // For a 137 result, the text with "Sucesso 137" removed opens the final
                    // message.
                    if (resultado.Contains("137"))
                        arquivo = resultado.Replace("Sucesso 137", "") + "\n";
                    else if (resultado.Contains("Sucesso"))
                        arquivo = "Download Concluído.\n";

                    if (!resultado.Contains("Sucesso") || resultado.Contains("137"))
                    {
                        break;
                    }
                }
            }

            // The message depends on the accumulated count: 0 shows a red "none added", 1 uses
            // singular wording, and more uses plural. Both non-zero cases append the download
            // folder.
            if (Contador == 0)
            {
                arquivo +=
                    "NENHUMA NF-e foi adicionda";
            }
            else
            {
                if (Contador == 1)
                    arquivo +=
                        $"{Contador} NF-e foi adicionda.\nO arquivo .XML foi baixado";
                else
                    arquivo +=
                        $"{Contador} NFs foram adicionadas.\nOs arquivos .XML foram baixados";

                arquivo += $" na pasta\n{Path.Combine(PathPastaNfe, PathPastaNFeEmissor, "DownloadNFeDest")}";
            }
            MensagemAlerta.Exibe(arquivo, Contador == 0 ? CorFundo.Vermelho : CorFundo.Verde);

            //Apaga os arquivos de procEventoNFe.xml (Abril/2019)
            var path = Path.Combine(PathPastaNfe, PathPastaNFeEmissor, "DownloadNFeDest");
            // Event XML files saved during the download are deleted once the summary has been
            // shown.
            foreach (var arquivo2 in Directory.GetFiles(path, "*-procEventoNFe.xml"))
            {
                GerenciadorArquivos.DeletarArquivo(arquivo2);
            }
        }

        /// <summary>
        ///     Insere no banco e apaga o arquivo do download manual
        /// </summary>
        private void GravarNfsDownloadManual()
        {
            // Each key already present in fiscal_manifestacao_destinatario is skipped, so repeated
            // runs do not duplicate rows.
            var path = Path.Combine(PathPastaNfe, PathPastaNFeEmissor, "DownloadNFeDest");
            var listaXml = Directory.GetFiles(path, "*-procNFe.xml");
            DateTime dataEmissao = DateTime.MinValue;

            foreach (string arquivo in listaXml)
            {
                // Assumes the file name starts with the 44-character key, as produced by the
                // <key>-procNFe.xml naming.
                var chaveNfe = GerenciadorArquivos.ObterNomeDoArquivo(arquivo).Substring(0, 44);
                if (Contexto.fiscal_manifestacao_destinatario.Any(p => p.chav_nfe == chaveNfe))
                {
                    continue;
                }
                var xmlNota = new XmlDocument();
                xmlNota.Load(arquivo);

                #region Verifica se a pasta pertence ao CNPJ - Desconsiderado a pasta do Emitente (cpf e cnpj) das Notas

                var cnpjCpfDest = GerenciadorXml.TryGetElementValue("dest", "CNPJ", xmlNota);
                if (string.IsNullOrEmpty(cnpjCpfDest))
                    cnpjCpfDest = GerenciadorXml.TryGetElementValue("dest", "IE", xmlNota);

                // Notes whose destination CNPJ, or IE when there is no CNPJ, does not equal the
                // emitter folder name are skipped, so notes belonging to another company in the
                // folder are ignored.
                if (cnpjCpfDest != PathPastaNFeEmissor)
                    continue;

                #endregion Verifica se a pasta pertence ao CNPJ - Desconsiderado a pasta do Emitente (cpf e cnpj) das Notas

                // When dhEmi is missing or unparsable, TryParse leaves the emission date at
                // DateTime.MinValue.
                DateTime.TryParse(GerenciadorXml.TryGetElementValue("ide", "dhEmi", xmlNota), out dataEmissao);
                // int.Parse and decimal.Parse throw on a missing or non-numeric value, which stops
                // the loop before the single SaveChanges below. A series such as "1" is stored as
                // "001".
                var fiscalManifestacaoDestinatario = new fiscal_manifestacao_destinatario
                {
                    codi_empresa = Login.EmpresaRegistrada.codi_empresa,
                    chav_nfe = chaveNfe,
                    data_emissao = dataEmissao,
                    data_inclusao = DateTime.Now,
                    data_manifestacao = DateTime.Now,
                    nume_nfe = int.Parse(GerenciadorXml.TryGetElementValue("ide", "nNF", xmlNota)),
                    seri_nfe = GerenciadorXml.TryGetElementValue("ide", "serie", xmlNota).PadLeft(3, '0'),
                    valo_nfe = decimal.Parse(GerenciadorXml.TryGetElementValue("ICMSTot", "vNF", xmlNota)) / 100,
                    cnpj_cpf_emitente = GerenciadorXml.TryGetElementValue("emit", "CNPJ", xmlNota)
                };

                // Falls back to the emitter's CPF when the note has no emitter CNPJ.
                if (string.IsNullOrEmpty(fiscalManifestacaoDestinatario.cnpj_cpf_emitente))
                    fiscalManifestacaoDestinatario.cnpj_cpf_emitente = GerenciadorXml.TryGetElementValue("emit", "CPF", xmlNota);

                fiscalManifestacaoDestinatario.nome_razao_social_emitente =
                    TrataString.Trunca(GerenciadorXml.TryGetElementValue("emit", "xNome", xmlNota).ToUpper(), 60);
                // Recorded as manifestation status 1, Ciência.
                fiscalManifestacaoDestinatario.situ_manifestacao = 1; //Ciência

                Contexto.fiscal_manifestacao_destinatario.AddObject(fiscalManifestacaoDestinatario);

                //Incrementa em Controle de Download Geral
                Contador++;
            }

            // One save covers every row added in the loop.
            Contexto.SaveChanges();

            //Apaga os arquivos de procEventoNFe.xml (Abril/2019)
            listaXml = Directory.GetFiles(path, "*-procEventoNFe.xml");
            foreach (string arquivo in listaXml)
            {
                GerenciadorArquivos.DeletarArquivo(arquivo);
            }
        }

        private void chaveAcessoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Reapplies the button and checkbox states whenever the key box regains focus.
            chaveAcessoTextBox_TextChanged(null, null);
        }

        private void SelecaoDownloadNotaFiscal_OnActivated(object sender, EventArgs e)
        {
            DateTime ultDowloadGeral = DateTime.MinValue;

            // The last bulk download time is read from the company's nume_maxNSU as a date; an
            // unparsable value leaves MinValue.
            DateTime.TryParse(Login.EmpresaRegistrada.nume_maxNSU, out ultDowloadGeral);

            DateTime dataAtu = DateTime.Now;


            //Controla Data do Download Geral

            downloadButton.IsEnabled = ultDowloadGeral.EstaNullOuMinValue() || dataAtu > ultDowloadGeral.AddHours(1);

            if (ultDowloadGeral.EstaNullOuMinValue())
                horaLimiteLabel.Content = "Sem informações do último download";
            else
            {
                horaLimiteLabel.Content = $"Último download geral: {ultDowloadGeral} hrs.";
                if (!downloadButton.IsEnabled)
                {
                    // The label then shows the time after which the button becomes enabled again,
                    // one hour after the last run.
                    horaLimiteLabel.Content +=
                        $" Aguarde até as {ultDowloadGeral.AddHours(1).ToShortTimeString()} hrs  para Sefaz liberar novo download geral.";
                }
            }
        }
    }
}
