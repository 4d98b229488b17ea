// Stand-in for Epson's printer status library (a device). The code only names its namespace; nothing in it is called.
namespace EpsonStatusAPI
{
    internal static class NamespaceMarker { }
}
