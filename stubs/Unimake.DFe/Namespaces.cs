// Stand-in for Unimake.DFe (the tax authority's NF-e/NFC-e/CT-e/MDF-e services, which can't be had here): the
// namespaces that the code's usings name and that hold no class of the stand-in.
namespace Unimake.DFe
{
    internal static class NamespaceMarker { }
}

namespace Unimake.Business.DFe.Driver
{
    internal static class NamespaceMarker { }
}

namespace Unimake.Business.DFe.Security
{
    internal static class NamespaceMarker { }
}

namespace Unimake.Business.DFe.Utility
{
    internal static class NamespaceMarker { }
}

namespace Unimake.Business.DFe.Servicos.Enums
{
    internal static class NamespaceMarker { }
}

namespace Unimake.Business.DFe.Xml.NFCe
{
    internal static class NamespaceMarker { }
}

namespace Unimake.Business.DFe.Xml.NFCom
{
    internal static class NamespaceMarker { }
}

namespace Unimake.Business.DFe.Servicos.NFCe
{
    internal static class NamespaceMarker { }
}
