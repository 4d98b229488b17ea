/*
 * Exposes the SecaoProduto report to the Crystal Reports cache through ICachedReport. The cache
 * reads the three flags below and calls CreateReport when it needs a document. Each property
 * returns a fixed value and its setter discards whatever is assigned, so caching behaviour cannot
 * be changed at run time or from the designer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace Ralritor.Cadastro.SecaoProduto
{
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedSecaoProduto : Component, ICachedReport
    {

        public CachedSecaoProduto()
        {
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Each call builds a new SecaoProduto and copies this component's Site onto it. No
        /// instance is kept here, so every call yields a separate document.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            SecaoProduto rpt = new SecaoProduto();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Always returns null, whatever the request, so no request-specific key is supplied for
        /// this report.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
