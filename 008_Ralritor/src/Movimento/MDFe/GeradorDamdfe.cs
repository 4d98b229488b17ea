/*
 * Builds the printable MDF-e summary (DAMDFE) for one fiscal_mdfe record and hands it to the
 * Report viewer for display, printing or PDF output. Each public method calls GeraDamdfe.
 * GeraDamdfe copies and formats the record's fields into a single DamdfeCompleto row, and uses the
 * supplied context to look up the emitter's municipality and the linked CTe and NFe numbers. It
 * binds that row as the report's data source. It then writes a Code 128 barcode of the access key
 * and a QR code image to temporary files, and passes their paths, the status and the contingency
 * flag as report parameters.
 */
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using Gma.QrCodeNet.Encoding.Windows.Controls;
using Ralritor.Movimento.MDFe.Relatorios;
using Ralritor.Movimento.NotaFiscal.Transmissor.Components;
using Ralritor.Movimento.NotaFiscal.Transmissor.Settings;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System;
using System.Windows.Forms;

namespace Ralritor.Movimento.MDFe.Relatorios
{
    public class GeradorDamdfe
    {
        public string ResultadoGeracaoDamdfe { get; set; }
        /// <summary>
        /// The record every report from this instance is built from. It is fixed at construction,
        /// so all three outputs render the same MDF-e.
        /// </summary>
        private readonly fiscal_mdfe MDFe;
        /// <summary>
        /// Used for data the record does not carry: the emitter municipality, CTe and NFe numbers
        /// by access key, and the emitter certificate settings in contingency.
        /// </summary>
        private RalritorEntidades Contexto;
        public GeradorDamdfe(fiscal_mdfe mdfe, RalritorEntidades contexto)
        {
            MDFe = mdfe;
            Contexto = contexto;
        }
        /// <summary>
        /// Regenerates the report on each call, which writes new barcode and QR files, and passes
        /// it to Report. It returns true whenever no exception is thrown.
        /// </summary>
        public bool ExibeDamdfe()
        {
            var relatorio = GeraDamdfe();
            var vizualizador = new Report(relatorio, true, false, "", true, "");
            return true;
        }
        /// <summary>
        /// Builds the report and constructs Report with the same arguments as ExibeDamdfe. It
        /// returns true unless an exception escapes.
        /// </summary>
        public bool ImprimeDamdfe()
        {
            var relatorio = GeraDamdfe();
            var vizualizador = new Report(relatorio, true, false, "", true, "");
            return true;
        }
        /// <summary>
        /// Passes false as the second argument and the caller's full file path as the last one,
        /// where the viewing methods pass an empty string.
        /// </summary>
        public bool GravaDamdfePdf(string nomeCompletoPdfSalvar)
        {
            var relatorio = GeraDamdfe();
            var p = new Report(relatorio, false, false, "", true, nomeCompletoPdfSalvar);
            return true;
        }

        /// <summary>
        /// Fills one DamdfeCompleto with display-ready strings and binds it. It then defines the
        /// image and status parameters and returns the report unrendered, for the caller to show or
        /// export.
        /// </summary>
        private RelatorioBase GeraDamdfe()
        {
            var formRelatorio = new RelatorioBase("Damdfe", "", new Damdfe(), false) {FonteDeDadosLocal = true};
            var damdfes = new List<DamdfeCompleto>();
            var d = new DamdfeCompleto();
            // The trailing 0 keeps zero visible as "0". Larger numbers get group separators from
            // the current culture, e.g. 1234567 becomes 1.234.567 under pt-BR.
            d.numeromdfe = string.Format("{0:###,###,###,##0}", MDFe.ide_nMDF);
            d.identreg = "1";
            // Only the display copy of the key is formatted. The raw key is still used below for
            // the XML file name, the barcode and the QR URL.
            d.chaveacesso = TrataString.FormataChaveDeAcesso(MDFe.protMDFe_infProt_chMDFe);

            // With no protocol number the field reads SEM PROTOCOLO. Otherwise it is the number, a
            // space and the receipt timestamp, plus an SVC-RS suffix when ide_tpEmis is "7".
            d.numeroprotocolo = string.IsNullOrWhiteSpace(MDFe.protMDFe_infProt_nProt) ? "SEM PROTOCOLO"
                : MDFe.protMDFe_infProt_nProt + " " + MDFe.protMDFe_infProt_dhRecbto + (MDFe.ide_tpEmis == "7" ? "   SVC-RS" : "");

            d.seriemdfe = MDFe.ide_serie;

            // For transmitted records only, checks that the authorized XML exists. A missing file
            // raises an alert, but the report is still produced.
            if (MDFe.situ_mdfe == "TRANSMITIDO")
            {
                var caminhoRaizRetornoSefaz =
                    Path.Combine(Login.PastaArquivosComunsValrazo, "MDFe");
                // Month folder in yyyyMM from the receipt time. Without a receipt time the segment
                // is empty and Path.Combine skips it, so the file is then expected directly under
                // Autorizados.
                var pathNumeroACompetencia = MDFe.protMDFe_infProt_dhRecbto.HasValue ? MDFe.protMDFe_infProt_dhRecbto.Value.ToString("yyyyMM") : "";
                // The company folder is the registered company's CNPJ, or its state registration
                // stripped to digits when the CNPJ is empty.
                var path = Path.Combine(caminhoRaizRetornoSefaz,
                    string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj)
                        ? TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada
                            .nume_inscricao_estadual)
                        : Login.EmpresaRegistrada
                            .nume_cnpj, "Enviado", "Autorizados", pathNumeroACompetencia,
                    MDFe.protMDFe_infProt_chMDFe + "-procMDFe.xml");
                const string avisoFalta = "\ndeste MDF-e não foi encontrado.";
                if (!File.Exists(path))
                {
                    MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, O Arquivo XML \n" + path + avisoFalta);
                }
            }

            //aba documento
            d.nomeemitente = MDFe.ide_emit_xNome;
            d.fantasiaemitente = MDFe.ide_emit_xFant;
            // CPF formatting is used when the emitter has no CNPJ.
            d.cnpjemitente = string.IsNullOrWhiteSpace(MDFe.ide_emit_CNPJ)
                ? TrataString.FormataCpf(MDFe.ide_emit_CPF, false)
                : TrataString.FormataCnpj(MDFe.ide_emit_CNPJ, false);
            d.enderecoemitente = MDFe.ide_emit_xLgr;
            d.numeroemitente = MDFe.ide_emit_nro ?? "";
            d.complementoEmitente = MDFe.ide_emit_xCpl ?? "";
            d.bairroemitente = MDFe.ide_emit_xBairro;
            d.ieemitente = MDFe.ide_emit_IE;
            d.cepemitente = TrataString.FormataCep(MDFe.ide_emit_CEP);
            // First throws if no municipality row matches the emitter's code, so a missing
            // municipality aborts the whole generation.
            var municipio = Contexto.sistema_municipio.First(p => p.codi_municipio == MDFe.ide_emit_codi_municipio);
            d.cidadeemitente = municipio.nome_municipio.ToUpper();
            d.ufemitente = municipio.esta_municipio;
            d.foneemitente = Login.EmpresaRegistrada.fone_primario;
            // Reformats the state registration set above with the MT formatter. This depends on
            // ufemitente already being assigned.
            if (d.ufemitente == "MT") d.ieemitente = TrataString.FormataIeMt(MDFe.ide_emit_IE, false);
            // Value throws when the emission date or time is null.
            d.dtemissao = MDFe.ide_dEmi.Value.ToString("dd/MM/yyyy");
            d.hremissao = MDFe.ide_hEmi.Value.ToString();
            d.ufCarregamento = MDFe.ide_UFIni;
            d.ufDescarregamento = MDFe.ide_UFFim;

            //Municipio descarregamento 
            var municipios = MDFe.fiscal_mdfe_municipio_descarga.Where(p => p.sistema_municipio.esta_municipio == MDFe.ide_UFFim).ToList();
            // Only unloading municipalities in the final UF are kept, and the last one is shown as
            // name/UF. If none match, the field stays unset.
            if (municipios.Count > 0)
                d.municipioDescarga = municipios.Last().sistema_municipio.nome_municipio + "/" + MDFe.ide_UFFim;
            
            d.qtdeCte = MDFe.fiscal_mdfe_cte.Count.ToString();
            d.qtdeNFe = MDFe.fiscal_mdfe_nfe.Count.ToString();
           
            // The placa field carries its own label text, so the report prints the label and the
            // formatted plate as one string.
            d.placaVeiculo = "Tração    :" + TrataString.FormataPlacaVeiculo(MDFe.veic_tracao_placa);
            d.codigoRNTRC = MDFe.veic_tracao_rntrc;
            d.renavamVeiculo = MDFe.veic_tracao_renavam;

            d.numeroCIOT = MDFe.nume_ciot;
            // CIOT responsible is shown as a CPF when no CNPJ is stored.
            d.cpfCnpjCIOT = string.IsNullOrEmpty(MDFe.cnpj_responsavel_ciot)
                ? TrataString.FormataCpf(MDFe.ncpf_responsavel_ciot, false)
                : TrataString.FormataCnpj(MDFe.cnpj_responsavel_ciot, false);

            // mrm numbers the trailer slots. The first three trailers fill slots 1 to 3 and the
            // loop breaks on a fourth, e.g. with four trailers the last one is not shown.
            short mrm = 1;
            foreach (var reboque in MDFe.fiscal_mdfe_veiculo_reboque.ToList())
            {
                if (mrm == 1)
                {
                    d.placaCarreta1 = "Reboque:" + TrataString.FormataPlacaVeiculo(reboque.plac_reboque);
                    d.RntrcCarreta1 = reboque.nume_rntrc_reboque;
                    d.renavamCarreta1 = reboque.nume_renavam_reboque;
                }
                else if (mrm == 2)
                {
                    d.placaCarreta2 = "Reboque:" + TrataString.FormataPlacaVeiculo(reboque.plac_reboque);
                    d.RntrcCarreta2 = reboque.nume_rntrc_reboque;
                    d.renavamCarreta2 = reboque.nume_renavam_reboque;
                }
                else if (mrm == 3)
                {
                    d.placaCarreta3 = "Reboque:" + TrataString.FormataPlacaVeiculo(reboque.plac_reboque);
                    d.RntrcCarreta3 = reboque.nume_rntrc_reboque;
                    d.renavamCarreta3 = reboque.nume_renavam_reboque;
                }
                else break;

                mrm++;
            }

            // Each driver goes into the first slot whose name is still empty. Drivers after the
            // third fill nothing, though the loop still runs to the end.
            foreach (var condutor in MDFe.fiscal_mdfe_condutor.ToList())
            {
                if (string.IsNullOrEmpty(d.nomeMotorista1))
                {
                    d.nomeMotorista1 = condutor.nome_condutor;
                    d.cpfMotorista1 = TrataString.FormataCpf(condutor.ncpf_condutor, false);
                }
                else if (string.IsNullOrEmpty(d.nomeMotorista2))
                {
                    d.nomeMotorista2 = condutor.nome_condutor;
                    d.cpfMotorista2 = TrataString.FormataCpf(condutor.ncpf_condutor, false);
                }
                else if (string.IsNullOrEmpty(d.nomeMotorista3))
                {
                    d.nomeMotorista3 = condutor.nome_condutor;
                    d.cpfMotorista3 = TrataString.FormataCpf(condutor.ncpf_condutor, false);
                }
            }

            //CTe e NFe
            foreach (var itemCte in MDFe.fiscal_mdfe_cte.ToList())
            {
                // The CTe number is added only if a CTe with that protocol key exists in the
                // context; the key line is written either way. CTe lines come before the NFe lines
                // in the same text.
                var cte = Contexto.fiscal_cte.FirstOrDefault(p => p.protCTe_infProt_chCTe == itemCte.chav_cte);
                if (cte != null) d.informacoesCteNfe += "Nº do CTe:" + cte.ide_nCT;
                d.informacoesCteNfe += " Chave do CTe:" + itemCte.chav_cte + "\n";
            }

            foreach (var itemNfe in MDFe.fiscal_mdfe_nfe.ToList())
            {
                // Same pattern as the CTe lines: the number is added only when a matching NFe is
                // found by key.
                var nfe = Contexto.fiscal_nfe.FirstOrDefault(p => p.protNFe_infProt_chNFe == itemNfe.chav_nfe);
                if (nfe != null) d.informacoesCteNfe += "Nº da NFe:" + nfe.ide_nNF;
                d.informacoesCteNfe += "  Chave da NFe:" + itemNfe.chav_nfe + "\n";
            }
            d.nomeSeguradora = MDFe.nome_seguradora ?? "";
            d.cnpjSeguradora = TrataString.FormataCnpj(MDFe.cnpj_seguradora, false);
            d.numeroApolice = MDFe.nume_apolice ?? "";
            d.numeroAverbacao = MDFe.nume_averbacao ?? "";
            // Same grouping format as the MDF-e number, applied to the total cargo weight.
            d.pesoTotalKg = string.Format("{0:###,###,###,##0}", MDFe.tot_qCarga);
        
        
            // In contingency (ide_tpEmis "2") the complementary text starts with a fixed notice
            // and infCpl follows directly. Fisco information is added on its own line only when
            // present.
            d.informacoescmpl01 = MDFe.ide_tpEmis == "2" ? "EMISSÃO EM CONTINGÊNCIA devido problemas de conexão com  Portal Nacional do MDFe (https://dfe-portal.svrs.rs.gov.br/MDFe/Servicos) " : "";
            d.informacoescmpl01 += MDFe.infAdic_infCpl;
            if (!string.IsNullOrEmpty(MDFe.infAdic_infAdFisco)) d.informacoescmpl01 += "\nInformações de Interesse do Fisco: " + MDFe.infAdic_infAdFisco;
            damdfes.Add(d);
            // The report's first table gets a one-item list, so exactly this single row is
            // printed.
            formRelatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(damdfes);
            //Código de barras

            if (!string.IsNullOrWhiteSpace(MDFe.protMDFe_infProt_chMDFe))
            {
                // GetTempFileName creates a new empty file with a unique name on every call, and
                // the barcode is drawn into it. Without an access key the parameter is an empty
                // string instead.
                var caminhoCodigoBarras = Path.GetTempFileName();

                // Code 128 set B over the raw key, with checksum, 1-pixel bars 82 pixels tall,
                // 10-pixel side margins and no text under the bars.
                var b = new BarcodeLib.Barcode.Linear
                {
                    Type = BarcodeLib.Barcode.BarcodeType.CODE128B,
                    Data = MDFe.protMDFe_infProt_chMDFe,
                    AddCheckSum = true,
                    UOM = BarcodeLib.Barcode.UnitOfMeasure.PIXEL,
                    BarWidth = 1,
                    BarHeight = 82,
                    LeftMargin = 10,
                    RightMargin = 10,
                    ImageFormat = System.Drawing.Imaging.ImageFormat.Jpeg,
                    ShowText = false
                };
                b.drawBarcode(caminhoCodigoBarras);
                formRelatorio.DefineParametro("caminhoCodigoBarras", caminhoCodigoBarras);
            }
            else formRelatorio.DefineParametro("caminhoCodigoBarras", "");

            //QrCode
            var url = "https://dfe-portal.svrs.rs.gov.br/mdfe/qrCode?chMDFe=" +
                      MDFe.protMDFe_infProt_chMDFe +
                      "&tpAmb=" +
                      MDFe.ide_tpAmb;

            // In contingency the URL gets an extra sign parameter. The logged company's emitter
            // settings are loaded, and First throws if none exist. The access key is then signed
            // with RSA-SHA1 using that company's certificate.
            if (MDFe.ide_tpEmis == "2")
            {
                var empresaEmissorNfe = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                var empresaX509  = new Empresa();
                // CNPJ receives the CNPJ, or else the state registration digits. With neither, it
                // stays unset.
                if (!string.IsNullOrEmpty(empresaEmissorNfe.sistema_empresa.nume_cnpj))
                    empresaX509.CNPJ = empresaEmissorNfe.sistema_empresa.nume_cnpj;
                else if (!string.IsNullOrEmpty(empresaEmissorNfe.sistema_empresa.nume_inscricao_estadual))
                    empresaX509.CNPJ = TrataString.RemoveNaoNumeros(empresaEmissorNfe.sistema_empresa.nume_inscricao_estadual);

                empresaX509.X509Certificado = GerenciadorCertificadoDigital.BuscaNome(empresaEmissorNfe.nome_certificado_digital, true);

                // Replaces the shared static Empresa.Configuracoes list with this single entry, so
                // any settings other code stored there are dropped.
                Empresa.Configuracoes.Clear();
                Empresa.Configuracoes.Add(empresaX509);

                url += "&sign=" + Criptografia.SignWithRSASHA1(empresaX509.X509Certificado, MDFe.protMDFe_infProt_chMDFe);
            }


            // Fixed file name under TMP, so each generation overwrites the previous QR image. A
            // missing TMP variable makes Path.Combine throw.
            var caminhoImagem = Environment.GetEnvironmentVariable("TMP");
            var fileName = Path.Combine(caminhoImagem, "ImagemQrCode.png");

            // AutoSize lets the control size itself to the URL's QR code before that size is used
            // for the bitmap.
            var oControl = new QrCodeControl() { Text = url, AutoSize = true };
            var imagem = new Bitmap(oControl.Size.Width, oControl.Size.Height);
            // The bitmap is disposed right after saving; only the file path reaches the report.
            using (imagem)
            {

                oControl.DrawToBitmap(imagem, new Rectangle(new System.Drawing.Point(0, 0), imagem.Size));
                imagem.Save(fileName);
            }

            formRelatorio.DefineParametro("imagemQrCode", fileName);
            formRelatorio.DefineParametro("situacaoMDFe", MDFe.situ_mdfe);
            // Boolean computed from the same "2" check that drives the contingency text and the
            // signature.
            formRelatorio.DefineParametro("emitidoEmContingencia", MDFe.ide_tpEmis == "2");

            return formRelatorio;
        }
        
    }
}
