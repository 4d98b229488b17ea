/*
 * Gives Crystal Reports a cached-report factory for DecimoTerceiroGeral through ICachedReport.
 * CreateReport produces each new instance. The three setting properties return fixed values:
 * cacheable, no shared database logon and the default timeout; setting any of them changes
 * nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace Cash.FolhaPagamento.DecimoTerceiro.Relatorios
{
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedDecimoTerceiroGeral : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedDecimoTerceiroGeral()
        {
        }
       
        /// <summary>
        /// The getter returns true and the setter discards its value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Uses CachedReportConstants.DEFAULT_TIMEOUT from the Crystal library; no per-report
        /// timeout is kept.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Constructs a fresh DecimoTerceiroGeral and copies this component's Site to it, so each
        /// call returns its own document.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            DecimoTerceiroGeral rptDoc = new DecimoTerceiroGeral();
            rptDoc.Site = this.Site;
            return (ReportDocument)rptDoc;
        }
        
        /// <summary>
        /// No custom key is built from the request; null is returned.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            String key = null;
            return key;
        }
    }
}
