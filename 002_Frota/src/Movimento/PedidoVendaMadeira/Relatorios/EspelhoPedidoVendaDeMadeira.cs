/*
 * A typed Crystal Reports wrapper for EspelhoPedidoVendaDeMadeira.rpt, which the "Imprimir Pedido"
 * button in ListaPedidoVendaMadeiras fills through tables 0 and 1. The section and parameter
 * properties reach report parts by fixed index, so they depend on the order of those parts inside
 * the .rpt. CachedEspelhoPedidoVendaDeMadeira implements ICachedReport. It builds a fresh report
 * on each CreateReport call and reports itself as cacheable with the library's default timeout and
 * no custom key.
 */
using System;
using System.Drawing;
using System.Windows;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using System.ComponentModel;
using Frota.Utilitarios;
using Titanium;

namespace Frota.Movimento.PedidoVendaMadeira.Relatorios
{
	public class EspelhoPedidoVendaDeMadeira : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public EspelhoPedidoVendaDeMadeira() : base()
		{
		}
		
		/// <summary>
		/// The setters ignore their values, so the report always loads under these fixed names.
		/// FullResourceName must match the namespace-qualified name under which the .rpt is stored,
		/// so renaming or moving the file breaks loading.
		/// </summary>
		public override string ResourceName
		{
			get { return @"EspelhoPedidoVendaDeMadeira.rpt"; }
			set { /* Do Nothing */ }
		}

		public override bool NewGenerator
		{
			get { return true; }
			set { /* Do Nothing */ }
		}

		public override string FullResourceName
		{
			get { return @"Frota.Movimento.PedidoVendaMadeira.Relatorios.EspelhoPedidoVendaDeMadeira.rpt"; }
			set { /* Do Nothing */ }
		}

		/// <summary>
		/// Section1 to Section5 return Sections[0] to Sections[4] by position. A report with fewer
		/// sections makes the higher properties throw on access.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}

		/// <summary>
		/// The five parameter properties map by position to ParameterFields[0] through [4].
		/// Reordering the parameters inside the .rpt changes which field each property returns.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
		{
			get
			{
				return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[0]));
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
		{
			get
			{
				return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[1]));
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
		{
			get
			{
				return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[2]));
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
		{
			get
			{
				return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[3]));
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_codiVenda
		{
			get
			{
				return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[4]));
			}
		}
	}
	
	[ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
	public class CachedEspelhoPedidoVendaDeMadeira : Component, ICachedReport
	{
		public CachedEspelhoPedidoVendaDeMadeira() : base()
		{
		}
		
		/// <summary>
		/// The value is fixed at true, and assignments are ignored.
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
		/// The value is fixed at false, and assignments are ignored.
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
		/// The timeout is always the library's CachedReportConstants.DEFAULT_TIMEOUT; assignments
		/// are ignored.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		/// Each call returns a new EspelhoPedidoVendaDeMadeira that shares this component's Site.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			EspelhoPedidoVendaDeMadeira rpt = new EspelhoPedidoVendaDeMadeira();
			rpt.Site = this.Site;
			return rpt;
		}
		
		/// <summary>
		/// Always returns null, so no customized cache key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;

			return key;
		}
	}
}
