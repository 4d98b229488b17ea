/*
 * Holds one row of the sawn-timber entry mirror: measures, summed quantity and totals, the merge
 * key, the length column index, and preformatted text lines for printing.
 */
namespace Dalvatec.Movimento.OutrasEntradasMadeiraSerrada.Relatorios
{
    public class EspelhoOutrasEntradasMadeiraSerradaItem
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
        public decimal totalLinearPeca;
        public decimal totalCubicoPeca;
        public string linhaComprimento;
        public string linhaLargEspessura;
    }
}
