/*
 * Handles two list actions that use the class's Contexto and its static TipoNotaFiscal and
 * ModeloNotaFiscal. Number inutilization reads a range and series from a dialog and adds one
 * fiscal_nfe row marked INUTILIZADA for each number in the range that has no note yet. When the
 * company's next-number counter falls inside that range, it moves the counter past the range and
 * saves everything in one SaveChanges. XML import reads the chosen file into a DataSet and passes
 * it to ExecutaImportacaoXml. When the import reports failure, the file is deleted and the
 * selection dialog is shown again.
 */
using System;

#region

using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Ralritor.Movimento.NotaFiscal.ImportacaoXml;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

#endregion

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Lógica interna para ListaNotasFiscais.xaml
    /// </summary>
    public sealed partial class ListaNotasFiscais : UserControl, ILista
    {
        #region Inutilizar Numeracao

        private void InutilizarNumerosButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelecaoNotaFiscalInutilizacao selecaoInutilizacao = new SelecaoNotaFiscalInutilizacao(null, Contexto);

            // Runs only when the dialog raises SelecaoSucesso, so the text boxes it reads are
            // already filled in.
            selecaoInutilizacao.SelecaoSucesso += delegate
                {
                    // The dialog has already refused empty or non-numeric text before transmitting.
                    // If the start is greater than the end, the loop never runs, yet the counter
                    // check and the success message still run.
                    int numeroInicial = int.Parse(selecaoInutilizacao.numeroInicialTextBox.Text);
                    int numeroFinal = int.Parse(selecaoInutilizacao.numeroFinalTextBox.Text);

                    DateTime hoje = DateTime.Now;

                    short codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;

                    // StoreWins reloads the emitter rows from the database, so the counters
                    // compared below are not stale values cached by this context.
                    Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);

                    // First throws if the logged company has no emitter row, and then nothing is
                    // created.
                    fiscal_emissor_nf numeradorNotaFiscal =
                        Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == codigoEmpresa);

                    var municipio = Login.EmpresaRegistrada.sistema_municipio;
                    // The converter turns the municipality's state into the code stored in ide_cUF
                    // on each placeholder note.
                    string UFCaption = new ConversorUfCodigo().Convert(municipio.esta_municipio, null, null, null).ToString();

                    string serieInut = selecaoInutilizacao.serieTextBox.Text;
                    string modeloInut = ModeloNotaFiscal;

                    for (int i = numeroInicial; i <= numeroFinal; i++)
                    {
                        // Numbers that already have a note with the same number, series, model,
                        // company and emitter are skipped. Example: for range 10–12 with note 11
                        // present, only 10 and 12 are created.
                        if (
                            Contexto.fiscal_nfe.Any(
                                p => p.ide_nNF == i && p.ide_serie == serieInut && p.ide_mod == modeloInut && p.codi_empresa == codigoEmpresa && p.codi_empresa_emitente == codigoEmpresa))
                        {
                            continue;
                        }

                        //A nota nao existe, vamos criá-la
                        fiscal_nfe novaNotaFiscal = new fiscal_nfe
                                                        {
                                                            ide_nNF = i,
                                                            ide_serie = serieInut,
                                                            codi_empresa = codigoEmpresa,
                                                            codi_empresa_emitente = codigoEmpresa,
                                                            tipo_nfe_entrada_saida = TipoNotaFiscal,
                                                            ide_mod = ModeloNotaFiscal,
                                                            ide_dSaiEnt = hoje.Date,
                                                            ide_dEmi = hoje.Date,
                                                            data_sped = hoje.Date,
                                                            ide_hSaiEnt = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes)),
                                                            total_ICMSTot_vBC = 0,
                                                            total_ICMSTot_vBCST = 0,
                                                            total_ICMSTot_vCOFINS = 0,
                                                            total_ICMSTot_vDesc = 0,
                                                            total_ICMSTot_vFrete = 0,
                                                            total_ICMSTot_vICMS = 0,
                                                            total_ICMSTot_vII = 0,
                                                            total_ICMSTot_vIPI = 0,
                                                            total_ICMSTot_vNF = 0,
                                                            total_ICMSTot_vOutro = 0,
                                                            total_ICMSTot_vPIS = 0,
                                                            total_ICMSTot_vProd = 0,
                                                            total_ICMSTot_vST = 0,
                                                            total_ICMSTot_vSeg = 0,
                                                            ide_tpAmb = "1",
                                                            tipo_nfe_origem = "M",
                                                            ide_verProc =
                                                                TrataString.Trunca(Login.NomeSistema + " Tit " + 
                                                                    Login.VersaoSistema.Split('d')[0].Replace("Versão ","v"), 20).Trim(),
                                                            tipo_ind_emit = "0",
                                                            ide_procEmi = "0",
                                                            tipo_operacao_presencial = "0",
                                                            ide_tpEmis = "1",
                                                            ide_finNFe = "1",
                                                            ide_indPag = "01",
                                                            transp_modFrete = "0",
                                                            ide_emit_crt = Login.EmpresaRegistrada.codi_regime_tributario,
                                                            ide_codi_cMunFG = int.Parse(municipio.codi_ibge),
                                                            ide_cUF = UFCaption,
                                                            ide_tpNF = "1",
                                                            situ_nfe = "INUTILIZADA",
                                                            ide_emit_xNome = Login.EmpresaRegistrada.nome_razao_social,
                                                            ide_dest_xNome = "SEFAZ - INUTILIZAÇÃO",
                                                            cancNFe_xJust = selecaoInutilizacao.justificativaTextBox.Text

                                                        };

                        // The object just built carries zero totals and today's dates. Its time of
                        // day is truncated to whole minutes, so 14:37:52 becomes 14:37. Its
                        // ide_verProc text is cut to 20 characters, and the justification typed in
                        // the dialog goes into cancNFe_xJust. AddObject only queues the row, and
                        // nothing reaches the database until SaveChanges.
                        Contexto.fiscal_nfe.AddObject(novaNotaFiscal);

                    }

                    // Third-party notes do not use the company's own numbering, so their counters
                    // are left alone.
                    if (TipoNotaFiscal != "T")
                    {
                        // Example: with next NF-e 15 and range 10–20, the counter becomes 21. With
                        // next 25, it stays 25, since that number is outside the range.
                        if (ModeloNotaFiscal == "55" && numeradorNotaFiscal.nume_proxima_nfe >= numeroInicial &&
                            numeradorNotaFiscal.nume_proxima_nfe <= numeroFinal)
                        {
                            numeradorNotaFiscal.nume_proxima_nfe = numeroFinal + 1;
                        }

                        // The same rule applies to the NFC-e counter when the model is "65".
                        if (ModeloNotaFiscal == "65" && numeradorNotaFiscal.nume_proxima_nfce >= numeroInicial &&
                            numeradorNotaFiscal.nume_proxima_nfce <= numeroFinal)
                        {
                            numeradorNotaFiscal.nume_proxima_nfce = numeroFinal + 1;
                        }
                       

                    }


                    // A single save commits the placeholder rows and the counter change together.
                    Contexto.SaveChanges();

                    MensagemAlerta.Exibe("Serie " + serieInut + ": Numeração Inutilizada do Nº " + numeroInicial +
                                 " atÉ o Nº " + numeroFinal +
                                 ".");


                };

            // Setting Owner ties the dialog to this control's window. ShowDialog blocks until the
            // dialog closes, and the handler above runs during that time.
            selecaoInutilizacao.Owner = Window.GetWindow(this);
            selecaoInutilizacao.ShowDialog();

        }
        #endregion

        #region Importar XML

        public void ImportarXmlButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelecaoDownloadNotaFiscal selecaoDownload = new SelecaoDownloadNotaFiscal(Contexto);

            selecaoDownload.SelecaoSucesso += delegate

                {
                    // ReadXml loads the file at ArquivoXmlNfe into the DataSet's tables before
                    // they are handed to the import.
                    System.Data.DataSet fileTo = new System.Data.DataSet();
                    fileTo.ReadXml(selecaoDownload.ArquivoXmlNfe);
                    // TipoMercadoriaNfe, chosen in the dialog, is passed along with the data.
                    if (!ExecutaImportacaoXml(fileTo,
                                         selecaoDownload.TipoMercadoriaNfe))
                    {
                        // On failure the downloaded file is deleted, so a retry does not reuse it.
                        GerenciadorArquivos.DeletarArquivo(selecaoDownload.ArquivoXmlNfe);
                        // A fresh download dialog is opened from inside the handler, so each
                        // failed import nests one more dialog call until an import succeeds or the
                        // user stops selecting.
                        ImportarXmlButton_OnClick(null,null);
                    }
                };

            selecaoDownload.Owner = Window.GetWindow(this);
            selecaoDownload.ShowDialog();
        }

        #endregion
    }
}
