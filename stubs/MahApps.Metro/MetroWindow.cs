// Stand-in for MahApps.Metro's MetroWindow: the styled window that Titanium.Principal derives from, here a plain WPF
// window (the program's main windows set only Window members on it).
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]
[assembly: XmlnsPrefix("http://metro.mahapps.com/winfx/xaml/controls", "metro")]

namespace MahApps.Metro.Controls
{
    public class MetroWindow : Window
    {
    }
}

// Named by a using in the code; nothing in it is called.
namespace MahApps.Metro.Controls.Dialogs
{
    internal static class NamespaceMarker { }
}
