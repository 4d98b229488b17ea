/*
 * Plain data holders: an unloading municipality with its code, name and list of documents, each
 * document carrying a type and a key.
 */
using System.Collections.Generic;

namespace Ralritor.Movimento.CTe
{
    public class ItemDocMunicipioDescargaCTe
    {
        public string codigoMunicipioDescarga;
        public string nomeMunicipioDescarga;
        public List<ItemDocDescargaCTe> ListaDocumentoCTe;
    }

    public class ItemDocDescargaCTe
    {
        public string tipoDocCTe;
        public string chDocCTe;
    }
}
