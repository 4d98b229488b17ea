/*
 * Plain settable properties with no logic; codigoContaRateio, being short, only holds values from
 * -32768 to 32767.
 */
namespace Cash.Movimento.CaixaDiario.Relatorios
{
    public class CaixaManualRateioItem
    {
        public int codiLancamento { get; set; }
		public short codigoContaRateio { get; set; }
		public string nomeContaRateio { get; set; }
		public string tipoEntradaSaida { get; set; }
		public decimal valorLancamento { get; set; }
    }
}
