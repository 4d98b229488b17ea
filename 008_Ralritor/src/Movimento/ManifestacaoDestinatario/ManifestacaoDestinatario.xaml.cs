/*
 * WPF user control whose code-behind only loads its XAML layout.
 */
using System.Windows.Controls;

namespace Ralritor.Movimento.ManifestacaoDestinatario
{
    /// <summary>
    /// Interaction logic for ManifestacaoDestinatario.xaml
    /// </summary>
    public partial class GridDetalheManifestacaoDestinatario : UserControl
    {
        public GridDetalheManifestacaoDestinatario()
        {
            // Builds the controls declared in the XAML, so it must run before they are used.
            InitializeComponent();
        }
    }
}
