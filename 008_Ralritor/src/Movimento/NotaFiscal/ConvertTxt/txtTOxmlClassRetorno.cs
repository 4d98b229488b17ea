/*
 * Holds four values handed back together: an XML file name, a key string, and an invoice number
 * and series, all set by the single constructor and still writable afterwards through their
 * properties.
 */
using System;

// ReSharper disable NotResolvedInText
// ReSharper disable InconsistentNaming

namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
    public class txtTOxmlClassRetorno
    {
        public int NotaFiscal { get; set; }
        public int Serie { get; set; }
        public String XMLFileName { get; set; }
        public String ChaveNFe { get; set; }

        public txtTOxmlClassRetorno(String xmlFileName, String chaveNFe, int notaFiscal, int serie)
        {
            this.XMLFileName = xmlFileName;
            this.ChaveNFe = chaveNFe;
            this.NotaFiscal = notaFiscal;
            this.Serie = serie;
        }

    }
}
