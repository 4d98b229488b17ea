#region Config

using System.Windows.Controls;
using Titanium.Controles;

#endregion

namespace Ralritor.Movimento.Venda
{

    /// <summary>
    /// Interaction logic for GridDetalheVenda.xaml
    /// </summary>
    public partial class GridDetalheVenda : UserControl, IDetalheGrid
    {

    }
}
