using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Lógica interna para GridDetalheNotaFiscal.xaml
    /// </summary>
    public partial class GridDetalheNotaFiscal : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this panel; it starts at zero.
        /// </summary>
        public static int CodigoEmbarqueGraoComercial     = 0;
    }
}
