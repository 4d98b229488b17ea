using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using BarcodeLib.Barcode;
using Gma.QrCodeNet.Encoding.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.CTe.Relatorios
{
    /// <summary>
    /// Builds the printed companion of a CT-e (DACTE): one header row with the issuer, the parties,
    /// the cargo and the tax values, one row per NF-e carried, the barcode and the QR code of the
    /// access key.
    /// </summary>
    public class GeradorDacte
    {
        private readonly fiscal_cte CTe;
        private readonly RalritorEntidades Contexto;

        public GeradorDacte(fiscal_cte cte, RalritorEntidades contexto)
        {
            CTe = cte;
            Contexto = contexto;
        }

        public bool ExibeDacte()
        {
            new Report(GeraDacte(), true, false, "", true, "");
            return true;
        }

        public bool GravaDactePdf(string nomeCompletoPdfSalvar)
        {
            new Report(GeraDacte(), false, false, "", true, nomeCompletoPdfSalvar);
            return true;
        }

        private string Municipio(short? codigo)
        {
            var municipio = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == codigo);
            return municipio == null ? (codigo == -1 ? "EXTERIOR" : "") : municipio.nome_municipio.ToUpper() + " - " + municipio.esta_municipio;
        }

        private static string CnpjCpf(string cnpj, string cpf)
        {
            return string.IsNullOrWhiteSpace(cnpj) ? TrataString.FormataCpf(cpf, false) : TrataString.FormataCnpj(cnpj, false);
        }

        private RelatorioBase GeraDacte()
        {
            var relatorio = new RelatorioBase("Dacte", "", new Dacte(), false) { FonteDeDadosLocal = true };
            var municipioEmitente = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == CTe.ide_emit_codi_municipio);
            var cfop = Contexto.fiscal_cfop.FirstOrDefault(p => p.codi_cfop == CTe.codi_cfop);

            var c = new DacteCabecalho
            {
                identreg = "1",
                nomeemitente = CTe.ide_emit_xNome,
                fantasiaemitente = CTe.ide_emit_xFant,
                enderecoemitente = CTe.ide_emit_xLgr,
                numeroemitente = CTe.ide_emit_nro,
                bairroemitente = CTe.ide_emit_xBairro,
                cepemitente = TrataString.FormataCep(CTe.ide_emit_CEP),
                cidadeemitente = municipioEmitente?.nome_municipio.ToUpper(),
                ufemitente = municipioEmitente?.esta_municipio,
                foneemitente = Login.EmpresaRegistrada.fone_primario,
                ieemitente = CTe.ide_emit_IE,
                cnpjemitente = CnpjCpf(CTe.ide_emit_CNPJ, CTe.ide_emit_CPF),
                // tpCTe and tpServ as the CT-e layout numbers them.
                tipoCTe = CTe.ide_tpCTe == "1" ? "COMPLEMENTO" : CTe.ide_tpCTe == "2" ? "ANULAÇÃO" : CTe.ide_tpCTe == "3" ? "SUBSTITUTO" : "NORMAL",
                tipoServicoFrete = CTe.ide_tpServ == "1" ? "SUBCONTRATAÇÃO" : CTe.ide_tpServ == "2" ? "REDESPACHO" :
                    CTe.ide_tpServ == "3" ? "REDESPACHO INTERMEDIÁRIO" : CTe.ide_tpServ == "4" ? "SERVIÇO VINCULADO A MULTIMODAL" : "NORMAL",
                numeroCTe = string.Format("{0:###,###,###,##0}", CTe.ide_nCT),
                serieCTe = CTe.ide_serie,
                chaveacesso = TrataString.FormataChaveDeAcesso(CTe.protCTe_infProt_chCTe),
                numeroprotocolo = string.IsNullOrWhiteSpace(CTe.protCTe_infProt_nProt) ? "SEM PROTOCOLO"
                    : CTe.protCTe_infProt_nProt + " " + (CTe.protCTe_infProt_dhRecbto.HasValue ? CTe.protCTe_infProt_dhRecbto.Value.ToString("dd/MM/yyyy HH:mm:ss") : ""),
                dtemissao = CTe.ide_dEmi.HasValue ? CTe.ide_dEmi.Value.Add(CTe.ide_hEmi ?? TimeSpan.Zero).ToString("dd/MM/yyyy HH:mm:ss") : "",
                naturezaoperacao = cfop?.natu_operacao,
                municipioInicio = Municipio(CTe.codi_municipio_ini),
                municipioTermino = Municipio(CTe.codi_municipio_fim),
                nomeRemetente = CTe.ide_rem_xNome,
                cnpjRemetente = CnpjCpf(CTe.ide_rem_CNPJ, CTe.ide_rem_CPF),
                enderecoRemetente = CTe.ide_rem_xLgr,
                numeroRemetente = CTe.ide_rem_nro,
                bairroRemetente = CTe.ide_rem_xBairro,
                cepRemetente = TrataString.FormataCep(CTe.ide_rem_CEP),
                cidadeRemetente = Municipio(CTe.ide_rem_codi_municipio),
                ieRemetente = CTe.ide_rem_IE,
                nomeDestinatario = CTe.ide_dest_xNome,
                cnpjDestinatario = CnpjCpf(CTe.ide_dest_CNPJ, CTe.ide_dest_CPF),
                enderecoDestinatario = CTe.ide_dest_xLgr,
                numeroDestinatario = CTe.ide_dest_nro,
                bairroDestinatario = CTe.ide_dest_xBairro,
                cepDestinatario = TrataString.FormataCep(CTe.ide_dest_CEP),
                cidadeDestinatario = Municipio(CTe.ide_dest_codi_municipio),
                ieDestinatario = CTe.ide_dest_IE,
                produtoPredominante = CTe.tot_prodPred,
                outrasCaracteristicas = CTe.tot_outCat,
                quantidadeVolumes = string.Format("{0:n0}", CTe.tot_qVolume),
                descricaoVolumes = CTe.tot_descVolume,
                pesoBruto = string.Format("{0:n3}", CTe.tot_qBruto),
                pesoLiquido = string.Format("{0:n3}", CTe.tot_qLiquido),
                valorTotalCarga = string.Format("{0:n2}", CTe.tot_vCarga),
                basecalculoicms = string.Format("{0:n2}", CTe.base_calc_icms),
                aliquotaIcms = string.Format("{0:n2}", CTe.aliq_icms),
                valoricms = string.Format("{0:n2}", CTe.valo_icms),
                reducaoBaseCalcIcms = string.Format("{0:n2}", CTe.perc_red_bc_icms),
                valorfrete = string.Format("{0:n2}", CTe.valo_frete),
                valorReceber = string.Format("{0:n2}", CTe.valo_frete),
                codigoRNTRC = CTe.ide_emit_rntrc,
                observacoesComp = CTe.infAdic_xObsl,
                informacoescmpl01 = (CTe.ide_tpEmis != "1" && CTe.ide_tpEmis != null ? "EMISSÃO EM CONTINGÊNCIA. " : "") + CTe.infAdic_infCpl,
                informacoescmpl02 = string.IsNullOrEmpty(CTe.infAdic_infAdFisco) ? "" : "Informações de Interesse do Fisco: " + CTe.infAdic_infAdFisco,
                ambiente = CTe.ide_tpAmb == "2" ? "AMBIENTE DE HOMOLOGAÇÃO - SEM VALOR FISCAL" : ""
            };

            // The payer (tomador) is the sender (0), the recipient (3) or another party (4) stored on the CT-e.
            if (CTe.ide_tpTomador == "0")
            {
                c.nomeTomador = c.nomeRemetente; c.cnpjTomador = c.cnpjRemetente; c.enderecoTomador = c.enderecoRemetente;
                c.numeroTomador = c.numeroRemetente; c.bairroTomador = c.bairroRemetente; c.cepTomador = c.cepRemetente;
                c.cidadeTomador = c.cidadeRemetente; c.ieTomador = c.ieRemetente;
            }
            else if (CTe.ide_tpTomador == "3")
            {
                c.nomeTomador = c.nomeDestinatario; c.cnpjTomador = c.cnpjDestinatario; c.enderecoTomador = c.enderecoDestinatario;
                c.numeroTomador = c.numeroDestinatario; c.bairroTomador = c.bairroDestinatario; c.cepTomador = c.cepDestinatario;
                c.cidadeTomador = c.cidadeDestinatario; c.ieTomador = c.ieDestinatario;
            }
            else if (CTe.ide_tpTomador == "4")
            {
                c.nomeTomador = CTe.ide_toma_xNome; c.cnpjTomador = CnpjCpf(CTe.ide_toma_CNPJ, CTe.ide_toma_CPF); c.enderecoTomador = CTe.ide_toma_xLgr;
                c.numeroTomador = CTe.ide_toma_nro; c.bairroTomador = CTe.ide_toma_xBairro; c.cepTomador = TrataString.FormataCep(CTe.ide_toma_CEP);
                c.cidadeTomador = Municipio(CTe.ide_toma_codi_municipio); c.ieTomador = CTe.ide_toma_IE;
            }

            var itens = new List<DacteNFeItem>();
            var ordem = 0;
            foreach (var nfe in CTe.fiscal_cte_nfe.ToList())
                itens.Add(new DacteNFeItem
                {
                    identreg = (++ordem).ToString(), identregcabecalho = "1", tipoDoc = "NF-E", numeroNfe = nfe.nume_nfe.ToString(),
                    chaveNfe = TrataString.FormataChaveDeAcesso(nfe.chav_nfe), serieNfe = nfe.seri_nfe
                });

            // Table indexes follow the Dacte layout: header first, NF-e rows second.
            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(new List<DacteCabecalho> { c });
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(itens);

            var caminhoCodigoBarras = "";
            var caminhoQrCode = "";
            if (!string.IsNullOrWhiteSpace(CTe.protCTe_infProt_chCTe))
            {
                caminhoCodigoBarras = Path.GetTempFileName();
                new Linear
                {
                    Type = BarcodeType.CODE128, Data = CTe.protCTe_infProt_chCTe, AddCheckSum = true, UOM = UnitOfMeasure.PIXEL,
                    BarWidth = 1F, BarHeight = 82, LeftMargin = 10, RightMargin = 10,
                    ImageFormat = System.Drawing.Imaging.ImageFormat.Jpeg, ShowText = false
                }.drawBarcode(caminhoCodigoBarras);

                // The same address the CT-e carries in infCTeSupl/qrCodCTe.
                var controle = new QrCodeControl { Text = "https://www.sefaz.mt.gov.br/cte/qrcode?chCTe=" + CTe.protCTe_infProt_chCTe + "&tpAmb=1", AutoSize = true };
                caminhoQrCode = Path.Combine(Path.GetTempPath(), "ImagemQrCodeCTe.png");
                using (var imagem = new Bitmap(controle.Size.Width, controle.Size.Height))
                {
                    controle.DrawToBitmap(imagem, new Rectangle(new Point(0, 0), imagem.Size));
                    imagem.Save(caminhoQrCode);
                }
            }

            relatorio.DefineParametro("caminhoCodigoBarras", caminhoCodigoBarras);
            relatorio.DefineParametro("imagemQrCode", caminhoQrCode);
            relatorio.DefineParametro("regimeTributarioContribuinte", CTe.ide_emit_crt ?? "");
            return relatorio;
        }
    }
}
