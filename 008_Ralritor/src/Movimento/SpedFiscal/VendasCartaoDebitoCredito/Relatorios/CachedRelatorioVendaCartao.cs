/*
 * Wraps the card-sales report as a cacheable Crystal Reports component. CreateReport builds a
 * fresh RelatorioVendaCartao inside this component's Site. The three properties report fixed
 * values: caching on, no shared logon info, and the default timeout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;


namespace Ralritor.Movimento.SpedFiscal.VendasCartaoDebitoCredito.Relatorios{
    [ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
    public class CachedRelatorioVendaCartao : Component, ICachedReport{

        public CachedRelatorioVendaCartao(){}

        //Reports always need to be cached, so this should always return true (cached)
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable{
            get{
                return true;
            }
            // The setter is empty, so assigning the property, including from the designer, has no
            // effect; the same holds for the two properties below.
            set{}
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo{
            get{
                return false;
            }
            set{}
        }

        // the cache duration
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut{
            get{
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set{}
        }

        public virtual ReportDocument CreateReport(){
            // Passing Site places the new report in the same designer container as this component.
            var retorno = new RelatorioVendaCartao{Site = Site};
            return retorno;
        }

        /// <summary>
        /// Always returns null, so no request-specific cache key is built here.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request){
            string key = null;
            return key;
        }
    }
}
