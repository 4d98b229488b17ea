/*
 * Exposes a Crystal Reports document loaded from an embedded resource, with typed accessors for
 * its five sections and five parameter fields by position. The report names are fixed: the setters
 * of ResourceName, NewGenerator and FullResourceName discard any value.
 * CachedEspelhoDevolucaoVenda is a caching component whose CreateReport returns a new
 * EspelhoDevolucaoVenda that shares the component's Site.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Ralritor.Movimento.DevolucaoVenda.Relatorios {
public class EspelhoDevolucaoVenda : ReportClass
{
	public EspelhoDevolucaoVenda()
	{
	}
	
	/// <summary>
	/// Returns a fixed file name; assignments are ignored, so callers cannot point the report at
	/// another resource.
	/// </summary>
	public override string ResourceName
	{
		get
		{
			return "EspelhoDevolucaoVenda.rpt";
		}
		set
		{
			// do nothing
		}
	}

	public override bool NewGenerator
	{
		get
		{
			return true;
		}
		set
		{
			// do nothing
		}
	}

    /// <summary>
    /// Fully qualified resource name: the class namespace followed by the .rpt file name, fixed
    /// like ResourceName.
    /// </summary>
    public override string FullResourceName
	{
		get
		{
			return "Ralritor.Movimento.DevolucaoVenda.Relatorios.EspelhoDevolucaoVenda.rpt";
		}
		set
		{
			// do nothing
		}
	}

    /// <summary>
    /// Sections are read by zero-based position in ReportDefinition.Sections, so Section1 is index
    /// 0; if the report holds fewer sections, the higher accessors throw when indexed. The
    /// attributes hide each accessor from the property grid and from designer serialization.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section1
    {
        get
        {
            return ReportDefinition.Sections[0];
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Section Section2
    {
        get
        {
            return ReportDefinition.Sections[1];
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Section Section3
    {
        get
        {
            return ReportDefinition.Sections[2];
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Section Section4
    {
        get
        {
            return ReportDefinition.Sections[3];
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Section Section5
    {
        get
        {
            return ReportDefinition.Sections[4];
        }
    }


    /// <summary>
    /// Parameters are fetched by position in DataDefinition.ParameterFields, not by name, so this
    /// accessor returns the right field only while nomeUsuario stays the report's first parameter;
    /// reordering the report's parameters shifts every Parameter_ accessor.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IParameterField Parameter_nomeUsuario
    {
        get
        {
            return DataDefinition.ParameterFields[0];
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IParameterField Parameter_caminhoLogo
    {
        get
        {
            return DataDefinition.ParameterFields[1];
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IParameterField Parameter_enderecoEmpresa
    {
        get
        {
            return DataDefinition.ParameterFields[2];
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IParameterField Parameter_versaoSistema
    {
        get
        {
            return DataDefinition.ParameterFields[3];
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IParameterField Parameter_filtroRelatorio
    {
        get
        {
            return DataDefinition.ParameterFields[4];
        }
    }



}


}

namespace Ralritor.Movimento.DevolucaoVenda.Relatorios {

[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
public class CachedEspelhoDevolucaoVenda : Component, ICachedReport
{
	public CachedEspelhoDevolucaoVenda()
	{
	}

    /// <summary>
    /// Always reports the document as cacheable; the empty setter ignores assignments, as do the
    /// setters of ShareDBLogonInfo and CacheTimeOut.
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
    /// Uses the library's default cache timeout constant rather than a value specific to this
    /// report.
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
    /// Each call builds a new report instance and hands it this component's Site.
    /// </summary>
    public virtual ReportDocument CreateReport()
    {
        return new EspelhoDevolucaoVenda{Site = Site};
    }

    /// <summary>
    /// Returns null for every request, so no customized cache key is supplied.
    /// </summary>
    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
        String key = null;
           return key;
       }

   }

}
