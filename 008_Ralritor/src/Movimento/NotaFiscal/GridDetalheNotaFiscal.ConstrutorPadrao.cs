/*
 * Partial definition of the grid control's default constructor, which builds the XAML-declared
 * layout through InitializeComponent so the user control can serve as an IDetalheGrid detail grid.
 */
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using Gourmet;
using Ralritor.Utilitarios;
using System.Linq.Expressions;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    ///     Interaction logic for GridDetalheNotaFiscal.xaml
    /// </summary>
    public partial class GridDetalheNotaFiscal : UserControl, IDetalheGrid
    {
        public GridDetalheNotaFiscal()
        {
            InitializeComponent();
        }
    }
}
