/*
 * Plain data holders: a municipality code and name with a list of documents, each holding
 * tipoDocMDFe and chDocMDFe; the list starts null.
 */
using System.Collections.Generic;

namespace Ralritor.Movimento.MDFe
{
    public class ItemDocMunicipioDescargaMDFe
    {
        public string codigoMunicipioDescarga;
        public string nomeMunicipioDescarga;
        public List<ItemDocDescargaMDFe> ListaDocumentoMDFe;
    }

    public class ItemDocDescargaMDFe
    {
        public string tipoDocMDFe;
        public string chDocMDFe;
    }
}
