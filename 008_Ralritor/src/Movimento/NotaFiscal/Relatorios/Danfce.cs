/*
 * Typed wrapper over a Crystal report that is embedded as a resource. The resource name properties
 * tell ReportClass which .rpt to load. The remaining accessors return its eight sections and nine
 * parameter fields by fixed position. These indexes must follow the order of sections and
 * parameters inside the .rpt file; if that layout changes, the accessors return the wrong item or
 * fail.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Ralritor.Movimento.NotaFiscal.Relatorios
{
/// <summary>
///	<para>Summary description for Danfce.</para>
///</summary>
public class Danfce : ReportClass
{
	public Danfce()
	{
	}
	
	public override string ResourceName
	{
		get
		{
			// Short file name of the embedded report; the setter ignores assignments, so the value
			// cannot be redirected at run time.
			return "Danfce.rpt";
		}
		set
		{
			// Do nothing
		}
	}
	
	public override bool NewGenerator
	{
		get
		{
			// Fixed to true, and the setter discards any value.
			return true;
		}
		set
		{
			// Do nothing
		}
	}
	
	public override string FullResourceName
	{
		get
		{
			// Must match the namespace-qualified manifest name of the embedded .rpt, or the report
			// cannot be located when it loads.
			return "Ralritor.Movimento.NotaFiscal.Relatorios.Danfce.rpt";
		}
		set
		{
			// Do nothing
		}
	}
	
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public Section Section1
	{
		get
		{
			// Sections are read by zero-based position, so Section1 is the first section in the
			// report definition.
			return this.ReportDefinition.Sections[0];
		}
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public Section Section2
	{
		get
		{
			return this.ReportDefinition.Sections[1];
		}
	}
	
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public Section Section3
	{
		get
		{
			return this.ReportDefinition.Sections[2];
		}
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public Section Section4
	{
		get
		{
			return this.ReportDefinition.Sections[3];
		}
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public Section ReportFooterSection2
	{
		get
		{
			// The property names do not follow the indexes in number order: ReportFooterSection2
			// is index 4, while Section5 is the last, index 7.
			return this.ReportDefinition.Sections[4];
		}
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public Section ReportFooterSection3
	{
		get
		{
			return this.ReportDefinition.Sections[5];
		}
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public Section ReportFooterSection4
	{
		get
		{
			return this.ReportDefinition.Sections[6];
		}
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public Section Section5
	{
		get
		{
			return this.ReportDefinition.Sections[7];
		}
	}
	
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
	{
		get
		{
			// Parameters are likewise taken by zero-based position (0 to 8), and callers set
			// report values through these accessors. Reordering parameters in the .rpt silently
			// shifts which value goes where.
			return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[0]));
		}
	}
	
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
	{
		get
		{
			return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[1]));
		}
	}
	
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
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
	
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public CrystalDecisions.Shared.IParameterField Parameter_filtroRelatorio
	{
		get
		{
			// Index 4 of the parameter collection.
			return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[4]));
		}
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.Shared.IParameterField Parameter_numeracaoDuplicada
	{
		get
		{
			return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[5]));
		}
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.Shared.IParameterField Parameter_TipoVia
	{
		get
		{
			return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[6]));
		}
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.Shared.IParameterField Parameter_imagemQrCode
	{
		get
		{
			return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[7]));
		}
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.Shared.IParameterField Parameter_ocultaProtocolo
	{
		get
		{
			// Index 8, the last of the nine parameters.
			return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[8]));
		}
	}
}
}
