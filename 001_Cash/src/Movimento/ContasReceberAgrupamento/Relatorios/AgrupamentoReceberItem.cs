/*
 * Holds one detail row of the grouping report. Identifiers, names and dates are stored as
 * preformatted strings, and amounts as decimals that the report formats itself.
 */
namespace Cash.Movimento.ContasReceberAgrupamento.Relatorios
{
    public class AgrupamentoReceberItem
    {
        public string numeroContasReceber { get; set; }
        public string dataEmissao { get; set; }
        public string nomeCliente { get; set; }
        public string numeroDocumento { get; set; }
        public string dataVencimento { get; set; }
        public decimal valorDocumento { get; set; }
        public decimal valorAcrescimos { get; set; }
        public decimal valorDeducoes { get; set; }
        public decimal valorRecParciais { get; set; }
        public decimal valorTotalLiquido { get; set; }

    }
}
