/*
 * Exposes the LocalizacaoEstoque report to the Crystal Reports cache through ICachedReport. The
 * cache checks the fixed flags below and calls CreateReport whenever it needs a document instance.
 * Every setter is empty, so IsCacheable stays true, ShareDBLogonInfo stays false and CacheTimeOut
 * stays at CachedReportConstants.DEFAULT_TIMEOUT, whatever a caller or the designer assigns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace Ralritor.Cadastro.SecaoProduto.Relatorios
{
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedLocalizacaoEstoque : Component, ICachedReport
    {

        public CachedLocalizacaoEstoque()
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
        /// Returns a freshly constructed LocalizacaoEstoque carrying this component's Site. Nothing
        /// is cached inside the wrapper itself.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            LocalizacaoEstoque rpt = new LocalizacaoEstoque();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// The request is never inspected, and the method returns null, so no custom key is
        /// provided for this report.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
