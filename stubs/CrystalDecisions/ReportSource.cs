// Stand-in for Crystal Reports' CrystalDecisions.ReportSource: the cached-report interface that the generated Cached* classes implement.
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}

// Namespaces that the code names in its usings and that hold nothing the code calls.
namespace CrystalDecisions.CrystalReports
{
    internal static class NamespaceMarker { }
}

namespace CrystalDecisions.Enterprise
{
    internal static class NamespaceMarker { }
}

namespace CrystalDecisions.Windows.Forms
{
    internal static class NamespaceMarker { }
}
