using System.Collections.Generic;

namespace Gourmet.Venda
{
    /// <summary>The sales-items view a sales report reads: its query and the query's parameters by name.</summary>
    public class VendaItemView
    {
        public string Sql { get; set; }
        public Dictionary<string, object> Parametros { get; } = new Dictionary<string, object>();
    }
}
