/*
 * Groups an item's fuel data, with an int ANP code, string descriptions and codes, and double
 * percentages and quantities. Because it is a struct, it embeds its CIDE and Encerrante values
 * directly, so copying a Comb also copies both nested records.
 */
namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
    public struct Comb
    {
        public int cProdANP; // Código de produto da ANP
        public string descANP; // Descrição do produto conforme ANP
        public double pGLP; // percentual do GLP derivado do petróleo no produto  Combustível
        public double pGNn; // percentual de gás natural nacional Combustível
        public double pGNi; // percentual de gás natural importado Combustível
        public double vPart; // Valor de partida Combustível
        public double pMixGN;  // Percentual do GLP derivado do petróleo no Gás Natural Combustível
        public string CODIF; // Código de autorização / registro do CODIF  Combustível
        public double qTemp; // Quantidade de combustível faturada à temperatura ambiente.  Combustível
        public string UFCons; // Sigla da UF de consumo Combustível

        /// <summary>
        /// Never null, because CIDE is a struct; when no values are set it holds zeros.
        /// </summary>
        public CIDE CIDE;
        /// <summary>
        /// Pump, nozzle and tank numbers together with the start and end readings, which are kept
        /// as strings.
        /// </summary>
        public Encerrante encerrante;
    }
}
