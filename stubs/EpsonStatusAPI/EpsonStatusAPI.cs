// Stand-in for Epson's printer status library (a device). The code only names its namespace; nothing in it is called.
namespace EpsonStatusAPI
{
    internal static class NamespaceMarker { }
}

namespace com.epson.pos.driver
{
    /// <summary>The printer status monitor; Cash's cash-day summary only declares a field of this type.</summary>
    public class StatusAPI
    {
    }
}
