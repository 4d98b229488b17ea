/*
 * Holds an item's CIDE figures as three doubles and is embedded in Comb.
 */
namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
    public struct CIDE
    {
        public double qBCprod; // BC da CIDE 
        public double vAliqProd; // Valor da aliquota
        public double vCIDE; // Valor da CIDE
    }
}
