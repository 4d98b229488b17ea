/*
 * Turns one fiscal_nfe record into a three-table report and sends it to the screen, to a PDF file
 * or to a printer. The constructor keeps the note and the data context, looks up the emitter and
 * recipient municipalities and derives the "E", "I" or "N" code from their states. Each public
 * output method calls GeraDanfe, which reads the note again at call time. It then hands the
 * finished report to Report with arguments that pick the destination.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using Titanium;
using System.Windows;
using Ralritor.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal.Relatorios
{
    public partial class GeradorDanfe
    {
        /// <summary>
        /// Set only when the note carries a nonzero emitter municipality code. When it stays null,
        /// GeraDanfe prints an empty city and state for the emitter.
        /// </summary>
        private sistema_municipio MunicipioEmitente;
        private sistema_municipio MunicipioDestinatario;
        private string TipoEstadualInter;
        private fiscal_nfe NFe;
        private RalritorEntidades Contexto;
        private string _resultadoGeracaoDanfe;
        public string ResultadoGeracaoDanfe{get{ return _resultadoGeracaoDanfe; }set{ _resultadoGeracaoDanfe = value; }}

        public GeradorDanfe(fiscal_nfe nfe, RalritorEntidades contexto)
        {
            NFe = nfe;
            Contexto = contexto;
            // "E" is the default and holds unless both municipalities resolve or the recipient
            // relationship's municipality is -1.
            TipoEstadualInter = "E";

            // First throws if no municipality matches the code. The recipient lookup below uses
            // FirstOrDefault, so an unknown code there just leaves MunicipioDestinatario null.
            if (nfe != null && !GerenciadorObjetos.EstaNuloOuZero(nfe.ide_emit_codi_municipio) )
                MunicipioEmitente = Contexto.sistema_municipio.First(p => p.codi_municipio == nfe.ide_emit_codi_municipio);

            // A null code counts as 0 and skips the lookup, and so does -1. In both cases
            // MunicipioDestinatario stays null.
            if (nfe != null && (nfe.ide_dest_codi_municipio ?? 0) > 0)
                MunicipioDestinatario = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == nfe.ide_dest_codi_municipio);

            // The same state on both sides gives "E". A fuel-station login with ide_tpNF "1" also
            // gives "E", whatever the states are. For example, an emitter in SP and a recipient in
            // RJ without the fuel-station activity gives "I".
            if (MunicipioDestinatario != null && MunicipioEmitente != null)
                TipoEstadualInter = ((MunicipioEmitente.esta_municipio == MunicipioDestinatario.esta_municipio) || (Login.AtividadePostoCombustivel && nfe.ide_tpNF == "1")) ? "E" : "I";

            // This check runs last, so "N" overrides any E/I result computed above.
            if (NFe.geral_relacionamento_destinatario?.codi_municipio == -1)
                TipoEstadualInter = "N";
        }

        /// <summary>
        /// Monta o DANFE da nota: o cabeçalho (emitente, destinatário, totais, transporte), um item
        /// por item da nota e as parcelas em até 12 faturas, com o logotipo e o código de barras da
        /// chave como parâmetros.
        /// </summary>
        private RelatorioBase GeraDanfe()
        {
            var relatorioBase = new RelatorioBase("Danfe", "", new Danfe(), false) {FonteDeDadosLocal = true};

            // identreg "1" is the key that the item rows and the invoice row point back to through
            // identregcabecalho. Document fields show the CNPJ when it is not blank and otherwise
            // the formatted CPF. Missing dates become empty strings, money uses two decimals and
            // weights use three.
            var cabecalho = new DanfeCabecalho
            {
                identreg = "1",
                nomeemitente = NFe.ide_emit_xNome,
                fantasiaemitente = NFe.ide_emit_xFant,
                enderecoemitente = NFe.ide_emit_xLgr,
                numeroemitente = NFe.ide_emit_nro,
                bairroemitente = NFe.ide_emit_xBairro,
                cepemitente = TrataString.FormataCep(NFe.ide_emit_cep),
                cidadeemitente = MunicipioEmitente == null ? "" : MunicipioEmitente.nome_municipio.ToUpper(),
                ufemitente = MunicipioEmitente == null ? "" : MunicipioEmitente.esta_municipio,
                foneemitente = EmpresaRegistrada.fone_primario,
                ieemitente = NFe.ide_emit_ie,
                cnpjemitente = string.IsNullOrWhiteSpace(NFe.ide_emit_cnpj) ? TrataString.FormataCpf(NFe.ide_emit_cpf, false) : TrataString.FormataCnpj(NFe.ide_emit_cnpj, false),
                flentradasaida = NFe.ide_tpNF,
                numeronfe = NFe.ide_nNF.ToString(),
                serienfe = NFe.ide_serie,
                chaveacesso = TrataString.FormataChaveDeAcesso(NFe.protNFe_infProt_chNFe),
                numeroprotocolo = NFe.protNFe_infProt_nProt,
                statusCancelada = NFe.situ_nfe == "CANCELADA" ? "S" : "N",
                naturezaoperacao = NFe.ide_natOp,
                nomedestinatario = NFe.ide_dest_xNome,
                cnpjdestinatario = string.IsNullOrWhiteSpace(NFe.ide_dest_cnpj) ? TrataString.FormataCpf(NFe.ide_dest_cpf, false) : TrataString.FormataCnpj(NFe.ide_dest_cnpj, false),
                enderecodestinatario = NFe.ide_dest_xLgr,
                numerodestinatario = NFe.ide_dest_nro,
                bairrodestinatario = NFe.ide_dest_xBairro,
                cepdestinatario = TrataString.FormataCep(NFe.ide_dest_cep),
                cidadedestinatario = NFe.ide_dest_codi_municipio == -1 ? "EXTERIOR" : MunicipioDestinatario == null ? "" : MunicipioDestinatario.nome_municipio.ToUpper(),
                ufdestinatario = NFe.ide_dest_codi_municipio == -1 ? "EX" : MunicipioDestinatario == null ? "" : MunicipioDestinatario.esta_municipio,
                iedestinatario = NFe.ide_dest_ie,
                dtemissao = NFe.ide_dEmi == null ? "" : NFe.ide_dEmi.Value.ToShortDateString(),
                dtsaida = NFe.ide_dSaiEnt == null ? "" : NFe.ide_dSaiEnt.Value.ToShortDateString(),
                hrsaida = NFe.ide_hSaiEnt == null ? "" : NFe.ide_hSaiEnt.Value.ToString(@"hh\:mm"),
                basecalculoicms = string.Format("{0:n2}", NFe.total_ICMSTot_vBC),
                valoricms = string.Format("{0:n2}", NFe.total_ICMSTot_vICMS),
                basecalculoicmsst = string.Format("{0:n2}", NFe.total_ICMSTot_vBCST),
                valoricmsst = string.Format("{0:n2}", NFe.total_ICMSTot_vST),
                valortotalprodutos = string.Format("{0:n2}", NFe.total_ICMSTot_vProd),
                valorfrete = string.Format("{0:n2}", NFe.total_ICMSTot_vFrete),
                valorseguro = string.Format("{0:n2}", NFe.total_ICMSTot_vSeg),
                desconto = string.Format("{0:n2}", NFe.total_ICMSTot_vDesc),
                outrasdespesasacessorias = string.Format("{0:n2}", NFe.total_ICMSTot_vOutro),
                valortotalipi = string.Format("{0:n2}", NFe.total_ICMSTot_vIPI),
                valortotalnfe = string.Format("{0:n2}", NFe.total_ICMSTot_vNF),
                nometransportador = NFe.transp_xNome,
                flfrete = NFe.transp_modFrete,
                codigoantt = NFe.transp_codigo_antt,
                placaveiculo = NFe.transp_placa,
                ufplacaveiculo = NFe.transp_ufPlaca,
                cnpjtransportador = string.IsNullOrWhiteSpace(NFe.transp_cnpj) ? TrataString.FormataCpf(NFe.transp_cpf, false) : TrataString.FormataCnpj(NFe.transp_cnpj, false),
                enderecotransportador = NFe.transp_xEnder,
                ietransportador = NFe.transp_ie,
                quantidade = NFe.transp_qVol.ToString(),
                especie = NFe.transp_esp,
                marca = NFe.transp_marca,
                pesobruto = string.Format("{0:n3}", NFe.transp_pesoB),
                pesoliquido = string.Format("{0:n3}", NFe.transp_pesoL),
                informacoescmpl01 = NFe.infAdic_infCpl,
                pathlogotipo = GerenciadorParametros.ObterParametro(EmpresaRegistrada, Titanium.Parametros.E_CAMINHO_IMAGEM_LOGOTIPO),
                ambiente = NFe.ide_tpAmb
            };

            // Rows are ordered by nume_item, and each row's identreg is that item number. Quantity
            // uses three decimals, unit price four and the other amounts two. The CFOP is empty
            // when the item has no fiscal_cfop.
            var itens = NFe.fiscal_nfe_item.OrderBy(p => p.nume_item).Select(p => new DanfeItem
            {
                identreg = p.nume_item.ToString(),
                identregcabecalho = "1",
                codigo = p.nume_codigo_barras_produto,
                descricao = p.nome_produto,
                ncmsh = p.nume_ncm,
                cfop = p.fiscal_cfop == null ? "" : p.fiscal_cfop.cfop_estadual,
                un = p.unid_medida,
                quantidade = string.Format("{0:n3}", p.qtde_item),
                valorunitario = string.Format("{0:n4}", p.valo_unitario),
                valortotal = string.Format("{0:n2}", p.valo_total),
                basecalculoicms = string.Format("{0:n2}", p.valo_bc_icms),
                valoricms = string.Format("{0:n2}", p.valo_icms),
                aliquotaicms = string.Format("{0:n2}", p.perc_aliq_icms),
                aliquotaipi = string.Format("{0:n2}", p.perc_aliq_ipi),
                valoripi = string.Format("{0:n2}", p.valo_ipi),
                basecalculoicmsst = string.Format("{0:n2}", p.valo_bc_icms_st),
                valoricmsst = string.Format("{0:n2}", p.valo_icms_st),
                desconto = string.Format("{0:n2}", p.valo_desconto)
            }).ToList();

            // A single invoice row holds up to twelve installment texts, one in each numbered
            // property.
            var faturas = new DanfeFaturas {identreg = "1", identregcabecalho = "1"};
            // Take(12) matches the twelve slots, so installments after the twelfth by nume_parcela
            // are left out of the report.
            var parcelas = NFe.fiscal_nfe_modalidade_pagamento.OrderBy(p => p.nume_parcela).Take(12).ToList();
            for (var i = 0; i < parcelas.Count; i++)
            {
                // Each slot reads "number date value". The number is nume_duplicata or, when that
                // is null, nume_parcela. The date is a short date and the value has two decimals
                // in the current culture. For example, installment 2 with no duplicate number and
                // a value of 150.5 gives "2 <short date> 150,50" under pt-BR.
                var fatura = string.Format("{0} {1:d} {2:n2}", parcelas[i].nume_duplicata ?? parcelas[i].nume_parcela.ToString(), parcelas[i].data_vencimento, parcelas[i].valo_modalidade);
                // The property name is built from the zero-based index with two digits, so i = 0
                // gives "fatura01" and i = 11 gives "fatura12". DanfeFaturas must expose each of
                // these as a settable string property.
                typeof(DanfeFaturas).GetProperty("fatura" + (i + 1).ToString("00")).SetValue(faturas, fatura, null);
            }

            // Tables are filled by position: 0 is the header, 1 the items and 2 the invoices. This
            // order has to match the table order of the report definition.
            relatorioBase.ClasseRelatorio.Database.Tables[0].SetDataSource(new List<DanfeCabecalho> {cabecalho});
            relatorioBase.ClasseRelatorio.Database.Tables[1].SetDataSource(itens);
            relatorioBase.ClasseRelatorio.Database.Tables[2].SetDataSource(new List<DanfeFaturas> {faturas});
            return relatorioBase;
        }

        /// <summary>
        /// Builds the report and shows it on screen. Returns true once Report has been constructed.
        /// </summary>
        public bool ExibeDanfe()
        {
            var relatorioBase = GeraDanfe();

            // Gera o relatório mostrando em tela.
            new Report(relatorioBase, true, false, "", true, "", 1);

            return true;
        }

        /// <summary>
        /// Builds the report and passes the full file path to Report so the output goes to a PDF
        /// instead of the screen. Returns true once Report has been constructed.
        /// </summary>
        public bool GravaDanfePdf(string nomeCompletoPdfSalvar)
        {
            var relatorioBase = GeraDanfe();

            new Report(relatorioBase, false, false, "", true, nomeCompletoPdfSalvar, 1);

            return true;
        }

        //METODO QUE IMPRIME O RELATORIO.
        public bool ImprimeDanfe()
        {
            string printerName = "";
            var printDialog = new System.Windows.Forms.PrintDialog {PrinterSettings = new System.Drawing.Printing.PrinterSettings()};

            // The printer dialog runs before the report is built, so cancelling it returns false
            // without running GeraDanfe.
            var dialogResult = printDialog.ShowDialog();

            if (dialogResult != System.Windows.Forms.DialogResult.OK) return false;

            printerName = printDialog.PrinterSettings.PrinterName;
            // The number of copies chosen in the dialog is passed to Report as a short.
            var optionCopias = short.Parse(printDialog.PrinterSettings.Copies.ToString());

            var relatorioBase = GeraDanfe();

            new Report(relatorioBase, false, false, printerName, true, "", optionCopias);

            return true;
        }
    }
}
