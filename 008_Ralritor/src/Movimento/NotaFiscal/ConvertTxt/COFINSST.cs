/*
 * Like COFINS but without a CST field: five doubles holding base, rate, quantity, product rate and
 * amount.
 */
namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
    public struct COFINSST
    {
        public double vBC;		//Valor da Base de Calculo da COFINS 
        public double pCOFINS;      //Aliquota da COFINS 
        public double qBCProd;		//Quantidade Vendida 
        public double vAliqProd;	//Valor da Aliquota de Produtos 
        public double vCOFINS;	//Valor da COFINS 
    }
}
