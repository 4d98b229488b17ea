/*
 * Holds one frota_ajuste_estoque_defensivo_fertilizante record as an Entity Framework EntityObject
 * with an Int32 key, a nullable DateTime, three nullable strings and a nullable decimal.
 * Createfrota_ajuste_estoque_defensivo_fertilizante sets just the key and leaves the rest null.
 * Each setter reports its write to the change tracker before and after it happens, and no property
 * depends on another.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
	[Serializable()]
	[EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_ajuste_estoque_defensivo_fertilizante")]
	[DataContractAttribute(IsReference=true)]
	public class frota_ajuste_estoque_defensivo_fertilizante : EntityObject
	{
		/// <summary>
		/// Create a new frota_ajuste_estoque_defensivo_fertilizante object.
		/// </summary>
		/// <param name="codi_ajuste_estoque_defensivo_fertilizante">Initial value of the codi_ajuste_estoque_defensivo_fertilizante property.</param>
		public static frota_ajuste_estoque_defensivo_fertilizante Createfrota_ajuste_estoque_defensivo_fertilizante(global::System.Int32 codi_ajuste_estoque_defensivo_fertilizante)
		{
			frota_ajuste_estoque_defensivo_fertilizante frota_ajuste_estoque_defensivo_fertilizante = new frota_ajuste_estoque_defensivo_fertilizante();
			// Only the non-nullable key is set. data_ajuste, tipo_ajuste, nume_documento,
			// obse_ajuste and valo_ajuste stay null until they are assigned.
			frota_ajuste_estoque_defensivo_fertilizante.codi_ajuste_estoque_defensivo_fertilizante = codi_ajuste_estoque_defensivo_fertilizante;
			return frota_ajuste_estoque_defensivo_fertilizante;
		}
		#region Primitive Properties
		
		private global::System.Int32 _codi_ajuste_estoque_defensivo_fertilizante;
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 codi_ajuste_estoque_defensivo_fertilizante
		{
			get
			{
				return _codi_ajuste_estoque_defensivo_fertilizante;
			}
			set
			{
				// Skipping the notifications for an unchanged key avoids Entity Framework's
				// rejection of key changes on a tracked Unchanged or Modified entity.
				if (_codi_ajuste_estoque_defensivo_fertilizante != value)
				{
					ReportPropertyChanging("codi_ajuste_estoque_defensivo_fertilizante");
					_codi_ajuste_estoque_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_ajuste_estoque_defensivo_fertilizante");
					ReportPropertyChanged("codi_ajuste_estoque_defensivo_fertilizante");
				}
			}
		}

		private global::System.Nullable<global::System.DateTime> _data_ajuste;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.DateTime> data_ajuste
		{
			get
			{
				return _data_ajuste;
			}
			set
			{
				ReportPropertyChanging("data_ajuste");
				// A null data_ajuste is allowed, and the DateTime is stored with whatever
				// time-of-day it carries.
				_data_ajuste = StructuralObject.SetValidValue(value, "data_ajuste");
				ReportPropertyChanged("data_ajuste");
			}
		}

		private global::System.String _tipo_ajuste;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String tipo_ajuste
		{
			get
			{
				return _tipo_ajuste;
			}
			set
			{
				ReportPropertyChanging("tipo_ajuste");
				// tipo_ajuste accepts any string, null or empty. valo_ajuste is not signed or
				// interpreted by it here, so 10.00 stays 10.00 whatever tipo_ajuste holds.
				_tipo_ajuste = StructuralObject.SetValidValue(value, true, "tipo_ajuste");
				ReportPropertyChanged("tipo_ajuste");
			}
		}

		private global::System.String _nume_documento;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String nume_documento
		{
			get
			{
				return _nume_documento;
			}
			set
			{
				ReportPropertyChanging("nume_documento");
				_nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
				ReportPropertyChanged("nume_documento");
			}
		}

		private global::System.String _obse_ajuste;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String obse_ajuste
		{
			get
			{
				return _obse_ajuste;
			}
			set
			{
				ReportPropertyChanging("obse_ajuste");
				_obse_ajuste = StructuralObject.SetValidValue(value, true, "obse_ajuste");
				ReportPropertyChanged("obse_ajuste");
			}
		}

		private global::System.Nullable<global::System.Decimal> _valo_ajuste;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Decimal> valo_ajuste
		{
			get
			{
				return _valo_ajuste;
			}
			set
			{
				ReportPropertyChanging("valo_ajuste");
				// Decimal? with no range or sign check. A null valo_ajuste and a 0 valo_ajuste are
				// distinct stored states.
				_valo_ajuste = StructuralObject.SetValidValue(value, "valo_ajuste");
				ReportPropertyChanged("valo_ajuste");
			}
		}
		
		#endregion
	
	
	
	}

}
