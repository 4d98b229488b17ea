/*
 * Exposes the Damdfe report to Crystal Reports caching through ICachedReport. The three properties
 * return fixed values and ignore assignments: caching is on, database logon information is not
 * shared, and the timeout is the library default constant. CreateReport gives out a fresh Damdfe
 * that shares this component's Site, so the report sees the same design-time container.
 */
namespace Ralritor.Movimento.MDFe.Relatorios
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    
    
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedDamdfe : Component, ICachedReport
    {
        
        public CachedDamdfe()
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
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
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
        /// A new Damdfe is built on every call; no report instance is kept on this component.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            Damdfe rptH = new Damdfe();
            rptH.Site = this.Site;
            return rptH;
        }
        
        /// <summary>
        /// The request argument is never inspected, so every request yields the same null key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            // nenhuma chave é criada para padrões, mas você pode sobrescrever isso no código personalizado.
            // chave retornada deve ter o mesmo conteúdo para solicitações iguais
            return key;
        }
    }
}
