using System.Collections.Generic;

namespace Ralritor
{
    public partial class ralritor_o_s_oficina
    {
        /// <summary>
        /// The order's items whose product has no NCM (set by the workshop order's invoice
        /// generation before it opens the product list on them); not a column.
        /// </summary>
        public List<ralritor_o_s_oficina_item> listaSemNcm { get; set; }
    }
}
