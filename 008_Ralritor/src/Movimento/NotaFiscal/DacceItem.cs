/*
 * Holds one record as public string properties with no behaviour, so every value stays unparsed,
 * unchecked text and is null until set.
 */
using System.Runtime.Remoting.Contexts;
using System.Windows;
using System.Windows.Controls;
using Titanium;

namespace Ralritor.Movimento.NotaFiscal
{
    public class DacceItem
    {

        public string identreg { get; set; }
        public string identregcabecalho { get; set; }
        public string sequencia { get; set; }
        public string status { get; set; }
        /// <summary>
        /// Like the other properties, datahoraregistro and sequencia are plain strings, so callers
        /// convert them themselves.
        /// </summary>
        public string datahoraregistro { get; set; }
        public string numeroprotocolo { get; set; }
        public string descricao { get; set; }
        public string grupoAlterado { get; set; }
        public string campoAlterado { get; set; }
        public string conteudoAlterado { get; set; }


    }
}
