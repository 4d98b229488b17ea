/*
 * Value-type record of an item's COFINS data, with the CST code as text and doubles for base, rate
 * and amount, plus product-based base, rate and quantity. A default instance has a null CST and
 * zero amounts.
 */
namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
    public struct COFINS
    {
        public string CST;        // Código de Situação Tributária da COFINS 01
        public double vBC;        // Valor da Base de Calculo da COFINS
        public double pCOFINS;    // Aliquota da COFINS
        public double vCOFINS;    // Valor da COFINS
        public double vBCProd;    // Valor da Base de Calculo da COFINS
        public double vAliqProd;  // Valor da Aliquota de Produtos
        public double qBCProd;    // Quantidade Vendida
    }
}
