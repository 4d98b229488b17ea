/*
 * Makes the DecimoTerceiroFichaFuncionario report available to Crystal Reports caching through
 * ICachedReport. The engine asks CreateReport for a new report whenever it needs one and reads the
 * cache settings from the properties. Their getters return constants and their setters do nothing.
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
    public class CachedDecimoTerceiroFichaFuncionario : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedDecimoTerceiroFichaFuncionario()
        {
        }
       
        /// <summary>
        /// Reports the component as cacheable no matter what is assigned.
        /// </summary>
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
        /// Always false, so database logon info is not shared; assignments have no effect.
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
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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
        /// Creates a new DecimoTerceiroFichaFuncionario on every call and gives it this component's
        /// Site before returning it as a ReportDocument.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            DecimoTerceiroFichaFuncionario rptDoc = new DecimoTerceiroFichaFuncionario();
            rptDoc.Site = this.Site;
            return (ReportDocument)rptDoc;
        }
        
        /// <summary>
        /// Null means this wrapper supplies no per-request cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            String key = null;
            return key;
        }
    }
}
