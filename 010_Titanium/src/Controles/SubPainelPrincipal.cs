/*
 * A vertical WrapPanel with a fixed height of 510, so its children stack top to bottom and wrap
 * into a new column once that height is filled.
 */
using System.Windows;
using System.Windows.Controls;

namespace Titanium.Controles
{
    public class SubPainelPrincipal : WrapPanel
    {
        public SubPainelPrincipal()
        {
            Orientation = Orientation.Vertical;
            this.Height = 510;
            this.Margin = new Thickness(3,2,3,0);
        }
    }
}
