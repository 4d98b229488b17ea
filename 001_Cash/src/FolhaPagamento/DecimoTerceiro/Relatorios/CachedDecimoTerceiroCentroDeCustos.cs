/*
 * Wraps the DecimoTerceiroCentroDeCustos report as a Crystal Reports ICachedReport component. The
 * report engine obtains fresh instances through CreateReport and reads fixed cache settings from
 * the properties. Every setter here discards its value, so the cache flags and the timeout cannot
 * be changed at runtime.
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
    public class CachedDecimoTerceiroCentroDeCustos : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedDecimoTerceiroCentroDeCustos()
        {
        }
       
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        
        /// <summary>
        /// Always false, so database logon info is not shared; assigning true has no effect.
        /// </summary>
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
        /// Always CachedReportConstants.DEFAULT_TIMEOUT; an assigned value is ignored.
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
        /// Each call builds a new report instance and hands it this component's Site, so both sit
        /// in the same container.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            DecimoTerceiroCentroDeCustos rptDoc = new DecimoTerceiroCentroDeCustos();
            rptDoc.Site = this.Site;
            return (ReportDocument)rptDoc;
        }
        
        /// <summary>
        /// Returns null, so no request-specific cache key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            String key = null;
            return key;
        }
    }
}
