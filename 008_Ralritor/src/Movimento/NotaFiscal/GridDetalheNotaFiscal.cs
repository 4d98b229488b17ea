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

        /// <summary>
        /// Recalcula os totais da nota atual a partir dos seus itens e dos valores digitados na nota.
        /// </summary>
        private void AtualizaTotaisNotaFiscal()
        {
            var notaFiscal = (fiscal_nfe)View.CurrentItem;
            TotaisNotaFiscal.Atualiza(notaFiscal, notaFiscal.fiscal_nfe_item);

        }

    }
}
