/*
 * Holds one item row of a load-list report as plain public fields: piece dimensions, quantity,
 * totals and ready-made text lines, with no logic.
 */
namespace Frota.Movimento.RomaneioDeCarga.Relatorios
{
    public class EspelhoRomaneioDeCargaItem
    {
        public int indiceItem; 
        public string nomeEspecie;
        public string tipoMadeiraSerrada;
        public int codigoRomaneio;
        public string chaveMedidas;
        public decimal comprimentoPeca;
        public decimal larguraPeca;
        public decimal espessuraPeca;
        public int quantidadePeca;
        /// <summary>
        /// Totals are stored as assigned; nothing here derives them from the dimensions or
        /// quantity.
        /// </summary>
        public decimal totalLinearPeca;
        public decimal totalCubicoPeca;
        public string linhaComprimento;
        public string linhaLargEspessura;
        public string linhaQuantidade;
    }
}
