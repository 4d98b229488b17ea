/*
 * Describes the load-manifest Crystal Reports document. EspelhoVendaToras binds the embedded
 * EspelhoVendaToras.rpt resource and exposes its sections and parameter fields as typed
 * properties. CachedEspelhoVendaToras is an ICachedReport that creates new EspelhoVendaToras
 * instances for the report cache. ListaVendaToras creates an EspelhoVendaToras and fills its
 * dataCarga, origemCarga and caminhaoCarga parameters by name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace Dalvatec.Movimento.VendaToras.Relatorios
{
  /// <summary>
  /// ReportClass loads its layout from the resource named by ResourceName and FullResourceName, so
  /// both names must match the embedded .rpt file.
  /// </summary>
  public class EspelhoVendaToras : ReportClass
  {
    public EspelhoVendaToras() {}

    public override string ResourceName
    {
      get
      {
        return "EspelhoVendaToras.rpt";
      }
      // The overridden properties have empty setters, so assigning to them does nothing and the
      // fixed getter values always apply.
      set
      {
      }
    }

    public override bool NewGenerator
    {
      get
      { return true; }
      set
      { }
    }

    public override string FullResourceName
    {
      get
      {
        // The namespace path followed by the file name; it must equal the manifest name of the
        // embedded resource.
        return "Dalvatec.Movimento.VendaToras.Relatorios.EspelhoVendaToras.rpt";
      }
      set
      {
      }
    }

    
    /// <summary>
    /// The section properties read ReportDefinition.Sections by position, from 0 for Section1 to 7
    /// for Section5. Each position must agree with the section order in the .rpt layout, whatever
    /// the property is called.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section1
    {
      get
      {
        return ReportDefinition.Sections[0];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section2
    {
      get
      {
        return ReportDefinition.Sections[1];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
    {
      get
      {
        return ReportDefinition.Sections[2];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
    {
      get
      {
        return ReportDefinition.Sections[3];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section3
    {
      get
      {
        return ReportDefinition.Sections[4];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
    {
      get
      {
        return ReportDefinition.Sections[5];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section4
    {
      get
      {
        return ReportDefinition.Sections[6];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section5
    {
      get
      {
        return ReportDefinition.Sections[7];
      }
    }

    /// <summary>
    /// The parameter properties read DataDefinition.ParameterFields by position, from 0 to 9. Each
    /// position must match the parameter order in the .rpt; for example, Parameter_dataCarga reads
    /// position 5.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
    {
      get
      {
        return this.DataDefinition.ParameterFields[0];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
    {
      get
      {
        return this.DataDefinition.ParameterFields[1];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
    {
      get
      {
        return this.DataDefinition.ParameterFields[2];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
    {
      get
      {
        return this.DataDefinition.ParameterFields[3];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_filtroRelatorio
    {
      get
      {
        return this.DataDefinition.ParameterFields[4];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_dataCarga
    {
      get
      {
        return this.DataDefinition.ParameterFields[5];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_motoristaCarga
    {
      get
      {
        return this.DataDefinition.ParameterFields[6];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_caminhaoCarga
    {
      get
      {
        return this.DataDefinition.ParameterFields[7];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_origemCarga
    {
      get
      {
        return this.DataDefinition.ParameterFields[8];
      }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_patioEntrada
    {
      get
      {
        return this.DataDefinition.ParameterFields[9];
      }
    }
  }

  ///<summary>
  ///This is a report document that is cacheable.
  ///</summary>
  [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
  public class CachedEspelhoVendaToras :
      Component, CrystalDecisions.ReportSource.ICachedReport
{
    public CachedEspelhoVendaToras()
    {
    }

    /// <summary>
    /// Always true; the empty setter ignores any assignment.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool IsCacheable
    {
      get
      { return true; }
      set
      { }
    }

    /// <summary>
    /// False, so cached instances of this report do not share database logon information.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool ShareDBLogonInfo
    {
      get
      { return false; }
      set
      { }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual System.TimeSpan CacheTimeOut
    {
      // Uses the Crystal Reports default cache timeout constant; assignments are ignored.
      get
      { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
      set
      { }
    }

    /// <summary>
    /// Creates a new EspelhoVendaToras on each call and gives it this component's Site.
    /// </summary>
    public virtual ReportDocument CreateReport()
    {
      EspelhoVendaToras rpt = new EspelhoVendaToras();
      rpt.Site = this.Site;
      return rpt;
    }

    /// <summary>
    /// Returns null instead of building a custom cache key from the request.
    /// </summary>
    public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
    {
      string key = null;
      return key;
    }
  }
}
