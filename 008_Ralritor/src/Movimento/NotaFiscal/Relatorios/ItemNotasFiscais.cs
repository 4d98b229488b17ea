/*
 * Holds one row of the fiscal-notes report. The parameterless constructor leaves every property at
 * its default for callers to fill. The constructor taking a fiscal_nfe copies the header, party
 * and total fields from that record and substitutes fallbacks for missing dates and numbers. The
 * item-level properties (product, unit, entry, exit, discount and balance values) are never set by
 * that constructor, so a row built from a note keeps them at zero or null. ItemDaNotasFiscal is a
 * separate small holder pairing an entry code with a unit and a quantity.
 */
using System;

namespace Ralritor.Movimento.NotaFiscal.Relatorios
{
    public class ItemNotasFiscais
    {
        public ItemNotasFiscais()
        {
        }

        /// <summary>
        /// The row of a note's header, as the report window lists the notes: its number, dates,
        /// situation, CFOP, model, recipient, sender and totals.
        /// </summary>
        public ItemNotasFiscais(fiscal_nfe nfe)
        {
            codigoLancamento = nfe.codi_nfe;
            // A note with no emission date gets DateTime.MinValue, so this non-nullable property
            // always holds a value.
            dataEmissao = nfe.ide_dEmi ?? DateTime.MinValue;
            // Falls back to the emission date assigned just above, so this line must stay after
            // it; a note with neither date ends with MinValue in both properties.
            dataEntradaSaida = nfe.ide_dSaiEnt ?? dataEmissao;
            tipoOperacaoEntradaSaida = nfe.tipo_nfe_entrada_saida;
            // A missing note number becomes 0.
            numeroNf = nfe.ide_nNF ?? 0;
            situacaoNF = nfe.situ_nfe;
            codigoCfop = nfe.codi_cfop.ToString();
            // When the note has no related CFOP record, descricaoCfop stays null while the code
            // column is still filled.
            if (nfe.fiscal_cfop != null)
                descricaoCfop = nfe.fiscal_cfop.natu_operacao;
            modeloNF = nfe.ide_mod;
            nomeDestinatario = nfe.ide_dest_xNome;
            // Prefers the CPF when it is non-empty, otherwise takes the CNPJ, which may itself be
            // null or empty.
            cpfCnpjDestinatario = !String.IsNullOrEmpty(nfe.ide_dest_cpf) ? nfe.ide_dest_cpf : nfe.ide_dest_cnpj;
            inscricaoEstadualDestinatario = nfe.ide_dest_ie;
            // The recipient's UF comes from its municipality record and stays null when that
            // record is absent.
            if (nfe.sistema_municipio_destinatario != null)
                ufDestinatario = nfe.sistema_municipio_destinatario.esta_municipio;
            nomeRemetente = nfe.ide_emit_xNome;
            cpfCnpjRemetente = !String.IsNullOrEmpty(nfe.ide_emit_cpf) ? nfe.ide_emit_cpf : nfe.ide_emit_cnpj;
            inscricaoEstadualRemetente = nfe.ide_emit_ie;
            // The sender's UF follows the same rule as the recipient's and stays null without a
            // municipality record.
            if (nfe.sistema_municipio_emitente != null)
                ufRemetente = nfe.sistema_municipio_emitente.esta_municipio;
            // Each total falls back to 0 when the note lacks it, so summing rows never meets a
            // null.
            valorProduto = nfe.total_ICMSTot_vProd ?? 0;
            valorDesconto = nfe.total_ICMSTot_vDesc ?? 0;
            baseCalcIcms = nfe.total_ICMSTot_vBC ?? 0;
            valorIcms = nfe.total_ICMSTot_vICMS ?? 0;
            baseCalcIcmsSubst = nfe.total_ICMSTot_vBCST ?? 0;
            valorIcmsSubst = nfe.total_ICMSTot_vST ?? 0;
            valorIpi = nfe.total_ICMSTot_vIPI ?? 0;
            valorSeguros = nfe.total_ICMSTot_vSeg ?? 0;
            valorOutras = nfe.total_ICMSTot_vOutro ?? 0;
            valorFrete = nfe.total_ICMSTot_vFrete ?? 0;
            valorTotal = nfe.total_ICMSTot_vNF ?? 0;
        }

        public Int32 codigoLancamento { get; set; }
        public DateTime dataEmissao { get; set; }
        public DateTime dataEntradaSaida { get; set; }
        public String tipoOperacaoEntradaSaida { get; set; }
        public Int32 numeroNf { get; set; }
        public String situacaoNF { get; set; }
        public String codigoCfop { get; set; }
        public String descricaoCfop { get; set; }
        public String modeloNF { get; set; }
        public String nomeDestinatario { get; set; }
        public String cpfCnpjDestinatario { get; set; }
        public String inscricaoEstadualDestinatario { get; set; }
        public String ufDestinatario { get; set; }
        public String nomeRemetente { get; set; }
        public String cpfCnpjRemetente { get; set; }
        public String inscricaoEstadualRemetente { get; set; }
        public String ufRemetente { get; set; }
        public Decimal valorProduto { get; set; }
        public Decimal valorDesconto { get; set; }
        public Decimal baseCalcIcms { get; set; }
        public Decimal valorIcms { get; set; }
        public Decimal baseCalcIcmsSubst { get; set; }
        public Decimal valorIcmsSubst { get; set; }
        public Decimal valorIpi { get; set; }
        public Decimal valorSeguros { get; set; }
        public Decimal valorOutras { get; set; }
        public Decimal valorFrete { get; set; }
        public Decimal valorTotal { get; set; }
        /// <summary>
        /// Neither constructor sets the fields from here on; they keep their defaults unless a
        /// caller assigns them.
        /// </summary>
        public Int32 codigoProduto { get; set; }
        public String codigoBarrasProduto { get; set; }
        public String nomeProduto { get; set; }
        public Int16 codigoUnidadeMedida { get; set; }
        public String nomeUnidadeMedida { get; set; }
        public Decimal quantidadeEntrada { get; set; }
        public Decimal valorUnitarioEntrada { get; set; }
        public Decimal valorTotalEntrada { get; set; }
        public Decimal quantidadeSaida { get; set; }
        public Decimal valorUnitarioSaida { get; set; }
        public Decimal valorTotalSaida { get; set; }
        /// <summary>
        /// Differs from valorDesconto only in letter case; they are separate properties, and only
        /// valorDesconto is filled from the note.
        /// </summary>
        public Decimal ValorDesconto { get; set; }
        public Decimal percentualDesconto { get; set; }
        public Decimal valorLiquido { get; set; }
        public Decimal quantidadeSaldo { get; set; }
        public Decimal valorSaldo { get; set; }
    }
    public class ItemDaNotasFiscal
    {
        public Int32 codigoLancamento { get; set; }
        public string unidadeMedida { get; set; }
        public Decimal quantidade { get; set; }
    }
}
