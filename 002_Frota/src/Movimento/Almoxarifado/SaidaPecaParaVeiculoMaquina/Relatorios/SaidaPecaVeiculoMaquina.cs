/*
 * Wraps the embedded Crystal Reports layout SaidaPecaVeiculoMaquina.rpt in a typed ReportClass,
 * and adds a component that lets the Crystal report cache build instances of it. The report class
 * names its embedded resource for the base class and exposes sections and parameter fields by
 * fixed position. CachedSaidaPecaVeiculoMaquina hands the cache a new report for each CreateReport
 * call, with caching enabled and database logon not shared.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina.Relatorios
{
	public class SaidaPecaVeiculoMaquina: ReportClass
	{
		public SaidaPecaVeiculoMaquina():base()
		{
		}
		
		public override string ResourceName
		{
			// Short resource name; the setter discards any assigned value, so this name cannot be
			// changed at runtime.
			get{return "SaidaPecaVeiculoMaquina.rpt";} 
			set {}
		}
		
		public override bool NewGenerator
		{
			get{return true;} 
			set {}
		}
		
		public override string FullResourceName
		{
			// Fully qualified manifest name of the .rpt; it must match the assembly's default
			// namespace plus folder path, or the embedded layout will not be found.
			get{return "Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina.Relatorios.SaidaPecaVeiculoMaquina.rpt";} 
			set {}
		}
        
		/// <summary>
		/// Each Section property reads ReportDefinition.Sections by position (0 to 7), so the
		/// property names stay correct only while the .rpt keeps its sections in this order.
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
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3 
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section DetailSection2 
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
		/// Parameters are also read by position in DataDefinition.ParameterFields: 0 nomeUsuario, 1
		/// caminhoLogo, 2 enderecoEmpresa, 3 versaoSistema, 4 tituloFiltro. Reordering them in the
		/// .rpt silently shifts these accessors.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
		{
			get
			{
				return DataDefinition.ParameterFields[0];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
		{
			get
			{
				return DataDefinition.ParameterFields[1];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
		{
			get
			{
				return DataDefinition.ParameterFields[2];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
		{
			get
			{
				return DataDefinition.ParameterFields[3];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_tituloFiltro
		{
			get
			{
				return DataDefinition.ParameterFields[4];
			}
		}
	}

	[ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
	public class CachedSaidaPecaVeiculoMaquina: Component, ICachedReport
	{
		public CachedSaidaPecaVeiculoMaquina()
		{
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable 
		{
			get{ return true;} 
			set {}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo 
		{
			// False means each cached report keeps its own database logon instead of sharing one.
			get{ return false;} 
			set {}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut 
		{
			get{ return CachedReportConstants.DEFAULT_TIMEOUT;} 
			set {}
		}

		/// <summary>
		/// Returns a new report on every call; copying Site keeps the new document in the same
		/// designer container as this component.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			SaidaPecaVeiculoMaquina rpt = new SaidaPecaVeiculoMaquina();
			rpt.Site = Site;
			return rpt;
		}

		/// <summary>
		/// Returns null, so no custom key is supplied for this report in the cache.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			String key = null;
			return key;
		}
	}
}
