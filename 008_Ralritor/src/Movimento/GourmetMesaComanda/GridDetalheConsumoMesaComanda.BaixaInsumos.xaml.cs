/*
 * Adds one static on/off setting to the partial grid control; it starts switched off.
 */
using System.ComponentModel;
using System.Windows.Controls;
using Titanium.Controles;
namespace Ralritor.Movimento.GourmetMesaComanda
{
    /// <summary>
    /// Interaction logic for GridDetalheConsumoMesaComanda.xaml
    /// </summary>
    public partial class GridDetalheConsumoMesaComanda : System.Windows.Controls.UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Being static and public, one value is shared by every instance, and any code can change
        /// it at runtime.
        /// </summary>
        public static bool UtilizaBaixaDeInsumosIngredientes = false;
    }
}
