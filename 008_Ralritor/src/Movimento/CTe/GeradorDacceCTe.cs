/*
 * Builds and shows the DacceCTe Crystal report for one fiscal_cte. The constructor looks up the
 * emitter and taker municipalities once. GeraDacceCTe then fills one header row from the CT-e
 * fields, adds one item row per fiscal_cte_carta_correcao_item, and draws a Code 128 barcode of
 * the access key into a temporary image file. ExibeDacceCTe is the public method that runs this
 * and hands the result to Report. For a TRANSMITIDO record it also looks for the authorized XML on
 * disk, but a missing file only raises a warning and the report is still built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BarcodeLib.Barcode;
using Ralritor.Movimento.CTe.Relatorios;
using Ralritor.Movimento.NotaFiscal;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.CTe
{
    /// <summary>
    /// Holds a fiscal_cte and the RalritorEntidades context it was read from. Each call to
    /// GeraDacceCTe rebuilds the report from the current state of that record.
    /// </summary>
    public class GeradorDacceCTe
    {
        /// <summary>
        /// Filled once in the constructor and read for the header's city and state fields; it is
        /// never refreshed afterwards.
        /// </summary>
        private sistema_municipio MunicipioEmitente;
        private sistema_municipio MunicipioDestinatario;
        private readonly fiscal_cte CTe;
        private RalritorEntidades Contexto;

        private string _resultadoGeracaoDacce;
        public string ResultadoGeracaoDacce
        {
            get => _resultadoGeracaoDacce;
            set => _resultadoGeracaoDacce = value;
        }

        /// <summary>
        /// Both lookups use FirstOrDefault, so a municipality code with no matching
        /// sistema_municipio row leaves the matching field null.
        /// </summary>
        public GeradorDacceCTe(fiscal_cte cte, RalritorEntidades contexto)
        {
            CTe = cte;
            Contexto = contexto;

            MunicipioEmitente =
                contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == CTe.ide_emit_codi_municipio);

            MunicipioDestinatario =
                contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == CTe.ide_toma_codi_municipio);
        }

        /// <summary>
        /// Always returns true, whatever happens while the report is built or shown.
        /// </summary>
        public bool ExibeDacceCTe()
        {
            var relatorio = GeraDacceCTe();
            new Report(relatorio);
            return true;
        }

        /// <summary>
        /// Header rows go to report table 0 and item rows to table 1. The barcode path is passed as
        /// the caminhoCodigoBarras parameter, which is set in both branches so the report always
        /// receives it.
        /// </summary>
        private RelatorioBase GeraDacceCTe()
        {
            var relatorio = new RelatorioBase("DacceCTe", "", new DacceCTe());

            relatorio.FonteDeDadosLocal = true;
            var lstCabecalho = new List<DacceCabecalho>();
            var lstItem = new List<DacceItem>();

            DacceCabecalho cabecalho = new DacceCabecalho();

            // Only TRANSMITIDO records are checked for the authorized XML. Other states skip the
            // check, and for any state the header is filled from the database fields, not from the
            // file.
            if (CTe.situ_cte == "TRANSMITIDO")
            {
                var pastaBase = Path.Combine(Login.PastaArquivosComunsValrazo, "CTe");
                // Gives year then month as six digits from the protocol receipt time. With no
                // receipt time it is empty, and Path.Combine skips that empty segment, so the file
                // is looked for one folder higher.
                var mesEmissao = CTe.protCTe_infProt_dhRecbto.HasValue ? CTe.protCTe_infProt_dhRecbto.Value.ToString("yyyyMM") : "";
                // Path layout: PastaArquivosComunsValrazo\CTe\<company CNPJ, or digits only of its
                // state registration when CNPJ is empty>\Enviado\Autorizados\<month>\<access
                // key>-procCTe.xml.
                var caminhoArquivo = Path.Combine(pastaBase, string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj) ? Titanium.Utilitarios.TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_inscricao_estadual) : Login.EmpresaRegistrada.nume_cnpj, "Enviado", "Autorizados", mesEmissao, CTe.protCTe_infProt_chCTe + "-procCTe.xml");
                // The result of this check is not used again; generation goes on whether or not
                // the file exists.
                if (!File.Exists(caminhoArquivo))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Arquivo XML \n" + caminhoArquivo + "\ndeste CT-e não foi encontrado.", CorFundo.Vermelha);
                }
            }

            cabecalho.nomeemitente = CTe.ide_emit_xNome;
            // A blank CNPJ falls back to the CPF, so a person emitter shows a formatted CPF in the
            // same cnpjemitente field.
            cabecalho.cnpjemitente = string.IsNullOrWhiteSpace(CTe.ide_emit_CNPJ)
                ? TrataString.FormataCpf(CTe.ide_emit_CPF, false)
                : TrataString.FormataCnpj(CTe.ide_emit_CNPJ, false);
            cabecalho.enderecoemitente = CTe.ide_emit_xLgr;

            // Number and complement are appended only when present. Example: xLgr "Rua A", nro
            // "10", xCpl "Sala 2" gives "Rua A 10 - Sala 2"; with both blank, only "Rua A" is
            // shown.
            if (!string.IsNullOrWhiteSpace(CTe.ide_emit_nro))
                cabecalho.enderecoemitente += " " + CTe.ide_emit_nro;

            if (!string.IsNullOrWhiteSpace(CTe.ide_emit_xCpl))
                cabecalho.enderecoemitente += " - " + CTe.ide_emit_xCpl;

            cabecalho.bairroemitente = CTe.ide_emit_xBairro;
            cabecalho.ieemitente = CTe.ide_emit_IE;
            cabecalho.cepemitente = TrataString.FormataCep(CTe.ide_emit_CEP);
            cabecalho.cidadeemitente = MunicipioEmitente.nome_municipio.ToUpper();
            cabecalho.ufemitente = MunicipioEmitente.esta_municipio;

            // Replaces the ide_emit_xNome value set above with the logged-in company's legal name,
            // so the printed emitter name comes from Login and not from the CT-e.
            cabecalho.nomeemitente = Login.EmpresaRegistrada.nome_razao_social;

            cabecalho.nomedestinatario = CTe.ide_toma_xNome;
            cabecalho.cnpjdestinatario = string.IsNullOrWhiteSpace(CTe.ide_toma_CNPJ)
                ? TrataString.FormataCpf(CTe.ide_toma_CPF, false)
                : TrataString.FormataCnpj(CTe.ide_toma_CNPJ, false);
            cabecalho.enderecodestinatario = CTe.ide_toma_xLgr;

            if (!string.IsNullOrWhiteSpace(CTe.ide_toma_nro))
                cabecalho.enderecodestinatario += " " + CTe.ide_toma_nro;

            if (!string.IsNullOrWhiteSpace(CTe.ide_toma_xCpl))
                cabecalho.enderecodestinatario += " - " + CTe.ide_toma_xCpl;

            cabecalho.bairrodestinatario = CTe.ide_toma_xBairro;
            cabecalho.iedestinatario = CTe.ide_toma_IE;
            cabecalho.cepdestinatario = TrataString.FormataCep(CTe.ide_toma_CEP);
            // Taker municipality code -1 prints EXTERIOR as the city and EX as the state, without
            // reading MunicipioDestinatario.
            cabecalho.cidadedestinatario = CTe.ide_toma_codi_municipio == -1
                ? "EXTERIOR"
                : MunicipioDestinatario.nome_municipio.ToUpper();
            cabecalho.ufdestinatario = CTe.ide_toma_codi_municipio == -1 ? "EX" : MunicipioDestinatario.esta_municipio;
            cabecalho.numeronfe = CTe.ide_nCT.ToString();

            // identreg "1" here and identregcabecalho "1" on every item tie all item rows to this
            // single header row.
            cabecalho.identreg = "1";
            cabecalho.chaveacesso = TrataString.FormataChaveDeAcesso(CTe.protCTe_infProt_chCTe);
            cabecalho.numeroprotocolo = CTe.protCTe_infProt_nProt;
            cabecalho.serienfe = CTe.ide_serie;
            cabecalho.modelonfe = CTe.ide_mod;
            cabecalho.mesemissao = CTe.ide_dEmi.Value.ToString();
            lstCabecalho.Add(cabecalho);

            #region Lista de itens

            int ordem0 = 0;
            // The sequence counts fiscal_cte_carta_correcao records, not items, so items of the
            // same record share a number. Example: records with 2 and 3 items give sequences
            // 1,1,2,2,2. A record with no items still moves the count forward.
            foreach (var cartaCorrecao in CTe.fiscal_cte_carta_correcao)
            {
                ordem0++;
                foreach (var itemCartaCorrecao in cartaCorrecao.fiscal_cte_carta_correcao_item)
                {
                    var itemCTE = new DacceItem();
                    itemCTE.identreg = "1";
                    itemCTE.identregcabecalho = "1";
                    itemCTE.sequencia = ordem0.ToString();
                    // When GerenciadorObjetos.EstaNullOuMinValue flags the registration time, it
                    // prints as ??. Otherwise it is formatted as day/month/year with 24-hour time.
                    itemCTE.datahoraregistro = GerenciadorObjetos.EstaNullOuMinValue(cartaCorrecao.proc_retDhRegEvento) ? "??" : cartaCorrecao.proc_retDhRegEvento.Value.ToString("dd/MM/yyyy HH:mm:ss");
                    itemCTE.descricao = cartaCorrecao.titu_motivo_carta_correcao??"?";
                    itemCTE.status = cartaCorrecao.proc_eventoStatus??"";
                    // Only status 135 gets the descriptive suffix, giving "135-Evento Registrado e
                    // vinculado ao CT-e". Other codes print bare, and a null status prints empty.
                    if (cartaCorrecao.proc_eventoStatus=="135")
                        itemCTE.status = itemCTE.status + "-Evento Registrado e vinculado ao CT-e";
                    itemCTE.numeroprotocolo = cartaCorrecao.proc_retNProt??"SEM PROTOCOLO";
                    itemCTE.grupoAlterado = itemCartaCorrecao.grup_alterado;
                    itemCTE.campoAlterado = itemCartaCorrecao.camp_alterado;
                    itemCTE.conteudoAlterado = itemCartaCorrecao.valo_alterado;
                    lstItem.Add(itemCTE);
                }
            }

            #endregion

            // Data is bound to the tables by position, so the DacceCTe layout must keep the header
            // table first and the item table second.
            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(lstCabecalho);
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(lstItem);

            if (!string.IsNullOrWhiteSpace(CTe.protCTe_infProt_chCTe))
            {
                // GetTempFileName creates a uniquely named temporary file and returns its path.
                // The barcode image is drawn to that path, and the report receives the path as a
                // parameter.
                string caminhoCodigoBarras = Path.GetTempFileName();
                // Encodes the raw access key as Code 128 with checksum and no human-readable text,
                // 82 pixels tall, with 10-pixel margins, saved as JPEG.
                Linear cod = new Linear
                {
                    Type = BarcodeType.CODE128,
                    Data = CTe.protCTe_infProt_chCTe,
                    AddCheckSum = true,
                    UOM = UnitOfMeasure.PIXEL,
                    BarWidth = 1F,
                    BarHeight = 82,
                    LeftMargin = 10,
                    RightMargin = 10,
                    ImageFormat = System.Drawing.Imaging.ImageFormat.Jpeg,
                    ShowText = false,
                };
                cod.drawBarcode(caminhoCodigoBarras);
                relatorio.DefineParametro("caminhoCodigoBarras", caminhoCodigoBarras);
            }
            else
                relatorio.DefineParametro("caminhoCodigoBarras", "");

            return relatorio;
        }
    }
}
