/*
 * Plain holder of public fields: strings, two DateTime values and one double, with no behaviour or
 * defaults.
 */
using System.Xml.Serialization;

namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
    public class Avulsa
    {
        public string CNPJ;
        public string xOrgao;
        public string matr;
        public string xAgente;
        public string fone;
        public string UF;
        public string nDAR;
        public System.DateTime dEmi;
        public double vDAR;
        public string repEmi;
        public System.DateTime dPag;
    }
}
